// Bubble Shoot (J34) and its pause and game-over screens (J36), started from the mini-games list of
// the pet house and played by aiming at the ceiling and off the walls.
using System.Linq;
using UnityEngine;
using Xunit;

public class Mehurici
{
	static readonly string[] paneli = { "PrviDeo", "DrugiDeoZamenaLoptica", "DeoMetalnaKuglaTut", "DeoRainBowKuglaTut", "DeoVatrenaKuglaTut", "DeoVodenaKuglaTut", "DeoBombaKuglaTut" };

	static Igra Pokreni(params object[] prefs)
	{
		Igra igra = new Igra(new object[] { "tutorial_zavrsen", 1, "LogovanSaGoogle", "aaa", "dodati_novcici_", 7 }.Concat(prefs).ToArray());
		UdjiUIgru(igra);
		return igra;
	}

	static void UdjiUIgru(Igra igra)
	{
		igra.Radi("wait 2", "tap dugme_mini_games", "tap Igra_BubbleShoot", "wait 1");
		Assert.Equal(10, Application.loadedLevel);
	}

	// Shoots until the game ends, closing each tutorial panel as it opens: at the ceiling and off
	// the walls in turn, a shot every 1.5 s.
	static void DoKraja(Igra igra)
	{
		string[] ciljevi = { "CubeZidLevo", "Gore1", "CubeZidDesno", "Gore5", "Gore3" };
		for (int i = 0; i < 200 && !Igra.Aktivan("KrajEkran"); i++)
		{
			igra.Radi("tap " + (paneli.FirstOrDefault(Igra.Aktivan) ?? ciljevi[i % 5]), "wait 1.5");
		}
		Assert.True(Igra.Aktivan("KrajEkran"));
	}

	// Games from the first, through the first-run tutorial and the panels of the special balls, to
	// their ends, replayed until one earns coins: each game's score on the game-over screen, the
	// best kept and sent to Google Play, each game's coins added once for the pet house.
	[Fact]
	public void J34_Bubble_Shoot_do_kraja_igre_cuva_najbolji_skor_i_novcice()
	{
		using (Igra igra = Pokreni("BestScore", 1))
		{
			int najbolji = 1;
			int sviNovcici = 0;
			for (int igre = 0; igre < 15 && sviNovcici == 0; igre++)
			{
				if (igre > 0)
				{
					igra.Radi("tap Dugme_Double_coins", "wait 0.5");
				}
				DoKraja(igra);
				int poeni = int.Parse(Igra.Tekst("HUD/Score"));
				najbolji = System.Math.Max(najbolji, poeni);
				sviNovcici += int.Parse(Igra.Tekst("Ekrani/KrajEkran/Novcici"));
				Assert.Equal(poeni.ToString(), Igra.Tekst("Ekrani/KrajEkran/LastScore"));
				Assert.Equal(najbolji.ToString(), Igra.Tekst("Ekrani/KrajEkran/BestScore"));
				Assert.Equal(najbolji, PlayerPrefs.GetInt("BestScore"));
				Assert.Equal(igre + 1, igra.Log.Count(l => l.StartsWith("Play Games: score ")));
				Assert.EndsWith("score " + najbolji + " reported to leaderboard YOUR_LEADERBOARD_ID_6", igra.Log.Last(l => l.StartsWith("Play Games: score ")));
				Assert.Equal(7 + sviNovcici, PlayerPrefs.GetInt("dodati_novcici_"));
			}
			Assert.True(sviNovcici > 0);
			Assert.True(najbolji > 1);
			Assert.DoesNotContain(igra.Log, l => l.StartsWith("Exception") || l.StartsWith("Error"));
		}
	}

	// Pause by the button, by Back and by leaving the app; resume; restart from pause; at game over
	// the leaderboard, more games and replay; quit to the pet house from the game-over screen and,
	// on a second visit, from pause.
	[Fact]
	public void J36_Pauza_i_kraj_igre_u_Bubble_Shoot()
	{
		using (Igra igra = Pokreni("tutorijal", "sss"))
		{
			igra.Radi("tap PauzaDugme");
			Assert.True(Igra.Aktivan("PauzaEkran"));
			Assert.Equal(0f, Time.timeScale);
			igra.Radi("tap ResumeDugme");
			Assert.False(Igra.Aktivan("PauzaEkran"));
			Assert.Equal(1f, Time.timeScale);
			igra.Radi("key back");
			Assert.True(Igra.Aktivan("PauzaEkran"));
			igra.Radi("key back");
			Assert.False(Igra.Aktivan("PauzaEkran"));
			igra.Radi("pause", "resume");
			Assert.True(Igra.Aktivan("PauzaEkran"));
			Assert.Equal(0f, Time.timeScale);

			GameObject kontrola = Igra.Nadji("KontrolaKugli");
			igra.Radi("tap RestartDugme", "wait 0.5");
			Assert.NotSame(kontrola, Igra.Nadji("KontrolaKugli"));
			Assert.False(Igra.Aktivan("PauzaEkran"));
			Assert.Equal(1f, Time.timeScale);

			DoKraja(igra);
			igra.Radi("tap LeaderBoardSve", "tap Polje_More_Games");
			Assert.Contains("Play Games: leaderboard UI shown for YOUR_LEADERBOARD_ID_6", igra.Log);
			Assert.Contains(igra.Log, l => l.StartsWith("Android: MoreApps"));
			kontrola = Igra.Nadji("KontrolaKugli");
			igra.Radi("tap Dugme_Double_coins", "wait 0.5");
			Assert.NotSame(kontrola, Igra.Nadji("KontrolaKugli"));
			Assert.False(Igra.Aktivan("KrajEkran"));

			DoKraja(igra);
			igra.Radi("tap Quit", "wait 3");
			Assert.Equal(1, Application.loadedLevel);
			UdjiUIgru(igra);
			igra.Radi("tap PauzaDugme", "tap QuitDugme", "wait 3");
			Assert.Equal(1, Application.loadedLevel);
			Assert.DoesNotContain(igra.Log, l => l.StartsWith("Exception") || l.StartsWith("Error"));
		}
	}
}
