/*
 * Runs the health room's bottom controls: a potion inventory and a sponge. Seven potion counts are
 * loaded from PlayerPrefsX under "napici" and shown one at a time, and next and previous search
 * circularly for a positive count. Holder child 7 is an empty placeholder shown when no count is
 * positive. Update handles press, drag and release each frame: a potion dropped on the character
 * is consumed and applies its effect, and a sponge rubbed on the character emits bubbles and adds
 * energy. Counts are saved after each drink and on disable.
 */
using UnityEngine;

public class Bot_interfejs_Zdravlje: MonoBehaviour{

	public Transform Top_interfejs;

	public Transform dugme_sledeci_item;
	public Transform dugme_prethodni_item;
	public Transform dugme_item;

	public Transform dugme_kupovina_napitaka;
	public Transform dugme_Sundjer;
    public Transform mehurici;

	public GameObject Ekran_Grad;
	public TextMesh tekst_ispod_napici;

	public GameObject[] aktivni_dugmici;

	bool bool_za_zvuk;

	/// <summary>
	/// Slots 0 to 6 hold counts. The displayed index can also be 7, the placeholder, which has no
	/// count slot.
	/// </summary>
	int[] napici = new int[7];
	/// <summary>
	/// -1 until the first search in OnEnable sets it.
	/// </summary>
	int indeks_aktivne_napici = -1;

	public Transform napici_Holder;
    bool sapunica_bool;
    

	Transform temp_transform;

	Transform transform_koji_se_animira;
	bool pustena_animacija_dugmeta;

	bool kliknuta_namirnica;

	public Transform Karakter;

    bool hrani_govno;
    bool kliknut_sundjer;

    float vreme;
    public Transform Kontroler_Energije;

    /// <summary>
    /// Local positions that a dropped potion and a released sponge snap back to.
    /// </summary>
    Vector3 reset_pozicija_napitaka = new Vector3(0, -3.927f, 0);
    Vector3 reset_pozicija_sundjera = new Vector3(1.87f, -4.0f, 0);
    Vector3 temp_pozicija = new Vector3(0, 0, 0);
    /// <summary>
    /// Minimum distance the sponge must move before another burst of bubbles and sound.
    /// </summary>
    float razlika = 0.2f;

    public PoolBoy[] EfektiNapitaka;
    public GameObject LeveliGlavna;

    float vreme_za_neaktivnost;
    float granica_za_neaktivnost = 5f;

    float razlika_po_x;
    float razlika_po_y;

    public Transform Talk_bubbles;
	
		void Start () {
		}

    void Otvori_Napitke() {
        // Stores 2 under "grad_ukljucen_start" before the city screen is activated.
        PlayerPrefs.SetInt("grad_ukljucen_start", 2);
        Ekran_Grad.SetActive(true);
    }

    void OnEnable(){
			Deaktiviraj_Bubbles ();
			Resetuj_vreme_za_neaktivnost ();
			Proveri_Broj_Ulazaka_U_Sobu();
			Proveri_napici_Pocetak ();
			transform.localPosition = new Vector3(0,0,-1);
			// Returns the sponge to its start in case the room was left mid-drag.
			dugme_Sundjer.GetChild(0).localPosition = reset_pozicija_sundjera;
			Aktiviraj_dugme ();
			
		}

		void Aktiviraj_dugme(){
			for (int i = 0; i < aktivni_dugmici.Length; i++) {
				aktivni_dugmici[i].SetActive(false);
			}
			aktivni_dugmici [0].SetActive (true);
		}

		void OnDisable(){
			// Saves the counts so changes persist after the room is left.
			PlayerPrefsX.SetIntArray ("napici", napici);
		}

		void Proveri_napici_Pocetak(){
			napici = PlayerPrefsX.GetIntArray ("napici", 0, 7);
			// Reset to false so this first search plays no sound; the search then sets it back to
			// true.
			bool_za_zvuk = false;
			Proveri_napici (0, napici);
		}

		/// <summary>
		/// Searches from pocetni_indeks to the end, then wraps from 0 to pocetni_indeks - 1, and
		/// shows the first slot with a count above 0. If none is found it shows placeholder 7.
		/// Example: counts {0,2,0,0,0,1,0} with slot 5 active; next starts at 6, finds 0 there,
		/// wraps and stops at 1.
		/// </summary>
		void Proveri_napici(int pocetni_indeks, int[] napici){
			if (pocetni_indeks < 0) {
				pocetni_indeks = 0;
			} else {
				// From the placeholder, next passes 8, which is clamped to 7; the first loop is
				// then empty and the wrap loop scans all slots.
				if(pocetni_indeks > napici.Length){
					pocetni_indeks = napici.Length;
				}
			}
			bool nista_nisam_nasao = true;
			for (int i = pocetni_indeks; i < napici.Length ; i++) {
				if(napici[i] > 0){
					indeks_aktivne_napici = i;
					nista_nisam_nasao = false;
					Prikazi_namirnicu (i);
					break;
				}
			}
			if (nista_nisam_nasao) {
				for (int i = 0; i < pocetni_indeks; i++) {
					if (napici [i] > 0) {
						indeks_aktivne_napici = i;
						nista_nisam_nasao = false;
						Prikazi_namirnicu (i);
						break;
					}
				}
			}
			if (nista_nisam_nasao) {
				indeks_aktivne_napici = 7;
				Prikazi_namirnicu (7);
			}

			
			// A silent search skips the sound once. Otherwise Zvuk_9 plays when nothing is in
			// stock and Zvuk_33 when a potion is found.
			if(bool_za_zvuk){
				if(nista_nisam_nasao){
					Zvuci.mZvuci.Pusti_Zvuk_9();
				}else{
					Zvuci.mZvuci.Pusti_Zvuk_33();
				}
			}
			if(!bool_za_zvuk){
				bool_za_zvuk = true;
			}
		}

	/// <summary>
	/// Mirror of Proveri_napici, searching downward and wrapping from the last slot. Example:
	/// counts {0,0,0,0,0,1,0} with slot 1 active; previous starts at 0, finds nothing, wraps down
	/// from 6 and stops at 5.
	/// </summary>
	void Proveri_napici_unazad(int pocetni_indeks, int[] napici){
		if (pocetni_indeks < 0) {
			// Pressing previous on slot 0 passes -1, which wraps to slot 6.
			pocetni_indeks = napici.Length - 1;
		} else {
			if(pocetni_indeks > napici.Length){
				pocetni_indeks = napici.Length;
			}
		}
		bool nista_nisam_nasao = true;
		for (int i = pocetni_indeks; i > -1 ; i--) {
			if(napici[i] > 0){
				indeks_aktivne_napici = i;
				nista_nisam_nasao = false;
				Prikazi_namirnicu (i);
				break;
			}
		}
		if (nista_nisam_nasao) {
			for (int i = napici.Length -1; i > pocetni_indeks; i--) {
				if (napici [i] > 0) {
					indeks_aktivne_napici = i;
					nista_nisam_nasao = false;
					Prikazi_namirnicu (i);
					break;
				}
			}
		}
		if (nista_nisam_nasao) {
			indeks_aktivne_napici = 7;
			Prikazi_namirnicu (7);
		}
		
		
		if(bool_za_zvuk){
			if(nista_nisam_nasao){
				Zvuci.mZvuci.Pusti_Zvuk_9();
			}else{
				Zvuci.mZvuci.Pusti_Zvuk_33();
			}
		}
		if(!bool_za_zvuk){
			bool_za_zvuk = true;
		}
	}

	/// <summary>
	/// Hides every holder child and shows the one at indeks, so the holder needs at least eight
	/// children. The placeholder gets empty text; any other slot shows its count.
	/// </summary>
	void Prikazi_namirnicu(int indeks){
		Deaktiviraj_Sve ();
		if (indeks == 7) {
			tekst_ispod_napici.text = string.Empty;
			napici_Holder.GetChild (indeks).gameObject.SetActive (true);
		} else {
			napici_Holder.GetChild (indeks).gameObject.SetActive (true);
			tekst_ispod_napici.text = (napici [indeks]).ToString ();
		}
	}

	void Deaktiviraj_Sve(){
		for (int i = 0; i < napici_Holder.childCount; i++) {
			napici_Holder.GetChild(i).gameObject.SetActive(false);
		}
	}

		void Klik_na_dole_na_dugme(Transform dugme){
			transform_koji_se_animira = dugme;
		}

		void Update(){

        // While the sponge is held, the bubble emitter jumps onto the character when the ray first
        // reaches it and is parked off screen at (200,200,0) when the ray leaves. sapunica_bool
        // makes each move happen once per transition.
        if (Input.GetMouseButton(0) && kliknut_sundjer) {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.transform == Karakter.GetChild(0) && !sapunica_bool)
                {
                    sapunica_bool = true;
                    mehurici.transform.position = Karakter.transform.position;
                } else if(hit.transform != Karakter.GetChild(0) && sapunica_bool){
                    sapunica_bool = false;
                    mehurici.transform.position = new Vector3(200,200,0);
                }
            }
        }

		if (Input.GetMouseButtonDown (0)) {
				temp_transform = null;
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				if (Physics.Raycast (ray, out hit)) {
                if (hit.transform == dugme_kupovina_napitaka)
                {
                    temp_transform = dugme_kupovina_napitaka;
                    Klik_na_dole_na_dugme(dugme_kupovina_napitaka);
                } else if (hit.transform == dugme_sledeci_item)
                {
                    temp_transform = dugme_sledeci_item;
                    Klik_na_dole_na_dugme(dugme_sledeci_item);
                } else if (hit.transform == dugme_prethodni_item)
                {
                    temp_transform = dugme_prethodni_item;
                    Klik_na_dole_na_dugme(dugme_prethodni_item);
                } else if(hit.transform == dugme_item && indeks_aktivne_napici != 7){
                    hrani_govno = false;
                    kliknuta_namirnica = true;

                        if (Karakter.gameObject.activeInHierarchy)
                        {
                            Karakter.GetComponent<Kontroler_Animacije_Karaktera>().Pusti_Default_Animaciju();
                            Karakter.GetComponent<Kontroler_Animacije_Karaktera>().dozvoljeno_pustanje_animacija = false;
                        }
                }
                else if (hit.transform == dugme_Sundjer)
                {
                        kliknut_sundjer = true;
                        if (Karakter.gameObject.activeInHierarchy)
                        {
                            Karakter.GetComponent<Kontroler_Animacije_Karaktera>().Pusti_Default_Animaciju();
                            Karakter.GetComponent<Kontroler_Animacije_Karaktera>().dozvoljeno_pustanje_animacija = false;
                        }
                }
            }
		}else if(Input.GetMouseButtonUp(0)){

			// Releasing the mouse always parks the bubbles, whatever was being dragged.
			if(sapunica_bool){
				sapunica_bool = false;
				mehurici.transform.position = new Vector3(200,200,0);
			}
				if(pustena_animacija_dugmeta){
					transform_koji_se_animira.GetComponent<Animation>()["Bounce3"].time = 0;
					transform_koji_se_animira.GetComponent<Animation>().Play("Bounce3");
					pustena_animacija_dugmeta = false;
				}
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				if (Physics.Raycast (ray, out hit)) {
					// Buttons fire only when the release hits the same transform as the press.
					// Next and previous pass the neighbouring index to the searches.
					if (hit.transform == temp_transform) {
                        if (hit.transform == dugme_kupovina_napitaka)
                        {

                            Zvuci.mZvuci.Pusti_Zvuk_8_();
                            PlayerPrefs.SetInt("grad_ukljucen_start", 2);
                            Otvori_Napitke();
                            Top_interfejs.GetComponent<TopInterfejs>().Deaktiviraj_Sve_Sobe_i_Lika();
                        }
                        if (hit.transform == dugme_sledeci_item)
                        {

                            Proveri_napici(indeks_aktivne_napici + 1, napici);
                        }
                        if (hit.transform == dugme_prethodni_item)
                        {
                            Proveri_napici_unazad(indeks_aktivne_napici - 1, napici);
                        }
                    }
                    // A potion press leaves temp_transform null, so the drop onto the character is
                    // checked outside the same-button test.
                    if (hit.transform == Karakter.GetChild(0) && kliknuta_namirnica) {
						hrani_govno = true;
					}
				}

			// Ends a potion drag: the animator restarts and other animations are allowed again. If
			// the potion was dropped on the character, one is used and saved and its effect runs.
			if(kliknuta_namirnica){
				kliknuta_namirnica = false;
                    Karakter.GetComponent<Kontroler_Animacije_Karaktera>().Ponovo_pokreni_animator();

                    Karakter.GetComponent<Kontroler_Animacije_Karaktera>().dozvoljeno_pustanje_animacija = true;
                if(hrani_govno){
                    hrani_govno = false;
					napici[indeks_aktivne_napici]--;
					PlayerPrefsX.SetIntArray ("napici", napici);
					Popio_Napitak(indeks_aktivne_napici);
						Karakter.GetComponent<Kontroler_Animacije_Karaktera>().Pusti_animaciju(34, true);
                }else{
                        Karakter.GetComponent<Kontroler_Animacije_Karaktera>().Pusti_Default_Animaciju();
                    }
                // The dragged child returns to its slot before the silent search. The search
                // starts at the same index, so the potion stays selected while its count is above
                // 0. Example: a count of 1 drops to 0, and the search moves on to the next stocked
                // slot or to 7.
                napici_Holder.GetChild (indeks_aktivne_napici).localPosition = reset_pozicija_napitaka;
				bool_za_zvuk = false;
				Proveri_napici(indeks_aktivne_napici, napici);
			}
			if(kliknut_sundjer){
                kliknut_sundjer = false;
                    dugme_Sundjer.GetChild(0).localPosition = reset_pozicija_sundjera;
                    Karakter.GetComponent<Kontroler_Animacije_Karaktera>().Ponovo_pokreni_animator();

                    Karakter.GetComponent<Kontroler_Animacije_Karaktera>().dozvoljeno_pustanje_animacija = true;

            // SendMessage calls UkljuciReachedLevel by name on LeveliGlavna's components, passing
            // 0.5.
            LeveliGlavna.SendMessage("UkljuciReachedLevel", 0.5f);
			}
		}

			if(kliknuta_namirnica){
            // The dragged potion follows the pointer's world x and y with z set to 0.
            napici_Holder.GetChild(indeks_aktivne_napici).localPosition = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);

            razlika_po_x = Mathf.Abs(napici_Holder.GetChild(indeks_aktivne_napici).position.x - Karakter.GetChild(0).transform.position.x);
            // The target point is 0.6 below the character's first child. Mouth level: both
            // distances under 0.5 give 0, under 0.65 give 1, under 0.8 give 2, and both over 0.8
            // give 3. Example: dx 0.3 and dy 0.55 give 1. If only one axis is over 0.8, the mouth
            // is left unchanged.
            razlika_po_y = Mathf.Abs(napici_Holder.GetChild(indeks_aktivne_napici).position.y - (Karakter.GetChild(0).transform.position.y - (0.5f + 0.1f)));
            Karakter.GetComponent<Kontroler_Animacije_Karaktera>().Zaustavi_Animacije();
                if (razlika_po_x < 0.50f && razlika_po_y < 0.50f)
                {
                    Karakter.GetComponent<Kontroler_Animacije_Karaktera>().Otvori_Usta(0);
                }
                else if (razlika_po_x < 0.65f && razlika_po_y < 0.65f)
                {
                    Karakter.GetComponent<Kontroler_Animacije_Karaktera>().Otvori_Usta(1);
                }
                else if (razlika_po_x < 0.8f && razlika_po_y < 0.8f)
                {
                    Karakter.GetComponent<Kontroler_Animacije_Karaktera>().Otvori_Usta(2);
                }
                else if (razlika_po_x > 0.8f && razlika_po_y > 0.8f)
                {
                    Karakter.GetComponent<Kontroler_Animacije_Karaktera>().Otvori_Usta(3);
                }
        }
        
        if (kliknut_sundjer) {
            dugme_Sundjer.GetChild(0).localPosition = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
            if(sapunica_bool){
				// Bubbles move 10% of the way toward the sponge each frame, so they trail behind
				// it.
				mehurici.transform.position = Vector3.Lerp(mehurici.transform.position, dugme_Sundjer.GetChild(0).transform.position, 0.1f);
				// Each time the sponge moves more than 0.2 from the last burst position, 2
				// particles are emitted and a sound plays.
				if((temp_pozicija - dugme_Sundjer.GetChild(0).localPosition).magnitude > razlika){
					temp_pozicija = dugme_Sundjer.GetChild(0).localPosition;
					mehurici.GetComponent<ParticleSystem>().Emit(2);
					Zvuci.mZvuci.Pusti_Zvuk_13();
				}
                // Adds bath energy (1, 1) at most once per 0.07 s, about 14 times a second while
                // scrubbing.
                if(vreme < Time.time)
                {
                    vreme = Time.time + 0.07f;
                    Kontroler_Energije.GetComponent<EnergyKontroler>().DodajEnergijuKupatilo(1, 1);
                }
            }
        }
		}

	/// <summary>
	/// Applies the effect of slot 0 to 6, then activates EfektiNapitaka[slot] at the origin. The
	/// array therefore needs an entry for each slot that can be drunk.
	/// </summary>
	void Popio_Napitak(int indeks_aktivnog){
		if(indeks_aktivnog == 6){
			Zvuci.mZvuci.Pusti_Zvuk_38();
			EnergyKontroler.bolestanJe = false;
            Karakter.GetComponent<Kontroler_Animacije_Karaktera>().DeAktiviraj_toplomer();
            Karakter.GetComponent<Kontroler_Animacije_Karaktera>().Pusti_Default_Animaciju();
            }else if(indeks_aktivnog == 5){
			Zvuci.mZvuci.Pusti_Zvuk_40();
			EnergyKontroler.bolestanJe = false;
            Karakter.GetComponent<Kontroler_Animacije_Karaktera>().DeAktiviraj_toplomer();
            Karakter.GetComponent<Kontroler_Animacije_Karaktera>().Pusti_Default_Animaciju();
            // Calls all four energy adders with (100, 2).
            Kontroler_Energije.GetComponent<EnergyKontroler>().DodajEnergijuKupatilo(100, 2);
			Kontroler_Energije.GetComponent<EnergyKontroler>().DodajEnergijuSpavanje(100, 2);
			Kontroler_Energije.GetComponent<EnergyKontroler>().DodajEnergijuDnevna(100, 2);
			Kontroler_Energije.GetComponent<EnergyKontroler>().DodajEnergijuKuhinja(100, 2);
			LeveliGlavna.SendMessage("UkljuciReachedLevel", 1f);
		}else if(indeks_aktivnog == 4){
			Zvuci.mZvuci.Pusti_Zvuk_35();
			LeveliGlavna.SendMessage("Povecaj_Govance");
		}else if(indeks_aktivnog == 3){
			Zvuci.mZvuci.Pusti_Zvuk_39();
			Kontroler_Energije.GetComponent<EnergyKontroler>().SmanjiEnergijuKuhinja(100);
		}else if(indeks_aktivnog == 2){
			EnergyKontroler.bolestanJe = false;
            Karakter.GetComponent<Kontroler_Animacije_Karaktera>().DeAktiviraj_toplomer();
            Karakter.GetComponent<Kontroler_Animacije_Karaktera>().Pusti_Default_Animaciju();
		}else if(indeks_aktivnog == 1){
			Zvuci.mZvuci.Pusti_Zvuk_37();
			Kontroler_Energije.GetComponent<EnergyKontroler>().DodajEnergijuSpavanje(100, 2);
			LeveliGlavna.SendMessage("UkljuciReachedLevel", 1f);
		}else if(indeks_aktivnog == 0){
			Zvuci.mZvuci.Pusti_Zvuk_36();
			// Stores the negated current level; level 3 stores -3.
			PlayerPrefs.SetInt ("napitak_za_povecavanje_ili_smanjivanje", -Leveli_Glavna.trenutni_nivo);
			LeveliGlavna.SendMessage("Setuj_Velicinu", Leveli_Glavna.trenutni_nivo);
        }
		
		EfektiNapitaka [indeks_aktivnog].Aktiviraj (new Vector3 (0, 0, 0));
	
		// Same inactivity-deadline push as in the sleep room, checked here only after a drink.
		if (!EnergyKontroler.spavaTrenutno) 
		{
			if (vreme_za_neaktivnost != 0 && Time.time > vreme_za_neaktivnost) 
			{
				Resetuj_vreme_za_neaktivnost();
			}
		}

	}

    public void Resetuj_vreme_za_neaktivnost()
    {
        vreme_za_neaktivnost = Time.time + granica_za_neaktivnost;
    }

	void Proveri_Broj_Ulazaka_U_Sobu(){
		// Stores 1 in "ulazak_u_zdravlje" only when nothing is stored; only then is
		// Aktiviraj_Ruku_I_Oblacic called.
		int broj_ulazaka_u_sobu = PlayerPrefs.GetInt("ulazak_u_zdravlje", 0);
		if(broj_ulazaka_u_sobu == 0){
			broj_ulazaka_u_sobu++;
			PlayerPrefs.SetInt("ulazak_u_zdravlje", broj_ulazaka_u_sobu);
			Aktiviraj_Ruku_I_Oblacic(broj_ulazaka_u_sobu);
		}
	}

	public void Aktiviraj_Ruku_I_Oblacic(int broj_ulazaka_u_sobu){
	}

	/// <summary>
	/// Unlike the sleep room, this hides the talk bubbles whenever Talk_bubbles is assigned, even
	/// on a first visit.
	/// </summary>
	public void Deaktiviraj_Bubbles(){
		if(Talk_bubbles != null){
            Talk_bubbles.GetComponent<Talk_bubbles>().Deaktiviraj_Sve();
        }
	}

    /// <summary>
    /// Ends a sponge drag without the animator restore or energy message that a mouse release
    /// performs.
    /// </summary>
    void ResetujSundjer()
    {

        kliknut_sundjer = false;
        dugme_Sundjer.GetChild(0).localPosition = reset_pozicija_sundjera;
    }
}
