// Start (J1), the rooms (J5), the living room's mini-games list and piano (J14) and talking to the
// pet (J15), driven through Primer's commands as a player does.
using UnityEngine;
using Xunit;

public class PocetakISobe
{
	static readonly string[] barovi = { "Bottom_Interfejs_Dnevna", "Bottom_Interfejs_Kuhinja", "Bottom_Interfejs_Zdravlje", "Bottom_Interfejs_Spavaca" };

	[Fact]
	public void J1_loader_otvara_kucu_ljubimca_sa_1000_novcica_i_dnevnom_sobom()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1))
		{
			Assert.Equal("Loader", Application.loadedLevelName);
			igra.Radi("wait 2");
			Assert.Equal(1, Application.loadedLevel);
			Assert.Equal("1000", Igra.Tekst("TopInterfejs/dugme_shop/Novcici"));
			Assert.Equal("LIVING ROOM", Igra.Tekst("Sobe/Dnevna_Soba/Tabla_gore/Tabla/Naslov"));
			Assert.True(Igra.Aktivan("Bottom_Interfejs/Bottom_Interfejs_Dnevna"));
		}
	}

	// Next and previous wrap round the four rooms; the icons open their room directly.
	[Fact]
	public void J5_strelice_i_ikonice_menjaju_sobu_sa_njenim_barom_i_metrom()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1))
		{
			igra.Radi("wait 2", "tap dugme_next");
			Soba(1, "Kuhinja_Soba", "KITCHEN", "55 %");
			igra.Radi("tap dugme_previous", "tap dugme_previous");
			Soba(3, "Spavaca_Soba", "BEDROOM", "85 %");
			igra.Radi("tap dugme_health");
			Soba(2, "Zdravlje_Soba", "HEALTH ROOM", "65 %");
			igra.Radi("tap dugme_play_room");
			Soba(0, "Dnevna_Soba", "LIVING ROOM", "25 %");

			// A release over an icon opens its room only after a press on that icon, not after a
			// press on the pet that follows an earlier press on the icon.
			igra.Radi("press dugme_kuhinja", "drag Karakter_animacije", "release Karakter_animacije", "press Karakter_animacije", "drag dugme_kuhinja", "release dugme_kuhinja");
			Assert.True(Igra.Aktivan("Bottom_Interfejs/Bottom_Interfejs_Dnevna"));
		}
	}

	static void Soba(int indeks, string soba, string naslov, string procenat)
	{
		Assert.Equal(naslov, Igra.Tekst("Sobe/" + soba + "/Tabla_gore/Tabla/Naslov"));
		Assert.Equal(procenat, Igra.Tekst("TopInterfejs/Procenat_" + indeks));
		for (int i = 0; i < 4; i++)
		{
			Assert.Equal(i == indeks, Igra.Aktivan("Bottom_Interfejs/" + barovi[i]));
		}
	}

	[Fact]
	public void J14_mini_igre_se_otvaraju_a_klavir_svira_notu_na_dodir_i_zatvara_se()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1))
		{
			igra.Radi("wait 2", "tap dugme_mini_games");
			Assert.True(Igra.Aktivan("Full_Screen/Mini_Games"));
			igra.Radi("tap Polje_exit");
			Assert.False(Igra.Aktivan("Full_Screen/Mini_Games"));

			igra.Radi("tap dugme_klavir");
			Assert.True(Igra.Aktivan("Klavir"));
			Assert.False(Igra.Aktivan("dugme_klavir"));
			igra.Radi("touch Nota3");
			Assert.True(Igra.Nadji("Nota3").GetComponent<AudioSource>().isPlaying);
			Assert.False(Igra.Nadji("Nota5").GetComponent<AudioSource>().isPlaying);
			igra.Radi("touch CloseSviranjeDuggme");
			Assert.False(Igra.Aktivan("Klavir"));
			Assert.True(Igra.Aktivan("dugme_klavir"));

			// A tap on a game's entry in the list loads its scene.
			igra.Radi("tap dugme_mini_games", "tap Igra_JellySmash");
			Assert.Equal(9, Application.loadedLevel);
		}
	}

	// The toggle listens for 5 s, then the pet repeats it with the talking icon and goes back to idle.
	[Fact]
	public void J15_mikrofon_slusa_pa_ljubimac_prica_pa_se_vraca_u_mirovanje()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1))
		{
			igra.Radi("wait 2", "tap Mikrofon");
			Assert.True(Igra.Aktivan("Ikonica_slusa"));
			igra.Radi("wait 5.2");
			Assert.True(Igra.Aktivan("Ikonica_prica"));
			igra.Radi("wait 4.5");
			Assert.True(Igra.Aktivan("Ikonica_uvo"));
			Assert.False(Igra.Aktivan("Ikonica_prica"));

			// A second tap talks at once; the listening timer does not start it again.
			igra.Radi("tap Mikrofon", "wait 1", "tap Mikrofon", "wait 4.5");
			Assert.False(Igra.Aktivan("Ikonica_prica"));
		}
	}
}
