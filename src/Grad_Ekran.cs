/*
 * Shows the grocery menu of the food shop. Update raycasts each mouse press and release, and only
 * a release on the same category button that was pressed counts. That button is mapped to a
 * category index, which Aktiviraj_Ekran hands to the Prodavnica_Hrane_I_Pica component on the
 * parent before telling it to open the category; the menu then hides itself. Enabling the menu
 * mutes the pet's sick, sleepy, hungry and sleeping sounds.
 */
using UnityEngine;

public class Grad_Ekran : MonoBehaviour {


  public Transform dugme_povrce;
  public Transform dugme_sushi;
  public Transform dugme_voce;
  public Transform dugme_obrok;
  public Transform dugme_meso;
  public Transform dugme_fast_food;
  public Transform dugme_slatkisi;
  public Transform dugme_tecnosti;

  public Transform Pozadina_title_groceries;



	/// <summary>
	/// Button hit by the last press, compared against the release hit so that dragging off or onto
	/// a button triggers nothing.
	/// </summary>
	Transform temp_transform;
	Transform transform_koji_se_animira;
	bool pustena_animacija_dugmeta;



	void  OnEnable()
	{
		Zvuci.mZvuci.MutirajZvukeBolestanPospanGladanSpava();
	}
	
	void  OnDisable()
	{
	}

	void Start()
	{
	}



	/// <summary>
	/// The index must be set before Ukljuci_Kategoriju so the shop opens the chosen category; the
	/// parent object must carry Prodavnica_Hrane_I_Pica.
	/// </summary>
	void Aktiviraj_Ekran(int indeks_aktivne_kategorije)
	{
		transform.parent.GetComponent<Prodavnica_Hrane_I_Pica>().Selektovana_kategorija(indeks_aktivne_kategorije);
		transform.parent.GetComponent<Prodavnica_Hrane_I_Pica>().Ukljuci_Kategoriju();
		this.gameObject.SetActive(false);
	}

	void Deaktiviraj_Sve_Ekrane()
	{
		Debug.Log("ovo ne treba da se poziva sta li je");
	}



	void Klik_na_dole_na_dugme(Transform dugme)
	{
		transform_koji_se_animira=dugme;    
	}


	void Update () 
	{

		if(Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			temp_transform=null;
			if(Physics.Raycast(ray,out hit))
			{ 
				// Only one button can match, since a raycast returns a single transform; a press
				// that hits none leaves temp_transform empty.
				if(hit.transform==dugme_povrce)
				{ 
					temp_transform=dugme_povrce;
					Klik_na_dole_na_dugme(dugme_povrce);
				}
				else if(hit.transform==dugme_sushi)
				{ 
					temp_transform=dugme_sushi;
					Klik_na_dole_na_dugme(dugme_sushi);
				}
				else if(hit.transform==dugme_voce)
				{ 
					temp_transform=dugme_voce;
					Klik_na_dole_na_dugme(dugme_voce);
				}
				else if(hit.transform==dugme_obrok)
				{ 
					temp_transform=dugme_obrok;
					Klik_na_dole_na_dugme(dugme_obrok);
				}
				else if(hit.transform==dugme_meso)
				{ 
					temp_transform=dugme_meso;
					Klik_na_dole_na_dugme(dugme_meso);
				}
				else if(hit.transform==dugme_fast_food)
				{ 
					temp_transform=dugme_fast_food;
					Klik_na_dole_na_dugme(dugme_fast_food);
				}
				else if(hit.transform==dugme_slatkisi)
				{ 
					temp_transform=dugme_slatkisi;
					Klik_na_dole_na_dugme(dugme_slatkisi);
				}
				else if(hit.transform==dugme_tecnosti)
				{ 
					temp_transform=dugme_tecnosti;
					Klik_na_dole_na_dugme(dugme_tecnosti);
				}
				
			}
		}
		else if(Input.GetMouseButtonUp(0))
		{

			if(pustena_animacija_dugmeta)
			{
				transform_koji_se_animira.GetComponent<Animation>()["Bounce3"].time=0;
				transform_koji_se_animira.GetComponent<Animation>().Play("Bounce3");
				
				pustena_animacija_dugmeta=false;
			}
			
			
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray,out hit))
			{
				
				if(hit.transform==temp_transform)
				{
							// Indexes follow the button order from 1 for vegetables to 7 for
							// sweets, with drinks taking 0, so each of 0 to 7 is used once;
							// releasing on sushi, for example, calls Aktiviraj_Ekran(2).
							if(hit.transform==dugme_povrce)
							{
								Aktiviraj_Ekran(1);
							}


							else if(hit.transform==dugme_sushi)
							{
								Aktiviraj_Ekran(2);
							}



							else if(hit.transform==dugme_voce)
							{
								Aktiviraj_Ekran(3);
							}


							else if(hit.transform==dugme_obrok)
							{
								Aktiviraj_Ekran(4);
							}



							else if(hit.transform==dugme_meso)
							{
								Aktiviraj_Ekran(5);
							}


							else if(hit.transform==dugme_fast_food)
							{
								Aktiviraj_Ekran(6);
							}


							else if(hit.transform==dugme_slatkisi)
							{
								Aktiviraj_Ekran(7);
							}



							else if(hit.transform==dugme_tecnosti)
							{
								Aktiviraj_Ekran(0);
							}
				}
			}
		}

	}



}
