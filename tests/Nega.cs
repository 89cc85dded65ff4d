// Caring for the pet: tapping it (J7), feeding (J8), potions (J10) and washing (J11), and the rules
// behind them: the tap allowance, feeding with nothing to give or off the pet, the meter's cap, the
// mouth opening for a potion and the growth potion's size, and the sponge's coin reward.
using System;
using UnityEngine;
using Xunit;

public class Nega
{
	static string Zaliha(int indeks, int koliko, int duzina)
	{
		int[] niz = new int[duzina];
		niz[indeks] = koliko;
		return string.Join(",", niz);
	}

	static int[] Niz(string kljuc)
	{
		return PlayerPrefsX.GetIntArray(kljuc, 0, 0);
	}

	[Fact]
	public void J7_dodir_ljubimca_daje_xp_i_novcice()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1))
		{
			igra.Radi("wait 2", "tap Karakter_animacije");
			Assert.Equal(5, PlayerPrefs.GetInt("br_xp"));
			igra.Radi("wait 1.1");
			Assert.Equal(1005, PlayerPrefs.GetInt("broj_novcica"));
			Assert.Equal("1005", Igra.Tekst("TopInterfejs/dugme_shop/Novcici"));
			igra.Radi("tap dugme_play_room");
			Assert.Equal("30 %", Igra.Tekst("TopInterfejs/Procenat_0"));
		}
	}

	// Five paid reactions, then the sixth pays nothing until the 20 s timer gives one back.
	[Fact]
	public void Dodir_ljubimca_posle_pet_reakcija_ne_placa_dok_se_dozvola_ne_vrati()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1))
		{
			igra.Radi("wait 2");
			for (int i = 0; i < 6; i++)
			{
				igra.Radi("tap Karakter_animacije", "wait 2.1");
			}
			Assert.Equal(25, PlayerPrefs.GetInt("br_xp"));
			igra.Radi("wait 8", "tap Karakter_animacije");
			Assert.Equal(30, PlayerPrefs.GetInt("br_xp"));
		}
	}

	// Food 12 is the third item of the vegetable shelf (the drinks shelf holds 0..9): 20 %; at 90 %
	// it fills to 100 and the XP counts only the 10 points gained.
	[Fact]
	public void J8_hrana_prevucena_na_ljubimca_puni_kuhinju_i_smanjuje_zalihu_a_dugme_otvara_prodavnicu()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1, "namirnice", Zaliha(12, 2, 94), "EnergijaKuhinja", 90))
		{
			igra.Radi("wait 2", "tap dugme_kuhinja");
			Assert.Equal(" ( 2 ) ", Igra.Tekst("tekst_ispod_namirnice"));
			igra.Radi("press dugme_item", "drag Karakter_animacije", "release Karakter_animacije");
			Assert.Equal(1, Niz("namirnice")[12]);
			Assert.Equal("100 %", Igra.Tekst("TopInterfejs/Procenat_1"));
			Assert.Equal(10, PlayerPrefs.GetInt("br_xp"));
			Assert.Equal(" ( 1 ) ", Igra.Tekst("tekst_ispod_namirnice"));

			igra.Radi("tap dugme_kupovina_namirnica");
			Assert.True(Igra.Aktivan("Prodavnica_Hrane_I_Pica"));
			Assert.Equal(1, PlayerPrefs.GetInt("grad_ukljucen_start"));
		}
	}

	// With no food stored there is nothing to drag; food dropped beside the pet goes back uneaten.
	[Fact]
	public void Bez_hrane_ili_spustena_pored_ljubimca_hrana_ne_menja_nista()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1))
		{
			igra.Radi("wait 2", "tap dugme_kuhinja", "press dugme_item", "drag Karakter_animacije", "release Karakter_animacije", "tap dugme_kuhinja");
			Assert.Equal("55 %", Igra.Tekst("TopInterfejs/Procenat_1"));
			Assert.False(PlayerPrefs.HasKey("namirnice"));
			Assert.Equal(0, PlayerPrefs.GetInt("br_xp"));
		}
		using (Igra igra = new Igra("tutorial_zavrsen", 1, "namirnice", Zaliha(12, 2, 94)))
		{
			igra.Radi("wait 2", "tap dugme_kuhinja", "press dugme_item", "drag dugme_sledeci_item", "release dugme_sledeci_item", "tap dugme_kuhinja");
			Assert.Equal("55 %", Igra.Tekst("TopInterfejs/Procenat_1"));
			Assert.Equal(2, Niz("namirnice")[12]);
			Assert.Equal(" ( 2 ) ", Igra.Tekst("tekst_ispod_namirnice"));
		}
	}

	// Sick after 25 h away; the sixth potion cures it (not sick when leaving) and fills every meter.
	[Fact]
	public void J10_napitak_prevucen_na_ljubimca_ga_leci_i_smanjuje_zalihu()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1, "napici", "1,1,1,1,1,1,1", "StaroVremeIzlaz", DateTime.Now.AddHours(-25).ToBinary().ToString()))
		{
			igra.Radi("wait 2", "tap dugme_health");
			Assert.True(Igra.Aktivan("toplomer"));
			for (int i = 0; i < 5; i++)
			{
				igra.Radi("tap dugme_sledeci_item");
			}
			igra.Radi("press dugme_item", "drag Karakter_animacije", "release Karakter_animacije", "wait 1.1");
			Assert.Equal(new int[] { 1, 1, 1, 1, 1, 0, 1 }, Niz("napici"));
			Assert.False(Igra.Aktivan("toplomer"));
			Assert.Equal("100 %", Igra.Tekst("TopInterfejs/Procenat_2"));
			igra.Radi("pause");
			Assert.Equal(0, PlayerPrefs.GetInt("BolestanPriIzlazu"));
		}
	}

	// Potion 1 (browsed to past potion 0) fills sleep; after the drink the bar goes on from there to
	// potion 3, which empties the food meter.
	[Fact]
	public void Napici_imaju_svoje_dejstvo_a_posle_pica_bar_nudi_sledeci_u_zalihi()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1, "napici", "1,1,0,1,0,0,0"))
		{
			igra.Radi("wait 2", "tap dugme_health", "tap dugme_sledeci_item", "press dugme_item", "drag Karakter_animacije", "release Karakter_animacije", "wait 2.1");
			igra.Radi("press dugme_item", "drag Karakter_animacije", "release Karakter_animacije", "tap dugme_kuhinja");
			Assert.Equal("0 %", Igra.Tekst("TopInterfejs/Procenat_1"));
			igra.Radi("tap dugme_spavanje");
			Assert.Equal("100 %", Igra.Tekst("TopInterfejs/Procenat_3"));
			Assert.Equal(new int[] { 1, 0, 0, 0, 0, 0, 0 }, Niz("napici"));
		}
	}

	// A grown pet (size offset 80, the biggest) stands higher: the potion held over its body opens
	// the mouth widest.
	[Fact]
	public void Napitak_nad_porastlim_ljubimcem_otvara_usta_najvise()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1, "napici", "0,0,1,0,0,0,0", "napitak_za_povecavanje_ili_smanjivanje", 80))
		{
			igra.Radi("wait 2", "tap dugme_health", "press dugme_item", "drag Karakter_animacije");
			Assert.True(Igra.Aktivan("Usta_0"));
		}
	}

	// At growth level 9 with no size offset yet, the growth potion (4) takes the pet one size up,
	// not two.
	[Fact]
	public void Napitak_rasta_na_nivou_rasta_daje_sledecu_velicinu()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1, "br_xp", 3500, "lvl_igraca", 9, "napici", "0,0,0,0,1,0,0"))
		{
			igra.Radi("wait 2", "tap dugme_health", "press dugme_item", "drag Karakter_animacije", "release Karakter_animacije", "wait 2.1");
			Assert.Equal(1, PlayerPrefs.GetInt("napitak_za_povecavanje_ili_smanjivanje"));
			igra.Radi("tap dugme_lvl", "wait 1");
			Assert.Equal("KINDERGARTEN", Igra.Tekst("Full_Screen/Level_progress/Velicina"));
		}
	}

	[Fact]
	public void J11_sundjer_puni_kupatilo_do_100_i_daje_5_novcica()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1))
		{
			igra.Radi("wait 2", "tap dugme_health", "press dugme_Sundjer", "drag Karakter_animacije", "wait 3", "release", "wait 1.1", "tap dugme_health");
			Assert.Equal("100 %", Igra.Tekst("TopInterfejs/Procenat_2"));
			Assert.Equal(1005, PlayerPrefs.GetInt("broj_novcica"));
		}
	}

	// Scrubbing that stops short of 100 pays nothing, and scrubbing again at 100 pays no second time.
	[Fact]
	public void Sundjer_placa_samo_kad_kupatilo_dostigne_100_i_to_jednom()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1))
		{
			igra.Radi("wait 2", "tap dugme_health", "press dugme_Sundjer", "drag Karakter_animacije", "wait 1", "release", "wait 1.1", "tap dugme_health");
			Assert.NotEqual("65 %", Igra.Tekst("TopInterfejs/Procenat_2"));
			Assert.NotEqual("100 %", Igra.Tekst("TopInterfejs/Procenat_2"));
			Assert.False(PlayerPrefs.HasKey("broj_novcica"));
			igra.Radi("press dugme_Sundjer", "drag Karakter_animacije", "wait 3", "release", "wait 3.1");
			Assert.Equal(1005, PlayerPrefs.GetInt("broj_novcica"));
			igra.Radi("press dugme_Sundjer", "drag Karakter_animacije", "wait 2", "release", "wait 1.1");
			Assert.Equal(1005, PlayerPrefs.GetInt("broj_novcica"));
		}
	}
}
