/*
 * Runs the bottom controls of the sleep room. On enable it sets the light and the character's
 * animation from the static flags on EnergyKontroler. Taps use two raycasts: one on press records
 * the hit button, and one on release acts only if it hits that same button. The light button
 * toggles the dark overlay, which also puts the pet to sleep through Spavanjac or wakes it through
 * Budjenje. Both methods write EnergyKontroler.spavaTrenutno, a static flag shared with other
 * classes. The radio button shows the Songs object.
 */
using UnityEngine;
using System.Collections;

public class Bot_interfejs_Spavaca: MonoBehaviour{

	public Transform Top_interfejs;
	public Transform Karakter_Animacije;

	public Transform dugme_svetlo;
	public Transform dugme_radio;

	public GameObject Dugme_Next;
	public GameObject Dugme_Prev;

	public GameObject[] aktivni_dugmici;

	public GameObject mrak;

	public Transform KontrolerEnergije;

	public GameObject partikli_spavanje;

	public Transform Think_bubbles;

	public GameObject Songs;

	/// <summary>
	/// The button hit on mouse press; release actions fire only when the release ray hits this same
	/// transform.
	/// </summary>
	Transform temp_transform;

	Transform transform_koji_se_animira;
	bool pustena_animacija_dugmeta;

	float vreme_za_neaktivnost;
	/// <summary>
	/// Seconds added to Time.time when the inactivity deadline is reset.
	/// </summary>
	float granica_za_neaktivnost = 5f;

	int broj_ulazaka_u_sobu;

	public Transform Talk_bubbles;

	bool ukljuceno_svetlo = true;
	/// <summary>
	/// True only while OnEnable runs, so Togluj_Svetlo skips the light-on sound during setup.
	/// </summary>
	bool pocetak = true;

		void OnEnable(){
			// This runs before Proveri_Broj_Ulazaka_U_Sobu, so on a first visit the stored count
			// is still 0 and the talk bubbles stay up.
			Deaktiviraj_Bubbles ();
			pocetak = true;
			Resetuj_vreme_za_neaktivnost ();
			Proveri_Broj_Ulazaka_U_Sobu ();
			// z = -1 places the panel in front of objects at z = 0.
			transform.localPosition = new Vector3(0,0,-1);
			Karakter_Animacije.gameObject.SetActive(true);
			if(EnergyKontroler.spavaTrenutno == false){
				// Set to false so Togluj_Svetlo takes its light-on branch: it hides mrak, flips
				// the flag to true and calls Budjenje to choose the wake animation.
				ukljuceno_svetlo = false;
				Togluj_Svetlo();
				Karakter_Animacije.GetComponent<Kontroler_Animacije_Karaktera>().Pusti_Default_Animaciju();
			}else{
				// Asleep: the room stays dark. With the sleep energy already full Spavanjac is
				// not called again, so the sleep animation and particles are not restarted.
				ukljuceno_svetlo = false;
				mrak.SetActive(true);
				if(EnergyKontroler.napunio_energiju_spavanja){
					Debug.Log("ovdeeeee");
					Karakter_Animacije.GetComponent<Kontroler_Animacije_Karaktera>().Pusti_Default_Animaciju();
				}else{
					Spavanjac ();
				}
			}
			Aktiviraj_dugme ();
			pocetak = false;
		}

		/// <summary>
		/// Hides every entry and then shows only the first, so the array needs at least one element
		/// or index 0 throws.
		/// </summary>
		void Aktiviraj_dugme(){
			for (int i = 0; i < aktivni_dugmici.Length; i++) {
				aktivni_dugmici[i].SetActive(false);
			}
			aktivni_dugmici [0].SetActive (true);
		}

		void OnDisable(){
		}

		void Klik_na_dole_na_dugme(Transform dugme){
			transform_koji_se_animira = dugme;
		}

		/// <summary>
		/// Turning the light off darkens the room, plays a sound and starts sleep unless sleep
		/// energy is exactly 100. Turning it on plays Zvuk_30 if the pet slept with energy under
		/// 100, or Zvuk_29 if it slept with full energy. Zvuk_21 follows outside setup, and
		/// Budjenje runs in both cases.
		/// </summary>
		void Togluj_Svetlo(){
			if (ukljuceno_svetlo) {
				ukljuceno_svetlo = false;
				mrak.SetActive(true);
                Zvuci.mZvuci.Pusti_Zvuk_20();
                // Exact comparison: 99 still starts sleep, while 100 leaves the room dark without
                // sleeping.
                if (KontrolerEnergije.GetComponent<EnergyKontroler>().Get_Enerija_Spavaca() != 100)
                {
                    Spavanjac();
                }
			} else {
                if (EnergyKontroler.spavaTrenutno && KontrolerEnergije.GetComponent<EnergyKontroler>().Get_Enerija_Spavaca() != 100)
                {
                    Zvuci.mZvuci.Pusti_Zvuk_30();
                }
                else if (EnergyKontroler.spavaTrenutno)
                {
                    Zvuci.mZvuci.Pusti_Zvuk_29();
                }
                if (!pocetak)
                {
                    Zvuci.mZvuci.Pusti_Zvuk_21();
                }
				ukljuceno_svetlo = true;
				mrak.SetActive(false);
				Budjenje ();
			}
		}

		/// <summary>
		/// Sleep disables the room-switch colliders so the player cannot leave while the pet
		/// sleeps; Budjenje, or a room change that wakes the pet (TopInterfejs), turns them back on.
		/// </summary>
		public void Spavanjac(){
			Debug.Log ("Spavanjac!");
			Dugme_Next.GetComponent<BoxCollider> ().enabled = false;
			Dugme_Prev.GetComponent<BoxCollider> ().enabled = false;
			// The animator is enabled before setting IndeksAnim, so state 30 plays even if the
			// animator had been switched off.
			Karakter_Animacije.GetComponent<Kontroler_Animacije_Karaktera>().avatarAnimator.enabled = true;
            Karakter_Animacije.GetComponent<Kontroler_Animacije_Karaktera>().avatarAnimator.SetInteger("IndeksAnim", 30);
            Zvuci.mZvuci.Pusti_Zvuk_27();
			EnergyKontroler.spavaTrenutno = true;
			partikli_spavanje.SetActive(true);
			Think_bubbles.GetComponent<Think_bubbles>().Deaktiviraj_sve();
		}

		/// <summary>
		/// Re-enables room switching and clears the sleep flag. It then picks the first true flag
		/// in the order bolestanJe (7), gladanJe (32), umoranJe (2), smorenJe (31), and uses 0 if
		/// none is set. Each branch also resets the first child's scale to 1.
		/// </summary>
		public void Budjenje(){
			Debug.Log ("Budjenje!");
			Dugme_Next.GetComponent<BoxCollider> ().enabled = true;
			Dugme_Prev.GetComponent<BoxCollider> ().enabled = true;
			EnergyKontroler.spavaTrenutno = false;
			partikli_spavanje.SetActive(false);
			if(EnergyKontroler.bolestanJe){
                transform.GetChild(0).transform.localScale = new Vector3(1, 1, 1);
                Karakter_Animacije.GetComponent<Kontroler_Animacije_Karaktera>().avatarAnimator.SetInteger("IndeksAnim", 7);
			}else if(EnergyKontroler.gladanJe){
                transform.GetChild(0).transform.localScale = new Vector3(1, 1, 1);
                Karakter_Animacije.GetComponent<Kontroler_Animacije_Karaktera>().avatarAnimator.SetInteger("IndeksAnim", 32);
            }else if(EnergyKontroler.umoranJe){
                transform.GetChild(0).transform.localScale = new Vector3(1, 1, 1);
                Karakter_Animacije.GetComponent<Kontroler_Animacije_Karaktera>().avatarAnimator.SetInteger("IndeksAnim", 2);
            }
            else if (EnergyKontroler.smorenJe) {
                transform.GetChild(0).transform.localScale = new Vector3(1, 1, 1);
                Karakter_Animacije.GetComponent<Kontroler_Animacije_Karaktera>().avatarAnimator.SetInteger("IndeksAnim", 31);
            } else {
                transform.GetChild(0).transform.localScale = new Vector3(1, 1, 1);
                Karakter_Animacije.GetComponent<Kontroler_Animacije_Karaktera>().avatarAnimator.SetInteger("IndeksAnim", 0);
            }
		}
		void Update(){
			if (Input.GetMouseButtonDown (0)) {
				// Cleared on each press so a press on empty space can't reuse the previous press's
				// button on release.
				temp_transform = null;
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
			if (Physics.Raycast (ray, out hit)) {
                    if (hit.transform == dugme_svetlo)
                    {
                        temp_transform = dugme_svetlo;
                        Klik_na_dole_na_dugme(dugme_svetlo);
                    }
                    else if (hit.transform == dugme_radio)
                    {
                        temp_transform = dugme_radio;
                        Klik_na_dole_na_dugme(dugme_radio);
                    }
                    else if (hit.transform == mrak.transform.GetChild(0).transform)
                    {
                        // The overlay's first child is recorded as a press target, but releasing
                        // on it does nothing.
                        temp_transform = mrak.transform.GetChild(0).transform;
                    }
			}
			}else if(Input.GetMouseButtonUp(0)){

				if(pustena_animacija_dugmeta){
					transform_koji_se_animira.GetComponent<Animation>()["Bounce3"].time = 0;
					transform_koji_se_animira.GetComponent<Animation>().Play("Bounce3");
					pustena_animacija_dugmeta = false;
				}

				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				if (Physics.Raycast (ray, out hit)) {
					if (hit.transform == temp_transform) {
                        if (hit.transform == dugme_svetlo)
                        {
                            // The interstitial is requested only when the light is on, so only
                            // taps that turn it off show it.
                            if (ukljuceno_svetlo)
                            {
                                Debug.Log("Reklama spavanje!");
                                Adtools_3.showInterstitial("Reklama lampa");
                            }
                            Togluj_Svetlo();
                        }
                        else if (hit.transform == dugme_radio)
                        {
                            Songs.SetActive(true);
                            Debug.Log("Kliknut radio");
                        }
                        else if (hit.transform == mrak.transform.GetChild(0).transform)
                        {

                        }
					}
				}
		}

		if (!EnergyKontroler.spavaTrenutno) 
		{
			// While the pet is awake, a passed deadline is pushed 5 s further ahead. A value of 0
			// means no deadline is set.
			if (vreme_za_neaktivnost != 0 && Time.time > vreme_za_neaktivnost) 
			{
				Resetuj_vreme_za_neaktivnost();
			}
		}

		}

		IEnumerator CekajReklamu() 
		{
			if(!ukljuceno_svetlo){
			}
			yield return new WaitForSeconds(1.0f);
		}

		public void Resetuj_vreme_za_neaktivnost() 
		{
			// Example: Time.time 12.0 gives a deadline of 17.0.
			vreme_za_neaktivnost = Time.time + granica_za_neaktivnost;
		}

		/// <summary>
		/// Stores 1 in "ulazak_u_spavacu" only when nothing is stored, so the saved count goes from
		/// 0 to 1 once and then stays there.
		/// </summary>
		void Proveri_Broj_Ulazaka_U_Sobu(){
			broj_ulazaka_u_sobu = PlayerPrefs.GetInt("ulazak_u_spavacu", 0);
			if(broj_ulazaka_u_sobu == 0){
				broj_ulazaka_u_sobu++;
				PlayerPrefs.SetInt("ulazak_u_spavacu", broj_ulazaka_u_sobu);
			}
		}

		/// <summary>
		/// The parameter hides the field of the same name. A value of 1 shows talk bubble set 3,
		/// and any other value hides all bubbles.
		/// </summary>
		public void Aktiviraj_Ruku_I_Oblacic(int broj_ulazaka_u_sobu){
			if(broj_ulazaka_u_sobu == 1){
				Talk_bubbles.GetComponent<Talk_bubbles>().Aktiviraj_talk_bubbles(3);
			}else{
				Talk_bubbles.GetComponent<Talk_bubbles>().Deaktiviraj_Sve();
			}
		}

		public void Deaktiviraj_Bubbles(){
			if(Talk_bubbles != null){
				// A stored count of 0 means a first visit, where the talk bubbles are left up;
				// Talk_bubbles may be unassigned.
				if(PlayerPrefs.GetInt("ulazak_u_spavacu", 0) != 0){
				Talk_bubbles.GetComponent<Talk_bubbles>().Deaktiviraj_Sve();
				}
			}
		}
}
