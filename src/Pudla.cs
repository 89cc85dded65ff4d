/*
 * Drives the player in a vertical jumping game: every physics step it reads device tilt to move
 * sideways and wrap across the screen edges, and each trigger contact is dispatched by the other
 * object's name to bounce, score, start a timed power-up or end the run. Score builds up in the
 * static PoeniBroj through PovecajPoene. Power-up flags gate one another and are cleared by
 * coroutines or Invoke after durations read from PlayerPrefs levels in Start. Mrtav is set by
 * death and by pausing and stops movement and HUD refresh. PoginuoSiSkroz stores records, stats
 * and bones, and Odpauziraj and Ozivi undo that state.
 */
using UnityEngine;
using System.Collections;

public class Pudla : MonoBehaviour {

	public Sprite princezaLeti;
	Sprite tmpPrinceza;

	public TextMesh ScoreText;
	public TextMesh HighScoreText;

	/// <summary>
	/// True while the looping flight sound plays, so Odpauziraj can restart it after Pauziraj
	/// stopped sources 0 and 2.
	/// </summary>
	bool ElisaZvukTraje;
	bool RaketaZvukTraje;

	public GameObject HoverManja;
	public bool Ozivljavanje;
	
	public GameObject HUD;
	
	Vector2 BrzinaVel; //Za Pauzu, cuva brzinu

	float pomeraj;
	string rez;

	/// <summary>
	/// PocetnoVreme is set in Start and KrajnjeVreme at death; their difference is the round length
	/// written to the stats.
	/// </summary>
	private float PocetnoVreme;
	private float KrajnjeVreme;

	/// <summary>
	/// SpringsInRow counts consecutive Feder bounces; PrethodniJeSpring is reset by every other
	/// kind of bounce or flight pickup, which restarts the count at 1.
	/// </summary>
	private int SpringsInRow;
	private bool PrethodniJeSpring;

	/// <summary>
	/// Highest y reached so far, shown in VisinaText and only ever raised.
	/// </summary>
	private float maxVisina;

	//UI Elements

	public GameObject PauzaEkran;
	public GameObject GameOverEkran;
	public GameObject ManjaPudla;

	//Stanja
	public GameObject Stit;
	public bool PokupljenStit;

	public GameObject MagnetEff;
	public bool Magnet;
	public GameObject MagnetColl;

	public GameObject DupliEff;
	public bool Dupli;

	public bool ElisaUkljucena;
	public GameObject ElisaGame;

	public bool RaketaAktivna;
	public GameObject Zmaj1;

	public bool FederAktivan;
	public bool OdskocnaAktivna;

	public TextMesh PoeniText;
	private float PoeniPom;
	
	public TextMesh VisinaText;

	/// <summary>
	/// Time of the last HUD refresh, used to limit refreshes to one per 0.3 seconds.
	/// </summary>
	private float vreme;

	/// <summary>
	/// Static flag, true while a Raketa or Elisa flight is running.
	/// </summary>
	public static bool ZmajKoske;

    /// <summary>
    /// Static flag set by both death and pause; while true, FixedUpdate skips movement and Escape
    /// or app pause does not pause again.
    /// </summary>
    public static bool Mrtav;

	/// <summary>
	/// World x of the screen's left edge, computed once in Start; its negation serves as the right
	/// edge when wrapping.
	/// </summary>
	private float Granica;
	/// <summary>
	/// Smoothed tilt, used only to decide which way the sprites face.
	/// </summary>
	private float Direction;
	
	/// <summary>
	/// Height at which the last 5-unit climb was reported to Kontrola.
	/// </summary>
	private float PozicijaZaPravljenje;

	/// <summary>
	/// Height of the last platform that gave points; starting at -10 lets the first platforms
	/// score.
	/// </summary>
	private float PozicijaPrethodnaPlatforma = -10f;
	
	public KontrolaPlatformi Kontrola;

	/// <summary>
	/// Current facing of child sprites 0 and 1; each change rotates both by 180 degrees around y.
	/// </summary>
	bool Levo=true;

	public static int BrojkaZaAnimator;
	public TextMesh Score_Hud;
	public TextMesh HighScoreHud;
	public TextMesh Coins;

	/// <summary>
	/// Starts true and is cleared only by the KrajIgre trigger; it picks which death counter
	/// SacuvajVrednosti increments.
	/// </summary>
	bool UbioGaMonster = true;
	// Bones of this round already added by a death before a revive.
	int DodateKoske;

	//Trajanja

	float DuzinaStit = 5.0f;
	/// <summary>
	/// Durations in seconds; UcitajTrajanja overwrites them from the tables below.
	/// </summary>
	float DuzinaMagnet = 5.0f;
	float DuzinaDupli = 5.0f;
	float DuzinaElisa = 5.0f;
	float DuzinaRaketa = 5.0f;

	/// <summary>
	/// Indexed by the upgrade level saved in PlayerPrefs, so a level must be 0 to 4.
	/// </summary>
	float[] DuzineSTITOVI = {5, 6, 7, 8, 9};
	float[] DuzineMAGNETI = {5, 6, 7, 8, 9};
	float[] DuzineDUPLI = {5, 6, 7, 8, 9};
	float[] DuzineELISE = {5, 6, 7, 8, 9};
	float[] DuzineRAKETE = {5, 6, 7, 8, 9};

	/// <summary>
	/// Indexes used here: 0 and 2 are the Elisa and Raketa loops, 1 spring, 3 platform bounce, 4
	/// Odskocna, 6 death, 7 fake platform.
	/// </summary>
	public AudioSource[] Zvuci;
	
	void OnEnable(){

		BrojkaZaAnimator = PlayerPrefs.GetInt("OdabranaPudla");
		transform.GetChild(0).gameObject.SetActive(true);
	}

	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a missing key, so a player with no upgrades gets the 5
	/// second entries; a level above 4 would throw when indexing.
	/// </summary>
	private void UcitajTrajanja(){
		int TrajanjeStit = PlayerPrefs.GetInt("NivoStit");
		int TrajanjeMagnet = PlayerPrefs.GetInt("NivoMagnet");
		int TrajanjeDupli = PlayerPrefs.GetInt("NivoDupli");
		int TrajanjeElisa = PlayerPrefs.GetInt("NivoElisa");
		int TrajanjeRaketa = PlayerPrefs.GetInt("NivoRaketa");

		DuzinaStit = DuzineSTITOVI [TrajanjeStit];
		DuzinaMagnet = DuzineMAGNETI [TrajanjeMagnet];
		DuzinaDupli = DuzineDUPLI [TrajanjeDupli];
		DuzinaElisa = DuzineELISE [TrajanjeElisa];
		DuzinaRaketa = DuzineRAKETE [TrajanjeRaketa];
	}

	private void PustiPozadinsku(int Poz){
		GameObject.Find ("ZvuciSve").SendMessage ("PromeniPozadinsku", Poz);
	}
		
	void Start () {
		Physics.gravity = new Vector3(0,-20,0);
		UcitajTrajanja ();
        Mrtav = false;
        BrzinaVel = new Vector2 (0, 0);
        PoeniBroj = 0;
		ZmajKoske = false;
		
		// Screen point (0,0) is the bottom-left corner, so its world x is the left border used for
		// wrapping.
		Granica = Camera.main.ScreenToWorldPoint (new Vector3 (0, 0, 0)).x;

		PocetnoVreme = Time.time;
	}

	/// <summary>
	/// Every landing branch below needs the body falling (velocity.y below 0), the object at least
	/// 0.2 units below the player's centre and within 0.6 horizontally, so rising through a
	/// platform does nothing.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{

		//PLATFORME

		if(other.name == "PlatformaDete" || other.name == "PlatformaDetePomeranje" ||  other.name == "PlatformaPrekidac" || other.name == "PlatformaPojavljivanje" || other.name == "PlatformaDetePomeranje2" || other.name == "PlatformaDeteLevo" || other.name == "PlatformaDeteGore" || other.name == "PlatformaDeteNestaje" || other.name == "PlatformaKadSkocis")
		{
			if (GetComponent<Rigidbody2D>().velocity.y < 0) {
				if(other.transform.position.y < transform.position.y - 0.2f )  {
					if(Mathf.Abs(other.transform.position.x - transform.position.x) < 0.6f)
					{


                        PrethodniJeSpring = false;

						// Points only when the platform is more than 2 units above the last
						// scoring one: with the previous at 4, a platform at 5.5 gives 3.5, not
						// above 4, so no points; at 6.5 it scores 20 and becomes the new
						// reference.
						if(other.transform.position.y - 2 > PozicijaPrethodnaPlatforma)
						{
                            GetComponent<Rigidbody2D>().velocity = new Vector2 (GetComponent<Rigidbody2D>().velocity.x, 13.7f);
							PozicijaPrethodnaPlatforma = other.transform.position.y;

							PovecajPoene(20);

							PustiZvuk(3);

						}
						else
						{

							PrethodniJeSpring = false;
                            GetComponent<Rigidbody2D>().velocity = new Vector2 (GetComponent<Rigidbody2D>().velocity.x, 13.7f);

							PustiZvuk(3);
							
						}

						// These type-specific points and parent messages run on every landing,
						// whether or not the height rule above gave points.
						if (other.name == "PlatformaPrekidac") {
							PovecajPoene(21);

							(other.transform.parent).gameObject.SendMessage("PromeniStanje");
						} else if (other.name == "PlatformaPojavljivanje") {
							PovecajPoene(52);

							(other.transform.parent).gameObject.SendMessage("SkocioNaMene");
						}
						else if (other.name == "PlatformaDetePomeranje") {
							PovecajPoene(100);

							(other.transform.parent).gameObject.SendMessage("SkocioNaMene");
						}
						else if (other.name == "PlatformaDete") {
						}
						else if (other.name == "PlatformaDeteLevo") {
						}
						else if (other.name == "PlatformaDeteGore") {
						}
						else if (other.name == "PlatformaDeteNestaje") {
							(other.transform.parent).SendMessage("UgasiSeSkocio");
						}
							
						else if (other.name == "PlatformaKadSkocis") {
							(other.transform.parent).gameObject.SetActive(false);
						
						}
						}
				}
			}

		}//PLATFORME	

		else if (other.name == "PlatformaLazna") {
			// A fake platform sets no velocity, so the player keeps falling while its animator
			// plays the break.
			if (GetComponent<Rigidbody2D> ().velocity.y < 0) {
				if (other.transform.position.y < transform.position.y - 0.2f) {
					if (Mathf.Abs (other.transform.position.x - transform.position.x) < 0.6f) {
						
						PrethodniJeSpring = false;


						PovecajPoene(8);

						other.GetComponent<Animator> ().SetTrigger ("Pukni");

						PustiZvuk(7);
					}
				}
			}
		
		}//PLATFORME

		else if (other.name == "Feder") {
			
			// Springs are ignored while any flight or another boost runs, so boosts never stack.
			if (!RaketaAktivna && !ElisaUkljucena && !FederAktivan && !OdskocnaAktivna) {
				if (GetComponent<Rigidbody2D> ().velocity.y < 0) {
					if (other.transform.position.y < transform.position.y - 0.2f) {
						if (Mathf.Abs (other.transform.position.x - transform.position.x) < 0.6f) {

							
							// Consecutive springs increase the count; any other contact in between
							// restarts it at 1.
							if (PrethodniJeSpring == true) {
								SpringsInRow++;
							} else	
								SpringsInRow = 1;

							PrethodniJeSpring = true;

							PovecajPoene(34);

							FederAktivan = true;
							other.GetComponent<Animator> ().SetTrigger ("Skocio");
                            // The 21 upward speed keeps x; FederAktivan stays true 1.1 seconds via
                            // Feder, which also blocks trampolines and monster contacts.
                            GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x, 21);
							StartCoroutine (Feder ());


							PustiZvuk(1);
							
						}
					}
				}
				
			}
		
		}

		else if (other.name == "Odskocna") {
			// Same gating as the spring; the 30 upward push stays blocked for 1.5 seconds via
			// Odskocna.
			if (!RaketaAktivna && !ElisaUkljucena && !FederAktivan && !OdskocnaAktivna) {
				if (GetComponent<Rigidbody2D> ().velocity.y < 0) {
					if (other.transform.position.y < transform.position.y - 0.2f) {
						if (Mathf.Abs (other.transform.position.x - transform.position.x) < 0.6f) {
							PrethodniJeSpring = false;
							
							PovecajPoene(60);
							
							OdskocnaAktivna = true;
							other.GetComponent<Animator> ().SetTrigger ("Skocio");
							GetComponent<Rigidbody2D> ().velocity = new Vector2 (GetComponent<Rigidbody2D> ().velocity.x, 30f);
							StartCoroutine (Odskocna ());

							PustiZvuk(4);
							
						}
						
					}
				}
				
			}
			
		}

		else if (other.name == "Raketa") {
			if (!RaketaAktivna && !ElisaUkljucena) {

				// The current sprite is saved so the end of the flight can restore it and
				// re-enable the animator.
				tmpPrinceza = ManjaPudla.GetComponent<SpriteRenderer>().sprite;
				ManjaPudla.GetComponent<SpriteRenderer>().sprite = princezaLeti;
				ManjaPudla.GetComponent<Animator>().enabled=false;

				PrethodniJeSpring = false;

				RaketaAktivna = true;
				ZmajKoske = true;
				Zmaj1.SetActive(true);
				other.gameObject.SetActive(false);
				StartCoroutine(Raketa());

				// Loop 2 is stopped by Raketa at the end, by Pauziraj, and restarted by Odpauziraj
				// while RaketaZvukTraje is true.
				PustiLoop(2);
				RaketaZvukTraje = true;
			}
		}
		
		else if (other.name == "Elisa") {
			if (!RaketaAktivna && !ElisaUkljucena) {

				tmpPrinceza = ManjaPudla.GetComponent<SpriteRenderer>().sprite;
				ManjaPudla.GetComponent<SpriteRenderer>().sprite = princezaLeti;
				ManjaPudla.GetComponent<Animator>().enabled=false;
				
				PrethodniJeSpring = false;

				ElisaUkljucena = true;
				ZmajKoske = true;
				other.gameObject.SetActive(false);
				StartCoroutine(Elisa());

				PustiLoop(0);
				ElisaZvukTraje = true;
			}

		}
		else if (other.name == "KrajIgre") {
			
			PustiZvuk(6);
			
			// Falling into this trigger counts as a missed platform rather than a monster death in
			// the stats.
			UbioGaMonster = false;
			PoginuoSiSkroz();
			other.transform.Translate (0, -5, 0);

		}
		else if (other.name == "Koska") {
			PovecajPoene(2);
			// A bone within 1 unit on either axis is taken at once; otherwise it is given the
			// player's transform to move towards; 2 points are added either way.
			if(Mathf.Abs(other.transform.position.y - transform.position.y) < 1 ||Mathf.Abs(other.transform.position.x - transform.position.x) < 1)
				other.SendMessage ("PokupioTeBezMagnet");
			else
				other.SendMessage ("PokupioTe", transform);
		}

		else if (other.name == "Monster")
		{

			// While any flight or boost runs, monsters are ignored; otherwise a stomp needs
			// falling, the monster more than 0.05 below and within 0.7 horizontally, and any other
			// contact kills unless the shield is up, which gives 11 points and leaves the monster.
			if (!RaketaAktivna && !OdskocnaAktivna && !FederAktivan && !ElisaUkljucena)
			{
				if (GetComponent<Rigidbody2D>().velocity.y < 0) {

					if (other.transform.position.y < transform.position.y - 0.05f )  {
						if(Mathf.Abs(other.transform.position.x - transform.position.x) < 0.7f)
						{


							PrethodniJeSpring = false;
                            GetComponent<Rigidbody2D>().velocity = new Vector2 (GetComponent<Rigidbody2D>().velocity.x, 13.7f);
							PovecajPoene(24);
							other.transform.parent.gameObject.SetActive (false);
						}
						else
							if (PokupljenStit) {
								Debug.Log ("UbijMonstera");
								PovecajPoene(11);
							}
							else {
								Debug.Log ("KrajIgre");
								PoginuoSiSkroz ();
								PustiZvuk(6);
							}

					}
					else
						if (PokupljenStit) {
							Debug.Log ("UbijMonstera");
							PovecajPoene(11);
						}
						else {
							Debug.Log ("KrajIgre");
							PoginuoSiSkroz ();
							PustiZvuk(6);
						}

				}
				else
					if (PokupljenStit) {
						PovecajPoene(11);
					}
					else {
						Debug.Log ("KrajIgre");
						PoginuoSiSkroz ();
						PustiZvuk(6);
					}


			}

			
		}

		else if (other.name == "MegaSize") {
			// MegaPokupljen returns at once, so this pickup only gives points and hides the item.
			if (!RaketaAktivna && !ElisaUkljucena && !FederAktivan && !OdskocnaAktivna) {
				
				PovecajPoene(15);
				other.gameObject.SetActive (false);
				MegaPokupljen ();
				
			}
		}
		else if (other.name == "Stit") {

			PovecajPoene(15);
			
			other.gameObject.SetActive (false);
			StitPokupljen ();

			
		}
		else if (other.name == "Magnet") {
			PovecajPoene(15);
			
			other.gameObject.SetActive (false);
			
			MagnetPokupljen ();
			
		}
		
		else if (other.name == "DupliPoeni") {

			PovecajPoene(15);
			
			other.gameObject.SetActive (false);
			
			DupliPokupljen ();
		}
	}

	IEnumerator Odskocna(){
		yield return new WaitForSeconds (1.5f);

		OdskocnaAktivna = false;
	}

	IEnumerator Feder(){
		yield return new WaitForSeconds (1.1f);
		
		FederAktivan = false;
	}

	private void DupliPokupljen()
	{	
		Dupli = true;
		DupliEff.SetActive (true);
		
		// A second pickup while active cancels the earlier stop, so the new full duration applies.
		CancelInvoke ("PrekiniDupli");
		Invoke ("PrekiniDupli", DuzinaDupli);
	}
	
	private void PrekiniDupli()
	{
		
		Dupli = false;
		DupliEff.SetActive (false);
		
	}

	private void MagnetPokupljen(){

		// A repeat pickup cancels the pending stop and blink so the full duration starts again;
		// the coroutine is started by name so StopCoroutine by name can find it.
		if (Magnet == true) {
			CancelInvoke("PrekiniMagnet");
			StopCoroutine("PrekidajMagnet");
		}

		Magnet = true;
		MagnetEff.SetActive(true);
        
        MagnetColl.SetActive(true);

        // Blinking starts 1 second before the end and lasts 0.8 seconds ending visible; with 5
        // seconds it blinks from 4.0 to 4.8 and PrekiniMagnet hides everything at 5.0.
        StartCoroutine("PrekidajMagnet", (DuzinaMagnet - 1f));
		Invoke("PrekiniMagnet", DuzinaMagnet);

	}
	IEnumerator PrekidajMagnet(float cekanje){
		yield return new WaitForSeconds(cekanje);
		MagnetEff.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		MagnetEff.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		MagnetEff.SetActive(false);
		yield return new WaitForSeconds(0.2f);
		MagnetEff.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		MagnetEff.SetActive(false);
		yield return new WaitForSeconds(0.2f);
		MagnetEff.SetActive(true);

	}
	private void PrekiniMagnet(){
		Magnet = false;

		MagnetColl.SetActive (false);
		MagnetEff.SetActive(false);
	}

	private void StitPokupljen(){

		// Same restart rule as the magnet: the stop and blink of an earlier pickup are cancelled
		// first.
		if (PokupljenStit == true) {
			CancelInvoke("PrekiniStit");
			StopCoroutine("PrekidajStit");
		}
		PokupljenStit = true;
		Stit.SetActive (true);
        StartCoroutine("PrekidajStit", (DuzinaStit - 1f));
		
		Invoke ("PrekiniStit", DuzinaStit);
	}

	IEnumerator PrekidajStit(float cekanje){
		yield return new WaitForSeconds(cekanje);
		Stit.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		Stit.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		Stit.SetActive(false);
		yield return new WaitForSeconds(0.2f);
		Stit.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		Stit.SetActive(false);
		yield return new WaitForSeconds(0.2f);
		Stit.SetActive(true);
		
	}

	private void PrekiniStit(){
		PokupljenStit = false;
		Stit.SetActive (false);
		
	}

	private void MegaPokupljen()
	{
		return;
	}
	
	IEnumerator PrekidajMega(float cekanje)
	{
		yield return new WaitForSeconds(cekanje);
	}
	
	private void PrekiniMega()
	{
		return;
	}

	/// <summary>
	/// Flight with gravity off and 15 upward speed for DuzinaElisa seconds; ElisaUkljucena stays
	/// true 0.5 seconds after gravity returns, so pickups and boosts stay blocked for that time.
	/// </summary>
	IEnumerator Elisa(){
		ElisaGame.SetActive (true);
		GetComponent<Rigidbody2D> ().gravityScale = 0;
        GetComponent<Rigidbody2D>().velocity = new Vector2 (GetComponent<Rigidbody2D>().velocity.x, 15f);

		// PrekidajElisu restores the sprite when its blink ends, about 0.2 seconds before this
		// coroutine ends: with 5 seconds it blinks from 4.0 and restores at 4.8.
		StartCoroutine("PrekidajElisu", (DuzinaElisa - 1f));

		yield return new WaitForSeconds(DuzinaElisa);

		ElisaGame.SetActive(false);
		ZmajKoske = false;
		GetComponent<Rigidbody2D> ().gravityScale = 1;

		ZaustaviLoop(0);
		ElisaZvukTraje = false;
		yield return new WaitForSeconds(0.5f);
		ElisaUkljucena = false;
	}
	
	IEnumerator PrekidajElisu(float cekanje)
	{
		yield return new WaitForSeconds(cekanje);
		
		
		ElisaGame.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		ElisaGame.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		ElisaGame.SetActive(false);
		yield return new WaitForSeconds(0.2f);
		ElisaGame.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		ElisaGame.SetActive(false);
		yield return new WaitForSeconds(0.2f);
		ElisaGame.SetActive(true);
		
		ManjaPudla.GetComponent<SpriteRenderer>().sprite = tmpPrinceza;
		ManjaPudla.GetComponent<Animator>().enabled=true;

		
	}
	
	/// <summary>
	/// Flight with gravity off and 25 upward speed; after the duration gravity and sound are reset,
	/// Zmaj1 blinks for 0.4 seconds, then RaketaAktivna clears and the saved sprite returns.
	/// </summary>
	IEnumerator Raketa()
	{
		GetComponent<Rigidbody2D> ().gravityScale = 0;
        GetComponent<Rigidbody2D>().velocity = new Vector2 (GetComponent<Rigidbody2D>().velocity.x, 25f);
		
		yield return new WaitForSeconds(DuzinaRaketa);
	
		ZmajKoske = false;
		GetComponent<Rigidbody2D>().gravityScale= 1;

		ZaustaviLoop(2);
		RaketaZvukTraje = false;
		
		Zmaj1.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		Zmaj1.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		Zmaj1.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		Zmaj1.SetActive(true);
		yield return new WaitForSeconds(0.1f);

		RaketaAktivna = false;
		
		Zmaj1.SetActive(false);
		
		ManjaPudla.GetComponent<SpriteRenderer>().sprite = tmpPrinceza;
		ManjaPudla.GetComponent<Animator>().enabled=true;
	


	}
	/// <summary>
	/// Static, so other scripts read it; Start resets it to 0 for each round.
	/// </summary>
	public static float PoeniBroj = 0;

	/// <summary>
	/// Double points double every award: 20 for a platform becomes 40.
	/// </summary>
	public void PovecajPoene(int brojka)
	{
		if (Dupli) {
			PoeniBroj += 2 * brojka;
		} else {
			PoeniBroj += brojka;
		}
	}
	
	/// <summary>
	/// Pausing is skipped when Mrtav is true, which covers both death and an already open pause.
	/// </summary>
	void OnApplicationPause(bool paused) {
        if (paused) {
            if (!Mrtav)
                Pauziraj();
        }
    }
	
	void Update () {

        // Escape on key release opens the pause menu only while alive and not already paused.
        if (Input.GetKeyUp(KeyCode.Escape))
		if (Mrtav == false)
			Pauziraj();
	}

	void FixedUpdate () {
		
		
		
		if(Mrtav == false)
		{
			// HUD texts refresh at most once per 0.3 seconds.
			if (Time.time > vreme + 0.3f) {
				vreme = Time.time;

				if(maxVisina<transform.position.y)
				{
					maxVisina = transform.position.y;

					VisinaText.text = maxVisina.ToString("F") + "";
				}

				PoeniText.text = SveKoske.BrojKoske + "";

				HighScoreHud.text = "" + PoeniBroj;

			}

			Vector3 dir = Vector3.zero;
			// Tilt x is held in z and normalized only when its size exceeds 1, so it stays within
			// -1 to 1.
			dir.z = Input.acceleration.x;
			
			if (dir.sqrMagnitude > 1)
				dir.Normalize();
		
			// Each physics step moves by tilt divided by 6: a tilt of 0.6 moves 0.1 units.
			pomeraj =  Mathf.Clamp (dir.z / 6, -0.8f, 0.8f);
			
				// Smoothing with factor 0.2 and the 0.005 dead zone keep small tilts from flipping
				// the sprites back and forth.
				Direction = Mathf.Lerp (Direction, pomeraj, 0.2f);

			transform.Translate(pomeraj,0,0);
		
			if (Direction < -0.005f && !Levo) {
				Levo = true;
				transform.GetChild (0).Rotate (0, 180, 0);
				transform.GetChild (1).Rotate (0, 180, 0);
			}
			else
				if (Direction > 0.005f && Levo) {
				Levo = false;
				transform.GetChild (0).Rotate (0, 180, 0);
				transform.GetChild (1).Rotate (0, 180, 0);
				}
			
			// Leaving past one edge places the player at the opposite edge, keeping height and
			// depth.
			if(transform.position.x < Granica)
			{	
				transform.position = new Vector3(-Granica, transform.position.y, transform.position.z);
			}
			else if(transform.position.x > -Granica)
			{
				transform.position = new Vector3(Granica, transform.position.y, transform.position.z);
			}

			//Animator Manja
			ManjaPudla.GetComponent<Animator>().SetFloat("Brzina",GetComponent<Rigidbody2D>().velocity.y);
		}

		// Each 5 units climbed, Kontrola gets the previous threshold and 8 points are added; this
		// runs even while Mrtav is true.
		if (transform.position.y > (PozicijaZaPravljenje + 5)) {
			float Pomocna = PozicijaZaPravljenje;
			PozicijaZaPravljenje = transform.position.y;
			Kontrola.Presao5Metra(Pomocna);
			PovecajPoene(8);
		}
	}
	

		
	/// <summary>
	/// Returns the name of the first 3D collider hit within 30 units along the ray through the
	/// given screen point, or an empty string.
	/// </summary>
	private string RaycastFunct(Vector3 tach)
	{
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		
		if(Physics.Raycast(ray, out hit, 30))
		{
			return hit.transform.name;
		}



		return System.String.Empty;
	}



	public void PoginuoSi()
	{
		
	}
		
	

	
	/// <summary>
	/// Makes the body kinematic and disables its collider and gravity so it stops reacting, then
	/// saves records and shows the game over screen.
	/// </summary>
	public void PoginuoSiSkroz()
	{
		GetComponent<Rigidbody2D>().isKinematic = true;
		Debug.Log("Poginuo");
		(gameObject.GetComponent<BoxCollider2D>()).enabled = false;

		GetComponent<Rigidbody2D>().gravityScale = 0;

		Mrtav = true;

		// The score is truncated to int for comparison; Komunikacija receives whichever score is
		// higher, new or saved.
		if((int)PoeniBroj > PlayerPrefs.GetInt("PoeniBroj"))
		{
			GameObject.Find("Komunikacija").SendMessage("ScorezaJump", (int)PoeniBroj);

			PlayerPrefs.SetInt("PoeniBroj", (int)PoeniBroj);
			
			HighScoreText.text = PoeniBroj + "";

		}
			else
			{
				HighScoreText.text = PlayerPrefs.GetInt("PoeniBroj") + "";
				GameObject.Find("Komunikacija").SendMessage("ScorezaJump", PlayerPrefs.GetInt("PoeniBroj"));
			}

		SacuvajVrednosti ();

		ScoreText.text = PoeniBroj + "";

		Score_Hud.text = string.Empty;
		HighScoreHud.text = string.Empty;

		int TrenutniKoske = SveKoske.BrojKoske;
		
		Coins.text = TrenutniKoske+"";
		
		// Bones from this round not added yet are added to the saved running total.
		int VecKoske = PlayerPrefs.GetInt("dodati_novcici_", 0);
		VecKoske += TrenutniKoske - DodateKoske;
		DodateKoske = TrenutniKoske;

		PlayerPrefs.SetInt("dodati_novcici_", VecKoske);

		GameOverEkran.SetActive(true);
		
	}

	/// <summary>
	/// Stat updates run once per death, so a revived round counts as several games.
	/// </summary>
	public void SacuvajVrednosti()
	{

		KrajnjeVreme = Time.time;

		float VremePoRundi = KrajnjeVreme - PocetnoVreme;
		
		float LongestTime = PlayerPrefs.GetFloat ("LongestPlayTime");

		if(VremePoRundi > LongestTime)
		{
			PlayerPrefs.SetFloat("LongestPlayTime", VremePoRundi);
		}
		
		int GamesPlayed = PlayerPrefs.GetInt ("TotalGamesPlayed");
		GamesPlayed ++;
		PlayerPrefs.SetInt ("TotalGamesPlayed", GamesPlayed);
		
		float TotalPlayTime = PlayerPrefs.GetFloat ("TotalPlayTime");
		TotalPlayTime += VremePoRundi;

        PlayerPrefs.SetFloat("TotalPlayTime", TotalPlayTime);

        PlayerPrefs.SetFloat("LastPlayTime", VremePoRundi);
		
		float PrethodniScore = PlayerPrefs.GetFloat ("AverageScore");
		// Running average: after 3 games averaging 100, a score of 200 gives (300 + 200) / 4 =
		// 125.
		float Ukupnopoena = PrethodniScore * (GamesPlayed - 1);
		Ukupnopoena += PoeniBroj;
		
		PlayerPrefs.SetFloat ("AverageScore", Ukupnopoena / GamesPlayed);

		if (UbioGaMonster) {
			int JumpedInMonster = PlayerPrefs.GetInt ("JumpedInMonster");
			JumpedInMonster ++;
			
			PlayerPrefs.SetInt ("JumpedInMonster", JumpedInMonster);
		} else {

			int MissedPlatform = PlayerPrefs.GetInt ("MissedPlatform");
			MissedPlatform ++;
				
			PlayerPrefs.SetInt ("MissedPlatform", MissedPlatform);

		}
	}

	/// <summary>
	/// Only the two flight loops are stopped; velocity is saved because Odpauziraj writes it back.
	/// </summary>
	public void Pauziraj()
	{

		Zvuci [0].Stop ();
		Zvuci [2].Stop ();

		HUD.SetActive(false);
		BrzinaVel = new Vector2 (GetComponent<Rigidbody2D> ().velocity.x, GetComponent<Rigidbody2D> ().velocity.y);
		Debug.Log("Pauzirano");
		(gameObject.GetComponent<BoxCollider2D>()).enabled = false;

		Mrtav = true;

		PauzaEkran.SetActive(true);

		// Time scale 0 also freezes WaitForSeconds, so power-up timers resume where they stopped.
		Time.timeScale = 0;
	}

	public void Odpauziraj()
	{
		// Loops restart only if their flight was running at pause time.
		if (ElisaZvukTraje == true)
			PustiLoop (0);

		if (RaketaZvukTraje == true)
			PustiLoop (2);

		

		Time.timeScale = 1;

		HUD.SetActive(true);
		PauzaEkran.SetActive(false);

		Mrtav = false;
		(gameObject.GetComponent<BoxCollider2D>()).enabled = true;
        GetComponent<Rigidbody2D>().velocity = BrzinaVel;
	}

	/// <summary>
	/// Revives with shield on and 40 upward speed; KrajOzivljavanje turns the shield and hover
	/// effect off after 2 seconds.
	/// </summary>
	public void Ozivi()
	{
		Ozivljavanje = true;
		PokupljenStit = true;
		HoverManja.SetActive (true);

		HUD.SetActive (true);

		Mrtav = false;
		
		GetComponent<Rigidbody2D>().gravityScale = 1;
		(gameObject.GetComponent<BoxCollider2D>()).enabled = true;
		
		GetComponent<Rigidbody2D>().isKinematic = false;
        GetComponent<Rigidbody2D>().velocity = new Vector2(0, 40);

		StartCoroutine ("KrajOzivljavanje");
	}
	
	public void MegaStart()
	{
		
	}

	IEnumerator KrajMegaStart(){
		yield return new WaitForSeconds (2);

	}

	IEnumerator KrajOzivljavanje(){
		yield return new WaitForSeconds (2);
		HoverManja.SetActive (false);
		Ozivljavanje = false;
		PokupljenStit = false;
		
	}

	private void PustiZvuk(int Zvuk){
		Zvuci [Zvuk].Play();
	}

	private void PustiLoop(int loop){
		Zvuci [loop].Play ();
	}

	private void ZaustaviLoop(int loop){
		Zvuci [loop].Stop ();
	}
}
