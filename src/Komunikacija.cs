/*
 * Singleton MonoBehaviour that connects the game's UI to the platform layer reached through
 * Game.mGame: buttons call its public methods, which usually log an analytics event and forward
 * the request. Reward callbacks set a PlayerPrefs flag or counter and then go through Dodaj_,
 * which opens the received-coins dialog and saves the new "broj_novcica" balance. StvarnoDodaj
 * then refreshes the coin display and the shop. Paired Ima/Nema methods record reported
 * availability in static flags, scores go to GPlaySkripta with a per-mini-game index, and save,
 * load and update-banner actions act only while scene index 1 is loaded.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using ArabicSupport;
public class Komunikacija : MonoBehaviour
{
	public bool Chartboost = false;
    public bool ima_video = false;

    /// <summary>
    /// Holds the first instance set in Awake; any later instance destroys its own GameObject.
    /// </summary>
    public static Komunikacija Sistem = null;

    /// <summary>
    /// Set by YouTube() and consumed on the next resume in OnApplicationPause, which pays the
    /// subscribe reward once per click.
    /// </summary>
    bool kliknuo_link_youtube = false; // kada se pokrene YouTube link i posle unfocus

    public GameObject SettingsEkran;
    public GameObject Menadzer_Podataka;
    public GameObject ReceivedCoinsDialog;
    public Transform EnergyKontroler;
	public GameObject kovcezic;
    public GameObject Shop_GO;

    /// <summary>
    /// Written by Ima_Net_za_rate and Nema_Net_za_rate after Start calls Proveri_Net_za_Rate; it
    /// stays false until one of them runs.
    /// </summary>
    public static bool is_online = false;

    public Transform GplaySkripta;
    /// <summary>
    /// These app flags stay false until the matching Ima*App method is called and are reset by the
    /// Nema*App counterparts.
    /// </summary>
    public static bool ima_facebook_app = false;
    public static bool ima_twitter_app = false;
    public static bool ima_instagram_app = false;
    public static bool ima_vk_app = false;

    //Ovde vrednost sve za koliko novcica u shopu
    //daje.
    public int novcici_za_tweet = 200;
    public int novcici_za_pracenje = 150;
    public int novcici_za_rusko_govno = 200;
    public int novcici_za_lajk = 200;
    /// <summary>
    /// These are public serialized fields, so values set on the component in the Unity Inspector
    /// replace these defaults.
    /// </summary>
    public int novcici_za_free_video = 200;
    public int novcici_za_share = 150;
    public int novcici_za_youtube = 100;
    public int novcici_za_invite = 300;

    public Transform UpdateBanner;


    void Update () {
	
	}

	void Awake()
	{
		if (Sistem == null) {
			Sistem = this;
						} else if (Sistem != this) {
			Destroy(gameObject);
						}

        // The key defaults to 0, so with no saved preference notifications count as off and all
        // scheduled ones are cancelled.
        if (PlayerPrefs.GetInt("notifications_on", 0) == 0)
        {
            Debug.Log("Notifikacije iskljucene!");
            StartCoroutine(CekajSekPaOtkaziNotif());
        }
        else
        {
            Debug.Log("Notifikacije ukljucene!");
        }
	}

    /// <summary>
    /// Cancels every scheduled notification through Game.mGame one second after Awake.
    /// </summary>
    IEnumerator CekajSekPaOtkaziNotif()
    {
        yield return new WaitForSeconds(1);
        Otkazi_sve_notifikacije();
    }

	public void OsveziGaleriju(string putanja_slike)
	{
		Game.mGame.OsveziGaleriju (putanja_slike);
	}

	public void Share_Photo_FB(string putanja_slike)
	{
		Eventi ("SHARE IMAGE - Facebook");
		Game.mGame.Share_Photo_FB (putanja_slike);
	}

	/// <summary>
	/// The language index is passed through unchanged; Tvitni reads its own index from
	/// "setovan_indeks_jezik_a".
	/// </summary>
	public void Share_Photo_Twit(string putanja_slike, int indeks_jezika)
	{
		Eventi ("SHARE IMAGE - Twitter");
		Game.mGame.Share_Photo_Twit (putanja_slike, indeks_jezika);
	}

	public void Share_Photo_Insta(string putanja_slike)
	{
		Eventi ("SHARE IMAGE - Instagram");
		Game.mGame.Share_Photo_Insta (putanja_slike);
	}

	//Otvori you tube stranicu

	public void YouTube()
	{
		
		Eventi ("SHOP - YouTube subscribe");
		Game.mGame.YouTube();
		// The flag is set after the link opens, so returning from pause grants the subscribe
		// reward.
		kliknuo_link_youtube = true;
	}

	/// <summary>
	/// The two checks are independent. On resume with a pending YouTube click, the flag is cleared
	/// before the reward, so a second resume pays nothing. On pause, the game autosaves unless the
	/// settings screen is active.
	/// </summary>
	void OnApplicationPause(bool paused)
	{
		if (!paused && kliknuo_link_youtube) {

			kliknuo_link_youtube = false;
			YoutubeSubscribovao (string.Empty);
		}

		if (paused && !SettingsEkran.activeInHierarchy) {

			GplaySkripta.GetComponent<GPlaySkripta> ().AutoSave ();
		}
	}
    /// <summary>
    /// Uses the same settings-screen guard as the pause path before calling AutoSave.
    /// </summary>
    public void AutoSaveKomunikacija()
    {
        if (!SettingsEkran.activeInHierarchy)
        {
            GplaySkripta.GetComponent<GPlaySkripta>().AutoSave();
        }
    }

    /// <summary>
    /// Requests the network check and applies the saved widget setting at once. The video and chest
    /// check runs as a named coroutine.
    /// </summary>
    void Start () {

        Proveri_Net_za_Rate();
        Proveri_Widget();
        StartCoroutine("Proveri_Video_I_Daily_Bonus");
	}

	/// <summary>
	/// Reads the exit time stored as a DateTime.ToBinary string under "StaroVremeIzlaz". If the key
	/// is missing, the default is the current time, so the elapsed time is zero and no update check
	/// runs. This method reads the key but never writes it.
	/// </summary>
	public void Resume()
	{
		DateTime novo_vreme_izlaz = System.DateTime.Now;
		Int64 stari_broj_binarni = Convert.ToInt64(PlayerPrefs.GetString("StaroVremeIzlaz", novo_vreme_izlaz.ToBinary().ToString()));
		DateTime stariDan = System.DateTime.FromBinary(stari_broj_binarni);
		TimeSpan PresekVremena = novo_vreme_izlaz.Subtract(stariDan);

		// Example: an exit stored 15 minutes ago gives 15 > 10, so ProveriUpdate runs; 5 minutes
		// does not.
		if(PresekVremena.TotalMinutes > 10.0f)
		{
			ProveriUpdate();
		}

	}
	
	public void Lajkuj()
	{
		Eventi ("SHOP - Lajkuj na FB");
		Game.mGame.Lajkuj ();
	}

    public void InviteFriends()
    {
        // Logs the next invite number without saving it; Inviteovao does the increment. Example: a
        // stored 2 logs "3" here and 3 on the next line.
        Eventi_Param("SHOP - Invite Friends na FB", (PlayerPrefs.GetInt("inviteovao", 0) +1) + "" );
        Eventi_Param_Int("SHOP - Invite Friends na FB", (PlayerPrefs.GetInt("inviteovao", 0) + 1));
        Game.mGame.InviteFriends();
    }

    public void ShareUj()
    {
        Eventi("SHOP - Share this game");
        Game.mGame.ShareUj();
    }

	public void Lajkuj_2()
	{
		Game.mGame.Lajkuj_2();
	}

	public void Tvitni()
	{
		Eventi ("SHOP - Tweet about the game");
		Game.mGame.Tvitni(PlayerPrefs.GetInt("setovan_indeks_jezik_a", 0));
	}

    public void Tvitni_Zaprati()
    {
        Eventi("SHOP - Follow us on twitter");
        Game.mGame.Tvitni_Zaprati();
    }

	public void Rusko_Govno()
	{
		Eventi ("SHOP - Follow us on VK");
		Game.mGame.Rusko_Govno ();
	}

	/// <summary>
	/// The balance is saved at once, and a missing key counts as 1000. Example: no key plus a 200
	/// reward saves 1200. This does not refresh the displayed count; StvarnoDodaj does that
	/// separately.
	/// </summary>
	public void Dodaj_(int koliko_novcica)
	{

        ReceivedCoinsDialog.transform.GetComponent<ReceivedCoinsDijalog>().PostaviBrNovcica(koliko_novcica);
       ReceivedCoinsDialog.SetActive(true);

       int koliko_ja_imam = PlayerPrefs.GetInt("broj_novcica",1000);
       koliko_ja_imam = koliko_ja_imam + koliko_novcica;
       PlayerPrefs.SetInt("broj_novcica",koliko_ja_imam);

    }

    public void StvarnoDodaj()
    {
        Debug.Log("Stvarno Dodaj!");
        // Refreshes through SendMessage, so Menadzer_Podataka must have a component with an
        // Osvezi_broj_novcica method.
        Menadzer_Podataka.SendMessage("Osvezi_broj_novcica");
        Osvezi_Shop();

        Zvuci.mZvuci.Pusti_Zvuk_28();
    }

	//Da li je tvitovao kako ce se nagraditi
	public void Tvitovao(string s)
	{
		PlayerPrefs.SetInt("tvitovao", 1);
        Dodaj_(novcici_za_tweet);
	}

	public void Zapratio(string s)
	{
		PlayerPrefs.SetInt("zapratio", 1);
        Dodaj_(novcici_za_pracenje);
    }

	public void Zapratio_na_ruskom_govnetu(string s)
	{
		// Sets the flag now but pays the reward one second later through Zapratio_Govno.
		PlayerPrefs.SetInt("zapratio_rusko_govno_korutina", 1);
		StartCoroutine ("Zapratio_Govno");
	}

	IEnumerator Zapratio_Govno()
	{
		yield return new WaitForSeconds (1.0f);
		Dodaj_(novcici_za_rusko_govno);
	}

    public void Shareovao(string s)
    {
        PlayerPrefs.SetInt("shareovao", 1);
        Dodaj_(novcici_za_share);
    }

	public void Lajkovao(string s)
	{

		// stavi do tri sek

		StartCoroutine (LajkUvao());
	}

	IEnumerator LajkUvao()
	{

		// The flag is set and the shop refreshed before the three-second wait. A repeat call
		// during the wait sees 1 and pays nothing, so the like reward is paid once.
		if (PlayerPrefs.GetInt ("lajkovao", 0) == 0) {
			
			PlayerPrefs.SetInt ("lajkovao", 1);
			Osvezi_Shop ();
			yield return new WaitForSeconds (3.0f);
			Dodaj_ (novcici_za_lajk);
		}
	}

	public void Lajkovao_2(string s)
	{

		// stavi do tri sek

		StartCoroutine (LajkUvao_2());
	}

	IEnumerator LajkUvao_2()
	{
		
		// Uses the same once-only scheme as LajkUvao with its own "lajkovao_2" key, and pays the
		// same like amount.
		if (PlayerPrefs.GetInt ("lajkovao_2", 0) == 0) {

			PlayerPrefs.SetInt ("lajkovao_2", 1);
			Osvezi_Shop ();
			yield return new WaitForSeconds (3.0f);
			Dodaj_ (novcici_za_lajk);
		}
	}

	public void YoutubeSubscribovao(string s)
	{
		PlayerPrefs.SetInt("subscribovaoYouTube", 1);
		Dodaj_(novcici_za_youtube);
	}
     
    /// <summary>
    /// Keeps a count instead of a flag and pays the invite reward on every call; InviteFriends
    /// reads this count for its events.
    /// </summary>
    public void Inviteovao(string s)
    {
       int inviteovao=PlayerPrefs.GetInt("inviteovao",0);
       inviteovao++;
       PlayerPrefs.SetInt("inviteovao", inviteovao);
        Dodaj_(novcici_za_invite);
    }

	public void Video_Reklame()
	{

        Eventi("Video Reklame");

		// Mutes all audio before the ad plays. Odgledan_Video and Greska_Video restore it.
		UgasiZvukVideo ();
		Game.mGame.Video_Reklame ();
	}

    public void Proveri_Video()
    {
        ImaVideo(string.Empty);
    }

    /// <summary>
    /// Runs half a second after Start. If no reward video is available, nothing happens and the
    /// chest keeps its scene state.
    /// </summary>
    IEnumerator Proveri_Video_I_Daily_Bonus()
    {
        yield return new WaitForSeconds(0.5f);
        if(Adtools_3.imaRewardVideo == true)
        {

            if (Application.loadedLevel == 1 && Adtools_3.imaRewardVideo == true)
            {
                Debug.Log("Ima video pojavi kovceg!");
                Osvezi_Shop();
                kovcezic.SetActive(true);

            }
            else
            {
                Debug.Log("Nema video kovceg nestaje!");
                Osvezi_Shop();
            }

        }
      
    }

	/// <summary>
	/// The ima_video field is set regardless, but the chest is shown only when scene 1 is loaded
	/// and Adtools_3.imaRewardVideo is true. Otherwise it is hidden. Proveri_Video re-runs this
	/// check with an empty string.
	/// </summary>
	public void ImaVideo(string s)
	{
		ima_video = true;

        if (Application.loadedLevel == 1 && Adtools_3.imaRewardVideo == true)
        {
            Debug.Log("Ima video pojavi kovceg!");
            Osvezi_Shop();
            kovcezic.SetActive(true);

        }
        else
        {
            Debug.Log("Nema video kovceg nestaje!");
            Osvezi_Shop();
            kovcezic.SetActive(false);
        }
	}
	
	public void NemaVideo(string s)
	{
		ima_video = false;
        // Outside scene 1 only the field changes; the shop and the chest are left alone.
        if (Application.loadedLevel == 1)
        {
            Osvezi_Shop();
            kovcezic.SetActive(false);
        }
	}

	/// <summary>
	/// Pays the video reward, re-checks whether another video is available, and then restores the
	/// sound muted by Video_Reklame.
	/// </summary>
	public void Odgledan_Video(string s)
	{
		Dodaj_( novcici_za_free_video );
		Proveri_Video();
		VratiZvukPosleVidea ();
	}
	public void Greska_Video(string s)
	{
		Proveri_Video();
		VratiZvukPosleVidea ();
	}

    public void Osvezi_Shop()
    {

        Debug.Log("Komunikacija osvezi Shop");

        // The shop is asked to re-check its buttons only while it is active in the hierarchy.
        if (Shop_GO.activeInHierarchy == true)
        {
            Debug.Log("Provera!");
            Shop_GO.SendMessage("Proveri_Dugmice_i_Podesi");
        }
    }

    public void Osvezi_Novcice()
    {
    }

	public void VratiZvukPosleVidea()
	{
		// AudioListener.volume is global, so this restores every audio source, not only the
		// video's.
		AudioListener.volume = 1.0f;
	}

	public void UgasiZvukVideo()
	{
		AudioListener.volume = 0.0f;
	}

    public void SkloniChartboost()
    {
    }
	
	void Prikazan_Chartboost (string s)
	{
	}
	
	void Sklonjen_Chartboost (string s)
	{
	}

	public void Proveri_Net_za_Rate()
	{
		Game.mGame.Proveri_Net_za_Rate ();
	}

	void Ima_Net_za_rate(string s)
	{
		is_online = true;
	}
	
	void Nema_Net_za_rate(string s)
	{
		is_online = false;
	}

	/// <summary>
	/// The int placement goes through Game.mGame, while the string overload below calls
	/// Adtools_3.showInterstitial directly.
	/// </summary>
	public void Reklame_ (int mesto_za_reklamu)
	{
        Debug.Log("Reklame : " + mesto_za_reklamu);
		Game.mGame.Reklame (mesto_za_reklamu);
	}

    public void Reklame( string mesto_za_reklamu )
    {

        Adtools_3.showInterstitial(mesto_za_reklamu);

        Debug.Log("Reklame : " + mesto_za_reklamu);

    }

	public void Rate()
	{
		Debug.Log ("Komunikacija.cs Rate()");
		Game.mGame.Rate ();
	}

	public void MoreGames()
	{
		Debug.Log ("Komunikacija.cs MoreGames()");
		Game.mGame.MoreApps ();
	}

	public void CoolStuff()
	{
		Debug.Log ("Komunikacija.cs CoolStuff()");
		Game.mGame.CoolStuff();
	}

	public void ContactUs()
	{
		Debug.Log ("Komunikacija.cs ContactUs()");
		Game.mGame.ContactUs();
	}

    public void OtvoriLink(string link)
    {
        Debug.Log("Komunikacija.cs OtvoriLink()");
        Game.mGame.OtvoriLink(link);
    }

    public void Zakazi_notifikaciju_(string tekst_notifikacije, int vreme_notifikacije, int EclId)
    {
        Game.mGame.Zakazi_notifikaciju_(tekst_notifikacije, vreme_notifikacije, EclId);

    }

    public void Otkazi_sve_notifikacije()
    {
        Game.mGame.Otkazi_sve_notifikacije();
    }

    /// <summary>
    /// Sends one name to both the Flurry and Facebook event calls; EventiFlurry and Eventi_Facebook
    /// each send to only one.
    /// </summary>
    public void Eventi(string ime_eventa)
    {

        Game.mGame.Flurry_Event(ime_eventa);
        Game.mGame.Facebook_Event(ime_eventa);
    }

    public void EventiFlurry(string ime_eventa)
    {

        Game.mGame.Flurry_Event(ime_eventa);

    }

    /// <summary>
    /// The string parameter goes only to Flurry, and Eventi_Param_Int sends its int only to
    /// Facebook.
    /// </summary>
    public void Eventi_Param(string ime_eventa, string parametar)
    {

          Game.mGame.Flurry_Event_param(ime_eventa, parametar);

    }

    public void Eventi_Param_Int(string ime_eventa, int parametar)
    {

        Game.mGame.Facebook_Event_param(ime_eventa, parametar);

    }

    public void Eventi_Facebook(string ime_eventa)
    {
        Game.mGame.Facebook_Event(ime_eventa);
    }

	public void LogujDogadjaj(string ime_dogadjaja)
	{
		Game.mGame.Flurry_Event(ime_dogadjaja);
    }

    /// <summary>
    /// Leaderboard indexes used by SendScore: Flappy 0, FoodDrop 1, WatchOut 2, CatSpikes 3, Jump
    /// 4, Mastermind 5, Bubble 6, Smash 7, Eggs 8.
    /// </summary>
    public void SkorZaFlappy(int skor)
    {
        Debug.Log("Skor za flappy : " + skor);
        GplaySkripta.GetComponent<GPlaySkripta>().SendScore(skor, 0);
    }

    public void SkorZaFoodDrop(int skor)
    {
        Debug.Log("Skor za food drop je : " + skor);
        GplaySkripta.GetComponent<GPlaySkripta>().SendScore(skor, 1);
    }

    public void WatchOutScore(int skor)
    {
        Debug.Log("Skor za watch out je : " + skor);
        GplaySkripta.GetComponent<GPlaySkripta>().SendScore(skor, 2);
    }

    public void ScorezaCatSpikes(int skor)
    {
        Debug.Log("Skor za cat spikes je : " + skor);
        GplaySkripta.GetComponent<GPlaySkripta>().SendScore(skor, 3);
    }

    public void ScorezaJump(int skor)
    {
        Debug.Log("Skor za jump je : " + skor);
        GplaySkripta.GetComponent<GPlaySkripta>().SendScore(skor, 4);
    }

    public void SkorZaMastermind(int skor)
    {
        Debug.Log("Skor za mastermind je : " + skor);
        GplaySkripta.GetComponent<GPlaySkripta>().SendScore(skor, 5);

    }

    public void ScoreZaSmash(int skor)
    {
        Debug.Log("Score Za Smash je : " + skor);
        GplaySkripta.GetComponent<GPlaySkripta>().SendScore(skor, 7);
    }

    public void ScoreZaEggs(int skor)
    {
        Debug.Log("Score Za Eggs je : " + skor);
        GplaySkripta.GetComponent<GPlaySkripta>().SendScore(skor, 8);

    }

    public void ScoreZaBubble(int skor)
    {
        Debug.Log("Score Za Eggs je : " + skor);
        GplaySkripta.GetComponent<GPlaySkripta>().SendScore(skor, 6);

    }

    /// <summary>
    /// Each Ima/Nema pair only flips its static flag; the string argument is ignored.
    /// </summary>
    public void ImaFacebookApp(string s)
    {
        ima_facebook_app = true;
    }

    public void NemaFacebookApp(string s)
    {
        ima_facebook_app = false;
    }

    public void ImaTwitterApp(string s)
    {
        ima_twitter_app = true;
    }

    public void NemaTwitterApp(string s)
    {
        ima_twitter_app = false;
    }

    public void ImaInstagramApp(string s)
    {
        ima_instagram_app = true;
    }

    public void NemaInstagramApp(string s)
    {
        ima_instagram_app = false;
    }

    public void ImaVKApp(string s)
    {
        ima_vk_app = true;
    }

    public void NemaVKApp(string s)
    {
        ima_vk_app = false;
    }

    public void PumpUpVolume(string s)
    {
        // Only raises a static flag on TopInterfejs; the dialog itself is handled there.
        TopInterfejs.prikaziPumpUpDijalog = true;
    }

    public void OtvoriIgru(string link)
    {
        Game.mGame.OtvoriLinkIgra(link);
    }

    public void OtvoriMail(string atresa)
    {
        Game.mGame.OtvoriMail(atresa);
    }

    /// <summary>
    /// Called from Start to apply the saved Podesavanja.widget_on value, turning the widget on or
    /// off through Game.mGame.
    /// </summary>
    public void Proveri_Widget()
    {
        if (Podesavanja.widget_on)
        {
            Ukljuci_Widget();
        }
        else
        {
            Iskljuci_Widget();
        }
    }

    public void Ukljuci_Widget()
    {
        Game.mGame.Ukljuci_Widget();
    }

    public void Iskljuci_Widget()
    {
        Game.mGame.Iskljuci_Widget();
    }

    public void LoadujMiniGamesReklamu()
    {
        Game.mGame.LoadujMiniGamesReklamu();
    }

    public void ZabraniChathead()
    {
        Game.mGame.ZabraniChathead();
    }

    /// <summary>
    /// Cloud save and load only run while scene index 1 is loaded; calls from other scenes do
    /// nothing.
    /// </summary>
    public void SaveGame()
    {
        if (Application.loadedLevel == 1)
        {
            Debug.Log("Komunikacija.cs -> Save Game ");
            GplaySkripta.GetComponent<GPlaySkripta>()._SaveToCloud();
        }
    }

    public void LoadGame()
    {
        if (Application.loadedLevel == 1)
        {
            Debug.Log("Komunikacija.cs -> Load Game ");
            GplaySkripta.GetComponent<GPlaySkripta>()._LoadFromCloud();
        }
    }

    public void ProveriUpdate()
    {
        Game.mGame.ProveriUpdate();
    }

    public void ImaUpdate(string s)
    {
        // The update banner is told about an available update only in scene 1; elsewhere the reply
        // is dropped.
        if (Application.loadedLevel == 1)
        {
            UpdateBanner.GetComponent<UpdateBanner>().ImaUpdate();
        }
    }

    public void NemaUpdate(string s)
    {
        if (Application.loadedLevel == 1)
        {
            UpdateBanner.GetComponent<UpdateBanner>().NemaUpdate();
        }
    }

    /// <summary>
    /// Forwards the update request to Game.mGame after the banner reports an available update.
    /// </summary>
    public  void UpdateUjIgru()
    {
        Game.mGame.UpdateUjIgru();
    }

}
