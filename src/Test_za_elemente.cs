/*
 * When a left-button release raycasts onto the assigned button, the target object is switched on
 * if inactive; if it is already active in the hierarchy, it is sent an Aktiviraj_Kategoriju
 * message instead.
 */
using UnityEngine;

public class Test_za_elemente : MonoBehaviour {

	public Transform dugme;
	public GameObject obj;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonUp(0))
		{
			Ray ray =Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray,out hit))
			{
				if(hit.transform==dugme)
				{
					Upali_Holder();
				}
			}
		}
	}

	void Upali_Holder()
	{
		if(!obj.activeInHierarchy)
		{
			obj.SetActive(true);
		}
		else
		{
			obj.SendMessage("Aktiviraj_Kategoriju");
		}
	}

}
