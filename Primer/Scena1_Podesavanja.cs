// Scene 1: the settings family of full-screen panels: Settings (Full_Screen[1]) with its list of
// fields, Languages (Full_Screen[2]) with 19 language rows, the about screen (Full_Screen[4], with
// the scrolling privacy text and its link) and How to play (a panel outside Full_Screen, opened by
// Settings). Each list is a slider child that reports taps to its panel.
using UnityEngine;
using static Gradnja;

public static partial class Sceneri
{
	static readonly string[] poljaPodesavanja = { "Polje_sound", "Polje_notifications", "Polje_widget", "Polje_language", "Polje_how_to_play", "Polje_share_and_contact", "Polje_more_games", "Polje_cool_stuff", "dugme_Save", "dugme_Load" };

	static void PaneliPodesavanja()
	{
		Transform tablaUputstva;
		GameObject uputstvo = Uputstvo(out tablaUputstva);
		Jezici();
		Onama();

		GameObject g = top.Full_Screen[1];
		Settings_Ekran s = g.AddComponent<Settings_Ekran>();
		Transform lista = Lista<Slajder_I_Kliker_Gore_Dole_Settings>(g.transform, "Lista").parent_od_dugmica;
		Transform[] p = new Transform[10];
		for (int i = 0; i < 10; i++)
		{
			p[i] = Dugme(poljaPodesavanja[i], lista, 0f, 2.6f - 0.7f * i, 0f, 4f, 0.6f);
		}
		s.Polje_sound = p[0];
		s.Polje_notifications = p[1];
		s.Polje_widget = p[2];
		s.Polje_language = p[3];
		s.Polje_how_to_play = p[4];
		s.Polje_share_and_contact = p[5];
		s.Polje_more_games = p[6];
		s.Polje_cool_stuff = p[7];
		s.dugme_Save = p[8];
		s.dugme_Load = p[9];
		s.check_sound = Skriven("check", p[0]);
		s.check_notfications = Skriven("check", p[1]);
		s.check_widget = Skriven("check", p[2]);
		s.zastavice_jezika_parent = Novi("Zastavice", p[3]).transform;
		for (int i = 0; i < 19; i++)
		{
			Skriven("Zastava_" + i, s.zastavice_jezika_parent);
		}
		s.tekst_Gplus_sign_in = Tekst("tekst_Gplus_sign_in", p[7], 0f, 0f, "SIGN IN").gameObject;
		s.tekst_Gplus_sign_out = Tekst("tekst_Gplus_sign_out", p[7], 0f, 0f, "SIGN OUT").gameObject;
		s.Polje_exit = Dugme("Polje_exit", g.transform, 2.3f, 4.4f, -0.5f);
		s.Pozadina_Title = top.Pozadine_tabla[1];
		s.Ekran_Choose_Language = top.Full_Screen[2];
		s.tabla_za_ekran_choose_language = top.Pozadine_tabla[2];
		s.Ekran_How_to_play = uputstvo;
		// It closes on Back like the panels (Close_Escape), back to Settings.
		System.Array.Resize(ref top.Full_Screen, top.Full_Screen.Length + 1);
		top.Full_Screen[top.Full_Screen.Length - 1] = uputstvo;
		s.tabla_za_ekran_how_to_play = tablaUputstva;
		s.Ekran_About_us = top.Full_Screen[4];
		s.tabla_za_ekran_about_us = top.Pozadine_tabla[4];
		s._gplayskripta = gplay;
		s.TopInterfejs = top.gameObject;
	}

	// Languages: rows in the order of Spisak_Tekstova's languages, two columns; each row's child 0
	// holds the press light (0), the flag (1), the name (2) and the selection marker (3).
	static void Jezici()
	{
		GameObject g = top.Full_Screen[2];
		Languages_Ekran l = g.AddComponent<Languages_Ekran>();
		Povratak(g.transform, out l.Polje_exit, out l.Polje_back, out l.Settings_ekran, out l.tabla_za_Settings_ekran);
		l.TopInterfejs = top.gameObject;
		l.Pozadina_Title = top.Pozadine_tabla[2];
		l.Spisak_Tekstova = spisak.gameObject;
		l.Dugmici_jezici = Lista<Slajder_I_Kliker_Gore_Dole_Languages>(g.transform, "Jezici").parent_od_dugmica;
		for (int i = 0; i < 19; i++)
		{
			Transform slika = Novi("Slika", Dugme("Jezik_" + i, l.Dugmici_jezici, -1.3f + 2.6f * (i % 2), 2.8f - 0.8f * (i / 2), 0f, 2.4f, 0.7f)).transform;
			Skriven("Svetlo", slika);
			Novi("Zastava", slika);
			TextMesh ime = Tekst("Ime", slika, 0f, 0f, Spisak_Tekstova.ImenaJezika[i]);
			if (i == 7)
			{
				ime.gameObject.AddComponent<Arapski>();
			}
			Skriven("Selektovan", slika);
		}
	}

	// How to play: row 1 of its list replays the tutorial.
	static GameObject Uputstvo(out Transform tabla)
	{
		GameObject g = Skriven("How_to_play", fullScreen);
		Kolajder(g, 5.7f, 10f);
		How_to_play_ekran h = g.AddComponent<How_to_play_ekran>();
		Povratak(g.transform, out h.Polje_exit, out h.Polje_back, out h.Settings_ekran, out h.tabla_za_Settings_ekran);
		h.TopInterfejs = top.gameObject;
		tabla = Novi("Pozadina_Title", g.transform, 0f, 3.6f).transform;
		Tabla<Skriptica_za_tablu>(tabla);
		h.Pozadina_Title = tabla;
		Transform lista = Lista<Slajder_I_Kliker_Gore_Dole_How_to_Play>(g.transform, "Lista").parent_od_dugmica;
		Dugme("Objasnjenje", lista, 0f, 1.5f, 0f, 4f, 2f);
		Dugme("Tutorial", lista, 0f, -1.5f, 0f, 4f, 2f);
		return g;
	}

	// The about screen: contact, legal terms and credits fields, and the privacy text that scrolls
	// with its link (the list has no buttons, so the slider reports no taps).
	static void Onama()
	{
		GameObject g = top.Full_Screen[4];
		Credits_ekran c = g.AddComponent<Credits_ekran>();
		Povratak(g.transform, out c.Polje_exit, out c.Polje_back, out c.Settings_ekran, out c.tabla_za_Settings_ekran);
		c.TopInterfejs = top.gameObject;
		c.Pozadina_Title = top.Pozadine_tabla[4];
		c.Polje_Contact_us = Dugme("Polje_Contact_us", g.transform, 0f, 2.4f, -0.5f, 4f, 0.6f);
		c.Polje_Legal_terms = Dugme("Polje_Legal_terms", g.transform, 0f, 1.7f, -0.5f, 4f, 0.6f);
		c.Polje_Credits = Dugme("Polje_Credits", g.transform, 0f, 1f, -0.5f, 4f, 0.6f);
		Slajder_I_Kliker_Gore_Dole_Privacy_Policy pp = Lista<Slajder_I_Kliker_Gore_Dole_Privacy_Policy>(g.transform, "Privacy_Policy");
		pp.parent_od_dugmica = Novi("Bez_dugmica", pp.transform).transform;
		Transform link = Dugme("Link_Privacy_Policy", pp.objekat_koji_se_pomera, 0f, -0.5f, -0.1f, 4f, 0.5f);
		link.gameObject.AddComponent<MeshRenderer>();
		link.gameObject.AddComponent<TextMesh>().text = "http://www.example.com/privacy-policy";
		link.gameObject.AddComponent<ClickLinkPrivacyPolicy>();
	}

	// A slider child of the panel (at z -0.5) with the moving list and the rows' parent in it; the
	// panel's own collider is the background that drags start on.
	static T Lista<T>(Transform panel, string ime) where T : Component
	{
		GameObject slajder = Novi("Slajder", panel, 0f, 0f, -0.5f);
		Transform lista = Novi(ime, slajder.transform).transform;
		T t = slajder.AddComponent<T>();
		dynamic d = t;
		d.objekat_koji_se_pomera = lista;
		d.parent_od_dugmica = lista;
		d.pozadina_za_kliktanje = panel;
		return t;
	}

	// Exit (back to the room) and back (to Settings) of a settings sub-screen.
	static void Povratak(Transform panel, out Transform exit, out Transform back, out GameObject settings, out Transform tabla)
	{
		exit = Dugme("Polje_exit", panel, 2.3f, 4.4f, -0.5f);
		back = Dugme("Polje_back", panel, -2.3f, 4.4f, -0.5f);
		settings = top.Full_Screen[1];
		tabla = top.Pozadine_tabla[1];
	}
}
