// Needs over time and while away (J6), the poo (J12), sleep and the radio (J13), and the
// EnergyKontroler rules they rest on: what the time away takes off or adds, the poo and sickness
// thresholds, and the sleep and sickness kept across a restart.
using System;
using UnityEngine;
using Xunit;

public class Potrebe
{
	static string PreSati(double sati)
	{
		return DateTime.Now.AddHours(-sati).ToBinary().ToString();
	}

	[Fact]
	public void J6_metri_padaju_svakih_20_s_a_izlaz_zakazuje_podsetnik()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1))
		{
			igra.Radi("wait 2", "wait 21", "tap dugme_play_room");
			Assert.Equal("24 %", Igra.Tekst("TopInterfejs/Procenat_0"));
			igra.Radi("quit");
			Assert.Equal(54, PlayerPrefs.GetInt("EnergijaKuhinja"));
			Assert.Contains(igra.Log, l => l.StartsWith("Android: _Zakazi_notifikaciju("));
		}
	}

	// Each meter loses one point per whole 20 s away (610 s: 30), and stops at 0; on start and on resume.
	[Fact]
	public void Odsustvo_i_pauza_skidaju_po_poen_za_svakih_20_s_do_nule()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1, "StaroVremeIzlaz", DateTime.Now.AddSeconds(-610).ToBinary().ToString(),
			"EnergijaSobaIgra", 80, "EnergijaKuhinja", 70, "EnergijaKupatilo", 60, "EnergijaSpavacaSoba", 20))
		{
			igra.Radi("wait 2", "pause");
			Assert.Equal(50, PlayerPrefs.GetInt("EnergijaSobaIgra"));
			Assert.Equal(40, PlayerPrefs.GetInt("EnergijaKuhinja"));
			Assert.Equal(30, PlayerPrefs.GetInt("EnergijaKupatilo"));
			Assert.Equal(0, PlayerPrefs.GetInt("EnergijaSpavacaSoba"));

			// The same on coming back from a pause that lasted as long.
			PlayerPrefs.SetString("StaroVremeIzlaz", DateTime.Now.AddSeconds(-610).ToBinary().ToString());
			igra.Radi("resume", "pause");
			Assert.Equal(20, PlayerPrefs.GetInt("EnergijaSobaIgra"));
			Assert.Equal(10, PlayerPrefs.GetInt("EnergijaKuhinja"));
		}
	}

	// Under 8 h away nothing appears; over 8 h a poo; over 24 h the pet is sick (thermometer), and it
	// stays sick after a restart even with no time away.
	[Fact]
	public void Govno_posle_8_sati_a_bolest_posle_24_sata_i_ostaje_posle_ponovnog_pokretanja()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1, "StaroVremeIzlaz", PreSati(7.9)))
		{
			igra.Radi("wait 2");
			Assert.False(Igra.Aktivan("govno1"));
			Assert.False(Igra.Aktivan("toplomer"));
		}
		using (Igra igra = new Igra("tutorial_zavrsen", 1, "StaroVremeIzlaz", PreSati(23.9)))
		{
			igra.Radi("wait 2");
			Assert.True(Igra.Aktivan("govno1"));
			Assert.Equal(1, PlayerPrefs.GetInt("AktivnoGovno1"));
			Assert.False(Igra.Aktivan("toplomer"));
		}
		using (Igra igra = new Igra("tutorial_zavrsen", 1, "StaroVremeIzlaz", PreSati(24.1)))
		{
			igra.Radi("wait 2");
			Assert.True(Igra.Aktivan("toplomer"));
			Assert.True(EnergyKontroler.bolestanJe);
			igra.PonovoPokreni();
			igra.Radi("wait 3");
			Assert.True(Igra.Aktivan("toplomer"));
		}
	}

	[Fact]
	public void J12_dodir_na_govno_ga_uklanja()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1, "StaroVremeIzlaz", PreSati(9)))
		{
			igra.Radi("wait 2", "tap govno1", "wait 1");
			Assert.Equal(0, PlayerPrefs.GetInt("AktivnoGovno1"));
			Assert.False(Igra.Aktivan("govno1"));
		}
	}

	[Fact]
	public void J13_lampa_uspava_san_raste_lampa_budi_a_radio_pusta_pesmu_do_izlaska_iz_spavace()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1))
		{
			igra.Radi("wait 2", "tap dugme_spavanje", "tap dugme_svetlo");
			Assert.True(Igra.Aktivan("mrak"));
			Assert.True(EnergyKontroler.spavaTrenutno);
			igra.Radi("wait 21", "tap dugme_spavanje");
			Assert.Equal("86 %", Igra.Tekst("TopInterfejs/Procenat_3"));
			igra.Radi("tap dugme_svetlo");
			Assert.False(Igra.Aktivan("mrak"));
			Assert.False(EnergyKontroler.spavaTrenutno);

			igra.Radi("tap dugme_radio");
			Assert.True(Igra.Aktivan("Songs_Dijalog"));
			igra.Radi("tap Pesma_1");
			AudioSource pesma = Igra.Nadji("Pesma_1").GetComponent<AudioSource>();
			Assert.True(pesma.isPlaying);
			// Closed, the list stops its song: reopened it is silent and a tap plays the song again.
			igra.Radi("key back", "tap dugme_radio");
			Assert.False(pesma.isPlaying);
			igra.Radi("tap Pesma_1");
			Assert.True(pesma.isPlaying);
			igra.Radi("tap dugme_kuhinja");
			Assert.False(pesma.isPlaying);
			Assert.False(Igra.Aktivan("Songs_Dijalog"));

			// Woken by a room change, the arrows work again.
			igra.Radi("tap dugme_spavanje", "tap dugme_svetlo", "tap dugme_kuhinja", "tap dugme_next");
			Assert.True(Igra.Aktivan("Sobe/Zdravlje_Soba"));
		}
	}

	// Left asleep: after the restart the pet still sleeps in the bedroom, and the time away (180 s:
	// 9 points) is added to sleep while the other meters lose it.
	[Fact]
	public void Ostavljen_da_spava_spava_i_posle_ponovnog_pokretanja_a_odsustvo_mu_dodaje_san()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1))
		{
			igra.Radi("wait 2", "tap dugme_spavanje", "tap dugme_svetlo", "quit");
			Assert.Equal("da", PlayerPrefs.GetString("OstavljenDaSpava"));
			PlayerPrefs.SetString("StaroVremeIzlaz", DateTime.Now.AddSeconds(-185).ToBinary().ToString());
			PlayerPrefs.Save();
			igra.PonovoPokreni();
			igra.Radi("wait 2");
			Assert.Equal("BEDROOM", Igra.Tekst("Sobe/Spavaca_Soba/Tabla_gore/Tabla/Naslov"));
			Assert.True(EnergyKontroler.spavaTrenutno);
			igra.Radi("pause");
			Assert.Equal(94, PlayerPrefs.GetInt("EnergijaSpavacaSoba"));
			Assert.Equal(16, PlayerPrefs.GetInt("EnergijaSobaIgra"));
			Assert.Equal("da", PlayerPrefs.GetString("OstavljenDaSpava"));
			// The room is dark as it was left, and one tap on the lamp wakes the pet.
			Assert.True(Igra.Aktivan("mrak"));
			igra.Radi("resume", "tap dugme_svetlo");
			Assert.False(Igra.Aktivan("mrak"));
			Assert.False(EnergyKontroler.spavaTrenutno);
		}
	}

	[Fact]
	public void Sa_iskljucenim_notifikacijama_izlaz_ne_zakazuje_podsetnike()
	{
		using (Igra igra = new Igra("tutorial_zavrsen", 1, "notifications_on", 0))
		{
			igra.Radi("wait 2", "quit");
			Assert.True(PlayerPrefs.HasKey("StaroVremeIzlaz"));
			Assert.DoesNotContain(igra.Log, l => l.Contains("_Zakazi_notifikaciju"));
		}
	}
}
