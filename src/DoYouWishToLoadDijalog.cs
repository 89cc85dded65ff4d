/*
 * Shows a two-button prompt: OK starts a cloud load through GPlaySkripta and turns on Maska, and
 * both OK and Quit then reactivate Intro and deactivate this object.
 */
using UnityEngine;
using System.Xml.Serialization;

public class DoYouWishToLoadDijalog : MonoBehaviour {
	
	
	public Transform GplaySkripta; 
	
	
	public GameObject Intro;
	
	public GameObject Maska; 
	
	
	public Transform Dugme_OK; 
	
	public Transform Dugme_Quit; 
	
	
	
	private Transform temp_transform;
	
	private bool pustena_animacija_dugmeta = false; 
	
	
	
	
	void Start () {
	
	}
	
	
	
	
	/// <summary>
	/// Closing reactivates Intro and deactivates this object, which stops its Update until it is
	/// enabled again.
	/// </summary>
	private void Quit(){
		
		Intro.SetActive(true); 
		
		
		gameObject.SetActive(false); 
		
	}
	
	

	
	void Update () {
		
		
		
		if(Input.GetMouseButtonDown(0)) {
			// The pressed button is remembered, so a release triggers it only if the same button
			// is still under the cursor; pressing elsewhere clears it.
			temp_transform = null;
			
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			RaycastHit hit;
			
			if(Physics.Raycast(ray, out hit))
			{
				if(hit.transform == Dugme_OK)
				{
					
					temp_transform = Dugme_OK; 
					
				}
				
				if(hit.transform == Dugme_Quit)
				{
					
					temp_transform = Dugme_Quit; 
					
					
				}
				
				
			}
		}
		
		//***************************** pustanje misa *******************/
		
        else if (Input.GetMouseButtonUp(0)) { 
			
			if(pustena_animacija_dugmeta)
			{
				
				pustena_animacija_dugmeta = false; 
				
			
			}
			
		
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {

                if (hit.transform == temp_transform)
                {
                    if (hit.transform == Dugme_OK)
                    {
						
						GplaySkripta.GetComponent<GPlaySkripta>()._LoadFromCloud(); 
						Maska.SetActive(true); 
						
						Quit(); 

                    }

                    if (hit.transform == Dugme_Quit)
                    {
						Quit(); 
                    }
                }
            }
		}
		
	
	}
}
