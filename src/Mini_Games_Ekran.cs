/*
 * Runs the mini-games menu. On enable it registers full-screen screen 3 with the top interface,
 * mutes the pet's condition sounds, drops the title board and autosaves, and OnDisable restores
 * the sounds. Kliknuto_dugme is the single entry point for all menu buttons: indices 1–10 load a
 * mini-game scene only when EnergyKontroler.umoranJe is false, while 11–20 open other apps' store
 * pages whether or not the pet is tired. Update closes the menu when a press and release both land
 * on the exit field.
 */
using UnityEngine;

public class Mini_Games_Ekran : MonoBehaviour {

	/// <summary>
	/// Collider hit by the last press. Closing needs the release to hit this same exit field.
	/// </summary>
	private Transform temp_transform;
	private Transform transform_koji_se_animira;
	private bool pustena_animacija_dugmeta = false;
	public Transform Polje_exit;

	public Transform Pozadina_Title;

	public GameObject TopInterfejs;

	/// <summary>
	/// Shown instead of starting a game when the pet is tired.
	/// </summary>
	public GameObject Dijalog_too_tired_to_play;
	
	void OnEnable()
	{
		Zvuci.mZvuci.MutirajZvukeBolestanPospanGladanSpava ();
		
		// Marks full-screen screen 3 as open, and Close_this_ekran reports the same index when the
		// menu closes.
		TopInterfejs.GetComponent<TopInterfejs> ().Aktiviran_Full_Screen_Ekran (3);
		TopInterfejs.GetComponent<TopInterfejs> ().Deaktiviraj_Speech_I_Think_Bubbles ();
		Spusti_Tablu ();
		Komunikacija.Sistem.AutoSaveKomunikacija();
	}
	
	void OnDisable()
	{
		// Skipped when the reference has been destroyed, such as during scene unload.
		if(TopInterfejs!=null)
		{
			TopInterfejs.GetComponent<TopInterfejs>().VratiZvukPospanBolestan();
		}
	}
	
	void Klik_na_dole_na_dugme(Transform dugme)
	{
		transform_koji_se_animira = dugme;
	}

	// Update is called once per frame
	void Update () 
	{
		if(Input.GetMouseButtonDown(0))
		{
			RaycastHit hit = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			temp_transform=null;
			if (Physics.Raycast (ray, out hit))
			{
				if(hit.transform==Polje_exit)
				{
					Klik_na_dole_na_dugme(Polje_exit);
					temp_transform=Polje_exit;
				}
			}
		}
		else if(Input.GetMouseButtonUp(0))
		{
			if(pustena_animacija_dugmeta)
			{
				transform_koji_se_animira.GetComponent<Animation>()["Bounce3"].time=0;
				transform_koji_se_animira.GetComponent<Animation>().Play ("Bounce3");
				pustena_animacija_dugmeta = false;
			}
			
			RaycastHit hit = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast (ray, out hit))
			{
				// Closes only when both the press and the release hit the exit field.
				if(hit.transform==temp_transform && hit.transform==Polje_exit)
				{
					Close_this_ekran();
				}
			}
		}
	}
	
	void Close_Escape()
	{
		Close_this_ekran ();
	}
	
	/// <summary>
	/// Makes sure the top interface object is active again before reporting that screen 3 has
	/// closed.
	/// </summary>
	void Close_this_ekran()
	{
		if(!TopInterfejs.activeInHierarchy)
		{
			TopInterfejs.SetActive (true);
		}
		TopInterfejs.GetComponent<TopInterfejs> ().Deaktiviran_Full_Screen_Ekran (3); 
		Close ();
	}
	
	void Close()
	{
		gameObject.SetActive (false);
	}

	/// <summary>
	/// Plays the drop-down clip TitleTablaNaDole on the title background's first child, which must
	/// have an Animation component holding that clip.
	/// </summary>
	private void Spusti_Tablu()
	{
		///poziv animacije za tablu levela

		Pozadina_Title.GetChild (0).GetComponent<Animation>().Play("TitleTablaNaDole");
	}

	#region Dugmici
	/// <summary>
	/// The button index decides everything. Index 0 only logs. Indices 1–10 load scene index + 1
	/// (for example, index 4 loads scene 5) after the click sound, an analytics event and an
	/// interstitial, with EnergyKontroler.poceoMiniIgricu set true before each load. Indices above
	/// 20 do nothing.
	/// </summary>
	public void Kliknuto_dugme(int indeks_dugmeta)
	{
		Debug.Log ("Indeks dugmeta je:" + indeks_dugmeta);
		if (!EnergyKontroler.umoranJe) 
		{
			if(indeks_dugmeta==0)
			{
				Debug.Log("Top dugme prazno");
			}
			if (indeks_dugmeta == 1) 
			{
				Zvuci.mZvuci.Pusti_Zvuk_8_();

				Komunikacija.Sistem.Eventi("MINI GAMES - START - Flappy");

				// The interstitial is requested before the scene load is issued.
				Adtools_3.showInterstitial("MINI GAMES");

				EnergyKontroler.poceoMiniIgricu = true;
				Application.LoadLevel(2);
			} 
			if (indeks_dugmeta == 2) 
			{
				Zvuci.mZvuci.Pusti_Zvuk_8_();
				
				Komunikacija.Sistem.Eventi("MINI GAMES - START - Food Drop");
				Adtools_3.showInterstitial("MINI GAMES");

				EnergyKontroler.poceoMiniIgricu = true;
				Application.LoadLevel(3);
			} 
			if (indeks_dugmeta == 3) 
			{
				Zvuci.mZvuci.Pusti_Zvuk_8_();
				
				Komunikacija.Sistem.Eventi("MINI GAMES - START - Watch Out");
				Adtools_3.showInterstitial("MINI GAMES");

				EnergyKontroler.poceoMiniIgricu = true;

				Application.LoadLevel(4);
			}
			if (indeks_dugmeta == 4) 
			{
				Zvuci.mZvuci.Pusti_Zvuk_8_();
				
				Komunikacija.Sistem.Eventi("MINI GAMES - START - Spikes");
				Adtools_3.showInterstitial("MINI GAMES");
				
				EnergyKontroler.poceoMiniIgricu = true;
				Application.LoadLevel(5);
			}
			if (indeks_dugmeta == 5) 
			{
				Zvuci.mZvuci.Pusti_Zvuk_8_();
				
				Komunikacija.Sistem.Eventi("MINI GAMES - START - Jump");
				Adtools_3.showInterstitial("MINI GAMES");
				
				EnergyKontroler.poceoMiniIgricu = true;
				Application.LoadLevel(6);
			}
			if (indeks_dugmeta == 6) 
			{
				Zvuci.mZvuci.Pusti_Zvuk_8_();
				
				Komunikacija.Sistem.Eventi("MINI GAMES - START - Mastermind");
				Adtools_3.showInterstitial("MINI GAMES");
				
				EnergyKontroler.poceoMiniIgricu = true;
				Application.LoadLevel(7);
			}
			if (indeks_dugmeta == 7) 
			{
				Zvuci.mZvuci.Pusti_Zvuk_8_();
				
				Komunikacija.Sistem.Eventi("MINI GAMES - START - X-O");
				Adtools_3.showInterstitial("MINI GAMES");
				
				EnergyKontroler.poceoMiniIgricu = true;
				Application.LoadLevel(8);
			}
			if (indeks_dugmeta == 8) 
			{
				Zvuci.mZvuci.Pusti_Zvuk_8_();
				
				Komunikacija.Sistem.Eventi("MINI GAMES - START - Jelly Smash");
				Adtools_3.showInterstitial("MINI GAMES");
				
				EnergyKontroler.poceoMiniIgricu = true;
				Application.LoadLevel(9);
			}
			if (indeks_dugmeta == 9) 
			{
				Zvuci.mZvuci.Pusti_Zvuk_8_();
				
				Komunikacija.Sistem.Eventi("MINI GAMES - START - Bubble Shoot");
				Adtools_3.showInterstitial("MINI GAMES");
				
				EnergyKontroler.poceoMiniIgricu = true;
				Application.LoadLevel(10);
			}
			if (indeks_dugmeta == 10) 
			{
				Zvuci.mZvuci.Pusti_Zvuk_8_();
				
				Komunikacija.Sistem.Eventi("MINI GAMES - START - Wolf and eggs");
				Adtools_3.showInterstitial("MINI GAMES");
				
				EnergyKontroler.poceoMiniIgricu = true;
				Application.LoadLevel(11);
			}



		} 
		else
		{
			// When the pet is tired, any index below 11, including 0, shows the tired dialog and
			// closes the menu instead of loading.
			if(indeks_dugmeta<11)
			{
				Zvuci.mZvuci.Pusti_Zvuk_8_();
				Dijalog_too_tired_to_play.SetActive (true);
				Close_this_ekran();
			}
		}



		// These store entries sit outside the tiredness check, so they work even when the pet is
		// tired. Each one logs an analytics event and passes a store address to
		// Komunikacija.Sistem.OtvoriIgru.
		if (indeks_dugmeta == 11) 
		{
			Zvuci.mZvuci.Pusti_Zvuk_8_();

			Komunikacija.Sistem.Eventi("MINI GAMES - My Talking Virtual Dog");
			Komunikacija.Sistem.OtvoriIgru("market://details?id=com.example.mytalkingvirtualdog");
		} 
		if (indeks_dugmeta == 12) 
		{
			Zvuci.mZvuci.Pusti_Zvuk_8_();

			Komunikacija.Sistem.Eventi("MINI GAMES - My Talking Virtual Pig");

			Komunikacija.Sistem.OtvoriIgru("market://details?id=com.example.mytalkingvirtualpig");
		} 
		if (indeks_dugmeta == 13) 
		{
			Zvuci.mZvuci.Pusti_Zvuk_8_();
			
			Komunikacija.Sistem.Eventi("MINI GAMES - Dinosaurs Jigsaw Puzzles");
			
			Komunikacija.Sistem.OtvoriIgru("market://details?id=com.example.dinosaursjigsawpuzzles");
		} 
		if (indeks_dugmeta == 14) 
		{
			Zvuci.mZvuci.Pusti_Zvuk_8_();

			Komunikacija.Sistem.Eventi("MINI GAMES - Free Jigsaw Puzzles");
			
			Komunikacija.Sistem.OtvoriIgru("market://details?id=com.example.freejigsawpuzzles");
		} 
		if (indeks_dugmeta == 15) 
		{
			Zvuci.mZvuci.Pusti_Zvuk_8_();

			Komunikacija.Sistem.Eventi("MINI GAMES - Horse Puzzles Free");
			
			Komunikacija.Sistem.OtvoriIgru("market://details?id=com.example.horsepuzzlesfree");
		} 
		if (indeks_dugmeta == 16) 
		{
			Zvuci.mZvuci.Pusti_Zvuk_8_();

			Komunikacija.Sistem.Eventi("MINI GAMES - Baby Dress Up");
			
			Komunikacija.Sistem.OtvoriIgru("market://details?id=com.example.babydressupgames");
		}
		if (indeks_dugmeta == 17) 
		{
			Zvuci.mZvuci.Pusti_Zvuk_8_();
			
			Komunikacija.Sistem.Eventi("MINI GAMES - Ballerina Dress Up Games");
			
			Komunikacija.Sistem.OtvoriIgru("market://details?id=com.example.ballerinadressup");
		}
		if (indeks_dugmeta == 18) 
		{
			Zvuci.mZvuci.Pusti_Zvuk_8_();
			
			Komunikacija.Sistem.Eventi("MINI GAMES - Prom Night Dress Up Games");
			
			Komunikacija.Sistem.OtvoriIgru("market://details?id=com.example.promnightdressup");
		}
		if (indeks_dugmeta == 19) 
		{
			Zvuci.mZvuci.Pusti_Zvuk_8_();
			
			Komunikacija.Sistem.Eventi("MINI GAMES - Romantic Date Dress Up");
			
			Komunikacija.Sistem.OtvoriIgru("market://details?id=com.example.romanticdatedressup");
		}
		if (indeks_dugmeta == 20) 
		{
			Zvuci.mZvuci.Pusti_Zvuk_8_();
			
			Komunikacija.Sistem.Eventi("MINI GAMES - Mermaid Salon Dress Up");
			
			Komunikacija.Sistem.OtvoriIgru("market://details?id=com.example.mermaiddressup");
		}
	}
	#endregion
}
