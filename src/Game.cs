/*
 * Forwards game actions to Java methods on the current Android activity: sharing, links, rating,
 * analytics events, notifications, widgets and update checks are each a call by method name. Every
 * name passed here must match an activity method with the same argument types. The
 * Android_Funkcija_* helpers differ only in argument shape (none, int, string, two strings, or
 * string and int). Interstitial and reward ads go to Adtools_3 instead. Awake keeps a single
 * instance in mGame that persists across scene loads.
 */
using UnityEngine;
using System;

public class Game : MonoBehaviour
{

    /// <summary>
    /// The surviving instance chosen in Awake.
    /// </summary>
    public static Game mGame;
    

	public void OsveziGaleriju(string putanja_slike)
	{
		Android_Funkcija_String ("OsveziGaleriju", putanja_slike);
	}

	public void Share_Photo_FB(string putanja_slike)
	{
		Android_Funkcija_String ("Share_Photo_FB",putanja_slike);
	}

    /// <summary>
    /// Uses the string-and-int helper, so the Java method must take a string and an int in that
    /// order.
    /// </summary>
    public void Share_Photo_Twit(string putanja_slike, int indeks_jezika)
    {
        Android_Funkcija_String_Int_Param("Share_Photo_Twit", putanja_slike, indeks_jezika);
    }

	public void Share_Photo_Insta(string putanja_slike)
	{
		Android_Funkcija_String ("Share_Photo_Insta",putanja_slike);
	}

	public void YouTube()
	{
		Android_Funkcija_Simple ("YouTubeFja");
	}

	/// <summary>
	/// The placement number is only logged; every placement shows the same interstitial.
	/// </summary>
	public void Reklame(int mesto_za_reklamu)
	{
        Debug.Log("f-ja :  Reklame(),  iz skripte Game.cs za mesto : " + mesto_za_reklamu);
        Adtools_3.showInterstitial(string.Empty);
	}

	public void MoreApps()
	{

        Debug.Log("f-ja :  MoreApps(),  iz skripte Game.cs");

		Android_Funkcija_Simple ("MoreApps");
	}


	public void Proveri_Net_za_Rate()
	{

		Android_Funkcija_Simple ("Proveri_Net_za_Rate");
	}


	public void Rate()
	{

		Android_Funkcija_Simple ("Rate");

	}

	public void CoolStuff()
	{
		Android_Funkcija_Simple ("CoolStuff");
	}


	public void ContactUs()
	{
		Android_Funkcija_Simple ("ContactUs");
	}

	public void OtvoriLink(string link)
	{
		Android_Funkcija_String ("OtvoriLink", link);
	}


	public void OtvoriLinkIgra(string link)
	{
		Android_Funkcija_String ("OtvoriLinkIgra", link);
	}

	public void OtvoriMail(string link)
	{
		Android_Funkcija_String ("OtvoriMail", link);
	}

	public void SelektovanJezik (string ime_jezika)
	{

	}

	public void Video_Reklame()
	{
        // Nothing is shown unless Adtools_3 reports that a reward video is available.
        if (Adtools_3.imaRewardVideo)
        {
            Adtools_3.PrikaziRewardVideo();
        }
		
	}

	public void Proveri_Video()
	{
        Adtools_3.DaLiImaVideo();
        
	}

	public void Lajkuj()
	{
		Android_Funkcija_Simple("Lajkuj");

	}


	public void InviteFriends()
	{
		Android_Funkcija_Simple ("InviteFriends");
	
	}

    public void ShareUj()
    {
        Android_Funkcija_Simple("ShareUj");
    }

	public void Lajkuj_2()
	{
		Android_Funkcija_Simple("Lajkuj_2");
	}

	public void Tvitni(int indeks_jezika)
	{
		Android_Funkcija_Int ("Tvitni", indeks_jezika);
	}


	public void Tvitni_Zaprati()
	{
		Android_Funkcija_Simple ("Tvitni_Zaprati");
	}

    public void Rusko_Govno()
    {
        Android_Funkcija_Simple("Rusko_Govno");
    }



    #region FBookProveraMetoda
    //ovo je za pozivanje metoda iz untija //UA
    public void Facebook_Event_param(string poruka, int param)
    {
		Android_Funkcija_String_Int_Param ("Facebook_Event_param",poruka,param);
    }
    #endregion

    public void Facebook_Event(string poruka)
    {
		Android_Funkcija_String ("Facebook_Event",poruka);
    }

	public void Flurry_Event_param(string poruka, string param)
	{
		Android_Funkcija_String_2_Param ("Flurry_Event_param",poruka,param);
	}

	public void Flurry_Event(string poruka)
	{
		Android_Funkcija_String ("Flurry_Event",poruka);
	}
    



    public void Otkazi_sve_notifikacije()
    {
        Android_Funkcija_Simple("Otkazi_sve_notifikacije");
    }

	/// <summary>
	/// Converts the absolute time into whole seconds from now, cutting off fractions: a time 90.7
	/// seconds ahead becomes 90. Times now or in the past give zero or less, and nothing is
	/// scheduled. The Java method receives the text, the seconds and the type.
	/// </summary>
	public void Zakazi_notifikaciju(string tekst_notifikacije,System.DateTime vreme_notifikacije, int tip_notifikacije)
	{
		int sekunde = (int)(vreme_notifikacije - System.DateTime.Now).TotalSeconds;
		if (sekunde > 0)
		{
			using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					currentActivity.Call("Zakazi_notifikaciju", tekst_notifikacije, sekunde, tip_notifikacije);
				}
			}




		}
	}

	/// <summary>
	/// Takes a delay that is already in seconds and calls a differently named Java method; a delay
	/// of zero or less is skipped in the same way.
	/// </summary>
	public void Zakazi_notifikaciju_(string tekst_notifikacije,int vreme_notifikacije, int EclId)
	{
		int sekunde = vreme_notifikacije;
		if (sekunde > 0)
		{
			using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					currentActivity.Call("_Zakazi_notifikaciju", tekst_notifikacije, sekunde, EclId);
				}
			}
		}
	}


	
	public void Skloni_Reklamu()
	{
        Android_Funkcija_Simple("Skloni_Reklamu");
	}


	public void Proveri_Net_Za_Daily_Bonus()
	{

		Android_Funkcija_Simple("Proveri_Net_Za_Daily_Bonus");

	}

	public void Ukljuci_Widget()
	{
		Android_Funkcija_Simple ("Ukljuci_Widget");
	}

	public void Iskljuci_Widget()
	{
		Android_Funkcija_Simple ("Iskljuci_Widget");
	}

	public void LoadujMiniGamesReklamu()
	{
	}

    #region kupi

    public void Kupi_Bank_of_Coins()
    {
    }

    public void Kupi_Mountain_of_Coins()
    {
    }

    public void Kupi_Hoard_of_Coins()
    {
    }

    public void Kupi_Heap_of_Coins()
    {
    }

    public void Kupi_Stash_of_Coins()
    {
    }

    public void Kupi_Double_Coins()
    {
    }

    #endregion



    // Use this for initialization
    void Awake()
	{

        // The first instance survives scene loads and becomes mGame; any later copy, such as one
        // in a reloaded scene, destroys its whole GameObject.
        if (mGame == null)
        {
            DontDestroyOnLoad(this.gameObject);
            mGame = this;
        }
        else if (mGame != this)
        {           
            Destroy(this.gameObject);
        }
        
	}



	/// <summary>
	/// Looks up the activity through UnityPlayer's static currentActivity on every call; the using
	/// blocks release both Java references right after the call. Nothing is returned.
	/// </summary>
	public void Android_Funkcija_Simple(string ime_funkcije)
	{
		using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call(ime_funkcije);
			}
		}
		
	
	
	}

	/// <summary>
	/// Uses the same activity lookup as the other helpers; only the arguments passed to Call
	/// differ.
	/// </summary>
	public void Android_Funkcija_Int(string ime_funkcije, int parametar)
	{
		using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call(ime_funkcije,parametar);
			}
		}

	}

	public void Android_Funkcija_String(string ime_funkcije, string parametar)
	{
		using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call(ime_funkcije,parametar);
			}
		}

	}

	public void Android_Funkcija_String_2_Param(string ime_funkcije, string parametar, string parametar_2)
	{
		using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call(ime_funkcije, parametar, parametar_2);
			}
		}

	}

	public void Android_Funkcija_String_Int_Param(string ime_funkcije, string parametar, int parametar_2)
	{
		using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call(ime_funkcije, parametar, parametar_2);
			}
		}

	}

	public void ZabraniChathead()
	{
		Android_Funkcija_Simple ("ZabraniChathead");
		
	}

	public void ProveriUpdate()
	{
		Android_Funkcija_Simple ("ProveriUpdate");
	}

	public void UpdateUjIgru()
	{
		Android_Funkcija_Simple ("UpdateUjIgru");
	}


}
