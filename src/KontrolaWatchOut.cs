/*
 * Runs a round-based tap game. Each round picks at random whether LevoVeliki holds, which
 * activates either Delovi 0 and 3 or Delovi 1 and 2, while Update moves Levo toward x = 1000 and
 * Desno toward x = -1000 by Brzina units per frame. A tap on the left or right half of the screen
 * plays the Skok animation on that side's active piece, once per side per round. The round's first
 * tap starts ProveriSkok, which scores a point if the active left and right markers have passed
 * each other. KrajJedne starts Nova for the next round and Poginuo ends the game, while Kraj and
 * the pause screen's active state gate input and movement.
 */
using UnityEngine;
using System.Collections;

public class KontrolaWatchOut : MonoBehaviour {
	
	public AudioSource GameOver,Jump;
	
	public SpriteRenderer Belo,Sivo,Belo2,Sivo2;
	public GameObject PrvaPozadina,DrugaPozadina;
	
	/// <summary>
	/// PromeniBoju indexes this from 0 to 7, so it needs at least eight entries.
	/// </summary>
	public Color[] Boje;
	
	public TextMesh Brojka;
	/// <summary>
	/// Current score, which is also the number of coins added to the stored total when the game
	/// ends.
	/// </summary>
	private int broj;
	
	public Transform Levo,Desno;
	public GameObject[] Delovi;
	
	/// <summary>
	/// Distance moved per frame by Update through MoveTowards, not scaled by frame time; it starts
	/// at 0.065 and grows with each point scored in ProveriSkok.
	/// </summary>
	private float Brzina=0.065f;
	
	/// <summary>
	/// Taps accepted this round on each half, each 0 or 1, and reset by Nova and PocniOpet; once
	/// both are 1, Update ignores further taps.
	/// </summary>
	private int BrojKlikaLevo,BrojKlikaDesno;
	
	/// <summary>
	/// Chooses which pair of Delovi is active and which piece each tap animates; after the game
	/// ends, only the side it names keeps moving.
	/// </summary>
	private bool LevoVeliki;
	private bool Kraj;
	/// <summary>
	/// Tracks which of the two backgrounds is showing; it toggles each time the colour index wraps
	/// to 0.
	/// </summary>
	private bool prva=true;

	public GameObject KrajEkran;
	public TextMesh ScoreText,HighscoreText;
	public TextMesh ScoreTextHud,HighscoreTextHud;
	public TextMesh NovciciBroj;

	private int BojaPoRedu;
	private string rez;
	public GameObject PauzaEkran;
	public GameObject HUD;

	public GameObject novcic,Levo1,Levo2,Desno1,Desno2,zvezdice;
	public Transform coinHUDicon;
	public AudioSource novcic_zvuk;


	void Start () {

		// Random.Range with ints excludes 100, so the values 0 to 49 give an even chance for each
		// side.
		if (Random.Range(0,100)<50) {
			PustiLevoVeliki();
		}

		else {
			
			PustiDesnoVeliki();
		}

		// This HUD text shows the running score, which ProveriSkok updates on each point, so it
		// starts at 0.
		HighscoreTextHud.text="0";
	}

	public void PromeniBoju() {

		// Advances the colour index through 1 to 7 and then back to 0; with one call every fifth
		// point, the backgrounds swap every 40 points.
		BojaPoRedu++;

		if (BojaPoRedu==8) {
			BojaPoRedu=0;		
		}

		Belo.color=Boje[BojaPoRedu];
		Sivo.color=Boje[BojaPoRedu];
		Belo2.color=Boje[BojaPoRedu];
		Sivo2.color=Boje[BojaPoRedu];

		if (BojaPoRedu==0) {                    


			if (prva) {

				prva=false;
				PrvaPozadina.SetActive(false);
				DrugaPozadina.SetActive(true);
			}

			else {

				prva=true;
				PrvaPozadina.SetActive(true);
				DrugaPozadina.SetActive(false);
			}


		}
	}
		
	
	/// <summary>
	/// Ends the game by recording the score, keeping the larger of it and the stored
	/// HighScoreWatch, and sending that best value as WatchOutScore to the object named
	/// Komunikacija.
	/// </summary>
	public void Poginuo() {

		Debug.Log("Kraj");

		GameOver.Play();

		Kraj=true;

		ScoreText.text=broj.ToString();

		NovciciBroj.text=broj.ToString();


		if (PlayerPrefs.HasKey("HighScoreWatch")) {

			int Trenutni=PlayerPrefs.GetInt("HighScoreWatch");

			if (Trenutni<broj) {
				HighscoreText.text=broj.ToString();

				PlayerPrefs.SetInt("HighScoreWatch",broj);



				GameObject.Find("Komunikacija").SendMessage("WatchOutScore",broj);
			}

			else {

				HighscoreText.text=Trenutni.ToString();
				GameObject.Find("Komunikacija").SendMessage("WatchOutScore",Trenutni);
			}

		}

		else {


			// With no stored high score yet, this score becomes the high score, even when it is 0.
			HighscoreText.text=broj.ToString();

			PlayerPrefs.SetInt("HighScoreWatch",broj);

			GameObject.Find("Komunikacija").SendMessage("WatchOutScore",broj);
		}
		// The end screen appears one second later through UpaliZadnji; Kraj is already set, so
		// taps and scoring stop in the meantime.
		StartCoroutine("UpaliZadnji");

		ScoreTextHud.text=string.Empty;
		HighscoreTextHud.text=string.Empty;


		// Coins add up across games: the score is added to the stored dodati_novcici_ total, which
		// counts from 0 when the key is absent.
		int DodatiNovcici=PlayerPrefs.GetInt("dodati_novcici_",0);
		DodatiNovcici+=broj;
		PlayerPrefs.SetInt("dodati_novcici_",DodatiNovcici);
	}

	IEnumerator UpaliZadnji() {
		yield return new WaitForSeconds(1f);
		KrajEkran.SetActive(true);


	}


	/// <summary>
	/// Runs after the first tap of a round and waits 0.5 s. It then compares whichever of
	/// Levo1/Levo2 is active with whichever of Desno1/Desno2 is active, and if the left one's x is
	/// now greater, they have passed each other and a point is scored.
	/// </summary>
	IEnumerator ProveriSkok() {

		yield return new WaitForSeconds(0.5f);
		if (!Kraj) {

			bool poen=false;

			if (Levo1.activeInHierarchy) {

				if (Desno1.activeInHierarchy) {
					if ( Levo1.transform.position.x>Desno1.transform.position.x ) {
						poen=true;
					}
				}
				else {
					if ( Levo1.transform.position.x>Desno2.transform.position.x ) {
						poen=true;
					}
				}
			}

			else  {

				if (Desno1.activeInHierarchy) {
					if ( Levo2.transform.position.x>Desno1.transform.position.x ) {
						poen=true;
					}
				}
				else {
					if ( Levo2.transform.position.x>Desno2.transform.position.x ) {
						poen=true;
					}
				}
			}

			// Turning novcic off and on re-triggers its enable handling, and stopping Novcic
			// before restarting it keeps a single coin timer pending.
			if (poen) {
				novcic.SetActive(false);
				novcic.SetActive(true);
				StopCoroutine("Novcic");
				StartCoroutine("Novcic");
				broj++;

				if ( (broj%5)==0) {
					PromeniBoju();
				}

				// broj is checked after the increment, so points 1 to 9 add 0.002, points 10 to 19
				// add 0.001 and later points add 0.0005; after 19 points Brzina is 0.065 + 0.018 +
				// 0.010 = 0.093.
				if (broj<10) {
					Brzina+=0.002f;
				}
				
				
				else if (broj<20) {
					Brzina+=0.001f;
				}

				else {
					Brzina+=0.0005f;
				}

				Brojka.text=broj.ToString();
				HighscoreTextHud.text=broj.ToString();
			}

			yield return new WaitForSeconds(0.5f);
		}

	}

	/// <summary>
	/// Half a second after a point, plays the coin sound, spawns a zvezdice copy at novcic's first
	/// child aimed at the HUD coin icon, then hides novcic.
	/// </summary>
	IEnumerator Novcic() {

		yield return new WaitForSeconds(0.5f);
		novcic_zvuk.Play();

		GameObject zvezda=Instantiate(zvezdice);
		zvezda.transform.position=novcic.transform.GetChild(0).transform.position;
		zvezda.GetComponent<KretanjeZvezdica>().target=coinHUDicon.position;

		novcic.SetActive(false);
	}

	/// <summary>
	/// Opens the pause screen when the app is sent to the background during play, unless the pause
	/// screen is already open.
	/// </summary>
	void OnApplicationPause (bool paused) {
		if(paused) {

			if (!Kraj) {

				if (!PauzaEkran.activeInHierarchy) {
					Debug.Log("pauza");
					Time.timeScale=0;
					PauzaEkran.SetActive(true);
					HUD.SetActive(false);
				}

			}
			
		}
	}

	// Update is called once per frame
	void Update () {

		if (Input.GetMouseButtonDown(0)) {

			// Ignores further taps once both sides have jumped this round.
			if (!((BrojKlikaLevo==1) && (BrojKlikaDesno==1))) {

				if (!Kraj) {

					if (!PauzaEkran.activeInHierarchy) {

						rez=RaycastFunct(Input.mousePosition);
							
						if (rez=="PauzaDugme") {
							Debug.Log("pauza");
							Time.timeScale=0;
							PauzaEkran.SetActive(true);
							HUD.SetActive(false);
						}

						else {

							// Taps left of world x = 0 go to the left piece and all other taps go
							// to the right piece.
							if (Camera.main.ScreenToWorldPoint(Input.mousePosition).x<0) {

								if (BrojKlikaLevo==0) {
									
									Jump.Play();
									KlikLevo();
									BrojKlikaLevo++;
									
									// Only the round's first tap, on either side, starts
									// ProveriSkok, so it runs once per round.
									if ((BrojKlikaDesno+BrojKlikaLevo)==1) {
										
										StartCoroutine("ProveriSkok");
									}

								}
							}

							else {
								
								if (BrojKlikaDesno==0) {
									
									Jump.Play();
									KlikDesno();
									BrojKlikaDesno++;
									
									if ((BrojKlikaDesno+BrojKlikaLevo)==1) {
										
										StartCoroutine("ProveriSkok");
									}

								}
								
							}
						}
						
					}
					
				}

			}

		}

			// Movement stops while the pause screen is shown; Time.timeScale = 0 alone would not
			// stop it, because the step is a fixed distance per frame.
			if (!PauzaEkran.activeInHierarchy) {

				if (!Kraj) {

					Levo.position=Vector3.MoveTowards(Levo.position,new Vector3(1000f,Levo.position.y,0),Brzina);
					Desno.position=Vector3.MoveTowards(Desno.position,new Vector3(-1000f,Desno.position.y,0),Brzina);

				}

				else {

					// After the game ends, only the side named by LevoVeliki keeps moving.
					if (LevoVeliki) {
						Levo.position=Vector3.MoveTowards(Levo.position,new Vector3(1000f,Levo.position.y,0),Brzina);
					}

					else {
						Desno.position=Vector3.MoveTowards(Desno.position,new Vector3(-1000f,Desno.position.y,0),Brzina);
					}

				}

			}
			
		
	}

	public void PocniOpet() {

		// Kraj is cleared first, or VratiPozicije would leave the pieces where they collided.
		Kraj=false;
		VratiPozicije();
		broj=0;
		Brzina=0.065f;
		Brojka.text="0";
		BrojKlikaLevo=0;
		BrojKlikaDesno=0;
	}

	public void KlikLevo() {

		Debug.Log("KlikLevo");

		// Animates the active left piece, which is Delovi[0] in LevoVeliki rounds and Delovi[1]
		// otherwise.
		if (LevoVeliki) {
			Delovi[0].GetComponent<Animation>().Play("Skok");
		}

		else {

			Delovi[1].GetComponent<Animation>().Play("Skok");
		}

	}

	public void KrajJedne() {

		// Does nothing after the game ends, so no new round starts behind the end screen.
		if (!Kraj) {
			StartCoroutine("Nova");
		}
		
	}

	/// <summary>
	/// The pause between rounds shortens as the score grows: 0.5 s below 5 points, 0.4 s below 10,
	/// 0.3 s below 20, then 0.2 s. Kraj is checked again after the wait because the game may have
	/// ended during it.
	/// </summary>
	IEnumerator Nova() {	

		if (broj<5) {

			yield return new WaitForSeconds(0.5f);
			
		}
		
		else if (broj<10) {
			
			yield return new WaitForSeconds(0.4f);
			
		}
		
		else if (broj<20) {
			
			yield return new WaitForSeconds(0.3f);
			
		}
		
		else  {
			
			yield return new WaitForSeconds(0.2f);
			
		}
		

		if (!Kraj)
		{
			BrojKlikaLevo=0;
			BrojKlikaDesno=0;

			if (Random.Range(0,100)<50) {
				PustiLevoVeliki();
			}
			
			else {
				
				PustiDesnoVeliki();
			}


		}
	}

	public void KlikDesno() {

		// Animates the active right piece, which is Delovi[3] in LevoVeliki rounds and Delovi[2]
		// otherwise.
		if (LevoVeliki) {
			Delovi[3].GetComponent<Animation>().Play("Skok");
		}
		
		else {
			
			Delovi[2].GetComponent<Animation>().Play("Skok");
		}

	}

	/// <summary>
	/// Puts the left pieces at local x -2.55 and the right pieces at 2.55, and moves both movers
	/// back to (0, -1.5); it does nothing once Kraj is set.
	/// </summary>
	public void VratiPozicije() {
		if (!Kraj) {
			Delovi[0].transform.localPosition=new Vector3(-2.55f,0,0);
			Delovi[1].transform.localPosition=new Vector3(-2.55f,0,0);
			Delovi[2].transform.localPosition=new Vector3(2.55f,0,0);
			Delovi[3].transform.localPosition=new Vector3(2.55f,0,0);

			Levo.position=new Vector3(0f,-1.5f,0f);
			Desno.position=new Vector3(0f,-1.5f,0f);
		}
		
	}

	public void PustiDesnoVeliki() {

		LevoVeliki=false;
		VratiPozicije();

		Delovi[0].SetActive(false);
		Delovi[1].SetActive(true);
		Delovi[2].SetActive(true);
		Delovi[3].SetActive(false);

	}

	public void PustiLevoVeliki() {

		LevoVeliki=true;
		VratiPozicije();

		Delovi[0].SetActive(true);
		Delovi[1].SetActive(false);
		Delovi[2].SetActive(false);
		Delovi[3].SetActive(true);

	}

	/// <summary>
	/// Casts from the screen point up to 30 units and returns the name of the hit transform, or an
	/// empty string on a miss; callers match buttons by that name.
	/// </summary>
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
