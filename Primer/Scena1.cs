// Scene 1, the pet house: the scene-wide objects (camera with Podesavanja, Zvuci, Komunikacija,
// GooglePlay, Spisak_Tekstova, Leveli_Glavna, EnergyKontroler, Menadzer_Podataka) and the order the
// parts are made in. The pet and dress-up are in Scena1_Karakter.cs, the top bar, rooms and bottom
// bars in Scena1_Sobe.cs, the full-screen panels, shop and dialogs in Scena1_Paneli.cs.
using UnityEngine;
using static Gradnja;

public static partial class Sceneri
{
	static Zvuci zvuci;
	static Komunikacija komunikacija;
	static GPlaySkripta gplay;
	static Spisak_Tekstova spisak;
	static Leveli_Glavna leveli;
	static EnergyKontroler energija;
	static Menadzer_Podataka menadzer;

	static void Scena1()
	{
		// Roots wake in the order they are made: Podesavanja (on the camera) writes the settings
		// that Komunikacija reads, Leveli_Glavna sets the level before Menadzer_Podataka dresses
		// the pet, and EnergyKontroler starts before TopInterfejs picks the room.
		Kamera().AddComponent<Podesavanja>();
		zvuci = NoviZvuci();
		komunikacija = Novi("Komunikacija", null).AddComponent<Komunikacija>();
		gplay = Novi("GooglePlay", null).AddComponent<GPlaySkripta>();
		spisak = Novi("Spisak_Tekstova", null).AddComponent<Spisak_Tekstova>();
		leveli = Novi("Leveli_Glavna", null).AddComponent<Leveli_Glavna>();
		energija = Novi("EnergyKontroler", null).AddComponent<EnergyKontroler>();
		Lik();
		TopBar();
		Sobe();
		Barovi();
		top.Splash = Skriven("Splash", null);
		Meniji();
		menadzer = Novi("Menadzer_Podataka", null).AddComponent<Menadzer_Podataka>();
		Paneli();
		Prodavnica();
		Dijalozi();
		Povezi();
	}

	// Zvuci with its 52 sounds (zvuci_sve); scene 0 has one too.
	static Zvuci NoviZvuci()
	{
		Zvuci z = Novi("Zvuci", null).AddComponent<Zvuci>();
		z.zvuci_sve = Zvukovi(z.gameObject, 52);
		return z;
	}

	// What the scene-wide scripts read of the other parts.
	static void Povezi()
	{
		zvuci.FullScreenEkraniParent = fullScreen;
		komunikacija.SettingsEkran = top.Full_Screen[1];
		komunikacija.Shop_GO = top.Full_Screen[5];
		komunikacija.Menadzer_Podataka = menadzer.gameObject;
		komunikacija.EnergyKontroler = energija.transform;
		komunikacija.GplaySkripta = gplay.transform;
		komunikacija.kovcezic = Skriven("kovcezic", top.transform, 0f, -2.5f);
		gplay.SettingsEkran = top.Full_Screen[1];

		leveli.Karakter_root = karakter.parent;
		leveli.BottomZdravlje = top.Sobe_bottom_interfejs[2];
		EkraniNivoa();

		energija.Kontroler_Animacije = karakter;
		energija.Leveli = leveli.transform;
		energija.Top_Interfejs = top.transform;
		energija.novcici_nagrada = novcici.transform;
		energija.partikli_spavanje = top.partikli_spavanja;
		energija.Bottom_interfejs_spavaca = top.Sobe_bottom_interfejs[3].transform;

		menadzer._Dress_up_Glavna = meniji;
		meniji._Menadzer_Podataka = menadzer;
		top._MenadzerPodataka = menadzer.gameObject;
		menadzer.niz_tekstova_za_balans_novcica = new TextMesh[] { Komponenta<TextMesh>(top.dugme_shop, "Novcici"), Komponenta<TextMesh>(prodavnica.dugme_novcici, "Novcici") };
		novcici.MenadzerPodataka = menadzer.gameObject;

		// The room titles are texts 112 to 115 of the language files; the others take static strings.
		spisak.tekstovi = new Spisak_Tekstova.Tekstovi[4];
		for (int s = 0; s < 4; s++)
		{
			spisak.tekstovi[s] = new Spisak_Tekstova.Tekstovi();
			spisak.tekstovi[s].transform_teksta = Komponenta<Transform>(top.Sobe[s].transform, "Tabla_gore/Tabla/Naslov");
			spisak.tekstovi[s].redni_broj_u_xml_u = 112 + s;
		}
		spisak.textovi_koji_se_citaju_iz_statickih_stringova = new TextMesh[] { prodavnica.text_naslov_kategorije, leveli.nivo_level_progress, leveli.nivo_level_progress_2, meniji.naslov_kategorije };
	}
}
