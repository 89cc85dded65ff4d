/*
 * Switches a board between the Full Screen layer and a configurable back layer. At the front the
 * sprites get order 1 and the second child gets 2. At the back the second child sits one order
 * above the sprites. Only one half-second delayed move to the front can wait at a time.
 */
using UnityEngine;
using System.Collections;

public class Skriptica_za_tablu_2 : MonoBehaviour
{


	public string Ime_Default_Layera = "Interfejs_Iza";
	public int defaultni_sorting_order = -3;
	private bool korutina_startovana;

	/// <summary>
	/// Acts only while the great-grandparent's local y is below 0.1; otherwise nothing changes.
	/// </summary>
	public void Izadji_ispred()
	{
		// nema smisla da ide ispred ekrana taj pozadinski plavi mislim kad je pozadina u drugo sobu, jer na mobilnom ne primecujes nista, ali mozda je smisljeno to tako ostaviti


		if (transform.parent.parent.parent.localPosition.y < 0.1f)
		{
			for (int i = 0; i < transform.GetChild(0).childCount; i++)
			{	
                transform.GetChild(0).GetChild(i).GetComponent<SpriteRenderer>().sortingLayerName = "Full Screen";
                transform.GetChild(0).GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = 1;
                
				
			}
			transform.GetChild(1).GetComponent<Renderer>().sortingLayerName = "Full Screen";
			transform.GetChild(1).GetComponent<Renderer>().sortingOrder = 2;

        }
	}
	public void Idi_nazad()
	{


		for (int i = 0; i < transform.GetChild(0).childCount; i++)
		{
			transform.GetChild(0).GetChild(i).GetComponent<SpriteRenderer>().sortingLayerName = Ime_Default_Layera;
			transform.GetChild(0).GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = defaultni_sorting_order;
		}
        transform.GetChild(1).GetComponent<Renderer>().sortingLayerName = Ime_Default_Layera;
        // With the default of -3, the sprites get -3 and the second child gets -2.
        transform.GetChild(1).GetComponent<Renderer>().sortingOrder = defaultni_sorting_order + 1;


	}

	public void Izadji_ispred_posle_pola_sek()
	{
		// The flag stays set until the delayed move has run, so repeated calls in that window do
		// nothing.
		if (!korutina_startovana)
		{
			StartCoroutine(Cekaj_Pola_Sek());
		}
	}


	IEnumerator Cekaj_Pola_Sek()
	{
		korutina_startovana = true;
		yield return new WaitForSeconds(0.5f);
		Izadji_ispred();
		korutina_startovana = false;
	}
}
