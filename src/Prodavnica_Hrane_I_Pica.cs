/*
 * Runs a grocery and drink store screen where the player buys items with coins and each bought
 * picture hops into a basket. OnEnable reloads purchase counts and the coin balance from
 * PlayerPrefs, empties the basket, chooses the starting screen and tints or padlocks items by
 * level. Update turns a press and release on the same collider into an action: a purchase, a
 * category change, exiting or opening the coin shop. A purchase checks level and coins, increments
 * a saved counter and deducts the price. It then launches a pooled picture from a free jump slot
 * along a quadratic Bezier arc to a shuffled basket slot.
 */
using UnityEngine;
using System;
using ArabicSupport;

public class Prodavnica_Hrane_I_Pica : MonoBehaviour {

	/// <summary>
	/// One store category as set in the inspector; the order of kategorije_ fixes the offsets
	/// Dodaj_item uses to flatten items into namirnice.
	/// </summary>
	[Serializable]
	public class Prodavnica_Kategorija{
		public string ime_kategorije;
		public Prodavnica_Item[] itemi;
	}

	/// <summary>
	/// One shelf item: the raycast target that counts as a click on it, its unlock level, its price
	/// in coins, a percentage shown with a "%" label, the shelf picture that is tinted and
	/// padlocked while locked, and the pool that supplies the copy that jumps into the basket.
	/// </summary>
	[Serializable]
	public class Prodavnica_Item{
		public string ime_itema;
		public int nivo_na_kome_se_otkljucava;
		public Transform item;
		public int cena;
		public int procenat;
		public TextMesh text_cena;
		public TextMesh text_procenat;
		public Transform original_slicice;
		public PoolBoy bazen_iz_koga_se_vade_slicice;
		public GameObject katanac;
	}

//**********************************************************************************************************************************

	private int indeks_aktivne_kategorije;

	/// <summary>
	/// Copied from Leveli_Glavna on enable and compared by Proveri_nivo, while the padlock display
	/// in OnEnable compares against "lvl_igraca" from PlayerPrefs.
	/// </summary>
	private int trenutni_nivo;
	/// <summary>
	/// Cached from PlayerPrefs on enable, with 1000 when the key is missing, and written back after
	/// every purchase.
	/// </summary>
	private int broj_novcica;

	/// <summary>
	/// Basket slot rows, filled bottom, middle, then top; each row is read through a shuffled
	/// permutation of 0..4, so indices 0 to 4 of each array are used.
	/// </summary>
	public Transform[] donji_niz_krajnjih_pozicija;
	public Transform[] srednji_niz_krajnjih_pozicija;
	public Transform[] gornji_niz_krajnjih_pozicija;

	public Color boja_zakljucanih_elemenata;

	/// <summary>
	/// Raised by Zabrani_klikove once every jump slot is busy, and lowered when a jump lands or the
	/// screen is disabled.
	/// </summary>
	public GameObject kolajder_koji_brani_klikove;
	public GameObject	_MenadzerPodataka;

	public Prodavnica_Kategorija[] kategorije_;

	/// <summary>
	/// Jump slots: each one carries the flying picture as child 0 while skace holds true for its
	/// index; skace and the Bezier arrays hold three entries and share the slot index.
	/// </summary>
	public Transform[] temp_transform_koji_skace;

	/// <summary>
	/// Pictures placed in the current basket pass: 0 to 4 go to the bottom row, 5 to 9 the middle,
	/// 10 to 14 the top; it wraps to 0 at 15.
	/// </summary>
	private int brojac_elemenata;

	/// <summary>
	/// Landing basket slot chosen for each jump slot; the picture is reparented to it on landing.
	/// </summary>
	public Transform[] krajnja_pozicija;

	/// <summary>
	/// Row permutations, reshuffled when the fill count reaches 0, 5 or 10, so each row fills in
	/// random order without picking a slot twice.
	/// </summary>
	int[] niz_indekasa_krajnjih_pozicija_za_randomizaciju_1={0,1,2,3,4};
	int[] niz_indekasa_krajnjih_pozicija_za_randomizaciju_2={0,1,2,3,4};
	int[] niz_indekasa_krajnjih_pozicija_za_randomizaciju_3={0,1,2,3,4};
	/// <summary>
	/// Purchase counts for categories 0 to 7 laid end to end, saved under "namirnice"; napitci
	/// holds category 8 under "napici".
	/// </summary>
	int[] namirnice = new int[94];
	int[] napitci = new int[7];
	bool[] skace = new bool[3];

	/// <summary>
	/// Depth given to pictures while they fly along the arc.
	/// </summary>
	float zPozicija=-12.9f;
	float zoffset;

	/// <summary>
	/// Per jump slot: the curve parameter t starting at 0, the start, control and end points, and
	/// the latest point on the curve.
	/// </summary>
	float[] BezierTime = new float[3];
	float[] ControllX = new float[3];
	float[] ControllY = new float[3];
	float[] CurveX = new float[3];
	float[] CurveY = new float[3];
	float[] StartX = new float[3];
	float[] StartY = new float[3];
	float[] EndX = new float[3];
	float[] EndY = new float[3];

	/// <summary>
	/// Rate at which t grows for each slot, chosen from the start height in Skokni_u_korpu.
	/// </summary>
	float[] normalizacioni_koeficijent_u_odnosu_na_policu_sa_koje_skace = new float[]{1,1,1};

	//**********************************************************************************
	public Transform Pozadina_title_groceries;
	public TextMesh text_naslov_kategorije;
	public Transform[] kategorije_transform;

	public Transform TopInterfejs;
	//**********************************************************************************


	public Transform dugme_forward;
	public Transform dugme_backward;
	public Transform dugme_exit;
	public Transform dugme_novcici;

	public GameObject[] niz_ekrana;
	//*************************************************************************************************************************

	public GameObject Dijalog_zakljucano;
	public GameObject Ekran_Grad;			//obavljen is grad u okviru groceries shopa prosleden je kao refenca

	public GameObject Korpa_dugmici_tabla;

//******************************************************************************************************
	private Transform temp_transform;


	/// <summary>
	/// Only stores the index; the screen and title change in Ukljuci_Kategoriju.
	/// </summary>
	public void Selektovana_kategorija(int indeks){

		indeks_aktivne_kategorije=indeks;
	}


	/// <summary>
	/// Next jump slot to try; it persists across purchases.
	/// </summary>
	private int indeks_za_skakanje;
	/// <summary>
	/// Jumps in flight, kept equal to the number of true entries in skace: raised on purchase,
	/// lowered on landing or in OnDisable.
	/// </summary>
	private int broj_elemenata_koji_skakucu;///globalna promenljiva

	//*************************************************************************************************************************

	void OnEnable(){
		Zvuci.mZvuci.MutirajZvukeBolestanPospanGladanSpava();
		// Reloaded on every enable with 94 and 7 entries, the sizes Dodaj_item and Dodaj_napitak
		// index into.
		namirnice= PlayerPrefsX.GetIntArray ("namirnice", 0, 94);
		napitci= PlayerPrefsX.GetIntArray ("napici", 0, 7);

		Isprazni_korpu();

		trenutni_nivo = Leveli_Glavna.trenutni_nivo;
		broj_novcica = PlayerPrefs.GetInt ("broj_novcica", 1000);
	
		//****************************************************************************
		// ukljuci odgovarajucu kategoriju  ***
		Iskljuci_Sve_Ekrane();

		// A stored value of 1, the default, shows the city screen; 2 opens category 8 directly
		// with its title; any other value leaves every category screen hidden.
		if (PlayerPrefs.GetInt ("grad_ukljucen_start", 1) == 1) {
			Zvuci.mZvuci.Pusti_Zvuk_23();
			Ekran_Grad.SetActive (true);

		}else if (PlayerPrefs.GetInt ("grad_ukljucen_start", 1) == 2) {
			Zvuci.mZvuci.Zaustavi_Zvuk_23();
			if (Ekran_Grad.activeInHierarchy) {
				Debug.Log ("Ekran Grad je aktivan -> a ne bi trebalo ");
				Ekran_Grad.SetActive (false);
			}
			indeks_aktivne_kategorije = 8;
			Pozadina_title_groceries.GetChild (0).GetComponent<Skriptica_za_tablu_2> ().Idi_nazad ();
			Pozadina_title_groceries.GetChild (0).GetComponent<Animation> ().Play ();
			niz_ekrana [indeks_aktivne_kategorije].SetActive (true);

			text_naslov_kategorije.text = Spisak_Tekstova.niz_imena_groceries_kategorija [indeks_aktivne_kategorije];
			// Arabic titles are reshaped by ArabicFixer before display.
			if (PlayerPrefs.GetString ("setovan_jezik") == "Arapski") {
				text_naslov_kategorije.text = ArabicFixer.Fix (text_naslov_kategorije.text);
			}

		}
//*******************************************



		Korpa_dugmici_tabla.SetActive (true);

		// Every category's labels are refreshed; an item is locked when its unlock level exceeds
		// "lvl_igraca", which defaults to 1.
		for (int i = 0; i < kategorije_.Length; i++) {
			for (int j = 0; j < kategorije_ [i].itemi.Length; j++) {

				kategorije_ [i].itemi [j].text_cena.text = kategorije_ [i].itemi [j].cena.ToString ();
				kategorije_ [i].itemi [j].text_procenat.text = kategorije_ [i].itemi [j].procenat.ToString () + "%";

				if (kategorije_ [i].itemi [j].nivo_na_kome_se_otkljucava > PlayerPrefs.GetInt ("lvl_igraca", 1)) {
					kategorije_ [i].itemi [j].original_slicice.GetComponent<SpriteRenderer> ().color = boja_zakljucanih_elemenata;
					kategorije_ [i].itemi [j].katanac.SetActive (true);
				} else {
					kategorije_ [i].itemi [j].original_slicice.GetComponent<SpriteRenderer> ().color = Color.white;
					kategorije_ [i].itemi [j].katanac.SetActive (false);
				}

			}
		}

TopInterfejs.GetComponent<TopInterfejs>().Deaktiviraj_Speech_I_Think_Bubbles();
	}

///**************************************************************************************************************************
	void Isprazni_korpu(){


		// Returns each picture under each basket slot to its pool, walking children last to first
		// so indices stay valid if a return detaches the child; pictures still in flight are not
		// touched.
		for (int i = 0; i < donji_niz_krajnjih_pozicija.Length; i++) {
			for (int j = donji_niz_krajnjih_pozicija[i].childCount-1; j > -1; j--) {
				donji_niz_krajnjih_pozicija[i].GetChild(j).GetComponent<PoolKapUMoru>().VracajSeUBazenFja();
			}
		}
	
		for (int i = 0; i < srednji_niz_krajnjih_pozicija.Length; i++) {
			for (int j = srednji_niz_krajnjih_pozicija[i].childCount-1; j > -1; j--) {
				srednji_niz_krajnjih_pozicija[i].GetChild(j).GetComponent<PoolKapUMoru>().VracajSeUBazenFja();
			}
			
		}

		for (int i = 0; i < gornji_niz_krajnjih_pozicija.Length; i++) {
			for (int j = gornji_niz_krajnjih_pozicija[i].childCount-1; j > -1; j--) {
				gornji_niz_krajnjih_pozicija[i].GetChild(j).GetComponent<PoolKapUMoru>().VracajSeUBazenFja();
			}
		}

		// Filling restarts at the bottom row, where the next purchase reshuffles the first
		// permutation.
		brojac_elemenata = 0;
	}
//**********************************************************************************************************************************


	void OnDisable(){

		// Jumps still in flight when the screen closes are finished immediately. This keeps
		// pictures from staying on the jump slots and keeps the in-flight count correct, and the
		// click-blocking collider comes down with them.
		for (int i = 0; i < skace.Length; i++) {
				if (skace [i] == true) {
					broj_elemenata_koji_skakucu--;
					skace [i] = false;
					temp_transform_koji_skace [i].transform.position = krajnja_pozicija [i].transform.position;
					temp_transform_koji_skace [i].GetChild (0).transform.parent = krajnja_pozicija [i].transform;
				}

		}
		Dozvoli_Klikove();

		// Paired with the sound call at the start of OnEnable; an autosave follows.
		TopInterfejs.GetComponent<TopInterfejs> ().VratiZvukPospanBolestan ();

		Komunikacija.Sistem.AutoSaveKomunikacija();

	}



	/// <summary>
	/// True when the unlock level is at most trenutni_nivo; on false it leaves the missing level in
	/// Locked_Food_Dijalog for the dialog opened next.
	/// </summary>
	bool Proveri_nivo(int indeks_elementa_u_kategoriji){
		if (kategorije_ [indeks_aktivne_kategorije].itemi [indeks_elementa_u_kategoriji].nivo_na_kome_se_otkljucava <= trenutni_nivo){
			return true;
		}else{
			Locked_Food_Dijalog.nivo_koji_nije_dostignut=kategorije_[indeks_aktivne_kategorije].itemi[indeks_elementa_u_kategoriji].nivo_na_kome_se_otkljucava;
			return false;
		}
	}
//******************************************************************************************

	bool Proveri_novcice(int indeks_elementa_u_kategoriji){
		// A price equal to the balance passes, leaving 0 coins.
		if (kategorije_ [indeks_aktivne_kategorije].itemi[indeks_elementa_u_kategoriji].cena<=broj_novcica) {
			return true;
		}else{
			return false;
		}

	}

	void Zabrani_klikove(){
		kolajder_koji_brani_klikove.SetActive (true);
	}

	void Dozvoli_Klikove(){
		kolajder_koji_brani_klikove.SetActive (false);
	}

	
	void Dodaj_item(int indeks_itema){

		// pom is the active category's offset into namirnice, the sum of the item counts of
		// earlier categories; with 12 and 10 items in categories 0 and 1, item 3 of category 2
		// lands at index 25. Only categories 0 to 7 get an offset.
		int pom=0;
		if(indeks_aktivne_kategorije==0){
			pom=0;
		}else if (indeks_aktivne_kategorije==1) {
			pom=kategorije_[0].itemi.Length;
		}else if (indeks_aktivne_kategorije==2) {
			pom=kategorije_[0].itemi.Length + kategorije_[1].itemi.Length;
		}else if (indeks_aktivne_kategorije==3) {
			pom=kategorije_[0].itemi.Length + kategorije_[1].itemi.Length + kategorije_[2].itemi.Length;
		}else if (indeks_aktivne_kategorije==4) {
			pom=kategorije_[0].itemi.Length + kategorije_[1].itemi.Length + kategorije_[2].itemi.Length + kategorije_[3].itemi.Length;
		}else if (indeks_aktivne_kategorije==5) {
			pom=kategorije_[0].itemi.Length + kategorije_[1].itemi.Length + kategorije_[2].itemi.Length + kategorije_[3].itemi.Length +
				kategorije_[4].itemi.Length;
		}else if (indeks_aktivne_kategorije==6) {
			pom=kategorije_[0].itemi.Length + kategorije_[1].itemi.Length + kategorije_[2].itemi.Length + kategorije_[3].itemi.Length +
				kategorije_[4].itemi.Length + kategorije_[5].itemi.Length;
		}else if (indeks_aktivne_kategorije==7) {
			pom=kategorije_[0].itemi.Length + kategorije_[1].itemi.Length + kategorije_[2].itemi.Length + kategorije_[3].itemi.Length +
				kategorije_[4].itemi.Length + kategorije_[5].itemi.Length + kategorije_[6].itemi.Length;
		}


		namirnice [pom + indeks_itema]++;

		PlayerPrefsX.SetIntArray ("namirnice", namirnice);

	}

	void Dodaj_napitak(int indeks_napitka){

		// The item index is used directly, since category 8 alone is stored here.
		napitci [indeks_napitka]++;

		PlayerPrefsX.SetIntArray ("napici", napitci);
	}

	/// <summary>
	/// Deducts the price, saves the balance and asks _MenadzerPodataka through SendMessage to
	/// refresh the coin display.
	/// </summary>
	void Oduzmi_novcice(int indeks_itema){
		broj_novcica -= kategorije_ [indeks_aktivne_kategorije].itemi [indeks_itema].cena;
		PlayerPrefs.SetInt ("broj_novcica",broj_novcica);
		_MenadzerPodataka.SendMessage ("Osvezi_broj_novcica");
	}

	/// <summary>
	/// Puts the jump slot on the shelf picture, sets its speed from height, takes a pooled copy
	/// parented to the slot, and picks the landing basket slot; Setuj_Bezijera reads both
	/// positions, so it runs afterward.
	/// </summary>
	void Skokni_u_korpu(int indeks_itema, int _indeks_za_skakanje){///skakanje_u_korpu

Zvuci.mZvuci.Pusti_Zvuk_45();

//**************************************************************************************
		temp_transform_koji_skace[_indeks_za_skakanje].transform.position = kategorije_[indeks_aktivne_kategorije].itemi[indeks_itema].original_slicice.transform.position;
//****************************************************************************************************
		if (temp_transform_koji_skace[_indeks_za_skakanje].transform.position.y < -1f) {
			normalizacioni_koeficijent_u_odnosu_na_policu_sa_koje_skace[_indeks_za_skakanje]=3;
		}else if (temp_transform_koji_skace[_indeks_za_skakanje].transform.position.y < .5f) {
			normalizacioni_koeficijent_u_odnosu_na_policu_sa_koje_skace[_indeks_za_skakanje]=2.55f;
		}else if (temp_transform_koji_skace[_indeks_za_skakanje].transform.position.y < 2f) {
			normalizacioni_koeficijent_u_odnosu_na_policu_sa_koje_skace[_indeks_za_skakanje]=1.95f;
		}else{
			normalizacioni_koeficijent_u_odnosu_na_policu_sa_koje_skace[_indeks_za_skakanje]=1.5f;
		}
//****************************************************************************************************

		kategorije_ [indeks_aktivne_kategorije].itemi [indeks_itema].bazen_iz_koga_se_vade_slicice.Aktiviraj_i_Parentuj (temp_transform_koji_skace[_indeks_za_skakanje].transform.position, temp_transform_koji_skace[_indeks_za_skakanje]);

// Each row is reshuffled only when the fill count reaches its first slot.
if(brojac_elemenata==0){
	niz_indekasa_krajnjih_pozicija_za_randomizaciju_1=ArrayTools.Shuffle(niz_indekasa_krajnjih_pozicija_za_randomizaciju_1);
}else if(brojac_elemenata==5){
	niz_indekasa_krajnjih_pozicija_za_randomizaciju_2=ArrayTools.Shuffle(niz_indekasa_krajnjih_pozicija_za_randomizaciju_2);
}else if(brojac_elemenata==10){
	niz_indekasa_krajnjih_pozicija_za_randomizaciju_3=ArrayTools.Shuffle(niz_indekasa_krajnjih_pozicija_za_randomizaciju_3);
}





	// Worked example: a fill count of 7 picks the middle row at permutation entry 7-5=2.
	if (brojac_elemenata < 5) {
		krajnja_pozicija[_indeks_za_skakanje] = donji_niz_krajnjih_pozicija[niz_indekasa_krajnjih_pozicija_za_randomizaciju_1[brojac_elemenata]];
	}else
	if(brojac_elemenata<10){
			krajnja_pozicija[_indeks_za_skakanje] =srednji_niz_krajnjih_pozicija[niz_indekasa_krajnjih_pozicija_za_randomizaciju_2[brojac_elemenata-5]];
	}else
	if(brojac_elemenata<15){
			krajnja_pozicija[_indeks_za_skakanje] = gornji_niz_krajnjih_pozicija[niz_indekasa_krajnjih_pozicija_za_randomizaciju_3[brojac_elemenata-10]];
	}




	}

	/// <summary>
	/// For y the control point is start + (start - end) / 1.5, so start y 0 and end y -3 put it at
	/// 2 and the picture rises before dropping. For x the divisor is a random negative number,
	/// putting the control point part of the way toward the end.
	/// </summary>
	void Setuj_Bezijera(int _indeks_za_skakanje){

		//Setujem BezierTime posto skocu
		BezierTime[_indeks_za_skakanje] = 0.0f;

		//Setujem Pocetne i Krajnje pozicije tacke koje T putuje
		
		StartX[_indeks_za_skakanje] = temp_transform_koji_skace [_indeks_za_skakanje].position.x;
		StartY[_indeks_za_skakanje] = temp_transform_koji_skace [_indeks_za_skakanje].position.y;
		
		EndX[_indeks_za_skakanje] = krajnja_pozicija[_indeks_za_skakanje].transform.position.x;
		EndY[_indeks_za_skakanje] = krajnja_pozicija[_indeks_za_skakanje].transform.position.y;
		
		//Setujem ControllX od T putanje koje putuje 
		ControllX[_indeks_za_skakanje] = StartX[_indeks_za_skakanje] + (StartX[_indeks_za_skakanje] - EndX[_indeks_za_skakanje]) / UnityEngine.Random.Range(-1.3f,-1.7f);
		ControllY[_indeks_za_skakanje] = StartY[_indeks_za_skakanje] + (StartY[_indeks_za_skakanje] - EndY[_indeks_za_skakanje]) / 1.5f;
		
	}


	//***********************************************************************************************************************************



	void Sledeca_Kategorija(int pom){


		// Wraps at both ends: -1 from the first category gives the last, +1 from the last gives
		// the first.
		indeks_aktivne_kategorije += pom;

		if (indeks_aktivne_kategorije < 0) {
			indeks_aktivne_kategorije = kategorije_.Length-1;
		}else if (indeks_aktivne_kategorije > kategorije_.Length-1) {
			indeks_aktivne_kategorije = 0;
		}

		Zvuci.mZvuci.Pusti_Zvuk_33();
		Ukljuci_Kategoriju();
		Zvuci.mZvuci.Zaustavi_Zvuk_23();
	}
	

	/// <summary>
	/// Hides every screen, replays the title board animation, then shows the active category's
	/// screen and title.
	/// </summary>
	public void Ukljuci_Kategoriju(){
		Zvuci.mZvuci.Zaustavi_Zvuk_23 ();
		Iskljuci_Sve_Ekrane ();
		Pozadina_title_groceries.GetChild (0).GetComponent<Skriptica_za_tablu_2> ().Idi_nazad ();
		Pozadina_title_groceries.GetChild (0).GetComponent<Animation> ().Play();
		
		niz_ekrana [indeks_aktivne_kategorije].SetActive (true);
		text_naslov_kategorije.text = Spisak_Tekstova.niz_imena_groceries_kategorija [indeks_aktivne_kategorije];
		
		if (PlayerPrefs.GetString ("setovan_jezik") == "Arapski") {
			text_naslov_kategorije.text = ArabicFixer.Fix (text_naslov_kategorije.text);
		}
		

	}

	
	void Iskljuci_Sve_Ekrane(){
	Zvuci.mZvuci.Zaustavi_Zvuk_23();
		// Each category screen is turned off, leaving niz_ekrana empty of active screens until one
		// is switched on.
		for (int i = 0; i < niz_ekrana.Length; i++) {
				niz_ekrana [i].SetActive (false);
		}
	}

	void Close_Escape(){
		Izlaz ();

	}

	private void Izlaz(){
		
		// Room 1 is activated on exit, or room 2 when category 8 is active.
		int indeks=1;//tkp-> prednja_terasa
		if (indeks_aktivne_kategorije == 8) {
			indeks=2;//tkn-> zadnja_terasa
		}
		
		Iskljuci_Sve_Ekrane ();
		
TopInterfejs.GetComponent<TopInterfejs>().Aktiviraj_Sobu___(indeks);

		// Disabling this object runs OnDisable, which finishes jumps and saves.
		this.gameObject.SetActive (false);
	}
	
	void Otvori_shop(){
		Iskljuci_Sve_Ekrane ();
		// The coin shop is reached through a message, so TopInterfejs must have a receiver named
		// Aktiviraj_Shop.
		TopInterfejs.SendMessage("Aktiviraj_Shop");
	}
	
	void Otvori_Dijalog(){
		Dijalog_zakljucano.gameObject.SetActive (true);
	}
	//****************************************************************************************************************************
	
	void Update () {

		//brise sve hranu sa korpe
		if (Input.GetKeyUp (KeyCode.A)) {
			// Debug key A empties the basket mid-visit.
			Isprazni_korpu();
		}

		if (Input.GetMouseButtonDown (0)) {
			// Press only records which known collider was hit; the release acts only when it hits
			// the same transform, so moving off before releasing cancels.
			temp_transform = null;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast (ray, out hit)) {
				
			
					for (int i = 0; i < kategorije_ [indeks_aktivne_kategorije].itemi.Length; i++) {
						if (hit.transform == kategorije_ [indeks_aktivne_kategorije].itemi [i].item) {

							temp_transform = kategorije_ [indeks_aktivne_kategorije].itemi [i].item;


						}
					}
					
					if (hit.transform == dugme_forward) {	
						temp_transform = dugme_forward;
					}
					
					if (hit.transform == dugme_backward) {
						temp_transform = dugme_backward;
					}
					
					
					if (hit.transform == dugme_exit) {	
						temp_transform = dugme_exit;
					}
					
					if (hit.transform == dugme_novcici) {
						temp_transform = dugme_novcici;
					}
				

			}
		}
		
		
		if (Input.GetMouseButtonUp (0)) {
			
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast (ray, out hit)) {
				//===============================================================
				
				if (hit.transform == temp_transform) {
					
					for (int i = 0; i < kategorije_ [indeks_aktivne_kategorije].itemi.Length; i++) {
						if (hit.transform == kategorije_ [indeks_aktivne_kategorije].itemi [i].item) {

							if(Proveri_nivo(i)){
								if(Proveri_novcice(i)){	

									// With every jump slot busy the click is ignored and nothing
									// is charged.
									if(broj_elemenata_koji_skakucu<temp_transform_koji_skace.Length){
										broj_elemenata_koji_skakucu++;
										if(broj_elemenata_koji_skakucu==temp_transform_koji_skace.Length){
											Zabrani_klikove();
										}


										// Categories below 8 are counted in namirnice, category 8
										// in napitci.
										if(indeks_aktivne_kategorije<8){
											Dodaj_item(i);//za items
										}else{//indeks aktivne kategorije  = 8 
											Dodaj_napitak(i);//za izabranu komponentu u spisku componenti
										}

										Oduzmi_novcice(i);

										// A slot whose jump is still in flight is passed over; the
										// count above leaves at least one free.
										while(skace[indeks_za_skakanje]){
											indeks_za_skakanje = (indeks_za_skakanje + 1) % temp_transform_koji_skace.Length;
										}
										Skokni_u_korpu(i, indeks_za_skakanje);
										Setuj_Bezijera(indeks_za_skakanje);
										skace[indeks_za_skakanje]=true;

											// Jump slots are reused round-robin, so a new purchase
											// takes the first free slot after the previous one.
											indeks_za_skakanje++;
											if(indeks_za_skakanje== temp_transform_koji_skace.Length){
												indeks_za_skakanje=0;
											}
									
											brojac_elemenata++;



											// After 15 pictures the fill wraps, and later pictures
											// land on slots that already hold one.
											if(brojac_elemenata==15){///rows konstanta
												brojac_elemenata=0;
												zoffset+=0.1f;

											}



									}

								}else{
									// Not enough coins plays a sound and opens the coin shop.
									Zvuci.mZvuci.Pusti_Zvuk_9();
									Otvori_shop();
								}
							}else{
									// A locked item opens the dialog that reads the level stored
									// by Proveri_nivo.
									Zvuci.mZvuci.Pusti_Zvuk_9();
									Otvori_Dijalog();
							}
							
						}
					}
					
					if (hit.transform == dugme_forward) {
						
						Sledeca_Kategorija(1);//parametar za forward
						
					}
					
					
					if (hit.transform == dugme_backward) {
				
						Sledeca_Kategorija(-1);//parametar da se ide bacward
				
					}
					
					
					if (hit.transform == dugme_exit) {

							Zvuci.mZvuci.Pusti_Zvuk_8();
							Izlaz();
					}
					

					if (hit.transform == dugme_novcici) {

							Zvuci.mZvuci.Pusti_Zvuk_8();
							Otvori_shop();

					}
					
					
				}
				
			}
			
			
		}
		
		
		
		/*************** Animuje T-ove item  ********************/
		for (int i=0; i<skace.Length; i++){

			if(skace[i]){
				// t grows by the slot's rate times the frame time, and the point follows
				// (1-t)²·start + 2t(1-t)·control + t²·end.
				BezierTime [i] += normalizacioni_koeficijent_u_odnosu_na_policu_sa_koje_skace[i] * Time.deltaTime;
				
				CurveX [i] = (1.0f - BezierTime [i]) * (1.0f - BezierTime [i]) * StartX [i] + 2.0f * BezierTime [i] * (1.0f - BezierTime [i]) * ControllX [i] + BezierTime [i] * BezierTime [i] * EndX [i];
				CurveY [i] = (1.0f - BezierTime [i]) * (1.0f - BezierTime [i]) * StartY [i] + 2.0f * BezierTime [i] * (1.0f - BezierTime [i]) * ControllY [i] + BezierTime [i] * BezierTime [i] * EndY [i];
				temp_transform_koji_skace [i].transform.position = new Vector3 (CurveX [i], CurveY [i], zPozicija);


				// A jump ends within 0.15 of the target on both axes; if that window is missed, t
				// passes 1, the curve keeps going, and falling below y -4 ends it.
				if ((Mathf.Abs (temp_transform_koji_skace [i].transform.position.x - krajnja_pozicija[i].transform.position.x) < 0.15f &&
				    Mathf.Abs (temp_transform_koji_skace [i].transform.position.y - krajnja_pozicija[i].transform.position.y) < 0.15f) ||
				    temp_transform_koji_skace[i].transform.position.y<-4f) {

					broj_elemenata_koji_skakucu--;
					
				
					skace[i]=false;
					
					temp_transform_koji_skace [i].transform.position = krajnja_pozicija[i].transform.position;
					// The picture is reparented to the basket slot so the jump slot is empty for
					// its next use.
					temp_transform_koji_skace[i].transform.GetChild(0).transform.parent=krajnja_pozicija[i].transform;
					
					Dozvoli_Klikove();
					
				}
			}
		}
		
		
		
	}//update
	
	
	
}//klasa
