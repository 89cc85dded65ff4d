/*
 * Acts as the central sound player: the instance that wakes first claims the static mZvuci, and
 * any later one destroys its GameObject. Each Pusti_Zvuk_N plays slot N of the inspector-filled
 * AudioSource array, gated by the global Podesavanja.sound_on flag, and Pusti_Zvuk_Po_Indeksu
 * dispatches to them by number. Some slots carry extra state: throttling counters, permission
 * flags that coroutines restore after a delay, and a flag telling callers whether the sleeping
 * sound runs. The state sounds 16, 27, 46 and 47 are stopped, muted and restored as a group, and
 * the whole array can be quietened and then restored from a saved volume snapshot.
 */
using UnityEngine;
using System.Collections;

public class Zvuci : MonoBehaviour {

	public static Zvuci mZvuci;
	private int random;
	/// <summary>
	/// Slot indexes are fixed by the methods below; the array needs at least 52 sources because
	/// Pusti_Zvuk_1 plays slot 51.
	/// </summary>
	public AudioSource[] zvuci_sve;
	/// <summary>
	/// Set by Pusti_Zvuk_8 and consumed by the next Pusti_Zvuk_33, which then plays 0.2 s late
	/// instead of at once.
	/// </summary>
	bool cekanje = false;

	/// <summary>
	/// Flipped on every Pusti_Zvuk_13 call, even with sound off, so only every second call can play
	/// slot 13.
	/// </summary>
	bool pom_bool_plop=false;

	
    /// <summary>
    /// Set when Pusti_Zvuk_27 starts slot 27 and cleared by Zaustavi_Zvuk_27; read through
    /// PustaZvukSpavanja.
    /// </summary>
    bool _pustaZvukSpavanja = false;
    
	/// <summary>
	/// VratiZvukeBolestanPospanGladanSpava checks its children, and any active child blocks the
	/// restoring of volumes.
	/// </summary>
	public Transform FullScreenEkraniParent;
	/// <summary>
	/// Starts at 2 so the first Pusti_Zvuk_16 call can play.
	/// </summary>
	private int brojac_bolestan=2;

	/// <summary>
	/// Filled on the first UtisajSveZvukeZbogSlusanja call; the flag below keeps later calls from
	/// overwriting it.
	/// </summary>
	private float[] niz_volumena_zvukova;
	private bool setovan_Niz_Volumena=false;
    
	void Awake () 
	{
		if (mZvuci == null) 
		{
			mZvuci = this; 
		} 
		else if (mZvuci != this)
		{
			// A second instance removes its whole GameObject, so any other components on it go
			// too.
			Destroy (gameObject);
		}
	}
	
	public void Pusti_Zvuk_0()
	{

		if (Podesavanja.sound_on) 
		{
			zvuci_sve [0].Play ();
		} 
	}
	
	/// <summary>
	/// Random.Range with int bounds excludes the upper one, so the values 0, 1 and 2 pick slots 1,
	/// 2 and 51. The roll and the log happen even when sound is off.
	/// </summary>
	public void Pusti_Zvuk_1()
	{
		random = Random.Range (0, 3);
		Debug.Log("Pusti zvuk plezi se random zvuk: "+random);
		if (Podesavanja.sound_on)
		{
			if (random == 0) 
			{
				zvuci_sve [1].Play ();
				
			} 
			else if (random == 1) 
			{
				zvuci_sve [2].Play();
				
			} 
			else 
			{
				zvuci_sve [51].Play ();
			}
		}
	}
	
	public void Pusti_Zvuk_2()
	{
		if (Podesavanja.sound_on) 
		{
			zvuci_sve [2].Play ();
		} 
	}
	
	/// <summary>
	/// Stops before playing so that a repeated call starts slot 3 over.
	/// </summary>
	public void Pusti_Zvuk_3()
	{
		if (Podesavanja.sound_on) 
		{
			zvuci_sve [3].Stop ();
			zvuci_sve [3].Play ();
		} 
	}
	
	public void Pusti_Zvuk_4()
	{
		if (Podesavanja.sound_on) 
		{
			zvuci_sve [4].Play ();
		} 
	}
	
	public void Pusti_Zvuk_5()
	{ 
		if (Podesavanja.sound_on) 
		{

			zvuci_sve [5].Play ();
		} 
	}
	
	public void Pusti_Zvuk_6() 
	{ 
		if (Podesavanja.sound_on) 
		{
			zvuci_sve [6].Play ();
		} 
	}
	
	public void Pusti_Zvuk_7()
	{ 
		if (Podesavanja.sound_on) 
		{
			zvuci_sve [7].Play ();
		} 
	}
	
	/// <summary>
	/// Also arms cekanje, so the next Pusti_Zvuk_33 waits 0.2 s.
	/// </summary>
	public void Pusti_Zvuk_8()
	{ 
		if (Podesavanja.sound_on)
		{
			cekanje = true;
			zvuci_sve [8].Play ();
		} 
	}

	/// <summary>
	/// Plays the same clip as Pusti_Zvuk_8 without arming the slot 33 delay.
	/// </summary>
	public void Pusti_Zvuk_8_()
	{ 
		if (Podesavanja.sound_on)
		{
			
			zvuci_sve [8].Play ();
		} 
	}
	
	public void Pusti_Zvuk_9()
	{
		if (Podesavanja.sound_on) 
		{
			zvuci_sve [9].Play ();
		}
	}
	
	public void Pusti_Zvuk_10()
	{ 
		if (Podesavanja.sound_on) 
		{
			zvuci_sve [10].Play ();
		} 
	}
	
	public void Pusti_Zvuk_11()
	{
		if (Podesavanja.sound_on) 
		{
			zvuci_sve [11].Play ();
		} 
	}
	
	public void Pusti_Zvuk_12()
	{
		if (Podesavanja.sound_on) 
		{
			zvuci_sve [12].Play ();
		} 
	}
	
	public void Pusti_Zvuk_13()
	{
		pom_bool_plop=!pom_bool_plop;

		if (Podesavanja.sound_on &&pom_bool_plop)
		{
			zvuci_sve [13].Play ();
		} 
	}
	
	/// <summary>
	/// Won't restart slot 14 while it is still playing; slots 15, 29 and 30 use the same guard.
	/// </summary>
	public void Pusti_Zvuk_14()
	{
		if ((Podesavanja.sound_on) && !zvuci_sve [14].isPlaying)
		{
			zvuci_sve [14].Play ();
		}
	}
	
	public void Pusti_Zvuk_15() 
	{
		if ((Podesavanja.sound_on) && !zvuci_sve [15].isPlaying) 
		{
			zvuci_sve [15].Play ();
		}
	}
	
	/// <summary>
	/// When it plays, the counter resets to 0, and any refused call counts up, including calls with
	/// sound off or while the clip plays: 0 → 1 → 2 → play, so at most every third call sounds.
	/// </summary>
	public void Pusti_Zvuk_16()
	{
		if ((Podesavanja.sound_on) && !zvuci_sve [16].isPlaying && brojac_bolestan>1) 
		{
			StopirajZvukeStanja();
			zvuci_sve [16].Play ();
			brojac_bolestan=0;
		}
		else
			{
				brojac_bolestan++;
			}
	}
	
	public void Pusti_Zvuk_17()
	{
		if (Podesavanja.sound_on) 
		{
			zvuci_sve [17].Play ();
		} 
	}
	
	public void Pusti_Zvuk_18()
	{
		if (Podesavanja.sound_on) 
		{
			zvuci_sve [18].Play ();
		} 
	}
	
	public void Pusti_Zvuk_19()
	{
		if (Podesavanja.sound_on) 
		{
			zvuci_sve [19].Play ();
		} 
	}
	
	public void Pusti_Zvuk_20()
	{
		if (Podesavanja.sound_on) 
		{
			zvuci_sve [20].Play ();
		} 
	}

	public void Pusti_Zvuk_21()
	{
		if (Podesavanja.sound_on) 
		{
			zvuci_sve [21].Play ();
		} 
	}

	public void Pusti_Zvuk_22()
	{ 
		if (Podesavanja.sound_on)
		{
			zvuci_sve [22].Play ();
		}
	}

	public void Pusti_Zvuk_23()
	{ 
		if (Podesavanja.sound_on)
		{
			zvuci_sve [23].Play ();
		}
	}

	public void Pusti_Zvuk_24()
	{
		if (Podesavanja.sound_on) 
		{
			zvuci_sve [24].Play ();
		} 
	}

	public void Pusti_Zvuk_25()
	{
		if (Podesavanja.sound_on) 
		{
			zvuci_sve [25].Play ();
		} 
	}

	public void Pusti_Zvuk_26()
	{
		if (Podesavanja.sound_on) 
		{
			zvuci_sve [26].Play ();
		} 
	}
	
	/// <summary>
	/// Stops the other state sounds on every call, even when sound is off or the play is refused.
	/// Slot 27 plays only if it is idle and dozvola_za_spavanje is set; Zaustavi_Zvuk_27 clears
	/// that flag for one second.
	/// </summary>
	public void Pusti_Zvuk_27()
	{ 
        StopirajZvukeStanja();
        if ((Podesavanja.sound_on && !zvuci_sve [27].isPlaying) && dozvola_za_spavanje)
        {
            _pustaZvukSpavanja=true;
			zvuci_sve [27].Play ();
            Debug.Log("hrce");
		} 
	}

    public void Pusti_Zvuk_28()
    {
        if (Podesavanja.sound_on)
        {
            zvuci_sve[28].Play();
        }
    }

	/// <summary>
	/// Ends the sleeping sound through Zaustavi_Zvuk_27, which also blocks Pusti_Zvuk_27 for one
	/// second, before playing slot 29; Pusti_Zvuk_30 does the same with slot 30.
	/// </summary>
	public void Pusti_Zvuk_29()
	{
		if ((Podesavanja.sound_on) && !zvuci_sve [29].isPlaying)
		{ 
			Zaustavi_Zvuk_27();
			zvuci_sve [29].Play ();
            Debug.Log("naspavao se");
		} 
	}

	public void Pusti_Zvuk_30()
	{
		if ((Podesavanja.sound_on) && !zvuci_sve [30].isPlaying)
		{ 
            Zaustavi_Zvuk_27();
			zvuci_sve [30].Play ();
            Debug.Log("nije se naspavao");
		} 
	}

	public void Pusti_Zvuk_31()
	{
		if (Podesavanja.sound_on)
		{ 

			zvuci_sve [31].Play ();
		} 
	}

	public void Pusti_Zvuk_32()
	{
		if (Podesavanja.sound_on) 
		{
			
			zvuci_sve [32].Play ();
		} 
	}

	/// <summary>
	/// If Pusti_Zvuk_8 armed cekanje, the flag is cleared and Kor33 plays slot 33 after 0.2 s;
	/// otherwise slot 33 plays at once.
	/// </summary>
	public void Pusti_Zvuk_33()
	{

		if (Podesavanja.sound_on) 
		{ 
			if (cekanje == true) 
			{
				cekanje = false;
				StartCoroutine (Kor33 ());
			}
			else
			{
				zvuci_sve [33].Play();
			}
		} 
	}

	public void Pusti_Zvuk_34()
	{ 
		if (Podesavanja.sound_on) 
		{
			
			zvuci_sve [34].Play ();
		} 
	}

	public void Pusti_Zvuk_35()
	{ 
		if (Podesavanja.sound_on) 
		{
			
			zvuci_sve [35].Play ();
		} 
	}

	public void Pusti_Zvuk_36()
	{ 
		if (Podesavanja.sound_on) 
		{
			
			zvuci_sve [36].Play ();
		} 
	}

	public void Pusti_Zvuk_37()
	{
		if (Podesavanja.sound_on) 
		{
			
			zvuci_sve [37].Play ();
		} 
	}

	public void Pusti_Zvuk_38()
	{ 
		if (Podesavanja.sound_on) 
		{
			zvuci_sve [38].Play ();
		} 
	}

	public void Pusti_Zvuk_39()
	{ 
		if (Podesavanja.sound_on)
		{
			
			zvuci_sve [39].Play ();
		} 
	}

	public void Pusti_Zvuk_40()
	{ 
		if (Podesavanja.sound_on)
		{

			zvuci_sve [40].Play ();
		} 
	}

	public void Pusti_Zvuk_41()
	{ 
		if (Podesavanja.sound_on) 
		{

			zvuci_sve [41].Play ();
		} 
	}

	public void Pusti_Zvuk_42()
	{ 
		if (Podesavanja.sound_on) 
		{
			zvuci_sve [42].Play ();
		} 
	}

	public void Pusti_Zvuk_43()
	{ 
		if (Podesavanja.sound_on)
		{
			zvuci_sve [43].Play ();
		} 
	}

	public void Pusti_Zvuk_44()
	{ 
		if (Podesavanja.sound_on) 
		{
			zvuci_sve [44].Play ();
		} 
	}

	public void Pusti_Zvuk_45()
	{
		if (Podesavanja.sound_on) 
		{
			zvuci_sve [45].Play ();
		} 
	}

	/// <summary>
	/// Plays at most once per 7 seconds: the permission flag drops on play and
	/// Cekaj_Dozvolu_Pospanost restores it. StopirajZvukeStanja runs whenever sound is on,
	/// including when the play is refused, and it stops slot 46 itself.
	/// </summary>
	public void Pusti_Zvuk_46()
	{ 
		if (Podesavanja.sound_on)
		{
            StopirajZvukeStanja();

            if (dozvola_zvuka_pospanosti)
            {
                dozvola_zvuka_pospanosti = false;
                zvuci_sve[46].Play();
                StartCoroutine(Cekaj_Dozvolu_Pospanost());
            }
		} 
	}

    bool dozvola_zvuka_pospanosti=true;
    IEnumerator Cekaj_Dozvolu_Pospanost()
    {
        yield return new WaitForSeconds(7f);
        dozvola_zvuka_pospanosti = true;
    }

    /// <summary>
    /// Starts at 1: the first call only counts up, and with sound on the second call plays; after
    /// that, 0 → 1 → 2 → play gives every third call, and calls with sound off also count up.
    /// </summary>
    private int brojac_gladan =1;
    public void Pusti_Zvuk_47()
	{
        if (Podesavanja.sound_on && brojac_gladan>1)
		{ 
            StopirajZvukeStanja();
			zvuci_sve [47].Play ();
            brojac_gladan=0;
        }
        else
        {
            brojac_gladan++;
        }
	}

    /// <summary>
    /// Stops slots 47, 46 and 16; slot 27 is stopped separately by Zaustavi_Zvuk_27.
    /// </summary>
    public void StopirajZvukeStanja()
    {
        zvuci_sve[47].Stop();
		zvuci_sve[46].Stop();
		zvuci_sve[16].Stop();
    }

	public void Pusti_Zvuk_48()
	{ 
		if (Podesavanja.sound_on) 
		{
			
			zvuci_sve [48].Play ();
		} 
	}

	public void Pusti_Zvuk_49()
	{ 
		if (Podesavanja.sound_on)
        {
			zvuci_sve [49].Play ();
		} 
	}

	public void Pusti_Zvuk_50()
	{
		if (Podesavanja.sound_on) 
		{
			
			zvuci_sve [50].Play ();
		} 
	}

    public bool PustaZvukSpavanja()
    {
        return _pustaZvukSpavanja;
    }

	/// <summary>
	/// Plays slot 33 after the wait without re-checking sound_on.
	/// </summary>
	IEnumerator Kor33()
	{	
		yield return new WaitForSeconds (0.2f);
		zvuci_sve [33].Play();
	}

    /// <summary>
    /// Runs regardless of sound_on; Pusti_Zvuk_27 stays refused until Cekaj_Dozvolu_Spavanje sets
    /// the permission again one second later.
    /// </summary>
    public void Zaustavi_Zvuk_27()
    {
        _pustaZvukSpavanja = false;
        dozvola_za_spavanje = false;
        zvuci_sve[27].Stop();

        StartCoroutine(Cekaj_Dozvolu_Spavanje());
    }


	/// <summary>
	/// Silences the state sounds by volume rather than stopping them, so they keep playing silently
	/// until VratiZvukeBolestanPospanGladanSpava raises them again.
	/// </summary>
	public void MutirajZvukeBolestanPospanGladanSpava()
	{
		zvuci_sve[27].volume = 0.0f;
		zvuci_sve[16].volume = 0.0f;
		zvuci_sve[46].volume = 0.0f;
		zvuci_sve[47].volume = 0.0f;
	}

	public void Zaustavi_Zvuk_16()
	{
		zvuci_sve[16].Stop();
	}

	public void Zaustavi_Zvuk_46()
	{
		zvuci_sve[46].Stop();
	}

	public void Zaustavi_Zvuk_47()
	{
		zvuci_sve[47].Stop();
	}

	/// <summary>
	/// Acts only in the scene with build index 1 and only when no child of FullScreenEkraniParent
	/// is active. Slot 27 returns to 0.2 and the others to full volume, fixed values rather than
	/// saved ones.
	/// </summary>
	public void VratiZvukeBolestanPospanGladanSpava()
	{
		if(Application.loadedLevel==1)
		{
			bool minigemeOpened=false;
			for(int i=0; i<FullScreenEkraniParent.childCount; i++)
			{
				if(FullScreenEkraniParent.GetChild(i).gameObject.activeInHierarchy)
				{
					minigemeOpened=true;
				}
			}
			if(!minigemeOpened)
			{
				zvuci_sve[27].volume = 0.2f;
				zvuci_sve[16].volume = 1f;
				zvuci_sve[46].volume = 1f;
				zvuci_sve[47].volume = 1f;
			}
		}
	}

	public void Zaustavi_Zvuk_13()
	{
		zvuci_sve[13].Stop();
	}

	public void Zaustavi_Zvuk_14()
	{
		zvuci_sve[14].Stop();
	}

	public void Zaustavi_Zvuk_15()
	{
		zvuci_sve[15].Stop();
	}

	public void Zaustavi_Zvuk_22()
	{
		zvuci_sve[22].Stop();
	}

	public void Zaustavi_Zvuk_23()
	{
		zvuci_sve[23].Stop();
	}

    bool dozvola_za_spavanje=true;
    IEnumerator Cekaj_Dozvolu_Spavanje()
    {
        yield return new WaitForSeconds(1f);
        dozvola_za_spavanje = true;
    }
    /// <summary>
    /// Maps 0 to 50 onto the matching Pusti_Zvuk_N; other values do nothing. Index 8 goes through
    /// Pusti_Zvuk_8, so with sound on it arms the slot 33 delay.
    /// </summary>
    public void Pusti_Zvuk_Po_Indeksu(int indeks)
    {
        switch(indeks)
        {
            case 0:
                Pusti_Zvuk_0();
                break;
            case 1:
                Pusti_Zvuk_1();
                break;
            case 2:
                Pusti_Zvuk_2();
                break;
            case 3:
                Pusti_Zvuk_3();
                break;
            case 4:
                Pusti_Zvuk_4();
                break;
            case 5:
                Pusti_Zvuk_5();
                break;
            case 6:
                Pusti_Zvuk_6();
                break;
            case 7:
                Pusti_Zvuk_7();
                break;
            case 8:
                Pusti_Zvuk_8();
                break;
            case 9:
                Pusti_Zvuk_9();
                break;
            case 10:
                Pusti_Zvuk_10();
                break;
            case 11:
                Pusti_Zvuk_11();
                break;
            case 12:
                Pusti_Zvuk_12();
                break;
            case 13:
                Pusti_Zvuk_13();
                break;
            case 14:
                Pusti_Zvuk_14();
                break;
            case 15:
                Pusti_Zvuk_15();
                break;
            case 16:
                Pusti_Zvuk_16();
                break;
            case 17:
                Pusti_Zvuk_17();
                break;
            case 18:
                Pusti_Zvuk_18();
                break;
            case 19:
                Pusti_Zvuk_19();
                break;
            case 20:
                Pusti_Zvuk_20();
                break;
            case 21:
                Pusti_Zvuk_21();
                break;
            case 22:
                Pusti_Zvuk_22();
                break;
            case 23:
                Pusti_Zvuk_23();
                break;
            case 24:
                Pusti_Zvuk_24();
                break;
            case 25:
                Pusti_Zvuk_25();
                break;
            case 26:
                Pusti_Zvuk_26();
                break;
            case 27:
                Pusti_Zvuk_27();
                break;
            case 28:
                Pusti_Zvuk_28();
                break;
            case 29:
                Pusti_Zvuk_29();
                break;
            case 30:
                Pusti_Zvuk_30();
                break;
            case 31:
                Pusti_Zvuk_31();
                break;
            case 32:
                Pusti_Zvuk_32();
                break;
            case 33:
                Pusti_Zvuk_33();
                break;
            case 34:
                Pusti_Zvuk_34();
                break;
            case 35:
                Pusti_Zvuk_35();
                break;
            case 36:
                Pusti_Zvuk_36();
                break;
            case 37:
                Pusti_Zvuk_37();
                break;
            case 38:
                Pusti_Zvuk_38();
                break;
            case 39:
                Pusti_Zvuk_39();
                break;
            case 40:
                Pusti_Zvuk_40();
                break;
            case 41:
                Pusti_Zvuk_41();
                break;
            case 42:
                Pusti_Zvuk_42();
                break;
            case 43:
                Pusti_Zvuk_43();
                break;
            case 44:
                Pusti_Zvuk_44();
                break;
            case 45:
                Pusti_Zvuk_45();
                break;
            case 46:
                Pusti_Zvuk_46();
                break;
            case 47:
                Pusti_Zvuk_47();
                break;
            case 48:
                Pusti_Zvuk_48();
                break;
            case 49:
                Pusti_Zvuk_49();
                break;
            case 50:
                Pusti_Zvuk_50();
                break;

        }
    }

	/// <summary>
	/// The first call saves every volume, then scales it; later calls scale again without saving,
	/// so the snapshot always holds the first capture. Example: 0.8 → 0.4 → 0.2, and
	/// VratiNivoZvukaZbogSlusanja sets it back to 0.8.
	/// </summary>
	public void UtisajSveZvukeZbogSlusanja()
	{ 
        if (!setovan_Niz_Volumena)
        {
			niz_volumena_zvukova = new float[zvuci_sve.Length];
            for (int i = 0; i < niz_volumena_zvukova.Length; i++)
            {
                niz_volumena_zvukova[i] = zvuci_sve[i].volume;
				zvuci_sve[i].volume *= koeficijent;
            }
			setovan_Niz_Volumena=true;
        }
        else
        {
			for(int j=0;j<niz_volumena_zvukova.Length;j++)
			{
				zvuci_sve[j].volume *= koeficijent;
			}
        }
	}
    /// <summary>
    /// Multiplier applied on each quietening call; 0.5 halves the current volume.
    /// </summary>
    float koeficijent=0.5f;
	/// <summary>
	/// Needs an earlier UtisajSveZvukeZbogSlusanja call, because the snapshot array is null until
	/// then. Restoring leaves setovan_Niz_Volumena set, so later cycles reuse the same snapshot.
	/// </summary>
	public void VratiNivoZvukaZbogSlusanja()
	{
        for (int i = 0; i < niz_volumena_zvukova.Length; i++)
        {
            zvuci_sve[i].volume = niz_volumena_zvukova[i];
        }
	} 
}
