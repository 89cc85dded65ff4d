// Scene 1: the level screens (the level progress panel Full_Screen[0], the level-up and grow-up
// screens) and the coin shop Full_Screen[5] with its free-coin offers in a slider list.
// The level screens' three buttons each hold the slot their preview goes into (child 0) and the
// pressed and released looks (child 1 with three children).
using UnityEngine;
using static Gradnja;

public static partial class Sceneri
{
	static Level_up_Ekran nivoGore;
	static Level_progress_Ekran nivoProgres;

	// The offers by sibling index 1..9 under the list (what a tap reports), their place in
	// Shop_Ekran.dugmici and the index of their coin label in kolicina_novcica.
	static readonly string[] ponude = { "Video", "Lajk", "Share", "Zaprati", "Tvit", "VK", "YouTube", "Invite", "Lajk_2" };
	static readonly int[] dugmiciPonuda = { 0, 1, 5, 6, 7, 8, 4, 3, 2 };
	static readonly int[] natpisiPonuda = { 0, 3, 6, 7, 8, 1, 2, 5, 4 };

	static void Nivoi()
	{
		// The level progress panel: the level, the size names, the next level's previews.
		Transform t = top.Full_Screen[0].transform;
		kontroler.Level_progress_ekran = t.gameObject;
		leveli.text_nivo_2 = Tekst("Nivo", t, 0f, 0.8f);
		leveli.nivo_level_progress = Tekst("Velicina", t, 0f, 0.3f);
		leveli.nivo_level_progress_2 = Tekst("Velicina_2", t, 0f, -0.2f);
		nivoProgres = t.gameObject.AddComponent<Level_progress_Ekran>();
		Transform[] d = DugmiciNivoa(t, out nivoProgres.parenti_za_slicice);
		nivoProgres.Dugme_1 = d[0];
		nivoProgres.Dugme_2 = d[1];
		nivoProgres.Dugme_3 = d[2];
		nivoProgres.Polje_exit = Dugme("Polje_exit", t, 2.3f, 2.6f, -0.5f);
		nivoProgres.Dress_skripta = meniji;
		nivoProgres.Top_interfejs = top.transform;
		nivoProgres.ostalo = top.Sobe_bottom_interfejs[0].transform.parent.gameObject;
		nivoProgres.Bottom_Interfejs_Kuhinja = top.Sobe_bottom_interfejs[1];
		nivoProgres.partikli_spavanje = top.partikli_spavanja;
		nivoProgres.Leveli_Glavna_Skripta = leveli.gameObject;
		nivoProgres.aktivni_dugmici = new GameObject[] { Skriven("Oznaka", top.dugme_lvl), oznakeSoba[0], oznakeSoba[1], oznakeSoba[2], oznakeSoba[3] };
		nivoProgres.Ruka = Skriven("Ruka", t, 0f, -2f, -0.5f);
		nivoProgres.Speech_Bubbles = govor.transform;
		nivoProgres.Thought_Bubbles = misli.transform;

		// The level-up screen: the reward and its coin, the level, the previews.
		t = EkranNivoa("Level_up");
		nivoGore = t.gameObject.AddComponent<Level_up_Ekran>();
		d = DugmiciNivoa(t, out nivoGore.parenti_za_slicice);
		nivoGore.Dugme_1 = d[0];
		nivoGore.Dugme_2 = d[1];
		nivoGore.Dugme_3 = d[2];
		nivoGore.Polje_exit = Dugme("Polje_exit", t, 2.3f, 3.4f, -0.5f);
		nivoGore.Dress_skripta = meniji;
		nivoGore.Top_interfejs = top.transform;
		nivoGore.text_broj_levela_1 = Tekst("Nivo", t, 0f, 2.5f);
		nivoGore.text_broj_levela_2 = Tekst("Broj", t, 0f, 2f);
		nivoGore.text_broj_novcica = Tekst("Nagrada", t, 0f, 1f).transform;
		Novi("Novcic", nivoGore.text_broj_novcica);
		nivoGore.Bottom_Interfejs_Kuhinja = top.Sobe_bottom_interfejs[1];
		nivoGore.MenadzerPodataka = menadzer.gameObject;
		leveli.Ekran_Reached_Level = t.gameObject;

		// The grow-up screen: a preview pet dressed like the live one, particles, then the level-up.
		t = EkranNivoa("Grow_up");
		Grow_up_Ekran rast = t.gameObject.AddComponent<Grow_up_Ekran>();
		d = DugmiciNivoa(t, out _);
		rast.Dugme_1 = d[0];
		rast.Dugme_2 = d[1];
		rast.Dugme_3 = d[2];
		rast.Polje_exit = Dugme("Polje_exit", t, 2.3f, 3.4f, -0.5f);
		rast.Glavna_Dress_Up = meniji.transform;
		rast.Top_interfejs = top.transform;
		rast.elementi_za_dress_up = DeloviLika(Novi("Lik", t, 0f, 1f).transform, out rast.kapci);
		rast.partikli = Skriven("partikli", t);
		rast.Level_up_ekran = nivoGore.gameObject;
		leveli.Grow_up_ekran = t.gameObject;

		// Both close on Back like the panels (Close_Escape), and a room shown closes them.
		System.Array.Resize(ref top.Full_Screen, 9);
		top.Full_Screen[7] = nivoGore.gameObject;
		top.Full_Screen[8] = rast.gameObject;

		Prodavnica_Novcica();
	}

	// A hidden screen under Full_Screen (muted sounds come back only when none is shown), in front
	// of the panels.
	static Transform EkranNivoa(string ime)
	{
		GameObject g = Skriven(ime, fullScreen, 0f, 0f, -0.5f);
		Kolajder(g, 5.7f, 10f);
		return g.transform;
	}

	// Three level-screen buttons in a row under the screen, each with its preview slot.
	static Transform[] DugmiciNivoa(Transform ekran, out Transform[] slotovi)
	{
		Transform[] d = new Transform[3];
		slotovi = new Transform[3];
		for (int i = 0; i < 3; i++)
		{
			d[i] = Dugme("Dugme_" + (i + 1), ekran, -1.8f + 1.8f * i, -2.5f, -0.5f, 1.5f, 1.5f);
			slotovi[i] = Novi("Slot", d[i]).transform;
			Transform izgled = Novi("Izgled", d[i]).transform;
			Skriven("Pritisnuto", izgled);
			Novi("Pusteno", izgled);
			Novi("Senka", izgled);
		}
		return d;
	}

	// The coin shop: exit and back, the slider whose list holds a title (child 0) and the nine
	// offers, each with its coin label; the panel's own collider is the slider's background.
	static void Prodavnica_Novcica()
	{
		Transform t = top.Full_Screen[5].transform;
		Shop_Ekran shop = t.gameObject.AddComponent<Shop_Ekran>();
		shop.Polje_exit = Dugme("Polje_exit", t, 2.3f, 3.4f, -0.5f);
		shop.Polje_back = Dugme("Polje_back", t, -2.3f, 3.4f, -0.5f);
		shop.TopInterfejs = top.gameObject;
		shop.Settings_ekran = top.Full_Screen[1];
		shop.tabla_za_Settings_ekran = top.Pozadine_tabla[1];
		shop.Pozadina_Title = top.Pozadine_tabla[5];

		Slajder_I_Kliker_Gore_Dole_Shop slajder = Novi("Slajder", t, 0f, 0f, -0.5f).AddComponent<Slajder_I_Kliker_Gore_Dole_Shop>();
		slajder.objekat_koji_se_pomera = Novi("Lista", slajder.transform).transform;
		slajder.parent_od_dugmica = slajder.objekat_koji_se_pomera;
		slajder.pozadina_za_kliktanje = t;
		slajder.granica_ = 2f;
		Tekst("Naslov", slajder.parent_od_dugmica, 0f, 3f);
		shop.dugmici = new Transform[9];
		shop.kolicina_novcica = new TextMesh[9];
		for (int k = 0; k < 9; k++)
		{
			Transform ponuda = Dugme("Ponuda_" + ponude[k], slajder.parent_od_dugmica, 0f, 0f, 0f, 4f, 0.9f);
			shop.dugmici[dugmiciPonuda[k]] = ponuda;
			shop.kolicina_novcica[natpisiPonuda[k]] = Tekst("Novcici", ponuda, 1.5f);
		}
	}

	// What the level screens read of the grocery shop, made after them.
	static void EkraniNivoa()
	{
		nivoGore.Prodavnica_Hrane_skripta = prodavnica;
		nivoProgres.Prodavnica_Hrane_skripta = prodavnica;
	}
}
