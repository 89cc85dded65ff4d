/*
 * Song list of the bedroom radio, opened by Bot_interfejs_Spavaca's radio button. Each song is a
 * button under the dialog with its own collider and AudioSource: tapping it stops the other songs
 * and plays it, tapping the song that is playing stops it. Closing the list (close button or Back)
 * hides the songs' AudioSources with it, so the music stops too; TopInterfejs calls
 * Iskljuci_spolja on every switch to another room, which stops the music and hides the list. A
 * press and a release over the same button make one click.
 */
using UnityEngine;
using System.Collections;

public class Songs_Dijalog : MonoBehaviour
{
	public Transform	dugme_close;

	/// <summary>
	/// Song buttons; each one carries the AudioSource of its song.
	/// </summary>
	public Transform[] pesme;

	Transform temp_transform;

	void Pusti_Pesmu(int indeks_pesme)
	{
		AudioSource pesma = pesme[indeks_pesme].GetComponent<AudioSource>();

		if (pesma.isPlaying)
		{
			pesma.Stop();
		}
		else
		{
			Zaustavi_Muziku();
			// Like every other sound of the game, music plays only while sound is on.
			if (Podesavanja.sound_on)
			{
				pesma.Play();
			}
		}
	}

	void Zaustavi_Muziku()
	{
		for (int i = 0; i < pesme.Length; i++)
		{
			pesme[i].GetComponent<AudioSource>().Stop();
		}
	}

	/// <summary>
	/// Called from outside (TopInterfejs) when the player leaves the bedroom, also while the list
	/// is already hidden.
	/// </summary>
	public void Iskljuci_spolja()
	{
		Zaustavi_Muziku();
		gameObject.SetActive(false);
	}

	public void Close()
	{
		gameObject.SetActive(false);
	}

	void Update () 
	{
		if(Input.GetMouseButtonDown(0))
		{
			Ray ray;
			RaycastHit hit;
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			temp_transform = null;
			if(Physics.Raycast (ray, out hit))
			{
				if (hit.transform == dugme_close) 
				{
					temp_transform = dugme_close;
				}

				for (int i = 0; i < pesme.Length; i++)
				{
					if (hit.transform == pesme[i])
					{
						temp_transform = pesme[i];
					}
				}
			}
		}
		else if(Input.GetMouseButtonUp (0))
		{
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

					for (int i = 0; i < pesme.Length; i++)
					{
						if (hit.transform == pesme[i])
						{
							Pusti_Pesmu(i);
						}
					}
				}
			}
		}
	}
}
