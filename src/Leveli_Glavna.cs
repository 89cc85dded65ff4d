/*
 * Turns experience stored in PlayerPrefs into a level from 1 to 100, shows it with a progress
 * mask, and resizes the character by that level plus a stored size offset. Awake loads the
 * experience, builds cumulative thresholds from two parallel tables and computes the level;
 * DodajXP repeats the last step after each gain. A change from the stored level either opens the
 * grow-up screen at once or arms a reached-level screen that UkljuciReachedLevel shows later, and
 * both report the level through Komunikacija. The result lands in the static trenutni_nivo.
 */
using UnityEngine;
using System.Collections;
using ArabicSupport;

public class Leveli_Glavna : MonoBehaviour {

	//Root
	public Transform Karakter_root;
	public TextMesh text_nivo;
	public TextMesh text_nivo_2;
	public Transform lvl_bar_maska;

	//Grow up
	int[] razlike_xp_nivo = {0,100,400,450,500,550,600,650,700,750,800,850,900,950,1000,1050,1100,1150,1200,1250,1300,
		1350,1400,1450,1500,1600,1700,1750,1800,1850,1900,1950,2000,2100,2200,2300};
	
	/// <summary>
	/// Parallel to razlike_xp_nivo: band i holds this many levels, each costing razlike_xp_nivo[i]
	/// experience. The counts add up to 99, so the last band ends at level 100, and the products
	/// add up to 121950, which equals max_xp.
	/// </summary>
	int[] broj_nivoa_u_opsezima = {0,1,1,1,4,1,4,1,4,1,4,3,3,5,5,3,4,3,4,1,6,3,4,2,4,4,3,2,4,2,2,3,3,2,1,1};
	
	int br_xp;
	int max_xp = 121950;//moze maksimalno 121950

	/// <summary>
	/// Cumulative experience at the end of each band: entry 0 is 0, entry 1 is 100, entry 4 is 2950
	/// and the last is 121950.
	/// </summary>
	int[] granicni_xp_za_povecanje_razlike;

	int max_lvl = 100;

	/// <summary>
	/// Static, so the latest level is shared across instances and scenes and read back by the size
	/// helpers.
	/// </summary>
	public static int trenutni_nivo = 0;

	public TextMesh nivo_level_progress;
	public TextMesh nivo_level_progress_2;

	/// <summary>
	/// Growth levels; the size stage changes once the effective level exceeds an entry, so level 9
	/// is still stage 0 and level 10 is stage 1.
	/// </summary>
	int[] niz_rasta = {9,19,39,59,79};

	/// <summary>
	/// Only entries 0, 1, 2, 4, 6 and 8 of the size and position tables are read.
	/// </summary>
	Vector3[] velicine_lika = {new Vector3(0.75f,0.75f,1), new Vector3(0.75f,0.75f,1),new Vector3(0.75f,0.75f,1),
		new Vector3(0.75f,0.75f,1), new Vector3(0.85f,0.85f,1), new Vector3(0.95f,0.95f,1),new Vector3(0.95f,0.95f,1),
		new Vector3(0.95f,0.95f,1),new Vector3(0.95f,0.95f,1)};

	Vector3[] pozicije_lika = {new Vector3(0,-0.1f,0), new Vector3(0,-0.07f,0),new Vector3(0,-0.05f,0),
		new Vector3(0,-0.02f,0), new Vector3(0,0,0), new Vector3(0,0.5f,0),new Vector3(0,0.5f,0),
		new Vector3(0,0.5f,0),new Vector3(0,0.5f,0)};

	public GameObject Ekran_Reached_Level;
	public GameObject BottomZdravlje;

	/// <summary>
	/// Armed by a non-growth level change and consumed by UkljuciReachedLevel.
	/// </summary>
	bool ukljuci_reached_level;
	public GameObject Grow_up_ekran;

	void Awake()
	{
		if (! PlayerPrefs.HasKey ("br_xp")) {
			br_xp = 0;
			PlayerPrefs.SetInt("br_xp",0);
		} else {
			br_xp = PlayerPrefs.GetInt("br_xp");
		}

		// Thresholds must exist before the level is computed, since Proveri_Nivo_Start indexes
		// them.
		Napuni_granicni_niz_za_povecavanje ();
		Proveri_Nivo_Start ();
	}

	//Funkcija koja dodaje xp i cuva xp...
	public void DodajXP(int koliko)
	{
		br_xp += koliko;
		PlayerPrefs.SetInt ("br_xp", br_xp);
		Proveri_Nivo_Start ();
	}

	//Promeni velicinu i nivo
	void Proveri_Nivo_Start()
	{
		//xp u pojedinacnim intervalima
		int xp_interval = 0;
		//izabrani indeks intervala
		int indeks_intervala = 0;
		int razlika_nivoa = 0;

		int nivo = 1;

		//Ako nije na maxxxu
		if (br_xp < max_xp) {

			// Walks the bands, adding each band's level count while experience is at or past its
			// end; the first band whose end exceeds the experience gives the offset into it.
			// Example: 2000 xp passes bands 0 to 3 (level 4) and stops in band 4, which ends at
			// 2950, with 1050 into it.
			for (int i = 0; i < broj_nivoa_u_opsezima.Length; i++) {
				//Da li je u granicama 
				if (br_xp < granicni_xp_za_povecanje_razlike [i]) {
					//Ovoliko je u opsegu xp
					xp_interval = br_xp - granicni_xp_za_povecanje_razlike [i - 1];

					//Za ovoliko ide nivo
					indeks_intervala = i;

					break;
				} else {
					//za koliko se odma diglo !
					nivo += broj_nivoa_u_opsezima [i];
				}
			}

		

			// 1050 / 500 gives 2 more levels (level 6) with 50 left, so the mask is 1 - 50/500 =
			// 0.9 and shrinks as progress grows. At 0 xp band 0 ends at 0, so band 1 is used,
			// giving level 1 and a full mask.
			razlika_nivoa = xp_interval / razlike_xp_nivo [indeks_intervala];
			//Ovoliko xp praktican 
			int ostatak = xp_interval % razlike_xp_nivo [indeks_intervala];

			float velicina_bara = 1.0f - (float)ostatak/(float)razlike_xp_nivo[indeks_intervala];

			lvl_bar_maska.transform.localScale = new Vector3 (1, velicina_bara, 1);

			nivo += razlika_nivoa;
		} else {
			// From 121950 experience on, the level is fixed at 100 and the mask is left as it was.
			nivo = max_lvl;
		}

		text_nivo.text = nivo.ToString();
		text_nivo_2.text = nivo.ToString();

		Setuj_Velicinu (nivo);
		
		// Any difference from the stored level, up or down, counts as a change; the default 1
		// matches level 1 at 0 xp, so nothing fires on first start.
		if (PlayerPrefs.GetInt("lvl_igraca",1) != nivo) {
			//Ako je u nizu onda samo grow up
			bool u_nizu_rasta = false;
			// Only the final level is tested, so jumping from 8 to 10 in one gain takes the
			// reached-level path, not grow-up.
			for (int i = 0; i < niz_rasta.Length; i++) 
			{
				if(niz_rasta[i] == nivo)
				{
					u_nizu_rasta = true;
					break;
				}
			}
			if(u_nizu_rasta)
			{
				Grow_up(nivo);
			}else
			{
				Casti_z_Dijamanti(nivo);
			}
			
			string lvl = string.Empty;
			// Pads to three digits for the event name: 7 becomes 007, 42 becomes 042, 100 stays
			// 100.
			if(nivo<10)
			{
				lvl = "00"+nivo.ToString();
			}else if(nivo<100)
			{
				lvl = "0"+nivo.ToString();
			}else
				lvl = nivo.ToString();
			

			Komunikacija.Sistem.EventiFlurry("Level_Up "+lvl);//nivo od 001 do 100...
			Komunikacija.Sistem.Eventi_Param_Int("Level Up",nivo);
			
		} else {
			PlayerPrefs.SetInt("lvl_igraca",nivo);
		}

		trenutni_nivo = nivo;

	}
	
	/// <summary>
	/// Adds the stored size offset to the level and resets the offset so the effective level lands
	/// one past the next growth boundary. Example: level 5 with offset 0 is at most 9, so the
	/// offset becomes 9 - 5 + 1 = 5 and the effective level 10 reaches stage 1. Past 79 nothing is
	/// stored.
	/// </summary>
	void Povecaj_Govance()
	{
		Debug.Log ("Povecaj govance");
		int nivo_plus_govno = trenutni_nivo + PlayerPrefs.GetInt ("napitak_za_povecavanje_ili_smanjivanje", 0);

		if (nivo_plus_govno <= niz_rasta [0]) {
			nivo_plus_govno = niz_rasta [0] - trenutni_nivo + 1;
			PlayerPrefs.SetInt("napitak_za_povecavanje_ili_smanjivanje",nivo_plus_govno);
			

		} else if (nivo_plus_govno <= niz_rasta [1]) {
			nivo_plus_govno = niz_rasta [1] - trenutni_nivo + 1;
			PlayerPrefs.SetInt("napitak_za_povecavanje_ili_smanjivanje",nivo_plus_govno);
			
		} else if (nivo_plus_govno <= niz_rasta [2]) {
			nivo_plus_govno = niz_rasta [2] - trenutni_nivo + 1;
			PlayerPrefs.SetInt("napitak_za_povecavanje_ili_smanjivanje",nivo_plus_govno);
			
		} else if (nivo_plus_govno <= niz_rasta [3]) {
			nivo_plus_govno = niz_rasta [3] - trenutni_nivo + 1;
			PlayerPrefs.SetInt("napitak_za_povecavanje_ili_smanjivanje",nivo_plus_govno);
			
		} else if (nivo_plus_govno <= niz_rasta [4]) {
			nivo_plus_govno = niz_rasta [4] - trenutni_nivo + 1;
			PlayerPrefs.SetInt("napitak_za_povecavanje_ili_smanjivanje",nivo_plus_govno);
			
		} else {
			//Nista nemoj raditi ako je veci ! 
		}

		Setuj_Velicinu (trenutni_nivo);
	}

	void Update_uj_tekstove_za_velicinu()
	{
		// Same stage choice as Setuj_Velicinu, but it only updates the size names, and only in
		// scene 1.
		int lvl = trenutni_nivo + PlayerPrefs.GetInt ("napitak_za_povecavanje_ili_smanjivanje", 0);
		//Only inside the first scene...
		if (Application.loadedLevel == 1) 
		{
			if (lvl > niz_rasta [4]) {
				nivo_level_progress.text = Spisak_Tekstova.niz_imena_velicina[5];
			} else if (lvl > niz_rasta [3]) {
				nivo_level_progress.text = Spisak_Tekstova.niz_imena_velicina[4];
			} else if (lvl > niz_rasta [2]) {
				nivo_level_progress.text = Spisak_Tekstova.niz_imena_velicina[3];
			} else if (lvl > niz_rasta [1]) {
				nivo_level_progress.text = Spisak_Tekstova.niz_imena_velicina[2];
			} else if (lvl > niz_rasta [0]) {
				nivo_level_progress.text = Spisak_Tekstova.niz_imena_velicina[1];
			} else {
				nivo_level_progress.text =  Spisak_Tekstova.niz_imena_velicina[0];
			}
			
			nivo_level_progress_2.text = nivo_level_progress.text;
			
			// Both labels are fixed only after the copy, so neither text is passed through
			// ArabicFixer twice.
			if(PlayerPrefs.GetString("setovan_jezik")=="Arapski")//Only arabic ...
			{
				nivo_level_progress_2.text = ArabicFixer.Fix(nivo_level_progress_2.text);
				nivo_level_progress.text = ArabicFixer.Fix(nivo_level_progress.text);
			}
		}
	}

	void Setuj_Velicinu(int lvl)
	{
		// The offset shifts the effective level for sizing only, not the displayed level. Example:
		// level 45 with no offset is above 39, giving scale 0.85, position 0 and size name 3.
		int plus_govno = PlayerPrefs.GetInt ("napitak_za_povecavanje_ili_smanjivanje", 0);
		lvl += plus_govno;

		//************Promeni Velicinu******************//
		if (Application.loadedLevel == 1) 
		{
			if (lvl > niz_rasta [4]) {
				Karakter_root.transform.localScale = velicine_lika[8];
				Karakter_root.transform.localPosition = pozicije_lika[8];
				nivo_level_progress.text = Spisak_Tekstova.niz_imena_velicina[5];
			} else if (lvl > niz_rasta [3]) {
				Karakter_root.transform.localScale = velicine_lika[6];
				Karakter_root.transform.localPosition = pozicije_lika[6];
				nivo_level_progress.text = Spisak_Tekstova.niz_imena_velicina[4];
			} else if (lvl > niz_rasta [2]) {
				Karakter_root.transform.localScale = velicine_lika[4];
				Karakter_root.transform.localPosition = pozicije_lika[4];
				nivo_level_progress.text = Spisak_Tekstova.niz_imena_velicina[3];
			} else if (lvl > niz_rasta [1]) {
				Karakter_root.transform.localScale = velicine_lika[2];
				Karakter_root.transform.localPosition = pozicije_lika[2];
				nivo_level_progress.text = Spisak_Tekstova.niz_imena_velicina[2];
			} else if (lvl > niz_rasta [0]) {
				Karakter_root.transform.localScale = velicine_lika[1];
				Karakter_root.transform.localPosition = pozicije_lika[1];
				nivo_level_progress.text = Spisak_Tekstova.niz_imena_velicina[1];
			} else {
				Karakter_root.transform.localScale = velicine_lika[0];
				Karakter_root.transform.localPosition = pozicije_lika[0];
				nivo_level_progress.text =  Spisak_Tekstova.niz_imena_velicina[0];
			}
			
			nivo_level_progress_2.text = nivo_level_progress.text;
			
			if(PlayerPrefs.GetString("setovan_jezik")=="Arapski")//Only arabic ...
			{
				nivo_level_progress_2.text = ArabicFixer.Fix(nivo_level_progress_2.text);
				nivo_level_progress.text = ArabicFixer.Fix(nivo_level_progress.text);
			}
		}
		else if (lvl > niz_rasta [4]) {
			Karakter_root.transform.localScale = velicine_lika[8];
			Karakter_root.transform.localPosition = pozicije_lika[8];
		} else if (lvl > niz_rasta [3]) {
			Karakter_root.transform.localScale = velicine_lika[6];
			Karakter_root.transform.localPosition = pozicije_lika[6];
		} else if (lvl > niz_rasta [2]) {
			Karakter_root.transform.localScale = velicine_lika[4];
			Karakter_root.transform.localPosition = pozicije_lika[4];
		} else if (lvl > niz_rasta [1]) {
			Karakter_root.transform.localScale = velicine_lika[2];
			Karakter_root.transform.localPosition = pozicije_lika[2];
		} else if (lvl > niz_rasta [0]) {
			Karakter_root.transform.localScale = velicine_lika[1];
			Karakter_root.transform.localPosition = pozicije_lika[1];
		} else {
			Karakter_root.transform.localScale = velicine_lika[0];
			Karakter_root.transform.localPosition = pozicije_lika[0];
		}
	}

	void Napuni_granicni_niz_za_povecavanje()
	{
		int zbir = 0, numero = 0;

		granicni_xp_za_povecanje_razlike = new int[broj_nivoa_u_opsezima.Length];


		// Each entry is the running total of levels times cost: band 2 adds 1 × 400 to 100, giving
		// 500; band 4 adds 4 × 500 to 950, giving 2950.
		for (int i = 0; i < broj_nivoa_u_opsezima.Length; i++) 
		{
			if(i == 0)
			{
				numero = broj_nivoa_u_opsezima[i] * razlike_xp_nivo[i];
				granicni_xp_za_povecanje_razlike[i] = numero;
			}else{
				numero = broj_nivoa_u_opsezima[i] * razlike_xp_nivo[i];
				granicni_xp_za_povecanje_razlike[i] = numero + zbir;
			}

			zbir += numero ;
		}
		
	}

	void Casti_z_Dijamanti(int nivo)
	{
		// Stores the level and defers the reward screen until UkljuciReachedLevel is next called.
		PlayerPrefs.SetInt ("lvl_igraca", nivo);
		ukljuci_reached_level = true;
	}

	public void UkljuciReachedLevel(float kasnjenje)
	{
		if (ukljuci_reached_level) 
		{
			// Clearing the flag first means one level change shows the screen at most once,
			// however often this is called.
			ukljuci_reached_level = false;
			if (BottomZdravlje.activeInHierarchy) 
			{
				// Sent only while the health bar object is active; SendMessage reaches any script
				// on it with that method.
				BottomZdravlje.SendMessage ("ResetujSundjer");
			}

		
			StartCoroutine ("ReachedLevel",kasnjenje);
		}
	}

	IEnumerator ReachedLevel(float kasnjenje)
	{
		yield return new WaitForSeconds (kasnjenje);
		Zvuci.mZvuci.Pusti_Zvuk_19();
		Ekran_Reached_Level.SetActive (true);
	}

	void Grow_up(int nivo)
	{
		// Unlike the reached-level path, the grow-up screen and its sound come at once.
		Zvuci.mZvuci.Pusti_Zvuk_41();
		PlayerPrefs.SetInt ("lvl_igraca", nivo);
		Grow_up_ekran.SetActive (true);
	}
}
