/*
 * Drives the fish the player controls. Each tap cancels vertical speed and adds an upward impulse,
 * while the body bounces between walls named levo and desno. Each wall hit or coin raises
 * progress, which sets how many obstacles Prepreke shows next and how fast the fish moves. A coin
 * is spawned near the wall the fish heads for. Touching prepreka, gore or dole ends the run and
 * saves scores and coins to PlayerPrefs.
 */
using UnityEngine;
using System.Collections;


public class KontrolaRibe : MonoBehaviour {

	public AudioSource ZidZvuk = null;
	public AudioSource TapZvuk = null;
	public AudioSource BombonicaZvuk = null;
	public AudioSource GameOverZvuk = null;
	public GameObject Prepreke = null;
	public GameObject progres = null;
	/// <summary>
	/// Horizontal speed for the next bounce. PodesiPreprekeLevo and PodesiPreprekeDesno flip its
	/// sign and grow its size with progress.
	/// </summary>
	private	float brzXosa = 0;
	private	float brzYosa = 0;
	bool pocniIgru = false;
	public GameObject[] mehurici;

	/// <summary>
	/// It is static, so it survives a scene reload; Start resets it. Krajigre sets it, which stops
	/// taps, wall scoring and coin spawns.
	/// </summary>
	public static bool KrajIgre = false;

	public Animator anim = null;
	public TextMesh ProgressTxt = null;
	private int progress = 0;
	public Transform rep;

	public GameObject pomoc = null;
	int koliko;
	GameObject kojiMehuric;
	public GameObject tekstposleSkupljenogNovcica = null;

	public Camera glavnaKamera = null;
	private bool prviPutIgramDuel = true;
	/// <summary>
	/// Blocks a second coin pickup until unistiTekst clears it, 1.2 s after the pickup (0.2 s plus
	/// 1 s).
	/// </summary>
	private bool uzmiNovcic = true;
	private Vector3 zadnjaPozNovcica;

	public GameObject Objashnjenje = null;

	public TextMesh Novcici = null;
	public TextMesh ScoreHud = null;
	public TextMesh CoinsHud = null;
	public GameObject KrajEkran = null;
	public TextMesh Score = null;
	public TextMesh HighScore = null;
	int coins = 0;
	public GameObject zvezdice = null;
	public Transform coinHUDicon = null;

	/// <summary>
	/// Physics.gravity is global, so from here on every rigidbody in the scene falls at 12 units
	/// per second squared.
	/// </summary>
	void Awake ()
	{
		// namesti gravitaciju
		Physics.gravity = new Vector3 (0f, -12f, 0f);
		// namesti izgled ribe
		PodesiIzaRibe();
	}

	void Start () 
	{
		KrajIgre = false;
		ProgressTxt.text = progress.ToString();
		brzXosa = 3f;
		brzYosa = 5f;
		GetComponent<Rigidbody>().isKinematic = true;
		anim.SetBool("Idle", true);

	}

	//-----------------------------------------------------------------
	// promeni izgled Ribe
	//-----------------------------------------------------------------
	public void PodesiIzaRibe()
	{
		// Always picks the third bubble prefab, so mehurici needs at least three entries.
		kojiMehuric = mehurici[2];
	}
	//-----------------------------------------------------------------

	void Update () 
	{
		if (Input.GetMouseButtonDown (0)) 
		{
			if (!KrajIgre && pocniIgru){
				TapZvuk.Play();
				anim.SetBool("Idle", false);
				// Zeroing vertical speed before the impulse gives every jump the same height,
				// whatever the fall speed. Horizontal speed is kept.
				GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x, 0f, 0f );
				GetComponent<Rigidbody>().AddForce( new Vector3 (0, brzYosa, 0), ForceMode.Impulse);
				if (DestroyEffect.emituj)
				{
					Trag();
				}
				GetComponent<Rigidbody>().isKinematic = false;
				
			}else if (!pocniIgru){

				PodesiPrviPut();
				Objashnjenje.SetActive(false);
			}
		}

		if (Input.GetKeyDown (KeyCode.R)) 
		{
			Application.LoadLevel("glavna");
		}
	}


	/// <summary>
	/// Spawns three bubbles at the tail, sized 0.6, 0.9 and 1.2 times the prefab scale. They come
	/// 0.1 s apart through drugi and treci, so they do not overlap.
	/// </summary>
	void Trag()
	{
		GameObject mehur = Instantiate(kojiMehuric, rep.transform.position, Quaternion.identity);
		mehur.transform.localScale = 0.6f * mehur.transform.localScale;
		mehur.GetComponent<Rigidbody>().AddForce(Vector3.forward * 3.0f);
		
		// da odvoji mehure od ribe a da nema potrebe za brzinom
		StartCoroutine(drugi());


	}
	IEnumerator drugi()
	{
		// sacekaj 0.1 sekundu
		yield return new WaitForSeconds(0.1f);
		// obican mehur
		GameObject mehur1 = Instantiate(kojiMehuric, rep.transform.position, Quaternion.identity);
		mehur1.transform.localScale = 0.9f * mehur1.transform.localScale;
		mehur1.GetComponent<Rigidbody>().AddForce(Vector3.forward * 3.0f);
		// da odvoji mehure od ribe a da nema potrebe za brzinom
		StartCoroutine(treci());
	}
	// korutine zbog toga da mehuri nema potrebu da lete za sobom kada se presecu
	IEnumerator treci()
	{
		// sacekaj 0.1 sekundu
		yield return new WaitForSeconds(0.1f);
		// obican mehur
		GameObject mehur2 = Instantiate(kojiMehuric, rep.transform.position, Quaternion.identity);
		mehur2.transform.localScale = 1.2f * mehur2.transform.localScale;
		mehur2.GetComponent<Rigidbody>().AddForce(Vector3.forward * 3.0f);
	}

	public void PodesiPrviPut()
	{
		progres.SetActive(true);
		pocniIgru = true;
		GetComponent<Rigidbody>().isKinematic = false;
		GetComponent<Rigidbody>().velocity = new Vector3(brzXosa, GetComponent<Rigidbody>().velocity.y, 0f);
		anim.speed = 0.8f;
		anim.SetBool("pticaLevo", true);
		// da iz riblje pozicije pusti mehure
		Trag();
	}

	/// <summary>
	/// The first call shows dialog 3 through the object named Dijalozi and launches the fish. Later
	/// calls stop the fish and apply a jump impulse of (brzXosa, brzYosa).
	/// </summary>
	public void PokreniIgraca()
	{
		if (prviPutIgramDuel && !KrajIgre)
		{
			GameObject.Find("Dijalozi").SendMessage("KojiDijalog", 3); 
			prviPutIgramDuel = false;
			// pusti ribu da krece
			GetComponent<Rigidbody>().isKinematic = false;
			GetComponent<Rigidbody>().AddForce(new Vector3(brzXosa, 1, 0f), ForceMode.Impulse);
			anim.speed = 0.8f;
			anim.SetBool("pticaLevo", true);
			Trag();
		}else if(!KrajIgre){
			GetComponent<Rigidbody>().velocity = new Vector3(0, 0f, 0f );
			GetComponent<Rigidbody>().AddForce( new Vector3 (brzXosa,  brzYosa, 0), ForceMode.Impulse);
			if (DestroyEffect.emituj)
			{
				Trag();
			}
		}
	}
	
	// pomoc za score
	void RasporediPomociLevo()
	{
		StartCoroutine(pomocLevoPrikazi());
	}

	/// <summary>
	/// Waits 0.3 s, then spawns a coin only if none exists and the run is live. The check finds the
	/// coin by its clone name, so the prefab must be named Pomoc.
	/// </summary>
	IEnumerator pomocLevoPrikazi()
	{
		yield return new WaitForSeconds(0.3f);
		if (GameObject.Find("Pomoc(Clone)")==null && !KrajIgre)
		{
			// pomoc pozicija
			float pomXLevo =  -1.9f;
			float pomXDesno = -1.5f;
			float pomYGore =   3.5f;
			float pomYDole =   2.5f;

			// x lands between -1.9 and -1.5, near the left wall; y lands between -2.5 and 3.5.
			float xposPomoc = Random.Range(pomXLevo, pomXDesno); 
			float yposPomoc = Random.Range(-pomYDole, pomYGore);
			GameObject pom = Instantiate(pomoc, new Vector3(xposPomoc, yposPomoc, 0), Quaternion.identity);
			zadnjaPozNovcica = pom.transform.position;
			Debug.Log(" Novcic zadnja poz " +zadnjaPozNovcica);

		}
	}

	// pomoc za score
	void RasporediPomociDesno()
	{
		StartCoroutine(pomocDesnoPrikazi());
	}

	IEnumerator pomocDesnoPrikazi()
	{
		yield return new WaitForSeconds(0.3f);
		if (GameObject.Find("Pomoc(Clone)")==null && !KrajIgre)
		{
			// pomoc pozicija
			float pomXLevo =  1.9f;
			float pomXDesno = 1.5f;
			float pomYGore =  3.5f;
			float pomYDole =  2.5f;
			
			float xposPomoc = Random.Range(pomXLevo, pomXDesno); 
			float yposPomoc = Random.Range(-pomYDole, pomYGore);
			GameObject pom = Instantiate(pomoc, new Vector3(xposPomoc, yposPomoc, 0), Quaternion.identity);
			zadnjaPozNovcica = pom.transform.position;

		}
	}

	/// <summary>
	/// Stores this run's score as trenutniSkor and saves it under score when it beats the best.
	/// Sends the higher of the two to Komunikacija and adds this run's coins to the total under
	/// dodati_novcici_.
	/// </summary>
	void PodesiPomociIScore()
	{
		int najScore = PlayerPrefs.GetInt("score");
		PlayerPrefs.SetInt("trenutniSkor", progress);
		Score.text = progress.ToString();
		
		// novcici
		Novcici.text = coins.ToString();
		
		// podesi za high score
		if (progress>najScore)
		{
			PlayerPrefs.SetInt("score", progress);
			HighScore.text = progress.ToString();
			GameObject.Find("Komunikacija").SendMessage("ScorezaCatSpikes", progress);
		}else{
			HighScore.text = najScore.ToString();
			GameObject.Find("Komunikacija").SendMessage("ScorezaCatSpikes", najScore);	
		}
		int temp = PlayerPrefs.GetInt ("dodati_novcici_", 0);
		temp = temp + coins;
		PlayerPrefs.SetInt ("dodati_novcici_", temp);
	}

	void Krajigre()
	{
		// The guard makes several fatal contacts end the run only once.
		if (!KrajIgre)
		{
			GameOverZvuk.Play();
			if (GameObject.Find("Pomoc(Clone)")!=null)
			{
				Destroy(GameObject.Find("Pomoc(Clone)"));
			}
			KrajIgre = true;
			GetComponent<Rigidbody>().isKinematic = true;
			anim.SetBool("smrt", true);
			PodesiPomociIScore();
			
			// da se animacija i dalje izvrsava
			StartCoroutine(UgasiAnimaciju());
			// isprazni HUD i prikazi ekran
			ScoreHud.gameObject.SetActive(false);
			CoinsHud.gameObject.SetActive(false);
			ScoreHud.text = "0";
			CoinsHud.text = "0";
			KrajEkran.SetActive(true);

		}
	}
	/// <summary>
	/// Disables the collider 1.5 s after death, which leaves time for the death animation.
	/// </summary>
	IEnumerator UgasiAnimaciju()
	{
		yield return new WaitForSeconds(1.5f);
		GetComponent<CapsuleCollider>().enabled = false;
	}
	IEnumerator UgasiAnimacijuDuela()
	{
		yield return new WaitForSeconds(1.5f);
		GetComponent<CapsuleCollider>().enabled = false;
	}
		
	/// <summary>
	/// Walls are matched by object name and hazards by tag. Only the wall branches require a live
	/// run.
	/// </summary>
	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.name == "levo" && !KrajIgre)
		{
			ZidZvuk.Play();
			anim.SetBool("pticaLevo", true);
			// Uses brzXosa from before this bounce. After a desno hit brzXosa is -3, so -brzXosa
			// sends the fish right at 3. PodesiPreprekeLevo then stores +3 for the next desno hit.
			GetComponent<Rigidbody>().velocity = new Vector3(-brzXosa, GetComponent<Rigidbody>().velocity.y , 0f);
			PodesiPreprekeLevo();
			// prikazi pomoc na ovu stranu
			RasporediPomociDesno();
			progress ++;
			ProgressTxt.text = progress.ToString();
			ScoreHud.text = progress.ToString();
			// Every fifth point, for example at progress 10, asks the camera to change the
			// background colour.
			if (progress%5==0)
			{
				glavnaKamera.SendMessage("PromeniBojuPozadine", progress);
			}
		}
		
		if (col.gameObject.name == "desno" && !KrajIgre)
		{
			ZidZvuk.Play();
			// Progress rises here before the obstacle update, unlike the levo branch, so the tier
			// comes from the new score.
			progress ++;
			anim.SetBool("pticaLevo", false);
			GetComponent<Rigidbody>().velocity = new Vector3(-brzXosa, GetComponent<Rigidbody>().velocity.y , 0f);
			PodesiPreprekeDesno();
			RasporediPomociLevo();
			ProgressTxt.text = progress.ToString();
			ScoreHud.text = progress.ToString();
			if (progress%5==0)
			{
				glavnaKamera.SendMessage("PromeniBojuPozadine", progress);
			}
		}
		if (col.gameObject.tag == "prepreka")
		{ 
			// Pushes the fish back against its direction and upward before the run ends.
			GetComponent<Rigidbody>().AddForce(new Vector3(-brzXosa*2, brzYosa, 0f), ForceMode.Impulse);
			Krajigre();
			
		}
		
		if (col.gameObject.tag == "gore")
		{
			Krajigre();
		}
		
		if (col.gameObject.tag == "dole")
		{
			Krajigre();
			GetComponent<Rigidbody>().AddForce(new Vector3(-brzXosa*2, brzYosa*1.4f, 0), ForceMode.Impulse);
			
		}

	}


	//----------------------------------------------
	// namesti prepreke da budu na ispravnoj poziciji
	// u zavisnosti od toga na kojoj su fazi
	// koliko da se prikaze
	//----------------------------------------------
	private void PodesiPreprekeDesno()
	{
		// Integer Random.Range excludes its max, so the tiers give 1, 2, 3, 4, 5 or 6, 6, 7, 8 and
		// 8 obstacles; progress 12 gives 4. Speed size is 3 up to progress 25, then 3.25, 3.5,
		// 3.75 and 4.
		if (progress <= 1)
		{
			// koje su prepreke u pitanju
			koliko = 1;
			brzXosa = -3f;
		}
		else if (progress <= 5)
		{
			koliko = Random.Range(2, 3); 
			brzXosa = -3f;
		}
		else if (progress <= 10)
		{
			koliko = Random.Range(3, 4); 
			brzXosa = -3f;
		}
		else if (progress <= 15)
		{
			koliko = Random.Range(4, 5); 
			brzXosa = -3f;
		}
		else if (progress <= 25)
		{
			koliko = Random.Range(5, 7); 
			brzXosa = -3f;
		}
		else if (progress <= 30)
		{
			koliko = Random.Range(6, 7); 
			brzXosa = -3.25f;
		}
		else if (progress <= 50)
		{
			koliko = Random.Range(7, 8); 
			brzXosa = -3.5f;
		}
		else if (progress <= 75)
		{
			koliko = Random.Range(8, 9); 
			brzXosa = -3.75f;
		}
		else if (progress > 75)
		{
			koliko = Random.Range(8, 9); 
			brzXosa = -4f;
		}
		// Sent as kolikoPreprekaLevo, so after a desno hit the count goes to the left-side
		// obstacles the fish now flies toward.
		Prepreke.SendMessage("kolikoPreprekaLevo", koliko);

	}
	
	//----------------------------------------------
	// namesti prepreke da budu na ispravnoj poziciji
	// u zavisnosti od toga na kojoj su fazi
	// koliko da se prikaze
	//----------------------------------------------
	private void PodesiPreprekeLevo()
	{
		// Uses the same tiers as PodesiPreprekeDesno, with positive speed, and sends the count to
		// kolikoPreprekaDesno.
		if (progress <= 1)
		{
			// koje su prepreke u pitanju
			koliko = 1;
			brzXosa = 3f;
		}
		else if (progress <= 5)
		{
			koliko = Random.Range(2, 3); 
			brzXosa = 3f;
		}
		else if (progress <= 10)
		{
			koliko = Random.Range(3, 4); 
			brzXosa = 3f;
		}
		else if (progress <= 15)
		{
			koliko = Random.Range(4, 5); 
			brzXosa = 3f;
		}
		else if (progress <= 25)
		{
			koliko = Random.Range(5, 7); 
			brzXosa = 3f;
		}
		else if (progress <= 30)
		{
			koliko = Random.Range(6, 7); 
			brzXosa = 3.25f;
		}
		else if (progress <= 50)
		{
			koliko = Random.Range(7, 8); 
			brzXosa = 3.5f;
		}
		else if (progress <= 75)
		{
			koliko = Random.Range(8, 9); 
			brzXosa = 3.75f;
		}
		else if (progress > 75)
		{
			koliko = Random.Range(8, 9); 
			brzXosa = 4f;
		}
		Prepreke.SendMessage("kolikoPreprekaDesno", koliko);
		
	}

	IEnumerator OsveziHUDCoins()
	{
		yield return new WaitForSeconds(0.3f);
		CoinsHud.text = coins.ToString();
	}

	/// <summary>
	/// Taking a coin tagged pomoc adds one point and one coin and fades the coin out. It also sends
	/// a star from the coin toward the coin HUD, which updates 0.3 s later.
	/// </summary>
	void OnTriggerEnter(Collider other) 
	{
		// sudar sa pomoci u smislu novcica
		if (other.gameObject.tag == "pomoc" && uzmiNovcic)
		{
			BombonicaZvuk.Play();
			uzmiNovcic = false;
			// ugasi novcic
			other.GetComponent<Animation>().Play("novcicFadeout");
			progress ++;
			coins ++;
			ProgressTxt.text = progress.ToString();
			ScoreHud.text = progress.ToString();
			// osvezi HUD sa tekstom i novcicima
			// iinstantiraj zvezdicu
			GameObject zvezdica = Instantiate(zvezdice);
			zvezdica.transform.position = other.transform.position;
			zvezdica.GetComponent<KretanjeZvezdica>().target = CoinsHud.transform.position;
			StartCoroutine(OsveziHUDCoins());


			// zameni caklu kada se progres promeni
			if (progress%5==0)
			{
				glavnaKamera.SendMessage("PromeniBojuPozadine", progress);
			}
			StartCoroutine(unistiNovcic());

		}
	}
	IEnumerator unistiNovcic()
	{
		yield return new WaitForSeconds(0.2f);
		// Removes the coin by its clone name 0.2 s after pickup, which gives the fade-out time to
		// play.
		Destroy(GameObject.Find("Pomoc(Clone)"));
		// upali tekst
		UpaliAnimacijuTekst();
	}
	void UpaliAnimacijuTekst()
	{
		StartCoroutine(unistiTekst());
	}

	IEnumerator unistiTekst()
	{
		yield return new WaitForSeconds(1f);
		Destroy(GameObject.Find("Tekst(Clone)"));
		uzmiNovcic = true;
	}

	//------------------------------------------------
	// proverava dal se pritisnuto na canvas-u ili ne
	//------------------------------------------------
	string RaycastFunct(Vector3 tach)
	{
		// Returns the name of the first object hit by a ray from the main camera through the given
		// screen point, within 30 units, or an empty string.
		RaycastHit hit;
		
		Ray ray = Camera.main.ScreenPointToRay (tach + Vector3.forward * 4.71f);
		
		if(Physics.Raycast (ray, out hit, 30.0f))
		{
			return(hit.transform.name);	
		}
		return(string.Empty);
	}


}
