// Photos (J22), video recording (J23), naming the pet (J24) and the dialogs (J25): too tired to
// play, rate, the update banner and quit, driven through Primer's commands as a player does.
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class Slike_Ime_Dijalozi
{
	static bool Zapisano(Igra igra, string pocetak)
	{
		return igra.Log.Any(l => l.StartsWith(pocetak));
	}

	static string[] Fotografije(Igra igra)
	{
		return Directory.GetFiles(Path.Combine(igra.Folder, "My Talking Virtual Princess"), "Photo0*");
	}

	// An earlier photo (100x50) is in the folder: the new one joins it, next shows the earlier one,
	// delete removes the shown photo and deleting the last one closes the photo screen.
	[Fact]
	public void J22_slikanje_listanje_deljenje_i_brisanje_fotografija()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1))
		{
			string stara = Path.Combine(igra.Folder, "My Talking Virtual Princess", "Photo0stara.png");
			Directory.CreateDirectory(Path.GetDirectoryName(stara));
			File.WriteAllBytes(stara, new Texture2D(100, 50).EncodeToPNG());
			igra.Radi("wait 2", "send Komunikacija ImaFacebookApp", "tap dugme_slikaj", "wait 1");
			Assert.Equal(2, Fotografije(igra).Length);
			Assert.True(Zapisano(igra, "Android: OsveziGaleriju(" + igra.Folder));
			Assert.True(Igra.Aktivan("Slikanje_Holder/Slikanje/Dugmici/dugme_share"));
			Assert.False(Igra.Aktivan("Bottom_Interfejs/Bottom_Interfejs_Dnevna"));

			igra.Radi("tap dugme_share");
			Assert.True(Zapisano(igra, "Android: Share_Photo_FB(" + igra.Folder));
			igra.Radi("tap dugme_sledeca_slika", "wait 1");
			Assert.Equal(100, Igra.Nadji("Slikanje_Holder/Slikanje/Slika_Sve/Slika").GetComponent<MeshRenderer>().sharedMaterial.mainTexture.width);
			Assert.Equal(0f, Igra.Nadji("Slikanje_Holder/Slikanje/Slika_Sve").transform.localPosition.x);

			igra.Radi("tap dugme_delete");
			Assert.False(File.Exists(stara));
			Assert.Single(Fotografije(igra));
			igra.Radi("tap dugme_delete");
			Assert.Empty(Fotografije(igra));
			Assert.False(Igra.Aktivan("Slikanje_Holder/Slikanje"));
			Assert.True(Igra.Aktivan("Bottom_Interfejs/Bottom_Interfejs_Dnevna"));
		}
	}

	// The photo deleted in the gallery while the game is in the background: back in the game with
	// no photo left nothing fails and close works.
	[Fact]
	public void J22_povratak_u_igru_bez_fotografija()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1))
		{
			igra.Radi("wait 2", "tap dugme_slikaj", "wait 1", "pause");
			File.Delete(Fotografije(igra)[0]);
			igra.Radi("resume", "tap dugme_close");
			Assert.DoesNotContain(igra.Log, l => l.StartsWith("Exception"));
			Assert.False(Igra.Aktivan("Slikanje_Holder/Slikanje"));
		}
	}

	[Fact]
	public void J23_dugme_snimanja_pokrece_i_zaustavlja_snimak_i_pusta_ga()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1))
		{
			igra.Radi("wait 2", "tap dugme_kamcord");
			Assert.True(Zapisano(igra, "Everyplay: recording started"));
			igra.Radi("wait 1", "tap dugme_kamcord");
			Assert.True(Zapisano(igra, "Everyplay: recording stopped"));
			Assert.True(Zapisano(igra, "Everyplay: playing the last recording"));
		}
	}

	// After the tutorial the name dialog takes the typed name; later, the try-these dialog leads to
	// the living room, whose name plate renames the pet, and reopening its keyboard keeps the new name.
	[Fact]
	public void J24_ime_ljubimca_se_upisuje_i_kasnije_menja()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1, "tutorial_upravo_zavrsen", 1))
		{
			igra.Radi("wait 2");
			Assert.True(Igra.Aktivan("Name_Your_Pet_Dijalog"));
			igra.Radi("type Rex", "wait 0.2", "tap dugme_later");
			Assert.Equal("Rex", PlayerPrefs.GetString("ime_karaktera_"));
			Assert.False(Igra.Aktivan("Name_Your_Pet_Dijalog"));
			igra.Radi("tap Dugme_Quit");
			Assert.False(Igra.Aktivan("TryThese_Dijalog"));
			Assert.Equal("Rex", Igra.Tekst("Sobe/Dnevna_Soba/Ime_Ljubimca/Ime"));

			igra.Radi("tap Ime_Ljubimca", "type Max", "wait 0.2", "tap Ime_Ljubimca", "tap Ime_Ljubimca", "wait 0.5");
			Assert.Equal("Max", PlayerPrefs.GetString("ime_karaktera_"));
			Assert.Equal("Max", Igra.Tekst("Sobe/Dnevna_Soba/Ime_Ljubimca/Ime"));
		}
	}

	// Too tired with an energy potion: drinking it fills the sleep meter and spends the potion.
	[Fact]
	public void J25_umoran_ljubimac_pije_napitak_energije()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1, "EnergijaSpavacaSoba", 5))
		{
			PlayerPrefsX.SetIntArray("napici", new int[] { 0, 2, 0, 0, 0, 0, 0 });
			igra.Radi("wait 2", "tap dugme_mini_games", "tap Igra_Jump");
			Assert.Equal(1, Application.loadedLevel);
			Assert.Equal("2", Igra.Tekst("Dijalozi/TooTiredToPlay_Dijalog/dugme_energy/kolicina_napitaka"));
			igra.Radi("tap dugme_energy");
			Assert.Equal(1, PlayerPrefsX.GetIntArray("napici", 0, 7)[1]);
			Assert.False(Igra.Aktivan("TooTiredToPlay_Dijalog"));
			igra.Radi("tap dugme_spavanje");
			Assert.Equal("100 %", Igra.Tekst("TopInterfejs/Procenat_3"));
		}
	}

	// Without a potion the energy button opens the shop on potions; the bed button opens the bedroom.
	[Fact]
	public void J25_umoran_ljubimac_bez_napitka_ide_u_prodavnicu_ili_u_krevet()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1, "EnergijaSpavacaSoba", 5))
		{
			igra.Radi("wait 2", "tap dugme_mini_games", "tap Igra_Jump", "tap dugme_energy");
			Assert.True(Igra.Aktivan("Prodavnica_Hrane_I_Pica/Kategorija_8"));
			igra.Radi("tap dugme_exit", "tap dugme_play_room", "tap dugme_mini_games", "tap Igra_Jump", "tap dugme_spavaca");
			Assert.False(Igra.Aktivan("TooTiredToPlay_Dijalog"));
			Assert.True(Igra.Aktivan("Sobe/Spavaca_Soba"));
		}
	}

	// The online answer to the start's question comes in scene 0 and is kept: from the 4th launch
	// the rate dialog shows; rate asks Android and closes.
	[Fact]
	public void J25_cetvrto_pokretanje_na_mrezi_otvara_dijalog_za_ocenu()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1, "broj_ulazaka_u_igru", 3))
		{
			igra.Radi("send Komunikacija Ima_Net_za_rate", "wait 2");
			Assert.Contains("Android: Proveri_Net_za_Rate()", igra.Log);
			Assert.True(Igra.Aktivan("Dijalozi/Rate_Dijalog"));
			Assert.Equal(4, PlayerPrefs.GetInt("broj_ulazaka_u_igru"));
			igra.Radi("tap dugme_rate");
			Assert.Contains("Android: Rate()", igra.Log);
			Assert.False(Igra.Aktivan("Dijalozi/Rate_Dijalog"));
		}
	}

	[Fact]
	public void J25_baner_za_novu_verziju_instalira_preko_androida()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1))
		{
			igra.Radi("wait 2", "send Komunikacija ImaUpdate");
			Assert.True(Igra.Aktivan("UpdateBanner/UpdateAvailableBanner"));
			igra.Radi("tap DugmeInstall", "wait 0.1");
			Assert.True(Zapisano(igra, "Android: UpdateUjIgru()"));
			Assert.False(Igra.Aktivan("UpdateBanner/UpdateAvailableBanner"));
			igra.Radi("send Komunikacija ImaUpdate", "tap DugmeQuit", "wait 2");
			Assert.False(Igra.Aktivan("UpdateBanner/UpdateAvailableBanner"));
		}
	}

	// The second launch shows the volume dialog that Android asked for: Back closes it, then Back
	// with nothing open asks to quit.
	[Fact]
	public void J25_nazad_zatvara_dijalog_pa_bez_otvorenog_da_izlazi_iz_igre()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1, "broj_ulazaka_u_igru", 1))
		{
			igra.Radi("send Komunikacija PumpUpVolume", "wait 2");
			Assert.True(Igra.Aktivan("PumpUpVolume_Dijalog"));
			igra.Radi("key back");
			Assert.False(Igra.Aktivan("PumpUpVolume_Dijalog"));
			Assert.False(Igra.Aktivan("QuitMenu"));
			igra.Radi("key back");
			Assert.True(Igra.Aktivan("QuitMenu"));
			igra.Radi("tap YesQuit", "wait 1");
			Assert.True(Host.QuitRequested);
			Assert.True(PlayerPrefs.GetFloat("ukupnoVremeUApplikaciji") > 0f);
		}
	}
}
