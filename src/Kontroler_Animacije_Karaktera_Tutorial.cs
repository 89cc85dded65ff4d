using UnityEngine;
using System.Collections;

/// <summary>
/// The tutorial's copy of Kontroler_Animacije_Karaktera, on the tutorial pet in scene 0. It picks
/// the pet's pose from EnergyKontroler_Tutorial's flags and gives no coins, XP or ads. A tap on the
/// pet plays a reaction and tells Tutorial_main that the player has played with it (the play step
/// of the living room).
/// </summary>
public class Kontroler_Animacije_Karaktera_Tutorial : MonoBehaviour {
	
	[System.Serializable]
	public class Animacija
	{
		public int indeks_animacije;
		public float trajanje_animacije;
		public bool ima_zvuk;
		public int broj_zvuka;
		public float kashnjenje_zvuka;
		public bool vraca_se_u_idle = true;
	}

	//Telo karaktera sa kolajderom, dete 0
	public Transform Karakter_anim;
	public GameObject Tutorial_Main;

	/// <summary>
	/// Indexed by the Animator value, so it needs at least 40 entries.
	/// </summary>
	public Animacija[] niz_animacija;
	
	bool Glava;

	private int[] indeksi_animacija = {3,4,5,6,16,17,18,19,20,21,22,35,36,37,38,39};

	public Animator avatarAnimator;

	public bool dozvoljeno_pustanje_animacija = true;

	bool unutar_korutine;

	public ParticleSystem partikli_hrane;
	public Transform[] usta_poredjana_po_velicini;
	public GameObject partikli_spavanje;

	void Pusti_random_animaciju()
	{
		// Blocks further taps until the reaction returns to idle.
		dozvoljeno_pustanje_animacija = false;

		int index=0;

		//Da li je na glavu ili stomak
		if(Glava == true)
		{
			index = indeksi_animacija[Random.Range(0,4)];
		}
		else
		{
			index = indeksi_animacija[Random.Range(5,indeksi_animacija.Length)];
		}
		Debug.Log("Indeks animacije koja treba da se pusti je: "+index);
		StartCoroutine ("Cekaj_pa_dozvoli_anim", index);

		//Igrao se sa karakterom - korak dnevne sobe u tutorijalu
		Tutorial_Main.SendMessage ("Poigrao_se");
	}

	/// <summary>
	/// Runs one reaction, then returns to the mood pose. Started and stopped by its string name.
	/// </summary>
	IEnumerator Cekaj_pa_dozvoli_anim(int indeks_animacije)
	{
		unutar_korutine = true;
		//Idle animacija maltene 
		avatarAnimator.SetInteger ("IndeksAnim", 0);
		yield return new WaitForSeconds (0.04f);
		avatarAnimator.SetInteger ("IndeksAnim", indeks_animacije);

		//Pusti zvuk
		if (niz_animacija[indeks_animacije].ima_zvuk)
		{
			if(niz_animacija[indeks_animacije].kashnjenje_zvuka>0)
			{
				yield return new WaitForSeconds(niz_animacija[indeks_animacije].kashnjenje_zvuka);
			}
			Zvuci.mZvuci.Pusti_Zvuk_Po_Indeksu(niz_animacija[indeks_animacije].broj_zvuka);
		}

		yield return new WaitForSeconds (niz_animacija[indeks_animacije].trajanje_animacije - niz_animacija[indeks_animacije].kashnjenje_zvuka);

		Deaktiviraj_partikle_hrane ();

		unutar_korutine = false;
		if (niz_animacija [indeks_animacije].vraca_se_u_idle == true) 
		{
			dozvoljeno_pustanje_animacija = true;
			Pusti_Default_Animaciju ();
		}
	}

	#region OSNOVNE ANIMACIJE
	/// <summary>
	/// Acts only when prekini_trenutnu is true and the index is not 0.
	/// </summary>
	public void Pusti_animaciju(int indeks_animacije, bool prekini_trenutnu)
	{
		if(prekini_trenutnu == true&&indeks_animacije!=0)
		{
			StopCoroutine("Cekaj_pa_dozvoli_anim");
			// A coroutine needs an active object, so nothing starts while the pet is hidden.
			if(Karakter_anim!=null && Karakter_anim.gameObject.activeInHierarchy == true){
				StartCoroutine("Cekaj_pa_dozvoli_anim",indeks_animacije);
			}
		}
	}

	public void Aktiviraj_partikle_hrane()
	{
		if (partikli_hrane.transform.gameObject.activeInHierarchy == false) {
			partikli_hrane.transform.gameObject.SetActive (true);
		} else {
			partikli_hrane.Play();
		}
	}

	public void Deaktiviraj_partikle_hrane()
	{
		if (partikli_hrane.transform.gameObject.activeInHierarchy == true) {
			partikli_hrane.transform.gameObject.SetActive (false);
		}
	}

	public void Aktiviraj_Partikle_za_spavanje()
	{
		partikli_spavanje.SetActive (true);
	}

	public void Deaktiviraj_Partikle_za_spavanje()
	{
		partikli_spavanje.SetActive (false);
	}

	/// <summary>
	/// indeks_usta must be within usta_poredjana_po_velicini. Exactly one mouth stays active.
	/// </summary>
	public void Otvori_Usta(int indeks_usta)
	{
		for (int i = 0; i < usta_poredjana_po_velicini.Length; i++) 
		{
			usta_poredjana_po_velicini[i].gameObject.SetActive(false);		
		}
		
		usta_poredjana_po_velicini[indeks_usta].gameObject.SetActive (true);
	}

	public void Zaustavi_Animacije()
	{
		unutar_korutine = false;
		StopCoroutine("Cekaj_pa_dozvoli_anim");
		dozvoljeno_pustanje_animacija = false;
		avatarAnimator.enabled = false;
	}

	public void Ponovo_pokreni_animator()
	{
		dozvoljeno_pustanje_animacija = true;
		avatarAnimator.enabled = true;
	}

	#endregion

	#region Pusti Default Animaciju PRIORITETE

	/// <summary>
	/// Sleep wins even while a reaction runs; otherwise, once no reaction runs, the pose goes by
	/// priority: sick, hungry, tired, bored, else idle.
	/// </summary>
	public void Pusti_Default_Animaciju()
	{
		if (EnergyKontroler_Tutorial.spavaTrenutno) 
		{
			transform.GetChild(0).transform.localScale = new Vector3(1,1,1);
			//******spava*****//
			avatarAnimator.SetInteger ("IndeksAnim", 30);
			Zvuci.mZvuci.Pusti_Zvuk_27();
		}
		else if (unutar_korutine == false && avatarAnimator.enabled == true) 
		{
			transform.GetChild(0).transform.localScale = new Vector3(1,1,1);

			if (EnergyKontroler_Tutorial.bolestanJe) 
			{
				//******bolestan*****//
				avatarAnimator.SetInteger ("IndeksAnim", 7);
			}
			else if(EnergyKontroler_Tutorial.gladanJe)
			{
				//******gladan*****//
				avatarAnimator.SetInteger ("IndeksAnim", 32);
			}
			else if(EnergyKontroler_Tutorial.umoranJe)
			{
				//******umoran*****//
				avatarAnimator.SetInteger ("IndeksAnim", 2);
			}
			else if (EnergyKontroler_Tutorial.smorenJe) 
			{
				//******smoren*****//
				avatarAnimator.SetInteger ("IndeksAnim", 31);
			} 
			else 
			{ 
				//******Idlansko*****//
				avatarAnimator.SetInteger ("IndeksAnim", 0);
			}
		}
	}
	#endregion

	#region Ostalo

	void OnEnable () 
	{
		// The last belly reaction depends on the aspect-ratio variant, as in the pet house.
		if (Podesavanja.varijanta_aspect_ratia == 1) 
		{
			indeksi_animacija[indeksi_animacija.Length-1] = 22;
		} 
		else if (Podesavanja.varijanta_aspect_ratia == 2) 
		{
			indeksi_animacija[indeksi_animacija.Length-1] = 23;
		} 
		else if (Podesavanja.varijanta_aspect_ratia == 3) 
		{
			indeksi_animacija[indeksi_animacija.Length-1] = 24;
		} 
		else if (Podesavanja.varijanta_aspect_ratia == 4) 
		{
			indeksi_animacija[indeksi_animacija.Length-1] = 25;
		} 
		else if (Podesavanja.varijanta_aspect_ratia == 5) 
		{
			indeksi_animacija[indeksi_animacija.Length-1] = 26;
		}

		dozvoljeno_pustanje_animacija = true;
	}

	void Update () 
	{
		if (Input.GetMouseButtonDown (0)&& dozvoljeno_pustanje_animacija) 
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

			RaycastHit hit;

			if (Physics.Raycast(ray, out hit)) 
			{
				if(hit.transform == Karakter_anim)
				{
					// The head is the same world-space box as in the pet house; any other hit on
					// the pet is the belly.
					if (hit.point.x >= -0.9049255f && hit.point.x <= 0.8496734f && hit.point.y <= 0.7568806f && hit.point.y >= -0.4281568f)
					{
						Glava = true;
					}
					else 
					{
						Glava = false;
					}

					Pusti_random_animaciju();
				}
			}
		}
	}
	#endregion
}
