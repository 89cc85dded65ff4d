/*
 * Pause screen that resumes by restoring time and the HUD and sending Odpauziraj to the object
 * named kobeGlavni. Restart and Quit clear Pudla.Mrtav one frame later in a coroutine, then reload
 * the scene or show the loader. Buttons fire by raycast name only when press and release hit the
 * same one.
 */
using UnityEngine;
using System.Collections;

public class PauzaJump : MonoBehaviour {
	

	private string rez;
	public GameObject HUD;
	public GameObject Loader;
	// Use this for initialization
	void Start () {
		
	}
	
	
	void Update () {
		
		// Escape resumes directly, with no Chartboost check and no raycast.
		if (Input.GetKeyUp(KeyCode.Escape)) {
			
			Time.timeScale=1;
			
			HUD.SetActive(true);
			
			GameObject.Find("kobeGlavni").SendMessage("Odpauziraj");
			
		}
		
		
		
		if (Input.GetMouseButtonDown(0)) {
			
			rez=RaycastFunct(Input.mousePosition);	
			
			if (rez!=string.Empty) {
				AnimateButton(GameObject.Find(rez),1);
			}
			
			
		}
		
		
		
		else if (Input.GetMouseButtonUp(0) && (rez!=string.Empty)) {
			
			AnimateButton(GameObject.Find(rez),2);
			
			string rezultat=RaycastFunct(Input.mousePosition);
			
			if (rez==rezultat) {
				
				
				if (rezultat=="Restart") {

				Time.timeScale=1;

				StartCoroutine("UcitajPrvi");

				}
				
				else if (rezultat=="Quit") {
					
					kontrolaEkrana.izIgrica=true;

					Time.timeScale=1;

					StartCoroutine("UcitajDrugi");

				}
				
				else if (rezultat=="Resume") {
					
					Time.timeScale=1;


					HUD.SetActive(true);
					
					GameObject.Find("kobeGlavni").SendMessage("Odpauziraj");
					
				}
				
				
				
				
			}
			
			
			
		}
	}

	/// <summary>
	/// Waits one frame, then clears Pudla.Mrtav before reloading the current scene.
	/// </summary>
	IEnumerator UcitajPrvi() {

		yield return null;
			Pudla.Mrtav=false;
			Application.LoadLevel(Application.loadedLevel);

	}

	IEnumerator UcitajDrugi() {
		yield return null;
			
			Pudla.Mrtav=false;
			Loader.SetActive(true);
	}
	
	void AnimateButton(GameObject btn,int Onoff) {
		
	}
	
	
	
	string RaycastFunct(Vector3 tach) {
		
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(tach + (Vector3.forward * 4.71f));
		
		if (Physics.Raycast(ray,out hit,30)) {
			
			return hit.transform.name;
		}
		
		else {
			
			return string.Empty;
		}
	}
	
}
