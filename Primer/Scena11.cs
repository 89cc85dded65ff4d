// Scene 11, Wolf and Eggs: the camera OrtografskaKamera carries GlavnaSkripta (the eggs look it up by
// that name). The game works in large world units (hens at x +-92.4): the camera shows 60 up and
// down with the 16:9 aspect of the landscape screen GlavnaSkripta turns to, and the screens (HUD,
// pause, game over, tutorial) sit under Ekran, scaled 10 so that they are built in the small units
// of the other scenes. An egg's child 0 rolls and falls by its clip (5 s at speed 1): it crosses its
// catch band 18 units below the chute after 1.4 s and breaks at the floor (y -60 + 15).
using UnityEngine;
using static Gradnja;

public static partial class Sceneri
{
	static void Scena11()
	{
		GameObject kamera = MiniIgra();
		kamera.name = "OrtografskaKamera";
		Camera cam = kamera.GetComponent<Camera>();
		cam.orthographicSize = 60f;
		cam.aspect = 16f / 9f;
		GlavnaSkripta igra = kamera.AddComponent<GlavnaSkripta>();
		igra.cam = cam;
		GameObject loader = Ucitavanje(null);
		Transform ekran = Novi("Ekran", null).transform;
		ekran.localScale = new Vector3(10f, 10f, 1f);

		// The hens above the four chutes, the wolf's four poses and the two catch bands (their y scale
		// is the band's height).
		igra.roditeljKokoskaLG = Kokoska("KokoskaLG", -92.4f, 25f);
		igra.roditeljKokoskaLD = Kokoska("KokoskaLD", -92.4f, -12f);
		igra.roditeljKokoskaDG = Kokoska("KokoskaDG", 92.4f, 25f);
		igra.roditeljKokoskaDD = Kokoska("KokoskaDD", 92.4f, -12f);
		igra.vukLG = Novi("VukLG", ekran, -1.5f, 0.5f);
		igra.vukLD = Novi("VukLD", ekran, -1.5f, -3f);
		igra.vukDG = Novi("VukDG", ekran, 1.5f, 0.5f);
		igra.vukDD = Novi("VukDD", ekran, 1.5f, -3f);
		igra.gornjiOpsegHvatanja = Novi("GornjiOpseg", null, 0f, 0.9f);
		igra.donjiOpsegHvatanja = Novi("DonjiOpseg", null, 0f, -36.82f);
		igra.gornjiOpsegHvatanja.transform.localScale = igra.donjiOpsegHvatanja.transform.localScale = new Vector3(1f, 12f, 1f);
		igra.Zec = Skriven("Zec", ekran, 0f, -4f);

		// The egg: child 0 rolls (its clips), child 0/0 turns.
		GameObject jaje = Skriven("Jaje", null);
		JajeSkripta js = jaje.AddComponent<JajeSkripta>();
		GameObject kretanje = Novi("Kretanje", jaje.transform);
		Animation a = kretanje.AddComponent<Animation>();
		a.AddClip("KlasicnaTranslacija", 5f).Move(Vector3.zero, new Vector3(50f, -66f, 0f));
		a.AddClip("KontraTranslacija", 5f).Move(Vector3.zero, new Vector3(-50f, -66f, 0f));
		Novi("Okretanje", kretanje.transform).AddComponent<Animation>();
		js.SlomljenoJajePrefab = Skriven("SlomljenoJaje", null);
		js.SlomljenoJaje_pola_pileta = Skriven("PolaPileta", null);
		igra.JajePrefab = jaje;
		igra.RoditeljJaja = Novi("RoditeljJaja", null);
		igra.pileAnimacija = Skriven("Pile", null);
		Novi("Mrdanje", igra.pileAnimacija.transform).AddComponent<Animation>();

		// The HUD: the wolf's four buttons, pause, the eggs and coins, the half and whole miss marks.
		igra.HUD = Novi("HUD", ekran);
		Transform hud = igra.HUD.transform;
		igra.dugmeLG = Dugme("DugmeLG", hud, -8.5f, 1.5f, 0f, 4f, 2.5f).gameObject;
		igra.dugmeLD = Dugme("DugmeLD", hud, -8.5f, -4f, 0f, 4f, 2.5f).gameObject;
		igra.dugmeDG = Dugme("DugmeDG", hud, 8.5f, 1.5f, 0f, 4f, 2.5f).gameObject;
		igra.dugmeDD = Dugme("DugmeDD", hud, 8.5f, -4f, 0f, 4f, 2.5f).gameObject;
		igra.dugmePauza = Dugme("DugmePauza", hud, 9.8f, 5.3f).gameObject;
		igra.brojUhvacenihJajaTXT = Tekst("BrojJaja", hud, 0f, 5.3f);
		igra.brojCoinaText = Tekst("BrojCoina", hud, 3f, 5.3f);
		GameObject[] penali = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			penali[i] = Skriven((i < 3 ? "pp" : "cp") + i % 3, hud, -5f + i % 3, 5.3f);
		}
		igra.pp0 = penali[0];
		igra.pp1 = penali[1];
		igra.pp2 = penali[2];
		igra.cp0 = penali[3];
		igra.cp1 = penali[4];
		igra.cp2 = penali[5];

		// The game-over board (KrajIgrice, leaderboard 8) and the pause menu.
		KrajIgrice kraj = EkranKraja(ekran, 8, loader, "TablaGameOver", -1f);
		igra.tablaGameOver = kraj.gameObject;
		igra.scoreBrojText = Tekst("Score", kraj.transform, 0f, 3f);
		igra.highscoreBrojText = Tekst("HighScore", kraj.transform, 0f, 2f);
		igra.finalBrojCoinaText = Tekst("Coins", kraj.transform, 0f, 1f);
		igra.holderPauza = MeniPauze(ekran, igra.HUD, loader, "Pauza", -5f);

		// The first-run tutorial: a tap on its background starts the game.
		igra.Tutorial = Skriven("Tutorial", ekran, 0f, 0f, -2f);
		TutorialWolfAndEggs tutorijal = igra.Tutorial.AddComponent<TutorialWolfAndEggs>();
		tutorijal.pozadina = Dugme("Pozadina", tutorijal.transform, 0f, 0f, 0f, 21f, 12f);
		tutorijal.SveWolfAndEggs = kamera;

		// The sounds: objects turned on to play, in SkriptaZvuciNoviDizajn's order.
		GameObject zvuci = Novi("Zvuci", null);
		SkriptaZvuciNoviDizajn z = zvuci.AddComponent<SkriptaZvuciNoviDizajn>();
		AudioSource[] s = Zvukovi(zvuci, 12);
		z.button_click = s[0].gameObject;
		z.egg_collect = s[1].gameObject;
		z.egg_drop = s[2].gameObject;
		z.game_over = s[3].gameObject;
		z.game_start = s[4].gameObject;
		z.jaje1 = s[5].gameObject;
		z.jaje2 = s[6].gameObject;
		z.jaje3 = s[7].gameObject;
		z.jaje4 = s[8].gameObject;
		z.kokos_ponekad = s[9].gameObject;
		z.pilistorac_sound = s[10].gameObject;
		z.zec_pojavljivanje = s[11].gameObject;
		z.tablaGameOver = igra.tablaGameOver;
	}

	// A hen that plays AnimacijaSnosi as it lays.
	static GameObject Kokoska(string ime, float x, float y)
	{
		GameObject g = Novi(ime, null, x, y);
		g.AddComponent<Animation>();
		return g;
	}
}
