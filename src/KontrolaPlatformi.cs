using UnityEngine;

/// <summary>
/// The Jump level generator (Pudla.Kontrola). At start it lays out the first screen of platforms,
/// one of them under the player; on every Presao5Metra (each 5 units climbed) it fills the band
/// above the view through the holders' NamestiNaPoziciji. Every gap to the next solid platform stays
/// under the bounce height (13.7^2 / 2g: 9.6 at g = 9.81, 4.7 at g = 20), and moving, fake and
/// vanishing platforms mix in as the height grows. Platforms and the things on them that fall below
/// the view go back to their pools. The camera follows the player upward only; KrajIgre is the
/// camera's child, so it stays below the view.
/// </summary>
public class KontrolaPlatformi : MonoBehaviour {

	public Transform igrac;

	// holderi platformi
	public HolderObicnePlatforme Obicne;
	public HolderLevoDesnoPlatforme LevoDesno;
	public HolderLevoDesno2Platforme LevoDesno2;
	public HolderGoreDolePlatforme GoreDole;
	public HolderLaznePlatforme Lazne;
	public HolderLazne2 Lazne2;
	public HolderNestajajuceplatforme Nestajajuce;
	public HolderNestajuKadSkocis NestajuKadSkocis;

	Transform kamera;
	float Granica;
	float PolaVisine;

	// visina poslednje cvrste platforme
	float PoslednjaPlatforma;

	void Start () {

		// nova runda, koske se broje od nule
		SveKoske.BrojKoske = 0;

		kamera = Camera.main.transform;
		Granica = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, 0)).x;
		PolaVisine = kamera.position.y - Camera.main.ViewportToWorldPoint(new Vector3(0, 0, 0)).y;

		// prva platforma ispod igraca
		PoslednjaPlatforma = igrac.position.y - 1f;
		Obicne.NamestiNaPoziciji(new Vector3(igrac.position.x, PoslednjaPlatforma, 0), -1);

		// prvi ekran i jos jedan iznad njega
		Generisi(kamera.position.y + 3 * PolaVisine);
	}

	void LateUpdate()
	{
		// kamera ide samo na gore za igracem
		if (igrac.position.y > kamera.position.y)
		{
			kamera.position = new Vector3(kamera.position.x, igrac.position.y, kamera.position.z);
		}
	}

	/// <summary>
	/// Pudla calls this each time it climbs 5 units past the previous mark (prethodnaOznaka); the
	/// player is then at about prethodnaOznaka + 5, so the band is filled up to one screen above the
	/// top of the view.
	/// </summary>
	public void Presao5Metra(float prethodnaOznaka)
	{
		Recikliraj();

		Generisi(prethodnaOznaka + 5 + 3 * PolaVisine);
	}

	void Generisi(float doVisine)
	{
		while (PoslednjaPlatforma < doVisine)
		{
			// tezina raste sa visinom, puna na 250
			float tezina = Mathf.Clamp(PoslednjaPlatforma / 250f, 0f, 1f);

			// razmak do sledece cvrste je najvise 3.8, ispod visine skoka i kad je gravitacija -20 (4.7)
			float razmak = Random.Range(1f + 0.5f * tezina, 2f + 1.8f * tezina);

			// lazna izmedju dve cvrste, na nju se ne racuna
			if (Random.Range(0f, 1f) < 0.05f + 0.35f * tezina)
			{
				Vector3 lazna = new Vector3(NasumicnoX(), PoslednjaPlatforma + razmak / 2, 0);

				if (Random.Range(0, 2) == 0 && Slobodna(Lazne.transform))
				{
					Lazne.NamestiNaPoziciji(lazna, 0);
				}
				else if (Slobodna(Lazne2.transform))
				{
					Lazne2.NamestiNaPoziciji(lazna, 0);
				}
			}

			PoslednjaPlatforma += razmak;
			PostaviCvrstu(new Vector3(NasumicnoX(), PoslednjaPlatforma, 0), tezina);
		}
	}

	/// <summary>
	/// A platform the player can bounce on at least once. Special kinds take a share of 70 % at full
	/// difficulty; a kind whose pool is used up falls through to the next, and last to the ordinary
	/// ones.
	/// </summary>
	void PostaviCvrstu(Vector3 Pozicija, float tezina)
	{
		float izbor = Random.Range(0f, 100f);

		if (izbor < 20 * tezina && Slobodna(LevoDesno.transform))
		{
			LevoDesno.NamestiNaPoziciji(Pozicija, 0);
		}
		else if (izbor < 32 * tezina && Slobodna(GoreDole.transform))
		{
			GoreDole.NamestiNaPoziciji(Pozicija, 0);
		}
		else if (izbor < 44 * tezina && Slobodna(LevoDesno2.transform))
		{
			LevoDesno2.NamestiNaPoziciji(Pozicija, 0);
		}
		else if (izbor < 56 * tezina && Slobodna(NestajuKadSkocis.transform))
		{
			NestajuKadSkocis.NamestiNaPoziciji(Pozicija, 0);
		}
		else if (izbor < 70 * tezina && Slobodna(Nestajajuce.transform))
		{
			// pola njih nestane kad se skoci na njih (pomoc 1)
			Nestajajuce.NamestiNaPoziciji(Pozicija, Random.Range(0, 2));
		}
		else
		{
			Obicne.NamestiNaPoziciji(Pozicija, IzaberiPomoc(Pozicija.y, tezina));
		}
	}

	/// <summary>
	/// The pomoc code for an ordinary platform: -1 nothing, -2 spring, 0 anything, 21 + 9 a bone,
	/// 1..20 a chance roll (fewer means more often).
	/// </summary>
	int IzaberiPomoc(float visina, float tezina)
	{
		// prvi ekran je prazan
		if (visina < 10)
			return -1;

		int izbor = Random.Range(0, 100);

		if (izbor < 8)
			return -2;
		else if (izbor < 25)
			return 21 + 9;
		else if (izbor < 28)
			return 0;
		else if (izbor < 45)
			return 20 - (int)(8 * tezina);

		return -1;
	}

	float NasumicnoX()
	{
		return Random.Range(Granica + 0.6f, -Granica - 0.6f);
	}

	bool Slobodna(Transform holder)
	{
		for (int i = 0; i < holder.childCount; i++)
		{
			if (!holder.GetChild(i).gameObject.activeInHierarchy)
				return true;
		}
		return false;
	}

	/// <summary>
	/// Sends back to their pools the platforms, helpers, monsters and bones more than 1 unit below
	/// the view.
	/// </summary>
	void Recikliraj()
	{
		float dno = kamera.position.y - PolaVisine - 1f;

		VratiIspod(Obicne.transform, dno);
		VratiIspod(LevoDesno.transform, dno);
		VratiIspod(LevoDesno2.transform, dno);
		VratiIspod(GoreDole.transform, dno);
		VratiIspod(Lazne.transform, dno);
		VratiIspod(Lazne2.transform, dno);
		VratiIspod(Nestajajuce.transform, dno);
		VratiIspod(NestajuKadSkocis.transform, dno);

		// pomoci i monsteri, svaka vrsta u svom holderu
		Transform pomoci = Obicne.PomociIMonsteriHolder.transform;
		for (int i = 0; i < pomoci.childCount; i++)
		{
			VratiIspod(pomoci.GetChild(i), dno);
		}
	}

	void VratiIspod(Transform holder, float dno)
	{
		for (int i = 0; i < holder.childCount; i++)
		{
			if (holder.GetChild(i).gameObject.activeSelf && holder.GetChild(i).position.y < dno)
			{
				holder.GetChild(i).gameObject.SetActive(false);
			}
		}
	}
}
