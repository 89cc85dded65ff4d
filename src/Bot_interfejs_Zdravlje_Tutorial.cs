/*
 * Runs a tutorial screen's bottom panel where the player picks one of seven drink counts and drags
 * the shown drink onto the character, or drags a sponge over the character to raise the value read
 * through Get_Enerija_Zdravlje. Counts are loaded from PlayerPrefsX on enable and saved on
 * disable. In between, Proveri_napici and Proveri_napici_unazad pick which child of napici_Holder
 * to show, and Prikazi_namirnicu shows it. Update does everything from mouse input: a press
 * records what was hit, a release acts on a button only if it hits the same target, and flags set
 * on press drive the dragging each frame until release.
 */
using UnityEngine;


public class Bot_interfejs_Zdravlje_Tutorial : MonoBehaviour {
	
	public Transform Top_interfejs; 


	public Transform dugme_sledeci_item;
	
	public Transform dugme_prethodni_item;
	
	public Transform dugme_item; 
	
	public Transform dugme_kupovina_napitaka;
	
	public Transform dugme_Sundjer;
	
	public Transform mehurici; 
	
	public GameObject Ekran_Grad; 
	
	public TextMesh tekst_ispod_napici; 
	
	public Transform napici_Holder; 
	
	public Transform Kontroler_Energije; 
	
	public GameObject Tutorial_main; 
	
	
	/// <summary>
	/// True while a held sponge is over the character's first child; while set, the bubbles follow
	/// the sponge and the energy ticks run.
	/// </summary>
	private bool sapunica_bool = false; 
	
	
	/// <summary>
	/// Stock per drink, one slot for each napici_Holder child 0–6; replaced by the saved array in
	/// OnEnable.
	/// </summary>
	private int[] napici = new int[7]; 
	
	/// <summary>
	/// Slot of the drink on display. The value 7 means nothing is in stock: it shows child 7 with
	/// an empty label and blocks dragging. The value is -1 before the first search.
	/// </summary>
	private int indeks_aktivne_napici = -1; 
	
	/// <summary>
	/// Button hit by the last press; a release triggers a button only when it hits this same
	/// transform, so pressing and then dragging off cancels the click.
	/// </summary>
	private Transform temp_transform; 
	
	private Transform transform_koji_se_animira; 
	
	private bool pustena_animacija_dugmeta = false; 
	
	/// <summary>
	/// Local position the dragged drink snaps back to on release.
	/// </summary>
	private Vector3 reset_pozicija_napitaka = new Vector3(0f,-3.927f,0f); 

	/// <summary>
	/// Set while a drink is being dragged; it makes the drink follow the mouse each frame.
	/// </summary>
	private bool kliknuta_namirnica = false; 
	
	public Transform Karakter;
	 
	
	/// <summary>
	/// Set on release when the drag ends over the character, which is the only case that uses up a
	/// drink.
	/// </summary>
	private bool hrani_govno = false;
	
	private Vector3 reset_pozicija_sundjera = new Vector3(1.87f,-4f,0f); 
	
	/// <summary>
	/// Set while the sponge is dragged; enables bubble tracking, scrubbing and the health check on
	/// release.
	/// </summary>
	private bool kliknut_sundjer = false; 

	
	/// <summary>
	/// Sponge position at the last bubble emission, compared against razlika (0.2 units) so a new
	/// bubble comes only after enough movement.
	/// </summary>
	private Vector3 temp_pozicija = new Vector3 (0f,0f,0f); 
	
	private float razlika = 0.2f; 
	
	
	void Start () {
	
	}
	
	

	
	private void Otvori_Napitke()  {
		
		PlayerPrefs.SetInt("grad_ukljucen_start", 2); 
		
		
		Ekran_Grad.SetActive(true);  
		
	}
	
	
	void OnEnable () {
		
		Proveri_napici_Pocetak(); 
		
		transform.localPosition = new Vector3(0f,0f,-1f); 
	}
	

	void OnDisable() {
		PlayerPrefsX.SetIntArray("napici", napici); 
	}
	
	
	
	private void Proveri_napici_Pocetak()  {
		// Loads seven counts, defaulting to 0, then shows the first drink in stock searching from
		// slot 0.
		napici = PlayerPrefsX.GetIntArray("napici",0,7); 
		
		Proveri_napici(0, napici);  
	}
	
	
	/// <summary>
	/// Searches forward from pocetni_indeks for a drink in stock, wrapping to the start, and falls
	/// back to 7. With counts [0,0,3,0,0,1,0], a start of 3 finds 5. A start of 6 finds nothing up
	/// to the end, so the wrap scan of 0–5 finds 2.
	/// </summary>
	private void Proveri_napici(int pocetni_indeks, int[] napici)  {
		
		
		
		// A start past the end is clamped to Length, e.g. 8 after pressing next on slot 7; the
		// forward loop is then skipped and the wrap scan covers every slot.
		if(pocetni_indeks < 0)
			pocetni_indeks = 0; 
		
		else if( pocetni_indeks > napici.Length )
			pocetni_indeks = napici.Length; 
		
		
		bool nista_nisam_nasao = true; 
		
		
		for(int i = pocetni_indeks; i < napici.Length; i++) {
			
			if(napici[i] > 0){
				
				indeks_aktivne_napici = i;
				
				nista_nisam_nasao = false; 
				
				Prikazi_namirnicu(i) ; 
				
				break; 
				
			}
		}
		
		
		if(nista_nisam_nasao){
			for(int  j = 0; j < pocetni_indeks; j++){
				
				if(napici[j] > 0){
					
					indeks_aktivne_napici = j;
					
					nista_nisam_nasao = false; 
					
					Prikazi_namirnicu(j); 
					
					break; 
				}
				
			}
		}
		
		
		if(nista_nisam_nasao){
			
			indeks_aktivne_napici = 7; 
			
			Prikazi_namirnicu(indeks_aktivne_napici); 
		}
		
		
	}
	
	
	
	/// <summary>
	/// Mirror of Proveri_napici toward lower slots. With [0,0,3,0,0,1,0] and a start of 1, slots 1
	/// and 0 are empty, so the wrap scan from 6 down to 2 finds 5.
	/// </summary>
	private void Proveri_napici_unazad(int pocetni_indeks, int[] napici)  {
		
		
		// A start below zero, as when previous is pressed on slot 0, wraps to the last slot, 6.
		if(pocetni_indeks < 0)
			pocetni_indeks = napici.Length - 1; 
		
		else if( pocetni_indeks > napici.Length )
			pocetni_indeks = napici.Length; 
		
		
		bool nista_nisam_nasao = true; 
		
		
		for(int  i = pocetni_indeks; i >= 0; i--) {
			
			if(napici[i] > 0){
				
				indeks_aktivne_napici = i;
				
				nista_nisam_nasao = false; 
				
				Prikazi_namirnicu(i) ; 
				
				break; 
				
			}
		}
		
		
		
		if(nista_nisam_nasao){
			
			for(int j = napici.Length - 1; j > pocetni_indeks; j--){
				
				if(napici[j]> 0){
					
					indeks_aktivne_napici = j;
					
					nista_nisam_nasao = false; 
					
					Prikazi_namirnicu(j) ; 
					
					break; 
				}
				
			}
		}
		
		
		if(nista_nisam_nasao){
			
			indeks_aktivne_napici = 7; 
			
			Prikazi_namirnicu(indeks_aktivne_napici); 
		}
		
		
	}

	
	
	/// <summary>
	/// Hides every child of napici_Holder, then shows the one at indeks, so napici_Holder needs at
	/// least eight children.
	/// </summary>
	private void Prikazi_namirnicu(int  indeks)  {
		
		Deaktiviraj_Sve(); 
		
		if(indeks == 7) {
			tekst_ispod_napici.text = string.Empty;  
			
			napici_Holder.GetChild(indeks).gameObject.SetActive(true); 
			
		}
		
		else {
			napici_Holder.GetChild(indeks).gameObject.SetActive(true);
			
			// The label is the first nine characters of the child's name plus its count, so each
			// drink child's name needs at least nine characters or Substring throws.
			tekst_ispod_napici.text = napici_Holder.GetChild(indeks).gameObject.name.Substring(0,9)  + " ( " + napici[indeks] + " ) "; 
			
		}
	}
	
	
	
	private void Deaktiviraj_Sve()  {
		
		for(int i = 0; i < napici_Holder.childCount; i++){
			
			napici_Holder.GetChild(i).gameObject.SetActive(false) ; 
		}
	}
	
	
	
	private void Klik_na_dole_na_dugme(Transform dugme){
		
		transform_koji_se_animira = dugme;
		
	}
	
	
	/// <summary>
	/// Order matters: the held-button check runs first, then either the press or the release
	/// branch, then the per-frame drag updates that read the flags those branches set.
	/// </summary>
	void Update () {
		
        if (Input.GetMouseButton(0)) { 
			
			if(kliknut_sundjer){
				
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				
				RaycastHit hit;
				
				if(Physics.Raycast(ray, out hit))
				{
					
					// Bubbles switch on only when the sponge enters the character and off only
					// when it leaves, so they are repositioned once per crossing, not every frame.
					if(hit.transform == Karakter.GetChild(0)  && !sapunica_bool) {
						sapunica_bool = true; 
						
						mehurici.transform.position = Karakter.transform.position; 
						
					} 
					
					else if(hit.transform != Karakter.GetChild(0) && sapunica_bool) {
						sapunica_bool = false; 
						
						mehurici.transform.position = new Vector3(200,200,0); 
					}
				}
				
			}
			
		}
		
		
		
		if(Input.GetMouseButtonDown(0)) {
			
			// Cleared on each press so a release after pressing empty space triggers no button.
			temp_transform = null; 
			
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			RaycastHit hit;
			
			
			
			if(Physics.Raycast(ray, out hit))
			{
				
				if(hit.transform == dugme_kupovina_napitaka){
				
					temp_transform = dugme_kupovina_napitaka; 
					
					Klik_na_dole_na_dugme(dugme_kupovina_napitaka); 
				}
				
				else if(hit.transform == dugme_sledeci_item){
				
					
					temp_transform = dugme_sledeci_item; 
					
					Klik_na_dole_na_dugme(dugme_sledeci_item); 
				}
				
				else if(hit.transform == dugme_prethodni_item){
					
					temp_transform = dugme_prethodni_item; 
					
					Klik_na_dole_na_dugme(dugme_prethodni_item); 
				}
				
				else if(hit.transform == dugme_item && indeks_aktivne_napici != 7){
				
					// A drink drag starts only when a drink is shown (slot not 7); the character
					// goes to its default animation and further animations are blocked until
					// release.
					hrani_govno = false; 
					
					kliknuta_namirnica = true; 
					
					
					if(Karakter.gameObject.activeInHierarchy){
						Karakter.GetComponent<Kontroler_Animacije_Karaktera_Tutorial>().Pusti_Default_Animaciju(); 
						Karakter.GetComponent<Kontroler_Animacije_Karaktera_Tutorial>().dozvoljeno_pustanje_animacija = false; 
					}
				}
				
				
				else if(hit.transform == dugme_Sundjer){
					
					// Starts the sponge drag, with the same animation lock as a drink drag.
					kliknut_sundjer = true; 
					
					
					if(Karakter.gameObject.activeInHierarchy){
						Karakter.GetComponent<Kontroler_Animacije_Karaktera_Tutorial>().Pusti_Default_Animaciju(); 
						Karakter.GetComponent<Kontroler_Animacije_Karaktera_Tutorial>().dozvoljeno_pustanje_animacija = false; 
					}
					
					
				}

				
				
			}
		}
		
		
		
		
		//***************************** pustanje misa *******************/
		
        else if (Input.GetMouseButtonUp(0)) { 
			
			
			
			// Every release unlocks the character's animations, whatever was pressed.
			if(Karakter.gameObject.activeInHierarchy){
				Karakter.GetComponent<Kontroler_Animacije_Karaktera_Tutorial>().Pusti_Default_Animaciju(); 
				
				Karakter.GetComponent<Kontroler_Animacije_Karaktera_Tutorial>().dozvoljeno_pustanje_animacija = true; 
				
			}
			
			
			// Bubbles stop on every release, even if the sponge is still over the character.
			if(sapunica_bool) {
				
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
			
			
			if(Physics.Raycast(ray, out hit))
			{
				
				// Buttons act only when the release hits the same transform as the press.
				if(hit.transform == temp_transform ){
					
					if(hit.transform == dugme_kupovina_napitaka){
						
						PlayerPrefs.SetInt("grad_ukljucen_start", 2); 
						
						Otvori_Napitke(); 
						
						Top_interfejs.GetComponent<TopInterfejs>().Deaktiviraj_Sve_Sobe_i_Lika(); 
						
					}
					
					if(hit.transform == dugme_sledeci_item){
			
						Proveri_napici(indeks_aktivne_napici + 1, napici); 
					}
					
					if(hit.transform == dugme_prethodni_item){
						
						Proveri_napici_unazad(indeks_aktivne_napici - 1, napici); 
					}
				}
			
				
				
				// Feeding counts only if the drag ends over the character's first child.
				if(hit.transform == Karakter.GetChild(0) && kliknuta_namirnica){
					
					hrani_govno = true; 
				}
				
				
			}
			
			
			
			
			if(kliknuta_namirnica)
			{
				
				kliknuta_namirnica = false; 
				
				
				if(hrani_govno){
					
					hrani_govno = false; 
					
					napici[indeks_aktivne_napici] -= 1; 
					
				}
				
				// The drink returns to its rest position whether or not it was used.
				napici_Holder.GetChild(indeks_aktivne_napici).localPosition = reset_pozicija_napitaka; 
				
				// The search restarts at the same index, which keeps the same drink shown when its
				// count is still positive. Otherwise it moves on to the next drink that is in stock.
				Proveri_napici(indeks_aktivne_napici, napici);
				
				
				
				
			}
			
			
			
			if(kliknut_sundjer){
				
				kliknut_sundjer = false; 
				
				// The sponge returns to its rest spot. If health is already 90 or more, the
				// release sends Ocistio_Ga, a lower bar than the 100 needed while scrubbing.
				dugme_Sundjer.GetChild(0).localPosition = reset_pozicija_sundjera; 
				
				if(Kontroler_Energije.GetComponent<EnergyKontroler_Tutorial>().Get_Enerija_Zdravlje() >= 90){
					
					this.Tutorial_main.SendMessage("Ocistio_Ga"); 
				}
			}
		}
		
		
		
		
		//********* samo kad je kliknuta namirnica ovo sam pustam
		
		if(kliknuta_namirnica){
			
			// The drink follows the mouse: the cursor's world X and Y are written as the child's
			// local position at z 0.
			napici_Holder.GetChild(indeks_aktivne_napici).localPosition = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0f); 
			
		}
		
		
		
		if(kliknut_sundjer){
			
			dugme_Sundjer.GetChild(0).localPosition = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x,Camera.main.ScreenToWorldPoint(Input.mousePosition).y,0f); 
			
			
			if(sapunica_bool) {
				
				// Bubbles move 10% of the remaining distance toward the sponge each frame, so they
				// trail behind it.
				mehurici.transform.position = Vector3.Lerp(mehurici.transform.position, dugme_Sundjer.GetChild(0).position, 0.1f); 
				
				
				
				// One bubble and one sound per 0.2 units of sponge travel; holding still emits
				// nothing.
				if((temp_pozicija - dugme_Sundjer.GetChild(0).localPosition).magnitude > razlika){
					
					temp_pozicija = dugme_Sundjer.GetChild(0).localPosition; 
					
					mehurici.GetComponent<ParticleSystem>().Emit(1); 
					
					
					Zvuci.mZvuci.Pusti_Zvuk_13();  
				}
		
		
				
				
				// An energy tick every 0.07 s adds 5, capped at 100 by DodajEnergijuKupatilo. From
				// 50, ten ticks (about 0.7 s) reach 100 and send Ocistio_Ga. It is sent again on
				// each later tick while scrubbing continues at 100.
				if(vreme < Time.time){
					
					vreme = Time.time + 0.07f;
	
					
					Kontroler_Energije.GetComponent<EnergyKontroler_Tutorial>().DodajEnergijuKupatilo(5); 
	
					if(Kontroler_Energije.GetComponent<EnergyKontroler_Tutorial>().Get_Enerija_Zdravlje() >= 100){
						
						this.Tutorial_main.SendMessage("Ocistio_Ga"); 
						
					} 
					
					
					
				}
				
				
				
				
			}
			
			
		}
			
		
		 
		
	}
	
	
	/// <summary>
	/// Time before which no energy tick runs; starting at 0 makes the first tick immediate.
	/// </summary>
	private float vreme = 0; 
      

	
	
	
	
}
