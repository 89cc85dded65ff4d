/*
 * Runs the gameplay screen: the pause screens, the ball-swap button and the tutorial steps. The
 * static flags KrajIgre, Pauza and aktivanTutorijal are read and written by other scripts. A click
 * counts only when the press and the release both raycast to the same object. The name is first
 * filtered by substring and then dispatched on an exact match. Child screens are toggled by index,
 * and index 1 is the pause screen.
 */
using UnityEngine;
using System.Collections;

public class kontrolerEkrana : MonoBehaviour {
	public KontrolaZvukaBubble pustanjeZvuka;
	public GameObject zamenaLoptica;
	public GameObject tutorijalPart1;
	public GameObject tutorijalPart2;
	public GameObject tutorijalPart3;
	public GameObject tutorijalPart4;
	public GameObject tutorijalPart5;
	public GameObject tutorijalPart6;
	public GameObject tutorijalPart7;
	public KuglaIspaljivanje kugla;
private bool zabraniKlik;
	public static bool KrajIgre = false;
	public static bool Pauza;
	public static bool aktivanTutorijal;
	string rez = string.Empty;
    void Start()
    {
    	// Static flags survive a level reload, and Restart can arrive here with timeScale still at
    	// 0 from the pause screen. Start therefore resets all of them.
    	Time.timeScale=1;
    	KrajIgre =false;
		Pauza = false;
		aktivanTutorijal = false;
    	UgasiSveEkrane();
        // The key is written immediately, so the tutorial shows only once even if it is left
        // unfinished. The swap button appears at the second tutorial step.
        if (!PlayerPrefs.HasKey("tutorijal"))
		{	
			aktivanTutorijal = true;
			PlayerPrefs.SetString("tutorijal", "sss");
			zamenaLoptica.SetActive(false);
			tutorijalPart1.SetActive(true);
		}
		else
		{
			zamenaLoptica.SetActive(true);
		}
    }
	
    void Update()
    {	if(Input.GetKeyDown(KeyCode.Escape))
    	{
    	if(!KrajIgre)
			{
				if(Pauza)
				UgasiPauzu();
				else
					if(!Pauza)
				UpaliPauzu();
			}
    	}
    	if (Input.GetMouseButtonDown(0))
		{
    		rez = RaycastFunct(Input.mousePosition);
    	}

    	else if (Input.GetMouseButtonUp(0))
		{
    		if (rez.Contains("Dugme") ||
    		    rez.Contains("ZamenaLoptice") || rez.Contains("Deo"))//ako je kliknuo na dugme
			{
    			string rez2 = RaycastFunct(Input.mousePosition); //raycast funkcija koja vraca naziv objekta na koji je kliknuo
    			if (rez == rez2) 
				{
					if (rez == "PauzaDugme")
					{	
						UpaliPauzu();
					}
					else if (rez == "ZamenaLoptice")
					{
						// Limits swaps to one per 0.35 s. WaitForSeconds runs on scaled time, so
						// while paused the lock stays set.
						if(!zabraniKlik)
						{
							zabraniKlik = true;
					kugla.PromeniLopticu();
						StartCoroutine("OmoguciKLik");
						
						}
					}
					else if (rez == "PrviDeo")
					{
						tutorijalPart1.SetActive(false);
						tutorijalPart2.SetActive(true);
						
					}
					else if (rez == "DrugiDeoZamenaLoptica")
					{
						tutorijalPart2.SetActive(false);
						zamenaLoptica.SetActive(true);
						aktivanTutorijal = false;
					}
					else if(rez == "DeoMetalnaKuglaTut")
					{	
						tutorijalPart3.SetActive(false);
						aktivanTutorijal = false;
					}
					else if(rez == "DeoRainBowKuglaTut")
					{	
						tutorijalPart4.SetActive(false);
						aktivanTutorijal = false;
					}
					else if(rez == "DeoVatrenaKuglaTut")
					{	
						tutorijalPart5.SetActive(false);
						aktivanTutorijal = false;
					}
					else if(rez == "DeoVodenaKuglaTut")
					{	
						tutorijalPart6.SetActive(false);
						aktivanTutorijal = false;
					}
					else if(rez == "DeoBombaKuglaTut")
					{	
						tutorijalPart7.SetActive(false);
						aktivanTutorijal = false;
					}
    			}
    		}
    	}
    }
	IEnumerator OmoguciKLik()
	{
		yield return new WaitForSeconds (0.35f);
		zabraniKlik = false;
	}
	
    /// <summary>
    /// Activates only the child at index arg. An index beyond the last child deactivates all of
    /// them.
    /// </summary>
    public void UpaliEkran(int arg)
    {
        for (int pom = 0; pom<transform.childCount; pom++)
        {
            if (pom == arg)
            {
                transform.GetChild(pom).gameObject.SetActive(true);
            }
            else
            {
                transform.GetChild(pom).gameObject.SetActive(false);
            }
        }
    }
    public void UgasiSveEkrane()
    {
        for (int pom = 0; pom < transform.childCount; pom++)
        {

			transform.GetChild(pom).gameObject.SetActive(false);
        }
    }
	/// <summary>
	/// UgasiPauzu undoes each of these steps.
	/// </summary>
	public void UpaliPauzu()
	{
		Pauza=true;
		Time.timeScale=0;
		UpaliEkran(1);
		pustanjeZvuka.PauzirajPozadinsku();
	}
	public void UgasiPauzu()
	{
		
		Time.timeScale=1;
		Pauza = false;
		UgasiSveEkrane();
		pustanjeZvuka.PustiPozadinskuMuziku();
	}
	/// <summary>
	/// Going to the background auto-pauses unless the game is over or a tutorial is showing. On
	/// return, a game that is still paused pauses its music again.
	/// </summary>
	void OnApplicationPause(bool pause)
	{
		if(pause)
		{
			if(!KrajIgre && !aktivanTutorijal)
			{
				UpaliPauzu();
			}
		}
		else
		{
			if(Pauza)
			{
				pustanjeZvuka.PauzirajPozadinsku();
			}
		}
	}
    void AnimateButton(GameObject btn, int Onoff)
    {
    }
    /// <summary>
    /// Returns the name of the first object hit within 30 units, or an empty string.
    /// </summary>
    string RaycastFunct(Vector3 tach)
    {
    	Vector3 pos;
    	pos = tach + Vector3.forward * 4.71f;
		Ray posr = Camera.main.ScreenPointToRay(pos);
    	RaycastHit hit;
        if (Physics.Raycast(posr, out hit, 30))
        {
            
            return hit.transform.name;
        }
        return string.Empty; 
    }
}
