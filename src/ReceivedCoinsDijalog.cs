/*
 * Dialog shown when the player receives coins for a shop offer. Komunikacija.Dodaj_ saves the new
 * balance, sets the amount here and shows the dialog; the balance text and the shop are refreshed
 * only when the dialog is closed, through Komunikacija.StvarnoDodaj. A press and a release over
 * the same button make one click, as in the other dialogs.
 */
using UnityEngine;
using System.Collections;

public class ReceivedCoinsDijalog : MonoBehaviour
{
	public Transform	dugme_close;
	public TextMesh tekst_broj_novcica;

	Transform temp_transform;

	/// <summary>
	/// Called before the dialog is activated, so it only sets the text.
	/// </summary>
	public void PostaviBrNovcica(int broj_novcica)
	{
		tekst_broj_novcica.text = broj_novcica.ToString();
	}

	/// <summary>
	/// Close button and the Back key: hides the dialog, then refreshes the balance and the shop.
	/// </summary>
	void Close()
	{
		gameObject.SetActive(false);

		Komunikacija.Sistem.StvarnoDodaj();
	}

	void Update () 
	{
		if(Input.GetMouseButtonDown(0))
		{
			Ray ray;
			RaycastHit hit;
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if(Physics.Raycast (ray, out hit))
			{
				if (hit.transform == dugme_close) 
				{
					temp_transform = dugme_close;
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
				if(hit.transform == temp_transform && hit.transform == dugme_close) 
				{
					temp_transform = null;
					Zvuci.mZvuci.Pusti_Zvuk_8_();
					Close();
				}
			}
		}
	}
}
