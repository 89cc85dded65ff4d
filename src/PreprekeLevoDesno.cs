using UnityEngine;
using System.Collections;
using System.Collections.Generic;


/// <summary>
/// Plays show and hide animations on the spike objects of each side, in a random order.
/// </summary>
public class PreprekeLevoDesno : MonoBehaviour {

	/// <summary>
	/// These starting orders apply until the first shuffle overwrites them; every array has 11
	/// entries, so each side needs at most 11 spikes.
	/// </summary>
	private static int[] nizindekasaDesno = {0, 6, 2, 5, 1, 3, 4, 7, 8, 9, 10};
	private static int[] nizindekasaLevo = {5, 0, 4, 2, 6, 1, 3, 7, 8, 9, 10};
	private static int[] nizindekasaDuel = {3, 1 ,2, 0, 6, 5, 4, 7, 8, 9, 10};
	public GameObject[] preprekeDesno = null;
	public GameObject[] preprekeLevo = null;
	/// <summary>
	/// Static, so it is shared across instances.
	/// </summary>
	private static int prviIndeks = 0;
	int brojPreprekaDesno;
	int brojPreprekaLevo;
	// da se obrisu u duelu
	public static int[] prepreke = new int[11] ;
	
	/// <summary>
	/// The list stays empty after each shuffle, because every index that is added is removed again.
	/// </summary>
	ArrayList lista = new ArrayList();
	
	void Start () 
	{
	}

	//--------------------------------------------------
	// za prikaz prepreka u duelu na levoj desnoj strani
	//--------------------------------------------------
	private void NapraviNizZaDuel()
	{
		// probaj da popunis listu zbog remove
		for (int i = 0; i < preprekeDesno.Length; i++) 
		{
			lista.Add(i);
		}
		
		// popuni niz koji sadrzi indeksa prepreka
		for (int i = 0; i < preprekeDesno.Length; i++)
		{
			// popuni niz
			int brojac = Random.Range(0, lista.Count);
			// Picks an element from the remaining list and removes it, so the result is a
			// permutation with no duplicates.
			nizindekasaDuel[i] = (int)lista[brojac];
			// izbaci taj iz liste da opet ne bude isti
			lista.RemoveAt(brojac);
		}
		
		//resetuj vrednost prviIndeks
		prviIndeks = 0;
	}

	void Nuluj_Niz()
	{
		for (int i = 0; i < prepreke.Length; i++) 
		{
			prepreke[i] = 0;
		}
	}
	void PrikaziPreprekuLevoiDesno()
	{
		prviIndeks = 0;
		for (int i = 0; i < brojPreprekaDesno; i++)
		{
			// uzmi jedan pa ga baci na kraj
			preprekeDesno[nizindekasaDuel[prviIndeks]].GetComponent<Animation>().Play("prepreka");
			preprekeLevo[nizindekasaDuel[prviIndeks]].GetComponent<Animation>().Play("preprekaLevo");
			prepreke[nizindekasaDuel[prviIndeks]] = 1;
			prviIndeks++;
		}
	}
	
	void UgasiPreprekeLevoiDesno()
	{
		prviIndeks = 0;
		for (int i = 0; i < brojPreprekaDesno; i++)
		{
			// uzmi jedan pa ga baci na kraj
			preprekeDesno[nizindekasaDuel[prviIndeks]].GetComponent<Animation>().Play("preprekaNazad");
			preprekeLevo[nizindekasaDuel[prviIndeks]].GetComponent<Animation>().Play("preprekaLevoNazad");
			prviIndeks ++;
		}
		// kreiraj niz za duel
		NapraviNizZaDuel();
	}

	//---------------------------------------------------
	// sve u vezi sa normalnom igrom
	//---------------------------------------------------
	// desna strana

	void NapraviNizDesno()
	{
		// probaj da popunis listu zbog remove
		for (int i = 0; i < preprekeDesno.Length; i++) 
		{
			lista.Add(i);
		}
		
		// popuni niz koji sadrzi indeksa prepreka
		for (int i = 0; i < preprekeDesno.Length; i++)
		{
			// popuni niz
			int brojac = Random.Range(0, lista.Count);
			nizindekasaDesno[i] = (int)lista[brojac];
			// izbaci taj iz liste da opet ne bude isti
			lista.RemoveAt(brojac);
		}
		
		//resetuj vrednost prviIndeks
		prviIndeks = 0;
	}

	// leva strana
	void NapraviNizLevo()
	{
		// probaj da popunis listu zbog remove
		for (int i = 0; i < preprekeLevo.Length; i++) 
		{
			lista.Add(i);
		}
		
		// popuni niz koji sadrzi indeksa prepreka
		for (int i = 0; i < preprekeLevo.Length; i++)
		{
			// popuni niz
			int brojac = Random.Range(0, lista.Count);
			nizindekasaLevo[i] = (int)lista[brojac];
			// izbaci taj iz liste da opet ne bude isti
			lista.RemoveAt(brojac);
		}
	}

	// desna strana
	void PrikaziPreprekuDesno()
	{
		prviIndeks = 0;
		for (int i = 0; i < brojPreprekaDesno; i++)
		{
			// uzmi jedan pa ga baci na kraj
			preprekeDesno[nizindekasaDesno[prviIndeks]].GetComponent<Animation>().Play("prepreka");
			prviIndeks ++;
		}
	}

	void UgasiPreprekeDesno()
	{
		prviIndeks = 0;
		for (int i = 0; i < brojPreprekaDesno; i++)
		{
			// uzmi jedan pa ga baci na kraj
			preprekeDesno[nizindekasaDesno[prviIndeks]].GetComponent<Animation>().Play("preprekaNazad");
			prviIndeks ++;
		}
	}


	void PrikaziPreprekuLevo()
	{
		prviIndeks = 0;
		for (int i = 0; i < brojPreprekaLevo; i++)
		{
			// uzmi jedan pa ga baci na kraj
			preprekeLevo[nizindekasaLevo[prviIndeks]].GetComponent<Animation>().Play("preprekaLevo");
			prviIndeks++;
		}
	}
	
	void UgasiPreprekeLevo()
	{
		prviIndeks = 0;
		for (int i = 0; i < brojPreprekaLevo; i++)
		{
			// uzmi jedan pa ga baci na kraj
			preprekeLevo[nizindekasaLevo[prviIndeks]].GetComponent<Animation>().Play("preprekaLevoNazad");
			prviIndeks ++;
		}
	}

	// desno
	public void kolikoPreprekaDesno(int broj)
	{
		// Before the right side is shown, the left side hides using the count from its previous
		// shuffle; the new spikes appear 0.15 s later.
		brojPreprekaDesno = broj;
		NapraviNizDesno();
		UgasiPreprekeLevo();
		StartCoroutine(PDesno());
	}

	IEnumerator PrikaziPrepreke()
	{
		// sacekaj par ms
		yield return new WaitForSeconds(0.2f);
		
		// prikazi prepreke
		PrikaziPreprekuLevoiDesno();
	}
	
	IEnumerator UgasiPrepreke()
	{
		// sacekaj par ms
		yield return new WaitForSeconds(0.2f);

		// ugasi prepreke;
		UgasiPreprekeLevoiDesno();
	}
	
	// levo
	public void kolikoPreprekaLevo(int broj)
	{
		brojPreprekaLevo = broj;
		NapraviNizLevo();
		UgasiPreprekeDesno();
		StartCoroutine(PLevo());
	}
	
	IEnumerator PLevo()
	{
		// sacekaj par ms
		yield return new WaitForSeconds(0.15f);
		// prikazi prepreke
		PrikaziPreprekuLevo();
	}
	
	IEnumerator PDesno()
	{
		// sacekaj par ms
		yield return new WaitForSeconds(0.15f);
		// prikazi prepreke
		PrikaziPreprekuDesno();
	}
	
	void Update () 
	{
	}
}
