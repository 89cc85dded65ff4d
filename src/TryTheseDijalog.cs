/*
 * Runs a dialog with a single quit button that sends the player back to room 0 and hides the
 * dialog. A mouse press over the button stores it in temp_transform, and the release acts only
 * when its raycast hits that same button. Klik_na_dole_na_dugme swaps the child objects under the
 * button's child 1 to show a pressed look, and the release branch swaps them back.
 */
using UnityEngine;

public class TryTheseDijalog : MonoBehaviour {

	public Transform	Dugme_Quit;

	//TopInterfejs.cs
	public Transform Top_Interfejs;
	
	Transform temp_transform;
	Transform transform_koji_se_animira;
	
	bool pustena_animacija_dugmeta = false;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	void Close_this_ekran()
	{
		Top_Interfejs.GetComponent<TopInterfejs>().Aktiviraj_Sobu___(0);
		
		gameObject.SetActive(false);
	}

	void Close()
	{
		Top_Interfejs.GetComponent<TopInterfejs>().Aktiviraj_Sobu___(0);

		gameObject.SetActive(false);
		
	}

	void Klik_na_dole_na_dugme(Transform dugme)
	{
		pustena_animacija_dugmeta = true;
		transform_koji_se_animira = dugme;
	
		// Pressed look: grandchildren 0 and 2 are shown and 1 is hidden, so the button needs at
		// least three children under its child 1.
		transform_koji_se_animira.GetChild (1).GetChild(0).gameObject.SetActive(true);
		transform_koji_se_animira.GetChild (1).GetChild(1).gameObject.SetActive(false);
		transform_koji_se_animira.GetChild (1).GetChild(2).gameObject.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetMouseButtonDown(0))//0 levi mis//1 desni
		{
			temp_transform = null;
			Ray ray;
			RaycastHit hit;
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if(Physics.Raycast (ray, out hit))
			{
				if (hit.transform == Dugme_Quit) 
				{
					temp_transform = Dugme_Quit;
					Klik_na_dole_na_dugme(Dugme_Quit);
				}

			}			
		}
		else if(Input.GetMouseButtonUp (0))
		{
			// The flag is set only by Klik_na_dole_na_dugme, so transform_koji_se_animira is
			// already assigned whenever this branch runs.
			if(pustena_animacija_dugmeta)
			{
				transform_koji_se_animira.GetChild (1).GetChild(0).gameObject.SetActive(false);
				transform_koji_se_animira.GetChild (1).GetChild(1).gameObject.SetActive(true);
				transform_koji_se_animira.GetChild (1).GetChild(2).gameObject.SetActive(true);


				pustena_animacija_dugmeta = false;
			}
			
			Ray ray;
			RaycastHit hit;
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if(Physics.Raycast (ray, out hit))		
			{
				if(hit.transform == temp_transform) 
				{
					if (hit.transform == Dugme_Quit) 
					{
						Zvuci.mZvuci.Pusti_Zvuk_8_();	
						Close_this_ekran();
					}


				}
			}
		}
		
	}
}
