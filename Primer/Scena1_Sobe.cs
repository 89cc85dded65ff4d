// Scene 1: the top bar (TopInterfejs) with its buttons, meters and texts, the four rooms with their
// title boards and decor slots, and the four bottom bars: living room (mini-games, piano, talk
// toggle), kitchen, health room and bedroom.
// Depth: rooms at z 1, the pet at 0, bottom bars at -1, the top bar at -2 (smaller z is hit first).
using UnityEngine;
using static Gradnja;

public static partial class Sceneri
{
	static TopInterfejs top;
	static Transform[] dekorSoba;
	static GameObject[] oznakeSoba;
	static Bot_interfejs_Kuhinja kuhinjaBar;
	static Bot_interfejs_Zdravlje zdravljeBar;
	static Bot_interfejs_Spavaca spavacaBar;

	static readonly string[] dugmiciSoba = { "dugme_play_room", "dugme_kuhinja", "dugme_health", "dugme_spavanje" };
	static readonly string[] imenaSoba = { "Dnevna_Soba", "Kuhinja_Soba", "Zdravlje_Soba", "Spavaca_Soba" };
	static readonly string[] deloviSobe = { "Zid", "Pod", "Tepih", "Wall_Decor", "Floor_Decor" };

	static void TopBar()
	{
		GameObject g = Novi("TopInterfejs", null, 0f, 0f, -2f);
		top = g.AddComponent<TopInterfejs>();
		Transform t = g.transform;

		// The room icons, each with its marker (lit for the open room) and its meter (bar and mask).
		Transform[] ikone = new Transform[4];
		oznakeSoba = new GameObject[4];
		energija.maske = new Transform[4];
		energija.bar_ovi = new SpriteRenderer[4];
		top.tekstovi_procenti_soba = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			ikone[i] = Ikonica(dugmiciSoba[i], t, i, oznakeSoba, energija.maske, energija.bar_ovi);
			top.tekstovi_procenti_soba[i] = Tekst("Procenat_" + i, t, 0f, 2.7f).gameObject;
		}
		top.dugme_play_room = ikone[0];
		top.dugme_kuhinja = ikone[1];
		top.dugme_health = ikone[2];
		top.dugme_spavanje = ikone[3];

		top.dugme_lvl = Dugme("dugme_lvl", t, -2.1f, 3.4f);
		leveli.text_nivo = Tekst("Nivo", top.dugme_lvl);
		leveli.lvl_bar_maska = Novi("Maska", top.dugme_lvl).transform;
		top.dugme_shop = Dugme("dugme_shop", t, -0.7f, 3.4f);
		Tekst("Novcici", top.dugme_shop);
		top.dugme_shop_2 = Dugme("dugme_shop_2", t, 0.7f, 3.4f);
		top.dugme_settings = Dugme("dugme_settings", t, 2.1f, 3.4f);
		top.dugme_customize_room = Dugme("dugme_customize_room", t, -2.4f, 2.4f);
		top.dugme_dress_up = Dugme("dugme_dress_up", t, -2.4f, 1.5f);
		top.dugme_slikaj = Dugme("dugme_slikaj", t, 2.4f, 2.4f);
		top.dugme_kamcord_parent = Novi("dugme_kamcord_parent", t, 2.4f, 1.5f).transform;
		top.dugme_kamcord = Dugme("dugme_kamcord", top.dugme_kamcord_parent, 0f, 0f);
		top.dugme_previous = Dugme("dugme_previous", t, -2.4f, 0f);
		top.dugme_next = Dugme("dugme_next", t, 2.4f, 0f);

		top.Karakter = karakter;
		top.partikli_spavanja = karakter.GetChild(2).gameObject;
		top.Kontroler_Energije = energija.transform;
		top.Leveli_Glavna = leveli.transform;
		top.SpeechBubbles = govor.transform;
		top.ThinkBubbles = misli.transform;
		top.ZvuciGO = zvuci.gameObject;
	}

	// Room icon i of a top bar (the same in scenes 0 and 1), with its marker (lit for the open room)
	// and its meter (bar and mask).
	static Transform Ikonica(string ime, Transform t, int i, GameObject[] oznake, Transform[] maske, SpriteRenderer[] barovi)
	{
		Transform ikona = Dugme(ime, t, -2.1f + 1.4f * i, 4.3f);
		oznake[i] = Skriven("Oznaka", ikona);
		Transform metar = Novi("Metar", ikona, 0f, -0.45f).transform;
		barovi[i] = Slika("Bar", metar);
		maske[i] = Novi("Maska", metar).transform;
		return ikona;
	}

	// A room, hidden until shown: child 0 the background, child 1 holds the title board (its child 0).
	static GameObject Soba(string ime, Transform koren)
	{
		GameObject g = Skriven(ime, koren);
		Slika("Pozadina", g.transform);
		Tabla<Skriptica_za_tablu>(Novi("Tabla_gore", g.transform, 0f, 2.6f).transform);
		return g;
	}

	// The four rooms, hidden until TopInterfejs shows one; child 2 holds the five decor slots whose
	// Zid and Pod end with the room's own.
	static void Sobe()
	{
		Transform koren = Novi("Sobe", null, 0f, 0f, 1f).transform;
		top.Sobe = new GameObject[4];
		dekorSoba = new Transform[20];
		for (int s = 0; s < 4; s++)
		{
			top.Sobe[s] = Soba(imenaSoba[s], koren);
			Transform dekor = Novi("Dekor", top.Sobe[s].transform).transform;
			for (int p = 0; p < 5; p++)
			{
				dekorSoba[s * 5 + p] = Novi(deloviSobe[p], dekor).transform;
				Oblici(dekorSoba[s * 5 + p], 3);
				if (p < 2)
				{
					Slika("Osnovni", dekorSoba[s * 5 + p]);
				}
			}
		}
	}

	// The bottom bars (hidden; each puts itself at z -1 when shown). Each lights its own room's
	// marker, the first of its aktivni_dugmici.
	static void Barovi()
	{
		Transform koren = Novi("Bottom_Interfejs", null).transform;
		top.Sobe_bottom_interfejs = new GameObject[] { Dnevna(koren), Kuhinja(koren), Zdravlje(koren), Spavaca(koren) };
		kuhinjaBar.aktivni_dugmici = Oznake(1);
		zdravljeBar.aktivni_dugmici = Oznake(2);
		spavacaBar.aktivni_dugmici = Oznake(3);
	}

	static GameObject[] Oznake(int prva)
	{
		return new GameObject[] { oznakeSoba[prva], oznakeSoba[(prva + 1) % 4], oznakeSoba[(prva + 2) % 4], oznakeSoba[(prva + 3) % 4] };
	}

	static GameObject Dnevna(Transform koren)
	{
		GameObject g = Skriven("Bottom_Interfejs_Dnevna", koren);
		Bot_interfejs_Dnevna_Tutorial bar = g.AddComponent<Bot_interfejs_Dnevna_Tutorial>();
		bar.Top_interfejs = top.transform;
		bar.dugme_mini_games = Dugme("dugme_mini_games", g.transform, -1.5f, -4f);
		bar.dugme_klavir = Dugme("dugme_klavir", g.transform, 1.5f, -4f);

		// The talk toggle: child 0 records and plays back, then the ear, talking and listening icons.
		Transform mikrofon = Dugme("Mikrofon", g.transform, 0f, -4f);
		Test_za_mikrofon m = mikrofon.gameObject.AddComponent<Test_za_mikrofon>();
		GameObject snimac = Skriven("Mikrofon_2D", mikrofon);
		snimac.AddComponent<AudioSource>();
		snimac.AddComponent<Mikrofon_2D_pet>().Karakter = karakter;
		m.ikonica_uvo = Novi("Ikonica_uvo", mikrofon);
		m.ikonica_prica = Skriven("Ikonica_prica", mikrofon);
		m.ikonica_slusa = Skriven("Ikonica_slusa", mikrofon);

		// The piano, hidden until its button. The playing part puts itself at local x -10, so the
		// piano sits at x 10 (and z -2, in front of the top bar). Keys Nota1..8 are played by
		// touch; each has its sound and a pressed and a released look.
		bar.klavir = Skriven("Klavir", g.transform, 10f, 0f, -2f);
		SviranjeSoba klavir = Novi("Sviranje", bar.klavir.transform, -10f).AddComponent<SviranjeSoba>();
		klavir.HolderPiano = Novi("Klavijatura", klavir.transform).transform;
		klavir.Note = new AudioSource[8];
		klavir.NoteAktivne = new GameObject[8];
		klavir.NoteNeaktivne = new GameObject[8];
		for (int i = 0; i < 8; i++)
		{
			Transform nota = Dugme("Nota" + (i + 1), klavir.HolderPiano, -2.45f + 0.7f * i, -3f, 0f, 0.65f, 1.8f);
			klavir.Note[i] = Zvuk(nota.gameObject);
			klavir.NoteAktivne[i] = Skriven("Pritisnuta", nota);
			klavir.NoteNeaktivne[i] = Novi("Pustena", nota);
		}
		Dugme("CloseSviranjeDuggme", klavir.transform, 2.3f, -1.5f);
		klavir.ostatak_bottom_interfejsa = new GameObject[] { bar.dugme_mini_games.gameObject, bar.dugme_klavir.gameObject, mikrofon.gameObject };
		return g;
	}

	static GameObject Kuhinja(Transform koren)
	{
		GameObject g = Skriven("Bottom_Interfejs_Kuhinja", koren);
		Transform t = g.transform;
		kuhinjaBar = g.AddComponent<Bot_interfejs_Kuhinja>();
		kuhinjaBar.Top_interfejs = top.transform;
		kuhinjaBar.dugme_kupovina_namirnica = Dugme("dugme_kupovina_namirnica", t, -2.4f, -4f);
		Namirnice(t);
		kuhinjaBar.dugme_prethodni_item = t.Find("dugme_prethodni_item");
		kuhinjaBar.dugme_item = t.Find("dugme_item");
		kuhinjaBar.dugme_sledeci_item = t.Find("dugme_sledeci_item");
		kuhinjaBar.tekst_ispod_namirnice = Komponenta<TextMesh>(t, "tekst_ispod_namirnice");
		kuhinjaBar.Namirnice_Holder = t.Find("Namirnice_Holder");
		kuhinjaBar.Kontroler_Energije = energija.transform;
		kuhinjaBar.LeveliGlavna = leveli.gameObject;
		kuhinjaBar.Karakter = karakter;
		kuhinjaBar.Talk_bubbles = govor.transform;
		return g;
	}

	// The kitchen bar's food browser (the same in scenes 0 and 1): previous, the shown food, next,
	// its count, and foods 0..93 in stock order with the empty slot 94 under a holder at the origin
	// (the dragged food takes the pointer's world position as its local one); no colliders.
	static void Namirnice(Transform t)
	{
		Dugme("dugme_prethodni_item", t, -1.5f, -4f);
		Dugme("dugme_item", t, 0.868f, -4f);
		Dugme("dugme_sledeci_item", t, 2.3f, -4f);
		Tekst("tekst_ispod_namirnice", t, 0.868f, -4.6f);
		Transform holder = Novi("Namirnice_Holder", t).transform;
		for (int i = 0; i < 95; i++)
		{
			Slika("Namirnica_" + i, holder, 0.868f, -4f).gameObject.SetActive(false);
		}
	}

	static GameObject Zdravlje(Transform koren)
	{
		GameObject g = Skriven("Bottom_Interfejs_Zdravlje", koren);
		Transform t = g.transform;
		zdravljeBar = g.AddComponent<Bot_interfejs_Zdravlje>();
		zdravljeBar.Top_interfejs = top.transform;
		zdravljeBar.dugme_kupovina_napitaka = Dugme("dugme_kupovina_napitaka", t, -2.2f, -4f);
		Napici(t);
		zdravljeBar.dugme_prethodni_item = t.Find("dugme_prethodni_item");
		zdravljeBar.dugme_item = t.Find("dugme_item");
		zdravljeBar.dugme_sledeci_item = t.Find("dugme_sledeci_item");
		zdravljeBar.tekst_ispod_napici = Komponenta<TextMesh>(t, "tekst_ispod_napici");
		zdravljeBar.dugme_Sundjer = t.Find("dugme_Sundjer");
		zdravljeBar.mehurici = t.Find("Mehurici");
		zdravljeBar.napici_Holder = t.Find("Napici_Holder");
		// One effect pool for each potion.
		GameObject efekat = Sablon("Efekat_Napitka", 1f);
		zdravljeBar.EfektiNapitaka = new PoolBoy[7];
		for (int i = 0; i < 7; i++)
		{
			zdravljeBar.EfektiNapitaka[i] = Bazen("Efekti_Napitka_" + i, t, efekat);
		}
		zdravljeBar.Kontroler_Energije = energija.transform;
		zdravljeBar.LeveliGlavna = leveli.gameObject;
		zdravljeBar.Karakter = karakter;
		zdravljeBar.Talk_bubbles = govor.transform;
		return g;
	}

	// The health bar's potion browser and sponge (the same in scenes 0 and 1): previous, the shown
	// potion, next, its count; the sponge button at the origin with its collider on the sponge's
	// spot (the dragged sponge, child 0, no collider, takes the pointer's world position as its
	// local one); the bubbles; potions 0..6 and the empty slot 7 at the origin like the foods.
	static void Napici(Transform t)
	{
		Dugme("dugme_prethodni_item", t, -1f, -4f, 0f, 0.6f, 0.6f);
		Dugme("dugme_item", t, 0f, -3.9f);
		Dugme("dugme_sledeci_item", t, 1f, -4f, 0f, 0.6f, 0.6f);
		Tekst("tekst_ispod_napici", t, 0f, -4.6f);
		GameObject sundjer = Novi("dugme_Sundjer", t);
		Kolajder(sundjer, 0.7f, 0.7f).center = new Vector3(1.87f, -4f, 0f);
		Slika("Sundjer", sundjer.transform, 1.87f, -4f);
		Novi("Mehurici", t, 200f, 200f).AddComponent<ParticleSystem>();
		Transform holder = Novi("Napici_Holder", t).transform;
		for (int i = 0; i < 8; i++)
		{
			Slika("Napitak_" + i, holder, 0f, -3.927f).gameObject.SetActive(false);
		}
	}

	// The bedroom bar's light and radio (the same in scenes 0 and 1), and the dark room behind the
	// buttons, whose child 0 takes the taps on the room.
	static void Svetlo(Transform t)
	{
		Dugme("dugme_svetlo", t, -1.5f, -4f);
		Dugme("dugme_radio", t, 1.5f, -4f);
		GameObject mrak = Skriven("mrak", t, 0f, 0f, 0.5f);
		Kolajder(Novi("Tama", mrak.transform), 5.7f, 10f);
	}

	static GameObject Spavaca(Transform koren)
	{
		GameObject g = Skriven("Bottom_Interfejs_Spavaca", koren);
		spavacaBar = g.AddComponent<Bot_interfejs_Spavaca>();
		spavacaBar.Top_interfejs = top.transform;
		spavacaBar.Karakter_Animacije = karakter;
		Svetlo(g.transform);
		spavacaBar.dugme_svetlo = g.transform.Find("dugme_svetlo");
		spavacaBar.dugme_radio = g.transform.Find("dugme_radio");
		spavacaBar.mrak = g.transform.Find("mrak").gameObject;
		spavacaBar.Dugme_Next = top.dugme_next.gameObject;
		spavacaBar.Dugme_Prev = top.dugme_previous.gameObject;
		spavacaBar.KontrolerEnergije = energija.transform;
		spavacaBar.partikli_spavanje = top.partikli_spavanja;
		spavacaBar.Think_bubbles = misli.transform;
		spavacaBar.Talk_bubbles = govor.transform;
		return g;
	}
}
