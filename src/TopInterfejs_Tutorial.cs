/*
 * Turns left-mouse clicks into screen changes by raycasting on press and on release, and runs a
 * button's action only when both rays hit the same button transform. Actions show one room from
 * Sobe with its matching Sobe_bottom_interfejs entry, open a Full_Screen panel, toggle the Meniji
 * object, or message Slikanje_Holder. Every switch first deactivates all rooms, panels or menus,
 * so at most one room and one panel are meant to show at a time. indeks_aktivne_sobe remembers the
 * current room so that closing a full screen can return to it. Sobe and Sobe_bottom_interfejs are
 * walked with each other's lengths, so they must be the same length.
 */
using UnityEngine;
using System.Collections;

public class TopInterfejs_Tutorial : MonoBehaviour {

	/// <summary>
	/// Buttons are matched by reference against the raycast's hit transform, so each needs a
	/// collider that resolves to exactly this transform.
	/// </summary>
	public Transform  dugme_next,  dugme_previous;

	public Transform dugme_slikaj, dugme_settings, dugme_shop_2;
	public Transform dugme_customize_room, dugme_dress_up, dugme_lvl, dugme_play_room, dugme_kuhinja, dugme_health, dugme_spavanje, dugme_shop;
	
	bool pustena_animacija_dugmeta;
	/// <summary>
	/// Set on every press that hits a button, and read on release for its Animation component.
	/// </summary>
	Transform transform_koji_se_animira;
	/// <summary>
	/// Holds the button hit on press. It is cleared at the start of every press, so a press that
	/// hits no button cannot trigger an action on release.
	/// </summary>
	Transform temp_transform;
	
	public Transform Karakter;
	public Transform Kontroler_Energije; 
	
	public GameObject[] Sobe;
	public GameObject[] Sobe_bottom_interfejs;
	/// <summary>
	/// Starts at 0, so Start opens the first room.
	/// </summary>
	int indeks_aktivne_sobe;
	
	public GameObject[] Full_Screen;
	public Transform[] Pozadine_tabla;
	
	public GameObject Slikanje_Holder;
	public GameObject Meniji;
	
	void Klik_na_dole_na_dugme(Transform dugme){
		transform_koji_se_animira = dugme;
	}
	
	/// <summary>
	/// Depends on each room having the hierarchy child 1, then child 0, with an Animation clip
	/// named "TitleTablaNaDole".
	/// </summary>
	void Start() {
		Aktiviraj_Sobu(indeks_aktivne_sobe);
		Sobe[indeks_aktivne_sobe].transform.GetChild(1).GetChild(0).GetComponent<Animation>().Play("TitleTablaNaDole");
	}
	
	/// <summary>
	/// Wraps around for steps of ±1. With four rooms, index 3 plus 1 gives 4, which becomes 0, and
	/// index 0 minus 1 gives -1, which becomes 3. Unlike Aktiviraj_Sobu, it leaves full screens,
	/// menus and photo mode as they are.
	/// </summary>
	void Sledeca_Soba(int sledeca_ili_prethodna) {
		Deaktiviraj_Sve_Sobe();
		
		indeks_aktivne_sobe += sledeca_ili_prethodna;
		if (indeks_aktivne_sobe < 0) {
			indeks_aktivne_sobe = Sobe.Length-1;
		}
		else if (indeks_aktivne_sobe > Sobe.Length-1) {
			indeks_aktivne_sobe = 0;
		}
		Sobe[indeks_aktivne_sobe].transform.GetChild(1).GetChild(0).GetComponent<Skriptica_za_tablu>().Idi_nazad();
		
		Sobe[indeks_aktivne_sobe].SetActive(true);
		Sobe_bottom_interfejs[indeks_aktivne_sobe].SetActive(true);
	}

	/// <summary>
	/// Checks Karakter for null before reactivating it.
	/// </summary>
	public void Aktiviraj_Sobu___(int indeks) {
		if (Karakter != null && !Karakter.gameObject.activeInHierarchy) {
			Karakter.gameObject.SetActive(true);
		}
		Aktiviraj_Sobu(indeks);
	}
	
	/// <summary>
	/// Order matters: Iskljuci_Menije re-enables buttons before the rooms are cleared, and the new
	/// room is then shown. The index is not range-checked, so an out-of-range value throws.
	/// </summary>
	void Aktiviraj_Sobu(int indeks_sobe) {
		Deaktiviraj_Full_Screen();
		Iskljuci_Menije();
		Deaktiviraj_Sve_Sobe();
		Deaktiviraj_Slikanje();
		
		indeks_aktivne_sobe = indeks_sobe;
		// Idi_nazad runs on the board before the room is activated.
		Sobe[indeks_sobe].transform.GetChild(1).GetChild(0).GetComponent<Skriptica_za_tablu>().Idi_nazad();
		
		Sobe[indeks_sobe].SetActive(true);
		Sobe_bottom_interfejs[indeks_aktivne_sobe].SetActive(true);
		
		if (!Karakter.gameObject.activeInHierarchy) {
			Karakter.gameObject.SetActive(true);
		}
	}
	
	void Deaktiviraj_Sve_Sobe() {
		for (int i=0;i<Sobe.Length;i++) {
			Sobe[i].SetActive(false);
			Sobe_bottom_interfejs[i].SetActive(false);
		}
	}
	
	/// <summary>
	/// Also moves Karakter's first child back to local origin, so the character returns to the same
	/// spot when shown again.
	/// </summary>
	public void Deaktiviraj_Sve_Sobe_i_Lika() {
		Deaktiviraj_Sve_Sobe();
		Karakter.gameObject.SetActive(false);
		Karakter.GetChild(0).localPosition = new Vector3(0,0,0);
	}
	
	public void Aktiviraj_Full_Screen(int indeks) {
		Deaktiviraj_Sve_Sobe();
		Deaktiviraj_Full_Screen();
		Deaktiviraj_Slikanje();
		// Index 6 skips the board reset, so Pozadine_tabla is never read at index 6.
		if (indeks != 6) {
			Pozadine_tabla[indeks].GetChild(0).GetComponent<Skriptica_za_tablu>().Idi_nazad();
		}
		Full_Screen[indeks].SetActive(true);
	}
	
	void Deaktiviraj_Full_Screen() {
		for (int i=0;i<Full_Screen.Length;i++) {
			Full_Screen[i].SetActive(false);
		}
	}
	
	public void Aktiviraj_Settings() {
		Aktiviraj_Full_Screen(1);
	}
	
	public void Deaktiviraj_Slikanje() {
		Slikanje_Holder.GetComponent<HolderSlikanjeSkripta>().Iskljuci_Slikanje();
	}
	
	public void Slikaj() {
		Slikanje_Holder.SendMessage("Slikanje", SendMessageOptions.DontRequireReceiver);
	}
	
	public void Customizacija() 
	{
		Ukljuci_Menije();
	}
	
	public void Dress_Up() 
	{
		Ukljuci_Menije();
	}
	
	/// <summary>
	/// Buttons are turned back on even when the menu was already inactive.
	/// </summary>
	public void Iskljuci_Menije() {
		if (Meniji.activeInHierarchy) {
			Meniji.transform.GetComponent<Dress_Up_Glavna>().Deaktiviraj_Meni();
		}
		Ukljuci_Dugmice();
	}
	/// <summary>
	/// Works as a toggle: the first call shows the menu and hides the buttons, and the next call
	/// asks Dress_Up_Glavna to close it. Customizacija and Dress_Up behave the same way here;
	/// Update only writes a different PlayerPrefs value before each.
	/// </summary>
	void Ukljuci_Menije(){
		if (!Meniji.activeInHierarchy) {
			Meniji.SetActive(true);
			Iskljuci_Dugmice();
		}
		else {
			Meniji.transform.GetComponent<Dress_Up_Glavna>().Deaktiviraj_Meni();
		}
	}
	
	/// <summary>
	/// Hides six buttons and all bottom interfaces. The room, level, dress-up and shop buttons stay
	/// visible.
	/// </summary>
	public void Iskljuci_Dugmice() {
		dugme_shop_2			.gameObject.SetActive(false);
		dugme_next				.gameObject.SetActive(false);
		dugme_previous			.gameObject.SetActive(false);
		dugme_slikaj			.gameObject.SetActive(false);
		dugme_settings			.gameObject.SetActive(false);
		dugme_customize_room	.gameObject.SetActive(false);
		for (int i=0;i<Sobe_bottom_interfejs.Length;i++) {
			Sobe_bottom_interfejs[i].SetActive(false);
		}
	}
	
	public void Ukljuci_Dugmice() {
		dugme_shop_2			.gameObject.SetActive(true);
		dugme_next				.gameObject.SetActive(true);
		dugme_previous			.gameObject.SetActive(true);
		dugme_slikaj			.gameObject.SetActive(true);
		dugme_settings			.gameObject.SetActive(true);
		dugme_customize_room	.gameObject.SetActive(true);
		// Only the bottom interface of a room that is currently active comes back.
		for (int i=0;i<Sobe_bottom_interfejs.Length;i++) {
			if (Sobe[i].activeInHierarchy) {
				Sobe_bottom_interfejs[i].SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Stops coroutines from stacking: while one is waiting, further calls are ignored.
	/// </summary>
	bool startovana_korutina_vracanja_dugmica;
	public void Vrati_Dugmice_posle_pola_sek() {
		if (!startovana_korutina_vracanja_dugmica) {
			StartCoroutine(Vrati_Dugmice_posle_pola_sek_korutina());
		}
	}
	
	IEnumerator Vrati_Dugmice_posle_pola_sek_korutina(){
		startovana_korutina_vracanja_dugmica = true;
		// WaitForSeconds uses scaled time, so with Time.timeScale at 0 the buttons do not come
		// back.
		yield return new WaitForSeconds(.1f);
		Ukljuci_Dugmice();
		startovana_korutina_vracanja_dugmica = false;
	}
	
	void Aktiviraj_Lvl() {
		Aktiviraj_Full_Screen(0);
	}

	void Aktiviraj_Shop() {
		Aktiviraj_Full_Screen(5);
	}

	/// <summary>
	/// Index 0 hides the rooms but keeps Karakter visible. Any other index also hides Karakter and
	/// resets its child position.
	/// </summary>
	public void Aktiviran_Full_Screen_Ekran(int indeks) {
		if (indeks != 0) {
			Iskljuci_Menije();
			Deaktiviraj_Sve_Sobe_i_Lika();
		}
		else {
			Iskljuci_Menije();
			Deaktiviraj_Sve_Sobe();
		}
	}
	
	/// <summary>
	/// The argument is unused. The remembered room is reopened through the null-checked entry
	/// point.
	/// </summary>
	public void Deaktiviran_Full_Screen_Ekran(int indeks) {
		Aktiviraj_Sobu___(indeks_aktivne_sobe);
	}

	void Update() {
		if (Input.GetMouseButtonDown(0)){
			temp_transform = null;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            // Only the nearest collider along the ray counts, so an object in front of a button
            // blocks it.
            if (Physics.Raycast(ray, out hit)){
      			if (hit.transform == dugme_next.transform) {
					temp_transform = dugme_next;
					Klik_na_dole_na_dugme(dugme_next);
				}
				else if (hit.transform == dugme_previous.transform) {
					temp_transform = dugme_previous;
					Klik_na_dole_na_dugme(dugme_previous);
				}
				else if (hit.transform == dugme_customize_room.transform) {
					temp_transform = dugme_customize_room;
					Klik_na_dole_na_dugme(dugme_customize_room);
				}
				else if (hit.transform == dugme_dress_up.transform) {
					temp_transform = dugme_dress_up;
					Klik_na_dole_na_dugme(dugme_dress_up);
				}
				else if (hit.transform == dugme_lvl.transform) {
					temp_transform = dugme_lvl;
					Klik_na_dole_na_dugme(dugme_lvl);
				}
				else if (hit.transform == dugme_play_room.transform) {
					temp_transform = dugme_play_room;
					Klik_na_dole_na_dugme(dugme_play_room);
				}
				else if (hit.transform == dugme_kuhinja.transform) {
					temp_transform = dugme_kuhinja;
					Klik_na_dole_na_dugme(dugme_kuhinja);
				}
				else if (hit.transform == dugme_health.transform) {
					temp_transform = dugme_health;
					Klik_na_dole_na_dugme(dugme_health);
				}
				else if (hit.transform == dugme_spavanje.transform) {
					temp_transform = dugme_spavanje;
					Klik_na_dole_na_dugme(dugme_spavanje);
				}
				else if (hit.transform == dugme_shop.transform) {
					temp_transform = dugme_shop;
					Klik_na_dole_na_dugme(dugme_shop);
				}
				else if (hit.transform == dugme_settings.transform) {
					temp_transform = dugme_settings;
					Klik_na_dole_na_dugme(dugme_settings);
				}
				else if (hit.transform == dugme_slikaj.transform) {
					temp_transform = dugme_slikaj;
					Klik_na_dole_na_dugme(dugme_slikaj);
				}
				else if (hit.transform == dugme_shop_2.transform) {
					temp_transform = dugme_shop_2;
					Klik_na_dole_na_dugme(dugme_shop_2);
				}
			}
      	}
      	else if (Input.GetMouseButtonUp(0)) {
			if (pustena_animacija_dugmeta) {
				transform_koji_se_animira.GetComponent<Animation>()["Bounce3"].time = 0;
				transform_koji_se_animira.GetComponent<Animation>().Play("Bounce3");
				pustena_animacija_dugmeta = false;
			}
			
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit)){
				// Requiring the same transform cancels the click if the pointer is dragged off the
				// button before release.
				if (hit.transform == temp_transform) {
      				if (hit.transform == dugme_next.transform) {
						Sledeca_Soba(1);
					}
					else if (hit.transform == dugme_previous.transform) {
						Sledeca_Soba(-1);
					}
					else if (hit.transform == dugme_customize_room.transform) {
						// Writes 290 here and 0 for dress-up under the same key before the shared
						// menu toggle.
						PlayerPrefs.SetInt("indeks_zadnje_aktivirane_kategorije", 290);
						Customizacija();
					}
					else if (hit.transform == dugme_dress_up.transform) {
						PlayerPrefs.SetInt("indeks_zadnje_aktivirane_kategorije", 0);
						Dress_Up();
					}
					else if (hit.transform == dugme_lvl.transform) {
						Aktiviraj_Lvl();
					}
					else if (hit.transform == dugme_play_room.transform) {
						// Fixed room indexes 0 to 3 mean Sobe must hold at least four entries.
						Aktiviraj_Sobu(0);
					}
					else if (hit.transform == dugme_kuhinja.transform) {
						Aktiviraj_Sobu(1);
					}
					else if (hit.transform == dugme_health.transform) {
						Aktiviraj_Sobu(2);
					}
					else if (hit.transform == dugme_spavanje.transform) {
						Aktiviraj_Sobu(3);
					}
					else if (hit.transform == dugme_shop.transform) {
						Aktiviraj_Shop();
					}
					else if (hit.transform == dugme_settings.transform) {
						Aktiviraj_Settings();
					}
					else if (hit.transform == dugme_slikaj.transform) {
						Slikaj();
					}
					else if (hit.transform == dugme_shop_2.transform) {
						// Both shop buttons open Full_Screen entry 5.
						Aktiviraj_Shop();
					}
				}
			}
		}
	}
}
