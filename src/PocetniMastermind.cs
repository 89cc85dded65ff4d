/*
 * Drives the start menu. On first launch it stores "MasterPrvi" and opens Tutorijal; on later
 * visits with IzMastermind set it jumps straight to Master. Otherwise it handles Escape and button
 * taps that open the game, the tutorial, the leaderboard, or Loading.
 */
using UnityEngine;
using ArabicSupport;

public class PocetniMastermind : MonoBehaviour {
	public static bool IzMastermind = false;

	private string rez = string.Empty;

	public GameObject Tutorijal;
	public GameObject Master;
	public Transform Loading;
	// Use this for initialization
	void Start () {
		if(!PlayerPrefs.HasKey("MasterPrvi")){
			PlayerPrefs.SetString ("MasterPrvi", "aa");
			Tutorijal.SetActive(true);
			gameObject.SetActive(false);
		}else if(IzMastermind){
			Master.SetActive(true);
			gameObject.SetActive(false);
		}
		// Static, so it survives scene loads; once set here, later Starts in the same run skip the
		// menu.
		IzMastermind = true;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape)){
			if(!Komunikacija.Sistem.Chartboost){
				kontrolaEkrana.izIgrica = true;
				Application.LoadLevel(1);
			}else
				GameObject.Find ("Komunikacija").SendMessage("SkloniChartboost");
		}


		// A tap counts only when the press and the release hit the same object and its name
		// contains "Dugme"; rez holds the name hit on press.
		if(Input.GetMouseButtonDown(0))
			rez = RaycastFunct (Input.mousePosition);
		else if(Input.GetMouseButtonUp(0) && rez.Contains("Dugme")){
			string rez2 = RaycastFunct (Input.mousePosition);
			if(rez == rez2){
				if(rez2 == "PlayDugme"){
					GameObject.Find("ZvuciMaster").SendMessage("PustiZvuk", 1);
					Master.SetActive(true);
					gameObject.SetActive(false);
				}else if(rez2 == "HowToDugme"){
					GameObject.Find("ZvuciMaster").SendMessage("PustiZvuk", 1);
					Tutorijal.SetActive(true);
					gameObject.SetActive(false);
				}else if(rez2 == "LeaderboardDugme"){
					GameObject.Find("GooglePlay").GetComponent<GPlaySkripta>().ShowLeaderBoard(5);
					GameObject.Find("ZvuciMaster").SendMessage("PustiZvuk", 1);
				}else if(rez2 == "ExitDugme"){
					GameObject.Find("ZvuciMaster").SendMessage("PustiZvuk", 1);
					kontrolaEkrana.izIgrica = true;
					Loading.gameObject.SetActive(true);
				}
			}
		}
	}

	private string RaycastFunct(Vector3 tach){
		RaycastHit hit;
		// Casts from the touch point pushed 4.71 units forward in z, up to 30 units, and returns
		// the hit object's name or an empty string.
		Ray ray = Camera.main.ScreenPointToRay(tach+Vector3.forward*4.71f);
		if(Physics.Raycast(ray, out hit, 30)){
			return hit.transform.name;
		}
		return string.Empty;
	}
}
