// Scene 6, Jump: the player kobeGlavni (Pudla), KontrolaPlatformi with the eight platform pools, and
// the pools of springs, power-ups, monsters and bones on the ordinary platforms. The camera climbs
// after the player, so the fall trigger KrajIgre, the HUD, the pause menu and the game-over screen
// (KrajIgrice) are its children. Platforms and items are trigger boxes; a box's size is its scale
// (the dog's 0.6 x 0.8).
using System.Collections.Generic;
using UnityEngine;
using static Gradnja;

public static partial class Sceneri
{
	static List<Collider2D> okidaci;

	static void Scena6()
	{
		Transform kamera = MiniIgra().transform;
		GameObject loader = Ucitavanje(null);
		okidaci = new List<Collider2D>();
		Okidac(Novi("KrajIgre", kamera, 0f, -7.9f, 10f), 20f, 1f);

		GameObject igrac = Novi("kobeGlavni", null, 0f, -2f);
		Pudla pudla = igrac.AddComponent<Pudla>();
		igrac.AddComponent<Rigidbody2D>();
		igrac.AddComponent<BoxCollider2D>();
		igrac.transform.localScale = new Vector3(0.6f, 0.8f, 1f);
		pudla.ManjaPudla = Novi("ManjaPudla", igrac.transform);
		pudla.ManjaPudla.AddComponent<SpriteRenderer>();
		pudla.ManjaPudla.AddComponent<Animator>();
		Transform efekti = Novi("Efekti", igrac.transform).transform;
		pudla.Stit = Skriven("Stit", efekti);
		pudla.MagnetEff = Skriven("MagnetEff", efekti);
		pudla.DupliEff = Skriven("DupliEff", efekti);
		pudla.ElisaGame = Skriven("ElisaGame", efekti);
		pudla.Zmaj1 = Skriven("Zmaj1", efekti);
		pudla.HoverManja = Skriven("HoverManja", efekti);
		pudla.MagnetColl = Skriven("MagnetColl", igrac.transform);
		Collider2D magnet = Okidac(pudla.MagnetColl, 4f / 0.6f, 4f / 0.8f);
		GameObject zvuci = Novi("Zvuci", null);
		zvuci.AddComponent<ZvuciMiniGamesOff>();
		pudla.Zvuci = Zvukovi(zvuci, 8, 0, 2);

		pudla.HUD = Novi("HUD", kamera, 0f, 0f, 5f);
		pudla.VisinaText = Tekst("Visina", pudla.HUD.transform, -2.5f, 5.8f);
		pudla.PoeniText = Tekst("Koske", pudla.HUD.transform, 0f, 5.8f);
		pudla.HighScoreHud = Tekst("Poeni", pudla.HUD.transform, 2.5f, 5.8f);
		pudla.Score_Hud = Tekst("Score_Hud", pudla.HUD.transform, 2.5f, 5.3f);

		pudla.PauzaEkran = Skriven("PauzaEkran", kamera, 0f, 0f, 5f);
		PauzaJump pauza = pudla.PauzaEkran.AddComponent<PauzaJump>();
		pauza.HUD = pudla.HUD;
		pauza.Loader = loader;
		Dugme("Resume", pauza.transform, 0f, 1.5f, 0f, 2.5f, 1f);
		Dugme("Restart", pauza.transform, 0f, 0f, 0f, 2.5f, 1f);
		Dugme("Quit", pauza.transform, 0f, -1.5f, 0f, 2.5f, 1f);

		// The game-over screen: the score, the best, the bones taken as coins, and KrajIgrice's buttons.
		KrajIgrice kraj = EkranKraja(kamera, 4, loader, "GameOverEkran");
		pudla.GameOverEkran = kraj.gameObject;
		pudla.ScoreText = Tekst("Score", kraj.transform, 0f, 3f);
		pudla.HighScoreText = Tekst("HighScore", kraj.transform, 0f, 2f);
		pudla.Coins = Tekst("Coins", kraj.transform, 0f, 1f);

		KontrolaPlatformi kontrola = Novi("KontrolaPlatformi", null).AddComponent<KontrolaPlatformi>();
		kontrola.igrac = igrac.transform;
		pudla.Kontrola = kontrola;
		Transform t = kontrola.transform;
		kontrola.Obicne = Platforme<HolderObicnePlatforme>(t, 30, "PlatformaDete");
		kontrola.LevoDesno = Platforme<HolderLevoDesnoPlatforme>(t, 10, "PlatformaDeteLevo");
		kontrola.LevoDesno2 = Platforme<HolderLevoDesno2Platforme>(t, 10, "PlatformaDetePomeranje2", true);
		kontrola.GoreDole = Platforme<HolderGoreDolePlatforme>(t, 10, "PlatformaDeteGore");
		kontrola.Lazne = Platforme<HolderLaznePlatforme>(t, 10, "PlatformaLazna");
		kontrola.Lazne2 = Platforme<HolderLazne2>(t, 10, "PlatformaLazna", true);
		kontrola.NestajuKadSkocis = Platforme<HolderNestajuKadSkocis>(t, 10, "PlatformaKadSkocis");

		// Vanishing ones: root -> A -> B (NestajajucaPlatforma, reached by both of its messages) -> collider.
		kontrola.Nestajajuce = Novi("Nestajajuce", t).AddComponent<HolderNestajajuceplatforme>();
		for (int i = 0; i < 10; i++)
		{
			Transform a = Novi("A", Skriven("Nestajajuca", kontrola.Nestajajuce.transform).transform).transform;
			GameObject b = Novi("B", a);
			b.AddComponent<SpriteRenderer>();
			b.AddComponent<NestajajucaPlatforma>();
			Okidac(Novi("PlatformaDeteNestaje", b.transform), 1.2f, 0.3f);
		}

		// What stands on an ordinary platform: pool i of type i, as GenerishiPomociIMonstere counts them.
		GenerishiPomociIMonstere pomoci = Novi("PomociIMonsteri", t).AddComponent<GenerishiPomociIMonstere>();
		kontrola.Obicne.PomociIMonsteriHolder = pomoci;
		string[] vrste = { "Feder", "Odskocna", "Raketa", "Elisa", "Stit", "Magnet", "DupliPoeni", "MegaSize", "Monster", "Koska" };
		int[] broj = { 5, 3, 3, 3, 3, 3, 3, 3, 4, 10 };
		for (int v = 0; v < vrste.Length; v++)
		{
			Transform bazen = Novi(vrste[v], pomoci.transform).transform;
			for (int i = 0; i < broj[v]; i++)
			{
				GameObject g = Skriven(vrste[v], bazen);
				if (v < 2)
				{
					Okidac(g, 0.6f, 0.3f).gameObject.AddComponent<Animator>();
				}
				else if (v == 8)
				{
					Okidac(Novi("Monster", g.transform), 1f, 0.8f);
				}
				else if (v == 9)
				{
					Okidac(g, 0.5f, 0.5f).gameObject.AddComponent<SveKoske>();
				}
				else
				{
					Okidac(g, 0.6f, 0.6f);
				}
			}
		}

		// The magnet's big box reaches only bones (a layer of its own in the scene).
		foreach (Collider2D c in okidaci)
		{
			if (c != magnet && c.name != "Koska")
			{
				Physics2D.IgnoreCollision(magnet, c);
			}
		}
	}

	// A pool of count platforms, each a root with its trigger child named as Pudla knows it; some
	// roots carry the Animator whose speed their holder raises.
	static T Platforme<T>(Transform roditelj, int broj, string dete, bool animator = false) where T : Component
	{
		T holder = Novi(typeof(T).Name, roditelj).AddComponent<T>();
		for (int i = 0; i < broj; i++)
		{
			GameObject koren = Skriven("Platforma", holder.transform);
			if (animator)
			{
				koren.AddComponent<Animator>();
			}
			Collider2D c = Okidac(Novi(dete, koren.transform), 1.2f, 0.3f);
			if (dete == "PlatformaLazna")
			{
				c.gameObject.AddComponent<Animator>();
			}
		}
		return holder;
	}

	// A 2D trigger box of the given size (the object's scale, it has no children).
	static Collider2D Okidac(GameObject g, float sirina, float visina)
	{
		g.transform.localScale = new Vector3(sirina, visina, 1f);
		BoxCollider2D b = g.AddComponent<BoxCollider2D>();
		b.isTrigger = true;
		okidaci.Add(b);
		return b;
	}
}
