/*
 * Runs a four-lane egg-catching game from one MonoBehaviour. Pocetak builds a pool of 50 eggs
 * under RoditeljJaja and fills the per-wave tables, then starts the coroutines. In them,
 * generisiTalas splits a wave's egg count over the four release points, and PustiJaje releases
 * eggs one at a time, each call starting the next, until the wave is spent and the next wave
 * begins. Every frame Update moves the wolf on taps and counts a catch when an active egg's name
 * matches the wolf position and its animated child is inside the matching catch band. Misses are
 * counted in DeaktivirajObjekat, and three of them end the game, storing coins and high score in
 * PlayerPrefs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GlavnaSkripta : MonoBehaviour {

	public Camera cam;
	/// <summary>
	/// These three are overwritten by PreracunajWorldCoords at start with the camera's bottom edge
	/// y and its left and right edge x, taken at the near clip plane.
	/// </summary>
	public float worldPatos = 0;
	public float levaGranica = 0;
	public float desnaGranica= 0;

	/// <summary>
	/// Release points for eggs, one per side, set in Pocetak; the suffixes LG, LD, DG, DD line up
	/// with sides 0, 1, 2, 3 everywhere in this class.
	/// </summary>
	private Vector3 pocetnaTackaJajetaLG;
	private Vector3 pocetnaTackaJajetaLD;
	private Vector3 pocetnaTackaJajetaDG;
	private Vector3 pocetnaTackaJajetaDD;

	private Vector3 pozicijaKokoskeLG;
	private Vector3 pozicijaKokoskeLD;
	private Vector3 pozicijaKokoskeDG;
	private Vector3 pozicijaKokoskeDD;

	/// <summary>
	/// Seconds between rabbit appearances; each cycle of pokreniPaljenjeZeca waits this long and
	/// then shows the rabbit for 5 s, so with 15 the rabbit is up from 15 to 20 s, 35 to 40 s, and
	/// so on.
	/// </summary>
	private float vremeZaPaljenjeZeca = 15;
	public GameObject roditeljKokoskaLG;
	public GameObject roditeljKokoskaLD;
	public GameObject roditeljKokoskaDG;
	public GameObject roditeljKokoskaDD;

	public GameObject Zec;

	/// <summary>
	/// True only during the rabbit's 5-second window; while it is true a miss costs 0.5 instead of
	/// 1 and spawns a chick.
	/// </summary>
	public bool daLiJeZecAktivan;
	public GameObject holderPauza;
	public GameObject dugmePauza;

	public GameObject dugmeA;
	public GameObject dugmeB;
	public GameObject dugmeLeaderboard;

	public GameObject leader_board_meni;

	/// <summary>
	/// Predicted catch moments, in wall-clock milliseconds boxed as long, of eggs already released;
	/// proveriDaLiJemogucePustitiJaje reads and prunes it to keep catches at least 1100 ms apart.
	/// </summary>
	ArrayList listaVremenaHvatanja;
	/// <summary>
	/// Chick objects spawned on half-penalty misses; GameOver hides them all.
	/// </summary>
	private ArrayList pilistorci;
	public GameObject gornjiOpsegHvatanja;
	public GameObject donjiOpsegHvatanja;
	public GameObject pileAnimacija;
	public GameObject dugme_A_B_meni;

	/// <summary>
	/// Base speed multiplier for the egg fall and spin animations; each egg gets this value plus a
	/// random share of it.
	/// </summary>
	private float brzinaAnimacijePustanja = 1;
	/// <summary>
	/// Milliseconds an egg needs to reach the catch band at speed 1; divided by an egg's actual
	/// speed to predict its catch moment.
	/// </summary>
	private float osnovnoVremeHvatanjaJajeta = 1750;
	private float brzinaAnimacijePilistorca = 0.2f;

	/// <summary>
	/// Seconds added before release, and to the predicted catch time, when an egg's first predicted
	/// catch time collides with another.
	/// </summary>
	private float dodatniDelayGlobalna = 0.5f;
	/// <summary>
	/// Sizes the three wave tables; Pocetak fills indices 0 through 19.
	/// </summary>
	public int maksimalanBrojTalasa = 20;
	/// <summary>
	/// Eggs per wave, indexed by wave number.
	/// </summary>
	public int[] tezineTalasa;
	/// <summary>
	/// Seconds PustiJaje waits after each egg it releases in a wave.
	/// </summary>
	public float[] vremePauzeZaTalas;
	/// <summary>
	/// Divisor that bounds the random speed offset: an egg's speed is base times (1 + r) with r
	/// between -1/g and 1/g, so wave 0 (g = 5) gives 0.8 to 1.2 and wave 19 (g = 2) gives 0.5 to
	/// 1.5.
	/// </summary>
	public float[] granicneVrednostiKoeficientaBrzine;
	public int brojTrenutnogTalasa;
	/// <summary>
	/// A float because rabbit-time misses add 0.5; the game ends once brojacIspustenih reaches
	/// this.
	/// </summary>
	private float brojPropustenihJajaPreKraja = 3;
	/// <summary>
	/// Catch counts at which the miss counter is cleared.
	/// </summary>
	private int[] resetPenala = {200,500};


	public GameObject dugmeLG;
	public GameObject dugmeLD;
	public GameObject dugmeDG;
	public GameObject dugmeDD;

	public GameObject RoditeljJaja;
	public GameObject tablaGameOver;

	/// <summary>
	/// 0 to 3; matched against egg names "0" to "3" in Update and set by the four buttons LG, LD,
	/// DG, DD in that order.
	/// </summary>
	private int pozicijaVuka = 0;
	public GameObject vukLG;
	public GameObject vukLD;
	public GameObject vukDG;
	public GameObject vukDD;

	public TextMesh brojUhvacenihJajaTXT;
	public int brojacUhvacenihJaja = 0;
	/// <summary>
	/// Moves only in steps of 0.5 or 1, so podesiPenale can compare it with exact values.
	/// </summary>
	public float brojacIspustenih = 0;

	/// <summary>
	/// Per-side quota for the current wave and how many eggs that side has released; generisiTalas
	/// resets them.
	/// </summary>
	private int ukupanBrojElemenataLGuTrenutnomTalasu;
	private int brojPustenihJajaLG;
	private int ukupanBrojElemenataLDuTrenutnomTalasu;
	private int brojPustenihJajaLD;
	private int ukupanBrojElemenataDGuTrenutnomTalasu;
	private int brojPustenihJajaDG;
	private int ukupanBrojElemenataDDuTrenutnomTalasu;
	private int brojPustenihJajaDD;

	/// <summary>
	/// Distance in milliseconds beyond which stored catch times are dropped; set in Pocetak.
	/// </summary>
	private float granicaZaBrisanjeVremena;

	/// <summary>
	/// Penalty icons: cp0 to cp2 show whole misses, pp0 to pp2 half misses; only podesiPenale
	/// switches them.
	/// </summary>
	public GameObject pp0;
	public GameObject cp0;
	public GameObject pp1;
	public GameObject cp1;
	public GameObject pp2;
	public GameObject cp2;

	public GameObject exit_menu;

	public GameObject SlovoBEngleski;
	public GameObject SlovoBRuski;

	/// <summary>
	/// Circular egg pool: PustiJaje sets up the egg at the front and then moves that same object to
	/// the back, so with 50 eggs a given egg comes round again after 49 other releases.
	/// </summary>
	Queue redJaja;
	GameObject temp;

	/// <summary>
	/// Set when misses reach the limit; blocks the pause paths from OnApplicationPause and
	/// podigniPauzuIzKomunikacije.
	/// </summary>
	public bool krajIgre;
	public bool dozvoljenPrikazNaOnResume;

	public GameObject JajePrefab;

	public GameObject Tutorial;

	/// <summary>
	/// Coins for this run, added to the stored total in GameOver.
	/// </summary>
	private int brojSkupljenihCoina=0;
	public TextMesh brojCoinaText;
	public TextMesh finalBrojCoinaText;

	public TextMesh scoreBrojText;
	public TextMesh highscoreBrojText;

	public GameObject HUD;

	/// <summary>
	/// Unity calls this with true when the app goes to the background; it opens the pause menu
	/// unless the game has ended.
	/// </summary>
	void OnApplicationPause(bool arg){
		if(arg) {
			if (!krajIgre) {
				podigniPauzu ();
			}
		}
	}

	/// <summary>
	/// On first run the key is missing, so time is frozen and the tutorial shown instead of calling
	/// Pocetak; the key is written at once, so every later launch goes straight to Pocetak.
	/// </summary>
	void Start () {
		Screen.orientation = ScreenOrientation.LandscapeRight;
		if(!PlayerPrefs.HasKey("TutorialWolfAndEggs")){
			//pokreni tutorial
			Time.timeScale = 0f;
			PlayerPrefs.SetInt ("TutorialWolfAndEggs", 1);
			Tutorial.SetActive(true);
		}else{
			//pokreni normalni gameplay
			Pocetak ();
		}
	}

	/// <summary>
	/// Sets up one game; it must run once per scene load, because each call instantiates 50 more
	/// eggs and multiplies the base catch time by the speed again.
	/// </summary>
	void Pocetak(){
		// The base catch time is scaled by the release speed once, at game start. With speed 1 it
		// stays 1750 ms, and granicaZaBrisanjeVremena becomes 3500 ms, the age beyond which stored
		// catch times are pruned.
		osnovnoVremeHvatanjaJajeta = osnovnoVremeHvatanjaJajeta * brzinaAnimacijePustanja;
		granicaZaBrisanjeVremena = osnovnoVremeHvatanjaJajeta*2;

		listaVremenaHvatanja = new ArrayList ();
		pilistorci = new ArrayList ();
		krajIgre = false;
		Time.timeScale = 1f;

		brojacUhvacenihJaja = 0;
		brojUhvacenihJajaTXT.text = "0";

		// Puts the wolf on side 0 so Update has a defined side to test from the first frame.
		podesiPozicijuVuka (0);

		// The left and right points mirror each other in x (±92.4); the upper ones sit at y 18.9,
		// the lower ones at -18.82.
		pocetnaTackaJajetaLG = new Vector3(-92.4f, 18.9f,70);
		pocetnaTackaJajetaLD = new Vector3(-92.4f, -18.82f,70);
		pocetnaTackaJajetaDG = new Vector3(92.4f, 18.9f, 70);
		pocetnaTackaJajetaDD = new Vector3(92.4f, -18.82f, 70);
		//kreiranje reda


		//max broj jaja je 50
		redJaja = new Queue();
		// Every egg is parented under RoditeljJaja, because Update and the game-over shutdown
		// reach eggs only through that parent's children.
		for (int i=0; i<50;i++){
			temp = Instantiate (JajePrefab);
			temp.transform.parent = RoditeljJaja.transform;
			redJaja.Enqueue(temp);
			temp = null;
		}

		// Called for the edge fields it sets; the returned size is not used here.
		PreracunajWorldCoords ();

		tezineTalasa = new int[maksimalanBrojTalasa];
		vremePauzeZaTalas = new float[maksimalanBrojTalasa];
		granicneVrednostiKoeficientaBrzine = new float[maksimalanBrojTalasa];


		// Wave sizes rise from 5 to 40 eggs, mostly in groups of three waves.
		tezineTalasa[0] = 5;
		tezineTalasa[1] = 5;
		tezineTalasa[2] = 5;

		tezineTalasa[3] = 10;
		tezineTalasa[4] = 10;
		tezineTalasa[5] = 10;

		tezineTalasa[6] = 20;
		tezineTalasa[7] = 20;
		tezineTalasa[8] = 20;

		tezineTalasa[9] = 25;
		tezineTalasa[10] = 25;
		tezineTalasa[11] = 25;

		tezineTalasa[12] = 30;
		tezineTalasa[13] = 30;
		tezineTalasa[14] = 30;

		tezineTalasa[15] = 35;
		tezineTalasa[16] = 35;
		tezineTalasa[17] = 35;

		tezineTalasa[18] = 40;
		tezineTalasa[19] = 40;

		//to se koristi u metodi PustiJaje();
		vremePauzeZaTalas[0] = 3.0f;	
		vremePauzeZaTalas[1] = 2f;
		vremePauzeZaTalas[2] = 1.8f;

		vremePauzeZaTalas[3] = 1.64f;
		vremePauzeZaTalas[4] = 1.44f;
		vremePauzeZaTalas[5] = 1.34f;

		vremePauzeZaTalas[6] = 1.14f;
		vremePauzeZaTalas[7] = 1.04f;
		vremePauzeZaTalas[8] = 0.94f;

		vremePauzeZaTalas[9] = 0.89f;
		vremePauzeZaTalas[10] = 0.79f;
		vremePauzeZaTalas[11] = 0.74f;

		vremePauzeZaTalas[12] = 0.69f;
		vremePauzeZaTalas[13] = 0.67f;
		vremePauzeZaTalas[14] = 0.65f;

		vremePauzeZaTalas[15] = 0.64f;
		vremePauzeZaTalas[16] = 0.63f;
		vremePauzeZaTalas[17] = 0.62f;

		vremePauzeZaTalas[18] = 0.61f;
		vremePauzeZaTalas[19] = 0.6f;


		// Smaller values here widen the random speed range, as in the worked example at the field.
		granicneVrednostiKoeficientaBrzine[0] = 5f;
		granicneVrednostiKoeficientaBrzine[1] = 4.6f;
		granicneVrednostiKoeficientaBrzine[2] = 4.4f;

		granicneVrednostiKoeficientaBrzine[3] = 4f;
		granicneVrednostiKoeficientaBrzine[4] = 3.6f;
		granicneVrednostiKoeficientaBrzine[5] = 3.4f;

		granicneVrednostiKoeficientaBrzine[6] = 3.2f;
		granicneVrednostiKoeficientaBrzine[7] = 3f;
		granicneVrednostiKoeficientaBrzine[8] = 2.9f;

		granicneVrednostiKoeficientaBrzine[9] = 2.8f;
		granicneVrednostiKoeficientaBrzine[10] = 2.7f;
		granicneVrednostiKoeficientaBrzine[11] = 2.6f;

		granicneVrednostiKoeficientaBrzine[12] = 2.5f;
		granicneVrednostiKoeficientaBrzine[13] = 2.4f;
		granicneVrednostiKoeficientaBrzine[14] = 2.3f;

		granicneVrednostiKoeficientaBrzine[15] = 2.25f;
		granicneVrednostiKoeficientaBrzine[16] = 2.20f;
		granicneVrednostiKoeficientaBrzine[17] = 2.15f;

		granicneVrednostiKoeficientaBrzine[18] = 2.1f;
		granicneVrednostiKoeficientaBrzine[19] = 2f;

		brojTrenutnogTalasa = 0;

		// The release chain and the rabbit timer run side by side from here; both wait in scaled
		// time, so pausing freezes them.
		StartCoroutine ("pokreniGenerator");
		StartCoroutine (pokreniPaljenjeZeca (vremeZaPaljenjeZeca));
	}

	/// <summary>
	/// Plays the start sound, starts the occasional hen sound loop, then after one scaled second
	/// starts wave 0.
	/// </summary>
	public IEnumerator pokreniGenerator() {

		// GameObject.Find returns null when no active object has that name, so this and the other
		// SendMessage calls need active objects named Zvuci (and Komunikacija in GameOver) in the
		// scene.
		GameObject.Find("Zvuci").SendMessage("pustiGameStart");
		StartCoroutine ("pustajKokoskuPonekada");
		yield return new WaitForSeconds (1f);
		StartCoroutine ("generisiTalas", brojTrenutnogTalasa);

	}

	void Update()
	{
		//ako je tablaGameOver aktivan ne dozvoli da se otvori pauza.
		//ako je pauza vec aktivna nema potrebe za dodatnom
		//obradom na ovom mestu.
		if ( Input.GetKeyUp(KeyCode.Escape) && !tablaGameOver.activeInHierarchy && !holderPauza.activeInHierarchy) {
			podigniPauzu ();
		}

		// A touch or left click is cast as a ray from the camera; the four side buttons and the
		// pause button need colliders for Physics.Raycast to hit them.
		if (Input.GetMouseButtonDown(0))    // 0 leva mis
		{
			RaycastHit hit;
			Ray ray = cam.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit)) {
				if (hit.transform == dugmeLG.transform) {
					podesiPozicijuVuka (0);
				} else if (hit.transform == dugmeLD.transform) {
					podesiPozicijuVuka (1);
				} else if (hit.transform == dugmeDG.transform) {
					podesiPozicijuVuka (2);
				} else if (hit.transform == dugmeDD.transform) {
					podesiPozicijuVuka (3);
				} else if (hit.transform == dugmePauza.transform) {
					GameObject.Find("Zvuci").SendMessage("pustiButtonClick");
					podigniPauzu();
				}
			}
		}

		// Only a flag, so if several eggs are caught in the same frame the counter still rises by
		// one.
		bool promenjenoStanjeJajeta = false;

		//svako jaje ce da ima
		//**ime 0,1,2,3 zavisno od toga sa koje strane je PUSTENO
		//**child 0 (sadrzi transform sa animacijama)
		foreach (Transform child in RoditeljJaja.transform) {
			if (child.gameObject.activeInHierarchy) {

				//ako se pusta sa leve gornje strane
				if (child.name == "0" && pozicijaVuka == 0) {
					// Renaming to "uhvaceno" makes the egg match no side afterwards, until
					// PustiJaje renames it on reuse.
					if (child.GetChild (0).transform.position.y < gornjiOpsegHvatanja.transform.position.y 
						+ (gornjiOpsegHvatanja.transform.localScale.y / 2)) {

						if (child.GetChild (0).transform.position.y > gornjiOpsegHvatanja.transform.position.y
							- (gornjiOpsegHvatanja.transform.localScale.y / 2)) {

							//reset jaja da bi bilo spremno za novu upotrebu.
							child.gameObject.SetActive (false);
							//good.
							child.name = "uhvaceno";

							//zabelezi da je promenjeno stanje
							promenjenoStanjeJajeta = true;
						}
					}


					//ako se pusta sa leve donje strane
				} else if (child.name == "1" && pozicijaVuka == 1) {
					if (child.GetChild (0).transform.position.y < donjiOpsegHvatanja.transform.position.y 
						+ (donjiOpsegHvatanja.transform.localScale.y / 2)) {

						if (child.GetChild (0).transform.position.y > donjiOpsegHvatanja.transform.position.y
							- (donjiOpsegHvatanja.transform.localScale.y / 2)) {

							//reset jaja da bi bilo spremno za novu upotrebu.
							child.gameObject.SetActive (false);
							//good.
							child.name = "uhvaceno";

							//zabelezi da je promenjeno stanje
							promenjenoStanjeJajeta = true;
						}
					}

					//ako se pusta sa desne gornje strane
				} else if (child.name == "2" && pozicijaVuka == 2) {
					if (child.GetChild (0).transform.position.y < gornjiOpsegHvatanja.transform.position.y 
						+ (gornjiOpsegHvatanja.transform.localScale.y / 2)) {

						if (child.GetChild (0).transform.position.y > gornjiOpsegHvatanja.transform.position.y
							- (gornjiOpsegHvatanja.transform.localScale.y / 2)) {

							//reset jaja da bi bilo spremno za novu upotrebu.
							child.gameObject.SetActive (false);
							//good.
							child.name = "uhvaceno";

							//zabelezi da je promenjeno stanje
							promenjenoStanjeJajeta = true;
						}
					}

					//ako se pusta sa desne donje strane
				} else if (child.name == "3" && pozicijaVuka == 3) {
					if (child.GetChild (0).transform.position.y < donjiOpsegHvatanja.transform.position.y 
						+ (donjiOpsegHvatanja.transform.localScale.y / 2)) {

						if (child.GetChild (0).transform.position.y > donjiOpsegHvatanja.transform.position.y
							- (donjiOpsegHvatanja.transform.localScale.y / 2)) {

							//reset jaja da bi bilo spremno za novu upotrebu.
							child.gameObject.SetActive (false);
							//good.
							child.name = "uhvaceno";

							//zabelezi da je promenjeno stanje
							promenjenoStanjeJajeta = true;
						}
					}
				}
			}

		}


		//radi se se ovde samo ukoliko je uhvaceno barem jedno jaje.
		if (promenjenoStanjeJajeta) {
			GameObject.Find("Zvuci").SendMessage("pustiEggCollect");
			//povecati brojac uhvacenih jaja.
			brojacUhvacenihJaja ++;
			//azuriranje labele za broj uhvacenih jaja na ekranu
			brojUhvacenihJajaTXT.text=brojacUhvacenihJaja.ToString();

			// Runs after the increment because the coin thresholds compare the new catch count.
			UhvatioJednoJaje ();

			// At 200 and 500 catches the misses are cleared and the icons refreshed straight away.
			if (brojacUhvacenihJaja == resetPenala[0] || brojacUhvacenihJaja == resetPenala[1]) {
				//penali se resetuju.
				brojacIspustenih = 0;
				//podesi penale odmah.
				podesiPenale();
			}


		}

	}

	/// <summary>
	/// Awards coins at fixed catch counts: by catch 51 the total is 3×1 + 3×2 + 2×3 + 3×4 + 5 = 32,
	/// and after that every multiple of 6 (54, 60, ...) adds 5 more; both coin labels are updated
	/// on every call.
	/// </summary>
	void UhvatioJednoJaje(){
		//dodela coina vuku jer je uhvatio jaje

		if (brojacUhvacenihJaja == 3 || brojacUhvacenihJaja == 6 || brojacUhvacenihJaja == 9) {
			brojSkupljenihCoina = brojSkupljenihCoina + 1;
		} else if (brojacUhvacenihJaja == 12 || brojacUhvacenihJaja == 16 || brojacUhvacenihJaja == 20) {
			brojSkupljenihCoina = brojSkupljenihCoina + 2;
		} else if (brojacUhvacenihJaja == 25 || brojacUhvacenihJaja == 30) {
			brojSkupljenihCoina = brojSkupljenihCoina + 3;
		} else if (brojacUhvacenihJaja == 35 || brojacUhvacenihJaja == 40 || brojacUhvacenihJaja == 45) {
			brojSkupljenihCoina = brojSkupljenihCoina + 4;
		} else if (brojacUhvacenihJaja == 51) {
			brojSkupljenihCoina = brojSkupljenihCoina + 5;

		} else if (brojacUhvacenihJaja > 51 && brojacUhvacenihJaja % 6 == 0) {
			brojSkupljenihCoina = brojSkupljenihCoina + 5;
		}

		brojCoinaText.text = brojSkupljenihCoina.ToString();
		finalBrojCoinaText.text = brojSkupljenihCoina.ToString();

	}


	/// <summary>
	/// Each of the first three sides gets w/5 + Random.Range(-w/10, w/10) + 1, with the integer
	/// Range excluding its max, and side 3 gets what is left of w. For w = 20 each gets 3 to 6 and
	/// side 3 gets 2 to 11. For w = 5, w/10 is 0, so each of the first three gets 2, side 3's quota
	/// comes out as -1, and no egg is released from side 3 in waves 0 to 2.
	/// </summary>
	public void generisiTalas(int brojTalasa) {

		//da ne dodje do out of bounds greske
		//ako igrac predje maksimalan broj talasa,
		//ponavlja se poslednji talas.
		if (brojTalasa > tezineTalasa.Length - 1) {
			brojTalasa = (tezineTalasa.Length - 1);
		}
			

		brojTrenutnogTalasa = brojTalasa;
		brojPustenihJajaLG = 0;
		brojPustenihJajaLD = 0;
		brojPustenihJajaDG = 0;
		brojPustenihJajaDD = 0;

		//5-ti deo za levu gornju stranu
		ukupanBrojElemenataLGuTrenutnomTalasu = ( (tezineTalasa[brojTrenutnogTalasa] / 5) + UnityEngine.Random.Range(-tezineTalasa[brojTrenutnogTalasa] / 10, tezineTalasa[brojTrenutnogTalasa] / 10) + 1);
		//5-ti deo za levu donju stranu
		ukupanBrojElemenataLDuTrenutnomTalasu = ( (tezineTalasa[brojTrenutnogTalasa] / 5) + UnityEngine.Random.Range(-tezineTalasa[brojTrenutnogTalasa] / 10, tezineTalasa[brojTrenutnogTalasa] / 10) + 1);
		//5-ti deo za desnu gornju stranu
		ukupanBrojElemenataDGuTrenutnomTalasu = ( (tezineTalasa[brojTrenutnogTalasa] / 5) + UnityEngine.Random.Range(-tezineTalasa[brojTrenutnogTalasa] / 10, tezineTalasa[brojTrenutnogTalasa] / 10) + 1);
		//ostatak ide za desnu donju stranu
		ukupanBrojElemenataDDuTrenutnomTalasu = tezineTalasa[brojTalasa] - ukupanBrojElemenataLGuTrenutnomTalasu - ukupanBrojElemenataLDuTrenutnomTalasu - ukupanBrojElemenataDGuTrenutnomTalasu; 

		// Starts the release chain for this wave with zero eggs released.
		StartCoroutine (PustiJaje (vremePauzeZaTalas[brojTrenutnogTalasa], 0));

	}

	/// <summary>
	/// Each call handles at most one egg, then starts a fresh instance of itself, so the chain
	/// lives as a series of short coroutines rather than one loop.
	/// </summary>
	public IEnumerator PustiJaje(float pauza, int brojPustenihJajaUTalasu){

		float dodatniDelay = 0;

		int opsegKoeficienta = 1000000;
		// randomKoeficientF ends up in [-1/g, 1/g) for the wave's g; for g = 5 a draw of 500000
		// gives 0.1, so speed becomes 1.1 times base.
		int randomKoeficient = UnityEngine.Random.Range (-opsegKoeficienta, opsegKoeficienta);
		float randomKoeficientF = randomKoeficient / (opsegKoeficienta * granicneVrednostiKoeficientaBrzine[brojTrenutnogTalasa]);

		// Once w eggs have been released the wave is over and the next wave starts.
		if (brojPustenihJajaUTalasu < tezineTalasa [brojTrenutnogTalasa]) {

			int odakleDapustiJaje = 0;

			int opsegZaRandom = 1000000;
			int opsegZaJaja = opsegZaRandom/4;

			// Four equal ranges of 250000 give each side a 25% chance.
			int random = UnityEngine.Random.Range (0, opsegZaRandom);

			if (random < opsegZaJaja) {
				odakleDapustiJaje = 0;
			} else if (random >= opsegZaJaja && random < 2 * opsegZaJaja) {
				odakleDapustiJaje = 1;
			} else if (random >= opsegZaJaja * 2 && random < opsegZaJaja * 3) {
				odakleDapustiJaje = 2;
			} else {
				odakleDapustiJaje = 3;
			}
			bool jajePusteno = false;


			if (odakleDapustiJaje == 0) {
				// If the chosen side has no quota left, jajePusteno stays false and the retry
				// branch below picks again.
				if (ukupanBrojElemenataLGuTrenutnomTalasu > brojPustenihJajaLG) {
					float potencijalnaBrzinaAnimacijeZapustanje = brzinaAnimacijePustanja + (randomKoeficientF * brzinaAnimacijePustanja);
					// The predicted catch time in wall-clock milliseconds is now plus the base
					// time divided by the chosen speed. For example, speed 1.25 gives now + 1400 ms.
					// DateTime.Now does not follow Time.timeScale.
					long vremeHvatanjaPotencijalnogJajeta = (System.DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond) + (int)(osnovnoVremeHvatanjaJajeta / potencijalnaBrzinaAnimacijeZapustanje);
					bool moguce = proveriDaLiJemogucePustitiJaje (vremeHvatanjaPotencijalnogJajeta);
					// On a collision the slowest speed base × (1 - 1/g) is forced and 0.5 s is
					// added: with g = 5 and speed 1 the catch moves to now + 1750 / 0.8 + 500 ≈
					// now + 2687 ms.
					if (!moguce) {
						//uvek je najsporija verzija
						randomKoeficientF = -1/granicneVrednostiKoeficientaBrzine[brojTrenutnogTalasa];
						dodatniDelay = dodatniDelayGlobalna;
						vremeHvatanjaPotencijalnogJajeta = (System.DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond) + (int)(dodatniDelay * 1000 + osnovnoVremeHvatanjaJajeta / (brzinaAnimacijePustanja + randomKoeficientF * brzinaAnimacijePustanja));
					}
					roditeljKokoskaLG.GetComponent<Animation> ().Play ("AnimacijaSnosi");

					GameObject.Find("Zvuci").SendMessage("pustiJaje1");

					// Scaled-time wait, so a pause here holds the release; the hen animation has
					// already started, and the front egg is touched only after the wait.
					yield return new WaitForSeconds(0.1f+dodatniDelay);

					//DeoZaPustanjeJajeta;
					((GameObject)redJaja.Peek ()).transform.position = pocetnaTackaJajetaLG;
					((GameObject)redJaja.Peek ()).SetActive (true);
					((GameObject)redJaja.Peek ()).transform.GetChild (0).transform.GetChild (0).GetComponent<Animation> () ["KontraRotacija"].speed = brzinaAnimacijePustanja + randomKoeficientF*brzinaAnimacijePustanja;
					((GameObject)redJaja.Peek ()).transform.GetChild (0).transform.GetChild (0).GetComponent<Animation> ().Play ("KontraRotacija");
					((GameObject)redJaja.Peek ()).transform.GetChild (0).GetComponent<Animation> () ["KlasicnaTranslacija"].speed = brzinaAnimacijePustanja + randomKoeficientF*brzinaAnimacijePustanja;
					((GameObject)redJaja.Peek ()).transform.GetChild (0).GetComponent<Animation> ().Play ("KlasicnaTranslacija");
					// The egg is named "0" so Update tests it against the upper band when the wolf
					// is at position 0; spin and fall share one speed, so the spin stays in step
					// with the fall.
					listaVremenaHvatanja.Add (vremeHvatanjaPotencijalnogJajeta);
					((GameObject)redJaja.Peek ()).transform.name = "0";
					// Enqueue of Peek followed by Dequeue moves the same egg from the front to the
					// back of the pool.
					redJaja.Enqueue (redJaja.Peek());
					redJaja.Dequeue ();
					brojPustenihJajaLG++;
					jajePusteno = true;
				}
			} else if (odakleDapustiJaje == 1) {
				// Same steps as side 0, with the LD point, the pustiJaje2 sound and the name "1",
				// which Update tests against the lower band.
				if (ukupanBrojElemenataLDuTrenutnomTalasu > brojPustenihJajaLD) {
					float potencijalnaBrzinaAnimacijeZapustanje = brzinaAnimacijePustanja + (randomKoeficientF * brzinaAnimacijePustanja);
					long vremeHvatanjaPotencijalnogJajeta = (System.DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond) + (int)(osnovnoVremeHvatanjaJajeta / potencijalnaBrzinaAnimacijeZapustanje);
					bool moguce = proveriDaLiJemogucePustitiJaje (vremeHvatanjaPotencijalnogJajeta);
					if (!moguce) {
						randomKoeficientF = -1/granicneVrednostiKoeficientaBrzine[brojTrenutnogTalasa];
						dodatniDelay = dodatniDelayGlobalna;
						vremeHvatanjaPotencijalnogJajeta = (System.DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond) + (int)(dodatniDelay * 1000 + osnovnoVremeHvatanjaJajeta / (brzinaAnimacijePustanja + randomKoeficientF * brzinaAnimacijePustanja));
					}
					roditeljKokoskaLD.GetComponent<Animation> ().Play ("AnimacijaSnosi");

					GameObject.Find("Zvuci").SendMessage("pustiJaje2");

					yield return new WaitForSeconds(0.1f+dodatniDelay);

					//DeoZaPustanjeJajeta;
					((GameObject)redJaja.Peek ()).transform.position = pocetnaTackaJajetaLD;
					((GameObject)redJaja.Peek ()).SetActive (true);
					((GameObject)redJaja.Peek ()).transform.GetChild (0).transform.GetChild (0).GetComponent<Animation> () ["KontraRotacija"].speed = brzinaAnimacijePustanja + randomKoeficientF*brzinaAnimacijePustanja;
					((GameObject)redJaja.Peek ()).transform.GetChild (0).transform.GetChild (0).GetComponent<Animation> ().Play ("KontraRotacija");
					((GameObject)redJaja.Peek ()).transform.GetChild (0).GetComponent<Animation> () ["KlasicnaTranslacija"].speed = brzinaAnimacijePustanja + randomKoeficientF*brzinaAnimacijePustanja;
					((GameObject)redJaja.Peek ()).transform.GetChild (0).GetComponent<Animation> ().Play ("KlasicnaTranslacija");
					listaVremenaHvatanja.Add (vremeHvatanjaPotencijalnogJajeta);
					((GameObject)redJaja.Peek ()).transform.name = "1";
					redJaja.Enqueue (redJaja.Peek());
					redJaja.Dequeue ();
					brojPustenihJajaLD++;
					jajePusteno = true;
				}
			} else if (odakleDapustiJaje == 2) {
				// Right-side eggs play KlasicnaRotacija and KontraTranslacija instead of the
				// left-side clips; named "2" and tested against the upper band.
				if (ukupanBrojElemenataDGuTrenutnomTalasu > brojPustenihJajaDG) {
					float potencijalnaBrzinaAnimacijeZapustanje = brzinaAnimacijePustanja + (randomKoeficientF * brzinaAnimacijePustanja);
					long vremeHvatanjaPotencijalnogJajeta = (System.DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond) + (int)(osnovnoVremeHvatanjaJajeta / potencijalnaBrzinaAnimacijeZapustanje);
					bool moguce = proveriDaLiJemogucePustitiJaje (vremeHvatanjaPotencijalnogJajeta);
					if (!moguce) {
						randomKoeficientF = -1/granicneVrednostiKoeficientaBrzine[brojTrenutnogTalasa];
						dodatniDelay = dodatniDelayGlobalna;
						vremeHvatanjaPotencijalnogJajeta = (System.DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond) + (int)(dodatniDelay * 1000 + osnovnoVremeHvatanjaJajeta / (brzinaAnimacijePustanja + randomKoeficientF * brzinaAnimacijePustanja));
					}
					roditeljKokoskaDG.GetComponent<Animation> ().Play ("AnimacijaSnosi");

					GameObject.Find("Zvuci").SendMessage("pustiJaje3");

					yield return new WaitForSeconds(0.1f+dodatniDelay);

					//DeoZaPustanjeJajeta;
					((GameObject)redJaja.Peek ()).transform.position = pocetnaTackaJajetaDG;
					((GameObject)redJaja.Peek ()).SetActive (true);
					((GameObject)redJaja.Peek ()).transform.GetChild (0).transform.GetChild (0).GetComponent<Animation> () ["KlasicnaRotacija"].speed = brzinaAnimacijePustanja + randomKoeficientF*brzinaAnimacijePustanja;
					((GameObject)redJaja.Peek ()).transform.GetChild (0).transform.GetChild (0).GetComponent<Animation> ().Play ("KlasicnaRotacija");
					((GameObject)redJaja.Peek ()).transform.GetChild (0).GetComponent<Animation> () ["KontraTranslacija"].speed = brzinaAnimacijePustanja + randomKoeficientF*brzinaAnimacijePustanja;
					((GameObject)redJaja.Peek ()).transform.GetChild (0).GetComponent<Animation> ().Play ("KontraTranslacija");
					listaVremenaHvatanja.Add (vremeHvatanjaPotencijalnogJajeta);
					((GameObject)redJaja.Peek ()).transform.name = "2";
					redJaja.Enqueue (redJaja.Peek());
					redJaja.Dequeue ();
					brojPustenihJajaDG++;
					jajePusteno = true;
				}
			} else if (odakleDapustiJaje == 3) {
				// Side 3, with the DD point and the name "3", tested against the lower band.
				if (ukupanBrojElemenataDDuTrenutnomTalasu > brojPustenihJajaDD) {
					float potencijalnaBrzinaAnimacijeZapustanje = brzinaAnimacijePustanja + (randomKoeficientF * brzinaAnimacijePustanja);
					long vremeHvatanjaPotencijalnogJajeta = (System.DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond) + (int)(osnovnoVremeHvatanjaJajeta / potencijalnaBrzinaAnimacijeZapustanje);
					bool moguce = proveriDaLiJemogucePustitiJaje (vremeHvatanjaPotencijalnogJajeta);
					if (!moguce) {
						randomKoeficientF = - 1/granicneVrednostiKoeficientaBrzine[brojTrenutnogTalasa];
						dodatniDelay = dodatniDelayGlobalna;
						vremeHvatanjaPotencijalnogJajeta = (System.DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond) + (int)(dodatniDelay * 1000 + osnovnoVremeHvatanjaJajeta / (brzinaAnimacijePustanja + randomKoeficientF * brzinaAnimacijePustanja));
					}
					roditeljKokoskaDD.GetComponent<Animation> ().Play ("AnimacijaSnosi");

					GameObject.Find("Zvuci").SendMessage("pustiJaje4");

					yield return new WaitForSeconds(0.1f+dodatniDelay);

					//DeoZaPustanjeJajeta;
					((GameObject)redJaja.Peek ()).transform.position = pocetnaTackaJajetaDD;
					((GameObject)redJaja.Peek ()).SetActive (true);
					((GameObject)redJaja.Peek ()).transform.GetChild (0).transform.GetChild (0).GetComponent<Animation> () ["KlasicnaRotacija"].speed = brzinaAnimacijePustanja + randomKoeficientF*brzinaAnimacijePustanja;
					((GameObject)redJaja.Peek ()).transform.GetChild (0).transform.GetChild (0).GetComponent<Animation> ().Play ("KlasicnaRotacija");
					((GameObject)redJaja.Peek ()).transform.GetChild (0).GetComponent<Animation> () ["KontraTranslacija"].speed = brzinaAnimacijePustanja + randomKoeficientF*brzinaAnimacijePustanja;
					((GameObject)redJaja.Peek ()).transform.GetChild (0).GetComponent<Animation> ().Play ("KontraTranslacija");
					listaVremenaHvatanja.Add (vremeHvatanjaPotencijalnogJajeta);
					((GameObject)redJaja.Peek ()).transform.name = "3";
					redJaja.Enqueue (redJaja.Peek());
					redJaja.Dequeue ();
					brojPustenihJajaDD++;
					jajePusteno = true;
				}
			}
				

			// After a release the count goes up and the next egg waits the wave's pause time.
			if (jajePusteno) {

				brojPustenihJajaUTalasu++;
				//kada se pusti jaje cekaj.
				yield return new WaitForSeconds (vremePauzeZaTalas[brojTrenutnogTalasa]);
				//ponovo pusti naredno jaje.
				StartCoroutine (PustiJaje (vremePauzeZaTalas[brojTrenutnogTalasa], brojPustenihJajaUTalasu));

			} else {

				// Unity runs a started coroutine up to its first yield at once, so picking sides
				// whose quota is full repeats immediately, drawing a new side each time.
				StartCoroutine (PustiJaje (0, brojPustenihJajaUTalasu));

			}


		} else {
			// Wave indices past the table are clamped in generisiTalas, so the last wave repeats.
			brojTrenutnogTalasa++;
			StartCoroutine ("generisiTalas", brojTrenutnogTalasa);
		}
	}

	/// <summary>
	/// Width is the distance between the bottom corners and height between the right corners, both
	/// at the near clip plane.
	/// </summary>
	public Vector2 PreracunajWorldCoords(){
		Vector3 bottomLeft = cam.ViewportToWorldPoint(new Vector3(0,0,cam.nearClipPlane));
		Vector3 bottomRight = cam.ViewportToWorldPoint(new Vector3(1,0,cam.nearClipPlane));
		Vector3 topRight = cam.ViewportToWorldPoint(new Vector3(1,1,cam.nearClipPlane));
		float width = (bottomRight - bottomLeft).magnitude;
		float height = (topRight - bottomRight).magnitude;


		worldPatos = bottomLeft.y;
		levaGranica = bottomLeft.x;
		desnaGranica = bottomRight.x;


		Vector2 dimenzijeEkranaZaSvet = new Vector2(width, height);
		return dimenzijeEkranaZaSvet;
	}



	/// <summary>
	/// Adds this run's coins to the stored total, hides the HUD and chicks, freezes time and shows
	/// the board; it sends the best score, not this run's score, to Komunikacija.
	/// </summary>
	public void GameOver()
	{
		int trenutniDodati_Novcici = PlayerPrefs.GetInt ("dodati_novcici_", 0);
		trenutniDodati_Novcici += brojSkupljenihCoina;
		PlayerPrefs.SetInt ("dodati_novcici_", trenutniDodati_Novcici);
		HUD.SetActive(false);
		// Chicks are only hidden here, not destroyed.
		for (int i = 0; i < pilistorci.Count; i++) {
			((GameObject)pilistorci [i]).SetActive (false);
		}

		GameObject.Find("Zvuci").SendMessage("pustiGameOver");

		// With timeScale at 0 every WaitForSeconds stalls, which halts the release chain, the
		// rabbit timer and the hen sounds.
		Time.timeScale = 0f;
		tablaGameOver.SetActive (true);

		// provera HighScore-a
		int trenutniHighScore = PlayerPrefs.GetInt("TrenutniHighScoreNoviDizajn", 0);

		//ako je score veci od highscore-a
		if(brojacUhvacenihJaja > trenutniHighScore)
		{
			// promeni highscore u PlayerPrefs
			PlayerPrefs.SetInt("TrenutniHighScoreNoviDizajn", brojacUhvacenihJaja);

			// Reassigned so the board shows the new best when this run beat it.
			trenutniHighScore = brojacUhvacenihJaja;

			Debug.Log("posalji score za eggs");
		}

		//posalji score za eggs
		GameObject.Find("Komunikacija").SendMessage("ScoreZaEggs", trenutniHighScore);

		// pisanje score-a u table
		scoreBrojText.text = brojacUhvacenihJaja.ToString ();
		highscoreBrojText.text = trenutniHighScore.ToString ();
	}


	/// <summary>
	/// SetActive(false) hides the object at once, because Destroy only takes effect at the end of
	/// the frame.
	/// </summary>
	public void unistiObjekat(GameObject objekatZaUnistavanje){
		objekatZaUnistavanje.SetActive (false);
		Destroy (objekatZaUnistavanje);
		objekatZaUnistavanje = new GameObject ();
		Destroy (objekatZaUnistavanje);
	}

	/// <summary>
	/// argumenti[0] must be the egg GameObject and argumenti[1] a boxed float delay in seconds; an
	/// int or double there fails the (float) unbox cast.
	/// </summary>
	public IEnumerator DeaktivirajObjekat(object[] argumenti){

		GameObject.Find("Zvuci").SendMessage("pustiEggBrake");

		bool trebaDaPustiPilistorca = false;

		// During the rabbit window a miss costs half and later spawns a chick; otherwise it costs
		// a whole miss.
		if (daLiJeZecAktivan) {
			brojacIspustenih = brojacIspustenih+0.5f;
			trebaDaPustiPilistorca = true;
		} else {
			brojacIspustenih ++;
		}
		//podesi penale odmah.
		podesiPenale();


		// Deactivating RoditeljJaja and every child makes activeInHierarchy false for all eggs, so
		// Update can catch no more and later releases stay hidden.
		if (brojacIspustenih >= brojPropustenihJajaPreKraja) {
			krajIgre = true;
			SetActiveRecursively (RoditeljJaja, false);
		}

		// The egg's position is read after this scaled-time delay, so the chick appears where the
		// egg ended up.
		yield return new WaitForSeconds ((float) argumenti [1]);
		float pozicijaX = ((GameObject) argumenti [0]).transform.position.x;
		float pozicijaY = ((GameObject) argumenti [0]).transform.position.y;
		((GameObject) argumenti [0]).SetActive (false);
		Destroy ((GameObject) argumenti [0]);
		argumenti [0] = new GameObject ();
		Destroy ((GameObject) argumenti [0]);

		//da li je game over/kraj igre?
		if (brojacIspustenih >= brojPropustenihJajaPreKraja) {
			GameOver ();
		} else {
				if (trebaDaPustiPilistorca) {
				GameObject pilistorac = Instantiate (pileAnimacija);
				pilistorci.Add(pilistorac);
				// The chick's mrdajL clip runs at 0.2 speed.
				pilistorac.transform.GetChild (0).transform.GetComponent<Animation>() ["mrdajL"].speed = brzinaAnimacijePilistorca;
				pilistorac.SetActive (true);
				pilistorac.transform.position = new Vector3 (pozicijaX, pozicijaY, pilistorac.transform.position.z);

				// Chicks on the right half (x > 0) are turned 180° about y.
				if (pilistorac.transform.position.x > 0) {
					pilistorac.transform.eulerAngles = new Vector3 (pilistorac.transform.eulerAngles.x, pilistorac.transform.eulerAngles.y + 180, pilistorac.transform.eulerAngles.z);
				}
				GameObject.Find("Zvuci").SendMessage("pustiPilistoracSound");
			}



		}

	}

	/// <summary>
	/// Repeats forever by restarting itself; the sound is skipped once the game-over board is
	/// shown, but the rabbit and daLiJeZecAktivan still toggle.
	/// </summary>
	public IEnumerator pokreniPaljenjeZeca(float vreme){
		yield return new WaitForSeconds (vreme);

		if (!tablaGameOver.activeInHierarchy) {
			GameObject.Find("Zvuci").SendMessage("pustiZecZaPojavljivanje");
		}


		Zec.SetActive (true);
		daLiJeZecAktivan = true;
		yield return new WaitForSeconds (5f);
		Zec.SetActive (false);
		daLiJeZecAktivan = false;
		StartCoroutine (pokreniPaljenjeZeca (vreme));
	}

	/// <summary>
	/// Walks the whole subtree because SetActive on a parent leaves each child's own active flag
	/// unchanged.
	/// </summary>
	public static void SetActiveRecursively(GameObject rootObject, bool active)
	{
		rootObject.SetActive(active);
		foreach (Transform childTransform in rootObject.transform)
		{
			SetActiveRecursively(childTransform.gameObject, active);
		}
	}

	public void IdinaPrvuScenu()
	{
		// Loads the scene at build index 0.
		Application.LoadLevel (0);
	}

	public void Restartuj(){
		// Reloading the current scene rebuilds all of this state through Start.
		Application.LoadLevel (Application.loadedLevel);
	}

	/// <summary>
	/// Returns false if any stored catch time is under 1100 ms from the new one: stored now+1400
	/// against new now+2000 differ by 600, so the new egg is refused. The loop keeps going after a
	/// conflict so pruning still covers the whole list, and i-- after RemoveAt keeps the next entry
	/// from being skipped.
	/// </summary>
	public bool proveriDaLiJemogucePustitiJaje(long vremehvatanja){
		bool mozeUstvari = true;
		for (int i = 0; i < listaVremenaHvatanja.Count; i++) {

			long trenutnoPoredjenjeVreme = (long) Mathf.Abs((float) (vremehvatanja - (long) listaVremenaHvatanja [i]));
			if (trenutnoPoredjenjeVreme < 1100) {
				mozeUstvari = false;
			}
			// Entries more than granicaZaBrisanjeVremena (3500 ms at default speed) away from the new
			// egg are dropped, which keeps the list short.
			if ( trenutnoPoredjenjeVreme > granicaZaBrisanjeVremena ) {
				listaVremenaHvatanja.RemoveAt (i--);
			}
		}

		return mozeUstvari;

	}

	/// <summary>
	/// All four wolf objects are hidden first, then one is shown; a value outside 0 to 3 leaves all
	/// hidden and matches no egg side in Update.
	/// </summary>
	public void podesiPozicijuVuka(int pozicija){
		pozicijaVuka = pozicija;

		//prvo ih iskljuci sve pa onda pali zavisno od pozicije
		vukLG.SetActive (false);
		vukLD.SetActive (false);
		vukDG.SetActive (false);
		vukDD.SetActive (false);

		switch (pozicijaVuka) {
		case 0:
			vukLG.SetActive (true);
			break;
		case 1:
			vukLD.SetActive (true);
			break;
		case 2:
			vukDG.SetActive (true);
			break;
		case 3:
			vukDD.SetActive (true);
			break;
		}

	}

	/// <summary>
	/// Shows one full icon per whole miss and a half icon in the next slot for a trailing 0.5: 1.5
	/// gives cp0 and pp1, while 3 and 3.5 give all three full icons. Exact float comparison holds
	/// because only 0.5 and 1 are ever added.
	/// </summary>
	public void podesiPenale() {
		//prvo ih iskljuci sve.
		pp0.SetActive(false);
		pp1.SetActive(false);
		pp2.SetActive(false);
		cp0.SetActive (false);
		cp1.SetActive(false);
		cp2.SetActive(false);

		//zavisno od broja ispustenih jaja podesi penale.
		if(brojacIspustenih == 0) {

		} else if (brojacIspustenih == 0.5f) {
			pp0.SetActive (true);
		}else if (brojacIspustenih == 1f){
			cp0.SetActive (true);
		}else if (brojacIspustenih == 1.5f){
			cp0.SetActive (true);
			pp1.SetActive(true);
		}else if (brojacIspustenih == 2f){
			cp0.SetActive (true);
			cp1.SetActive(true);
		}else if (brojacIspustenih == 2.5f){
			cp0.SetActive (true);
			cp1.SetActive(true);
			pp2.SetActive(true);

		}else if (brojacIspustenih == 3f || brojacIspustenih == 3.5f){
			cp0.SetActive (true);
			cp1.SetActive(true);
			cp2.SetActive(true);
		}



	}

	public void pokreniPilistorca(object[] argumenti){
		if  ((bool) argumenti [1]) {
			//jeste zec


		} else {
			//nije zec

		}
	}

	/// <summary>
	/// Sets world x and keeps y and z.
	/// </summary>
	void SetTransformX(GameObject go, float n)
	{
		go.transform.position = new Vector3 (n, go.transform.position.y, go.transform.position.z);
	}

	/// <summary>
	/// Waits a random 10 to 25 scaled seconds, plays the hen sound unless the game-over board is
	/// up, then restarts itself by name.
	/// </summary>
	public IEnumerator pustajKokoskuPonekada(){
		float pauza = UnityEngine.Random.Range (10f, 25f);

		yield return new WaitForSeconds (pauza);

		if (!tablaGameOver.activeInHierarchy) {
			GameObject.Find ("Zvuci").SendMessage ("pustiKokosPonekad");
		}
		StartCoroutine ("pustajKokoskuPonekada");
	}



	public void podigniLogInDijalogZaGoogleSignIn() {
		leader_board_meni.SetActive (true);

	}

	/// <summary>
	/// Does not check whether a pause is already open; Update and podigniPauzuIzKomunikacije guard
	/// before calling it.
	/// </summary>
	public void podigniPauzu() {
		
		HUD.SetActive(false);
		//pauza za igru
		Time.timeScale = 0f;
		holderPauza.SetActive(true);

	}

	/// <summary>
	/// Opens pause only when the game is running and neither the leaderboard nor the A/B menu is
	/// open, so menus never stack.
	/// </summary>
	public void podigniPauzuIzKomunikacije() {
		//dozvoli pauzu samo ako nije otvoren neki drugi meni, da se meniji ne bi preklapali
		if (!krajIgre && !leader_board_meni.activeInHierarchy && !dugme_A_B_meni.activeInHierarchy) {
			podigniPauzu ();
		}
	}
}
