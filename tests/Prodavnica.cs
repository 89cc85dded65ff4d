// The grocery shop (J9): the kitchen bar's buy button, the town menu, the shelves, the locked-food
// dialog and the exit back to the kitchen; the jumps into the basket; and the coin check that
// sends a player short of coins to the coin shop.
using UnityEngine;
using Xunit;

public class ProdavnicaHrane
{
	const string police = "Prodavnica_Hrane_I_Pica/Kategorija_";

	static int[] Niz(string kljuc)
	{
		return PlayerPrefsX.GetIntArray(kljuc, 0, 0);
	}

	// Drinks item 2 costs 30 and is food 2; back from the drinks wraps to the potions, whose item 1
	// costs 20 and item 4 needs level 5.
	[Fact]
	public void J9_kupovina_skida_cenu_i_puni_zalihu_zakljucano_otvara_dijalog_a_izlaz_vraca_u_kuhinju()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1))
		{
			igra.Radi("wait 2", "tap dugme_kuhinja", "tap dugme_kupovina_namirnica");
			Assert.True(Igra.Aktivan("Grad_Ekran"));
			igra.Radi("tap dugme_tecnosti", "tap " + police + "0/Item_2");
			Assert.Equal(970, PlayerPrefs.GetInt("broj_novcica"));
			Assert.Equal(1, Niz("namirnice")[2]);
			igra.Radi("tap dugme_backward", "tap " + police + "8/Item_1");
			Assert.Equal(950, PlayerPrefs.GetInt("broj_novcica"));
			Assert.Equal(new int[] { 0, 1, 0, 0, 0, 0, 0 }, Niz("napici"));

			igra.Radi("tap " + police + "8/Item_4");
			Assert.Equal("LEVEL 5", Igra.Tekst("Dijalozi/Locked_Food_Dijalog/tekst_nivo"));
			Assert.Equal(950, PlayerPrefs.GetInt("broj_novcica"));
			Assert.Equal(0, Niz("napici")[4]);
			igra.Radi("tap Dijalozi/Locked_Food_Dijalog/dugme_close");
			Assert.False(Igra.Aktivan("Locked_Food_Dijalog"));

			igra.Radi("tap dugme_forward", "tap dugme_exit", "wait 1");
			Assert.False(Igra.Aktivan("Prodavnica_Hrane_I_Pica"));
			Assert.True(Igra.Aktivan("Sobe/Kuhinja_Soba"));
			Assert.True(Igra.Aktivan("Karakter_animacije"));
			Assert.Equal(" ( 1 ) ", Igra.Tekst("tekst_ispod_namirnice"));
			Assert.Equal("950", Igra.Tekst("TopInterfejs/dugme_shop/Novcici"));
		}
	}

	// At level 9: drink 0 jumps from the top shelf, slower than drinks 8 and 9 from the bottom one.
	// Bought while drink 0 is still in the air, after drink 8 has landed, drink 5 takes the free
	// jump, not drink 0's: all four land in the basket and no picture stays behind.
	[Fact]
	public void Kupovina_dok_skok_jos_traje_uzima_slobodan_skok()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1, "br_xp", 3500, "lvl_igraca", 9))
		{
			igra.Radi("wait 2", "tap dugme_kuhinja", "tap dugme_kupovina_namirnica", "tap dugme_tecnosti", "tap " + police + "0/Item_0",
				"tap " + police + "0/Item_8", "wait 0.4", "tap " + police + "0/Item_9", "tap " + police + "0/Item_5", "wait 2");
			Assert.Equal(1, Niz("namirnice")[5]);
			Assert.Equal(0, Igra.Nadji("Prodavnica_Hrane_I_Pica/Skakac_0").transform.childCount);
			int uKorpi = 0;
			foreach (Transform mesto in Igra.Nadji("Prodavnica_Hrane_I_Pica/Korpa").transform)
			{
				uKorpi += mesto.childCount;
			}
			Assert.Equal(4, uKorpi);
		}
	}

	// Vegetables item 2 costs 30: with 20 coins nothing is bought and the coin shop opens, in front
	// of the grocery (its exit is the shop's); so does Settings, opened by the coin shop's Back.
	[Fact]
	public void Sa_premalo_novcica_kupovina_otvara_prodavnicu_novcica_i_ne_kupuje()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1, "broj_novcica", 20))
		{
			igra.Radi("wait 2", "tap dugme_kuhinja", "tap dugme_kupovina_namirnica", "tap dugme_povrce", "tap " + police + "1/Item_2");
			Assert.True(Igra.Aktivan("Full_Screen/Shop"));
			Assert.Equal(20, PlayerPrefs.GetInt("broj_novcica"));
			Assert.False(PlayerPrefs.HasKey("namirnice"));
			igra.Radi("tap Full_Screen/Shop/Polje_exit");
			Assert.False(Igra.Aktivan("Full_Screen/Shop"));
			Assert.True(Igra.Aktivan("Prodavnica_Hrane_I_Pica"));

			igra.Radi("tap dugme_novcici", "tap Full_Screen/Shop/Polje_back", "tap Polje_sound");
			Assert.Equal(0, PlayerPrefs.GetInt("sound_on"));
			igra.Radi("tap Full_Screen/Settings/Polje_exit");
			Assert.False(Igra.Aktivan("Full_Screen/Settings"));
			Assert.False(Igra.Aktivan("Full_Screen/Shop"));
			igra.Radi("tap dugme_exit");
			Assert.False(Igra.Aktivan("Prodavnica_Hrane_I_Pica"));
		}
	}
}
