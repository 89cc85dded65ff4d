/*
 * Runs when a mini game's end screen opens. It restores normal time, reads how many games of the
 * current scene have been played, unlocks an achievement for some scenes after 50 games, logs a
 * game-over event with that count and may request an ad shortly afterwards. Update then handles
 * Escape and the screen's buttons, each matched by the name a raycast hits, and a button fires
 * only when press and release land on the same one.
 */
using UnityEngine;
using System.Collections;

public class KrajIgrice : MonoBehaviour {

	public AudioSource KlikZvuk;
	private string rez;
	/// <summary>
	/// Because it is static, it counts end screens across scene loads for the whole run; it starts
	/// at 1 and is raised before the ad check.
	/// </summary>
	public static int BrojSmrti=1;

	/// <summary>
	/// Zero and non-zero values use different ad intervals; the value also selects the leaderboard
	/// and forms the ad placement name.
	/// </summary>
	public int KojaIgrica;
	
	public GameObject Loading_Ekran;
	
	void Start () {

	Debug.Log("Koja igrica: "+KojaIgrica.ToString());
		
		Time.timeScale=1;
		
		// The count key is built from the scene index, so scene 4 reads odigrana_partija_igre_4,
		// and a missing key gives 0.
		int KojaPartija=PlayerPrefs.GetInt("odigrana_partija_igre_"+Application.loadedLevel.ToString(),0);
		
		string Igrica=string.Empty;
		// Scene indices 2 to 11 map to the game names used in the event; any other scene leaves
		// the name empty.
		if (Application.loadedLevel==2) {
			Igrica="Flappy";
		}
		
		else if (Application.loadedLevel==3) {
			Igrica="Food Drop";
		}
		
		else if (Application.loadedLevel==4) {
			Igrica="Watch Out";
		}
		
		else if (Application.loadedLevel==5) {
			Igrica="Spikes";
		}
		
		else if (Application.loadedLevel==6) {
			Igrica="Jump";
		}
		
		else if (Application.loadedLevel==7) {
			Igrica="Mastermind";
		}
		
		else if (Application.loadedLevel==8) {
			Igrica="X-O";
		}
		
		else if (Application.loadedLevel==9) {
			Igrica="Jelly Smash";
		}
		
		else if (Application.loadedLevel==10) {
			Igrica="Bubble Shoot";
		}
		
		else if (Application.loadedLevel==11) {
			Igrica="Wolf and eggs";
		}
		
		string PartijaInStr=string.Empty;
		
		// Pads the count to four digits, so 7 becomes 0007 and 123 becomes 0123; counts of 1000 or
		// more are used as they are.
		if (KojaPartija<10) {
			PartijaInStr="000"+KojaPartija.ToString();
		}
		
		else if (KojaPartija<100) {
			PartijaInStr="00"+KojaPartija.ToString();
		}
		
		else if (KojaPartija<1000) {
			PartijaInStr="0"+KojaPartija.ToString();
		}
		
		else {
			PartijaInStr=KojaPartija.ToString();
		}
		
		// At 50 or more games, scenes 11, 10, 9, 6 and 4 unlock achievements 0 to 4 respectively,
		// and the call repeats on every later end screen.
		if (KojaPartija>=50) {
			
			if (Application.loadedLevel==11) {
				GameObject.Find("GooglePlay").GetComponent<GPlaySkripta>().OtkljucajAch(0);
			}
			
			if (Application.loadedLevel==10) {
				GameObject.Find("GooglePlay").GetComponent<GPlaySkripta>().OtkljucajAch(1);
			}
			
			if (Application.loadedLevel==9) {
				GameObject.Find("GooglePlay").GetComponent<GPlaySkripta>().OtkljucajAch(2);
			}
			
			if (Application.loadedLevel==6) {
				GameObject.Find("GooglePlay").GetComponent<GPlaySkripta>().OtkljucajAch(3);
			}
			
			if (Application.loadedLevel==4) {
				GameObject.Find("GooglePlay").GetComponent<GPlaySkripta>().OtkljucajAch(4);
			}
		}
		
		
		
		Komunikacija.Sistem.Eventi_Param("MINI GAMES - GAME OVER - "+Igrica,PartijaInStr);
		Komunikacija.Sistem.Eventi_Param_Int("MINI GAMES - GAME OVER - "+Igrica,KojaPartija);
		
		
		BrojSmrti++;
		
		// BrojSmrti is raised first, so games with a non-zero KojaIgrica request an ad on every
		// second end screen (counts 2, 4, …) and KojaIgrica 0 on every third (counts 3, 6, …).
		if ((BrojSmrti%2==0) && (KojaIgrica!=0)) {
			
			StartCoroutine("PustiReklame");
		}
		

		else if ((BrojSmrti%3==0) && (KojaIgrica==0)) {
			

		StartCoroutine("PustiReklame");
		}
		
		
	}
	
	/// <summary>
	/// Waits 1.5 s and then requests the ad named KrajMiniIgrice followed by KojaIgrica.
	/// </summary>
	IEnumerator PustiReklame() {
		
		yield return new WaitForSeconds(1.5f);
		
		Komunikacija.Sistem.Reklame("KrajMiniIgrice"+KojaIgrica.ToString());
	}

	
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKeyUp(KeyCode.Escape)) {

			// While a Chartboost view is open, Escape closes that view instead of leaving the
			// game.
			if (Komunikacija.Sistem.Chartboost==false) {

			    if (PlayerPrefs.HasKey("TutorialWolfAndEggs")) {
				PlayerPrefs.DeleteKey("TutorialWolfAndEggs");
				}
	
				Time.timeScale=1;	
				kontrolaEkrana.izIgrica=true;
				Loading_Ekran.SetActive(true);	
	
				gameObject.SetActive(false);
			}

			else {
				Komunikacija.Sistem.SkloniChartboost();
			}
		}
		


		// The name hit on press is kept in rez, and the release fires only if it hits the same
		// name, so dragging off a button cancels it.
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
				
				if (rezultat=="LeaderBoardSve") {
					

					
					KlikZvuk.Play();
					Debug.Log("Otvori leaderboard za ovu igicu");
					
					GameObject.Find("GooglePlay").GetComponent<GPlaySkripta>().ShowLeaderBoard(KojaIgrica);
				}
				
				else if (rezultat=="Polje_More_Games") {
					
					
					Debug.Log("More games kliknuto 24.04.2017.");
					KlikZvuk.Play();
					

					Komunikacija.Sistem.MoreGames();
				}
				
				else if (rezultat=="Quit") {
					

					KlikZvuk.Play();
					kontrolaEkrana.izIgrica=true;
					Loading_Ekran.SetActive(true);

					gameObject.SetActive(false);

					if (PlayerPrefs.HasKey("TutorialWolfAndEggs")) {
						PlayerPrefs.DeleteKey("TutorialWolfAndEggs");
					}
				}


				else if (rezultat=="Dugme_Double_coins") {
					KlikZvuk.Play();


					if (KojaIgrica==6) {
						glavnaKontrola.aktivanKrajEkran=false;
						glavnaKontrola.restartujem=true;
					}

					// Reloads the current scene to play again.
					Application.LoadLevel(Application.loadedLevel);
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
