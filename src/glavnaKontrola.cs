using UnityEngine;
using System.Collections;

public class glavnaKontrola : MonoBehaviour {

	public KontrolaZvuka pustiZvuk;

	public GameObject [] srca;

	public GameObject gameplayEkran;
	public GameObject pauzaEkran;
	public GameObject pocetniEkran;
	public GameObject krajEkran;

	public Transform holderZombija;

	int brojaUbistva;
	int brojaPromasaja;
	
	public TextMesh brojUbistvaTXT;	
	public TextMesh brojCoinaTXT;

	public TextMesh vrednostScoreTXT;
	public TextMesh trenutnavrednostScoreTXT;
	public TextMesh BrojSakupljenihNovcicaTXT;

	int resetVrednost;
	int brojNovcica;
	
	public static bool upaljenaPauza;
	public static bool aktivanPocetniEkran;
	public static bool aktivanKrajEkran;

	public static bool restartujem;

	public int KojaIgrica;

	public static bool KrajIgre = false;

	private string rez;

	private bool upalioKraj;

	private bool blokirajKliknaSek;

	public GameObject Loader;

	void Start () 
	{
		Time.timeScale = 1;
		gameplayEkran.SetActive(false);
		pauzaEkran.SetActive(false);
		pocetniEkran.SetActive(false);
		krajEkran.SetActive(false);
		PodesiNaPocetku();
		upalioKraj = false;

	}

	void PodesiNaPocetku()
	{
		if (!restartujem)
		{
			pocetniEkran.SetActive(true);
			aktivanPocetniEkran = true;
		}
		else
		{
			restartujem = false;
			gameplayEkran.SetActive(true);
		}
		
		upaljenaPauza = false;
		KrajIgre = false;
		aktivanKrajEkran = false;
		brojaUbistva = resetVrednost;
		brojaPromasaja = resetVrednost;
		
		brojUbistvaTXT.text = resetVrednost.ToString();	
		brojCoinaTXT.text = resetVrednost.ToString();

		vrednostScoreTXT.text = resetVrednost.ToString();
		trenutnavrednostScoreTXT.text = resetVrednost.ToString();


	}

	void PodesiBrojUbisva(string arg)
	{
		brojaUbistva++;		
		
		brojUbistvaTXT.text = brojaUbistva.ToString();

		// Tapping a name containing ZombiPropus ends the game after the kill is counted.
		if (arg.Contains("ZombiPropus"))
		{
			StartCoroutine("upalikrajekran");		
		}

		else if (arg.Contains("ZombiDuploJ"))
		{
			pustiZvuk.PustiZvuk(3);
		}

		else if (arg == "ZombiObican5" ||
		         arg == "ZombiCikCak16" ||
		         arg == "ZombiObican59" ||
		         arg == "ZombiObican70" ||
		         arg == "ZombiObican36" ||
		         arg == "ZombiObican31" ||
		         arg == "ZombiCikCak44" ||
		         arg == "ZombiObican65" || 
		         arg == "ZombiObican80" || 
		         arg == "ZombiObican72")
		{
			pustiZvuk.PustiZvuk(6);
		}
		
		else 
		{
			pustiZvuk.PustiZvuk(0);
		}



		// Coin value by name: 1, 2 or 3 coins, added half a second later.
		if (arg == "ZombiObican5" || 
		    arg == "ZombiCikCak16" || 
		    arg == "ZombiObican59" || 
		    arg == "ZombiObican70" || 
		    arg == "ZombiObican36")		
		{
			StartCoroutine(DodajNovcice(1));
		}

		else if (arg == "ZombiObican31" ||
		         arg == "ZombiCikCak44" ||
		         arg == "ZombiObican65")
		{
			StartCoroutine(DodajNovcice(2));
		}

		else if (arg == "ZombiObican80" ||
		         arg == "ZombiObican72"   )
		{
			StartCoroutine(DodajNovcice(3));
		}
    }

	IEnumerator DodajNovcice(int arg)
	{
		yield return new WaitForSeconds(0.5f);
		brojNovcica += arg;
		brojCoinaTXT.text = brojNovcica.ToString();
	}

	public void PodesiBrojPromasaja()
	{
		brojaPromasaja++;
		// Hearts are hidden from index 0 up to the miss count; after five misses, further misses
		// do nothing here.
		if (brojaPromasaja<=5)
		{
			for (int i=0; i < brojaPromasaja; i++)
			{
				srca[i].GetComponent<Animation>().Play("srca");			
				StartCoroutine("UgasiPosleAnimacije",brojaPromasaja);
			}
				pustiZvuk.PustiZvuk(1);	
		}
	}

	IEnumerator UgasiPosleAnimacije(int arg)
	{
		yield return new WaitForSeconds(0.35f);
		for (int i=0; i < arg; i++)
		{
			srca[i].SetActive(false);
		}
		yield return new WaitForSeconds(0.5f);
		// Reads the current miss count after the delay, not the one passed in, so a later miss is
		// still counted.
		if (brojaPromasaja >=5)
		{
			UpaliKraj();
		}
	}


	IEnumerator upalikrajekran()
	{
		KrajIgre = true;		
		pustiZvuk.PustiZvuk(2);
		yield return new WaitForSeconds (0.6f);
		UpaliKraj();
	}

	public void UpaliKraj()
	{
		// upalioKraj makes the end-of-game saving and coin total run only once per scene load,
		// even when both end paths fire.
		if (!upalioKraj)
		{
			// Blocks Restart, Quit and Leaderboard for one second so a tap carried over from play
			// is not taken as a menu press.
			blokirajKliknaSek = true;
			StartCoroutine("OdblokirajKlik");
			upalioKraj = true;
			
			KrajIgre = true;
			holderZombija.gameObject.SetActive(false);
			int najveciScore = PlayerPrefs.GetInt("Score");
			if (brojaUbistva > najveciScore)
			{
				PlayerPrefs.SetInt("Score", brojaUbistva);
			}
			
			BrojSakupljenihNovcicaTXT.text = brojNovcica.ToString();
			
			int StariBrojKoina = PlayerPrefs.GetInt("dodati_novcici_");
			
			Debug.Log("Stari Broj Novcica je " + StariBrojKoina);

			// Coins from this run are added to the saved total; the best score is saved only when
			// beaten.
			int NaUplatu = StariBrojKoina + brojNovcica;
			Debug.Log("Ukupan broj Novcica je " + NaUplatu);		

			PlayerPrefs.SetInt("dodati_novcici_", NaUplatu);
			
			krajEkran.SetActive(true);
			aktivanKrajEkran = true;
			
			
			int NajViseGonjenja = PlayerPrefs.GetInt("Score");
			vrednostScoreTXT.text = NajViseGonjenja.ToString();
			trenutnavrednostScoreTXT.text = brojaUbistva.ToString();
			
			pustiZvuk.PustiZvuk(4);

			// azuriranje tabele rekorda
			if (GameObject.Find("Komunikacija") != null)
			{
				GameObject.Find("Komunikacija").SendMessage("ScoreZaSmash", NajViseGonjenja);
			}

			Debug.Log("Trenutni Skor je: " + brojaUbistva + " Najveci Skor je: "+NajViseGonjenja);

			Debug.Log("Kraj Igre moze Reklame");
		}
	}


	IEnumerator OdblokirajKlik()
	{
		yield return new WaitForSeconds(1f);
		blokirajKliknaSek = false;
	}


	void UpaliPauzu()
	{
		Debug.Log("Palim pauzu");
		upaljenaPauza =true;

		pauzaEkran.SetActive(true);

		pustiZvuk.PauzirajPozadinskuMuziku();

		// timeScale 0 freezes WaitForSeconds coroutines and Invoke timing as well as movement.
		Time.timeScale = 0f;
		
	}

	void UgasiPauzu()
	{
		Debug.Log("Gasim pauzu");
		Time.timeScale = 1f;
		pustiZvuk.PustiPozadinskuMuziku();

		upaljenaPauza = false;
		pauzaEkran.SetActive(false);
	}

	void UpaliGamePlay()
	{
		pocetniEkran.SetActive(false);
		aktivanPocetniEkran = false;
		gameplayEkran.SetActive(true);

	}

	void Restartuj()
	{
		aktivanKrajEkran = false;
		// The static flag survives the reload so PodesiNaPocetku skips the start screen.
		restartujem = true;
		Application.LoadLevel(Application.loadedLevel);
	}

	void Update()
	{
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			// da li je aktivan pocetni ekran igre ili ekran za kraj igre
			if (!aktivanPocetniEkran && !aktivanKrajEkran)
			{
				// da li je upaljena pauza
				if (!upaljenaPauza)
				{
					// palimo pauzu
					UpaliPauzu();
				}
				else if (upaljenaPauza)
				{
					// gasimo pauzu
					UgasiPauzu();
				}

			}
			else if (aktivanPocetniEkran)
			{

                kontrolaEkrana.izIgrica = true;
                Application.LoadLevel(1);
            }			

			else if (aktivanKrajEkran)
			{

                kontrolaEkrana.izIgrica = true;
                Application.LoadLevel(1);

            }

        }

        if (Input.touchCount > 0 && !KrajIgre && !upaljenaPauza)
		{
			// prolazak kroz sve zapocete dodire ekrana
			for (int i=0; i < Input.touchCount; i++)
			{
				// uzimam zapocet dodir prsta
				if (Input.touches[i].phase == TouchPhase.Began)
				{
					// bacam ray-track i prosledjujem dodirnu poziciju kao argument
					string hitted = RaycastFunct(Input.GetTouch(i).position);
					// ako se nadje dodir-onda funkcija vraca IME objekta sa kojim smo se dodirnuli
					if (hitted.Contains ("Zombi"))
					{
						string momentalnoDodirnutoIme = hitted;
						// iz imena uzimam ID zombija
						hitted = hitted.Substring(11);
						int n = int.Parse(hitted);
						// i na kraju saljemo IME zombija za funkciju SMASH! u klasi kretanja za zombija
						holderZombija.GetChild(n).GetComponent<kretanjeZombija>().KlikNaZombija(momentalnoDodirnutoIme);
						// povecavamo brojac ubistava
						PodesiBrojUbisva(momentalnoDodirnutoIme);					
					}
				}
			}		
		}



		if (Input.GetMouseButtonDown(0))
		{
			// ako se dodirnemo
			// meni kontroler ili play
			// letimo ray-om sa pozicije misa i saljemo tu kordinatu kao argument funkciji
			rez = RaycastFunct(Input.mousePosition);
		}
		// ako smo odlepili prst ili pustili klik misa iz prethodnog dodira
		// nastavljamo da radimo
		else if (Input.GetMouseButtonUp(0) && rez != string.Empty)
		{			
			// opet letimo ray-om sa pozicije misa i saljemo tu kordinatu kao argument funkciji
			string rez2 = RaycastFunct(Input.mousePosition);
			// A button acts only if press and release hit the same object, so dragging off a
			// button cancels it.
			if (rez == rez2)
			{
				// ako je rez pocetnog dodira isti kao i rez drugog dodira onda radimo
				// proverama nadjemo kom delu kontrole pripada i radimo metode
				if (rez2== "RestartDugme" && !blokirajKliknaSek)
				{
                    Restartuj();
				}
				else if (rez2== "StartDugme")
				{
					UpaliGamePlay();
				}
				else if (rez2== "ResumeDugme")
				{
					UgasiPauzu();
				}
				else if (rez2== "QuitDugme" && !blokirajKliknaSek)
				{
					Time.timeScale = 1;
					kontrolaEkrana.izIgrica = true;								
				    Loader.SetActive(true);				
				}
				else if (rez2== "PauzaDugme")
				{
					UpaliPauzu();
				}
				else if (rez2== "LeaderboardDugme" && !blokirajKliknaSek)
				{
                    Debug.Log("Prikazi LeaderBoard");
                    GameObject.Find("GooglePlay").GetComponent<GPlaySkripta>().ShowLeaderBoard(7);
				}

			}
		}
	}

	void AnimateButton(GameObject btn, int Onoff)
	{
	}
	
	void OnApplicationPause(bool pause)
	{		
		if (pause)
		{
			if (!aktivanPocetniEkran && !aktivanKrajEkran)
			{
				UpaliPauzu();
			}               

		}
		// u slucaju da mi je unutar pauze doslo nesto unutar obavestenja i otvorim svoju igricu-
		// aktivira se metoda
		else
		{
			// Regaining focus while paused keeps the music stopped.
			if (upaljenaPauza)
			{
				pustiZvuk.PauzirajPozadinskuMuziku();
			}
		}
	}

	string RaycastFunct(Vector3 tach)
	{
		RaycastHit hit;
		// unity koordinate su postavljene 4.71 daleko od kamere
		// ove poziciije mis/dodir sa 2d prebacujem u 3d
		Ray ray = Camera.main.ScreenPointToRay(tach+Vector3.forward*4.71f);
		// raycast funkcija baca ray na tu poziciju-ali u sustini je u 3d unity dok posmatram 2d
		if (Physics.Raycast(ray, out hit, 30))
		{
			// usustini sta je promaklo ovom ray-u u sustini se dodirnulo ili kliknulo
			return hit.transform.name;
		}
		return string.Empty;
	}
}
