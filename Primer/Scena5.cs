// Scene 5, Spikes: the fish Riba (KontrolaRibe, 3D Rigidbody, capsule, Animator) between the walls
// "levo" and "desno", the bars tagged gore and dole pinned to the top and bottom of the view, and
// Prepreke (PreprekeLevoDesno) with ten spikes on each wall that its clips slide out of the wall and
// back. The coin Pomoc, the bubbles and the stars are prefabs. The camera (menjanjePozadineKamere)
// stands still; the HUD, the pause menu and the game-over screen are its children.
using UnityEngine;
using static Gradnja;

public static partial class Sceneri
{
	static void Scena5()
	{
		GameObject kamera = MiniIgra();
		Transform k = kamera.transform;
		Camera cam = kamera.GetComponent<Camera>();
		GameObject loader = Ucitavanje(null);
		Transform prefabi = Skriven("Prefabi", null).transform;
		Color[] boja = new Color[25];
		for (int i = 0; i < 25; i++)
		{
			boja[i] = new Color(i / 25f, 0.5f, 1f - i / 25f);
		}
		menjanjePozadineKamere pozadina = kamera.AddComponent<menjanjePozadineKamere>();
		pozadina.boja = boja;
		pozadina.kamera = cam;

		GameObject riba = Novi("Riba", null);
		riba.transform.localScale = new Vector3(0.7f, 0.35f, 0.7f);
		riba.AddComponent<Rigidbody>();
		riba.AddComponent<CapsuleCollider>();
		KontrolaRibe kontrola = riba.AddComponent<KontrolaRibe>();
		kontrola.anim = riba.AddComponent<Animator>();
		Slika("Slika", riba.transform);
		kontrola.rep = Novi("Rep", riba.transform, -0.6f, 0f).transform;
		kontrola.glavnaKamera = cam;
		GameObject zvuci = Novi("Zvuci", null);
		zvuci.AddComponent<ZvuciMiniGamesOff>();
		AudioSource[] z = Zvukovi(zvuci, 4);
		kontrola.ZidZvuk = z[0];
		kontrola.TapZvuk = z[1];
		kontrola.BombonicaZvuk = z[2];
		kontrola.GameOverZvuk = z[3];

		// The prefabs: three kinds of bubble (one look here), the coin and the stars.
		GameObject mehur = Novi("Mehurici", prefabi);
		mehur.AddComponent<Rigidbody>();
		mehur.AddComponent<DestroyEffect>();
		kontrola.mehurici = new GameObject[] { mehur, mehur, mehur };
		GameObject pomoc = Novi("Pomoc", prefabi);
		pomoc.tag = "pomoc";
		Kolajder(pomoc, 0.6f, 0.6f).isTrigger = true;
		Animacija(pomoc, "novcicFadeout");
		kontrola.pomoc = pomoc;
		kontrola.zvezdice = Zvezdice(prefabi);

		Novi("levo", null, -3.6f, 0f).AddComponent<BoxCollider>().size = new Vector3(0.6f, 14f, 1f);
		Novi("desno", null, 3.6f, 0f).AddComponent<BoxCollider>().size = new Vector3(0.6f, 14f, 1f);
		GameObject gore = Ivica("Gore", "gore");
		gore.AddComponent<ZalepiGore>().GlavnaKameran = cam;
		GameObject dole = Ivica("Dole", "dole");
		dole.AddComponent<ZalepiDole>().GlavnaKameran = cam;

		// The spikes: shown 0.25 units out of the wall's inner side (x 3.3), hidden inside the wall.
		PreprekeLevoDesno prepreke = Novi("Prepreke", null).AddComponent<PreprekeLevoDesno>();
		prepreke.gameObject.AddComponent<menjanjePozadinePrepreka>().boja = boja;
		kontrola.Prepreke = prepreke.gameObject;
		prepreke.preprekeDesno = Siljci(prepreke.transform, 1f, "prepreka", "preprekaNazad");
		prepreke.preprekeLevo = Siljci(prepreke.transform, -1f, "preprekaLevo", "preprekaLevoNazad");

		// The HUD: score and coins, the coin icon and the pause button; the big count in the middle
		// shows from the first tap.
		GameObject hud = Novi("HUD", k, 0f, 0f, 5f);
		kontrola.ScoreHud = Tekst("Score", hud.transform, -2f, 5.3f, "0");
		kontrola.CoinsHud = Tekst("Coins", hud.transform, 1f, 5.3f, "0");
		kontrola.coinHUDicon = Novi("Novcic", hud.transform, 1.5f, 5.3f).transform;
		kontrola.progres = Skriven("Progres", k, 0f, 2f, 15f);
		kontrola.ProgressTxt = Tekst("Broj", kontrola.progres.transform);
		kontrola.Objashnjenje = Novi("Objashnjenje", k, 0f, 0f, 5f);
		GameObject meni = MeniPauze(k, hud, loader);
		Dugme("PauzaDugme", hud.transform, 3f, 5.3f).gameObject.AddComponent<PauzaSpikes>().pauza_ekran = meni;

		KrajIgrice kraj = EkranKraja(k, 3, loader);
		kontrola.KrajEkran = kraj.gameObject;
		kontrola.Score = Tekst("Score", kraj.transform, 0f, 3f);
		kontrola.HighScore = Tekst("HighScore", kraj.transform, 0f, 2f);
		kontrola.Novcici = Tekst("Novcici", kraj.transform, 0f, 1f);
	}

	// A bar along the top or bottom edge, tagged for KontrolaRibe and the colour fade.
	static GameObject Ivica(string ime, string oznaka)
	{
		GameObject g = Slika(ime, null).gameObject;
		g.tag = oznaka;
		g.AddComponent<BoxCollider>().size = new Vector3(7.2f, 1.4f, 1f);
		return g;
	}

	// Ten spikes on the wall at side (1 right, -1 left), 1.1 apart, hidden, with their own show and
	// hide clips.
	static GameObject[] Siljci(Transform roditelj, float strana, string prikazi, string sakrij)
	{
		GameObject[] siljci = new GameObject[10];
		Vector3 skriven = new Vector3(3.7f * strana, 0f, 0f);
		Vector3 prikazan = new Vector3(3.05f * strana, 0f, 0f);
		for (int i = 0; i < 10; i++)
		{
			GameObject g = Slika(strana > 0 ? "PreprekaDesno" : "PreprekaLevo", roditelj).gameObject;
			g.tag = "prepreka";
			g.AddComponent<BoxCollider>().size = new Vector3(0.5f, 0.6f, 1f);
			skriven.y = prikazan.y = (i - 4.5f) * 1.1f;
			g.transform.localPosition = skriven;
			Animation a = g.AddComponent<Animation>();
			a.AddClip(prikazi, 0.15f).Move(skriven, prikazan);
			a.AddClip(sakrij, 0.15f).Move(prikazan, skriven);
			siljci[i] = g;
		}
		return siljci;
	}
}
