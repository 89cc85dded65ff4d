/*
 * Runs the tutorial kitchen, which shows one food at a time that can be dragged to the character
 * to feed it. Counts per food sit in a 94-entry int array loaded from PlayerPrefsX, and the
 * Namirnice_Holder child with the same index is that food's picture; child 94 is shown when no
 * count is above zero. The next and previous buttons search, with wrap-around, for another nonzero
 * count. Pressing the food starts a drag that Update moves with the mouse while opening the mouth
 * by distance. Releasing on the character sends Nahranio, uses one unit and saves the array.
 */
using UnityEngine;

public class Bot_interfejs_Kuhinja_Tutorial : MonoBehaviour
{
    public Transform Top_interfejs;
    public Transform dugme_sledeci_item;
    public Transform dugme_prethodni_item;
    public Transform dugme_item;
    public Transform dugme_kupovina_namirnica;

    public GameObject Ekran_Grad;

    public TextMesh tekst_ispod_namirnice;

    public Transform Energy_Kontroler_obj;

    public Transform Prodavnice_hrane_i_pica;

    public Transform Namirnice_Holder;

    private Transform temp_transform;

    private Transform transform_koji_se_animira;

    private bool pustena_animacija_dugmeta;

    private int[] namirnice = new int[94];

    /// <summary>
    /// Index of the shown food, 0 to 93, or 94 when nothing is left. It is -1 only before the first
    /// enable.
    /// </summary>
    private int indeks_aktivne_namirnice = -1;

    /// <summary>
    /// True from a press on the shown food until the next release. While it is true, Update drags
    /// the food and drives the mouth.
    /// </summary>
    private bool kliknuta_namirnica;

    public Transform Karakter;

    private Vector3 reset_pozicija_namirnica = new Vector3(0.868f, -4, 0);

    private bool hrani_govno;

    void Start()
    {
    }

    public GameObject Tutorial_Main;



    void OnEnable()
    {
        Proveri_namirnice_Pocetak();
        Karakter.GetComponent<Kontroler_Animacije_Karaktera_Tutorial>().Deaktiviraj_partikle_hrane();

        transform.localPosition = new Vector3(0, 0, -1);
    }

    /// <summary>
    /// Karakter may be unassigned or already destroyed at teardown. Unity's == null is true in both
    /// cases.
    /// </summary>
    void OnDisable()
    {
        if (Karakter != null)
        {
            Karakter.GetComponent<Kontroler_Animacije_Karaktera_Tutorial>().Deaktiviraj_partikle_hrane();
        }
    }

    void Proveri_namirnice_Pocetak()
    {
        namirnice = PlayerPrefsX.GetIntArray("namirnice_tutorial", 0, 94);
        // Entry 55 is forced to 3 on every enable, whatever was stored. It is written back only
        // when a feed saves the array.
        namirnice[55] = 3;
        Proveri_namirnice(0, namirnice);
        
    }

    /// <summary>
    /// Shows the first nonzero count at or after pocetni_indeks, wrapping to the start. Example
    /// with counts only at 10 and 40: start 41 finds nothing up to 93, then the second pass finds
    /// 10. With no counts at all, index 94 is shown.
    /// </summary>
    void Proveri_namirnice(int pocetni_indeks, int[] namirnice)
    {
        if (pocetni_indeks < 0)
        {
            pocetni_indeks = 0;
        }
        else if (pocetni_indeks > namirnice.Length)
        {
            pocetni_indeks = namirnice.Length;
        }

        bool nista_nisam_nasao = true;
        for (int i = pocetni_indeks; i < namirnice.Length; i++)
        {
            if (namirnice[i] > 0)
            {
                indeks_aktivne_namirnice = i;
                nista_nisam_nasao = false;
                Prikazi_namirnicu(i);
                break;
            }
        }

        if (nista_nisam_nasao)
        {
            for (int i = 0; i < pocetni_indeks; i++)
            {
                if (namirnice[i] > 0)
                {
                    indeks_aktivne_namirnice = i;
                    nista_nisam_nasao = false;
                    Prikazi_namirnicu(i);
                    break;
                }
            }
        }

        if (nista_nisam_nasao)
        {
            indeks_aktivne_namirnice = 94;
            Prikazi_namirnicu(94);
        }
    }

    /// <summary>
    /// Mirrors the forward search by scanning down to 0, then from 93 down to just above the start.
    /// Example with counts at 10 and 40: start 9 finds nothing, then the second pass finds 40. A
    /// start of -1, from previous at index 0, wraps to 93.
    /// </summary>
    void Proveri_namirnice_unazad(int pocetni_indeks, int[] namirnice)
    {
        if (pocetni_indeks < 0)
        {
            pocetni_indeks = namirnice.Length - 1;
        }
        else if (pocetni_indeks > namirnice.Length)
        {
            pocetni_indeks = namirnice.Length;
        }

        bool nista_nisam_nasao = true;
        for (int i = pocetni_indeks; i > -1; i--)
        {
            if (namirnice[i] > 0)
            {
                indeks_aktivne_namirnice = i;
                nista_nisam_nasao = false;
                Prikazi_namirnicu(i);
                break;
            }
        }

        if (nista_nisam_nasao)
        {
            for (int i = namirnice.Length - 1; i > pocetni_indeks; i--)
            {
                if (namirnice[i] > 0)
                {
                    indeks_aktivne_namirnice = i;
                    nista_nisam_nasao = false;
                    Prikazi_namirnicu(i);
                    break;
                }
            }
        }

        if (nista_nisam_nasao)
        {
            indeks_aktivne_namirnice = 94;
            Prikazi_namirnicu(94);
        }
    }

    /// <summary>
    /// Maps a flat food index to a shop category and item by counting items in order, then returns
    /// that item's procenat. Example with categories of 3 and 2 items and index 4: the first
    /// category raises the counter to 3, and the second raises it to 4 at item 0 and stops at item
    /// 1. An index past the total leaves both indices at 0.
    /// </summary>
    int Get_Energiju_namirnice(int indeks_namirnice)
    {
        int trentni_item = 0;
        int index_kategorije = 0;
        int index_itema = 0;
        for (int i = 0; i < Prodavnice_hrane_i_pica.GetComponent<Prodavnica_Hrane_I_Pica>().kategorije_.Length; i++)
        {
            for (int j = 0; j < Prodavnice_hrane_i_pica.GetComponent<Prodavnica_Hrane_I_Pica>().kategorije_[i].itemi.Length; j++)
            {
                if (trentni_item < indeks_namirnice)
                {
                    trentni_item++;
                }
                else
                {
                    index_kategorije = i;
                    index_itema = j;
                    break;
                }
            }

            if (trentni_item < indeks_namirnice)
            {
                continue;
            }

            break;
        }

        return Prodavnice_hrane_i_pica.GetComponent<Prodavnica_Hrane_I_Pica>().kategorije_[index_kategorije].itemi[index_itema].procenat;
    }
    /// <summary>
    /// Hides every food, then shows the child at indeks, so the holder needs at least 95 children
    /// in array order. Child 94 gets blank text; any other food shows its count, as ( 3 ).
    /// </summary>
    void Prikazi_namirnicu(int indeks)
    {
        Deaktiviraj_Sve();
        if (indeks == 94)
        {
            tekst_ispod_namirnice.text = string.Empty;
            Namirnice_Holder.GetChild(indeks).gameObject.SetActive(true);
        }
        else
        {
            Namirnice_Holder.GetChild(indeks).gameObject.SetActive(true);
            tekst_ispod_namirnice.text = " ( " + namirnice[indeks] + " ) ";
        }
    }

    void Deaktiviraj_Sve()
    {
        for (int i = 0; i < Namirnice_Holder.childCount; i++)
        {
            Namirnice_Holder.GetChild(i).gameObject.SetActive(false);
        }
    }

    void Klik_na_dole_na_dugme(Transform dugme)
    {
        transform_koji_se_animira = dugme;
    }

    private float razlika_po_x;
    private float razlika_po_y;
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            temp_transform = null;
            Ray raycast_ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit raycast_hit;

            if (Physics.Raycast(raycast_ray, out raycast_hit))
            {
                if (raycast_hit.transform == dugme_kupovina_namirnica)
                {
                    temp_transform = dugme_kupovina_namirnica;
                    Klik_na_dole_na_dugme(dugme_kupovina_namirnica);
                }
                else if (raycast_hit.transform == dugme_sledeci_item)
                {
                    temp_transform = dugme_sledeci_item;
                    Klik_na_dole_na_dugme(dugme_sledeci_item);
                }
                else if (raycast_hit.transform == dugme_prethodni_item)
                {
                    temp_transform = dugme_prethodni_item;
                    Klik_na_dole_na_dugme(dugme_prethodni_item);
                }
                else if (raycast_hit.transform == dugme_item)
                {
                    // A drag starts only if a food is shown. The character's own animations are
                    // blocked while the food is held.
                    if (indeks_aktivne_namirnice != 94)
                    {
                        hrani_govno = false;
                        kliknuta_namirnica = true;
                        Karakter.GetComponent<Kontroler_Animacije_Karaktera_Tutorial>().dozvoljeno_pustanje_animacija = false;
                    }
                }
            }
        }
        else if (Input.GetMouseButtonUp(0))
        {
            if (pustena_animacija_dugmeta)
            {
                transform_koji_se_animira.GetComponent<Animation>()["Bounce3"].time = 0;
                transform_koji_se_animira.GetComponent<Animation>().Play("Bounce3");
                pustena_animacija_dugmeta = false;
            }

            Ray raycast_ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit raycast_hit;

            if (Physics.Raycast(raycast_ray, out raycast_hit))
            {
                if (raycast_hit.transform == temp_transform)
                {
                    if (raycast_hit.transform == dugme_kupovina_namirnica)
                    {
                        // Before the city screen appears, a PlayerPrefs flag is set to 1, and
                        // Top_interfejs hides the rooms and the character.
                        PlayerPrefs.SetInt("grad_ukljucen_start", 1);
                        Ekran_Grad.SetActive(true);
                        Top_interfejs.GetComponent<TopInterfejs>().Deaktiviraj_Sve_Sobe_i_Lika();
                    }
                    if (raycast_hit.transform == dugme_sledeci_item)
                    {
                        // Starts one past the current food, so the same food comes up again only
                        // when it is the only one with a count.
                        Proveri_namirnice(indeks_aktivne_namirnice + 1, namirnice);
                    }
                    if (raycast_hit.transform == dugme_prethodni_item)
                    {
                        Proveri_namirnice_unazad(indeks_aktivne_namirnice - 1, namirnice);
                    }
                }

                // This check sits outside the same-button test, so a drag that began on the food
                // counts when it is released over the character's first child.
                if (raycast_hit.transform == Karakter.GetChild(0))
                {
                    if (kliknuta_namirnica)
                    {
                        Tutorial_Main.SendMessage("Nahranio");
                        hrani_govno = true;
                        Karakter.GetComponent<Kontroler_Animacije_Karaktera_Tutorial>().Ponovo_pokreni_animator();
                        Karakter.GetComponent<Kontroler_Animacije_Karaktera_Tutorial>().dozvoljeno_pustanje_animacija = false;
                        Karakter.GetComponent<Kontroler_Animacije_Karaktera_Tutorial>().Aktiviraj_partikle_hrane();
                        Karakter.GetComponent<Kontroler_Animacije_Karaktera_Tutorial>().Pusti_animaciju(10, true);
                    }
                }
            }

            // Any drop ends the drag. One unit is used only when it was fed, the food goes back to
            // its rest position, and the list is scanned again from the same index, so the same
            // food stays shown while any is left. If the last unit was used, that scan goes on to
            // another food.
            if (kliknuta_namirnica)
            {
                kliknuta_namirnica = false;

                if (hrani_govno)
                {
                    hrani_govno = false;
                    namirnice[indeks_aktivne_namirnice]--;
                    PlayerPrefsX.SetIntArray("namirnice_tutorial", namirnice);
                }

                Karakter.GetComponent<Kontroler_Animacije_Karaktera_Tutorial>().Ponovo_pokreni_animator();
                Namirnice_Holder.GetChild(indeks_aktivne_namirnice).localPosition = reset_pozicija_namirnica;
                Proveri_namirnice(indeks_aktivne_namirnice, namirnice);
            }
        }

        // Runs on every drag frame, including the press frame. On the release frame the flag is
        // already cleared, so the food stays at its reset position.
        if (kliknuta_namirnica)
        {
            Namirnice_Holder.GetChild(indeks_aktivne_namirnice).localPosition = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
            razlika_po_x = Mathf.Abs(Namirnice_Holder.GetChild(indeks_aktivne_namirnice).position.x - Karakter.GetChild(0).transform.position.x);
            // The y distance is measured to the mouth, 0.6 below the character's position.
            razlika_po_y = Mathf.Abs(Namirnice_Holder.GetChild(indeks_aktivne_namirnice).position.y - (Karakter.GetChild(0).transform.position.y - 0.6f));

            Karakter.GetComponent<Kontroler_Animacije_Karaktera_Tutorial>().Zaustavi_Animacije();

            // Both distances must be under a threshold for each mouth stage: 0.5 gives 0, 0.65
            // gives 1, 0.8 gives 2, and both over 0.8 gives 3. Example: x 0.3 and y 0.55 miss
            // stage 0 and reach 1. With x 0.9 and y 0.3 no branch matches, and no mouth call is
            // made that frame.
            if (razlika_po_x < 0.5f && razlika_po_y < 0.5f)
            {
                Karakter.GetComponent<Kontroler_Animacije_Karaktera_Tutorial>().Otvori_Usta(0);
            }
            else if (razlika_po_x < 0.65f && razlika_po_y < 0.65f)
            {
                Karakter.GetComponent<Kontroler_Animacije_Karaktera_Tutorial>().Otvori_Usta(1);
            }
            else if (razlika_po_x < 0.8f && razlika_po_y < 0.8f)
            {
                Karakter.GetComponent<Kontroler_Animacije_Karaktera_Tutorial>().Otvori_Usta(2);
            }
            else if (razlika_po_x > 0.8f && razlika_po_y > 0.8f)
            {
                Karakter.GetComponent<Kontroler_Animacije_Karaktera_Tutorial>().Otvori_Usta(3);
            }
        }
    }
}
