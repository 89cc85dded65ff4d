// The settings screen of the pet house: its toggles, more games and the about screen with the
// privacy link (J19), the languages (J20), Google Play sign-in with cloud save and load and the
// local save keys (J21), and the tutorial replayed from How to play (J4), driven through Primer's
// commands as a player does.
using System.IO;
using UnityEngine;
using Xunit;

public class Podesavanja_Cuvanje
{
	const string lista = "Full_Screen/Settings/Slajder/Lista/";

	[Fact]
	public void J19_prekidaci_se_cuvaju_a_more_games_i_link_idu_na_android()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1))
		{
			igra.Radi("wait 2", "tap dugme_settings", "tap Polje_sound", "tap Polje_notifications", "tap Polje_widget", "tap Polje_more_games");
			Assert.Equal(0, PlayerPrefs.GetInt("sound_on"));
			Assert.Equal(0, PlayerPrefs.GetInt("notifications_on"));
			Assert.Equal(1, PlayerPrefs.GetInt("widget_on"));
			Assert.False(Igra.Aktivan(lista + "Polje_sound/check"));
			Assert.Contains("Android: Ukljuci_Widget()", igra.Log);
			Assert.Contains("Android: MoreApps()", igra.Log);

			igra.Radi("tap Polje_share_and_contact", "tap Link_Privacy_Policy");
			Assert.Contains("Android: OtvoriLink(http://www.example.com/privacy-policy)", igra.Log);
			igra.Radi("tap Polje_back");
			Assert.True(Igra.Aktivan("Full_Screen/Settings"));
			Assert.False(Igra.Aktivan("Full_Screen/Credits"));
			igra.Radi("tap Polje_how_to_play", "key back");
			Assert.True(Igra.Aktivan("Full_Screen/Settings"));
			Assert.False(Igra.Aktivan("QuitMenu"));

			igra.PonovoPokreni();
			igra.Radi("wait 2", "tap dugme_settings");
			Assert.False(Igra.Aktivan(lista + "Polje_sound/check"));
			Assert.True(Igra.Aktivan(lista + "Polje_widget/check"));
		}
	}

	// Arabic: the room titles and the shop's category title are joined and ordered for display, and
	// stay so after a restart.
	[Fact]
	public void J20_izabrani_jezik_menja_tekstove_i_ostaje_posle_ponovnog_pokretanja()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1))
		{
			string dnevna = ArabicSupport.ArabicFixer.Fix("غرفة المعيشة");
			igra.Radi("wait 2", "tap dugme_settings", "tap Polje_language", "tap Jezik_7", "tap Polje_exit");
			Assert.Equal(dnevna, Igra.Tekst("Sobe/Dnevna_Soba/Tabla_gore/Tabla/Naslov"));
			Assert.Equal("المستوى", Spisak_Tekstova.level_string);
			igra.Radi("tap dugme_kuhinja", "tap dugme_kupovina_namirnica", "wait 1", "tap dugme_povrce");
			Assert.Equal(ArabicSupport.ArabicFixer.Fix("الخضروات"), Igra.Tekst("Prodavnica_Hrane_I_Pica/Pozadina_title_groceries/Tabla/Naslov"));

			igra.PonovoPokreni();
			igra.Radi("wait 2");
			Assert.Equal(dnevna, Igra.Tekst("Sobe/Dnevna_Soba/Tabla_gore/Tabla/Naslov"));
			igra.Radi("tap dugme_settings");
			Assert.True(Igra.Aktivan(lista + "Polje_language/Zastavice/Zastava_7"));
		}
	}

	// The autosave on pause comes first, the Save button's game (1005 coins, sound off) is the
	// newest, so Load brings that one back after the coins and the sound changed; the pet that was
	// never named keeps its default name.
	[Fact]
	public void J21_prijava_cuvanje_i_ucitavanje_iz_oblaka_i_odjava()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1))
		{
			igra.Radi("wait 2", "tap dugme_settings", "tap Polje_cool_stuff", "tap Polje_exit", "pause", "resume");
			Assert.True(File.Exists(Path.Combine(igra.Folder, "PlayGamesSavedGames", "Autosave.dat")));
			igra.Radi("tap Karakter_animacije", "wait 2", "tap dugme_settings", "tap Polje_sound", "tap dugme_Save");
			Assert.Contains(igra.Log, l => l.StartsWith("Game Level : 1 at") && l.EndsWith("written"));

			igra.Radi("tap Polje_sound", "tap Polje_exit", "wait 2.1", "tap Karakter_animacije", "wait 2");
			Assert.Equal(1010, PlayerPrefs.GetInt("broj_novcica"));
			igra.Radi("tap dugme_settings", "tap dugme_Load");
			Assert.Equal(0, Application.loadedLevel);
			igra.Radi("wait 3");
			Assert.Equal(1, Application.loadedLevel);
			Assert.Equal("1005", Igra.Tekst("TopInterfejs/dugme_shop/Novcici"));
			Assert.Equal(0, PlayerPrefs.GetInt("sound_on"));
			Assert.False(Podesavanja.sound_on);
			Assert.Equal("Princess", Igra.Tekst("Sobe/Dnevna_Soba/Ime_Ljubimca/Ime"));

			igra.Radi("tap dugme_settings", "tap Polje_cool_stuff");
			Assert.False(PlayerPrefs.HasKey("LogovanSaGoogle"));
			Assert.True(Igra.Aktivan(lista + "Polje_cool_stuff/tekst_Gplus_sign_in"));
			Assert.False(Igra.Aktivan(lista + "dugme_Load"));
		}
	}

	[Fact]
	public void J21_tasteri_P_i_L_cuvaju_i_vracaju_lokalni_fajl()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1))
		{
			igra.Radi("wait 2", "tap Karakter_animacije", "wait 2.1", "key P", "tap Karakter_animacije", "wait 2");
			Assert.Equal(10, PlayerPrefs.GetInt("br_xp"));
			igra.Radi("key L", "wait 3");
			Assert.Equal(1, Application.loadedLevel);
			Assert.Equal(5, PlayerPrefs.GetInt("br_xp"));
			Assert.Equal("1005", Igra.Tekst("TopInterfejs/dugme_shop/Novcici"));
		}
	}

	// Each save and the quit add only the play time that no earlier one counted.
	[Fact]
	public void J21_vise_cuvanja_racuna_vreme_igre_jednom()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1))
		{
			igra.Radi("wait 2", "key P", "wait 10", "key P");
			Assert.Equal(Time.realtimeSinceStartup, PlayerPrefs.GetFloat("ukupnoVremeUApplikaciji"), 1f);
			igra.Radi("wait 5", "key back", "tap YesQuit", "wait 1");
			Assert.True(Host.QuitRequested);
			Assert.Equal(Time.realtimeSinceStartup, PlayerPrefs.GetFloat("ukupnoVremeUApplikaciji"), 1f);
		}
	}

	// The replay runs the whole tutorial again; its end reopens Settings, which opens How to play.
	[Fact]
	public void J4_tutorijal_iz_how_to_play_se_ponavlja_i_vraca_na_how_to_play()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1))
		{
			igra.Radi("wait 2", "tap dugme_settings", "tap Polje_how_to_play", "tap Tutorial");
			Assert.Equal(1, PlayerPrefs.GetInt("reaktiviran_tutorial"));
			Assert.Equal(0, Application.loadedLevel);
			igra.Radi(Tutorijal.doSpavanja);
			igra.Radi("wait 4", "tap dugme_svetlo", "wait 5.5");
			Assert.Equal(1, Application.loadedLevel);
			Assert.Equal(0, PlayerPrefs.GetInt("reaktiviran_tutorial"));
			Assert.True(Igra.Aktivan("Full_Screen/How_to_play"));
			Assert.False(Igra.Aktivan("Name_Your_Pet_Dijalog"));
		}
	}
}
