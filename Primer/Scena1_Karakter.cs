// Scene 1: the pet (Karakter under the root that Leveli_Glavna scales and moves) with its body and
// part slots, mouths, particles, poo and thermometer; the thought and talk bubbles; the coin
// effect; and the dress-up menu Meniji with its table from Resources/Elementi_Dress_Up.xml.
using System;
using System.Xml;
using UnityEngine;
using static Gradnja;

public static partial class Sceneri
{
	static Transform karakter;
	static Kontroler_Animacije_Karaktera kontroler;
	static Transform[] deloviLika;
	static Transform[] kapci;
	static Think_bubbles misli;
	static Talk_bubbles govor;
	static Novcici_efekat novcici;
	static Dress_Up_Glavna meniji;

	// The pet's part slots in the order Dress_Up_Glavna and Grow_up_Ekran index them; 8 and 9 are unused.
	static readonly string[] imenaDelova = { "Telo", "Paterni", "Perike", "Kape", "Oko_levo", "Oko_desno", "Zenica_leva", "Zenica_desna", null, null, "Trepavice", "Naocare", "Nos", "Brkovi", "Noge", "Ruke", "Usi", "Rep", "Tetovaze", "Outfits", "Kostimi" };

	// Categories that are menu nodes (no elements of their own).
	static readonly int[] cvoroviMenija = { 0, 1, 4, 26, 41, 44, 46, 68, 82, 99, 121, 143, 165, 182, 205, 227, 254, 290, 291, 292, 293, 294, 295, 316, 337, 353, 374 };

	// Builds the part slots under telo: the body's picture, the eye pictures on their slots, three
	// hidden shapes in each other slot, and the two eyelids.
	static Transform[] DeloviLika(Transform telo, out Transform[] kapci)
	{
		Transform[] slotovi = new Transform[imenaDelova.Length];
		for (int i = 0; i < imenaDelova.Length; i++)
		{
			if (imenaDelova[i] == null)
			{
				continue;
			}
			slotovi[i] = Novi(imenaDelova[i], telo).transform;
			if (i == 0)
			{
				Slika("Slika", slotovi[i]);
			}
			else if (i >= 4 && i <= 7)
			{
				slotovi[i].gameObject.AddComponent<SpriteRenderer>();
			}
			else
			{
				Oblici(slotovi[i], 3);
			}
		}
		kapci = new Transform[] { Slika("Kapak_levi", telo).transform, Slika("Kapak_desni", telo).transform };
		return slotovi;
	}

	// n hidden shapes under a slot, each with exactly one picture.
	static void Oblici(Transform slot, int n)
	{
		for (int i = 0; i < n; i++)
		{
			Slika("Slika", Skriven("Oblik_" + i, slot).transform);
		}
	}

	// The pet's body, its child 0 (the same in scenes 0 and 1): the tap box (head taps land in its
	// upper part), the Animator, the mouths and the dirt picture; then its children 1 and 2, the
	// food and sleep particles.
	static Transform Telo(Transform karakter, out Transform[] usta)
	{
		GameObject telo = Novi("Karakter_animacije", karakter);
		BoxCollider kutija = Kolajder(telo, 2.4f, 4f);
		kutija.center = new Vector3(0f, -0.5f, 0f);
		kutija.size = new Vector3(2.4f, 4f, 0.2f);
		telo.AddComponent<Animator>();
		usta = new Transform[4];
		for (int i = 0; i < 4; i++)
		{
			usta[i] = Skriven("Usta_" + i, telo.transform).transform;
		}
		Slika("Prljavstina", telo.transform);
		Skriven("partikli_hrane", karakter).AddComponent<ParticleSystem>();
		Skriven("partikli_spavanje", karakter).AddComponent<ParticleSystem>();
		return telo.transform;
	}

	static void Lik()
	{
		karakter = Novi("Karakter", Novi("Karakter_root", null).transform).transform;
		kontroler = karakter.gameObject.AddComponent<Kontroler_Animacije_Karaktera>();

		// The body with its part slots, the particles; then the poo (three levels under the scaled
		// root, whose scale it cancels) and the thermometer.
		Transform telo = Telo(karakter, out kontroler.usta_poredjana_po_velicini);
		kontroler.Karakter_anim = telo;
		kontroler.avatarAnimator = telo.GetComponent<Animator>();
		SpriteRenderer prljavstina = Komponenta<SpriteRenderer>(telo, "Prljavstina");
		deloviLika = DeloviLika(telo, out kapci);
		kontroler.partikli_hrane = karakter.GetChild(1).GetComponent<ParticleSystem>();
		GameObject govno = Skriven("govno1", Novi("Govna", karakter).transform, 0f, -3f, -0.5f);
		Kolajder(govno, 0.8f, 0.8f);
		govno.AddComponent<Skripta_Govno>();
		Slika("Govno", govno.transform);
		Skriven("Efekat", govno.transform);
		kontroler.govno1 = govno;
		kontroler.toplomer = Skriven("toplomer", karakter, 1f, 0.5f);
		Skriven("Toplomer", kontroler.toplomer.transform);

		// Reactions indexed by the Animator value: 2 s, silent, back to idle (10 eats, 30 sleeps, 34 drinks).
		kontroler.niz_animacija = new Kontroler_Animacije_Karaktera.Animacija[40];
		for (int i = 0; i < 40; i++)
		{
			kontroler.niz_animacija[i] = new Kontroler_Animacije_Karaktera.Animacija();
			kontroler.niz_animacija[i].indeks_animacije = i;
			kontroler.niz_animacija[i].trajanje_animacije = 2f;
		}

		misli = Novi("Thought_Bubbles", null, 1.3f, 1.8f, -1.5f).AddComponent<Think_bubbles>();
		foreach (string stanje in new string[] { "Dosadno", "Gladan", "Prljav", "Pospan", "Bolestan" })
		{
			Skriven(stanje, misli.transform);
		}
		govor = Novi("Speech_Bubbles", null, -1.3f, 1.8f, -1.5f).AddComponent<Talk_bubbles>();
		govor.Ruke = Novi("Ruke", null, 0f, 0f, -1.5f).transform;
		for (int i = 0; i < 8; i++)
		{
			Skriven("Oblacic_" + i, govor.transform);
			Skriven("Ruka_" + i, govor.Ruke);
		}
		misli.talk_bubbles = govor.transform;
		kontroler.Think_bubbles = misli.transform;

		novcici = Novi("Novcici_efekat", null, 0f, 1.5f, -1.5f).AddComponent<Novcici_efekat>();
		Skriven("Novcic", novcici.transform);
		kontroler.Efekat_novcica = novcici.transform;
		kontroler.Kontroler_Energije = energija.transform;
		kontroler.Leveli_glavna = leveli.transform;
		energija.strokavo_telo = new SpriteRenderer[] { prljavstina };
	}

	// The dress-up menu, inactive until a top-bar button opens it; its table is in the scene from the start.
	static void Meniji()
	{
		GameObject g = Skriven("Meniji", null, 0f, 0f, -3f);
		meniji = g.AddComponent<Dress_Up_Glavna>();
		meniji.naslov_kategorije = Tekst("Naslov", g.transform, 0f, 4f);
		meniji.Top_interfejs = top.transform;
		meniji.elementi_za_dress_up = deloviLika;
		meniji.kapci = kapci;
		meniji.elementi_za_dress_up_sobe = dekorSoba;
		top.Meniji = g;
		// The slots it fills: 16 categories (the root's parts) in four rows, 6 elements, and back.
		meniji.dugmici_kategorija = new Transform[16];
		for (int i = 0; i < 16; i++)
		{
			meniji.dugmici_kategorija[i] = Dugme("Kategorija_" + i, g.transform, -2.1f + 1.4f * (i % 4), -0.5f - (i / 4));
			Tekst("Ime", meniji.dugmici_kategorija[i]);
		}
		meniji.dugmici_elemenata = new Transform[6];
		for (int j = 0; j < 6; j++)
		{
			meniji.dugmici_elemenata[j] = Dugme("Element_" + j, g.transform, -1.4f + 1.4f * (j % 3), -1f - 1.5f * (j / 3));
			Tekst("Cena", meniji.dugmici_elemenata[j], 0f, -0.4f);
			Tekst("Nivo", meniji.dugmici_elemenata[j]);
		}
		meniji.dugme_nazad = Dugme("dugme_nazad", g.transform, 0f, -4.5f);
		kontroler.animator_za_menije = g.AddComponent<Animator>();
		kontroler.Delovi_i_meniji_interfejs = g;

		PoolBoy bazen = Bazen("Bazen_Dress_Up", null, Sablon("Slicica_Dress_Up"));
		meniji.niz_kategorija = new Dress_Up_Glavna.Kategorija[394];
		for (int i = 0; i < 394; i++)
		{
			meniji.niz_kategorija[i] = new Dress_Up_Glavna.Kategorija();
			meniji.niz_kategorija[i].ima_subkategorije = Array.IndexOf(cvoroviMenija, i) >= 0;
		}
		// One element per e of each k (i = category); one picture per colour in b, else one white.
		XmlDocument xml = new XmlDocument();
		xml.LoadXml(((TextAsset)Resources.Load("Elementi_Dress_Up")).text);
		foreach (XmlNode k in xml.FirstChild.ChildNodes)
		{
			Dress_Up_Glavna.Element[] elementi = new Dress_Up_Glavna.Element[k.ChildNodes.Count];
			for (int j = 0; j < elementi.Length; j++)
			{
				XmlAttribute b = k.ChildNodes[j].Attributes["b"];
				string[] boje = b == null ? new string[] { "ffffff" } : b.Value.Split(',');
				elementi[j] = new Dress_Up_Glavna.Element();
				elementi[j].slicice_za_element = new Dress_Up_Glavna.Slicica[boje.Length];
				for (int n = 0; n < boje.Length; n++)
				{
					Dress_Up_Glavna.Slicica s = new Dress_Up_Glavna.Slicica();
					s.bazen_iz_koga_se_vade_slicice = bazen;
					s.podesavanje_boje = b != null;
					s.boja_za_sprajt = new Color(Convert.ToInt32(boje[n].Substring(0, 2), 16) / 255f, Convert.ToInt32(boje[n].Substring(2, 2), 16) / 255f, Convert.ToInt32(boje[n].Substring(4, 2), 16) / 255f, 1f);
					elementi[j].slicice_za_element[n] = s;
				}
			}
			meniji.niz_kategorija[int.Parse(k.Attributes["i"].Value)].niz_elemenata = elementi;
		}
	}
}
