// Scene 7, Mastermind: the start menu HolderPrviMeni (PocetniMastermind) with its how-to pages
// (Tutorial), the board Master (Galavana) with its explanation page, colour buttons, rows, OK and
// pause buttons, the win and loss screens (YouWon, the same objects as KrajHolder/KrajHolder2),
// the buy popup they share with Kupi, and the sounds ZvuciMaster. Master stands at y -4.9, so the
// rows, the OK button and the hint pegs fall where Galavana's hard-coded positions put them (rows
// 1.98 apart, the secret at y 9.8). Pegs are copied from active templates under an inactive holder,
// as prefabs would be.
using UnityEngine;
using static Gradnja;

public static partial class Sceneri
{
	static void Scena7()
	{
		GameObject kamera = MiniIgra();
		kamera.GetComponent<Camera>().orthographicSize = 10f;
		kamera.transform.position = new Vector3(0f, 0.5f, -10f);
		GameObject loader = Ucitavanje(null);
		GameObject zvuci = Novi("ZvuciMaster", null);
		zvuci.AddComponent<ZvuciMaster>().Zvuci = Zvukovi(zvuci, 6);

		PocetniMastermind meni = Novi("HolderPrviMeni", null).AddComponent<PocetniMastermind>();
		meni.Loading = loader.transform;
		string[] dugmici = { "PlayDugme", "HowToDugme", "LeaderboardDugme", "ExitDugme" };
		for (int i = 0; i < 4; i++)
		{
			Dugme(dugmici[i], meni.transform, 0f, 3f - 2f * i, 0f, 4f, 1.5f);
		}

		// The how-to pages, page 1 showing when they open.
		Tutorial uputstvo = Skriven("Tutorijal", null).AddComponent<Tutorial>();
		meni.Tutorijal = uputstvo.gameObject;
		uputstvo.HolderPrviMeni = meni.gameObject;
		uputstvo.Tutorial1 = Novi("Tutorial1", uputstvo.transform);
		uputstvo.Tutorial2 = Skriven("Tutorial2", uputstvo.transform);
		uputstvo.Tutorial3 = Skriven("Tutorial3", uputstvo.transform);
		uputstvo.DugmeBack = Dugme("DugmeBack", uputstvo.transform, -3f, -8f, 0f, 2f, 1.5f).gameObject;
		uputstvo.DugmeForw = Dugme("DugmeForw", uputstvo.transform, 3f, -8f, 0f, 2f, 1.5f).gameObject;

		GameObject master = Skriven("Master", null, 0f, -4.9f);
		meni.Master = master;
		Galavana tabla = master.AddComponent<Galavana>();
		Transform m = master.transform;
		Transform prefabi = Skriven("Prefabi", null).transform;
		for (int i = 0; i < 6; i++)
		{
			tabla.prefabovi[i] = Kolajder(Novi("Loptica" + i, prefabi), 1.2f, 1.2f).gameObject;
			tabla.dugmiciboje[i] = Dugme("Boja" + i, m, -3.75f + 1.5f * i, -3.6f, 0f, 1.2f, 1.2f).gameObject;
		}
		tabla.CrnaTackaPrefab = Novi("CrnaTacka", prefabi);
		tabla.BelaTackaPrefab = Novi("BelaTacka", prefabi);
		tabla.TatkoLinija = new Transform[8];
		for (int r = 0; r < 8; r++)
		{
			tabla.TatkoLinija[r] = Novi("Linija" + r, m, 0f, -1.3f + 1.98f * r).transform;
		}
		tabla.ParentZaTackice = Novi("Tackice", m).transform;
		tabla.TatkoZaKombinaciju = Novi("Kombinacija", m);
		tabla.Tabla = Novi("Tabla", m, 0f, 14.7f);
		Animacija(tabla.Tabla, "AnimacijaZaTablu");
		tabla.skor = Tekst("Skor", m, -4f, 13.4f);
		tabla.ScoreText = Tekst("Score", m, -1f, 13.4f);
		tabla.HighScoreText = Tekst("HighScore", m, 2f, 13.4f);
		tabla.DugmeOK = Skriven("DugmeOK", m, -3.06f, -1.3f);
		Kolajder(tabla.DugmeOK, 1.2f, 1.2f);
		tabla.DugmePauza = Dugme("DugmePauza", m, 4.6f, 13.4f).gameObject;
		// The explanation over the board: the first tap on it closes it.
		Kolajder(Novi("Objasnjenje", m, 0f, 4.9f, -2f), 11.25f, 20f).gameObject.AddComponent<ObjashnjenjeMaster>();

		GameObject kupovina = Skriven("HolderBuy", null, 0f, 0f, -4f);
		Novi("Kupi", null).AddComponent<Kupi>().HolderBuy = kupovina;
		tabla.YouWon = tabla.KrajHolder = KrajMastermind("YouWon", kupovina);
		tabla.YouLost = tabla.KrajHolder2 = KrajMastermind("YouLost", kupovina);
		// Nothing writes the coins of a first win: the screen shows its default, the 2 it pays.
		tabla.dobijeni_novcici_won = Tekst("Novcici", tabla.YouWon.transform, 0f, 1f, "2");
		// The pause menu in front of the scene, as in Wolf and Eggs.
		tabla.HolderPauza = MeniPauze(null, tabla.DugmePauza, loader, "Pauza", -5f);
		// Behind its buttons it covers the screen, so taps do not reach the board's colour buttons.
		Kolajder(Novi("Pozadina", tabla.HolderPauza.transform, 0f, 0.5f, 0.5f), 11.25f, 20f);
	}

	// A win or loss screen (YouWon tells them by name) in front of the board, covering it behind
	// its buttons.
	static GameObject KrajMastermind(string ime, GameObject kupovina)
	{
		GameObject g = Skriven(ime, null, 0f, 0f, -3f);
		Kolajder(Novi("Pozadina", g.transform, 0f, 0.5f, 0.5f), 11.25f, 20f);
		YouWon ekran = g.AddComponent<YouWon>();
		ekran.BrojSijalica = Tekst("BrojSijalica", g.transform, 0f, 3f);
		ekran.DugmeContinue = Dugme("DugmeContinue", g.transform, 0f, -2f, 0f, 4f, 1.5f).gameObject;
		ekran.DugmeBuy = Dugme("DugmeBuy", g.transform, 0f, -4f, 0f, 4f, 1.5f).gameObject;
		ekran.iksic = Dugme("Iksic", g.transform, 4.5f, 6f).gameObject;
		ekran.HolderBuy = kupovina;
		return g;
	}
}
