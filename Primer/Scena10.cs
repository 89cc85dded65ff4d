// Scene 10, Bubble Shoot: KontrolaKugli with its board (rows copied from CeoRed under holderKugle,
// balls 0.92 apart, rows 0.79), the shot ball at the launcher (0, -5.3) between the side walls and
// under the ceiling boxes Gore0-6 that follow row 0, the sounds (KontrolaZvukaBubble), the tutorial
// panels and kontrolerEkrana with its screens: child 0 the game-over screen (KrajEkranbubble for
// the scores, KrajIgrice for its buttons), child 1 the pause screen. The ball flies at z 0; buttons
// and panels lie in front of it, out of its way.
using UnityEngine;
using static Gradnja;

public static partial class Sceneri
{
	static void Scena10()
	{
		Camera kamera = MiniIgra().GetComponent<Camera>();
		GameObject loader = Ucitavanje(null);
		KontrolaKugli kugle = Novi("KontrolaKugli", null).AddComponent<KontrolaKugli>();
		KontrolaZvukaBubble zvuk = Novi("KontrolaZvukaBubble", null).AddComponent<KontrolaZvukaBubble>();
		zvuk.Zvuci = Zvukovi(zvuk.gameObject, 12, 11);
		kugle.pustiZvuk = zvuk;
		kugle.Boja = new Color[5];

		// What the code copies: a row of 7 balls, the falling balls, the wave and the sparks. The
		// copies are active; the originals wait under a hidden root, as prefabs do.
		Transform prefabovi = Skriven("Prefabovi", null).transform;
		kugle.CeoRed = Novi("CeoRed", prefabovi);
		for (int j = 0; j < 7; j++)
		{
			GameObject k = Novi("Kugla", kugle.CeoRed.transform, -2.76f + 0.92f * j);
			k.transform.localScale = Vector3.one * 0.67f;
			k.AddComponent<SpriteRenderer>();
			Kolajder(k, 1.3f, 1.3f);
		}
		kugle.lopticaObicnaPrefab = Pada("LopticaPada", prefabovi);
		kugle.lopticaBombaPrefab = Pada("LopticaBomba", prefabovi);
		kugle.lopticaVatrenaPrefab = Pada("LopticaVatrena", prefabovi);
		kugle.lopticaVodenaPrefab = Pada("LopticaVodena", prefabovi);
		kugle.lopticaVodenaPrefabTalas = Novi("Talas", prefabovi);
		kugle.lopticaVodenaPrefabTalas.AddComponent<unistiSebubble>().time = 1f;
		kugle.VatrometEffect = Novi("Vatromet", prefabovi);
		kugle.VatrometEffect.AddComponent<ParticleSystem>();
		kugle.VatrometEffect.AddComponent<unistiSebubble>().time = 1f;

		kugle.holderKugle = Novi("HolderKugle", null);
		kugle.nultiRed = Novi("NultiRed", null, 0.23f, 1.01f);
		for (int j = 0; j < 7; j++)
		{
			Kolajder(Novi("Gore" + j, kugle.nultiRed.transform, -2.76f + 0.92f * j, 0.6f), 0.92f, 0.3f);
		}
		Zid("CubeZidLevo").AddComponent<zalepiLevobubble>().GlavnaKamera = kamera;
		Zid("CubeZidDesno").AddComponent<zalepiDesnobubble>().GlavnaKameran = kamera;

		// The launcher: the gun, the two guide lines, the ball and the two balls of the swap.
		kugle.Top = Novi("Top", null, 0f, -5.3f);
		kugle.laser = Laser("Laser");
		kugle.laser2 = Laser("Laser2");
		kugle.novaLoptica = Novi("NovaLoptica", null, 0f, -5.3f);
		kugle.novaLoptica.AddComponent<SpriteRenderer>();
		Kolajder(kugle.novaLoptica, 1.3f, 1.3f);
		Rigidbody telo = kugle.novaLoptica.AddComponent<Rigidbody>();
		telo.isKinematic = true;
		telo.useGravity = false;
		KuglaIspaljivanje kugla = kugle.novaLoptica.AddComponent<KuglaIspaljivanje>();
		kugla.Kontrola = kugle;
		kugla.pustiZvuk = zvuk;
		kugla.BojaLasera = new Color[6];
		kugla.laserPrvi = kugle.laser.transform.GetChild(0).gameObject;
		kugla.laserDrugi = kugle.laser2.transform.GetChild(0).gameObject;
		kugla.vatraEfekat = Skriven("VatraEfekat", kugla.transform);
		kugla.zaAnimLopticaSve = Novi("ZamenaAnimacija", null, 0f, -5.3f, -0.5f);
		Animacija(kugla.zaAnimLopticaSve, "zamenaLoptica");
		kugla.zaAnimLoptica1 = Slika("Loptica1", kugla.zaAnimLopticaSve.transform).gameObject;
		kugla.zaAnimLoptica2 = Slika("Loptica2", kugla.zaAnimLopticaSve.transform, -1.5f, -0.3f).gameObject;

		Transform hud = Novi("HUD", null, 0f, 0f, -1f).transform;
		Dugme("PauzaDugme", hud, 3f, 5.9f);
		GameObject zamena = Dugme("ZamenaLoptice", hud, -1.5f, -5.6f).gameObject;
		zamena.AddComponent<SpriteRenderer>();
		kugla.zamenaLopticaIcon = zamena;
		kugle.ScoreTXT = Tekst("Score", hud, -2f, 5.9f);
		kugle.CoinsTXT = Tekst("Coins", hud, 0f, 5.9f);

		// The tutorial panels, each the thing the player taps to close it; parts 3-7 tell
		// kontrolerEkrana that a tutorial is open.
		kontrolerEkrana ekrani = Novi("Ekrani", null, 0f, 0f, -2f).AddComponent<kontrolerEkrana>();
		ekrani.pustanjeZvuka = zvuk;
		ekrani.zamenaLoptica = zamena;
		ekrani.kugla = kugla;
		ekrani.tutorijalPart1 = Panel("PrviDeo", false);
		ekrani.tutorijalPart2 = Panel("DrugiDeoZamenaLoptica", false);
		ekrani.tutorijalPart3 = kugle.tutorijalMetalna = Panel("DeoMetalnaKuglaTut", true);
		ekrani.tutorijalPart4 = kugle.tutorijalDuga = Panel("DeoRainBowKuglaTut", true);
		ekrani.tutorijalPart5 = kugle.tutorijalVatrena = kugla.tutorijalVarena = Panel("DeoVatrenaKuglaTut", true);
		ekrani.tutorijalPart6 = kugle.tutorijalVodena = Panel("DeoVodenaKuglaTut", true);
		ekrani.tutorijalPart7 = kugle.tutorijalBomba = Panel("DeoBombaKuglaTut", true);
		kugle.kontrolaEkrana = ekrani;

		GameObject kraj = Novi("KrajEkran", ekrani.transform);
		KrajEkranbubble rezultati = kraj.AddComponent<KrajEkranbubble>();
		rezultati.lastScore = Tekst("LastScore", kraj.transform, 0f, 3f);
		rezultati.bestScore = Tekst("BestScore", kraj.transform, 0f, 2f);
		kugle.OsvojeniNovciciTXT = Tekst("Novcici", kraj.transform, 0f, 1f);
		KrajIgrice dugmici = kraj.AddComponent<KrajIgrice>();
		dugmici.KojaIgrica = 6;
		dugmici.Loading_Ekran = loader;
		dugmici.KlikZvuk = Zvuk(Novi("KlikZvuk", kraj.transform));
		Dugme("Dugme_Double_coins", kraj.transform, 0f, -0.5f, 0f, 2.5f, 1f);
		Dugme("Quit", kraj.transform, -1.5f, -2f);
		Dugme("LeaderBoardSve", kraj.transform, 0f, -2f);
		Dugme("Polje_More_Games", kraj.transform, 1.5f, -2f);

		Transform pauza = Novi("PauzaEkran", ekrani.transform).transform;
		pauza.gameObject.AddComponent<pauzaEkranbubble>().Loader = loader;
		Dugme("ResumeDugme", pauza, 0f, 1.5f, 0f, 2.5f, 1f);
		Dugme("RestartDugme", pauza, 0f, 0f, 0f, 2.5f, 1f);
		Dugme("QuitDugme", pauza, 0f, -1.5f, 0f, 2.5f, 1f);
	}

	// A falling ball: a picture that drops and goes after a second and a half.
	static GameObject Pada(string ime, Transform roditelj)
	{
		GameObject g = Slika(ime, roditelj).gameObject;
		g.AddComponent<Rigidbody>();
		g.AddComponent<unistiSebubble>().time = 1.5f;
		return g;
	}

	// A side wall from the top of the view to below the launcher; its script takes it to its edge.
	static GameObject Zid(string ime)
	{
		GameObject g = Novi(ime, null);
		Kolajder(g, 0.2f, 14f);
		return g;
	}

	// A guide line at the launcher: child 0 draws its dashes.
	static GameObject Laser(string ime)
	{
		GameObject g = Skriven(ime, null, 0f, -5.3f);
		Novi("Crta", g.transform).AddComponent<MeshRenderer>();
		return g;
	}

	// A hidden tutorial panel over the whole view that closes when tapped.
	static GameObject Panel(string ime, bool posebna)
	{
		GameObject g = Skriven(ime, null, 0f, 0f, -3f);
		Kolajder(g, 7.2f, 12.8f);
		if (posebna)
		{
			g.AddComponent<OnenableSkripta>();
		}
		return g;
	}
}
