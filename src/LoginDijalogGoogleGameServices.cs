using UnityEngine;

/// <summary>
/// Dialog that asks the player to sign in to Google Play to load a saved game. The sign-in button
/// asks GPlaySkripta to look for saved games once the sign-in succeeds; GPlaySkripta then answers
/// with ImaLoadIgre (saves found: the "load your game?" dialog opens), Quit (none found) or
/// GreskaKodLogovanja (the fetch failed). Quit closes it without signing in.
/// </summary>
public class LoginDijalogGoogleGameServices : MonoBehaviour {
	
	
	public Transform GplaySkripta; 
	
	
	public GameObject DoYouWishToLoad_Dijalog; 
	
	
	public Transform Dugme_Login; 
	
	public Transform Dugme_Quit; 
	
	
	
	private Transform temp_transform;
	
	
	
	public void ImaLoadIgre(){
		
		DoYouWishToLoad_Dijalog.SetActive(true); 
		
		gameObject.SetActive(false); 
		
	}
	
	public void Quit(){
		
		gameObject.SetActive(false); 
		
	}
	
	public void GreskaKodLogovanja(){
		
		Debug.Log("Greska kod logovanja, nema load igre");
		
		gameObject.SetActive(false); 
		
	}
	
	/// <summary>
	/// Back key (TopInterfejs sends Close to the open dialog).
	/// </summary>
	void Close(){
		
		Quit(); 
		
	}
	
	/// <summary>
	/// The flag must be set before LogujSe: when the player is already signed in, LogujSe looks
	/// for the saved games at once.
	/// </summary>
	private void Uloguj_Se(){
		
		GplaySkripta.GetComponent<GPlaySkripta>().loadujIgruPoLoginu = true; 
		
		GplaySkripta.GetComponent<GPlaySkripta>().LogujSe(); 
		
	}
	
	
	void Update () {
		
		
		if(Input.GetMouseButtonDown(0)) {
			
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			RaycastHit hit;
			
			if(Physics.Raycast(ray, out hit))
			{
				if(hit.transform == Dugme_Login)
				{
					
					temp_transform = Dugme_Login; 
					
				}
				
				if(hit.transform == Dugme_Quit)
				{
					
					temp_transform = Dugme_Quit; 
					
				}
				
				
			}
		}
		
		//***************************** pustanje misa *******************/
		
        else if (Input.GetMouseButtonUp(0)) { 
			
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {

                // A button acts only when it is released over the button it was pressed on.
                if (hit.transform == temp_transform)
                {
                    temp_transform = null;

                    if (hit.transform == Dugme_Login)
                    {
						
						Uloguj_Se(); 

                    }
                    else if (hit.transform == Dugme_Quit)
                    {
						Quit(); 
                    }
                }
            }
		}
		
	
	}
}
