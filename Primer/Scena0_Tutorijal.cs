// Scene 0, the first-run tutorial's own objects: the top bar with the four room buttons (their
// markers and meters), the rooms, the pet with Kontroler_Animacije_Karaktera_Tutorial,
// EnergyKontroler_Tutorial, the *_Tutorial bottom bars, bubbles, hands and the skip button.
// TopInterfejs_Tutorial is not used: Tutorial_main switches the rooms itself. The bars have no shop
// buttons and the living room no piano or mini-games buttons (the tutorial does not go there).
// Depth as in scene 1: rooms at z 1, the pet at 0, bottom bars at -1, the top bar and skip at -2.
using UnityEngine;
using static Gradnja;

public static partial class Sceneri
{
	static readonly string[] dugmiciTutorijala = { "Dugme_dnevna_soba", "Dugme_Kuhinja", "Dugme_Zdravlje", "Dugme_Spavaca_Soba" };

	static void Tutorijal(Tutorial_main tm)
	{
		EnergyKontroler_Tutorial ekt = Novi("EnergyKontroler_Tutorial", null).AddComponent<EnergyKontroler_Tutorial>();
		tm.Kontroler_Energije_Tutorial = ekt.transform;

		// The top bar, hidden until the first step; each room button is shown when its step comes.
		tm.Tabla_gore = Skriven("TopInterfejs", null, 0f, 0f, -2f);
		GameObject[] dugmici = new GameObject[4];
		tm.aktivni_dugmici = new GameObject[4];
		ekt.maske = new Transform[4];
		ekt.bar_ovi = new SpriteRenderer[4];
		for (int i = 0; i < 4; i++)
		{
			dugmici[i] = Ikonica(dugmiciTutorijala[i], tm.Tabla_gore.transform, i, tm.aktivni_dugmici, ekt.maske, ekt.bar_ovi).gameObject;
			dugmici[i].SetActive(false);
		}
		tm.Dugme_dnevna_soba = dugmici[0];
		tm.Dugme_Kuhinja = dugmici[1];
		tm.Dugme_Zdravlje = dugmici[2];
		tm.Dugme_Spavaca_Soba = dugmici[3];
		tm.skip_dugme = Dugme("skip_dugme", null, 2.3f, 3.4f, -2f);

		// The rooms; the living room is shown from the start.
		Transform sobe = Novi("Sobe", null, 0f, 0f, 1f).transform;
		tm.Dnevna_Soba = Soba(imenaSoba[0], sobe);
		tm.Kuhinja_Soba = Soba(imenaSoba[1], sobe);
		tm.Zdravlje_Soba = Soba(imenaSoba[2], sobe);
		tm.Spavaca_Soba = Soba(imenaSoba[3], sobe);
		tm.Dnevna_Soba.SetActive(true);

		// The pet: reactions indexed by the Animator value, 2 s, silent, back to idle.
		Transform lik = Novi("Karakter", null).transform;
		Kontroler_Animacije_Karaktera_Tutorial k = lik.gameObject.AddComponent<Kontroler_Animacije_Karaktera_Tutorial>();
		k.Karakter_anim = Telo(lik, out k.usta_poredjana_po_velicini);
		k.avatarAnimator = k.Karakter_anim.GetComponent<Animator>();
		k.partikli_hrane = lik.GetChild(1).GetComponent<ParticleSystem>();
		k.partikli_spavanje = lik.GetChild(2).gameObject;
		k.Tutorial_Main = tm.gameObject;
		k.niz_animacija = new Kontroler_Animacije_Karaktera_Tutorial.Animacija[40];
		for (int i = 0; i < 40; i++)
		{
			k.niz_animacija[i] = new Kontroler_Animacije_Karaktera_Tutorial.Animacija();
			k.niz_animacija[i].indeks_animacije = i;
			k.niz_animacija[i].trajanje_animacije = 2f;
		}
		ekt.Kontroler_Animacije = lik;
		ekt.strokavo_telo = new SpriteRenderer[] { Komponenta<SpriteRenderer>(k.Karakter_anim, "Prljavstina") };

		// Bubbles 0..7 (hello, hungry, feed me, dirty, let's play, sleepy, bedroom, wake) and hands
		// 0..7 (kitchen button, food, health button, sponge, living-room button, pet, bedroom
		// button, light); no colliders.
		Transform govor = Novi("Speech_Bubbles", null, -1.3f, 1.8f, -1.5f).transform;
		Transform ruke = Novi("Ruke", null, 0f, 0f, -1.5f).transform;
		tm.speech_bubbles = new GameObject[8];
		tm.Ruke = new GameObject[8];
		for (int i = 0; i < 8; i++)
		{
			tm.speech_bubbles[i] = Skriven("Oblacic_" + i, govor);
			tm.Ruke[i] = Skriven("Ruka_" + i, ruke);
		}
		tm.Set_name_ekran = Skriven("Set_name_ekran", null);
		tm.Partikli = Skriven("Partikli", null, 0f, 0f, -1.5f);

		// The bottom bars, hidden until their room opens.
		Transform barovi = Novi("Bottom_Interfejs", null).transform;
		GameObject g = Skriven("Bottom_Interfejs_Dnevna", barovi);
		g.AddComponent<Bot_interfejs_Dnevna_Tutorial>().klavir = Skriven("Klavir", g.transform);
		tm.Dnevna_Soba_Bottom_interfejs = g;

		g = Skriven("Bottom_Interfejs_Kuhinja", barovi);
		Namirnice(g.transform);
		Bot_interfejs_Kuhinja_Tutorial kuhinja = g.AddComponent<Bot_interfejs_Kuhinja_Tutorial>();
		kuhinja.dugme_prethodni_item = g.transform.Find("dugme_prethodni_item");
		kuhinja.dugme_item = g.transform.Find("dugme_item");
		kuhinja.dugme_sledeci_item = g.transform.Find("dugme_sledeci_item");
		kuhinja.tekst_ispod_namirnice = Komponenta<TextMesh>(g.transform, "tekst_ispod_namirnice");
		kuhinja.Namirnice_Holder = g.transform.Find("Namirnice_Holder");
		kuhinja.Energy_Kontroler_obj = ekt.transform;
		kuhinja.Karakter = lik;
		kuhinja.Tutorial_Main = tm.gameObject;
		tm.Kuhinja_Bottom_interfejs = g;

		g = Skriven("Bottom_Interfejs_Zdravlje", barovi);
		Napici(g.transform);
		Bot_interfejs_Zdravlje_Tutorial zdravlje = g.AddComponent<Bot_interfejs_Zdravlje_Tutorial>();
		zdravlje.dugme_prethodni_item = g.transform.Find("dugme_prethodni_item");
		zdravlje.dugme_item = g.transform.Find("dugme_item");
		zdravlje.dugme_sledeci_item = g.transform.Find("dugme_sledeci_item");
		zdravlje.tekst_ispod_napici = Komponenta<TextMesh>(g.transform, "tekst_ispod_napici");
		zdravlje.dugme_Sundjer = g.transform.Find("dugme_Sundjer");
		zdravlje.mehurici = g.transform.Find("Mehurici");
		zdravlje.napici_Holder = g.transform.Find("Napici_Holder");
		zdravlje.Kontroler_Energije = ekt.transform;
		zdravlje.Karakter = lik;
		zdravlje.Tutorial_main = tm.gameObject;
		tm.Zdravlje_Soba_Bottom_interfejs = g;

		g = Skriven("Bottom_Interfejs_Spavaca", barovi);
		Svetlo(g.transform);
		Bot_interfejs_Spavaca_Tutorial spavaca = g.AddComponent<Bot_interfejs_Spavaca_Tutorial>();
		spavaca.dugme_svetlo = g.transform.Find("dugme_svetlo");
		spavaca.dugme_radio = g.transform.Find("dugme_radio");
		spavaca.mrak = g.transform.Find("mrak").gameObject;
		spavaca.Karakter_Animacije = lik;
		spavaca.KontrolerEnergije = ekt.transform;
		spavaca.Tutorial_main = tm.gameObject;
		tm.Spavaca_Soba_Bottom_interfejs = g;
	}
}
