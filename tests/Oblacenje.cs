// Outfit and decor (J17): the saved outfit and room decor put on at start (Menadzer_Podataka),
// the dress-up button opening the menu and Back closing it; and the costume that the restore puts
// on last, over the parts it covers; and choosing in the menu: browse, buy, put on, too few coins.
using UnityEngine;
using Xunit;

public class Oblacenje
{
	const string lik = "Karakter_root/Karakter/Karakter_animacije/";

	static Color Boja(int r, int g, int b)
	{
		return new Color(r / 255f, g / 255f, b / 255f, 1f);
	}

	// Hats start after node 205, so category 207 is the hat slot's shape 1, and button 2 of it is
	// coloured e05252; walls start after 295, so 297 is the wall slot's shape 1. The stored 206 is
	// what a level screen leaves; the dress-up button opens at the main category instead.
	[Fact]
	public void J17_sacuvana_odeca_i_dekor_su_na_startu_a_dugme_otvara_meni_koji_Back_zatvara()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1, "Dress_Kape_kategorija", 207, "Dress_Kape_dugme", 2,
			"Dress_Zid_0_kategorija", 297, "Dress_Zid_0_dugme", 1, "indeks_zadnje_aktivirane_kategorije", 206))
		{
			igra.Radi("wait 2");
			Assert.True(Igra.Aktivan(lik + "Kape/Oblik_1"));
			Assert.False(Igra.Aktivan(lik + "Kape/Oblik_0"));
			Assert.Equal(Boja(0xe0, 0x52, 0x52), Igra.Nadji(lik + "Kape/Oblik_1/Slika").GetComponent<SpriteRenderer>().color);
			Assert.True(Igra.Aktivan("Sobe/Dnevna_Soba/Dekor/Zid/Oblik_1"));
			Assert.False(Igra.Aktivan("Sobe/Dnevna_Soba/Dekor/Zid/Osnovni"));

			igra.Radi("tap dugme_dress_up");
			Assert.True(Igra.Aktivan("Meniji"));
			Assert.Equal(0, PlayerPrefs.GetInt("indeks_zadnje_aktivirane_kategorije"));
			Assert.Equal("DRESS UP", Igra.Tekst("Meniji/Naslov"));
			Assert.False(Igra.Aktivan("dugme_next"));
			igra.Radi("key back", "wait 0.2");
			Assert.False(Igra.Aktivan("Meniji"));
			Assert.True(Igra.Aktivan("dugme_next"));
			Assert.True(Igra.Aktivan("Bottom_Interfejs/Bottom_Interfejs_Dnevna"));
		}
	}

	// A saved costume (255, shape 0 after node 254) goes on after the saved hat and takes it off.
	[Fact]
	public void Sacuvani_kostim_na_startu_skida_sacuvanu_kapu()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1, "Dress_Kape_kategorija", 207, "Dress_Kape_dugme", 2,
			"Dress_Celokupni_kostimi_kategorija", 255, "Dress_Celokupni_kostimi_dugme", 0))
		{
			igra.Radi("wait 2");
			Assert.True(Igra.Aktivan(lik + "Kostimi/Oblik_0"));
			Assert.False(Igra.Aktivan(lik + "Kape/Oblik_1"));
		}
	}

	// Level 30 with 400 coins: under body colour (node 1), category 2's element 2 (60 coins) is bought
	// and put on, the locked 3 (level 34) is not; a carpet (330) goes on the bedroom chosen under
	// 290; with 10 coins left, category 339's element 0 (340) opens the video-for-coins dialog.
	[Fact]
	public void J17_meni_kupuje_i_oblaci_elemente_a_bez_novcica_otvara_video_dijalog()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1, "br_xp", 19600, "lvl_igraca", 30, "broj_novcica", 400))
		{
			igra.Radi("wait 2", "tap dugme_dress_up", "tap Kategorija_0", "tap Kategorija_0");
			Assert.Equal("BODY COLOR", Igra.Tekst("Meniji/Naslov"));
			Assert.Equal("LEVEL 34", Igra.Tekst("Meniji/Element_3/Nivo"));
			igra.Radi("tap Element_3", "tap Element_2");
			Assert.Equal(340, PlayerPrefs.GetInt("broj_novcica"));
			Assert.Equal(new bool[] { true, true, true, false, false, false }, PlayerPrefsX.GetBoolArray("kupljeni_elementi_2"));
			Assert.Equal(2, PlayerPrefs.GetInt("Dress_Boje_Tela_dugme"));
			Assert.Equal(Boja(0xff, 0x9e, 0xcb), Igra.Nadji(lik + "Telo/Slika").GetComponent<SpriteRenderer>().color);

			igra.Radi("key back", "wait 0.2", "tap dugme_customize_room", "tap Kategorija_3", "tap Kategorija_2", "tap Kategorija_0", "tap Element_0");
			Assert.Equal(338, PlayerPrefs.GetInt("Dress_Tepih_3_kategorija"));
			Assert.True(PlayerPrefsX.GetBoolArray("pregledani_elementi_338")[2]);
			igra.Radi("tap dugme_nazad", "tap Kategorija_1", "tap Element_0");
			Assert.True(Igra.Aktivan("WatchVideoForCoins_Dijalog"));
			Assert.Equal(10, PlayerPrefs.GetInt("broj_novcica"));
			igra.Radi("key back", "key back", "wait 0.2", "tap dugme_spavanje");
			Assert.True(Igra.Aktivan("Sobe/Spavaca_Soba/Dekor/Tepih/Oblik_0"));
		}
	}
}
