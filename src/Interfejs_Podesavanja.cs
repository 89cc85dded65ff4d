/*
 * Lays out the top buttons and background sets for one of five layout variants chosen by the
 * static Podesavanja.varijanta_aspect_ratia, once, when the object starts. Every background array
 * is first switched off, then only the array matching the variant is switched on and the six
 * buttons get fixed horizontal local offsets for that variant. The helper loops only toggle whole
 * arrays, so each background belongs to exactly one variant array and nothing else here re-enables
 * it.
 */
using UnityEngine;

public class Interfejs_Podesavanja : MonoBehaviour {

    /// <summary>
    /// The six top buttons are moved only along local X, and each variant sets Y and Z back to
    /// zero.
    /// </summary>
    public Transform Dugme_Top_Level;
    public Transform Dugme_Top_Play_Room;
    public Transform Dugme_Top_Kuhinja;
    public Transform Dugme_Top_Health;
    public Transform Dugme_Top_Spavanje;
    public Transform Dugme_Top_Shop;

    // Pozadine
    public Transform[] v1_pozadine;
    /// <summary>
    /// Background arrays for variants 2 to 5. Each must be assigned and hold no empty slots, or the
    /// loops below throw.
    /// </summary>
    public Transform[] v2_pozadine;
    public Transform[] v3_pozadine;
    public Transform[] v4_pozadine;
    public Transform[] v5_pozadine;

    void Start()
    {
        // The layout is read only here, so a later change to the variant value has no effect until
        // this object starts again.
        Podesi_U_Odnosu_Na_Ratio(Podesavanja.varijanta_aspect_ratia);
    }

    /// <summary>
    /// Deactivates the GameObject of each Transform in the array. A null array or a null element
    /// throws a NullReferenceException.
    /// </summary>
    void Iskljuci_niz(Transform[] niz_za_iskljucivanje)
    {
        for (int i = 0; i < niz_za_iskljucivanje.Length; i++)
        {
            niz_za_iskljucivanje[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Activates the GameObject of each Transform in the array, with the same null rules as
    /// Iskljuci_niz.
    /// </summary>
    void Ukljuci_niz(Transform[] niz_za_ukljucivanje)
    {
        for (int i = 0; i < niz_za_ukljucivanje.Length; i++)
        {
            niz_za_ukljucivanje[i].gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Accepts variants 1 to 5. Any other value leaves every background off and the buttons where
    /// they were.
    /// </summary>
    void Podesi_U_Odnosu_Na_Ratio(int varijanta)
    {
        // prvo sve iskljuci
        Iskljuci_niz(v1_pozadine);
        // Clearing all five sets first means only the chosen variant's backgrounds stay active
        // afterwards.
        Iskljuci_niz(v2_pozadine);
        Iskljuci_niz(v3_pozadine);
        Iskljuci_niz(v4_pozadine);
        Iskljuci_niz(v5_pozadine);

        if (varijanta == 1) // Levo
        {
            Ukljuci_niz(v1_pozadine);

            // Variant 1 stacks all six buttons at their parent's origin.
            Dugme_Top_Level.transform.localPosition = new Vector3(0, 0f, 0);
            Dugme_Top_Play_Room.transform.localPosition = new Vector3(0, 0f, 0);
            Dugme_Top_Kuhinja.transform.localPosition = new Vector3(0, 0f, 0);
            Dugme_Top_Health.transform.localPosition = new Vector3(0, 0f, 0);
            Dugme_Top_Spavanje.transform.localPosition = new Vector3(0, 0f, 0);
            Dugme_Top_Shop.transform.localPosition = new Vector3(0, 0f, 0);
        }

        if (varijanta == 2) // Levo - 1 - Mini Tablet
        {
            Ukljuci_niz(v2_pozadine);

            // The offsets widen with the variant number: here the row spans -0.09 to 0.09, in
            // variant 3 it spans -0.18 to 0.18, and in variant 4 it spans -0.33 to 0.33.
            Dugme_Top_Level.transform.localPosition = new Vector3(-0.09f, 0f, 0);
            Dugme_Top_Play_Room.transform.localPosition = new Vector3(-0.05f, 0f, 0);
            Dugme_Top_Kuhinja.transform.localPosition = new Vector3(-0.02f, 0f, 0);
            Dugme_Top_Health.transform.localPosition = new Vector3(0.01f, 0f, 0);
            Dugme_Top_Spavanje.transform.localPosition = new Vector3(0.04f, 0f, 0);
            Dugme_Top_Shop.transform.localPosition = new Vector3(0.09f, 0f, 0);
        }

        if (varijanta == 3) // Levo - 2 - iPad
        {
            Ukljuci_niz(v3_pozadine);

            Dugme_Top_Level.transform.localPosition = new Vector3(-0.18f, 0f, 0);
            Dugme_Top_Play_Room.transform.localPosition = new Vector3(-0.1f, 0f, 0);
            Dugme_Top_Kuhinja.transform.localPosition = new Vector3(-0.04f, 0f, 0);
            Dugme_Top_Health.transform.localPosition = new Vector3(0.02f, 0f, 0);
            Dugme_Top_Spavanje.transform.localPosition = new Vector3(0.08f, 0f, 0);
            Dugme_Top_Shop.transform.localPosition = new Vector3(0.18f, 0f, 0);
        }

        if (varijanta == 4) // Levo - 3
        {
            Ukljuci_niz(v4_pozadine);

            Dugme_Top_Level.transform.localPosition = new Vector3(-0.33f, 0f, 0);
            Dugme_Top_Play_Room.transform.localPosition = new Vector3(-0.25f, 0f, 0);
            Dugme_Top_Kuhinja.transform.localPosition = new Vector3(-0.1f, 0f, 0);
            Dugme_Top_Health.transform.localPosition = new Vector3(0.05f, 0f, 0);
            Dugme_Top_Spavanje.transform.localPosition = new Vector3(0.18f, 0f, 0);
            Dugme_Top_Shop.transform.localPosition = new Vector3(0.33f, 0f, 0);
        }

        if (varijanta == 5) // Levo - 4 - Galaxy S5
        {
            Ukljuci_niz(v5_pozadine);

            // Variant 5 spans -0.68 to 0.7, so this row is not centred on zero.
            Dugme_Top_Level.transform.localPosition = new Vector3(-0.68f, 0f, 0);
            Dugme_Top_Play_Room.transform.localPosition = new Vector3(-0.4f, 0f, 0);
            Dugme_Top_Kuhinja.transform.localPosition = new Vector3(-0.1f, 0f, 0);
            Dugme_Top_Health.transform.localPosition = new Vector3(0.2f, 0f, 0);
            Dugme_Top_Spavanje.transform.localPosition = new Vector3(0.5f, 0f, 0);
            Dugme_Top_Shop.transform.localPosition = new Vector3(0.7f, 0f, 0);
        }
    }
}
