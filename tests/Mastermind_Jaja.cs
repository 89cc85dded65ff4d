// The mini-games Mastermind (J32) and Wolf and Eggs (J35), started from the mini-games list of the
// pet house and played to the end on the player's taps: the score, the best score, the coins for
// the pet house, the score sent to Google Play and the end screen.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class Mastermind_Jaja
{
	// Black and white hints of a guess against a secret.
	static int[] Ocena(int[] tajna, int[] pokusaj)
	{
		int crne = 0, iste = 0;
		for (int i = 0; i < 4; i++)
		{
			crne += tajna[i] == pokusaj[i] ? 1 : 0;
		}
		for (int b = 0; b < 6; b++)
		{
			iste += System.Math.Min(tajna.Count(x => x == b), pokusaj.Count(x => x == b));
		}
		return new int[] { crne, iste - crne };
	}

	// Places the four colours, taps OK and returns the new black and white hint pegs.
	static int[] Red(Igra igra, int[] pokusaj)
	{
		Transform tackice = Igra.Nadji("Master/Tackice").transform;
		int crne = tackice.Cast<Transform>().Count(t => t.name.StartsWith("Crna"));
		int bele = tackice.childCount - crne;
		igra.Radi(pokusaj.Select(b => "tap Boja" + b).Concat(new[] { "tap DugmeOK" }).ToArray());
		int noveCrne = tackice.Cast<Transform>().Count(t => t.name.StartsWith("Crna")) - crne;
		return new int[] { noveCrne, tackice.childCount - noveCrne - crne - bele };
	}

	// The first visit opens the how-to pages; through them to the menu and the board, and the secret
	// is found from the hints (each guess fits all hints so far). The first win pays 2 coins.
	[Fact]
	public void J32_Mastermind_od_uputstva_do_pobede()
	{
		using (Igra igra = Igra.MiniIgra("Mastermind", "high", 30))
		{
			Assert.Equal(7, Application.loadedLevel);
			Assert.True(Igra.Aktivan("Tutorial1"));
			igra.Radi("tap DugmeForw");
			Assert.True(Igra.Aktivan("Tutorial2"));
			igra.Radi("tap DugmeForw");
			Assert.True(Igra.Aktivan("Tutorial3"));
			igra.Radi("tap DugmeForw");
			Assert.True(Igra.Aktivan("HolderPrviMeni"));
			igra.Radi("tap PlayDugme", "wait 1", "tap Objasnjenje");
			// Paused, the board takes no taps.
			igra.Radi("tap DugmePauza", "tap Boja1", "tap Resume");
			Assert.Equal(0, Igra.Nadji("Master/Linija0").transform.childCount);
			// Leaving the app pauses with time stopped; coming back leaves the menu up.
			igra.Radi("pause", "resume");
			Assert.True(Igra.Aktivan("Pauza"));
			Assert.Equal(0f, Time.timeScale);
			igra.Radi("tap Resume");

			List<int[]> moguce = Enumerable.Range(0, 1296).Select(n => new int[] { n / 216, n / 36 % 6, n / 6 % 6, n % 6 }).ToList();
			int[] hint = { 0, 0 };
			for (int red = 0; red < 8 && hint[0] < 4; red++)
			{
				int[] pokusaj = moguce[0];
				hint = Red(igra, pokusaj);
				moguce = moguce.Where(k => Ocena(k, pokusaj).SequenceEqual(hint)).ToList();
			}
			Assert.Equal(4, hint[0]);
			igra.Radi("wait 2.5");
			Assert.True(Igra.Aktivan("YouWon"));
			int skor = PlayerPrefs.GetInt("skor");
			Assert.True(skor > 30);
			Assert.Equal(skor.ToString(), Igra.Tekst("Master/Score"));
			Assert.Equal(skor.ToString(), Igra.Tekst("Master/HighScore"));
			Assert.Equal(skor, PlayerPrefs.GetInt("high"));
			Assert.Equal("2", Igra.Tekst("YouWon/Novcici"));
			Assert.Equal(9, PlayerPrefs.GetInt("dodati_novcici_"));
			Assert.Contains("Play Games: score " + skor + " reported to leaderboard YOUR_LEADERBOARD_ID_5", igra.Log);

			igra.Radi("tap DugmeContinue", "wait 3");
			Assert.Equal(1, Application.loadedLevel);
			Assert.DoesNotContain(igra.Log, l => l.StartsWith("Exception") || l.StartsWith("Error"));
		}
	}

	// Eight rows without the secret lose: the score carried from earlier wins becomes the best, is
	// sent, and is reset for the next round; the loss screen keeps taps off the board, and its
	// Continue goes back through scene 0.
	[Fact]
	public void Mastermind_poraz_cuva_najbolji_skor_i_brise_tekuci()
	{
		using (Igra igra = Igra.MiniIgra("Mastermind", "MasterPrvi", "aa", "skor", 150, "high", 100))
		{
			igra.Radi("tap PlayDugme", "wait 1", "tap Objasnjenje");
			for (int red = 0; red < 8; red++)
			{
				Assert.True(Red(igra, new int[] { 0, 0, 1, 1 })[0] < 4);
			}
			igra.Radi("wait 2.5");
			Assert.True(Igra.Aktivan("YouLost"));
			Assert.Equal(150, PlayerPrefs.GetInt("high"));
			Assert.Equal(0, PlayerPrefs.GetInt("skor"));
			Assert.Equal("150", Igra.Tekst("Master/HighScore"));
			Assert.Contains("Play Games: score 150 reported to leaderboard YOUR_LEADERBOARD_ID_5", igra.Log);
			igra.Radi("tap Boja1", "tap DugmeContinue");
			Assert.Equal(0, Application.loadedLevel);
			Assert.DoesNotContain(igra.Log, l => l.StartsWith("Exception") || l.StartsWith("Error"));
		}
	}

	static readonly string[] zlebovi = { "LG", "LD", "DG", "DD" };

	// The player's tap: the wolf goes to the chute of the falling egg nearest to its catch band
	// (the upper band for chutes 0 and 2, the lower for 1 and 3), or null when it is there already.
	static string Vuk()
	{
		float gore = Igra.Nadji("GornjiOpseg").transform.position.y;
		float dole = Igra.Nadji("DonjiOpseg").transform.position.y;
		Transform jaje = Igra.Nadji("RoditeljJaja").transform.Cast<Transform>()
			.Where(j => j.gameObject.activeSelf && j.name.Length == 1)
			.Select(j => new { j, d = j.GetChild(0).position.y - ("02".Contains(j.name) ? gore : dole) })
			.Where(p => p.d > -6f).OrderBy(p => p.d).Select(p => p.j).FirstOrDefault();
		string zleb = jaje == null ? null : zlebovi[int.Parse(jaje.name)];
		return zleb == null || Igra.Aktivan("Vuk" + zleb) ? null : "tap Dugme" + zleb;
	}

	// The first visit shows the tutorial; a tap starts the game. The wolf catches eggs for 30 s, then
	// stands still until three missed eggs end the game.
	[Fact]
	public void J35_Wolf_and_Eggs_od_uputstva_do_kraja_igre()
	{
		using (Igra igra = Igra.MiniIgra("WolfAndEggs", "TrenutniHighScoreNoviDizajn", 2))
		{
			Assert.Equal(11, Application.loadedLevel);
			Assert.True(Igra.Aktivan("Tutorial"));
			igra.Radi("tap Pozadina");
			for (int i = 0; i < 300; i++)
			{
				string tap = Vuk();
				igra.Radi(tap == null ? "wait 0.1" : tap);
			}
			for (int i = 0; i < 60 && !Igra.Aktivan("TablaGameOver"); i++)
			{
				igra.Radi("wait 1");
			}
			Assert.True(Igra.Aktivan("TablaGameOver"));
			Assert.False(Igra.Aktivan("HUD"));
			int jaja = int.Parse(Igra.Tekst("Ekran/TablaGameOver/Score"));
			int novcici = int.Parse(Igra.Tekst("Ekran/TablaGameOver/Coins"));
			Assert.True(jaja > 5);
			Assert.True(novcici > 0);
			Assert.Equal(jaja, PlayerPrefs.GetInt("TrenutniHighScoreNoviDizajn"));
			Assert.Equal(jaja.ToString(), Igra.Tekst("Ekran/TablaGameOver/HighScore"));
			Assert.Equal(7 + novcici, PlayerPrefs.GetInt("dodati_novcici_"));
			Assert.Contains("Play Games: score " + jaja + " reported to leaderboard YOUR_LEADERBOARD_ID_8", igra.Log);
			Assert.DoesNotContain(igra.Log, l => l.StartsWith("Exception") || l.StartsWith("Error"));
		}
	}
}
