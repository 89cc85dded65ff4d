using UnityEngine;

/// <summary>
/// Kitchen bottom bar of the pet house: it cycles through the food bought in the grocery shop
/// (PlayerPrefsX "namirnice"), lets the player drag the shown food onto the pet to feed it, and
/// opens the shop. The level screens send it Otvori_Prodavnicu.
/// </summary>
public class Bot_interfejs_Kuhinja : MonoBehaviour
{
    public Transform Top_interfejs;
    public Transform dugme_sledeci_item;
    public Transform dugme_prethodni_item;
    public Transform dugme_item;
    public Transform dugme_kupovina_namirnica;

    /// <summary>
    /// Root of the grocery shop (Prodavnica_Hrane_I_Pica); its items carry each food's energy.
    /// </summary>
    public GameObject Ekran_Grad;

    public TextMesh tekst_ispod_namirnice;

    public Transform Kontroler_Energije;
    public GameObject LeveliGlavna;

    /// <summary>
    /// 95 children: foods 0 to 93 in the shop's order (categories 0 to 7), 94 the empty slot.
    /// </summary>
    public Transform Namirnice_Holder;

    public Transform Karakter;

    public GameObject[] aktivni_dugmici;

    public Transform Talk_bubbles;

    private Transform temp_transform;

    /// <summary>
    /// Stored amount for each food, one slot per food index 0 to 93; index 94 means no food.
    /// </summary>
    private int[] namirnice = new int[94];

    private int indeks_aktivne_namirnice = -1;

    private bool kliknuta_namirnica;

    private bool hrani_govno;

    /// <summary>
    /// Cleared for scans that should make no browse sound (entering the room, after a meal).
    /// </summary>
    private bool bool_za_zvuk;

    /// <summary>
    /// Where a dragged food goes back to when it is dropped.
    /// </summary>
    private Vector3 reset_pozicija_namirnica = new Vector3(0.868f, -4, 0);

    private float razlika_po_x;
    private float razlika_po_y;

    void OnEnable()
    {
        Deaktiviraj_Bubbles();
        Proveri_Broj_Ulazaka_U_Sobu();
        Proveri_namirnice_Pocetak();
        Karakter.GetComponent<Kontroler_Animacije_Karaktera>().Deaktiviraj_partikle_hrane();

        transform.localPosition = new Vector3(0, 0, -1);
        Aktiviraj_dugme();
    }

    void OnDisable()
    {
        if (Karakter != null)
        {
            Karakter.GetComponent<Kontroler_Animacije_Karaktera>().Deaktiviraj_partikle_hrane();
        }
    }

    void Aktiviraj_dugme()
    {
        for (int i = 0; i < aktivni_dugmici.Length; i++)
        {
            aktivni_dugmici[i].SetActive(false);
        }
        aktivni_dugmici[0].SetActive(true);
    }

    /// <summary>
    /// The grocery shop writes the stock, so it is read again each time the kitchen opens.
    /// </summary>
    void Proveri_namirnice_Pocetak()
    {
        namirnice = PlayerPrefsX.GetIntArray("namirnice", 0, 94);
        bool_za_zvuk = false;
        Proveri_namirnice(0, namirnice);
    }

    /// <summary>
    /// Scans forward from pocetni_indeks and wraps to 0, showing the first food with an amount
    /// above zero. If every amount is zero, it shows the empty slot 94.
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

        Pusti_zvuk_listanja(nista_nisam_nasao);
    }

    /// <summary>
    /// Same scan run backwards, wrapping from the start to the last food; a negative start begins
    /// at the last food.
    /// </summary>
    void Proveri_namirnice_unazad(int pocetni_indeks, int[] namirnice)
    {
        if (pocetni_indeks < 0)
        {
            pocetni_indeks = namirnice.Length - 1;
        }
        else if (pocetni_indeks > namirnice.Length - 1)
        {
            pocetni_indeks = namirnice.Length - 1;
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

        Pusti_zvuk_listanja(nista_nisam_nasao);
    }

    /// <summary>
    /// Sound 9 when there is no food, 33 when one was found, as in the health room; a silent scan
    /// only sets the flag back.
    /// </summary>
    void Pusti_zvuk_listanja(bool nista_nisam_nasao)
    {
        if (bool_za_zvuk)
        {
            if (nista_nisam_nasao)
            {
                Zvuci.mZvuci.Pusti_Zvuk_9();
            }
            else
            {
                Zvuci.mZvuci.Pusti_Zvuk_33();
            }
        }
        bool_za_zvuk = true;
    }

    /// <summary>
    /// The stock lists the foods of shop categories 0 to 7 one after another (category 8 is the
    /// potions), so the flat index is walked down the categories to find the item and its procenat.
    /// Example: categories of 10 and 12 items, index 25 is item 3 of category 2.
    /// </summary>
    int Get_Energiju_namirnice(int indeks_namirnice)
    {
        Prodavnica_Hrane_I_Pica prodavnica = Ekran_Grad.GetComponent<Prodavnica_Hrane_I_Pica>();
        int indeks_itema = indeks_namirnice;
        for (int i = 0; i < 8; i++)
        {
            if (indeks_itema < prodavnica.kategorije_[i].itemi.Length)
            {
                return prodavnica.kategorije_[i].itemi[indeks_itema].procenat;
            }
            indeks_itema -= prodavnica.kategorije_[i].itemi.Length;
        }
        return 0;
    }

    void Prikazi_namirnicu(int indeks)
    {
        Deaktiviraj_Sve();
        // Slot 94 is the placeholder child shown when nothing is stored, so it gets no count text.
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

    /// <summary>
    /// Buy button, and the level screens' food previews: town menu of the grocery shop, rooms and
    /// pet hidden.
    /// </summary>
    public void Otvori_Prodavnicu()
    {
        PlayerPrefs.SetInt("grad_ukljucen_start", 1);
        Ekran_Grad.SetActive(true);
        Top_interfejs.GetComponent<TopInterfejs>().Deaktiviraj_Sve_Sobe_i_Lika();
    }

    /// <summary>
    /// One unit of the food is eaten: the stock is saved at once, the food meter rises by the
    /// food's energy (with XP), and a level reached meanwhile is shown.
    /// </summary>
    void Pojeo_Namirnicu(int indeks)
    {
        namirnice[indeks]--;
        PlayerPrefsX.SetIntArray("namirnice", namirnice);

        Kontroler_Energije.GetComponent<EnergyKontroler>().DodajEnergijuKuhinja(Get_Energiju_namirnice(indeks), 1);
        LeveliGlavna.SendMessage("UkljuciReachedLevel", 1f);
    }

    void Proveri_Broj_Ulazaka_U_Sobu()
    {
        int broj_ulazaka_u_sobu = PlayerPrefs.GetInt("ulazak_u_kuhinju", 0);
        if (broj_ulazaka_u_sobu == 0)
        {
            broj_ulazaka_u_sobu++;
            PlayerPrefs.SetInt("ulazak_u_kuhinju", broj_ulazaka_u_sobu);
        }
    }

    public void Deaktiviraj_Bubbles()
    {
        if (Talk_bubbles != null)
        {
            Talk_bubbles.GetComponent<Talk_bubbles>().Deaktiviraj_Sve();
        }
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Ray raycast_ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit raycast_hit;

            if (Physics.Raycast(raycast_ray, out raycast_hit))
            {
                if (raycast_hit.transform == dugme_kupovina_namirnica)
                {
                    temp_transform = dugme_kupovina_namirnica;
                }
                else if (raycast_hit.transform == dugme_sledeci_item)
                {
                    temp_transform = dugme_sledeci_item;
                }
                else if (raycast_hit.transform == dugme_prethodni_item)
                {
                    temp_transform = dugme_prethodni_item;
                }
                else if (raycast_hit.transform == dugme_item)
                {
                    // Dragging starts only when a real food is shown; the pet's own animations
                    // are paused while it is held, so the mouth poses are not overwritten.
                    if (indeks_aktivne_namirnice != 94)
                    {
                        hrani_govno = false;
                        kliknuta_namirnica = true;
                        if (Karakter.gameObject.activeInHierarchy)
                        {
                            Karakter.GetComponent<Kontroler_Animacije_Karaktera>().Pusti_Default_Animaciju();
                            Karakter.GetComponent<Kontroler_Animacije_Karaktera>().dozvoljeno_pustanje_animacija = false;
                        }
                    }
                }
            }
        }
        else if (Input.GetMouseButtonUp(0))
        {
            Ray raycast_ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit raycast_hit;

            if (Physics.Raycast(raycast_ray, out raycast_hit))
            {
                if (raycast_hit.transform == temp_transform)
                {
                    if (raycast_hit.transform == dugme_kupovina_namirnica)
                    {
                        Zvuci.mZvuci.Pusti_Zvuk_8_();
                        Otvori_Prodavnicu();
                    }
                    else if (raycast_hit.transform == dugme_sledeci_item)
                    {
                        Proveri_namirnice(indeks_aktivne_namirnice + 1, namirnice);
                    }
                    else if (raycast_hit.transform == dugme_prethodni_item)
                    {
                        Proveri_namirnice_unazad(indeks_aktivne_namirnice - 1, namirnice);
                    }
                }

                // Releasing the food over the pet's body feeds it; anywhere else it goes back.
                if (raycast_hit.transform == Karakter.GetChild(0) && kliknuta_namirnica)
                {
                    hrani_govno = true;
                }
            }
            temp_transform = null;

            if (kliknuta_namirnica)
            {
                kliknuta_namirnica = false;

                Karakter.GetComponent<Kontroler_Animacije_Karaktera>().Ponovo_pokreni_animator();

                if (hrani_govno)
                {
                    hrani_govno = false;
                    Pojeo_Namirnicu(indeks_aktivne_namirnice);

                    // Taps stay blocked until the eating animation returns to idle.
                    Karakter.GetComponent<Kontroler_Animacije_Karaktera>().dozvoljeno_pustanje_animacija = false;
                    Karakter.GetComponent<Kontroler_Animacije_Karaktera>().Aktiviraj_partikle_hrane();
                    Karakter.GetComponent<Kontroler_Animacije_Karaktera>().Pusti_animaciju(10, true);
                }
                else
                {
                    Karakter.GetComponent<Kontroler_Animacije_Karaktera>().Pusti_Default_Animaciju();
                }

                // The food goes back under the button; the scan starts at the same index, so the
                // same food stays shown while any is left.
                Namirnice_Holder.GetChild(indeks_aktivne_namirnice).localPosition = reset_pozicija_namirnica;
                bool_za_zvuk = false;
                Proveri_namirnice(indeks_aktivne_namirnice, namirnice);
            }
        }

        if (kliknuta_namirnica)
        {
            // While held, the food follows the pointer in world x and y at z 0 (the holder sits at
            // the origin with scale 1).
            Namirnice_Holder.GetChild(indeks_aktivne_namirnice).localPosition = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
            razlika_po_x = Mathf.Abs(Namirnice_Holder.GetChild(indeks_aktivne_namirnice).position.x - Karakter.GetChild(0).transform.position.x);
            // The mouth sits 0.6 below the pet's position.
            razlika_po_y = Mathf.Abs(Namirnice_Holder.GetChild(indeks_aktivne_namirnice).position.y - (Karakter.GetChild(0).transform.position.y - 0.6f));

            Karakter.GetComponent<Kontroler_Animacije_Karaktera>().Zaustavi_Animacije();

            // The mouth opens wider the closer the food gets.
            if (razlika_po_x < 0.5f && razlika_po_y < 0.5f)
            {
                Karakter.GetComponent<Kontroler_Animacije_Karaktera>().Otvori_Usta(0);
            }
            else if (razlika_po_x < 0.65f && razlika_po_y < 0.65f)
            {
                Karakter.GetComponent<Kontroler_Animacije_Karaktera>().Otvori_Usta(1);
            }
            else if (razlika_po_x < 0.8f && razlika_po_y < 0.8f)
            {
                Karakter.GetComponent<Kontroler_Animacije_Karaktera>().Otvori_Usta(2);
            }
            else if (razlika_po_x > 0.8f && razlika_po_y > 0.8f)
            {
                Karakter.GetComponent<Kontroler_Animacije_Karaktera>().Otvori_Usta(3);
            }
        }
    }
}
