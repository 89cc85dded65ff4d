// Scene 3, Food Drop: the intro with its countdown (UputstvoDrop), KontrolaVocke (hidden until the
// countdown ends) with the pools of good food (each named "34", the one name that scores) and of
// spoiled food, which fall along five clips, Majmun whose mouth eats them and the catcher under the
// view that counts misses (both ImpactVocke), the HUD, the pause menu and the game-over screen.
// Food, mouth and catcher lie at z 0; the HUD and the screens are children of the camera, in front
// (the pause menu, the game-over screen and the star as in Scena2.cs).
using UnityEngine;
using static Gradnja;

public static partial class Sceneri
{
	static readonly float[] stazeVocki = { -2.8f, -1.4f, 0f, 1.4f, 2.8f };

	static void Scena3()
	{
		Transform k = MiniIgra().transform;
		GameObject loader = Ucitavanje(null);
		GameObject zvuci = Novi("Zvuci", null);
		zvuci.AddComponent<ZvuciMiniGamesOff>();
		AudioSource[] zvuk = Zvukovi(zvuci, 4);

		GameObject hud = Novi("HUD", k, 0f, 0f, 5f);
		Dugme("PauzaDugme", hud.transform, 3f, 5.9f);
		TextMesh promasaji = Tekst("Promasaji", hud.transform, -2.5f, 5.9f);
		TextMesh najbolji = Tekst("Najbolji", hud.transform, -2.5f, 5.3f);
		TextMesh poeni = Tekst("Poeni", hud.transform, 0.5f, 5.9f);
		Transform ikona = Novi("NovcicIkona", hud.transform, 0f, 5.9f).transform;

		// The controller is made before the pause menu, so it sees a Back first: the menu's own Back
		// then resumes (as in Scena2.cs).
		GameObject kontrolaGO = Skriven("KontrolaVocke", null);
		GameObject meni = MeniPauze(k, hud, loader);
		KrajIgrice kraj = EkranKraja(k, 1, loader);
		TextMesh skorKraj = Tekst("Score", kraj.transform, 0f, 3f);
		TextMesh najboljiKraj = Tekst("HighScore", kraj.transform, 0f, 2f);
		TextMesh novcici = Tekst("Coins", kraj.transform, 0f, 1f);

		// The food falls 15.2 units in 2.5 s along its lane; the pools lie under Vocke.
		for (int i = 0; i < stazeVocki.Length; i++)
		{
			Animation.Define("VockaNaDole" + i, 2.5f).Move(new Vector3(stazeVocki[i], 7.2f, 0f), new Vector3(stazeVocki[i], -8f, 0f));
		}
		GameObject vocke = Novi("Vocke", null);
		Transform ok = Hrana(vocke.transform, "OkVocke", 12, "34");
		Transform pokvarene = Hrana(vocke.transform, "PokvareneVocke", 8, "Pokvarena");

		KontrolaVocke kontrola = kontrolaGO.AddComponent<KontrolaVocke>();
		kontrola.KrajEkranGame = kraj.gameObject;
		kontrola.Hud = hud;
		kontrola.PauseMeni = meni;
		kontrola.OkVockeHolder = ok;
		kontrola.PokvareneVockeHolder = pokvarene;
		kontrola.OkVockeHolder2 = Novi("OkVocke2", vocke.transform).transform;
		kontrola.PokvareneVockeHolder2 = Novi("PokvareneVocke2", vocke.transform).transform;

		// Majmun follows the held finger; its mouth eats, the catcher takes what falls past.
		kontrola.Majmun = Dugme("Majmun", null, 0f, -4.8f, 1f, 1.6f, 1.6f);
		GameObject zatvorena = Novi("Zatvorena", kontrola.Majmun);
		GameObject otvorena = Skriven("Otvorena", kontrola.Majmun);
		GameObject usta = Novi("Usta", kontrola.Majmun, 0f, 0.3f, -1f);
		GameObject hvatac = Novi("Hvatac", null, 0f, -7.6f);
		Kolajder(hvatac, 10f, 0.6f);
		Kolajder(usta, 1f, 0.5f);
		GameObject zvezdice = Zvezdice(Skriven("Prefabi", null).transform);
		foreach (GameObject g in new GameObject[] { usta, hvatac })
		{
			ImpactVocke udar = g.AddComponent<ImpactVocke>();
			udar.Majmun = g == usta;
			udar.PojeoZvuk = zvuk[0];
			udar.UmroZvuk = zvuk[1];
			udar.HUD = hud;
			udar.Vocke = vocke;
			udar.Kontrola = kontrolaGO;
			udar.ZadnjiEkran = kraj.gameObject;
			udar.OkVockeHolder = ok;
			udar.PokvareneVockeHolder = pokvarene;
			udar.PromashajiText = promasaji;
			udar.Otvorena = otvorena;
			udar.Zatvorena = zatvorena;
			udar.zvezdice = zvezdice;
			udar.iconHUDcoin = ikona;
			udar.ScoreText = poeni;
			udar.ScoreText2 = poeni;
			udar.HighScoreText = najbolji;
			udar.ScoreText_Kraj = skorKraj;
			udar.HighScoreText_Kraj = najboljiKraj;
			udar.Novcici_broj = novcici;
		}

		// The intro: a tap on the explanation starts the countdown 3-2-1-0, then the game.
		UputstvoDrop uputstvo = Novi("Uputstvo", null).AddComponent<UputstvoDrop>();
		uputstvo.SecZvuk = zvuk[2];
		uputstvo.StartZvuk = zvuk[3];
		uputstvo.KontrolaGame = kontrolaGO;
		uputstvo.ObjasnjenjeSve = Dugme("Objasnjenje", uputstvo.transform, 0f, 0f, -3f, 7.2f, 12.8f).gameObject;
		uputstvo.Odbrojavanje = Tekst("Odbrojavanje", uputstvo.transform, 0f, 1f);
		uputstvo.Odbrojavanje.gameObject.AddComponent<Animation>();
	}

	// A pool of hidden food under roditelj: a trigger box with a kinematic body that falls by one
	// of the clips VockaAktivirana picks.
	static Transform Hrana(Transform roditelj, string ime, int broj, string imeHrane)
	{
		Transform bazen = Novi(ime, roditelj).transform;
		for (int i = 0; i < broj; i++)
		{
			GameObject g = Skriven(imeHrane, bazen, 0f, 7.2f);
			g.AddComponent<SpriteRenderer>();
			Kolajder(g, 0.8f, 0.8f).isTrigger = true;
			g.AddComponent<Rigidbody>().isKinematic = true;
			Animacija(g, "VockaNaDole0", "VockaNaDole1", "VockaNaDole2", "VockaNaDole3", "VockaNaDole4");
			g.AddComponent<VockaAktivirana>();
		}
		return bazen;
	}
}
