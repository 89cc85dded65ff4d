using UnityEngine;
using System.Collections;

public class PustajZombije : MonoBehaviour {

	public Transform obicniHolder;			
	
	float sirinaLevo;
	float sirinaDesno;
	float razmak;
	float brzinaPadanja;	
	public float timer;
	int max;
	int min;

	int[] pomocniNiz;
	bool stani;
	// pauza pred treci krug, krugovi je ne brisu
	bool staniKrug;

	bool DvaURedu;

	public static bool drugiKrug = false;
	public static bool treciKrug;

	bool jednom = true;
	bool jednomDrugiKrug = true;


	void Start () {
	
		// The static flags are reset here because statics keep their values across a scene reload
		// on restart.
		DvaURedu = false;
		drugiKrug = false;
		treciKrug = false;

		// koristim glavnu kameru za pozicioniranje kordinata zombija
		sirinaLevo = Camera.main.ScreenToWorldPoint(new Vector3(0,0)).x;
		sirinaDesno = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width,0)).x;
		// algoritamom racunam razmak medju zombijima na osnovu deziganog ekrana
		razmak = (sirinaDesno - sirinaLevo)/5;
		brzinaPadanja = 0.85f;
		max = 15;
	
		// pocetak bacanja zombija
		Invoke("Baci", brzinaPadanja);
	
	}

	/// <summary>
	/// Runs in scaled time: after 128 s of wave timing it stops drops for 4 s, then swaps drugiKrug
	/// for treciKrug.
	/// </summary>
	IEnumerator TreciKrug()
	{
		yield return new WaitForSeconds(128f);
		staniKrug = true;
		yield return new WaitForSeconds(4f);
		staniKrug = false;
		drugiKrug = false;
		treciKrug = true;
	}
	

	/// <summary>
	/// Reschedules itself with Invoke, so the delay until the next drop is whatever brzinaPadanja
	/// the current wave set, e.g. 0.65 s in wave two.
	/// </summary>
	void Baci()
	{				
		// vreme prvi krug zombija
		if (timer < 8)
		{ 
			DvaURedu = true;
			stani = false;
			brzinaPadanja = 0.8f;
			min = 0;
			max = 15;
		}
		// vreme drugi krug zombija
		else if (timer > 10 && timer < 16) 
		{
			DvaURedu = false;
			stani = false;			
			brzinaPadanja = 0.65f;
			min = 15;
			max = 25;
		}
		// vreme treci krug zombija
		else if (timer > 17 && timer < 26)
		{					
			DvaURedu = true;
			stani = false;			
			brzinaPadanja = 0.6f;
			min = 25;
			max = 40;
		}
		// vreme cetvrti krug zombija
		else if (timer > 28  && timer < 35) 
		{
			DvaURedu = false;
			stani = false;			
			brzinaPadanja = 0.65f;
			min = 40;
			max = 50;
		}
		// vreme peti krug zombija
		else if (timer > 37 && timer < 47) 
		{
			DvaURedu = true;
			stani = false;			
			// Once drugiKrug or treciKrug is set, waves five and six drop at 0.4 s instead of 0.5
			// s or 0.45 s.
			if (!drugiKrug && !treciKrug)			
				brzinaPadanja = 0.5f;
			else 
				brzinaPadanja = 0.4f;
			min = 50;
			max = 70;
		}
		// vreme sesti krug zombija
		else if (timer > 50 && timer < 63) 
		{
			DvaURedu = true;
			stani = false;
			if (!drugiKrug && !treciKrug)		
				brzinaPadanja = 0.45f;
			else 
				brzinaPadanja = 0.4f;
			// min 65 is below the previous wave's max of 70, so the index ranges of waves five and
			// six overlap.
			min = 65;
			max = 84;
			// jednom is never reset, so TreciKrug starts only once per scene load.
			if (jednom)
			{
				jednom = false;
				StartCoroutine("TreciKrug");
			}
		}
		else 
			stani = true;

		
		// ako se nista ne desava nastavljam bacanje zombija
		// ovaj deo je za dva reda
		if (!stani && !staniKrug)
		{
			if (DvaURedu)
			{
				// The ten patterns each take a 20-wide slice of 0..199; the last test uses 201
				// only as an upper bound that every value already passes.
				int izbor = Random.Range(0,200);
				if (izbor < 20)
				{																		
					Pokreni(6);
				}
				else if (izbor < 40) 
				{					
					Pokreni(7);
				}
				else if (izbor < 60)
				{									
					Pokreni(8);
				}
				else if (izbor < 80) 
				{					
					Pokreni(9);
				}
				else if (izbor < 100) 
				{					
					Pokreni(10);
				}
				else if (izbor < 120) 
				{					
					Pokreni(11);
				}
				else if (izbor < 140) 
				{					
					Pokreni(12);
				}
				else if (izbor < 160)  
				{					
					Pokreni(13);
				}
				else if (izbor < 180) 
				{								
					Pokreni(14);
				}
				else if (izbor < 201) 
				{					
					Pokreni(15);
				}					
			}
			//  ovaj deo je za jedan red
			else 
			{
				// Five lanes each get a 20-wide slice of 0..99, so every single-lane pattern is
				// equally likely.
				int izbor = Random.Range(0,100);
				if (izbor < 20)
				{					
					Pokreni(1);
				}
				else if (izbor < 40) 
				{					
					Pokreni(2);
				}
				else if (izbor < 60) 
				{					
					Pokreni(3);
				}
				else if (izbor < 80) 
				{					
					Pokreni(4);
				}
				else if (izbor < 101) 
				{					
					Pokreni(5);
				}					
			}
		}

		// Once the game has ended, the chain of Invoke calls stops and is not restarted in this
		// class.
		if (glavnaKontrola.KrajIgre == true)
		{
			CancelInvoke("Baci");
		}
		else
		{			
			Invoke("Baci", brzinaPadanja);
		}
	
	}



	/// <summary>
	/// Patterns 1-5 place one zombie in lane arg; patterns 6-15 place two zombies in a fixed pair
	/// of lanes, each picked independently from the same inactive list.
	/// </summary>
	void Pokreni(int arg)
	{
		// uzimam broj neaktivnih zombija i smestam ih u pomocni niz
		int brojac = 0;

		// uzimam broj neaktivnih
		for (int i=min; i<max; i++)
		{
			// Only the wave's children min..max-1 are scanned, so obicniHolder needs at least max
			// children (84 in the last wave) or GetChild throws.
			if (!obicniHolder.GetChild(i).gameObject.activeInHierarchy)
			{
				brojac++;
			}
		}
		// svi zombiji ovog kruga su vec aktivni
		if (brojac == 0)
			return;
		
		// taj broj je uslov za velicinu niza
		pomocniNiz = new int[brojac];
		int it = 0;
		// punim pomocni niz brojevima koji dobivam na osnovu broja neaktivnih zombija
		for (int i=min; i<max; i++)
		{
			if (!obicniHolder.GetChild(i).gameObject.activeInHierarchy)
			{
				pomocniNiz[it] = i;
				it++;
			}
		}


		// obican zombi po stazi
		// na osnovu pomocnog niza uzimam elemente za pozicioniranje zombija
		// ako je zombi vec aktivan preskacem ga
		if (arg == 1)
		{			
			// Random.Range(int,int) excludes the upper bound, so broj is a position in pomocniNiz,
			// which holds the inactive children of min..max-1.
			int broj = Random.Range(0,pomocniNiz.Length);						

			if (!obicniHolder.GetChild(pomocniNiz[broj]).gameObject.activeInHierarchy)
			{
				// Pozicioniram i aktiviram uzetog zombija
				obicniHolder.GetChild(pomocniNiz[broj]).position = new Vector3(sirinaLevo+(razmak/2)+(arg-1)*razmak,obicniHolder.position.y,obicniHolder.position.z);					
				obicniHolder.GetChild(pomocniNiz[broj]).gameObject.SetActive(true);					
			}					
		}
		// obican zombi po stazi
		else if (arg == 2)
		{			
			int broj = Random.Range(0,pomocniNiz.Length);

			if (!obicniHolder.GetChild(pomocniNiz[broj]).gameObject.activeInHierarchy)
			{
				obicniHolder.GetChild(pomocniNiz[broj]).position = new Vector3(sirinaLevo+(razmak/2)+(arg-1)*razmak,obicniHolder.position.y,obicniHolder.position.z);					
				obicniHolder.GetChild(pomocniNiz[broj]).gameObject.SetActive(true);					
			}					
		}
		// obican zombi po stazi
		else if (arg == 3)
		{			
			int broj = Random.Range(0,pomocniNiz.Length);

			if (!obicniHolder.GetChild(pomocniNiz[broj]).gameObject.activeInHierarchy)
			{
				obicniHolder.GetChild(pomocniNiz[broj]).position = new Vector3(sirinaLevo+(razmak/2)+(arg-1)*razmak,obicniHolder.position.y,obicniHolder.position.z);			
				obicniHolder.GetChild(pomocniNiz[broj]).gameObject.SetActive(true);					
			}					
		}
		// obican zombi po stazi
		else if (arg == 4)
		{			
			int broj = Random.Range(0,pomocniNiz.Length);

			if (!obicniHolder.GetChild(pomocniNiz[broj]).gameObject.activeInHierarchy)
			{
				obicniHolder.GetChild(pomocniNiz[broj]).position = new Vector3(sirinaLevo+(razmak/2)+(arg-1)*razmak,obicniHolder.position.y,obicniHolder.position.z);				
				obicniHolder.GetChild(pomocniNiz[broj]).gameObject.SetActive(true);					
			}					
		}
		// obican zombi po stazi
		else if (arg == 5)
		{			
			int broj = Random.Range(0,pomocniNiz.Length);

			if (!obicniHolder.GetChild(pomocniNiz[broj]).gameObject.activeInHierarchy)
			{
				obicniHolder.GetChild(pomocniNiz[broj]).position = new Vector3(sirinaLevo+(razmak/2)+(arg-1)*razmak,obicniHolder.position.y,obicniHolder.position.z);				
				obicniHolder.GetChild(pomocniNiz[broj]).gameObject.SetActive(true);					
			}					
		}

		// ovaj deo pozicioniranja je za dva reda
		//svaki zombi u redu dobija svoje kordinate na osnovu pomocnog niza
		else if (arg == 6)
		{			
			
			int broj = Random.Range(0,pomocniNiz.Length);			
			if (!obicniHolder.GetChild(pomocniNiz[broj]).gameObject.activeInHierarchy)
			{
				obicniHolder.GetChild(pomocniNiz[broj]).position = new Vector3(sirinaLevo+(razmak/2)+(0)*razmak,obicniHolder.position.y,obicniHolder.position.z);					
				obicniHolder.GetChild(pomocniNiz[broj]).gameObject.SetActive(true);					
			}
			
			// broj2 can equal broj; the first zombie is already active by then, so the check below
			// skips it and only one lane gets a zombie.
			int broj2 = Random.Range(0,pomocniNiz.Length);			
			if (!obicniHolder.GetChild(pomocniNiz[broj2]).gameObject.activeInHierarchy)
			{
				obicniHolder.GetChild(pomocniNiz[broj2]).position = new Vector3(sirinaLevo+(razmak/2)+(1)*razmak,obicniHolder.position.y,obicniHolder.position.z);															
				obicniHolder.GetChild(pomocniNiz[broj2]).gameObject.SetActive(true);					
			}
		}
		// drugi zombi u redu dobija svoje kordinate na osnovu pomocnog niza
		else if (arg == 7)
		{			
			
			int broj = Random.Range(0,pomocniNiz.Length);			
			if (!obicniHolder.GetChild(pomocniNiz[broj]).gameObject.activeInHierarchy)
			{
				obicniHolder.GetChild(pomocniNiz[broj]).position = new Vector3(sirinaLevo+(razmak/2)+(1)*razmak,obicniHolder.position.y,obicniHolder.position.z);
				obicniHolder.GetChild(pomocniNiz[broj]).gameObject.SetActive(true);					
			}
			
			int broj2 = Random.Range(0,pomocniNiz.Length);			
			if (!obicniHolder.GetChild(pomocniNiz[broj2]).gameObject.activeInHierarchy )
			{
				obicniHolder.GetChild(pomocniNiz[broj2]).position = new Vector3(sirinaLevo+(razmak/2)+(2)*razmak,obicniHolder.position.y,obicniHolder.position.z);
				obicniHolder.GetChild(pomocniNiz[broj2]).gameObject.SetActive(true);					
			}
		}
		// obican zombi po stazi u drugom redu
		// dobija svoje pozicije na osnovu pomocnog niza
		else if (arg == 8)
		{			
			int broj = Random.Range(0,pomocniNiz.Length);			
			if (!obicniHolder.GetChild(pomocniNiz[broj]).gameObject.activeInHierarchy)
			{				
				obicniHolder.GetChild(pomocniNiz[broj]).position = new Vector3(sirinaLevo+(razmak/2)+(2)*razmak,obicniHolder.position.y,obicniHolder.position.z);
				obicniHolder.GetChild(pomocniNiz[broj]).gameObject.SetActive(true);					
			}

			int broj2 = Random.Range(0,pomocniNiz.Length);
			if (!obicniHolder.GetChild(pomocniNiz[broj2]).gameObject.activeInHierarchy)
			{
				obicniHolder.GetChild(pomocniNiz[broj2]).position = new Vector3(sirinaLevo+(razmak/2)+(3)*razmak,obicniHolder.position.y,obicniHolder.position.z);
				obicniHolder.GetChild(pomocniNiz[broj2]).gameObject.SetActive(true);					
			}
		}
		// obican zombi po stazi 
		// dobija svoje pozicije u nizu na osnovu pomocnog niza
		else if (arg == 9)
		{			
			int broj = Random.Range(0,pomocniNiz.Length);			
			if (!obicniHolder.GetChild(pomocniNiz[broj]).gameObject.activeInHierarchy)
			{
				obicniHolder.GetChild(pomocniNiz[broj]).position = new Vector3(sirinaLevo+(razmak/2)+(3)*razmak,obicniHolder.position.y,obicniHolder.position.z);
				obicniHolder.GetChild(pomocniNiz[broj]).gameObject.SetActive(true);					
			}

			int broj2 = Random.Range(0,pomocniNiz.Length);
			if (!obicniHolder.GetChild(pomocniNiz[broj2]).gameObject.activeInHierarchy)
			{
				obicniHolder.GetChild(pomocniNiz[broj2]).position = new Vector3(sirinaLevo+(razmak/2)+(4)*razmak,obicniHolder.position.y,obicniHolder.position.z);
				obicniHolder.GetChild(pomocniNiz[broj2]).gameObject.SetActive(true);					
			}
		}
		// obican zombi 
		// dobija svoje pozicije na osnovu pomocnog niza
		else if (arg == 10)
		{			
			int broj = Random.Range(0,pomocniNiz.Length);			
			if (!obicniHolder.GetChild(pomocniNiz[broj]).gameObject.activeInHierarchy)
			{
				obicniHolder.GetChild(pomocniNiz[broj]).position = new Vector3(sirinaLevo+(razmak/2)+(0)*razmak,obicniHolder.position.y,obicniHolder.position.z);
				obicniHolder.GetChild(pomocniNiz[broj]).gameObject.SetActive(true);					
			}

			int broj2 = Random.Range(0,pomocniNiz.Length);
			if (!obicniHolder.GetChild(pomocniNiz[broj2]).gameObject.activeInHierarchy)
			{
				obicniHolder.GetChild(pomocniNiz[broj2]).position = new Vector3(sirinaLevo+(razmak/2)+(4)*razmak,obicniHolder.position.y,obicniHolder.position.z);
				obicniHolder.GetChild(pomocniNiz[broj2]).gameObject.SetActive(true);					
			}
		}
		// obican zombi po stazi
		// dobija svoje pozicije u nizu na osnovu pomocnog niza
		else if (arg == 11)
		{			
			int broj = Random.Range(0,pomocniNiz.Length);			
			if (!obicniHolder.GetChild(pomocniNiz[broj]).gameObject.activeInHierarchy)
			{
				obicniHolder.GetChild(pomocniNiz[broj]).position = new Vector3(sirinaLevo+(razmak/2)+(1)*razmak,obicniHolder.position.y,obicniHolder.position.z);
				obicniHolder.GetChild(pomocniNiz[broj]).gameObject.SetActive(true);					
			}

			int broj2 = Random.Range(0,pomocniNiz.Length);
			if (!obicniHolder.GetChild(pomocniNiz[broj2]).gameObject.activeInHierarchy)
			{
				obicniHolder.GetChild(pomocniNiz[broj2]).position = new Vector3(sirinaLevo+(razmak/2)+(3)*razmak,obicniHolder.position.y,obicniHolder.position.z);
				obicniHolder.GetChild(pomocniNiz[broj2]).gameObject.SetActive(true);					
			}
		}
		// opste jednako kao i za gornje
		else if (arg == 12)
		{			
			int broj = Random.Range(0,pomocniNiz.Length);			
			if (!obicniHolder.GetChild(pomocniNiz[broj]).gameObject.activeInHierarchy)
			{
				obicniHolder.GetChild(pomocniNiz[broj]).position = new Vector3(sirinaLevo+(razmak/2)+(0)*razmak,obicniHolder.position.y,obicniHolder.position.z);
				obicniHolder.GetChild(pomocniNiz[broj]).gameObject.SetActive(true);					
			}

			int broj2 = Random.Range(0,pomocniNiz.Length);
			if (!obicniHolder.GetChild(pomocniNiz[broj2]).gameObject.activeInHierarchy)
			{
				obicniHolder.GetChild(pomocniNiz[broj2]).position = new Vector3(sirinaLevo+(razmak/2)+(3)*razmak,obicniHolder.position.y,obicniHolder.position.z);
				obicniHolder.GetChild(pomocniNiz[broj2]).gameObject.SetActive(true);					
			}
		}
		else if (arg == 13)
		{			
			int broj = Random.Range(0,pomocniNiz.Length);			
			if (!obicniHolder.GetChild(pomocniNiz[broj]).gameObject.activeInHierarchy)
			{
				obicniHolder.GetChild(pomocniNiz[broj]).position = new Vector3(sirinaLevo+(razmak/2)+(1)*razmak,obicniHolder.position.y,obicniHolder.position.z);
				obicniHolder.GetChild(pomocniNiz[broj]).gameObject.SetActive(true);					
			}

			int broj2 = Random.Range(0,pomocniNiz.Length);
			if (!obicniHolder.GetChild(pomocniNiz[broj2]).gameObject.activeInHierarchy)
			{
				obicniHolder.GetChild(pomocniNiz[broj2]).position = new Vector3(sirinaLevo+(razmak/2)+(4)*razmak,obicniHolder.position.y,obicniHolder.position.z);
				obicniHolder.GetChild(pomocniNiz[broj2]).gameObject.SetActive(true);					
			}
		}
		else if (arg == 14)
		{			
			int broj = Random.Range(0,pomocniNiz.Length);			
			if (!obicniHolder.GetChild(pomocniNiz[broj]).gameObject.activeInHierarchy)
			{
				obicniHolder.GetChild(pomocniNiz[broj]).position = new Vector3(sirinaLevo+(razmak/2)+(2)*razmak,obicniHolder.position.y,obicniHolder.position.z);
				obicniHolder.GetChild(pomocniNiz[broj]).gameObject.SetActive(true);					
			}

			int broj2 = Random.Range(0,pomocniNiz.Length);
			if (!obicniHolder.GetChild(pomocniNiz[broj2]).gameObject.activeInHierarchy)
			{
				obicniHolder.GetChild(pomocniNiz[broj2]).position = new Vector3(sirinaLevo+(razmak/2)+(4)* razmak,obicniHolder.position.y,obicniHolder.position.z);
				obicniHolder.GetChild(pomocniNiz[broj2]).gameObject.SetActive(true);					
			}
		}
		else if (arg == 15)
		{			
			int broj = Random.Range(0,pomocniNiz.Length);			
			if (!obicniHolder.GetChild(pomocniNiz[broj]).gameObject.activeInHierarchy)
			{
				obicniHolder.GetChild(pomocniNiz[broj]).position = new Vector3(sirinaLevo+(razmak/2)+(0)*razmak,obicniHolder.position.y,obicniHolder.position.z);
				obicniHolder.GetChild(pomocniNiz[broj]).gameObject.SetActive(true);					
			}

			int broj2 = Random.Range(0,pomocniNiz.Length);
			if (!obicniHolder.GetChild(pomocniNiz[broj2]).gameObject.activeInHierarchy)
			{
				obicniHolder.GetChild(pomocniNiz[broj2]).position = new Vector3(sirinaLevo+(razmak/2)+(2)*razmak,obicniHolder.position.y,obicniHolder.position.z);
				obicniHolder.GetChild(pomocniNiz[broj2]).gameObject.SetActive(true);					
			}
		}
	}

	void Update()
	{
		// brojac
		if (glavnaKontrola.KrajIgre == false && glavnaKontrola.upaljenaPauza == false)
		{
			// Stops counting while paused or after the game ends, so waves are timed by play time
			// only.
			timer += Time.deltaTime;
			// na ovaj nacin se nikad ne zavrsavaju krugovi zombija
			// kad se zavrse svi krugovi, krece se ispocetka
			// uz ubrzanje vremena za bacanje zombija
			if (timer > 67)
			{
				if (jednomDrugiKrug)
				{
					jednomDrugiKrug = false;
					drugiKrug = true;
				}
				timer = 0;
			}	
		}	
	}	

}
