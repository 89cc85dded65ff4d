/*
 * Drives a pause screen. Escape or Resume restores normal time, shows the HUD again and hides this
 * screen, Restart reloads the scene, and Quit shows the loader. Buttons fire by raycast name, and
 * only when press and release hit the same one.
 */
using UnityEngine;

public class PauseScript : MonoBehaviour {
	
	public AudioSource KlikZvuk;
	private string rez;
	public GameObject HUD;
	public bool JesteGravitu;
	public bool landscape;
	public GameObject Crno;
	public GameObject Loader;
	// Use this for initialization
	void Start () {
	
	}
	

	void Update () {
		
		if (Input.GetKeyUp(KeyCode.Escape)) {

		// While a Chartboost view is open, Escape only closes that view.
		if (Komunikacija.Sistem.Chartboost==false) {

			Time.timeScale=1;

			HUD.SetActive(true);
			
			gameObject.SetActive(false);
			
			}

			else {
				Komunikacija.Sistem.SkloniChartboost();
			}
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
					
					KlikZvuk.Play();

					// Time.timeScale carries over when a scene loads, so it is set back to 1
					// before reloading.
					Time.timeScale=1;
					
					Application.LoadLevel(Application.loadedLevel);
				}
				
				else if (rezultat=="Quit") {
					
					KlikZvuk.Play();
					
					kontrolaEkrana.izIgrica=true;
					
					Time.timeScale=1;

					// Quitting also clears TutorialWolfAndEggs, just as the end screen's Quit
					// does.
					if (PlayerPrefs.HasKey("TutorialWolfAndEggs")) {
						PlayerPrefs.DeleteKey("TutorialWolfAndEggs");
					}

					

					kontrolaEkrana.izIgrica=true;

					Loader.SetActive(true);
				}
				
				else if (rezultat=="Resume") {
					
					KlikZvuk.Play();

					Time.timeScale=1;
					
					HUD.SetActive(true);
					
					gameObject.SetActive(false);
					
				}
				
				
				
				
			}
			
			
			
		}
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
