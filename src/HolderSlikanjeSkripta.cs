/*
 * Switches into and out of the Slikanje state. Slikanje hides both interface panels and the active
 * room's board, then shows Slikanje_Skripta. Ukljuci_Sve_Sto_Je_Bilo later brings them back, using
 * the room index remembered on entry.
 */
using UnityEngine;

public class HolderSlikanjeSkripta : MonoBehaviour {
    public GameObject BottomInterfejs;
    public GameObject FullScreen;
    public GameObject Slikanje_Skripta;
    public GameObject[] Sobe;
    int indeks_aktivne_sobe=-1;

    public void Slikanje() //desava se pritiskom dugmeta
    {
        Iskljuci_Sve_Sem_Lika_i_Sobe();
        Slikanje_Skripta.SetActive(true);
    }

    public void Iskljuci_Sve_Sem_Lika_i_Sobe()
    {
        FullScreen.SetActive(false);
        BottomInterfejs.SetActive(false);
        // When several rooms are active, the last one in the array wins. If none is active and
        // none was found before, the index stays -1 and the next line throws.
        for (int i = 0; i < Sobe.Length; i++)
        {
            if (Sobe[i].activeInHierarchy)
            {
                indeks_aktivne_sobe = i;
            }
        }
        Sobe[indeks_aktivne_sobe].transform.GetChild(1).GetChild(0).GetComponent<Skriptica_za_tablu>().Idi_nazad();
        Sobe[indeks_aktivne_sobe].transform.GetChild(1).GetChild(0).gameObject.SetActive(false);
    }

    public void Iskljuci_Slikanje()
    {
        if (transform.GetChild(0).gameObject.activeInHierarchy)
        {
            Ukljuci_Sve_Sto_Je_Bilo();
        }

    }
    public void Ukljuci_Sve_Sto_Je_Bilo()
    {
        FullScreen.SetActive(true);
        BottomInterfejs.SetActive(true);
        Sobe[indeks_aktivne_sobe].transform.GetChild(1).GetChild(0).gameObject.SetActive(true);
        transform.GetChild(0).gameObject.SetActive(false);
    }
}
