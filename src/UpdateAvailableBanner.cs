/*
 * Runs an update banner with Install and Quit buttons. Enabling it starts a 200-second timer that
 * closes it. Closing plays spusti_baner_update at speed -1.5, waits the clip length, restores
 * speed 1 and disables the object. A button acts only if the press and the release both hit it.
 * Quit plays a sound and closes the banner. Install plays a sound, calls
 * Komunikacija.Sistem.UpdateUjIgru, and closes the banner.
 */
using UnityEngine;
using System.Collections;

public class UpdateAvailableBanner : MonoBehaviour {

	public Transform DugmeInstall;
	public Transform DugmeQuit;

	/// <summary>
	/// Set while closing, so the timer, a button or repeated clicks start only one close; cleared
	/// when the banner shows again.
	/// </summary>
	bool zatvara = false;

	/// <summary>
	/// Holds the button hit by the last press. A release must hit this same transform to count.
	/// </summary>
	Transform temp_transform;

	Transform transform_koji_se_animira;
	bool pustena_animacija_dugmeta = false;

	/// <summary>
	/// Lifetime in seconds before the banner closes itself.
	/// </summary>
	float zivot_banera = 200;

	// Use this for initialization
	void OnEnable()
	{
		zatvara = false;
		StartCoroutine(IskljuciPosleSek(zivot_banera));
	}
	IEnumerator IskljuciPosleSek(float trajanje)
	{

		yield return new WaitForSeconds(trajanje);
        SetujZabranuPokazivanja();
        Close_this_ekran();
	}

    void SetujZabranuPokazivanja()
    {
    }


	void Close_this_ekran()
	{
		if (!zatvara)
			StartCoroutine(Zatvori());
	}
	
	
	IEnumerator Zatvori()
	{
		zatvara = true;
		GetComponent<Animation>()["spusti_baner_update"].speed = -1.5f;
		// The wait uses the clip's length without scaling it by speed. For example, a 1.5 s clip
		// keeps the banner for 1.5 s before it is disabled.
		yield return new WaitForSeconds(GetComponent<Animation>()["spusti_baner_update"].length);
		GetComponent<Animation>()["spusti_baner_update"].speed = 1;
		gameObject.SetActive(false);
	}
	

	void Klik_na_dole_na_dugme(Transform dugme)
	{
		transform_koji_se_animira = dugme;
	}

	void Update()
	{

		if (Input.GetMouseButtonDown(0))
		{
			temp_transform = null;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit))
			{
				if (hit.transform == DugmeInstall)
				{
					Klik_na_dole_na_dugme(DugmeInstall);
					temp_transform = DugmeInstall;
					
				}
				if (hit.transform == DugmeQuit)
				{
					Klik_na_dole_na_dugme(DugmeQuit);
					temp_transform = DugmeQuit;
				}
			}
		}
		else if (Input.GetMouseButtonUp (0))
		{
			if (pustena_animacija_dugmeta == true)
            {
                transform_koji_se_animira.GetComponent<Animation>()["Bounce3"].time = 0;
                transform_koji_se_animira.GetComponent<Animation>().Play("Bounce3");
                pustena_animacija_dugmeta = false;
            }
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit))
			{
				// Moving off the button before release means nothing runs for this press.
				if (hit.transform == temp_transform)
				{
					if (hit.transform == DugmeQuit)
						{
                        Zvuci.mZvuci.Pusti_Zvuk_8_();

                        SetujZabranuPokazivanja();
                        Close_this_ekran();
						}
					if (hit.transform == DugmeInstall)
						{
                        Zvuci.mZvuci.Pusti_Zvuk_8_();
                        
						SetujZabranuPokazivanja();

                        Komunikacija.Sistem.UpdateUjIgru();
							Close_this_ekran();
						}
				}
			}
		}
	}

}
