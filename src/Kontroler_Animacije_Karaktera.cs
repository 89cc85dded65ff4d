/*
 * Drives the pet's animator. A tap on the character's collider picks a random reaction, split by
 * whether the hit point falls inside a head box. The reaction runs in a coroutine that sets the
 * animator index, plays its sound after a delay and waits out its length. While that coroutine
 * runs, a shared flag makes non-forcing requests and the state-based idle pose stand aside, and a
 * second flag blocks taps until a reaction that returns to idle has finished. Otherwise the idle
 * pose comes from the static state flags of EnergyKontroler in priority order, and small helpers
 * toggle food particles, mouths, droppings, the thermometer and thought bubbles.
 */
using UnityEngine;
using System.Collections;

public class Kontroler_Animacije_Karaktera : MonoBehaviour {
	
	/// <summary>
	/// Per-reaction settings, looked up in niz_animacija by the same number that is written to the
	/// animator's IndeksAnim, so the array must reach the highest index any caller passes.
	/// </summary>
	[System.Serializable]
	public class Animacija
	{
		public string ime_animacije;
		public int indeks_animacije;
		public float trajanje_animacije;
		public bool ima_zvuk;
		public int broj_zvuka;
		/// <summary>
		/// Seconds between setting the reaction and playing its sound; it is also subtracted from
		/// trajanje_animacije for the final wait, even when ima_zvuk is false.
		/// </summary>
		public float kashnjenje_zvuka;
		public bool moze_da_se_prekine = true;
		/// <summary>
		/// When false, the reaction leaves taps blocked and does not restore the default pose when
		/// it ends.
		/// </summary>
		public bool vraca_se_u_idle = true;
	}
	
	public Animator animator_za_menije;

	//Bilbordovi se pune po prefabu
	public Transform Karakter_anim;
	public Transform Kontroler_Energije;
	public Transform Leveli_glavna;
	public Transform Efekat_novcica;

	public Animacija[] niz_animacija;
	
	/// <summary>
	/// Set by Update from the last tap's hit point just before Pusti_random_animaciju reads it.
	/// </summary>
	bool Glava;

	/// <summary>
	/// Candidate reaction indices: a head tap picks one of the first four entries (3 to 6), a belly
	/// tap one of the entries from position 5 to the end. OnEnable overwrites the last entry in
	/// place, so the replacement persists across later enables.
	/// </summary>
	private int[] indeksi_animacija = {3,4,5,6,16,17,18,19,20,21,22,35,36,37,38,39};

	public Animator avatarAnimator;

	/// <summary>
	/// Gates taps in Update; cleared when a random reaction starts and set again by OnEnable,
	/// Ponovo_pokreni_animator or a reaction that returns to idle.
	/// </summary>
	public bool dozvoljeno_pustanje_animacija = true;

	/// <summary>
	/// True while Cekaj_pa_dozvoli_anim runs; blocks non-forcing Pusti_animaciju calls and the
	/// state-based part of Pusti_Default_Animaciju.
	/// </summary>
	bool unutar_korutine;

	public ParticleSystem partikli_hrane;
	public Transform[] usta_poredjana_po_velicini;
	public GameObject govno1;
	public GameObject govno2;
	public GameObject toplomer;
	public Transform Think_bubbles;

	public GameObject Delovi_i_meniji_interfejs;
	public GameObject Level_progress_ekran;

	public void Swipe_L_D(){
		Pusti_animaciju (17, false);
	}

	public void Swipe_G_D(){
		Pusti_animaciju (16, false);
	}

	void Pusti_random_animaciju()
	{
		Adtools_3.DaLiImaVideo();
		animator_za_menije.enabled = false;
		// Taps stay blocked until the reaction coroutine ends and re-enables them.
		dozvoljeno_pustanje_animacija = false;

		int index=0;

		//Da li je na glavu ili stomak
		if(Glava == true)
		{
			// Random.Range with ints excludes the upper bound, so this yields array positions 0 to
			// 3.
			index = indeksi_animacija[Random.Range(0,4)];
			Debug.Log ("Kliknuto je na glavu indeks animacije je: "+index);
		}
		else
		{
			// Positions 5 through the last entry, which OnEnable may have replaced.
			index = indeksi_animacija[Random.Range(5,indeksi_animacija.Length)];
			Debug.Log ("Kliknuto je na stomak indeks animacije je: "+index);
		}
		Debug.Log ("Duzina niza animacije je: "+indeksi_animacija.Length);
	
		Debug.Log("Indeks animacije koja treba da se pusti je: "+index);
		// Started by name so that Pusti_animaciju and Zaustavi_Animacije can stop it with
		// StopCoroutine by the same name.
		StartCoroutine ("Cekaj_pa_dozvoli_anim", index);

		// Only taps while EnergyKontroler's counter is below its maximum earn energy, a pending
		// reached-level screen after 2 seconds and a coin effect; later taps still animate.
		if (Kontroler_Energije.GetComponent<EnergyKontroler> ().brojac_dozvoljenih_animacija < 
		    Kontroler_Energije.GetComponent<EnergyKontroler> ().max_dozvoljenih_animacija) 
		{
			Kontroler_Energije.GetComponent<EnergyKontroler> ().brojac_dozvoljenih_animacija ++;
			
			//Add energy za animaciju
			Kontroler_Energije.GetComponent<EnergyKontroler>().DodajEnergijuDnevna(5,1);
			Leveli_glavna.GetComponent<Leveli_Glavna>().UkljuciReachedLevel(2f);
			//Aktiviraj novcice
			Efekat_novcica.GetComponent<Novcici_efekat>().Aktiviraj_Novcic(5);
		}
	}

	IEnumerator Cekaj_pa_dozvoli_anim(int indeks_animacije)
	{
		//Pauza za na drugoj korutini
		unutar_korutine = true;
		//Idle animacija maltene 
		avatarAnimator.SetInteger ("IndeksAnim", 0);
		// The animator holds index 0 for 0.04 seconds before the requested index is set.
		yield return new WaitForSeconds (0.04f);
		avatarAnimator.SetInteger ("IndeksAnim", indeks_animacije);

		//Pusti zvuk ono
		if (niz_animacija[indeks_animacije].ima_zvuk)
		{
			if(niz_animacija[indeks_animacije].kashnjenje_zvuka>0)
			{
				yield return new WaitForSeconds(niz_animacija[indeks_animacije].kashnjenje_zvuka);
			}
			Zvuci.mZvuci.Pusti_Zvuk_Po_Indeksu(niz_animacija[indeks_animacije].broj_zvuka);
		}

		// Example: trajanje 2 and kashnjenje 0.5 with a sound give 0.04 + 0.5 + 1.5 seconds in
		// total; with ima_zvuk false the same entry waits only 0.04 + 1.5.
		yield return new WaitForSeconds (niz_animacija[indeks_animacije].trajanje_animacije - niz_animacija[indeks_animacije].kashnjenje_zvuka);

		// Food particles are turned off at the end of every reaction that completes, not only
		// eating ones.
		Deaktiviraj_partikle_hrane ();

		//drugoj korutini daj do znanja da se sad zavrsila ova
		unutar_korutine = false;
		// unutar_korutine is cleared first because Pusti_Default_Animaciju skips the state-based
		// pose while it is true.
		if (niz_animacija [indeks_animacije].vraca_se_u_idle == true) 
		{
			dozvoljeno_pustanje_animacija = true;
			Pusti_Default_Animaciju ();
		}
	}

	#region OSNOVNE ANIMACIJE
	/// <summary>
	/// Acts only when the index is not 0. With prekini_trenutnu false it does not cut a reaction
	/// that is still running, and the call then has no effect.
	/// </summary>
	public void Pusti_animaciju(int indeks_animacije, bool prekini_trenutnu)
	{
		if((prekini_trenutnu == true || unutar_korutine == false)&&indeks_animacije!=0)
		{
			// Stopping by name before starting keeps at most one reaction coroutine alive; a
			// stopped run never reaches its cleanup, so the new run sets the flags afresh.
			StopCoroutine("Cekaj_pa_dozvoli_anim");
			if(Karakter_anim!=null && Karakter_anim.gameObject.activeInHierarchy == true){
				StartCoroutine("Cekaj_pa_dozvoli_anim",indeks_animacije);
			}
		}
	}

	public void Aktiviraj_partikle_hrane()
	{
		// An inactive particle object is only activated here; an already active one is played
		// again.
		if (partikli_hrane.transform.gameObject.activeInHierarchy == false) {
			partikli_hrane.transform.gameObject.SetActive (true);
		} else {
			partikli_hrane.Play();
		}
	}

	public void Deaktiviraj_partikle_hrane()
	{
		if (partikli_hrane.transform.gameObject.activeInHierarchy == true) {
			partikli_hrane.transform.gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// Shows exactly one mouth: all are hidden first, then the one at indeks_usta, which must be a
	/// valid index into the array.
	/// </summary>
	public void Otvori_Usta(int indeks_usta)
	{
		for (int i = 0; i < usta_poredjana_po_velicini.Length; i++) 
		{
			usta_poredjana_po_velicini[i].gameObject.SetActive(false);		
		}
		
		usta_poredjana_po_velicini[indeks_usta].gameObject.SetActive (true);
	}

	public void Zaustavi_Animacije()
	{
		// The running flag is cleared here because a stopped coroutine never clears it itself;
		// taps stay blocked and the animator off until Ponovo_pokreni_animator.
		unutar_korutine = false;
		StopCoroutine("Cekaj_pa_dozvoli_anim");
		dozvoljeno_pustanje_animacija = false;
		avatarAnimator.enabled = false;
	}

	public void Ponovo_pokreni_animator()
	{
		dozvoljeno_pustanje_animacija = true;
		avatarAnimator.enabled = true;
	}

	#endregion

	#region Goveance
	//onda pusti govance
	public void Aktiviraj_govno()
	{
		// Persists the dropping flag through PlayerPrefsX before showing it.
		PlayerPrefsX.SetBool("AktivnoGovno1",true);
		govno1.SetActive (true);
	}

	public void Aktiviraj_govno_2()
	{
	}

	IEnumerator Cekaj2sPreGovnjinogZvuka()
	{
		yield return new WaitForSeconds (2f);
		Zvuci.mZvuci.Pusti_Zvuk_18();
	}

	#endregion

	#region TOPLOMER
	public void Aktiviraj_toplomer()
	{
		toplomer.SetActive (true);
		toplomer.transform.GetChild (0).gameObject.SetActive (true);
		
	}
	/// <summary>
	/// The thermometer and its first child are hidden separately, each only when active in the
	/// hierarchy.
	/// </summary>
	public void DeAktiviraj_toplomer()
	{
		if (toplomer.activeInHierarchy) 
		{
			toplomer.SetActive (false);	
		}		
		
		if (toplomer.transform.GetChild (0).gameObject.activeInHierarchy) 
		{
			toplomer.transform.GetChild (0).gameObject.SetActive (false);
		}
	}
	#endregion

	#region VRACANJE NAKON NEKOG VREMENA
	public void Pusti_Default_Animaciju_Posle(float sek)
	{
		// Restarting the named coroutine makes only the latest request count: calls with 3 at 0 s
		// and at 1 s give one default pose at 4 s.
		StopCoroutine ("PustiDefaultPosleKor");
		StartCoroutine ("PustiDefaultPosleKor", sek);
	}
	IEnumerator PustiDefaultPosleKor(float sek)
	{
		yield return new WaitForSeconds (sek);
		Pusti_Default_Animaciju ();

	}
	#endregion

		#region Pusti Default Animaciju PRIORITETE

	//******************************//
	//KONTROLISANJE ANIMACIJA!//
	//******************************//

	public void Pusti_Default_Animaciju()
	{
		//Dok je neka animacija u toku... ili unutar korutine ne stvaras default animaciju osim za odredjene prioritete ovo izgleda
		if (unutar_korutine == false) {
			//Spava i nije napunio energiju
			if (EnergyKontroler.spavaTrenutno && EnergyKontroler.napunio_energiju_spavanja == false) {
				// States are tried in order sleep, sick, hungry, tired, bored, then plain idle,
				// and only the first true one sets the pose; each branch acts only while the
				// animator is enabled and first resets the first child's scale to 1.
				if (avatarAnimator.enabled == true) {

					transform.GetChild(0).transform.localScale = new Vector3(1,1,1);
					//******spava*****//
					avatarAnimator.SetInteger ("IndeksAnim", 30);
					Zvuci.mZvuci.Pusti_Zvuk_27();
					Think_bubbles.GetComponent<Think_bubbles> ().Deaktiviraj_sve ();
				}
			} 
			else if (EnergyKontroler.spavaTrenutno && EnergyKontroler.napunio_energiju_spavanja == true) 
			{

				if (avatarAnimator.enabled == true) {
					transform.GetChild(0).transform.localScale = new Vector3(1,1,1);
					//******tuziban*****//
					avatarAnimator.SetInteger ("IndeksAnim", 0);
					Think_bubbles.GetComponent<Think_bubbles> ().Deaktiviraj_sve ();
				}
			} 
			else if (EnergyKontroler.bolestanJe) 
			{
				if(avatarAnimator.enabled == true){
					transform.GetChild(0).transform.localScale = new Vector3(1,1,1);
					//******bolestan*****//
					avatarAnimator.SetInteger ("IndeksAnim", 7);
				}
			}
			else if(EnergyKontroler.gladanJe)
			{
				if(avatarAnimator.enabled == true){
					transform.GetChild(0).transform.localScale = new Vector3(1,1,1);
					
					//******gladan*****//
					avatarAnimator.SetInteger ("IndeksAnim", 32);
				}
			}
			else if(EnergyKontroler.umoranJe)
			{
				if(avatarAnimator.enabled == true){
					transform.GetChild(0).transform.localScale = new Vector3(1,1,1);
					
					//******umoran*****//
					avatarAnimator.SetInteger ("IndeksAnim", 2);
				}
			}
			else if (EnergyKontroler.smorenJe) 
			{				
				
				if (avatarAnimator.enabled == true) {
					transform.GetChild(0).transform.localScale = new Vector3(1,1,1);
					
					//******smoren*****//
					avatarAnimator.SetInteger ("IndeksAnim", 31);
					// Boredom also shows its thought bubble; sleeping and idle clear all bubbles,
					// while sick, hungry and tired leave them as they are.
					Think_bubbles.GetComponent<Think_bubbles> ().Aktiviraj (global::Think_bubbles.Stanje.Dosadno_mu_je);
				}
			} 
			else 
			{ 
				if (avatarAnimator.enabled == true) {
					transform.GetChild(0).transform.localScale = new Vector3(1,1,1);
					
					//******Idlansko*****//
					avatarAnimator.SetInteger ("IndeksAnim", 0);
					if (Think_bubbles != null) {
						Think_bubbles.GetComponent<Think_bubbles> ().Deaktiviraj_sve ();
					}
				}
			}
		}

		//Izuzetno dok je odma ispred ekrana bez obzira na energiju
		if (Delovi_i_meniji_interfejs != null && Level_progress_ekran != null) 
		{
			// An open interface or level-progress screen forces index 0 over any state pose chosen
			// above, even while a reaction runs; both fields must be set for this check.
			if (Delovi_i_meniji_interfejs.activeInHierarchy == true || Level_progress_ekran.activeInHierarchy == true) 
			{
				if (avatarAnimator.enabled == true) 
				{
					
					transform.GetChild(0).transform.localScale = new Vector3(1,1,1);
					
					//******Izuzetno ispred ekrana bez obzira na energiju... *****//
					avatarAnimator.SetInteger ("IndeksAnim", 0);
				}
			}
		}
		
		// The sleep states are applied last, whether or not a reaction runs or the animator is
		// enabled, so they override the menu case too; waking with full energy also stops sound
		// 27.
		if (EnergyKontroler.spavaTrenutno && EnergyKontroler.napunio_energiju_spavanja == false) {
			
			transform.GetChild(0).transform.localScale = new Vector3(1,1,1);
			
			
			//******spava*****//
			avatarAnimator.SetInteger ("IndeksAnim", 30);
			Zvuci.mZvuci.Pusti_Zvuk_27();
		} 
		else if (EnergyKontroler.spavaTrenutno && EnergyKontroler.napunio_energiju_spavanja == true) 
		{
			
			transform.GetChild(0).transform.localScale = new Vector3(1,1,1);
			
			//******tuziban*****//
			avatarAnimator.SetInteger ("IndeksAnim", 0);
			Zvuci.mZvuci.Zaustavi_Zvuk_27();
		}
	
	}
		#endregion

	#region Zaustavi i Pusti Think Bubble
	//FUNKCIJE STANJA
	public void FjeStanja_BolestanJe()
	{
		// Each of these four helpers shows the thought bubble for one state through
		// Think_bubbles.Aktiviraj.
		Think_bubbles.GetComponent<Think_bubbles> ().Aktiviraj(global::Think_bubbles.Stanje.Bolestan_je);
	}
		
	public void FjeStanja_GladanJe()
	{
		Think_bubbles.GetComponent<Think_bubbles> ().Aktiviraj(global::Think_bubbles.Stanje.Gladan_je);
	}

	public void FjeStanja_SpavaMuSeUmoranJe()
	{
		Think_bubbles.GetComponent<Think_bubbles> ().Aktiviraj(global::Think_bubbles.Stanje.Spava_mu_se);
	}

	public void FjeStanja_DosadnoMuJe()
	{
		Think_bubbles.GetComponent<Think_bubbles> ().Aktiviraj(global::Think_bubbles.Stanje.Dosadno_mu_je);
	}

	#endregion

	#region Ostalo

	void OnEnable () 
	{
		// Aspect-ratio variants 1 to 5 swap the last belly reaction for index 22 to 26; any other
		// value keeps the entry as it is.
		if (Podesavanja.varijanta_aspect_ratia == 1) 
		{
			indeksi_animacija[indeksi_animacija.Length-1] = 22;
		} 
		else if (Podesavanja.varijanta_aspect_ratia == 2) 
		{
			indeksi_animacija[indeksi_animacija.Length-1] = 23;
		} 
		else if (Podesavanja.varijanta_aspect_ratia == 3) 
		{
			indeksi_animacija[indeksi_animacija.Length-1] = 24;
		} 
		else if (Podesavanja.varijanta_aspect_ratia == 4) 
		{
			indeksi_animacija[indeksi_animacija.Length-1] = 25;
		} 
		else if (Podesavanja.varijanta_aspect_ratia == 5) 
		{
			indeksi_animacija[indeksi_animacija.Length-1] = 26;
		}

		dozvoljeno_pustanje_animacija = true;
	}

	void Update () 
	{

		// Only a fresh press of the primary button counts, and only while taps are allowed.
		if (Input.GetMouseButtonDown (0)&& dozvoljeno_pustanje_animacija) 
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

			RaycastHit hit;

			if (Physics.Raycast(ray, out hit)) 
			{
				// Only a hit on the character's own transform counts, not on other colliders.
				if(hit.transform == Karakter_anim)
				{	Debug.Log("Pusti random animaciju");
					Debug.Log("Pozicija x " +hit.point.x);
					Debug.Log("Pozicija y " +hit.point.y);
					// The head box spans x from about -0.905 to 0.850 and y from about -0.428 to
					// 0.757 in world space; any hit outside it counts as belly, so a hit at (0, 1)
					// picks a belly reaction.
					if (hit.point.x >= -0.9049255f)
					{
						if (hit.point.x <=0.8496734f) 
						{			
							if (hit.point.y <= 0.7568806f)
							{
								if(hit.point.y >= -0.4281568f)
								{
									Debug.Log("Kliknuto na Glavu");
									Glava = true;
								}else Glava = false;
							}else Glava = false;
						}else Glava = false;
					}else Glava = false;

					if(Glava ==false)
					{
						Debug.Log("Kliknuto na Stomak");
					}

					Pusti_random_animaciju();
				}
			}
		}
	}
	#endregion
}
