// Scene 1: the photo screen (child 0 of the photo holder), the name dialog and the name plate in the
// living room, the try-these and too-tired dialogs, the update banner and the video recording button.
// Dialogs sit at z -5 with a full-screen collider, their buttons at -5.5.
using UnityEngine;
using static Gradnja;

public static partial class Sceneri
{
	// The photo screen: child 0 the title board, the shown picture and the one sliding in (each a
	// quad with its material and a frame), the buttons at the bottom (delete and the three shares,
	// each with child 1 holding its pressed and normal look), next, previous and close.
	static void Fotografije(HolderSlikanjeSkripta slikanje)
	{
		GameObject g = Skriven("Slikanje", slikanje.transform);
		ZadnjiEkranSkripta foto = g.AddComponent<ZadnjiEkranSkripta>();
		Tabla<Skriptica_za_tablu>(Novi("Pozadina_Title", g.transform, 0f, 3.6f).transform);
		foto.Slika_Sve = Fotografija("Slika_Sve", g.transform, 0f, out foto.slika, out foto.tabla, out foto.mat_slike);
		foto.Slika_Sve_pom = Fotografija("Slika_Sve_pom", g.transform, 100f, out foto.slika_pom, out foto.tabla_pom, out foto.mat_slike_pom);
		Transform d = Novi("Dugmici", g.transform, 0f, 0f, -4.6f).transform;
		foto.dugme_prethodna_slika = Dugme("dugme_prethodna_slika", d, -2.3f, -2.5f);
		foto.dugme_sledeca_slika = Dugme("dugme_sledeca_slika", d, 2.3f, -2.5f);
		foto.dugme_close = Dugme("dugme_close", d, 2.3f, 3f);
		foto.dugme_delete = DugmeSaIzgledom("dugme_delete", d);
		foto.dugme_share = DugmeSaIzgledom("dugme_share", d);
		foto.dugme_share_twit = DugmeSaIzgledom("dugme_share_twit", d);
		foto.dugme_share_insta = DugmeSaIzgledom("dugme_share_insta", d);
		foto.dugmici = new Transform[] { foto.dugme_delete, foto.dugme_share, foto.dugme_share_twit, foto.dugme_share_insta };
		foto.kolajder = Novi("Kolajder", g.transform);
		foto.Privremeno_Iskljuci = new GameObject[] { foto.Slika_Sve.gameObject, d.gameObject };
		foto.TopInterfejs = top.gameObject;
		foto.predefinisanaTekstura = new Texture2D(Screen.width, Screen.width / 2);
		slikanje.Slikanje_Skripta = g;

		// The slides: the shown picture goes out to one side while the other comes in from the other.
		Animation.Define("slika_na_levo", 0.5f).Move(new Vector3(0f, 0f, -4.5f), new Vector3(-8f, 0f, -4.5f));
		Animation.Define("slika_s_desna", 0.5f).Move(new Vector3(8f, 0f, -4.5f), new Vector3(0f, 0f, -4.5f));
		Animation.Define("slika_na_desno", 0.5f).Move(new Vector3(0f, 0f, -4.5f), new Vector3(8f, 0f, -4.5f));
		Animation.Define("slika_s_leva", 0.5f).Move(new Vector3(-8f, 0f, -4.5f), new Vector3(0f, 0f, -4.5f));
	}

	static Transform Fotografija(string ime, Transform roditelj, float x, out GameObject slika, out GameObject okvir, out Material mat)
	{
		Transform t = Novi(ime, roditelj, x, 0f, -4.5f).transform;
		Animacija(t.gameObject, "slika_na_levo", "slika_s_desna", "slika_na_desno", "slika_s_leva");
		slika = Novi("Slika", t);
		mat = new Material("mat_" + ime);
		slika.AddComponent<MeshRenderer>().material = mat;
		okvir = Slika("Okvir", t).gameObject;
		return t;
	}

	static Transform DugmeSaIzgledom(string ime, Transform roditelj)
	{
		Transform t = Dugme(ime, roditelj, 0f, -4f);
		Novi("Slicica", t);
		Transform izgled = Novi("Izgled", t).transform;
		Skriven("Pritisnuto", izgled);
		Novi("Normalno", izgled);
		return t;
	}

	// The name dialog under a holder of its own at z -5 (it moves itself up by local position while
	// the keyboard is open, and it has no Close for Back), then the try-these dialog it opens.
	static void ImeLjubimca(Transform dijalozi)
	{
		GameObject g = Skriven("Name_Your_Pet_Dijalog", Novi("Dijalog_Ime", null, 0f, 0f, -5f).transform);
		Kolajder(g, 5.7f, 10f);
		Upis_Imena upis = Novi("Upis_Imena", g.transform).AddComponent<Upis_Imena>();
		upis.ime_karaktera_tekst = Tekst("Ime", upis.transform, 0f, 0.5f);
		upis.Kursor = Skriven("Kursor", upis.transform, 0f, 0.5f);
		upis.dugme_edit = Dugme("dugme_edit", upis.transform, 0f, -0.7f, -0.5f);
		upis.dugme_later = Dugme("dugme_later", upis.transform, 0f, -2f, -0.5f);
		upis.dugme_close = Dugme("dugme_close", upis.transform, 2f, 2f, -0.5f);
		upis.TopInterfejs = top.transform;
		top.Name_Your_Pet_Dijalog = g;

		g = Dijalog("TryThese_Dijalog", dijalozi);
		TryTheseDijalog probaj = g.AddComponent<TryTheseDijalog>();
		// Its child 1 holds the pressed and normal look and a third part that a press shows.
		probaj.Dugme_Quit = DugmeSaIzgledom("Dugme_Quit", g.transform);
		probaj.Dugme_Quit.localPosition = new Vector3(0f, -2f, -0.5f);
		Novi("Senka", probaj.Dugme_Quit.GetChild(1));
		probaj.Top_Interfejs = top.transform;
		upis.Try_these_dijalog = g;

		// Later renames: the name plate in the living room, tapped to open the keyboard.
		GameObject ploca = Novi("Ime_Ljubimca", top.Sobe[0].transform, 0f, 1.9f, -2f);
		Kolajder(ploca, 2.4f, 0.6f);
		Upis_Imena_2 ime = ploca.AddComponent<Upis_Imena_2>();
		ime.ime_karaktera_tekst = Tekst("Ime", ploca.transform);
		ime.Kursor = Skriven("Kursor", ploca.transform);
	}

	// Too tired to play: drink an energy potion, buy one, go to bed, or close.
	static void Umoran(Transform dijalozi)
	{
		GameObject g = Dijalog("TooTiredToPlay_Dijalog", dijalozi);
		TooTiredToPlayDijalog umoran = g.AddComponent<TooTiredToPlayDijalog>();
		umoran.dugme_energy = Dugme("dugme_energy", g.transform, -1.2f, -1f, -0.5f);
		umoran.kolicina_napitaka = Tekst("kolicina_napitaka", umoran.dugme_energy, 0f, -0.5f);
		umoran.dugme_spavaca = Dugme("dugme_spavaca", g.transform, 1.2f, -1f, -0.5f);
		umoran.dugme_close = Dugme("dugme_close", g.transform, 2f, 2f, -0.5f);
		umoran.Kontroler_Energije = energija.transform;
		umoran.LeveliGlavna = leveli.gameObject;
		umoran.Top_Interfejs = top.transform;
		umoran.Ekran_Grad = prodavnica.gameObject;
		Komponenta<Mini_Games_Ekran>(fullScreen, "Mini_Games").Dijalog_too_tired_to_play = g;
	}

	// The update banner (a root of its own: the Back key must not take it for an open dialog) and the
	// video recording: its script, the record icon on the top bar's button, and the plugin's object.
	static void BanerISnimanje()
	{
		GameObject g = Novi("UpdateBanner", null, 0f, 0f, -5f);
		g.AddComponent<UpdateBanner>();
		GameObject baner = Skriven("UpdateAvailableBanner", g.transform, 0f, 2.5f);
		Kolajder(baner, 5.7f, 2f);
		Animacija(baner, "spusti_baner_update");
		UpdateAvailableBanner b = baner.AddComponent<UpdateAvailableBanner>();
		b.DugmeInstall = Dugme("DugmeInstall", baner.transform, -1f, -0.5f, -0.5f);
		b.DugmeQuit = Dugme("DugmeQuit", baner.transform, 1f, -0.5f, -0.5f);
		komunikacija.UpdateBanner = g.transform;

		KamcordKontrola snimanje = Novi("KamcordSkripta", null).AddComponent<KamcordKontrola>();
		snimanje.recordIco = Novi("Ikonica_snimanja", top.dugme_kamcord).AddComponent<Animator>();
		top.dugme_kamcord.gameObject.AddComponent<KamcordIconDugme>().KamcordSkripta = snimanje.gameObject;
		top.KamcordSkripta = snimanje.gameObject;
		Novi("EveryplayTest", null).AddComponent<EveryplayTest>();
	}
}
