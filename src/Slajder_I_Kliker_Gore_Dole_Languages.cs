/*
 * Drives a vertically dragged list of buttons with tap detection and snap-to-step settling. A
 * press on a child of parent_od_dugmica or on pozadina_za_kliktanje records the pointer. Small
 * movement keeps the press a tap, and larger movement drags objekat_koji_se_pomera along local y.
 * Update branches on bool_prst_dole (pointer held) and bool_prst_gore (released, still settling).
 * A tap over a button forwards its index to the parent, while a drag release computes a fling
 * speed and target that the settle branch decays, snaps to the korak grid and pulls back inside
 * levo_kraj..desno_kraj. Presses on dugme_ok and dugme_back bypass dragging and resolve on
 * release.
 */
using UnityEngine;

public class Slajder_I_Kliker_Gore_Dole_Languages : MonoBehaviour 
{
	//-----------------------------------------------------------------
	// DEKLARACIJA PROMENLJIVIH
	//-----------------------------------------------------------------
	
	// deklaracija objekata
	public Transform objekat_koji_se_pomera;
	/// <summary>
	/// Each direct child is a button reported by its index; its grandchild at child 0 of child 0 is
	/// the highlight lit while pressed.
	/// </summary>
	public Transform parent_od_dugmica;
	public Transform pozadina_za_kliktanje;
	
	// deklaracija boolean-ova
	bool pustena_animacija_dugmeta;
	/// <summary>
	/// Holds the OK or back button last pressed, set through Klik_na_dole_na_dugme.
	/// </summary>
	Transform transform_koji_se_animira;
	
	// deklaracija transformova
	public Transform dugme_ok;
	public Transform dugme_back;
	
	// deklaracija floatova
	float granicna_brzina = 2;
	/// <summary>
	/// True once the target has been snapped for the current release, so snapping runs at most
	/// once; cleared when a drag is released.
	/// </summary>
	bool prosao_kroz_petlju;
	/// <summary>
	/// korak is the spacing of snap points, and levo_kraj and desno_kraj are the lowest and highest
	/// rest values of local y, all set in Setuj_Vrednosti.
	/// </summary>
	float korak;
	float levo_kraj;
	float desno_kraj;
	float razlika_po_x;
	float razlika_po_y;
	/// <summary>
	/// Signed fling speed in local-y units; positive moves toward desno_kraj.
	/// </summary>
	float brzina_kretanja;
	
	/// <summary>
	/// Pointer held on the list versus released and settling; the settle branch clears
	/// bool_prst_gore when the object comes to rest.
	/// </summary>
	bool bool_prst_dole;
	bool bool_prst_gore;
	/// <summary>
	/// True while the press can still be a tap; leaving the granica_za_klik box on either axis
	/// clears it.
	/// </summary>
	bool potencijalni_klik;
	Vector3 pocetna_pozicija_misa;
	Vector3 trenutna_pozicija_misa;
	
	// pozicije koje definisu objekat 
	Vector3 pocetna_pozicija_objekta_koji_se_pomera;
	/// <summary>
	/// trenutna is the drag target, pocetna the object position at press, krajnja the point
	/// settling eases toward.
	/// </summary>
	Vector3 trenutna_pozicija_objekta_koji_se_pomera;
	Vector3 krajnja_pozicija_objekta_koji_se_pomera;
	
	// helper varijable
	Vector3 temp_pozicija_misa;
	Vector3 granica_pozicije;
	
	// deklaracija boolova
	bool prethodno_isao_na_desno = true;
	
	// Ovo je 'offset' pozicije pomeranja misa u odnosu na to da li je klik
	float granica_za_klik = 0.3f;
	
	//-----------------------------------------------------------------
	// KRAJ DEKLARACIJE PROMENLJIVIH
	//-----------------------------------------------------------------
	
	void Prst_Dole_Na_Dugme(int indeks){
		// Prikazi svetlo dole dugme
		parent_od_dugmica.GetChild (indeks).GetChild(0).GetChild(0).gameObject.SetActive(true);
	}
	/// <summary>
	/// Clears every button's highlight, so it needs no record of which one was lit.
	/// </summary>
	void Prst_Gore_Dugme(){
		// Ugasi sve svetlece elemente
		for (int i = 0; i < parent_od_dugmica.childCount; i++) {
			parent_od_dugmica.GetChild(i).GetChild(0).GetChild(0).gameObject.SetActive(false);
		}
	}
	public void Dugme_Selektovano(int indeks){
	}
	public void Deselektuj_Sve_Dugmice(){
	}
	void Klik_na_dole_na_dugme(Transform dugme){
		transform_koji_se_animira = dugme;
    }
	
	void Kliknuto_Dugme(int indeks_dugmeta){
		// The call goes to Kliknuto_dugme on the parent's GameObject, not on this one.
		this.transform.parent.SendMessage("Kliknuto_dugme", indeks_dugmeta);
	}
	void Kliknuto_OK(){
	}
	void Kliknuto_Back(){
	}
	
	void OnEnable(){
		// Each enable puts the list back at its start.
		Setuj_Vrednosti(30);
	}
	
	/// <summary>
	/// Grid 1.7 over 0 to 4: snap points counted up from levo_kraj are 0, 1.7, 3.4, and those
	/// counted down from desno_kraj are 4, 2.3, 0.6.
	/// </summary>
	void Setuj_Vrednosti(int broj_elemenata){
		korak = 1.7f;
		levo_kraj = 0f;
		desno_kraj = 4f;
		
		// Only y is reset; the three stored positions copy the result so the first drag or settle
		// starts from rest.
		objekat_koji_se_pomera.localPosition = new Vector3(objekat_koji_se_pomera.localPosition.x,levo_kraj,objekat_koji_se_pomera.localPosition.z);
		trenutna_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x,objekat_koji_se_pomera.localPosition.y,objekat_koji_se_pomera.localPosition.z);
		pocetna_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x,objekat_koji_se_pomera.localPosition.y,objekat_koji_se_pomera.localPosition.z);
		krajnja_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x,objekat_koji_se_pomera.localPosition.y,objekat_koji_se_pomera.localPosition.z);
	}
	
	void Update (){
		
		// One branch runs per frame: press, release, held (drag), or settling.
		if (Input.GetMouseButtonDown (0)) {
			
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            RaycastHit objekat_na_koji_je_kliknut;

            if (Physics.Raycast(ray, out objekat_na_koji_je_kliknut))
            {
	
				// The extra pass at i == childCount tests the background once, after all buttons.
				for (int i = 0; i < parent_od_dugmica.childCount + 1; i++) {
					
					if(i < parent_od_dugmica.childCount){
						// Provera za svaki dugmic pojedinacno
						if(objekat_na_koji_je_kliknut.transform == parent_od_dugmica.GetChild(i)){
							
							// During settling the press neither sets potencijalni_klik nor lights
							// the button, but it still takes over the drag.
							if(!bool_prst_gore){
								potencijalni_klik = true;
								Prst_Dole_Na_Dugme(i);
							}
							
							// Pointer and object are recorded at the press so later frames move
							// the object by the pointer's offset from here.
							bool_prst_dole = true;
							bool_prst_gore = false;
                            
							// Uzmi konkretne pozicije
                            pocetna_pozicija_misa = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                            trenutna_pozicija_misa = pocetna_pozicija_misa;
							
							// Uzmi konkretne pozicije
							trenutna_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
							pocetna_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
							
							razlika_po_x = 0;
							razlika_po_y = 0;
						}
					}else if(objekat_na_koji_je_kliknut.transform == pozadina_za_kliktanje){
						if(!bool_prst_gore){
							potencijalni_klik = true;
						}
						
						bool_prst_dole = true;
						bool_prst_gore = false;
                        
						// Uzmi konkretne pozicije
                        pocetna_pozicija_misa = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                        trenutna_pozicija_misa = pocetna_pozicija_misa;
						
						// Uzmi konkretne pozicije
						trenutna_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
						pocetna_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
						
						razlika_po_x = 0;
						razlika_po_y = 0;
					}
				}
				
				
				// OK and back set only potencijalni_klik and start no drag, so their release goes
				// to the last button-up branch.
				if(objekat_na_koji_je_kliknut.transform == dugme_ok){
					potencijalni_klik = true;
					Klik_na_dole_na_dugme(dugme_ok);
				}else if(objekat_na_koji_je_kliknut.transform == dugme_back){
					potencijalni_klik = true;
					Klik_na_dole_na_dugme(dugme_back);
				}
			}
		}	// Input.GetMouseButtonDown (0)
		// Ovde otpustas dugme/prst
		else if(Input.GetMouseButtonUp (0)){
			// Highlights clear on every release, whether it ends a tap, a drag or nothing.
			Prst_Gore_Dugme();
			
			if(pustena_animacija_dugmeta){
				transform_koji_se_animira.GetComponent<Animation>()["Bounce3"].time = 0;
				transform_koji_se_animira.GetComponent<Animation>().Play("Bounce3");
				pustena_animacija_dugmeta = false;
			}
			
			// The ray is cast again at the release point, so a button is reported only if the
			// pointer is still over it; bool_prst_gore then lets settling ease the object to its
			// target.
			if(bool_prst_dole && potencijalni_klik){
				bool_prst_dole = false;
				bool_prst_gore = true;
				
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit objekat_na_koji_je_kliknut;
                if (Physics.Raycast(ray, out objekat_na_koji_je_kliknut)){		
					
					for (int i = 0; i < parent_od_dugmica.childCount; i++) {
						
						if(i < parent_od_dugmica.childCount){
							// Provera za svaki dugmic pojedinacno
							if(objekat_na_koji_je_kliknut.transform == parent_od_dugmica.GetChild(i)){
								Kliknuto_Dugme(i);
							}							
						}
						
					}	
					
				}
				
				
				
			}else if(bool_prst_dole){	// samo se vrti
				
				prosao_kroz_petlju = false;
				// The object lags the drag target because it closes only 20% of the gap per frame,
				// and that lag sets the speed. Example: target 2.0, object 1.9, deltaTime 0.02
				// gives 0.05*0.1/0.02 = 0.25.
				brzina_kretanja = 0.05f*(trenutna_pozicija_objekta_koji_se_pomera.y - objekat_koji_se_pomera.localPosition.y)/Time.deltaTime;
				bool_prst_dole = false;
				bool_prst_gore = true;
				
				// Past an end the target becomes that end and the speed is ±0.1 pointing back
				// inside. Snapping is then skipped because the target is not strictly inside, and
				// the rest rule finishes the return.
				if(objekat_koji_se_pomera.localPosition.y < levo_kraj){
					krajnja_pozicija_objekta_koji_se_pomera.y = levo_kraj;
					brzina_kretanja = 0.1f;
				}else if(objekat_koji_se_pomera.localPosition.y > desno_kraj){
					krajnja_pozicija_objekta_koji_se_pomera.y = desno_kraj;
					brzina_kretanja = -0.1f;
				}else{
					// Inside the range the speed pushes the target on, e.g. y 2.0 with speed 0.25
					// aims at 2.25.
					krajnja_pozicija_objekta_koji_se_pomera.y=objekat_koji_se_pomera.localPosition.y+brzina_kretanja;
				}
				
				// Postavljanje bool-ova
				if(brzina_kretanja > 0){
					// The last nonzero direction is kept so a zero-speed release still snaps the
					// way the list last moved.
					prethodno_isao_na_desno = false;
				}else if(brzina_kretanja < 0){
					prethodno_isao_na_desno = true;
				}
				
			}else if(potencijalni_klik){
				// Reached when no drag started but potencijalni_klik is set, as after pressing OK
				// or back; only the button under the release point fires.
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit objekat_na_koji_je_kliknut;
                if (Physics.Raycast(ray, out objekat_na_koji_je_kliknut)){		
					if(objekat_na_koji_je_kliknut.transform == dugme_ok){
						Kliknuto_OK();
					}else if(objekat_na_koji_je_kliknut.transform == dugme_back){
						Kliknuto_Back();
					}
				}
			}
		}
		// Presao sa prsta, ali nije jos otpustio
		else if(bool_prst_dole){
			
			// Offsets are in world units from the press point, so granica_za_klik 0.3 is a world
			// distance.
			trenutna_pozicija_misa = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			
			// Postavljanje razlike puta
			razlika_po_x = trenutna_pozicija_misa.x - pocetna_pozicija_misa.x;
			razlika_po_y = trenutna_pozicija_misa.y - pocetna_pozicija_misa.y;
			
			if(potencijalni_klik){
				// Moving past 0.3 on either axis, e.g. x offset 0.35, ends the tap for this press
				// and turns the highlight off; smaller moves leave the list still.
				if((razlika_po_x > granica_za_klik) || (razlika_po_x < -granica_za_klik) || (razlika_po_y > granica_za_klik) || (razlika_po_y < -granica_za_klik)){
					potencijalni_klik = false;
					Prst_Gore_Dugme();
				}
			}
			
			if(!potencijalni_klik){
				// Pomeranje (smer osa je uradjena preko eksperimentisanja sa razlikama)
				trenutna_pozicija_objekta_koji_se_pomera.y = razlika_po_y+pocetna_pozicija_objekta_koji_se_pomera.y;
				
				// Targets up to 1.25 beyond an end pass unchanged, while farther ones fall back to
				// 1 beyond; with levo_kraj 0, -1.2 stays but -1.4 becomes -1.
				if(trenutna_pozicija_objekta_koji_se_pomera.y < levo_kraj-1.25f){
					trenutna_pozicija_objekta_koji_se_pomera.y = levo_kraj-1;
				}
				if(trenutna_pozicija_objekta_koji_se_pomera.y > desno_kraj+1.25f){
					trenutna_pozicija_objekta_koji_se_pomera.y = desno_kraj+1;
				}
				
				// Ovde se oblikuje taj efekat guma. Za pomeranje pomeram razliku, a za vracanje vracam po pocetnoj poziciji
				objekat_koji_se_pomera.localPosition = Vector3.Lerp(objekat_koji_se_pomera.localPosition,trenutna_pozicija_objekta_koji_se_pomera, 0.2f);
			}

		} else if(bool_prst_gore){	// Apsolutno bi trebalo da bude prst_gore
			
			// Speed loses 10% per frame: from 1.5 it takes 22 frames to fall below 0.15
			// (1.5*0.9^22 ≈ 0.148).
			brzina_kretanja = Mathf.Lerp(brzina_kretanja, 0, 0.1f);
			
			// The object closes 17% of the gap each frame and only lands exactly when the rest
			// branch copies the target in.
			objekat_koji_se_pomera.localPosition = Vector3.Lerp(objekat_koji_se_pomera.localPosition,krajnja_pozicija_objekta_koji_se_pomera, 0.17f);
			
			
			// Snapping waits until the speed is under granicna_brzina, runs once per release, and
			// only for targets strictly between the ends.
			if(Mathf.Abs(brzina_kretanja) < granicna_brzina && !prosao_kroz_petlju && krajnja_pozicija_objekta_koji_se_pomera.y > levo_kraj && krajnja_pozicija_objekta_koji_se_pomera.y < desno_kraj){
				
				// The speed's sign picks the snap. Positive rounds the target up to levo_kraj +
				// i*korak, and negative rounds it down to desno_kraj - i*korak; target 2.5 becomes
				// 3.4 up or 2.3 down.
				if(Mathf.Abs(brzina_kretanja) > 0.2f){
					int i = 0;
					if(brzina_kretanja > 0){
						for(;krajnja_pozicija_objekta_koji_se_pomera.y>(levo_kraj+i*korak);i++){
						}
		
						krajnja_pozicija_objekta_koji_se_pomera.y = i*korak+levo_kraj;
						prosao_kroz_petlju = true;
					}else if(brzina_kretanja < 0){
						for(;krajnja_pozicija_objekta_koji_se_pomera.y < (desno_kraj-i*korak);i++){
							
						}

						krajnja_pozicija_objekta_koji_se_pomera.y = desno_kraj-i*korak;
						prosao_kroz_petlju = true;
					}
				}else{
					// Near-zero speed uses the remembered direction, and is reset to ±1.5 so the
					// rest branch waits about 22 frames while the object eases onto the snap
					// point.
					int i = 0;
					if(brzina_kretanja > 0 || (brzina_kretanja == 0 && !prethodno_isao_na_desno)){
						brzina_kretanja = 1.5f;
						for(;krajnja_pozicija_objekta_koji_se_pomera.y>(levo_kraj+(i)*korak);i++){
						}
						
						krajnja_pozicija_objekta_koji_se_pomera.y = i*korak+levo_kraj;
						prosao_kroz_petlju = true;
					}else if(brzina_kretanja < 0 || (brzina_kretanja == 0 && prethodno_isao_na_desno)){
						brzina_kretanja = -1.5f;
						for(;krajnja_pozicija_objekta_koji_se_pomera.y < (desno_kraj-i*korak);i++){
							
						}
						
						krajnja_pozicija_objekta_koji_se_pomera.y = desno_kraj-i*korak;
						prosao_kroz_petlju = true;
					}
				}
			}else if(Mathf.Abs(brzina_kretanja) < 0.15f){
				// When slow, an object more than 0.001 outside an end gets that end as target and
				// keeps easing; otherwise settling stops and the object jumps onto the target.
				if(objekat_koji_se_pomera.localPosition.y < levo_kraj - 0.001f){
					krajnja_pozicija_objekta_koji_se_pomera.y = levo_kraj;
				}else if(objekat_koji_se_pomera.localPosition.y > desno_kraj + 0.001f){
					krajnja_pozicija_objekta_koji_se_pomera.y = desno_kraj;
				}else{
					brzina_kretanja = 0;
					bool_prst_gore = false;
					
					// The target is held to the ends; a slow release near an end can aim past it.
					krajnja_pozicija_objekta_koji_se_pomera.y = Mathf.Clamp(krajnja_pozicija_objekta_koji_se_pomera.y, levo_kraj, desno_kraj);
					if(objekat_koji_se_pomera.localPosition != krajnja_pozicija_objekta_koji_se_pomera){
						objekat_koji_se_pomera.localPosition = krajnja_pozicija_objekta_koji_se_pomera;
					}
				}
			}
			
			// Ovo je da ne bi isao u drzacu za papir
			if(objekat_koji_se_pomera.localPosition.y > desno_kraj + 2){
				// Hard stop 2 units past an end: the object is placed there, keeping x and z from
				// the press, and the target is reset to the end.
				trenutna_pozicija_objekta_koji_se_pomera.y=desno_kraj+2;
				objekat_koji_se_pomera.localPosition = trenutna_pozicija_objekta_koji_se_pomera;
				krajnja_pozicija_objekta_koji_se_pomera.y = desno_kraj;
			}else if(objekat_koji_se_pomera.localPosition.y < levo_kraj - 2){
				trenutna_pozicija_objekta_koji_se_pomera.y=levo_kraj-2;
				objekat_koji_se_pomera.localPosition = trenutna_pozicija_objekta_koji_se_pomera;
				krajnja_pozicija_objekta_koji_se_pomera.y = levo_kraj;
			}
			
		}
	}

}
