/*
 * Shows the level-up pop-up when its object is enabled. It adds a coin reward that grows with the
 * level to the saved total, fills up to three preview slots with items that unlock at the current
 * level, and makes each slot a shortcut to where that item is used. OnEnable does all setup in a
 * fixed order: it returns the last showing's preview sprites to their pools, picks dress-up
 * categories, then fills any empty slot from the food shop. The chosen indices live in two
 * parallel arrays that the three click handlers read later. Update treats a press and release on
 * the same collider as a click, and these clicks are ignored for two seconds after opening.
 */
using UnityEngine;
using System.Collections;
using ArabicSupport;

public class Level_up_Ekran : MonoBehaviour
{
	/// <summary>
	/// Three clickable buttons. Each must have a child 1 with at least three children, which are
	/// switched on and off to show a pressed or released look.
	/// </summary>
	public Transform Dugme_1;
	public Transform Dugme_2;
	public Transform Dugme_3;
	/// <summary>
	/// One parent per preview slot, matched by index to the two length-3 arrays below. It must have
	/// no more than three entries, or the fill loop indexes past those arrays.
	/// </summary>
	public Transform[] parenti_za_slicice;
	
	public Dress_Up_Glavna Dress_skripta;
	public Prodavnica_Hrane_I_Pica Prodavnica_Hrane_skripta;
	
	public Transform Top_interfejs;
	public TextMesh text_broj_levela_1;
	public TextMesh text_broj_levela_2;
		
	public Transform text_broj_novcica;
	public GameObject Bottom_Interfejs_Kuhinja;
	
	/// <summary>
	/// For each slot, the dress-up category index and element index chosen in OnEnable. A -1 in the
	/// category array marks a slot with no dress-up item, and both the display code and the click
	/// code then treat it as a food-shop slot.
	/// </summary>
	private int[] kategorija_koja_se_otkljucava = new int[3] { -1, -1, -1 };
	private int[] element_koji_se_otkljucava = new int[3] { -1, -1, -1 };

	/// <summary>
	/// Becomes true two seconds after enabling. Until then, releases on the exit field and the
	/// buttons do nothing.
	/// </summary>
	private bool dozvoljen_izlaz=false;
	
	public Transform Polje_exit;
	/// <summary>
	/// Collider hit by the last press. A release counts as a click only when it hits this same
	/// collider.
	/// </summary>
	private Transform temp_transform;

	/// <summary>
	/// Button currently shown in its pressed look. It is restored on the next release while
	/// pustena_animacija_dugmeta is true.
	/// </summary>
	private Transform transform_koji_se_animira;
	private bool pustena_animacija_dugmeta = false;

	public GameObject MenadzerPodataka;

	private IEnumerator CekajPaOmoguciIzlaz()
	{
		yield return new WaitForSeconds (2);
		dozvoljen_izlaz = true;
	}

	void OnEnable()
	{
		// Mutes the pet's condition sounds while the pop-up is open, and OnDisable restores them.
		Zvuci.mZvuci.MutirajZvukeBolestanPospanGladanSpava ();

		dozvoljen_izlaz = false;
		StartCoroutine (CekajPaOmoguciIzlaz ());

		// Runs the unlock for the new level before the scan below, which reads the same level from
		// Leveli_Glavna.trenutni_nivo.
		Dress_skripta.Otkljucaj_Elemente_Na_Novom_Nivou ();

		Top_interfejs.GetComponent<TopInterfejs>().Deaktiviraj_Speech_I_Think_Bubbles();

		// The reward is computed twice from the same level, so the shown and credited amounts
		// match. A missing saved total counts as 1000 before the reward is added, so reaching
		// level 2 gives 1100.
		string broj_novcica_string = Get_Koliko_novcica().ToString ();
		int ukupan_broj_novcica = PlayerPrefs.GetInt ("broj_novcica", 1000);
		ukupan_broj_novcica += this.Get_Koliko_novcica();
		PlayerPrefs.SetInt ("broj_novcica",ukupan_broj_novcica);

		// Tells the data manager to reread the coin total that was just saved.
		MenadzerPodataka.SendMessage ("Osvezi_broj_novcica");

		text_broj_novcica.GetComponent<TextMesh> ().text = "+" + broj_novcica_string;
		// Shifts the coin text's first child to the right as the number grows: x = 3.5 + 1.5 ×
		// digits. For example, "+180" has 3 digits and puts it at 8.0, because the plus sign is
		// not counted.
		text_broj_novcica.GetChild (0).transform.localPosition = new Vector3 (3.5f+ broj_novcica_string.Length * 1.5f, text_broj_novcica.GetChild (0).transform.localPosition.y, text_broj_novcica.GetChild (0).transform.localPosition.z);

		// Clears what the previous showing left behind. Each preview parent is reset to unit scale
		// at its origin, and every child, with its sprite children, goes back to the Interfejs
		// sorting layer and then to its pool.
		for (int i = 0; i < parenti_za_slicice.Length; i++) {

			// Walks the children from last to first, so a child leaving the parent does not shift
			// the indices still to be visited. A parent with no children is not reset here.
			for(int j =parenti_za_slicice[i].childCount-1;j>-1;j--)
			{
				parenti_za_slicice[i].localScale = new Vector3(1,1,1);
				parenti_za_slicice[i].localPosition = new Vector3(0,0,0);
				if(parenti_za_slicice[i].GetChild(j).GetComponent<SpriteRenderer>()!=null)
				{
					parenti_za_slicice[i].GetChild(j).GetComponent<SpriteRenderer>().sortingLayerName="Interfejs";
				}
				for(int k = 0;k<parenti_za_slicice[i].GetChild(j).childCount;k++)
				{
					if(parenti_za_slicice[i].GetChild(j).GetChild(k).GetComponent<SpriteRenderer>()!=null)
					{
						parenti_za_slicice[i].GetChild(j).GetChild(k).GetComponent<SpriteRenderer>().sortingLayerName="Interfejs";
					}
				}
				parenti_za_slicice[i].GetChild(j).GetComponent<PoolKapUMoru>().VracajSeUBazenFja();
			}
		}

		// The level label is the localized word plus the saved player level. It is passed through
		// ArabicFixer when the language is Arabic so the glyphs are reshaped for display.
		text_broj_levela_1.text=Spisak_Tekstova.level_string+" "+PlayerPrefs.GetInt("lvl_igraca",1).ToString();
		if(PlayerPrefs.GetString("setovan_jezik")=="Arapski")
		{
			text_broj_levela_1.text=  ArabicFixer.Fix ( text_broj_levela_1.text );
		}
		text_broj_levela_2.text =PlayerPrefs.GetInt("lvl_igraca",1).ToString();


		// Puts all three buttons in the released look (child 0 hidden, children 1 and 2 shown),
		// the reverse of what Klik_na_dole_na_dugme sets on press.
		Dugme_1.GetChild (1).GetChild (0).gameObject.SetActive (false);
		Dugme_1.GetChild (1).GetChild (1).gameObject.SetActive (true);
		Dugme_1.GetChild (1).GetChild (2).gameObject.SetActive (true);
		Dugme_2.GetChild (1).GetChild (0).gameObject.SetActive (false);
		Dugme_2.GetChild (1).GetChild (1).gameObject.SetActive (true);
		Dugme_2.GetChild (1).GetChild (2).gameObject.SetActive (true);
		Dugme_3.GetChild (1).GetChild (0).gameObject.SetActive (false);
		Dugme_3.GetChild (1).GetChild (1).gameObject.SetActive (true);
		Dugme_3.GetChild (1).GetChild (2).gameObject.SetActive (true);

		// Slots left empty this time must not keep the previous showing's item.
		kategorija_koja_se_otkljucava = new int[] { -1, -1, -1 };
		int lokalni_nivo = Leveli_Glavna.trenutni_nivo;
		int brojac = 0;

		// Scans categories without subcategories in order, and each one fills at most one slot
		// with its first element whose unlock level equals the current level. For example, if
		// categories 4, 9 and 12 each have such an element, the slots hold those three categories
		// and the scan stops.
		for (int i = 0; i < Dress_skripta.niz_kategorija.Length; i++) 
		{
			if(!Dress_skripta.niz_kategorija[i].ima_subkategorije && Dress_skripta.niz_kategorija[i].niz_elemenata.Length>0)
			{
				for(int j = 0;j<Dress_skripta.niz_kategorija[i].niz_elemenata.Length;j++)
				{
					if(Dress_skripta.niz_kategorija[i].niz_elemenata[j].na_kom_nivou_se_otkljucava==lokalni_nivo)
					{
						Debug.Log("kategorija_koja_se_otkljucava["+brojac+"] je : "+i+"   a element koji se otkljucava["+brojac+"] je : "+j);
						// A match in category 318 while filling the second slot is not recorded.
						// The break below still ends that category's search, so the slot stays
						// open for a later category.
						if(brojac==1 && i==318)
						{

						}
						else
						{
							kategorija_koja_se_otkljucava[brojac] = i;
							element_koji_se_otkljucava[brojac] = j;
							brojac++;
						}

						break;
					}
				}
			}
			// Once brojac passes 2, all three slots are filled and the category scan ends.
			if(brojac>2)
			{
				brojac=0;
				break;
			}
		}
		// Set once a food item is placed, which ends the food search for that slot. A later empty
		// slot runs the same search again, so every empty slot shows the first food item unlocking
		// at this level, or nothing if there is none.
		bool prodavnica_hrane_je_deo=false;
		for (int i = 0; i < parenti_za_slicice.Length; i++) 
		{
			if(kategorija_koja_se_otkljucava[i]!=-1)
			{
				// Takes one sprite from each of the element's image pools into the slot parent.
				// GetChild(j) then refers to that sprite, which relies on the parent having been
				// emptied above and on each activation adding the next child.
				for(int j = 0;j<Dress_skripta.niz_kategorija[kategorija_koja_se_otkljucava[i]].niz_elemenata[element_koji_se_otkljucava[i]].slicice_za_element.Length;j++)
				{
					Dress_skripta.niz_kategorija[kategorija_koja_se_otkljucava[i]].niz_elemenata[element_koji_se_otkljucava[i]].slicice_za_element[j].bazen_iz_koga_se_vade_slicice.Aktiviraj_i_Parentuj(parenti_za_slicice[i].transform.position,parenti_za_slicice[i]);
					
					// Optional per-image tint taken from the element data.
					if(Dress_skripta.niz_kategorija[kategorija_koja_se_otkljucava[i]].niz_elemenata[element_koji_se_otkljucava[i]].slicice_za_element[j].podesavanje_boje)
					{
						parenti_za_slicice[i].GetChild(j).GetComponent<SpriteRenderer>().color=Dress_skripta.niz_kategorija[kategorija_koja_se_otkljucava[i]].niz_elemenata[element_koji_se_otkljucava[i]].slicice_za_element[j].boja_za_sprajt;
					}
					if(parenti_za_slicice[i].GetChild(j).GetComponent<SpriteRenderer>()!=null)
					{
						// The Dijalozi sorting layer lets the preview draw with the dialog. The
						// cleanup loop sets it back to Interfejs at the next showing.
						parenti_za_slicice[i].GetChild(j).GetComponent<SpriteRenderer>().sortingLayerName="Dijalozi";
					}
					for(int k = 0;k<parenti_za_slicice[i].GetChild(j).childCount;k++)
					{
						if(parenti_za_slicice[i].GetChild(j).GetChild(k).GetComponent<SpriteRenderer>()!=null)
						{
							parenti_za_slicice[i].GetChild(j).GetChild(k).GetComponent<SpriteRenderer>().sortingLayerName="Dijalozi";
						}
					}
					// Places each sprite at its prefab's local offset. After that, the parent
					// takes the element's own scale and position so the item fits the slot.
					parenti_za_slicice[i].GetChild(j).localPosition= new Vector3(Dress_skripta.niz_kategorija[kategorija_koja_se_otkljucava[i]].niz_elemenata[element_koji_se_otkljucava[i]].slicice_za_element[j].bazen_iz_koga_se_vade_slicice.prefab_objekta.transform.localPosition.x,
					                          Dress_skripta.niz_kategorija[kategorija_koja_se_otkljucava[i]].niz_elemenata[element_koji_se_otkljucava[i]].slicice_za_element[j].bazen_iz_koga_se_vade_slicice.prefab_objekta.transform.localPosition.y,
					                        Dress_skripta.niz_kategorija[kategorija_koja_se_otkljucava[i]].niz_elemenata[element_koji_se_otkljucava[i]].slicice_za_element[j].bazen_iz_koga_se_vade_slicice.prefab_objekta.transform.localPosition.z);
				}
				parenti_za_slicice[i].localScale=Dress_skripta.niz_kategorija[kategorija_koja_se_otkljucava[i]].niz_elemenata[element_koji_se_otkljucava[i]].lok_skala_parenta;
				parenti_za_slicice[i].localPosition=Dress_skripta.niz_kategorija[kategorija_koja_se_otkljucava[i]].niz_elemenata[element_koji_se_otkljucava[i]].lok_pozicija_parenta;
			}
			else
			{
				// For a slot with no dress-up item, shows the first food-shop item whose unlock
				// level equals the current level, 0.3 units below the slot centre.
				prodavnica_hrane_je_deo=false;
				for(int j = 0;j<Prodavnica_Hrane_skripta.kategorije_.Length;j++)
				{
					for(int k = 0;k<Prodavnica_Hrane_skripta.kategorije_[j].itemi.Length;k++)
					{
						if(Prodavnica_Hrane_skripta.kategorije_[j].itemi[k].nivo_na_kome_se_otkljucava==lokalni_nivo)
						{							
							Prodavnica_Hrane_skripta.kategorije_[j].itemi[k].bazen_iz_koga_se_vade_slicice.Aktiviraj_i_Parentuj(new Vector3(parenti_za_slicice[i].transform.position.x,
							                                                                                                                 parenti_za_slicice[i].transform.position.y-0.3f,
							                                                                                                                 parenti_za_slicice[i].transform.position.z),parenti_za_slicice[i]);
							
							// Only child 0 gets the dialog layer, so a food preview is handled as
							// a single sprite.
							parenti_za_slicice[i].GetChild(0).GetComponent<SpriteRenderer>().sortingLayerName="Dijalozi";

							prodavnica_hrane_je_deo=true;
							break;
						}
					}
					if(prodavnica_hrane_je_deo)
					{
						break;
					}
				}
			}
		}
		// Autosaves after the coins and unlocks have changed.
		Komunikacija.Sistem.AutoSaveKomunikacija();


	}
	

	
	/// <summary>
	/// Sends the player to where slot 1's item is used. Categories below 290 go to room 3 and
	/// Dress_Up, and others go to room 0 and Customizacija; in both cases the category index is
	/// saved first. An empty slot goes to room 1 and opens the kitchen shop. It then hides the
	/// pop-up without reporting screen 7 to TopInterfejs, unlike the exit field.
	/// </summary>
	void Kliknuto_Dugme_1()
	{
		if(kategorija_koja_se_otkljucava[0]!=-1)
		{
			if(kategorija_koja_se_otkljucava[0]<290)
			{
				Top_interfejs.GetComponent<TopInterfejs>().Aktiviraj_Sobu___(3);						
				PlayerPrefs.SetInt("indeks_zadnje_aktivirane_kategorije",kategorija_koja_se_otkljucava[0]);
				Top_interfejs.GetComponent<TopInterfejs>().Dress_Up();				
			}
			else
			{
				Top_interfejs.GetComponent<TopInterfejs>().Aktiviraj_Sobu___(0);						
				PlayerPrefs.SetInt("indeks_zadnje_aktivirane_kategorije",kategorija_koja_se_otkljucava[0]);
				Top_interfejs.GetComponent<TopInterfejs>().Customizacija();	
			}
			
		}
		else
		{
			Top_interfejs.GetComponent<TopInterfejs>().Aktiviraj_Sobu___(1);
			Bottom_Interfejs_Kuhinja.SendMessage("Otvori_Prodavnicu");
		}
		
		Close ();
	}
	
	/// <summary>
	/// Same routing as Kliknuto_Dugme_1, using slot 2.
	/// </summary>
	void Kliknuto_Dugme_2()
	{
		if(kategorija_koja_se_otkljucava[1]!=-1)
		{
			if(kategorija_koja_se_otkljucava[1]<290)
			{
				Top_interfejs.GetComponent<TopInterfejs>().Aktiviraj_Sobu___(3);						
				PlayerPrefs.SetInt("indeks_zadnje_aktivirane_kategorije",kategorija_koja_se_otkljucava[1]);
				Top_interfejs.GetComponent<TopInterfejs>().Dress_Up();	
			}
			else
			{
				Top_interfejs.GetComponent<TopInterfejs>().Aktiviraj_Sobu___(0);						
				PlayerPrefs.SetInt("indeks_zadnje_aktivirane_kategorije",kategorija_koja_se_otkljucava[1]);
				Top_interfejs.GetComponent<TopInterfejs>().Customizacija();	
			}
		}
		else
		{
			Top_interfejs.GetComponent<TopInterfejs>().Aktiviraj_Sobu___(1);
			Bottom_Interfejs_Kuhinja.SendMessage("Otvori_Prodavnicu");
		}
		
		Close ();
	}
	
	/// <summary>
	/// Same routing as Kliknuto_Dugme_1, using slot 3.
	/// </summary>
	void Kliknuto_Dugme_3()
	{
		if(kategorija_koja_se_otkljucava[2]!=-1)
		{
			if(kategorija_koja_se_otkljucava[2]<290)
			{
				Top_interfejs.GetComponent<TopInterfejs>().Aktiviraj_Sobu___(3);						
				PlayerPrefs.SetInt("indeks_zadnje_aktivirane_kategorije",kategorija_koja_se_otkljucava[2]);
				Top_interfejs.GetComponent<TopInterfejs>().Dress_Up();	
			}
			else
			{
				Top_interfejs.GetComponent<TopInterfejs>().Aktiviraj_Sobu___(0);						
				PlayerPrefs.SetInt("indeks_zadnje_aktivirane_kategorije",kategorija_koja_se_otkljucava[2]);
				Top_interfejs.GetComponent<TopInterfejs>().Customizacija();	
			}
		}
		else
		{
			Top_interfejs.GetComponent<TopInterfejs>().Aktiviraj_Sobu___(1);
			Bottom_Interfejs_Kuhinja.SendMessage("Otvori_Prodavnicu");
		}
		
		Close ();
	}

	void OnDisable()
	{
		// Checked because the referenced object can already be destroyed during scene unload, and
		// Unity's null comparison reports that.
		if(Top_interfejs!=null)
		{
			Top_interfejs.GetComponent<TopInterfejs>().VratiZvukPospanBolestan();
		}
		// An interstitial ad is requested every time the pop-up is hidden, whichever path closed
		// it.
		Adtools_3.showInterstitial("Level Up");
	}
	// Use this for initialization
	void Start () 
	{

	}

	/// <summary>
	/// Gives the button its pressed look (child 0 shown, child 1 hidden) and flags it so the next
	/// release restores it.
	/// </summary>
	void Klik_na_dole_na_dugme(Transform dugme)
	{
		pustena_animacija_dugmeta = true;
		
		transform_koji_se_animira = dugme;

		transform_koji_se_animira.GetChild (1).GetChild (0).gameObject.SetActive (true);
		transform_koji_se_animira.GetChild (1).GetChild (1).gameObject.SetActive (false);
		transform_koji_se_animira.GetChild (1).GetChild (2).gameObject.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// On press, remembers which of the exit field or the three buttons the ray hit. Buttons
		// also switch to their pressed look.
		if(Input.GetMouseButtonDown(0))
		{
			temp_transform=null;
			RaycastHit hit = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast (ray, out hit))
			{
				if(hit.transform==Polje_exit)
				{
					temp_transform=Polje_exit;
				}
				if(hit.transform==Dugme_1)
				{
					Klik_na_dole_na_dugme(Dugme_1);
					temp_transform=Dugme_1;
				}
				if(hit.transform==Dugme_2)
				{
					Klik_na_dole_na_dugme(Dugme_2);
					temp_transform=Dugme_2;
				}
				if(hit.transform==Dugme_3)
				{
					Klik_na_dole_na_dugme(Dugme_3);
					temp_transform=Dugme_3;
				}
			}
		}
		else if(Input.GetMouseButtonUp(0))
		{
			// Restores the pressed button before the release raycast, so the look resets even if
			// the release lands somewhere else.
			if(pustena_animacija_dugmeta)
			{
				transform_koji_se_animira.GetChild (1).GetChild (0).gameObject.SetActive (false);
				transform_koji_se_animira.GetChild (1).GetChild (1).gameObject.SetActive (true);
				transform_koji_se_animira.GetChild (1).GetChild (2).gameObject.SetActive (true);
				pustena_animacija_dugmeta = false;
			}
			
			RaycastHit hit = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast (ray, out hit))
			{
				// Acts only when the release hits the collider that was pressed and exit is
				// allowed. Every action plays the click sound first.
				if(hit.transform==temp_transform)
				{
					if(hit.transform==Polje_exit && dozvoljen_izlaz)
					{
						Zvuci.mZvuci.Pusti_Zvuk_8_();
						Close_this_ekran();
					}
					if(hit.transform==Dugme_1 && dozvoljen_izlaz)
					{
						Zvuci.mZvuci.Pusti_Zvuk_8_();
						Kliknuto_Dugme_1();
					}
					if(hit.transform==Dugme_2 && dozvoljen_izlaz)
					{
						Zvuci.mZvuci.Pusti_Zvuk_8_();
						Kliknuto_Dugme_2();
					}
					if(hit.transform==Dugme_3 && dozvoljen_izlaz)
					{
						Zvuci.mZvuci.Pusti_Zvuk_8_();
						Kliknuto_Dugme_3();
					}
				}
			}
		}
	}
	
	void Close_Escape()
	{
		Close_this_ekran ();
	}
	
	/// <summary>
	/// Exit path: reports to TopInterfejs that full-screen screen 7 has ended, then hides the
	/// pop-up, which runs OnDisable.
	/// </summary>
	void Close_this_ekran()
	{
		Top_interfejs.GetComponent<TopInterfejs> ().Deaktiviran_Full_Screen_Ekran (7);
		Close ();
	}
	
	void Close()
	{
		gameObject.SetActive (false);
	}

	/// <summary>
	/// 
	/// Funkcija vraca koliko novcica ce se strefariti na zavrsetak nivoa. Novcici se povecavaju linearno
	/// U zavisnosti od prelaza na novi nivo, po 10 novcica za svaki sledeci nivo.
	/// Na nivou 2 igrac dobija 100 novcica
	/// Na nivou 90 igrac dobija 980 novcica
	/// Ali se ta suma ogranicava  1000 za sve nivoe iznad 91og
	/// </summary>
	/// <returns>Int broj novcica</returns>
	private int Get_Koliko_novcica()
	{
		// Linear reward of 100 + 10 × (level − 2): level 2 gives 100, level 10 gives 180 and level
		// 91 gives 990. Every level from 92 up gets 1000, and level 1 would give 90.
		int koliko_novcica = 0;

		if (Leveli_Glavna.trenutni_nivo > 91) 
		{
			koliko_novcica = 1000;
		} 
		else 
		{
			koliko_novcica = 100 + (10 * (Leveli_Glavna.trenutni_nivo - 2));
		}

		return koliko_novcica;
	}
}
