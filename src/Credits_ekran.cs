/*
 * Runs the credits screen. Enabling it mutes the pet's sick, sleepy, hungry and sleeping sounds,
 * registers full-screen screen 4 with the top interface, hides its speech and thought bubbles and
 * drops the title board. Disabling it brings the sick and sleepy sounds back. Each frame Update
 * raycasts mouse presses and releases, and a button counts as clicked only when both land on it.
 * Exit returns to the game, while back and escape reopen settings.
 */
using UnityEngine;

public class Credits_ekran : MonoBehaviour {


	public Transform Polje_exit;
	public Transform Polje_back;


	public GameObject TopInterfejs;

	public Transform Polje_Contact_us;
	public Transform Polje_Legal_terms;
	public Transform Polje_Credits;



	/// <summary>
	/// Collider hit by the last press; a release acts only when it hits this same transform, so
	/// sliding off a button cancels the click.
	/// </summary>
	Transform temp_transform;
	Transform transform_koji_se_animira;
	bool pustena_animacija_dugmeta;


	public GameObject Settings_ekran;
	public Transform tabla_za_Settings_ekran;
	public Transform Pozadina_Title;




	void  OnEnable()
	{
		Zvuci.mZvuci.MutirajZvukeBolestanPospanGladanSpava();

		// Close_this_ekran passes the same index 4 to Deaktiviran_Full_Screen_Ekran, so both calls
		// must keep it.
		TopInterfejs.GetComponent<TopInterfejs>().Aktiviran_Full_Screen_Ekran(4);
		TopInterfejs.GetComponent<TopInterfejs>().Deaktiviraj_Speech_I_Think_Bubbles();

		Spusti_Tablu();
	}

	void  OnDisable()
	{
		// Skipped when TopInterfejs is already destroyed, as while the scene is torn down.
		if(TopInterfejs!=null)
			TopInterfejs.GetComponent<TopInterfejs>().VratiZvukPospanBolestan();    
	}





	void Klik_na_dole_na_dugme(Transform dugme)
	{
	
		transform_koji_se_animira=dugme;    
	
	}


	void Update () 
	{


		if(Input.GetMouseButtonDown(0))
		{
			temp_transform = null;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray,out hit))
			{ 

				// A press that hits none of these buttons leaves temp_transform empty, so its release
				// does nothing.
				if(hit.transform==Polje_exit)
				{ 
					Klik_na_dole_na_dugme(Polje_exit);
					temp_transform=Polje_exit; 
				}

				if(hit.transform==Polje_back)
				{ 
					Klik_na_dole_na_dugme(Polje_back);
					temp_transform=Polje_back;
				}
				if(hit.transform==Polje_Contact_us)
				{ 
					temp_transform=Polje_Contact_us;
				}
				if(hit.transform==Polje_Legal_terms)
				{ 
					temp_transform=Polje_Legal_terms;
				}
				if(hit.transform==Polje_Credits)
				{ 
					temp_transform=Polje_Credits;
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
				
					if(hit.transform==Polje_exit)
					{
						Zvuci.mZvuci.Pusti_Zvuk_8_();  
						Close_this_ekran();
					}
				
					if(hit.transform==Polje_back)
					{
						Zvuci.mZvuci.Pusti_Zvuk_8_();  
						Otvori_Settings();						
					}

					if(hit.transform==Polje_Contact_us)
					{
						Zvuci.mZvuci.Pusti_Zvuk_8_();  
						Debug.Log("Kliknuto contact us");						
					}
					
					if(hit.transform==Polje_Legal_terms)
					{
						Zvuci.mZvuci.Pusti_Zvuk_8_();
					}
					
					if(hit.transform==Polje_Credits)
					{
						Zvuci.mZvuci.Pusti_Zvuk_8_();
					}


				
				}
			}
		}


	}


	void Close_Escape()
	{
		Otvori_Settings();
	}




	void Otvori_Settings()
	{
		// The settings board, the first child of tabla_za_Settings_ekran, is sent back before
		// settings is shown and this screen hides.
		tabla_za_Settings_ekran.GetChild(0).GetComponent<Skriptica_za_tablu>().Idi_nazad();

		Settings_ekran.SetActive(true);
		Close();
	}




	void Close_this_ekran()
	{
		// The top interface is switched on before it is told that screen 4 has closed.
		if(!TopInterfejs.activeInHierarchy)
		{ TopInterfejs.SetActive(true); }

		TopInterfejs.GetComponent<TopInterfejs>().Deaktiviran_Full_Screen_Ekran(4);  
		Close();
	}
	
	void Close()
	{
		this.gameObject.SetActive(false);  
	}


	void Spusti_Tablu()
	{
		Pozadina_Title.GetChild(0).GetComponent<Animation>().Play("TitleTablaNaDole");

	}





}
