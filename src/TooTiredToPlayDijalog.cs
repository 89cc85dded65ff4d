/*
 * Runs the dialog shown when the player is too tired to play. On enable it reloads the stored
 * potion counts and shows the count at index 1. Each frame, Update turns a mouse press and release
 * over the same button into one action: the press only records the hit button in temp_transform,
 * and the release acts only if its raycast hits that same transform, so sliding off a button
 * cancels the click. The energy button spends a potion if one is left and otherwise opens the town
 * screen, the sleep button switches to room 3, and every action ends by deactivating the dialog.
 */
using UnityEngine;
using System.Collections;

public class TooTiredToPlayDijalog : MonoBehaviour
{
	public Transform	dugme_close;
	public Transform	dugme_energy;
	public Transform	dugme_spavaca;
	public TextMesh kolicina_napitaka;
	int kolicina;

	public Transform Kontroler_Energije;

	public GameObject LeveliGlavna;
	public Transform Top_Interfejs;

	public GameObject Ekran_Grad;
	
	Transform temp_transform;

	bool pustena_animacija_dugmeta;
	Transform transform_koji_se_animira;
	
	/// <summary>
	/// Seven stored potion counts, of which only index 1 is read or spent here; OnEnable replaces
	/// this array.
	/// </summary>
	int[] napici = new int[7];
	
	void OnEnable()
	{
		// Reloaded on every enable, so the label follows the saved value rather than a copy from
		// an earlier opening.
		napici = PlayerPrefsX.GetIntArray("napici",0,7);

		kolicina = napici[1];
		kolicina_napitaka.text = kolicina.ToString();
	
		Top_Interfejs.GetComponent<TopInterfejs>().Deaktiviraj_Speech_I_Think_Bubbles();
	}
	
	IEnumerator Iskljuci_za_5()
	{
		yield return new WaitForSeconds(5.0f);
		Close();

	}
	

	void Close()
	{
		gameObject.SetActive(false);

	}
	
	void Popio_energiju()
	{
		Kontroler_Energije.GetComponent<EnergyKontroler>().DodajEnergijuSpavanje(100,2);

		LeveliGlavna.SendMessage("UkljuciReachedLevel",1f);

		// Update calls this only while napici[1] > 0, so the count never drops below zero here.
		// For example, 3 becomes 2, is saved, and the label shows 2.
		napici[1] --;
		PlayerPrefsX.SetIntArray("napici",napici);

		kolicina_napitaka.text = napici[1].ToString();
		Close();
		
	}
	
	void Idi_u_spavacu()
	{
		Zvuci.mZvuci.Pusti_Zvuk_37();	
		Top_Interfejs.SendMessage("Aktiviraj_Sobu",3); //spavaca je 3							
		Close();
	}
	
	void Otvori_Napitke()
	{
		// Stored before Ekran_Grad is activated, so the value is already saved when that screen
		// becomes active.
		PlayerPrefs.SetInt("grad_ukljucen_start",2);	
		Ekran_Grad.SetActive (true);
		Close();
		
	}

	void Klik_na_dole_na_dugme(Transform dugme)
	{
		transform_koji_se_animira = dugme;	

	}
	
	
	// Update is called once per frame
	void Update () 
	{
		
		if(Input.GetMouseButtonDown(0))//0 levi mis//1 desni
		{
			temp_transform = null;
			Ray ray;
			RaycastHit hit;
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if(Physics.Raycast (ray, out hit))
			{
				
				if (hit.transform == dugme_close) 
				{
					temp_transform = dugme_close;
					Klik_na_dole_na_dugme(dugme_close);
				}

				if (hit.transform == dugme_energy) 
				{
					temp_transform = dugme_energy;
					Klik_na_dole_na_dugme(dugme_energy);
				}

				if (hit.transform == dugme_spavaca) 
				{
					temp_transform = dugme_spavaca;
					Klik_na_dole_na_dugme(dugme_spavaca);
				}
			}			
		}
		else if(Input.GetMouseButtonUp (0))
		{
			if(pustena_animacija_dugmeta)
			{
				transform_koji_se_animira.GetComponent<Animation>()["Bounce3"].time = 0.0f;	
				transform_koji_se_animira.GetComponent<Animation>().Play("Bounce3");	
				
				pustena_animacija_dugmeta = false;
			}

			Ray ray;
			RaycastHit hit;
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if(Physics.Raycast (ray, out hit))		
			{
				if(hit.transform == temp_transform) 
				{
					if (hit.transform == dugme_close) 
					{
						Zvuci.mZvuci.Pusti_Zvuk_8_();
						Close();
					}

					if (hit.transform == dugme_energy) 
					{
						Zvuci.mZvuci.Pusti_Zvuk_8_();

						// With zero potions the button opens the town screen and hides the rooms
						// and character instead of adding energy.
						if(napici[1] > 0)
						{
							Popio_energiju();
						}
						else
						{
							PlayerPrefs.SetInt("grad_ukljucen_start",2);	

							Otvori_Napitke();

							
							Top_Interfejs.GetComponent<TopInterfejs>().Deaktiviraj_Sve_Sobe_i_Lika();	
						}
					}
					
					if (hit.transform == dugme_spavaca) 
					{
						Zvuci.mZvuci.Pusti_Zvuk_8_();
						
						Idi_u_spavacu();
					}		
				}
			}
		}
		
	} 
}
