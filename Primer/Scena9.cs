// Scene 9, Jelly Smash: glavnaKontrola with its sounds (KontrolaZvuka), its four screens (start,
// play, pause, end) and the holder of 84 jellies that PustajZombije drops from above the view.
// Buttons lie in front of the jellies.
using UnityEngine;
using static Gradnja;

public static partial class Sceneri
{
	/// <summary>
	/// Scena9 checks these lists in the order propusti, duplji, cikCak, so an index in two lists
	/// would take the earlier one. As written they share no index, which gives 9 + 9 + 18 = 36
	/// special jellies and 48 ordinary ones out of 84.
	/// </summary>
	static readonly int[] propusti = { 26, 29, 34, 38, 56, 62, 68, 77, 83 };
	static readonly int[] duplji = { 46, 47, 48, 49, 57, 61, 67, 75, 81 };
	static readonly int[] cikCak = { 15, 16, 17, 18, 19, 40, 41, 42, 43, 44, 45, 53, 54, 55, 63, 66, 74, 78 };

	static void Scena9()
	{
		MiniIgra();
		glavnaKontrola kontrola = Novi("GlavnaKontrola", null).AddComponent<glavnaKontrola>();
		kontrola.Loader = Ucitavanje(null);
		kontrola.pustiZvuk = Novi("KontrolaZvuka", null).AddComponent<KontrolaZvuka>();
		kontrola.pustiZvuk.Zvuci = Zvukovi(kontrola.pustiZvuk.gameObject, 7, 5);

		kontrola.pocetniEkran = Skriven("PocetniEkran", null);
		Dugme("StartDugme", kontrola.pocetniEkran.transform, 0f, 0f, -1f, 2.5f, 1f);

		kontrola.gameplayEkran = Skriven("GameplayEkran", null);
		Transform igra = kontrola.gameplayEkran.transform;
		Transform pauzaDugme = Dugme("PauzaDugme", igra, 3f, 5.9f, -1f);
		kontrola.brojUbistvaTXT = Tekst("BrojUbistva", igra, -2f, 5.9f);
		kontrola.brojCoinaTXT = Tekst("BrojCoina", igra, 0f, 5.9f);
		kontrola.srca = new GameObject[5];
		// Five hearts sit in a row at x -2.4, -1.8, -1.2, -0.6 and 0. Each has a 0.35 s clip,
		// srca, that shrinks it from full size to zero.
		for (int i = 0; i < 5; i++)
		{
			kontrola.srca[i] = Novi("Srce" + i, igra, -2.4f + 0.6f * i, 5.3f);
			kontrola.srca[i].AddComponent<Animation>().AddClip("srca", 0.35f).Scale(Vector3.one, Vector3.zero);
		}

		// The jellies: type and child index in the name, a box to tap, all waiting in the pool.
		kontrola.holderZombija = Novi("HolderZombija", igra, 0f, 7.4f).transform;
		for (int i = 0; i < 84; i++)
		{
			// Example: i 46 is not in propusti but is in duplji, so the jelly is named
			// ZombiDuploJ46. i 20 is in no list, so it becomes ZombiObican20.
			string vrsta = System.Array.IndexOf(propusti, i) >= 0 ? "ZombiPropus" : System.Array.IndexOf(duplji, i) >= 0 ? "ZombiDuploJ" : System.Array.IndexOf(cikCak, i) >= 0 ? "ZombiCikCak" : "ZombiObican";
			GameObject g = Skriven(vrsta + i, kontrola.holderZombija);
			Kolajder(g, 1f, 1f);
			g.AddComponent<kretanjeZombija>().kontrola = kontrola;
		}
		// PustajZombije gets the same holder that the loop above filled with the 84 jellies.
		Novi("PustajZombije", igra).AddComponent<PustajZombije>().obicniHolder = kontrola.holderZombija;

		kontrola.pauzaEkran = Skriven("PauzaEkran", null);
		// The pause screen and the end screen each get their own GasiHUDSmash, and both point
		// hudPauza at the in-game pause button.
		kontrola.pauzaEkran.AddComponent<GasiHUDSmash>().hudPauza = pauzaDugme.gameObject;
		Dugme("ResumeDugme", kontrola.pauzaEkran.transform, 0f, 1.5f, -1f, 2.5f, 1f);
		Dugme("RestartDugme", kontrola.pauzaEkran.transform, 0f, 0f, -1f, 2.5f, 1f);
		Dugme("QuitDugme", kontrola.pauzaEkran.transform, 0f, -1.5f, -1f, 2.5f, 1f);

		kontrola.krajEkran = Skriven("KrajEkran", null);
		Transform kraj = kontrola.krajEkran.transform;
		kontrola.krajEkran.AddComponent<GasiHUDSmash>().hudPauza = pauzaDugme.gameObject;
		kontrola.vrednostScoreTXT = Tekst("NajboljiScore", kraj, 0f, 3f);
		kontrola.trenutnavrednostScoreTXT = Tekst("Score", kraj, 0f, 2f);
		kontrola.BrojSakupljenihNovcicaTXT = Tekst("Novcici", kraj, 0f, 1f);
		// Restart sits alone under the score texts, while Quit and Leaderboard sit side by side
		// below it at x -1.5 and 1.5.
		Dugme("RestartDugme", kraj, 0f, -0.5f, -1f, 2.5f, 1f);
		Dugme("QuitDugme", kraj, -1.5f, -2f, -1f, 1.2f, 1f);
		Dugme("LeaderboardDugme", kraj, 1.5f, -2f, -1f, 1.2f, 1f);
	}
}
