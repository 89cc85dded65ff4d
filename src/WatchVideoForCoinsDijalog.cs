/*
 * Runs a reward-video dialog with two buttons. The go-to-shop button tries to play a reward video
 * and credits coins, and the close button only hides the dialog. As in the other dialogs, a press
 * stores the hit button in temp_transform, and a release acts only if it lands on that same
 * button. Speech and think bubbles are turned off each time the dialog is enabled.
 */
using UnityEngine;

public class WatchVideoForCoinsDijalog : MonoBehaviour 
{
	public Transform	dugme_close;
	public Transform	dugme_Go_to_shop;
	public GameObject TopInterfejs;
	public GameObject Delovi_Meniji_Interfejs;

	Transform temp_transform;
	bool pustena_animacija_dugmeta = false;
	Transform transform_koji_se_animira;

	void OnEnable()
	{
		TopInterfejs.transform.GetComponent<TopInterfejs>().Deaktiviraj_Speech_I_Think_Bubbles();
	}	

	void Go_To_Shop()
	{
		Delovi_Meniji_Interfejs.SendMessage("Kliknuto_OK");
		
		TopInterfejs.SendMessage ("Aktiviraj_Shop");

		Close();
	}

	void Close()
	{
		gameObject.SetActive(false);
	}
	
	void Klik_na_dole_na_dugme(Transform dugme)
	{
		transform_koji_se_animira = dugme;	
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
				
				if (hit.transform == dugme_close) 
				{
					temp_transform = dugme_close;
					Klik_na_dole_na_dugme(dugme_close);
				}
				
				if (hit.transform == dugme_Go_to_shop) 
				{
					temp_transform = dugme_Go_to_shop;
					Klik_na_dole_na_dugme(dugme_Go_to_shop);
				}
			}			
		}
		else if(Input.GetMouseButtonUp (0))
		{
			if(pustena_animacija_dugmeta)
			{
				transform_koji_se_animira.GetComponent<Animation>()["Bounce3"].time = 0.0f;	
				transform_koji_se_animira.GetComponent<Animation>().Play("Bounce3");	
				
				pustena_animacija_dugmeta = false;
			}
			
			Ray ray;
			RaycastHit hit;
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if(Physics.Raycast (ray, out hit))		
			{
				if(hit.transform == temp_transform) 
				{
					if (hit.transform == dugme_close) 
					{
						Zvuci.mZvuci.Pusti_Zvuk_8_();
						Close();
					}
					
					if (hit.transform == dugme_Go_to_shop) 
					{
						Zvuci.mZvuci.Pusti_Zvuk_8_();	
						
						// The video plays only when Adtools_3 reports one is available. The coin
						// check below runs right after the show call either way and adds
						// novcici_za_free_video whenever odgledanVideo is already true.
						if(Adtools_3.imaRewardVideo)		
						{
							Debug.Log ("Prikazi video za coins");
							Adtools_3.PrikaziRewardVideo();
						}

						if(Adtools_3.odgledanVideo)
						{
							Komunikacija.Sistem.Dodaj_(Komunikacija.Sistem.novcici_za_free_video);
						}

						Close();
					}
					
				}
			}
		}
		
	}
}
