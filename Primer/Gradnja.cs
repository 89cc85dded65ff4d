// Small helpers shared by the scene builders: named objects under a parent, the tapped objects with
// their box colliders, texts, placeholder sounds and clips, title boards, pools, child lookup and
// what every mini-game scene has.
using UnityEngine;

public static class Gradnja
{
	// A new object named ime under roditelj (null for a root) at the local position x, y, z.
	public static GameObject Novi(string ime, Transform roditelj, float x = 0f, float y = 0f, float z = 0f)
	{
		GameObject g = new GameObject(ime);
		g.transform.SetParent(roditelj, false);
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	// The same, inactive as the scene keeps it until a script shows it.
	public static GameObject Skriven(string ime, Transform roditelj, float x = 0f, float y = 0f, float z = 0f)
	{
		GameObject g = Novi(ime, roditelj, x, y, z);
		g.SetActive(false);
		return g;
	}

	// A thin box collider of the given size on the object.
	public static BoxCollider Kolajder(GameObject g, float sirina, float visina)
	{
		BoxCollider b = g.AddComponent<BoxCollider>();
		b.size = new Vector3(sirina, visina, 0.1f);
		return b;
	}

	// Something the player taps: an object with a box collider (0.7 x 0.7 unless told otherwise).
	public static Transform Dugme(string ime, Transform roditelj, float x, float y, float z = 0f, float sirina = 0.7f, float visina = 0.7f)
	{
		GameObject g = Novi(ime, roditelj, x, y, z);
		Kolajder(g, sirina, visina);
		return g.transform;
	}

	public static TextMesh Tekst(string ime, Transform roditelj, float x = 0f, float y = 0f, string tekst = "")
	{
		GameObject g = Novi(ime, roditelj, x, y);
		g.AddComponent<MeshRenderer>();
		TextMesh t = g.AddComponent<TextMesh>();
		t.text = tekst;
		return t;
	}

	public static SpriteRenderer Slika(string ime, Transform roditelj, float x = 0f, float y = 0f)
	{
		return Novi(ime, roditelj, x, y).AddComponent<SpriteRenderer>();
	}

	// An AudioSource with a silent clip of the given length.
	public static AudioSource Zvuk(GameObject g, float duzina = 1f, bool petlja = false)
	{
		AudioSource a = g.AddComponent<AudioSource>();
		a.clip = AudioClip.Placeholder(g.name, duzina);
		a.loop = petlja;
		return a;
	}

	// A legacy Animation that knows the named placeholder clips; the first one is its default.
	public static Animation Animacija(GameObject g, params string[] klipovi)
	{
		Animation a = g.AddComponent<Animation>();
		foreach (string k in klipovi)
		{
			a.AddClip(k);
		}
		return a;
	}

	// The orthographic main camera at (0, 0, -10): 5 units up and down from the centre.
	public static GameObject Kamera()
	{
		GameObject g = Novi("Main Camera", null, 0f, 0f, -10f);
		g.tag = "MainCamera";
		g.AddComponent<Camera>().orthographicSize = 5f;
		return g;
	}

	// A title board under roditelj (the code reads it as roditelj's child 0): the board script T and
	// its drop clips; child 0 holds the pictures, child 1 the title text.
	public static TextMesh Tabla<T>(Transform roditelj, string naslov = "") where T : Component
	{
		GameObject tabla = Novi("Tabla", roditelj);
		tabla.AddComponent<T>();
		Animacija(tabla, "TitleTablaNaDole", "TitleTablaNaGore");
		Novi("Slike", tabla.transform);
		return Tekst("Naslov", tabla.transform, 0f, 0f, naslov);
	}

	// The inactive template a pool copies: a picture that goes back to its pool (after trajanje s if set).
	public static GameObject Sablon(string ime, float trajanje = 0f)
	{
		GameObject g = Skriven(ime, null);
		g.AddComponent<SpriteRenderer>();
		PoolKapUMoru kap = g.AddComponent<PoolKapUMoru>();
		kap.vremenski_ograniceno = trajanje > 0f;
		kap.vreme_trajanja = trajanje;
		return g;
	}

	// A pool with no children of its own (PoolBoy takes every child for a free copy).
	public static PoolBoy Bazen(string ime, Transform roditelj, GameObject sablon)
	{
		PoolBoy bazen = Novi(ime, roditelj).AddComponent<PoolBoy>();
		bazen.prefab_objekta = sablon;
		return bazen;
	}

	// What every mini-game scene has: the camera (6.4 units up and down, 100 pixels a unit on the
	// 720x1280 screen), Komunikacija with the GooglePlay it reports scores to (neither is kept
	// across scenes), and the round counter the pet house charges the meters by (Flappy's
	// Kontrola counts its own rounds).
	public static GameObject MiniIgra()
	{
		GameObject kamera = Kamera();
		kamera.GetComponent<Camera>().orthographicSize = 6.4f;
		KomunikacijaBezPodesavanja();
		if (Application.loadedLevel != 2)
		{
			Novi("Brojac_Miini_Games", null).AddComponent<Brojac_Miini_Games>();
		}
		return kamera;
	}

	// Komunikacija with its GooglePlay in a scene that has no settings screen (scene 0 and the
	// mini-games): a hidden stand-in lets the autosave on pause run.
	public static Komunikacija KomunikacijaBezPodesavanja()
	{
		Komunikacija k = Novi("Komunikacija", null).AddComponent<Komunikacija>();
		k.GplaySkripta = Novi("GooglePlay", null).AddComponent<GPlaySkripta>().transform;
		k.SettingsEkran = Skriven("Settings", null);
		return k;
	}

	// The hidden loading bar that takes the player back to the pet house.
	public static GameObject Ucitavanje(Transform roditelj)
	{
		GameObject g = Skriven("Loader", roditelj);
		g.AddComponent<Loader>().loader_bar = Novi("loader_bar", g.transform).transform;
		return g;
	}

	// The sounds of a scene under g: one child with an AudioSource each, in the order the script
	// indexes them; the looped ones by index.
	public static AudioSource[] Zvukovi(GameObject g, int broj, params int[] petlje)
	{
		AudioSource[] zvuci = new AudioSource[broj];
		for (int i = 0; i < broj; i++)
		{
			zvuci[i] = Zvuk(Novi("Zvuk_" + i, g.transform), 1f, System.Array.IndexOf(petlje, i) >= 0);
		}
		return zvuci;
	}

	// The stars prefab that the scripts Instantiate: active itself under the hidden root prefabi, so
	// that only its copies (roots) play; other prefabs are kept the same way.
	public static GameObject Zvezdice(Transform prefabi)
	{
		GameObject g = Novi("Zvezdice", prefabi);
		g.AddComponent<KretanjeZvezdica>();
		return g;
	}

	// The pause menu of PauseScript (the mini-games use it): hidden, with its three buttons.
	public static GameObject MeniPauze(Transform roditelj, GameObject hud, GameObject loader, string ime = "PauzaMeni", float z = 5f)
	{
		GameObject meni = Skriven(ime, roditelj, 0f, 0f, z);
		PauseScript pauza = meni.AddComponent<PauseScript>();
		pauza.HUD = hud;
		pauza.Loader = loader;
		pauza.KlikZvuk = Zvuk(Novi("KlikZvuk", meni.transform));
		Dugme("Resume", meni.transform, 0f, 1.5f, 0f, 2.5f, 1f);
		Dugme("Restart", meni.transform, 0f, 0f, 0f, 2.5f, 1f);
		Dugme("Quit", meni.transform, 0f, -1.5f, 0f, 2.5f, 1f);
		return meni;
	}

	// The hidden game-over screen with KrajIgrice's buttons; the game adds its texts.
	public static KrajIgrice EkranKraja(Transform roditelj, int koja, GameObject loader, string ime = "KrajEkran", float z = 5f)
	{
		KrajIgrice kraj = Skriven(ime, roditelj, 0f, 0f, z).AddComponent<KrajIgrice>();
		kraj.KojaIgrica = koja;
		kraj.Loading_Ekran = loader;
		kraj.KlikZvuk = Zvuk(Novi("KlikZvuk", kraj.transform));
		Dugme("Dugme_Double_coins", kraj.transform, 0f, -1f, 0f, 2.5f, 1f);
		Dugme("Quit", kraj.transform, -1.5f, -2f, 0f, 1.2f, 1f);
		Dugme("LeaderBoardSve", kraj.transform, 0f, -2f, 0f, 1.2f, 1f);
		Dugme("Polje_More_Games", kraj.transform, 1.5f, -2f, 0f, 1.2f, 1f);
		return kraj;
	}

	// A component of the child at a '/'-separated path under t.
	public static T Komponenta<T>(Transform t, string putanja) where T : Component
	{
		return t.Find(putanja).GetComponent<T>();
	}
}
