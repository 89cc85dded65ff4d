// The first-run tutorial of scene 0 (J2) and its skip button (J3), driven through Primer's commands
// as a player does (no prefs: a first run), and the rule that only a full sleep ends it.
using UnityEngine;
using Xunit;

public class Tutorijal
{
	// Feed, wash, play and sleep up to the bedroom light.
	internal static readonly string[] doSpavanja = { "wait 7", "tap Dugme_Kuhinja", "press dugme_item", "drag Karakter_animacije", "release Karakter_animacije", "wait 4", "tap Dugme_Zdravlje", "press dugme_Sundjer", "drag Karakter_animacije", "wait 2", "release Karakter_animacije", "wait 4", "tap Dugme_dnevna_soba", "tap Karakter_animacije", "wait 4", "tap Dugme_Spavaca_Soba", "tap dugme_svetlo" };

	// Scene 1 opens with the name-your-pet dialog: the top bar moves the flag on to 2, the dialog to 3.
	static void DijalogZaIme(Igra igra)
	{
		Assert.Equal(1, PlayerPrefs.GetInt("tutorial_zavrsen"));
		Assert.Equal(1, PlayerPrefs.GetInt("tutorial_upravo_zavrsen"));
		igra.Radi("wait 2.5");
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(Igra.Aktivan("Name_Your_Pet_Dijalog"));
		Assert.Equal(3, PlayerPrefs.GetInt("tutorial_upravo_zavrsen"));
	}

	[Fact]
	public void J2_hranjenje_kupanje_igra_i_spavanje_zavrsavaju_tutorijal()
	{
		using (Igra igra = new Igra())
		{
			igra.Radi(doSpavanja);
			Assert.Equal(2, PlayerPrefsX.GetIntArray("namirnice_tutorial", 0, 94)[55]);
			Assert.Contains("Android: Flurry_Event(Tutorial_korak 5_Im_sleepy)", igra.Log);
			igra.Radi("wait 4", "tap dugme_svetlo", "wait 3");
			DijalogZaIme(igra);
		}
	}

	// The washing step's bar shows the player's drinks: Previous from the first goes round to the
	// last one in stock, and a drink given to the pet stays shown while any is left.
	[Fact]
	public void J2_napitak_dat_ljubimcu_ostaje_prikazan()
	{
		using (Igra igra = new Igra("napici", "1,2,0,0,0,0,0"))
		{
			igra.Radi(doSpavanja[..7]);
			Assert.Equal("Napitak_0 ( 1 ) ", Igra.Tekst("tekst_ispod_napici"));
			igra.Radi("tap dugme_prethodni_item");
			Assert.Equal("Napitak_1 ( 2 ) ", Igra.Tekst("tekst_ispod_napici"));
			igra.Radi("press dugme_item", "drag Karakter_animacije", "release Karakter_animacije");
			Assert.Equal("Napitak_1 ( 1 ) ", Igra.Tekst("tekst_ispod_napici"));
		}
	}

	[Fact]
	public void J3_preskakanje_tutorijala_daje_isti_kraj()
	{
		using (Igra igra = new Igra())
		{
			igra.Radi("wait 1", "tap skip_dugme");
			DijalogZaIme(igra);
		}
	}

	// Woken while the sleep meter still fills, the pet is up but the tutorial goes on.
	[Fact]
	public void Budjenje_pre_punog_sna_ne_zavrsava_tutorijal()
	{
		using (Igra igra = new Igra())
		{
			igra.Radi(doSpavanja);
			igra.Radi("wait 1", "tap dugme_svetlo", "wait 6");
			Assert.False(PlayerPrefs.HasKey("tutorial_zavrsen"));
			Assert.Equal(0, Application.loadedLevel);
			Assert.True(Igra.Aktivan("Ruke/Ruka_7"));
		}
	}
}
