/*
 * Runs a tap-to-fly round in which a Rigidbody bird rises on each tap, ten poles are recycled
 * ahead of it, and points are added on timers. Start sets gravity, loads the stored best score,
 * scatters the poles and increments the play counters. The first tap calls Pocni and later taps
 * call NaGore. PovecajBroj, driven by PrvoCekanje and Cekanje, moves one pole forward per point
 * from the fourth point on. KrajIgre ends the round only once, then pays out coins and shows the
 * end screen.
 */
using UnityEngine;
using System.Collections;

public class Kontrola : MonoBehaviour {
	public GameObject voda;
	/// <summary>
	/// Cap on the bird's upward speed, enforced in every Update.
	/// </summary>
	private float MaxSpeed=6;
	public AudioSource KlikZvuk, GameOverZvuk,BonusZvuk;
	public Transform KameraSve;
	public Animator Pozadina,Pozadina2;
	public GameObject MajmunSlika;
	private bool Umro;
	private string rez;
	public Collider MajmunCol;
	public GameObject  KrajEkran,HUD;
	public GameObject[] Bandere, Bombone;
	private bool PoceoIgru,Kraj;
	public GameObject Ptica;
	private int Predjeni;
	public TextMesh Broj;
	/// <summary>
	/// Index of the next pole that PomeriBanderu recycles, cycling from 0 to 9.
	/// </summary>
	private int KojaBandera;
	private int High;
	public TextMesh ScoreText,HighScoreText,Kraj_High_tekst,Kraj_Score_tekst,Kraj_Coins_tekst;
	public GameObject PauzaMeni,Objashnjenje;

    void Start()
    {
		// Stronger than the -9.81 default, and it applies to all physics in the scene.
		Physics.gravity = new Vector3 (0,-20,0);

		if(PlayerPrefs.HasKey("HighScoreFlappy")){
			High=PlayerPrefs.GetInt("HighScoreFlappy");
		}else{
			High=0;
		}
		HighScoreText.text = "0";
		Screen.orientation=ScreenOrientation.Portrait;
		PoredjajBandere();

		// Increments two play counters: one across all games and one keyed by the scene index,
		// e.g. odigrana_partija_igre_3 for scene 3.
		int odigranihPartija = PlayerPrefs.GetInt ("odigrana_partija", 0);
		odigranihPartija++;
		PlayerPrefs.SetInt ("odigrana_partija", odigranihPartija);

		string kljucIgre = "odigrana_partija_igre_" + Application.loadedLevel.ToString ();
		int odigranihPartijaIgre = PlayerPrefs.GetInt (kljucIgre, 0);
		odigranihPartijaIgre++;
		PlayerPrefs.SetInt (kljucIgre, odigranihPartijaIgre);
	}	

	public void KrajIgre(){
		// Kraj makes later calls do nothing, so the sound, the saves and the coin payout each
		// happen only once per round.
		if (!Kraj) {
			Kraj = true;
			GameOverZvuk.Play ();
			MajmunSlika.SetActive (false);
			Umro = true;
			StopCoroutine ("PrvoCekanje");
			StopCoroutine ("Cekanje");
			MajmunCol.enabled = false;
			if(Predjeni>High){
				High=Predjeni;
				PlayerPrefs.SetInt("HighScoreFlappy",Predjeni);
			}
			GameObject.Find("Komunikacija").SendMessage("SkorZaFlappy",High);
			// Example: 5 saved coins plus a 7-point round leaves 12 under dodati_novcici_.
			int coins=PlayerPrefs.GetInt("dodati_novcici_",0);
			coins+=Predjeni;
			PlayerPrefs.SetInt("dodati_novcici_",coins);

			Broj.text = string.Empty;
			Kraj_Coins_tekst.text = Predjeni.ToString();
			Kraj_High_tekst.text = High.ToString();
			Kraj_Score_tekst.text = Predjeni.ToString();
			ScoreText .text =Predjeni.ToString ();
			HighScoreText .text =Predjeni.ToString ();

			HUD.SetActive (false);
			KrajEkran.SetActive (true);
			StartCoroutine("ZaustaviOstalo");
		}

	}

	IEnumerator ZaustaviOstalo(){
		yield return new WaitForSeconds (1);
		Ptica.GetComponent <Rigidbody>().velocity = new Vector3(0,0,0);
		Pozadina.speed = 0;
		Pozadina2.speed = 0;
	}

	/// <summary>
	/// Needs at least ten poles; each one keeps its x and gets a random height between -0.6 and 3.
	/// </summary>
	void PoredjajBandere(){
		for (int i=0; i<10; i++) {
			Bandere[i].transform.position = new Vector3(Bandere[i].transform.position.x,Random.Range(-.6f,3),0f);
		}
	}

	public void PovecajBroj(){
		Predjeni++;
		BonusZvuk.Play ();
		Broj.text = Predjeni.ToString();
		HighScoreText .text = Predjeni.ToString();
		if(Predjeni>3){
			PomeriBanderu ();
		}
	}

	/// <summary>
	/// Round-robin: each pole in turn jumps 35 units forward with a new height, and its matching
	/// Bombone entry is reactivated.
	/// </summary>
	void PomeriBanderu(){
		Bandere[KojaBandera].transform.position = new Vector3(Bandere[KojaBandera].transform.position.x+35,Random.Range(-.6f,3),0f);
		Bombone [KojaBandera].SetActive (true);
		KojaBandera++;
		if(KojaBandera==10){
			KojaBandera=0;
		}
	}
		
	void OnApplicationPause ( bool paused  ){
		if (paused) {
			if(!PauzaMeni.activeInHierarchy && !KrajEkran.activeInHierarchy){
				Time.timeScale =0;
				HUD.SetActive (false);
				PauzaMeni.SetActive (true);
			}
		}
	}


	void Update() {
		if (Input.GetKeyUp (KeyCode.Escape) && !PauzaMeni.activeInHierarchy && !KrajEkran.activeInHierarchy) {
			// While the Chartboost flag is set, Escape sends SkloniChartboost instead of pausing.
			if(!Komunikacija.Sistem.Chartboost){
				Time.timeScale = 0;
				HUD.SetActive (false);
				PauzaMeni.SetActive (true);
			}else{
				GameObject.Find ("Komunikacija").SendMessage ("SkloniChartboost");
			}
		}

		// Only upward speed is capped, and z velocity is zeroed in the same step; falling speed is
		// left to gravity.
		if (Ptica.GetComponent <Rigidbody>().velocity.y > MaxSpeed) {
			Ptica.GetComponent <Rigidbody>().velocity = new Vector3(Ptica.GetComponent <Rigidbody>().velocity.x , MaxSpeed,0);
		}
		if (Input.GetMouseButtonDown (0)) {

			string RTag = RaycastFunct (Input.mousePosition);
				// A tap on PauzaDugme pauses the round. Any other tap starts the round the first
				// time and flaps afterward, but it is ignored once the bird is dead or while
				// paused.
				if(RTag != "PauzaDugme"){
				if(!PoceoIgru && !PauzaMeni.activeInHierarchy){
					PoceoIgru = true;
					Pocni();
					KlikZvuk.Play();
				}else if(!Umro && !PauzaMeni.activeInHierarchy){
					NaGore();
					KlikZvuk.Play();
				}
			}else{
				Time.timeScale =0;
				HUD.SetActive (false);
				PauzaMeni.SetActive (true);
			}
		}

		// Mirrors a tap, but without the click sound and without the pause or death checks.
		if(Input.GetKeyDown(KeyCode.A))
		{
			if(!PoceoIgru){
				PoceoIgru = true;
				Pocni();
			}else{
				NaGore();
			}

		}




	}
	void Pocni(){
		Objashnjenje.SetActive (false);
		Ptica.GetComponent <Rigidbody>().isKinematic = false;
		Ptica.GetComponent <Rigidbody>().velocity = new Vector3(2,0,0);
		Ptica.GetComponent <Rigidbody>().AddForce(0,7,0, ForceMode.Impulse);
	}
	
	IEnumerator PrvoCekanje(){

		yield return new WaitForSeconds (4.75f);
		PovecajBroj();
		StartCoroutine ("Cekanje");
	}

	/// <summary>
	/// Stopping before restarting keeps a single Cekanje chain running, which adds one point every
	/// 1.75 s.
	/// </summary>
	void PozoviOpet(){
		StopCoroutine ("Cekanje");
		StartCoroutine ("Cekanje");
	}

	IEnumerator Cekanje(){
		yield return new WaitForSeconds (1.75f);
		PovecajBroj();
		PozoviOpet ();
	}

	void NaGore(){
		// At a height of 5.2 or above, flaps are ignored.
		if (Ptica.transform.position.y < 5.2f) {
			Ptica.GetComponent <Rigidbody>().AddForce(0,13,0, ForceMode.Impulse);
		}
	}


	/// <summary>
	/// Returns the name, not the tag, of the first collider hit within 30 units, or an empty string
	/// when nothing is hit.
	/// </summary>
	string RaycastFunct(Vector3  tach){
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay (tach+ Vector3.forward*4.71f);
		if(Physics.Raycast(ray, out hit,30))
		{
			return hit.transform.name;
		}
		return string.Empty ;
	}
}
