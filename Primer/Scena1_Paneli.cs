// Scene 1: the full-screen panels the top bar opens (the mini-games list, its entries in
// Scena1_MiniIgre.cs; the settings family in Scena1_Podesavanja.cs; the level screens and coin
// shop in Scena1_Nivoi.cs; the others are still empty panels with their title boards), the grocery
// shop, the photo holder, the dialogs and the quit menu. Panels and dialogs carry a full-screen
// collider in front of what lies under them.
using UnityEngine;
using static Gradnja;

public static partial class Sceneri
{
	static Transform fullScreen;
	static Prodavnica_Hrane_I_Pica prodavnica;

	static readonly string[] imenaPanela = { "Level_progress", "Settings", "Languages", "Mini_Games", "Credits", "Shop", "Ekran_6" };
	static readonly string[] dugmiciGrada = { "dugme_tecnosti", "dugme_povrce", "dugme_sushi", "dugme_voce", "dugme_obrok", "dugme_meso", "dugme_fast_food", "dugme_slatkisi" };

	// Items per shop category: 0..7 foods (94, the order of the stock "namirnice"), 8 potions.
	static readonly int[] brojItema = { 10, 12, 12, 12, 12, 12, 12, 12, 7 };

	static void Paneli()
	{
		fullScreen = Novi("Full_Screen", null, 0f, 0f, -3f).transform;
		top.Full_Screen = new GameObject[7];
		top.Pozadine_tabla = new Transform[6];
		for (int i = 0; i < 7; i++)
		{
			top.Full_Screen[i] = Skriven(imenaPanela[i], fullScreen);
			Kolajder(top.Full_Screen[i], 5.7f, 10f);
			if (i < 6)
			{
				top.Pozadine_tabla[i] = Novi("Pozadina_Title", top.Full_Screen[i].transform, 0f, 3.6f).transform;
				Tabla<Skriptica_za_tablu>(top.Pozadine_tabla[i]);
			}
		}
		Nivoi();

		Mini_Games_Ekran igre = top.Full_Screen[3].AddComponent<Mini_Games_Ekran>();
		igre.Polje_exit = Dugme("Polje_exit", igre.transform, 2.3f, 2.6f, -0.5f);
		igre.Pozadina_Title = top.Pozadine_tabla[3];
		igre.TopInterfejs = top.gameObject;
		ListaMiniIgara(igre.transform);
		PaneliPodesavanja();

		HolderSlikanjeSkripta slikanje = Novi("Slikanje_Holder", null).AddComponent<HolderSlikanjeSkripta>();
		Fotografije(slikanje);
		slikanje.BottomInterfejs = top.Sobe_bottom_interfejs[0].transform.parent.gameObject;
		slikanje.FullScreen = fullScreen.gameObject;
		slikanje.Sobe = top.Sobe;
		top.Slikanje_Holder = slikanje.gameObject;
		misli.FullScreenParent = fullScreen;
		misli.Slikanje = slikanje.transform;
	}

	// The grocery shop (hidden): town menu, nine category shelves, basket, title board, buttons; in
	// front of the top bar, behind the full-screen panels (the coin shop and Settings open over it).
	static void Prodavnica()
	{
		GameObject g = Skriven("Prodavnica_Hrane_I_Pica", null, 0f, 0f, -2.4f);
		Transform t = g.transform;
		Kolajder(g, 5.7f, 10f);
		prodavnica = g.AddComponent<Prodavnica_Hrane_I_Pica>();
		prodavnica.TopInterfejs = top.transform;
		prodavnica._MenadzerPodataka = menadzer.gameObject;
		prodavnica.boja_zakljucanih_elemenata = new Color(0.5f, 0.5f, 0.5f, 1f);
		prodavnica.dugme_backward = Dugme("dugme_backward", t, -2.3f, -4.4f, -0.5f);
		prodavnica.dugme_forward = Dugme("dugme_forward", t, 2.3f, -4.4f, -0.5f);
		prodavnica.dugme_exit = Dugme("dugme_exit", t, 2.3f, 3.4f, -0.5f);
		prodavnica.dugme_novcici = Dugme("dugme_novcici", t, -2.1f, 3.4f, -0.5f);
		Tekst("Novcici", prodavnica.dugme_novcici);
		prodavnica.Pozadina_title_groceries = Novi("Pozadina_title_groceries", t, 0f, 4.3f, -0.5f).transform;
		prodavnica.text_naslov_kategorije = Tabla<Skriptica_za_tablu_2>(prodavnica.Pozadina_title_groceries);

		Grad_Ekran grad = Skriven("Grad_Ekran", t, 0f, 0f, -0.5f).AddComponent<Grad_Ekran>();
		Transform[] d = new Transform[8];
		for (int i = 0; i < 8; i++)
		{
			d[i] = Dugme(dugmiciGrada[i], grad.transform, -1.2f + 2.4f * (i % 2), 2.2f - 1.4f * (i / 2), 0f, 2f, 1.2f);
		}
		grad.dugme_tecnosti = d[0];
		grad.dugme_povrce = d[1];
		grad.dugme_sushi = d[2];
		grad.dugme_voce = d[3];
		grad.dugme_obrok = d[4];
		grad.dugme_meso = d[5];
		grad.dugme_fast_food = d[6];
		grad.dugme_slatkisi = d[7];
		grad.Pozadina_title_groceries = prodavnica.Pozadina_title_groceries;
		prodavnica.Ekran_Grad = grad.gameObject;

		// Shelves: item j of a category at a 4-wide grid; its level, price and energy follow j.
		PoolBoy bazen = Bazen("Bazen_Namirnica", null, Sablon("Slicica_Namirnice"));
		prodavnica.niz_ekrana = new GameObject[9];
		prodavnica.kategorije_ = new Prodavnica_Hrane_I_Pica.Prodavnica_Kategorija[9];
		for (int k = 0; k < 9; k++)
		{
			prodavnica.niz_ekrana[k] = Skriven("Kategorija_" + k, t, 0f, 0f, -0.5f);
			prodavnica.kategorije_[k] = new Prodavnica_Hrane_I_Pica.Prodavnica_Kategorija();
			prodavnica.kategorije_[k].itemi = new Prodavnica_Hrane_I_Pica.Prodavnica_Item[brojItema[k]];
			for (int j = 0; j < brojItema[k]; j++)
			{
				Prodavnica_Hrane_I_Pica.Prodavnica_Item p = new Prodavnica_Hrane_I_Pica.Prodavnica_Item();
				p.item = Dugme("Item_" + j, prodavnica.niz_ekrana[k].transform, -1.8f + 1.2f * (j % 4), 2.2f - 1.5f * (j / 4), 0f, 1f, 1.2f);
				p.ime_itema = p.item.name;
				p.original_slicice = p.item.gameObject.AddComponent<SpriteRenderer>().transform;
				p.text_cena = Tekst("Cena", p.item, 0f, -0.45f);
				p.text_procenat = Tekst("Procenat", p.item, 0f, 0.45f);
				p.katanac = Skriven("Katanac", p.item);
				p.bazen_iz_koga_se_vade_slicice = bazen;
				p.nivo_na_kome_se_otkljucava = 1 + 4 * (j / 4);
				p.cena = 10 * (1 + j % 6);
				p.procenat = k == 8 ? 100 : 10 + 5 * (j % 5);
				prodavnica.kategorije_[k].itemi[j] = p;
			}
		}

		// The basket: three rows of five landing spots, three jumping pictures, and the guard that
		// takes the taps while all three are in the air.
		Transform korpa = Novi("Korpa", t, 0f, 0f, -0.5f).transform;
		prodavnica.Korpa_dugmici_tabla = korpa.gameObject;
		prodavnica.donji_niz_krajnjih_pozicija = new Transform[5];
		prodavnica.srednji_niz_krajnjih_pozicija = new Transform[5];
		prodavnica.gornji_niz_krajnjih_pozicija = new Transform[5];
		for (int i = 0; i < 5; i++)
		{
			prodavnica.donji_niz_krajnjih_pozicija[i] = Novi("Mesto_0_" + i, korpa, -1.6f + 0.8f * i, -3.6f).transform;
			prodavnica.srednji_niz_krajnjih_pozicija[i] = Novi("Mesto_1_" + i, korpa, -1.6f + 0.8f * i, -3.2f).transform;
			prodavnica.gornji_niz_krajnjih_pozicija[i] = Novi("Mesto_2_" + i, korpa, -1.6f + 0.8f * i, -2.8f).transform;
		}
		prodavnica.temp_transform_koji_skace = new Transform[3];
		for (int i = 0; i < 3; i++)
		{
			prodavnica.temp_transform_koji_skace[i] = Novi("Skakac_" + i, t).transform;
		}
		prodavnica.krajnja_pozicija = new Transform[3];
		prodavnica.kolajder_koji_brani_klikove = Skriven("Blokada", t, 0f, 0f, -1f);
		Kolajder(prodavnica.kolajder_koji_brani_klikove, 5.7f, 10f);
		kuhinjaBar.Ekran_Grad = g;
		zdravljeBar.Ekran_Grad = g;
	}

	// The dialogs: siblings of Rate_Dijalog (so Back sends them Close), a collider at z -5 and
	// buttons at -5.5. Made after the shop, so the shop's Update comes first in a frame.
	static void Dijalozi()
	{
		Transform dijalozi = Novi("Dijalozi", null, 0f, 0f, -5f).transform;
		misli.Dijalozi = dijalozi;
		GameObject g = Dijalog("Rate_Dijalog", dijalozi);
		RateDijalog ocena = g.AddComponent<RateDijalog>();
		ocena.dugme_rate = Dugme("dugme_rate", g.transform, -1.2f, -1f, -0.5f);
		ocena.dugme_later = Dugme("dugme_later", g.transform, 1.2f, -1f, -0.5f);
		top.Rate_Dijalog = g;
		ImeLjubimca(dijalozi);
		g = Dijalog("PumpUpVolume_Dijalog", dijalozi);
		g.AddComponent<PumpUpVolumeDijalog>().dugme_ok = Dugme("dugme_ok", g.transform, 0f, -1.5f, -0.5f);
		top.PumpUpVolumeDijalog = g;
		Umoran(dijalozi);
		BanerISnimanje();

		g = Dijalog("ReceivedCoinsDijalog", dijalozi);
		ReceivedCoinsDijalog novcanice = g.AddComponent<ReceivedCoinsDijalog>();
		novcanice.dugme_close = Dugme("dugme_close", g.transform, 0f, -1.5f, -0.5f);
		novcanice.tekst_broj_novcica = Tekst("tekst_broj_novcica", g.transform, 0f, 0.5f);
		komunikacija.ReceivedCoinsDialog = g;

		// Too few coins for a dress-up element: watch a video for coins, or close.
		g = Dijalog("WatchVideoForCoins_Dijalog", dijalozi);
		WatchVideoForCoinsDijalog video = g.AddComponent<WatchVideoForCoinsDijalog>();
		video.dugme_close = Dugme("dugme_close", g.transform, 2f, 2f, -0.5f);
		video.dugme_Go_to_shop = Dugme("dugme_Go_to_shop", g.transform, 0f, -1.5f, -0.5f);
		video.TopInterfejs = top.gameObject;
		video.Delovi_Meniji_Interfejs = meniji.gameObject;
		meniji.WatchVideoForCoins_Dijalog = g;

		// The song list covers only its panel, never the room icons; songs loop for about a minute.
		g = Skriven("Songs_Dijalog", dijalozi);
		Kolajder(g, 4f, 5f);
		Songs_Dijalog pesme = g.AddComponent<Songs_Dijalog>();
		pesme.dugme_close = Dugme("dugme_close", g.transform, 1.6f, 2.1f, -0.5f);
		pesme.pesme = new Transform[3];
		for (int i = 0; i < 3; i++)
		{
			pesme.pesme[i] = Dugme("Pesma_" + i, g.transform, 0f, 1f - 1.2f * i, -0.5f, 3f, 1f);
			Zvuk(pesme.pesme[i].gameObject, 60f, true);
		}
		top.SongsDijalog = g.transform;
		spavacaBar.Songs = g;

		g = Dijalog("Locked_Food_Dijalog", dijalozi);
		Locked_Food_Dijalog zakljucano = g.AddComponent<Locked_Food_Dijalog>();
		zakljucano.dugme_close = Dugme("dugme_close", g.transform, 0f, -1.5f, -0.5f);
		zakljucano.tekst_nivo = Tekst("tekst_nivo", g.transform, 0f, 0.5f);
		prodavnica.Dijalog_zakljucano = g;

		g = Dijalog("LoginDijalogGoogleGameServices", dijalozi);
		LoginDijalogGoogleGameServices login = g.AddComponent<LoginDijalogGoogleGameServices>();
		login.GplaySkripta = gplay.transform;
		login.Dugme_Login = Dugme("Dugme_Login", g.transform, -1f, -1.5f, -0.5f);
		login.Dugme_Quit = Dugme("Dugme_Quit", g.transform, 1f, -1.5f, -0.5f);
		gplay.LogintoSaveloadgame = g.transform;

		g = Dijalog("DoYouWishToLoadDijalog", dijalozi);
		DoYouWishToLoadDijalog ucitaj = g.AddComponent<DoYouWishToLoadDijalog>();
		ucitaj.GplaySkripta = gplay.transform;
		ucitaj.Intro = Skriven("Intro", g.transform);
		ucitaj.Maska = Skriven("Maska", g.transform);
		ucitaj.Dugme_OK = Dugme("Dugme_OK", g.transform, -1f, -1.5f, -0.5f);
		ucitaj.Dugme_Quit = Dugme("Dugme_Quit", g.transform, 1f, -1.5f, -0.5f);
		login.DoYouWishToLoad_Dijalog = g;

		top.QuitMenu = Skriven("QuitMenu", null, 0f, 0f, -6f);
		top.YesQuit = Dugme("YesQuit", top.QuitMenu.transform, -1f, 0f);
		top.NoQuit = Dugme("NoQuit", top.QuitMenu.transform, 1f, 0f);
	}

	// A hidden dialog with a full-screen collider.
	static GameObject Dijalog(string ime, Transform dijalozi)
	{
		GameObject g = Skriven(ime, dijalozi);
		Kolajder(g, 5.7f, 10f);
		return g;
	}
}
