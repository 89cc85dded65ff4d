// The mini-games Flappy (J27) and Spikes (J30), started from the mini-games list of the pet house and
// played by taps to game over: the score, the best score, the coins for the pet house, the score sent
// to Google Play and the game-over screen.
using System.Linq;
using UnityEngine;
using Xunit;

public class Flappy_Spikes
{
	// How the player flaps: when the bird is under the gap of the next pole and not rising fast.
	static bool Mahni()
	{
		Transform ptica = Igra.Nadji("Ptica").transform;
		float x = ptica.position.x;
		Transform bandera = Host.Objects.Where(g => g.name == "Bandera" && g.transform.position.x > x - 0.8f)
			.OrderBy(g => g.transform.position.x).First().transform;
		return ptica.position.y < bandera.position.y - 0.5f && ptica.GetComponent<Rigidbody>().velocity.y < 2f;
	}

	// Flapping through six poles, then left alone, the bird falls; each pole is a point and a coin.
	[Fact]
	public void J27_Flappy_do_kraja_igre_cuva_najbolji_skor_i_novcice()
	{
		using (Igra igra = Igra.MiniIgra("Flappy", "HighScoreFlappy", 2))
		{
			Assert.Equal(2, Application.loadedLevel);
			igra.Radi("tap Main Camera");
			for (int i = 0; i < 1000 && !Igra.Aktivan("KrajEkran") && Igra.Tekst("Main Camera/HUD/Broj") != "6"; i++)
			{
				igra.Radi(Mahni() ? "tap Main Camera" : "wait 0.02");
			}
			igra.Radi("wait 3");
			Assert.True(Igra.Aktivan("KrajEkran"));
			Assert.False(Igra.Aktivan("HUD"));
			int poeni = int.Parse(Igra.Tekst("Main Camera/KrajEkran/Score"));
			Assert.True(poeni >= 6);
			Assert.Equal(poeni.ToString(), Igra.Tekst("Main Camera/KrajEkran/HighScore"));
			Assert.Equal(poeni.ToString(), Igra.Tekst("Main Camera/KrajEkran/Coins"));
			Assert.Equal(poeni, PlayerPrefs.GetInt("HighScoreFlappy"));
			Assert.Equal(7 + poeni, PlayerPrefs.GetInt("dodati_novcici_"));
			Assert.Contains("Play Games: score " + poeni + " reported to leaderboard YOUR_LEADERBOARD_ID_0", igra.Log);
			Assert.DoesNotContain(igra.Log, l => l.StartsWith("Exception") || l.StartsWith("Error"));
		}
	}

	// How the player steers the fish: towards the middle of two free spike places on the wall ahead
	// (or the coin ahead when it is near there), tapping when the fish falls under it.
	static bool Skoci()
	{
		Transform riba = Igra.Nadji("Riba").transform;
		Vector3 v = riba.GetComponent<Rigidbody>().velocity;
		float smer = v.x > 0f ? 1f : -1f;
		bool[] siljak = Host.Objects.Where(g => g.name == (smer > 0 ? "PreprekaDesno" : "PreprekaLevo"))
			.OrderBy(g => g.transform.position.y).Select(g => Mathf.Abs(g.transform.position.x) < 3.6f).ToArray();
		float cilj = Enumerable.Range(0, 9).Where(i => !siljak[i] && !siljak[i + 1]).Select(i => (i - 4f) * 1.1f)
			.OrderBy(y => Mathf.Abs(y)).First();
		GameObject novcic = GameObject.Find("Pomoc(Clone)");
		if (novcic != null && novcic.transform.position.x * smer > riba.position.x * smer && Mathf.Abs(novcic.transform.position.y - cilj) < 1f)
		{
			cilj = novcic.transform.position.y;
		}
		return riba.position.y < cilj - 0.6f && v.y <= 0f;
	}

	// The fish bounces from wall to wall past the spikes for twelve points, then left alone falls
	// onto the bottom spikes; the coins it took count as points and as coins.
	[Fact]
	public void J30_Spikes_do_kraja_igre_cuva_najbolji_skor_i_novcice()
	{
		using (Igra igra = Igra.MiniIgra("Spikes", "score", 2))
		{
			Assert.Equal(5, Application.loadedLevel);
			igra.Radi("tap Main Camera");
			for (int i = 0; i < 2000 && !Igra.Aktivan("KrajEkran") && int.Parse(Igra.Tekst("Main Camera/Progres/Broj")) < 12; i++)
			{
				igra.Radi(Skoci() ? "tap Main Camera" : "wait 0.02");
			}
			igra.Radi("wait 5");
			Assert.True(Igra.Aktivan("KrajEkran"));
			int poeni = int.Parse(Igra.Tekst("Main Camera/KrajEkran/Score"));
			int novcici = int.Parse(Igra.Tekst("Main Camera/KrajEkran/Novcici"));
			Assert.True(poeni >= 12);
			Assert.True(novcici > 0);
			Assert.Equal(poeni.ToString(), Igra.Tekst("Main Camera/KrajEkran/HighScore"));
			Assert.Equal(poeni, PlayerPrefs.GetInt("score"));
			Assert.Equal(7 + novcici, PlayerPrefs.GetInt("dodati_novcici_"));
			Assert.Contains("Play Games: score " + poeni + " reported to leaderboard YOUR_LEADERBOARD_ID_3", igra.Log);
			Assert.DoesNotContain(igra.Log, l => l.StartsWith("Exception") || l.StartsWith("Error"));
		}
	}
}
