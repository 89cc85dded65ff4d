// The mini-games Food Drop (J28) and Watch Out (J29), started from the mini-games list of the pet
// house and played to game over: the score, the best score, the coins for the pet house, the score
// sent to Google Play and the game-over screen.
using System.Linq;
using UnityEngine;
using Xunit;

public class FoodDrop_WatchOut
{
	// After the countdown Back pauses and Back again resumes; then the player holds the finger and slides it under each good food falling,
	// then holds it still until the game ends and lets go over the game-over screen. The score is the food eaten; a best of
	// 100 stays and is what Google Play gets.
	[Fact]
	public void J28_Food_Drop_do_kraja_igre_daje_novcice_i_cuva_najbolji_rezultat()
	{
		using (Igra igra = Igra.MiniIgra("FoodDrop", "HighScoreVocke", 100))
		{
			Assert.Equal(3, Application.loadedLevel);
			igra.Radi("tap Objasnjenje", "wait 3", "key back");
			Assert.True(Igra.Aktivan("PauzaMeni"));
			igra.Radi("key back", "press Majmun");
			Assert.False(Igra.Aktivan("PauzaMeni"));
			for (int i = 0; i < 40; i++)
			{
				igra.Radi(Igra.Aktivan("Vocke/OkVocke2/34") ? "drag Vocke/OkVocke2/34" : "wait 0.2");
			}
			for (int i = 0; i < 60 && !Igra.Aktivan("KrajEkran"); i++)
			{
				igra.Radi("wait 1");
			}
			Assert.True(Igra.Aktivan("KrajEkran"));
			igra.Radi("release");
			Assert.False(Igra.Aktivan("HUD"));
			int poeni = int.Parse(Igra.Tekst("Main Camera/KrajEkran/Score"));
			Assert.True(poeni > 2);
			Assert.Equal(poeni.ToString(), Igra.Tekst("Main Camera/KrajEkran/Coins"));
			Assert.Equal("100", Igra.Tekst("Main Camera/KrajEkran/HighScore"));
			Assert.Equal(100, PlayerPrefs.GetInt("HighScoreVocke"));
			Assert.Equal(7 + poeni, PlayerPrefs.GetInt("dodati_novcici_"));
			Assert.Contains("Play Games: score 100 reported to leaderboard YOUR_LEADERBOARD_ID_1", igra.Log);
			Assert.DoesNotContain(igra.Log, l => l.StartsWith("Exception") || l.StartsWith("Error"));
		}
	}

	// Through the four tutorial pages; then, in each pass, the player taps the small piece's half when
	// the pieces are 2 units apart, so that it jumps over the big one. After 12 passes the player
	// stops: the pieces collide and a second later the game-over screen shows the new best.
	[Fact]
	public void J29_Watch_Out_do_kraja_igre_daje_novcice_i_novi_najbolji_rezultat()
	{
		using (Igra igra = Igra.MiniIgra("WatchOut", "HighScoreWatch", 5))
		{
			Assert.Equal(4, Application.loadedLevel);
			igra.Radi("tap UputstvoSredina", "tap UputstvoDesno", "tap UputstvoLevo", "tap UputstvoTap");
			GameObject[] delovi = new string[] { "LevoMali", "DesnoMali", "LevoVeliki", "DesnoVeliki" }
				.Select(ime => Host.Objects.First(g => g.name == ime)).ToArray();
			bool skocio = false;
			for (int i = 0; i < 3000 && Igra.Tekst("Brojka") != "12"; i++)
			{
				bool maliLevo = delovi[0].activeSelf;
				float mali = (maliLevo ? delovi[0] : delovi[1]).transform.position.x;
				float veliki = (maliLevo ? delovi[3] : delovi[2]).transform.position.x;
				bool prilaze = maliLevo == mali < veliki;
				if (prilaze && !skocio && Mathf.Abs(veliki - mali) < 2f)
				{
					igra.Radi(maliLevo ? "tap Belo" : "tap Sivo");
					skocio = true;
				}
				skocio &= prilaze;
				igra.Radi("wait 0.01");
			}
			Assert.Equal("12", Igra.Tekst("Brojka"));
			igra.Radi("wait 3");
			Assert.True(Igra.Aktivan("KrajEkran"));
			Assert.Equal("12", Igra.Tekst("Main Camera/KrajEkran/Score"));
			Assert.Equal("12", Igra.Tekst("Main Camera/KrajEkran/HighScore"));
			Assert.Equal("12", Igra.Tekst("Main Camera/KrajEkran/Coins"));
			Assert.Equal(12, PlayerPrefs.GetInt("HighScoreWatch"));
			Assert.Equal(7 + 12, PlayerPrefs.GetInt("dodati_novcici_"));
			Assert.Contains("Play Games: score 12 reported to leaderboard YOUR_LEADERBOARD_ID_2", igra.Log);
			Assert.DoesNotContain(igra.Log, l => l.StartsWith("Exception") || l.StartsWith("Error"));
		}
	}
}
