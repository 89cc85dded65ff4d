// Levels (J16: the level bar, the level-up screen with its reward, unlocks and previews, the
// grow-up screen at growth levels, the level button's panel), free coins from the coin shop (J18)
// and the way back from a mini-game (J26).
using UnityEngine;
using Xunit;

public class Nivoi_Novcici
{
	[Fact]
	public void J16_novi_nivo_placa_otkljucava_i_vodi_na_oblacenje()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1, "br_xp", 98))
		{
			igra.Radi("wait 2");
			Assert.Equal(0.02f, Igra.Nadji("TopInterfejs/dugme_lvl/Maska").transform.localScale.y, 3);
			igra.Radi("tap Karakter_animacije", "wait 3");
			Assert.Equal("2", Igra.Tekst("TopInterfejs/dugme_lvl/Nivo"));
			Assert.True(Igra.Aktivan("Full_Screen/Level_up"));
			Assert.Equal("+100", Igra.Tekst("Full_Screen/Level_up/Nagrada"));
			Assert.Equal(1105, PlayerPrefs.GetInt("broj_novcica"));
			Assert.True(PlayerPrefsX.GetBoolArray("otkljucani_elementi_2")[2]);
			Assert.Equal(1, Igra.Nadji("Full_Screen/Level_up/Dugme_1/Slot").transform.childCount);

			// The first preview is body colour 2 of category 2: the bedroom and the dress-up menu there.
			igra.Radi("wait 2", "tap Full_Screen/Level_up/Dugme_1");
			Assert.False(Igra.Aktivan("Full_Screen/Level_up"));
			Assert.True(Igra.Aktivan("Meniji"));
			Assert.True(Igra.Aktivan("Sobe/Spavaca_Soba"));
			Assert.Equal(2, PlayerPrefs.GetInt("indeks_zadnje_aktivirane_kategorije"));

			// The level button: the level, the size and what level 3 brings.
			igra.Radi("tap dugme_lvl", "wait 1");
			Assert.True(Igra.Aktivan("Full_Screen/Level_progress"));
			Assert.Equal("2", Igra.Tekst("Full_Screen/Level_progress/Nivo"));
			Assert.Equal("BABY", Igra.Tekst("Full_Screen/Level_progress/Velicina"));
			Assert.NotEqual(0, Igra.Nadji("Full_Screen/Level_progress/Dugme_1/Slot").transform.childCount);
			Assert.DoesNotContain(igra.Log, l => l.StartsWith("Exception") || l.StartsWith("Error"));
		}
	}

	// Level 9 grows the pet: the grow-up screen first, its exit opens the level-up screen.
	[Fact]
	public void J16_nivo_rasta_otvara_grow_up_pa_level_up()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1, "br_xp", 3495, "lvl_igraca", 8))
		{
			igra.Radi("wait 2", "tap Karakter_animacije", "wait 3");
			Assert.True(Igra.Aktivan("Full_Screen/Grow_up"));
			Assert.False(Igra.Aktivan("Full_Screen/Level_up"));
			igra.Radi("tap Full_Screen/Grow_up/Polje_exit");
			Assert.False(Igra.Aktivan("Full_Screen/Grow_up"));
			Assert.Equal("+170", Igra.Tekst("Full_Screen/Level_up/Nagrada"));
			Assert.Equal(9, PlayerPrefs.GetInt("lvl_igraca"));
			Assert.DoesNotContain(igra.Log, l => l.StartsWith("Exception") || l.StartsWith("Error"));
		}
	}

	// Level 5 brings two dress-up items, level 6 one: opened again a level later, the panel's second
	// slot is empty and leads to the grocery shop, not to the item shown before.
	[Fact]
	public void Panel_nivoa_ne_zadrzava_pregled_od_ranije()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1, "br_xp", 1445, "lvl_igraca", 4))
		{
			igra.Radi("wait 2", "tap dugme_lvl", "wait 1");
			Assert.NotEqual(0, Igra.Nadji("Full_Screen/Level_progress/Dugme_2/Slot").transform.childCount);
			igra.Radi("tap Full_Screen/Level_progress/Polje_exit", "tap Karakter_animacije", "wait 5",
				"tap Full_Screen/Level_up/Polje_exit", "tap dugme_lvl", "wait 1");
			Assert.Equal(0, Igra.Nadji("Full_Screen/Level_progress/Dugme_2/Slot").transform.childCount);
			igra.Radi("tap Full_Screen/Level_progress/Dugme_2");
			Assert.True(Igra.Aktivan("Prodavnica_Hrane_I_Pica/Grad_Ekran"));
		}
	}

	[Fact]
	public void J18_lajk_placa_novcice_i_ponuda_nestaje()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1))
		{
			igra.Radi("wait 2", "tap dugme_shop");
			Assert.False(Igra.Aktivan("Ponuda_Video"));
			Assert.Contains("Adtools_3: no reward video available", igra.Log);
			igra.Radi("tap Ponuda_Lajk");
			Assert.Contains("Android: Lajkuj()", igra.Log);
			igra.Radi("send Komunikacija Lajkovao", "wait 3.1");
			Assert.True(Igra.Aktivan("Dijalozi/ReceivedCoinsDijalog"));
			Assert.Equal("200", Igra.Tekst("Dijalozi/ReceivedCoinsDijalog/tekst_broj_novcica"));
			Assert.Equal(1200, PlayerPrefs.GetInt("broj_novcica"));
			igra.Radi("tap Dijalozi/ReceivedCoinsDijalog/dugme_close", "wait 1");
			Assert.Equal("1200", Igra.Tekst("TopInterfejs/dugme_shop/Novcici"));

			// Next time the like offer is gone and the offers after it move up into its place.
			igra.Radi("tap Full_Screen/Shop/Polje_exit", "tap dugme_shop");
			Assert.False(Igra.Aktivan("Ponuda_Lajk"));
			Assert.Equal(2.5f, Igra.Nadji("Ponuda_Lajk_2").transform.localPosition.y);
			Assert.DoesNotContain(igra.Log, l => l.StartsWith("Exception") || l.StartsWith("Error"));
		}
	}

	// Jelly Smash left from its pause menu: the round's coins, 5 XP and the living-room meter's 25
	// as XP, the meters charged for one round, and the mini-games list open again.
	[Fact]
	public void J26_povratak_iz_mini_igre_placa_i_otvara_listu()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1, "dodati_novcici_", 30))
		{
			igra.Radi("wait 2", "tap dugme_mini_games", "tap Igra_JellySmash", "wait 1",
				"tap PocetniEkran/StartDugme", "tap GameplayEkran/PauzaDugme", "tap PauzaEkran/QuitDugme", "wait 3");
			Assert.Equal(1, Application.loadedLevel);
			Assert.Equal(1030, PlayerPrefs.GetInt("broj_novcica"));
			Assert.Equal(0, PlayerPrefs.GetInt("dodati_novcici_"));
			Assert.Equal(30, PlayerPrefs.GetInt("br_xp"));
			Assert.True(Igra.Aktivan("Full_Screen/Mini_Games"));
			igra.Radi("pause");
			Assert.Equal(50, PlayerPrefs.GetInt("EnergijaSobaIgra"));
			Assert.Equal(50, PlayerPrefs.GetInt("EnergijaKuhinja"));
			Assert.Equal(80, PlayerPrefs.GetInt("EnergijaSpavacaSoba"));
			Assert.DoesNotContain(igra.Log, l => l.StartsWith("Exception") || l.StartsWith("Error"));
		}
	}
}
