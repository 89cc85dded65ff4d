/*
 * Lets the player edit the character name with the on-screen keyboard. Enabling loads the saved
 * name, picks a length limit from Podesavanja.varijanta_aspect_ratia and opens the keyboard at
 * once. Update polls the keyboard every 0.1 s of real time, copies its text into the TextMesh and
 * the "ime_karaktera_" key, moves a cursor after the text, and raises the parent while the
 * keyboard is open. Edit opens or closes the keyboard, while close and later hide the parent.
 * Disabling restores the default name if it is empty, closes the keyboard and shows
 * Try_these_dijalog.
 */
using UnityEngine;

public class Upis_Imena : MonoBehaviour {
	
	public Transform dugme_close;
	public Transform dugme_edit;
	public Transform dugme_later;
	public Transform TopInterfejs;
	public GameObject Try_these_dijalog;
	
	/// <summary>
	/// Runs whenever the parent is hidden. An empty stored name becomes "Princess", and the
	/// keyboard is closed only if it exists and is still open, because UgasiTastaturu uses keyboard
	/// directly.
	/// </summary>
	void OnDisable(){
		PlayerPrefs.SetInt("ulazak_u_dnevnu", 1);
		string ime_kar_ = PlayerPrefs.GetString("ime_karaktera_" , "Princess");
		if(ime_kar_.Length==0){
			PlayerPrefs.SetString("ime_karaktera_",  "Princess");
		}
		
		if(keyboard!=null && keyboard.active){
			UgasiTastaturu();
		}
		
		Try_these_dijalog.SetActive(true);
	}
	
	TouchScreenKeyboard keyboard;
	public TextMesh ime_karaktera_tekst;
	
	public GameObject Kursor;
	private Vector3 pozicija_kursora = new Vector3(0,0,0);
	private Vector3 lokalna_pozicija_kursora = new Vector3(0,0,0);
	
	private string pom = string.Empty;
	
	private Transform temp_transform;
	
	string ime_kar = string.Empty;
	int max_duzina = 10;
	/// <summary>
	/// Raises the parent to y 2, opens the keyboard pre-filled with the saved name (default
	/// "Princess"), and snaps the cursor to the text position while keeping the z recorded in
	/// OnEnable.
	/// </summary>
	void Kliknuto_dugme(){
				base.transform.parent.localPosition = new Vector3(0, 2, 0);
				pom = PlayerPrefs.GetString("ime_karaktera_" , "Princess");
				TouchScreenKeyboard.hideInput = true;
				keyboard = TouchScreenKeyboard.Open(pom, TouchScreenKeyboardType.Default);
				if(!keyboard.active){
					Debug.Log("aktivira keyboardddddddddddd");
					keyboard.active = true;
					base.transform.parent.localPosition = new Vector3(0, 2, 0);
					}
					Vector3 temp_v3 = ime_karaktera_tekst.transform.position;
					Kursor.transform.position = new Vector3(temp_v3.x, temp_v3.y, pozicija_kursora.z);
	}
	
	private Vector2 _bounds_old = new Vector2(0,0);
	/// <summary>
	/// The text bounds and the cursor's world and local positions are recorded before
	/// Kliknuto_dugme moves the cursor. Update and UgasiTastaturu use these as reference points.
	/// </summary>
	void OnEnable(){
		_bounds_old = ime_karaktera_tekst.GetComponent<Renderer>().bounds.size;
		pozicija_kursora = Kursor.transform.position;
		lokalna_pozicija_kursora = Kursor.transform.localPosition;
		Camera.main.backgroundColor = Color.black;
		
		if(PlayerPrefs.GetInt("tutorial_upravo_zavrsen" , 0) == 2){
			PlayerPrefs.SetInt("tutorial_upravo_zavrsen", 3);
		}
		
		ime_kar = PlayerPrefs.GetString("ime_karaktera_" , "Princess");
		ime_karaktera_tekst.text = ime_kar;
		
		// Variants 3 to 5 allow longer names; any other variant keeps the previous value, which
		// starts at 10.
		if(Podesavanja.varijanta_aspect_ratia == 1){
			max_duzina = 10;
		}
		if(Podesavanja.varijanta_aspect_ratia == 2){
			max_duzina = 10;
		}
		if(Podesavanja.varijanta_aspect_ratia == 3){
			max_duzina = 11;
		}
		if(Podesavanja.varijanta_aspect_ratia == 4){
			max_duzina = 11;
		}
		if(Podesavanja.varijanta_aspect_ratia == 5){
			max_duzina = 13;
		}
		
		Kliknuto_dugme();
	}
	
	/// <summary>
	/// Lowers the parent to y 0, returns the cursor to its recorded local position and hides it,
	/// then closes the keyboard. keyboard must not be null here.
	/// </summary>
	public void UgasiTastaturu(){
		base.transform.parent.localPosition = new Vector3(0, 0, 0);
		Kursor.SetActive(false);
		Kursor.transform.localPosition = lokalna_pozicija_kursora;
		Kursor.SetActive(false);
		keyboard.active = false;
	}
	
	private string temp = string.Empty;
	private float Vreme=0;
	void Update(){
		// realtimeSinceStartup is unaffected by Time.timeScale, so this throttle still works when
		// the game is paused.
		if(Time.realtimeSinceStartup - Vreme >0.1f){
			if(keyboard!=null && keyboard.active){
				Vreme = Time.realtimeSinceStartup;
				if(keyboard.text.Length != 0){
					// Text at or above max_duzina is not copied, so the label and the saved name
					// keep the last shorter value. For example, with max_duzina 10 a 10-character
					// entry is ignored and the 9-character one stays.
					if(keyboard.text.Length < max_duzina){
						Vector2 temp_vector = ime_karaktera_tekst.GetComponent<Renderer>().bounds.size;
						Vector3 temp_pozicija = ime_karaktera_tekst.transform.position;
						// x = text x + half the current width + 0.05; y = text y + current height
						// - half the height recorded in OnEnable.
						Kursor.transform.position = new Vector3(temp_pozicija.x + (temp_vector.x)/2 + 0.05f, temp_pozicija.y + (temp_vector.y) - (_bounds_old.y)/2, pozicija_kursora.z);
						temp = keyboard.text;
						ime_karaktera_tekst.text = temp;
						PlayerPrefs.SetString("ime_karaktera_" , ime_karaktera_tekst.text);
					}
				}else if(keyboard.text.Length == 0){
					Kursor.SetActive(true);
					Kursor.transform.localPosition = lokalna_pozicija_kursora;
					Debug.Log("else if(keyboard.text.Length == 0)");
				}
			}
			
			// Keeps the parent position and the cursor in step with the keyboard state, which can
			// also change without going through UgasiTastaturu.
			if(keyboard!=null && keyboard.active == false){
				base.transform.parent.localPosition = new Vector3(0, 0, 0);
				if(Kursor.activeInHierarchy){
					Kursor.SetActive(false);
				}
			}else if(keyboard!=null && keyboard.active){
				base.transform.parent.localPosition = new Vector3(0, 2, 0);
				if(Kursor.activeInHierarchy==false){
					Kursor.SetActive(true);
				}
			}
		}
		
		if(Input.GetKeyUp(KeyCode.Escape) && keyboard!=null && keyboard.active){
			UgasiTastaturu();
		}
		
		// temp_transform holds the pressed button, and the release acts only on that same button.
		if(Input.GetMouseButtonDown(0))
		{
			
			temp_transform = null;
			
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			
			if (Physics.Raycast(ray, out hit))
			{
				
				
				
				if (hit.transform == dugme_edit){
					temp_transform = dugme_edit;	
				}else if(hit.transform == dugme_close){
					temp_transform = dugme_close;
				}else if(hit.transform == dugme_later){
					temp_transform = dugme_later;
				}
			}	
		}else if(Input.GetMouseButtonUp(0)){
			
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			
			if (Physics.Raycast(ray, out hit))
			{
				
				if(hit.transform==temp_transform){
					
					
					// Edit closes an open keyboard and otherwise reopens it. Close and later
					// behave the same way: both hide the parent, which runs OnDisable.
					if (hit.transform == dugme_edit){
						Zvuci.mZvuci.Pusti_Zvuk_8_();
						if(keyboard!=null && keyboard.active){
							UgasiTastaturu();
						}else{
							Kliknuto_dugme();
						}
					}else if(hit.transform == dugme_close){
						Zvuci.mZvuci.Pusti_Zvuk_8_();
						transform.parent.gameObject.SetActive(false);
					}else if(hit.transform == dugme_later){
						Zvuci.mZvuci.Pusti_Zvuk_8_();
						transform.parent.gameObject.SetActive(false);
					}
				}
			}
		}
	}
	
}
