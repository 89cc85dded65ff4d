// The mini-games Jump (J31) and Jelly Smash (J33), started by a tap on their entry in the mini-games
// list of the pet house and played to game over: the score, the best score, the coins for the pet
// house, the score sent to Google Play and the game-over screen.
using System.Linq;
using UnityEngine;
using Xunit;

public class MiniIgre
{
	// How the player tilts: falling, towards the highest platform in view under the dog that it can
	// still reach sideways (8.3 units a second at full tilt); rising, towards the nearest bone above.
	static string Nagib()
	{
		GameObject pas = Igra.Nadji("kobeGlavni");
		Vector3 p = pas.transform.position;
		float dno = Camera.main.transform.position.y - 6f;
		float vy = pas.GetComponent<Rigidbody2D>().velocity.y;
		bool pada = vy < 0f;
		GameObject cilj = Host.Objects.Where(g => g.activeInHierarchy && g.GetComponent<Collider2D>() != null && (pada
				? g.name.StartsWith("Platforma") && g.name != "PlatformaLazna" && g.transform.position.y < p.y - 0.7f && g.transform.position.y > dno
					&& Mathf.Abs(g.transform.position.x - p.x) < 8.3f * (vy + (float)System.Math.Sqrt(vy * vy + 19.6f * (p.y - g.transform.position.y - 0.7f))) / 9.81f - 0.5f
				: g.name == "Koska" && g.transform.position.y > p.y && g.transform.position.y < p.y + 5f))
			.OrderBy(g => pada ? -g.transform.position.y : g.transform.position.y).FirstOrDefault();
		float nagib = cilj == null ? 0f : Mathf.Clamp(1.2f * (cilj.transform.position.x - p.x), -1f, 1f);
		return nagib.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}

	// Steered by tilting for 15 s, then left alone, the dog climbs until it falls past the bottom of
	// the view; the bones it took are its coins.
	[Fact]
	public void J31_Jump_do_kraja_igre_cuva_poene_i_koske_kao_novcice()
	{
		using (Igra igra = Igra.MiniIgra("Jump", "PoeniBroj", 5))
		{
			Assert.Equal(6, Application.loadedLevel);
			for (int i = 0; i < 150 && !Igra.Aktivan("GameOverEkran"); i++)
			{
				igra.Radi("tilt " + Nagib(), "wait 0.1");
			}
			igra.Radi("tilt 0");
			for (int i = 0; i < 120 && !Igra.Aktivan("GameOverEkran"); i++)
			{
				igra.Radi("wait 1");
			}
			Assert.True(Igra.Aktivan("GameOverEkran"));
			int poeni = int.Parse(Igra.Tekst("Main Camera/GameOverEkran/Score"));
			int koske = int.Parse(Igra.Tekst("Main Camera/GameOverEkran/Coins"));
			Assert.True(poeni > 5);
			Assert.True(koske > 0);
			Assert.Equal(poeni, PlayerPrefs.GetInt("PoeniBroj"));
			Assert.Equal(poeni.ToString(), Igra.Tekst("Main Camera/GameOverEkran/HighScore"));
			Assert.Equal(7 + koske, PlayerPrefs.GetInt("dodati_novcici_"));
			Assert.Contains("Play Games: score " + poeni + " reported to leaderboard YOUR_LEADERBOARD_ID_4", igra.Log);
			Assert.DoesNotContain(igra.Log, l => l.StartsWith("Exception") || l.StartsWith("Error"));
		}
	}

	// Every jelly in view is tapped, except the pass-through ones: one of those leaves the bottom
	// without costing a heart. Then five jellies are let through and the game ends.
	[Fact]
	public void J33_Jelly_Smash_do_kraja_igre_a_propusteni_propus_ne_kosta_srce()
	{
		using (Igra igra = Igra.MiniIgra("JellySmash", "Score", 3))
		{
			Assert.Equal(9, Application.loadedLevel);
			igra.Radi("tap StartDugme");
			Transform holder = Igra.Nadji("HolderZombija").transform;
			bool propusProsao = false;
			for (int i = 0; i < 100 && !propusProsao; i++)
			{
				foreach (Transform z in holder.Cast<Transform>().Where(z => z.gameObject.activeSelf && !z.name.StartsWith("ZombiPropus")).ToList())
				{
					igra.Radi("touch " + z.name);
				}
				propusProsao = holder.Cast<Transform>().Any(z => z.name.StartsWith("ZombiPropus") && !z.gameObject.activeSelf && z.position.y < -7f);
				igra.Radi("wait 0.3");
			}
			Assert.True(propusProsao);
			Assert.True(Igra.Aktivan("Srce0"));

			igra.Radi("wait 15");
			Assert.True(Igra.Aktivan("KrajEkran"));
			Assert.False(Igra.Aktivan("Srce4"));
			Assert.False(Igra.Aktivan("Srce0"));
			int ubijeno = int.Parse(Igra.Tekst("KrajEkran/Score"));
			int novcici = int.Parse(Igra.Tekst("KrajEkran/Novcici"));
			Assert.True(ubijeno > 3);
			Assert.True(novcici > 0);
			Assert.Equal(ubijeno, PlayerPrefs.GetInt("Score"));
			Assert.Equal(7 + novcici, PlayerPrefs.GetInt("dodati_novcici_"));
			Assert.Contains("Play Games: score " + ubijeno + " reported to leaderboard YOUR_LEADERBOARD_ID_7", igra.Log);
			igra.Radi("tap LeaderboardDugme");
			Assert.Contains("Play Games: leaderboard UI shown for YOUR_LEADERBOARD_ID_7", igra.Log);
			Assert.DoesNotContain(igra.Log, l => l.StartsWith("Exception") || l.StartsWith("Error"));
		}
	}
}
