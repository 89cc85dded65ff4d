/*
 * Switches a board's sprites between a front interface layer and a configurable back layer. The
 * first child's children and the second child's renderer change together, and the second child
 * always sits one order above the sprites. Bringing the board forward can happen at once or after
 * half a second. A flag stops a second delayed request while one is already waiting.
 */
using UnityEngine;
using System.Collections;

public class Skriptica_za_tablu : MonoBehaviour {


    public string Ime_Default_Layera = "Interfejs_Iza";
    public int defaultni_sorting_order = -3;
    private bool korutina_startovana;

    /// <summary>
    /// Acts only while the great-grandparent's local y is below 0.1. At 0.1 or above, the call
    /// changes nothing.
    /// </summary>
    public void Izadji_ispred()
    {
        // nema smisla da ide ispred ekrana taj pozadinski plavi mislim kad je pozadina u drugo sobu, jer na mobilnom ne primecujes nista, ali mozda je smisljeno to tako ostaviti


        if (transform.parent.parent.parent.localPosition.y < 0.1f)
        {
            for (int i = 0; i < transform.GetChild(0).childCount; i++)
            {
                transform.GetChild(0).GetChild(i).GetComponent<SpriteRenderer>().sortingLayerName = "Interfejs";
                transform.GetChild(0).GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = 0;
                
                
                
            }


            transform.GetChild(1).GetComponent<Renderer>().sortingLayerName = "Interfejs";
            transform.GetChild(1).GetComponent<Renderer>().sortingOrder = 1;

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
        // Keeps the second child one order above the sprites: with the default of -3, it gets -2.
        transform.GetChild(1).GetComponent<Renderer>().sortingOrder = defaultni_sorting_order + 1;
    }

    public void Izadji_ispred_posle_pola_sek()
    {
        // Calls made during the wait are ignored, so at most one delayed move is pending at a
        // time.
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
