// Scene 2, Flappy: Kontrola on the object of that name, the bird Ptica (3D Rigidbody, kinematic until
// the first tap, its picture tilted by KriviSe) and ten poles 3.5 units apart, each a root with the
// Impact boxes above and below its gap and the CollTrigger gate in the gap, whose child is the candy.
// The camera follows the bird in x (kameraPomeraj), so the ground, the HUD, the pause menu and the
// game-over screen (KrajIgrice) are its children, in front of the poles.
using UnityEngine;
using static Gradnja;

public static partial class Sceneri
{
	static void Scena2()
	{
		GameObject kamera = MiniIgra();
		kamera.transform.position = new Vector3(1.5f, 1f, -10f);
		Transform k = kamera.transform;
		GameObject loader = Ucitavanje(null);
		Transform prefabi = Skriven("Prefabi", null).transform;

		Kontrola kontrola = Novi("Kontrola", null).AddComponent<Kontrola>();
		GameObject zvuci = Novi("Zvuci", null);
		zvuci.AddComponent<ZvuciMiniGamesOff>();
		AudioSource[] z = Zvukovi(zvuci, 3);
		kontrola.KlikZvuk = z[0];
		kontrola.GameOverZvuk = z[1];
		kontrola.BonusZvuk = z[2];

		kontrola.Ptica = Novi("Ptica", null, 0f, 1f);
		kontrola.Ptica.AddComponent<Rigidbody>().isKinematic = true;
		kontrola.MajmunCol = Kolajder(kontrola.Ptica, 0.6f, 0.6f);
		kontrola.MajmunSlika = Slika("Slika", kontrola.Ptica.transform).gameObject;
		kontrola.MajmunSlika.AddComponent<KriviSe>();
		kamera.AddComponent<kameraPomeraj>().igrac = kontrola.Ptica.transform;
		kontrola.Pozadina = Novi("Pozadina", k, 0f, 0f, 20f).AddComponent<Animator>();
		kontrola.Pozadina2 = Novi("Pozadina2", k, 0f, 0f, 20f).AddComponent<Animator>();
		Sudar("Zemlja", k, 0f, -6.5f, 10f, 20f, 2f);

		// The HUD: the count, the small score texts, the coin the stars fly to and the pause button.
		kontrola.HUD = Novi("HUD", k, 0f, 0f, 5f);
		Transform hud = kontrola.HUD.transform;
		kontrola.Broj = Tekst("Broj", hud, 0f, 4.5f, "0");
		kontrola.ScoreText = Tekst("Score", hud, -2.5f, 5.8f);
		kontrola.HighScoreText = Tekst("HighScore", hud, 0f, 5.8f);
		Transform novcic = Novi("Novcic", hud, 1.5f, 5.8f).transform;
		Dugme("PauzaDugme", hud, 3f, 5.8f);
		kontrola.Objashnjenje = Novi("Objashnjenje", k, 0f, 0f, 5f);

		kontrola.PauzaMeni = MeniPauze(k, kontrola.HUD, loader);
		KrajIgrice kraj = EkranKraja(k, 0, loader);
		kontrola.KrajEkran = kraj.gameObject;
		kontrola.Kraj_Score_tekst = Tekst("Score", kraj.transform, 0f, 3f);
		kontrola.Kraj_High_tekst = Tekst("HighScore", kraj.transform, 0f, 2f);
		kontrola.Kraj_Coins_tekst = Tekst("Coins", kraj.transform, 0f, 1f);

		// The poles: the gap (3.2 high) at the pole's y, which Kontrola sets.
		GameObject zvezdice = Zvezdice(prefabi);
		kontrola.Bandere = new GameObject[10];
		kontrola.Bombone = new GameObject[10];
		for (int i = 0; i < 10; i++)
		{
			GameObject bandera = Novi("Bandera", null, 9.5f + 3.5f * i, 1f);
			kontrola.Bandere[i] = bandera;
			Sudar("Gore", bandera.transform, 0f, 6.6f, 0f, 1f, 10f);
			Sudar("Dole", bandera.transform, 0f, -6.6f, 0f, 1f, 10f);
			GameObject prolaz = Novi("Prolaz", bandera.transform);
			Kolajder(prolaz, 0.2f, 3.2f).isTrigger = true;
			CollTrigger gejt = prolaz.AddComponent<CollTrigger>();
			gejt.Dete = Slika("Bombona", prolaz.transform).gameObject;
			gejt.zvezdice = zvezdice;
			gejt.novcicHud = novcic;
			kontrola.Bombone[i] = gejt.Dete;
		}
	}

	// A trigger box that ends the round (Impact).
	static void Sudar(string ime, Transform roditelj, float x, float y, float z, float sirina, float visina)
	{
		GameObject g = Novi(ime, roditelj, x, y, z);
		Kolajder(g, sirina, visina).isTrigger = true;
		g.AddComponent<Impact>();
	}
}
