// Scene 4, Watch Out: the tutorial pages (ObjasnjenjeWatch) and Kontrola (KontrolaWatchOut, hidden
// until the tutorial ends) with the halves Levo and Desno that slide together. Each half holds a big
// piece (a box named ...Veliki) and a small one whose trigger child (TriggerMali) ends the game when
// it touches a big one; each piece jumps by its own clip Skok, whose end sends Hop (ZavrshioSkok).
// The player taps the background halves Belo and Sivo (Belo2 and Sivo2 after the swap); the HUD and
// the screens are children of the camera, in front.
using UnityEngine;
using static Gradnja;

public static partial class Sceneri
{
	static void Scena4()
	{
		Transform k = MiniIgra().transform;
		GameObject loader = Ucitavanje(null);
		GameObject zvuci = Novi("Zvuci", null);
		zvuci.AddComponent<ZvuciMiniGamesOff>();
		AudioSource[] zvuk = Zvukovi(zvuci, 3);

		KontrolaWatchOut kontrola = Skriven("Kontrola", null).AddComponent<KontrolaWatchOut>();
		kontrola.GameOver = zvuk[0];
		kontrola.Jump = zvuk[1];
		kontrola.novcic_zvuk = zvuk[2];

		// Two backgrounds of a left and a right half in the colour of the moment (eight colours).
		kontrola.PrvaPozadina = Novi("PrvaPozadina", null, 0f, 0f, 5f);
		kontrola.DrugaPozadina = Skriven("DrugaPozadina", null, 0f, 0f, 5f);
		kontrola.Belo = PolovinaPozadine("Belo", kontrola.PrvaPozadina, -1.8f);
		kontrola.Sivo = PolovinaPozadine("Sivo", kontrola.PrvaPozadina, 1.8f);
		kontrola.Belo2 = PolovinaPozadine("Belo2", kontrola.DrugaPozadina, -1.8f);
		kontrola.Sivo2 = PolovinaPozadine("Sivo2", kontrola.DrugaPozadina, 1.8f);
		kontrola.Boje = new Color[8];
		for (int i = 0; i < 8; i++)
		{
			kontrola.Boje[i] = new Color(i / 8f, 1f - i / 8f, 0.5f);
		}
		kontrola.Brojka = Tekst("Brojka", null, 0f, 2.5f, "0");

		// The pieces: Delovi 0 and 1 on the left, 2 and 3 on the right, big ones first; two are shown
		// before the game, as Start would (a small piece over the big one of its side would end it).
		kontrola.Levo = Novi("Levo", null, 0f, -1.5f).transform;
		kontrola.Desno = Novi("Desno", null, 0f, -1.5f).transform;
		kontrola.Delovi = new GameObject[]
		{
			Deo("LevoVeliki", kontrola.Levo, -2.55f), Deo("LevoMali", kontrola.Levo, -2.55f),
			Deo("DesnoVeliki", kontrola.Desno, 2.55f), Deo("DesnoMali", kontrola.Desno, 2.55f)
		};
		kontrola.Delovi[1].SetActive(false);
		kontrola.Delovi[2].SetActive(false);
		kontrola.Levo1 = kontrola.Delovi[0];
		kontrola.Levo2 = kontrola.Delovi[1];
		kontrola.Desno1 = kontrola.Delovi[2];
		kontrola.Desno2 = kontrola.Delovi[3];
		Skriven("Eksplozija", Novi("PustiEfekat", null).AddComponent<PustiEfekat>().transform);

		// The coin of a pass, whose child 0 sends the stars to the HUD's coin.
		kontrola.novcic = Skriven("Novcic", null, 0f, 1f);
		Novi("Slika", kontrola.novcic.transform);
		kontrola.zvezdice = Zvezdice(Skriven("Prefabi", null).transform);

		kontrola.HUD = Novi("HUD", k, 0f, 0f, 5f);
		Transform hud = kontrola.HUD.transform;
		Dugme("PauzaDugme", hud, 3f, 5.9f);
		kontrola.ScoreTextHud = Tekst("Skor", hud, -2.5f, 5.9f);
		kontrola.HighscoreTextHud = Tekst("Poeni", hud, 0.5f, 5.9f);
		kontrola.coinHUDicon = Novi("NovcicIkona", hud, 0f, 5.9f).transform;
		kontrola.PauzaEkran = MeniPauze(k, kontrola.HUD, loader);
		KrajIgrice kraj = EkranKraja(k, 2, loader);
		kontrola.KrajEkran = kraj.gameObject;
		kontrola.ScoreText = Tekst("Score", kraj.transform, 0f, 3f);
		kontrola.HighscoreText = Tekst("HighScore", kraj.transform, 0f, 2f);
		kontrola.NovciciBroj = Tekst("Coins", kraj.transform, 0f, 1f);

		// The tutorial: a page in the middle, then right, left and tap; each tap shows the next.
		ObjasnjenjeWatch objasnjenje = Novi("Objasnjenje", null).AddComponent<ObjasnjenjeWatch>();
		Transform o = objasnjenje.transform;
		objasnjenje.Sredina = Dugme("UputstvoSredina", o, 0f, 0f, -3f, 7.2f, 12.8f).gameObject;
		objasnjenje.Desno = Dugme("UputstvoDesno", o, 0f, 0f, -3f, 7.2f, 12.8f).gameObject;
		objasnjenje.Levo = Dugme("UputstvoLevo", o, 0f, 0f, -3f, 7.2f, 12.8f).gameObject;
		objasnjenje.Tap = Dugme("UputstvoTap", o, 0f, 0f, -3f, 7.2f, 12.8f).gameObject;
		objasnjenje.Desno.SetActive(false);
		objasnjenje.Levo.SetActive(false);
		objasnjenje.Tap.SetActive(false);
		objasnjenje.Kontrola = kontrola.gameObject;
	}

	// A half of a background: its colour and the box the player taps.
	static SpriteRenderer PolovinaPozadine(string ime, GameObject pozadina, float x)
	{
		SpriteRenderer s = Slika(ime, pozadina.transform, x);
		Kolajder(s.gameObject, 3.6f, 12.8f);
		return s;
	}

	// A piece at local x of its half. Skok: up 3 units at once, back down in 0.7 s, then Hop. A big
	// piece is a 1.2 box; a small one has a 0.6 trigger child with a kinematic body and TriggerMali,
	// whose Efekat shows on the piece.
	static GameObject Deo(string ime, Transform strana, float x)
	{
		GameObject g = Novi(ime, strana, x);
		g.AddComponent<SpriteRenderer>();
		g.AddComponent<ZavrshioSkok>();
		g.AddComponent<Animation>().AddClip("Skok", 0.7f).Move(new Vector3(x, 3f, 0f), new Vector3(x, 0f, 0f)).Event(0.7f, "Hop");
		if (ime.Contains("Veliki"))
		{
			Kolajder(g, 1.2f, 1.2f);
		}
		else
		{
			GameObject okidac = Novi("Okidac", g.transform);
			Kolajder(okidac, 0.6f, 0.6f).isTrigger = true;
			okidac.AddComponent<Rigidbody>().isKinematic = true;
			okidac.AddComponent<TriggerMali>().Efekat = Skriven("Efekat", g.transform);
		}
		return g;
	}
}
