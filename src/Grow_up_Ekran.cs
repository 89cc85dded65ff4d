/*
 * Shows the grow-up screen. When enabled, it mutes some pet sounds, tells the top interface that
 * full-screen id 11 is open, rebuilds the pet's look from PlayerPrefs, flashes a particle object
 * and triggers an autosave. Procitaj_Player_Prefs_Za_Dress_Up_Karaktera rebuilds the look slot by
 * slot: each slot either replays a saved category and button through a Dress_ method or is cleared
 * by its Default_Dress_ method. The Dress_ methods turn the category number into a child of one
 * entry in elementi_za_dress_up and colour it from the Dress_Up_Glavna tables. Update turns a
 * press and release on the buttons or the exit field into a close, which always ends by showing
 * Level_up_ekran.
 */
using UnityEngine;
using System.Collections;

public class Grow_up_Ekran : MonoBehaviour
{
    /// <summary>
    /// Matched by raycast in Update. Each button needs a child 1 with at least three children,
    /// which Klik_na_dole_na_dugme and the release branch toggle for the pressed look.
    /// </summary>
    public Transform Dugme_1;
    public Transform Dugme_2;
    public Transform Dugme_3;

    /// <summary>
    /// Must carry a Dress_Up_Glavna component. Its niz_kategorija table supplies every colour
    /// applied here, indexed by absolute category number, then button, then sprite entry.
    /// </summary>
    public Transform Glavna_Dress_Up;
    public Transform Top_interfejs;
    public TextMesh text_broj_levela_1;
    public TextMesh text_broj_levela_2;

    /// <summary>
    /// Slot roots addressed by fixed indices hard-coded in each Dress_ and Default_Dress_ pair, for
    /// example 1 in Dress_Paterni and 20 in Dress_Celokupni_kostimi. Indices 4 to 7 are coloured
    /// directly by Dress_Boje_Ociju rather than through their children. The inspector order must
    /// match all these numbers.
    /// </summary>
    public Transform[] elementi_za_dress_up;

    /// <summary>
    /// Gate on every action in the release branch of Update. CekajPaOmoguciIzlaz sets it true two
    /// seconds after OnEnable, so a release inside that window does nothing.
    /// </summary>
    bool dozvoljen_izlaz = false;

    public GameObject partikli;

    /// <summary>
    /// Extra sprites that Dress_Boje_Tela paints with the same colour as the first child of slot 0.
    /// </summary>
    public Transform[] kapci;

    /// <summary>
    /// Closing the screen within two seconds deactivates the GameObject, which stops this
    /// coroutine, so that run never sets the flag.
    /// </summary>
    IEnumerator CekajPaOmoguciIzlaz()
    {
        yield return new WaitForSeconds(2.0f);
        dozvoljen_izlaz = true;
    }

    void OnEnable()
    {
        Zvuci.mZvuci.MutirajZvukeBolestanPospanGladanSpava();

        dozvoljen_izlaz = false;
        StartCoroutine(CekajPaOmoguciIzlaz());

        // Id 11 is released only by Close_this_ekran. The three button paths call Close directly
        // and leave it registered.
        Top_interfejs.GetComponent<TopInterfejs>().Aktiviran_Full_Screen_Ekran(11);
        Top_interfejs.GetComponent<TopInterfejs>().Deaktiviraj_Speech_I_Think_Bubbles();

        // Runs on every enable, so the look always reflects the current PlayerPrefs values rather
        // than a cached state.
        Obuci_Kretena();

        // StopCoroutine with a string only affects coroutines started with the same string, which
        // is why both calls use the name.
        StopCoroutine("Partikli");
        StartCoroutine("Partikli");

        // Runs after the outfit has been restored. It is the only save call this screen makes.
        Komunikacija.Sistem.AutoSaveKomunikacija();
    }

    void OnDisable()
    {
        // Unity's overloaded null check also treats a destroyed Transform as null, so the sound
        // restore is skipped when the top interface is already gone.
        if (Top_interfejs != null)
        {
            Top_interfejs.GetComponent<TopInterfejs>().VratiZvukPospanBolestan();
        }
    }

    /// <summary>
    /// Timeline from enable: particles hidden for the first second, visible from 1 s to 2.5 s, then
    /// hidden again.
    /// </summary>
    IEnumerator Partikli()
    {
        yield return new WaitForSeconds(1.0f);

        partikli.SetActive(true);

        yield return new WaitForSeconds(1.5f);

        partikli.SetActive(false);
    }

    void Obuci_Kretena()
    {
        Procitaj_Player_Prefs_Za_Dress_Up_Karaktera();
    }

    /// <summary>
    /// Hides every direct child of the slot but leaves the slot root active. Grandchildren keep
    /// their own state and become invisible only through their parent.
    /// </summary>
    void Deaktiviraj_Sve(int indeks_u_nizu_elemenata_za_dress_up)
    {
        for(int i = 0; i < elementi_za_dress_up[indeks_u_nizu_elemenata_za_dress_up].childCount; i++)
        {
            elementi_za_dress_up[indeks_u_nizu_elemenata_za_dress_up].GetChild(i).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The child index must be below the slot's childCount, otherwise GetChild throws.
    /// </summary>
    void Aktiviraj_Element_Za_Dress_Up(int indeks_parenta_u_nizu_elemenata_za_dress_up, int indeks_deteta_koje_se_aktivira)
    {
        elementi_za_dress_up[indeks_parenta_u_nizu_elemenata_za_dress_up].GetChild(indeks_deteta_koje_se_aktivira).gameObject.SetActive(true);
    }

    /// <summary>
    /// Requires at least one child; with zero children the index becomes -1 and GetChild throws.
    /// </summary>
    void Aktiviraj_Samo_Poslednji_Element_Za_Dress_Up(int indeks_parenta_u_nizu_elemenata_za_dress_up)
    {
        Deaktiviraj_Sve(indeks_parenta_u_nizu_elemenata_za_dress_up);

        Aktiviraj_Element_Za_Dress_Up(indeks_parenta_u_nizu_elemenata_za_dress_up, elementi_za_dress_up[indeks_parenta_u_nizu_elemenata_za_dress_up].childCount - 1);
    }

    /// <summary>
    /// Category numbers are absolute across all slots, so subtracting indeks_osnovne_kategorije + 1
    /// gives the child within this slot. With Dress_Nos (base 68), category 69 selects child 0 and
    /// category 72 selects child 3. Each sprite i under that child takes the colour of entry i of
    /// the button's slicice_za_element, so that list must be at least as long as the child's sprite
    /// count. The slot is cleared first, so only the chosen child ends up visible.
    /// </summary>
    void Dress_Up_Standardno(int indeks_kategorije, int indeks_dugmeta, int indeks_u_nizu_elemenata_za_dress_up, int indeks_osnovne_kategorije)
    {
        Deaktiviraj_Sve(indeks_u_nizu_elemenata_za_dress_up);

        // A category at or below the base gives a negative child index, and GetChild throws.
        for (int i = 0; i < elementi_za_dress_up[indeks_u_nizu_elemenata_za_dress_up].GetChild(indeks_kategorije - (indeks_osnovne_kategorije + 1)).childCount; i++)
        {
            elementi_za_dress_up[indeks_u_nizu_elemenata_za_dress_up].GetChild(indeks_kategorije - (indeks_osnovne_kategorije + 1)).GetChild(i).GetComponent<SpriteRenderer>().color = Glavna_Dress_Up.GetComponent<Dress_Up_Glavna>().niz_kategorija[indeks_kategorije].niz_elemenata[indeks_dugmeta].slicice_za_element[i].boja_za_sprajt;
        }

        Aktiviraj_Element_Za_Dress_Up(indeks_u_nizu_elemenata_za_dress_up, indeks_kategorije - (indeks_osnovne_kategorije + 1));
    }

    void Zapamti_U_Player_Prefs(string ime_f_je_tj_kljuc, int indeks_kategorije, int indeks_dugmeta)
    {
    }

    /// <summary>
    /// Colours instead of switching children: only child 0 of slot 0 and every kapci sprite take
    /// entry 0 of the chosen button. Nothing is shown or hidden, and the category is used as given,
    /// with no base offset.
    /// </summary>
    public void Dress_Boje_Tela(int indeks_kategorije, int indeks_dugmeta, bool zapamti)
    {
        int indeks_u_nizu_elemenata_za_dress_up = 0;

        elementi_za_dress_up[indeks_u_nizu_elemenata_za_dress_up].GetChild(0).GetComponent<SpriteRenderer>().color = Glavna_Dress_Up.GetComponent<Dress_Up_Glavna>().niz_kategorija[indeks_kategorije].niz_elemenata[indeks_dugmeta].slicice_za_element[0].boja_za_sprajt;

        for(int i = 0; i < kapci.Length; i++)
        {
            kapci[i].GetComponent<SpriteRenderer>().color = Glavna_Dress_Up.GetComponent<Dress_Up_Glavna>().niz_kategorija[indeks_kategorije].niz_elemenata[indeks_dugmeta].slicice_za_element[0].boja_za_sprajt;
        }
    }

    /// <summary>
    /// Like the wrappers below, this only fixes the slot index and base category and then
    /// delegates. The base is one less than the first category the slot accepts, so here category 5
    /// maps to child 0.
    /// </summary>
    public void Dress_Paterni(int indeks_kategorije, int indeks_dugmeta, bool zapamti)
    {
        int indeks_u_nizu_elemenata_za_dress_up = 1;
        int indeks_osnovne_kategorije = 4;

        Dress_Up_Standardno(indeks_kategorije, indeks_dugmeta, indeks_u_nizu_elemenata_za_dress_up, indeks_osnovne_kategorije);
    }

    public void Dress_Tetovaze(int indeks_kategorije, int indeks_dugmeta, bool zapamti)
    {
        int indeks_u_nizu_elemenata_za_dress_up = 18;
        int indeks_osnovne_kategorije = 26;

        Dress_Up_Standardno(indeks_kategorije, indeks_dugmeta, indeks_u_nizu_elemenata_za_dress_up, indeks_osnovne_kategorije);
    }

    /// <summary>
    /// Colours four slot roots directly from four entries of the button's sprite list, with a
    /// crossed mapping: slot 4 gets entry 0, 6 gets entry 1, 5 gets entry 2 and 7 gets entry 3. The
    /// button therefore needs at least four entries, and nothing is activated or hidden.
    /// </summary>
    public void Dress_Boje_Ociju(int indeks_kategorije, int indeks_dugmeta, bool zapamti)
    {
        elementi_za_dress_up[4].GetComponent<SpriteRenderer>().color = Glavna_Dress_Up.GetComponent<Dress_Up_Glavna>().niz_kategorija[indeks_kategorije].niz_elemenata[indeks_dugmeta].slicice_za_element[0].boja_za_sprajt;
        elementi_za_dress_up[6].GetComponent<SpriteRenderer>().color = Glavna_Dress_Up.GetComponent<Dress_Up_Glavna>().niz_kategorija[indeks_kategorije].niz_elemenata[indeks_dugmeta].slicice_za_element[1].boja_za_sprajt;
        elementi_za_dress_up[5].GetComponent<SpriteRenderer>().color = Glavna_Dress_Up.GetComponent<Dress_Up_Glavna>().niz_kategorija[indeks_kategorije].niz_elemenata[indeks_dugmeta].slicice_za_element[2].boja_za_sprajt;
        elementi_za_dress_up[7].GetComponent<SpriteRenderer>().color = Glavna_Dress_Up.GetComponent<Dress_Up_Glavna>().niz_kategorija[indeks_kategorije].niz_elemenata[indeks_dugmeta].slicice_za_element[3].boja_za_sprajt;
    }

    /// <summary>
    /// Ignores the category, and buttons are one-based here: button 1 shows child 0 and button 3
    /// shows child 2. No colour is applied.
    /// </summary>
    public void Dress_Trepavice(int indeks_kategorije, int indeks_dugmeta, bool zapamti)
    {
        int indeks_u_nizu_elemenata_za_dress_up = 10;

        Deaktiviraj_Sve(indeks_u_nizu_elemenata_za_dress_up);
        Aktiviraj_Element_Za_Dress_Up(indeks_u_nizu_elemenata_za_dress_up, indeks_dugmeta - 1);
    }

    public void Dress_Naocare(int indeks_kategorije, int indeks_dugmeta, bool zapamti)
    {
        int indeks_u_nizu_elemenata_za_dress_up = 11;
        int indeks_osnovne_kategorije = 46;

        Dress_Up_Standardno(indeks_kategorije, indeks_dugmeta, indeks_u_nizu_elemenata_za_dress_up, indeks_osnovne_kategorije);
    }

    public void Dress_Nos(int indeks_kategorije, int indeks_dugmeta, bool zapamti)
    {
        int indeks_u_nizu_elemenata_za_dress_up = 12;
        int indeks_osnovne_kategorije = 68;

        Dress_Up_Standardno(indeks_kategorije, indeks_dugmeta, indeks_u_nizu_elemenata_za_dress_up, indeks_osnovne_kategorije);
    }

    public void Dress_Brkovi(int indeks_kategorije, int indeks_dugmeta, bool zapamti)
    {
        int indeks_u_nizu_elemenata_za_dress_up = 13;
        int indeks_osnovne_kategorije = 82;

        Dress_Up_Standardno(indeks_kategorije, indeks_dugmeta, indeks_u_nizu_elemenata_za_dress_up, indeks_osnovne_kategorije);
    }

    public void Dress_Noge(int indeks_kategorije, int indeks_dugmeta, bool zapamti)
    {
        int indeks_u_nizu_elemenata_za_dress_up = 14;
        int indeks_osnovne_kategorije = 99;

        Dress_Up_Standardno(indeks_kategorije, indeks_dugmeta, indeks_u_nizu_elemenata_za_dress_up, indeks_osnovne_kategorije);
    }

    public void Dress_Ruke(int indeks_kategorije, int indeks_dugmeta, bool zapamti)
    {
        int indeks_u_nizu_elemenata_za_dress_up = 15;
        int indeks_osnovne_kategorije = 121;

        Dress_Up_Standardno(indeks_kategorije, indeks_dugmeta, indeks_u_nizu_elemenata_za_dress_up, indeks_osnovne_kategorije);
    }

    public void Dress_Usi(int indeks_kategorije, int indeks_dugmeta, bool zapamti)
    {
        int indeks_u_nizu_elemenata_za_dress_up = 16;
        int indeks_osnovne_kategorije = 143;

        Dress_Up_Standardno(indeks_kategorije, indeks_dugmeta, indeks_u_nizu_elemenata_za_dress_up, indeks_osnovne_kategorije);
    }

    public void Dress_Rep(int indeks_kategorije, int indeks_dugmeta, bool zapamti)
    {
        int indeks_u_nizu_elemenata_za_dress_up = 17;
        int indeks_osnovne_kategorije = 165;

        Dress_Up_Standardno(indeks_kategorije, indeks_dugmeta, indeks_u_nizu_elemenata_za_dress_up, indeks_osnovne_kategorije);
    }

    public void Dress_Perike(int indeks_kategorije, int indeks_dugmeta, bool zapamti)
    {
        int indeks_u_nizu_elemenata_za_dress_up = 2;
        int indeks_osnovne_kategorije = 182;

        Dress_Up_Standardno(indeks_kategorije, indeks_dugmeta, indeks_u_nizu_elemenata_za_dress_up, indeks_osnovne_kategorije);
    }

    public void Dress_Kape(int indeks_kategorije, int indeks_dugmeta, bool zapamti)
    {
        int indeks_u_nizu_elemenata_za_dress_up = 3;
        int indeks_osnovne_kategorije = 205;

        Dress_Up_Standardno(indeks_kategorije, indeks_dugmeta, indeks_u_nizu_elemenata_za_dress_up, indeks_osnovne_kategorije);
    }

    public void Dress_Outfits(int indeks_kategorije, int indeks_dugmeta, bool zapamti)
    {
        int indeks_u_nizu_elemenata_za_dress_up = 19;
        int indeks_osnovne_kategorije = 227;

        Dress_Up_Standardno(indeks_kategorije, indeks_dugmeta, indeks_u_nizu_elemenata_za_dress_up, indeks_osnovne_kategorije);
    }

    
    /// <summary>
    /// After showing the costume, clears the slots of Dress_Noge, Dress_Ruke, Dress_Usi, Dress_Rep,
    /// Dress_Perike, Dress_Kape and Dress_Outfits so they are not drawn along with it. Other slots,
    /// such as those of Dress_Paterni, Dress_Naocare or Dress_Nos, keep whatever they showed.
    /// </summary>
    public void Dress_Celokupni_kostimi(int indeks_kategorije, int indeks_dugmeta, bool zapamti)
    {
        int indeks_u_nizu_elemenata_za_dress_up = 20;
        int indeks_osnovne_kategorije = 254;

        Dress_Up_Standardno(indeks_kategorije, indeks_dugmeta, indeks_u_nizu_elemenata_za_dress_up, indeks_osnovne_kategorije);

        //************Default olbacenica

        Default_Dress_Noge();
        Default_Dress_Ruke();
        Default_Dress_Usi();
        Default_Dress_Rep();
        Default_Dress_Perike();
        Default_Dress_Kape();
        Default_Dress_Outfits();
    }
    

    /// <summary>
    /// Fallback when no body colour is saved: category 2, button 1 of the Dress_Up_Glavna table
    /// must exist.
    /// </summary>
    public void Default_Dress_Boje_Tela()
    {
        Dress_Boje_Tela(2, 1, true);
    }

    /// <summary>
    /// Unlike the body and eye defaults, this one and the defaults below show nothing; each only
    /// hides every child of its slot.
    /// </summary>
    public void Default_Dress_Paterni()
    {
        int indeks_u_nizu_elemenata_za_dress_up = 1;

        Deaktiviraj_Sve(indeks_u_nizu_elemenata_za_dress_up);
    }

    public void Default_Dress_Tetovaze()
    {
        int indeks_u_nizu_elemenata_za_dress_up = 18;

        Deaktiviraj_Sve(indeks_u_nizu_elemenata_za_dress_up);
    }

    /// <summary>
    /// Eye fallback is category 42, button 1, which must have at least four sprite entries for
    /// Dress_Boje_Ociju.
    /// </summary>
    public void Default_Dress_Boje_Ociju()
    {
        Dress_Boje_Ociju(42, 1, true);
    }

    public void Default_Dress_Trepavice()
    {
        int indeks_u_nizu_elemenata_za_dress_up = 10;

        Deaktiviraj_Sve(indeks_u_nizu_elemenata_za_dress_up);
    }

    public void Default_Dress_Naocare()
    {
        int indeks_u_nizu_elemenata_za_dress_up = 11;

        Deaktiviraj_Sve(indeks_u_nizu_elemenata_za_dress_up);
    }

    public void Default_Dress_Nos()
    {
        int indeks_u_nizu_elemenata_za_dress_up = 12;

        Deaktiviraj_Sve(indeks_u_nizu_elemenata_za_dress_up);
    }

    public void Default_Dress_Brkovi()
    {
        int indeks_u_nizu_elemenata_za_dress_up = 13;

        Deaktiviraj_Sve(indeks_u_nizu_elemenata_za_dress_up);
    }

    public void Default_Dress_Noge()
    {
        int indeks_u_nizu_elemenata_za_dress_up = 14;

        Deaktiviraj_Sve(indeks_u_nizu_elemenata_za_dress_up);
    }

    public void Default_Dress_Ruke()
    {
        int indeks_u_nizu_elemenata_za_dress_up = 15;

        Deaktiviraj_Sve(indeks_u_nizu_elemenata_za_dress_up);
    }

    public void Default_Dress_Usi()
    {
        int indeks_u_nizu_elemenata_za_dress_up = 16;

        Deaktiviraj_Sve(indeks_u_nizu_elemenata_za_dress_up);
    }

    public void Default_Dress_Rep()
    {
        int indeks_u_nizu_elemenata_za_dress_up = 17;

        Deaktiviraj_Sve(indeks_u_nizu_elemenata_za_dress_up);
    }

    public void Default_Dress_Perike()
    {
        int indeks_u_nizu_elemenata_za_dress_up = 2;

        Deaktiviraj_Sve(indeks_u_nizu_elemenata_za_dress_up);
    }

    public void Default_Dress_Kape()
    {
        int indeks_u_nizu_elemenata_za_dress_up = 3;

        Deaktiviraj_Sve(indeks_u_nizu_elemenata_za_dress_up);
    }

    public void Default_Dress_Outfits()
    {
        int indeks_u_nizu_elemenata_za_dress_up = 19;

        Deaktiviraj_Sve(indeks_u_nizu_elemenata_za_dress_up);
    }
    
    /// <summary>
    /// Only hides the costume slot. It does not bring back the slots that Dress_Celokupni_kostimi
    /// cleared, because those are rebuilt from their own keys.
    /// </summary>
    public void Default_Dress_Celokupni_kostimi()
    {
        int indeks_u_nizu_elemenata_za_dress_up = 20;

        Deaktiviraj_Sve(indeks_u_nizu_elemenata_za_dress_up);
    }
    

    /// <summary>
    /// For each slot, the _kategorija key is read with a default of -1. A result of -1 means
    /// nothing was saved and the default is applied; otherwise the saved category and its _dugme
    /// button are replayed, with the button reading as 0 if that key is absent. Order matters: the
    /// costume slot is read last, so a saved costume hides the seven slots it clears even after
    /// they were restored above. Moving it earlier would let those slots reappear over the costume.
    /// </summary>
    void Procitaj_Player_Prefs_Za_Dress_Up_Karaktera()
    {
        ///Boje_Tela
        if (PlayerPrefs.GetInt("Dress_Boje_Tela_kategorija", -1) != -1)
        {
            Dress_Boje_Tela(PlayerPrefs.GetInt("Dress_Boje_Tela_kategorija"), PlayerPrefs.GetInt("Dress_Boje_Tela_dugme"), false);
        }
        else
        {
            Default_Dress_Boje_Tela();
        }

        ///Paterni
        if (PlayerPrefs.GetInt("Dress_Paterni_kategorija", -1) != -1)
        {
            Dress_Paterni(PlayerPrefs.GetInt("Dress_Paterni_kategorija"), PlayerPrefs.GetInt("Dress_Paterni_dugme"), false);
        }
        else
        {
            Default_Dress_Paterni();
        }

        ///Tetovaze
        if (PlayerPrefs.GetInt("Dress_Tetovaze_kategorija", -1) != -1)
        {
            Dress_Tetovaze(PlayerPrefs.GetInt("Dress_Tetovaze_kategorija"), PlayerPrefs.GetInt("Dress_Tetovaze_dugme"), false);
        }
        else
        {
            Default_Dress_Tetovaze();
        }

        ///Boje_Ociju
        if (PlayerPrefs.GetInt("Dress_Boje_Ociju_kategorija", -1) != -1)
        {
            Dress_Boje_Ociju(PlayerPrefs.GetInt("Dress_Boje_Ociju_kategorija"), PlayerPrefs.GetInt("Dress_Boje_Ociju_dugme"), false);
        }
        else
        {
            Default_Dress_Boje_Ociju();
        }

        ///Trepavice
        if (PlayerPrefs.GetInt("Dress_Trepavice_kategorija", -1) != -1)
        {
            Dress_Trepavice(PlayerPrefs.GetInt("Dress_Trepavice_kategorija"), PlayerPrefs.GetInt("Dress_Trepavice_dugme"), false);
        }
        else
        {
            Default_Dress_Trepavice();
        }

        ///Naocare
        if (PlayerPrefs.GetInt("Dress_Naocare_kategorija", -1) != -1)
        {
            Dress_Naocare(PlayerPrefs.GetInt("Dress_Naocare_kategorija"), PlayerPrefs.GetInt("Dress_Naocare_dugme"), false);
        }
        else
        {
            Default_Dress_Naocare();
        }

        ///Nos
        if (PlayerPrefs.GetInt("Dress_Nos_kategorija", -1) != -1)
        {
            Dress_Nos(PlayerPrefs.GetInt("Dress_Nos_kategorija"), PlayerPrefs.GetInt("Dress_Nos_dugme"), false);
        }
        else
        {
            Default_Dress_Nos();
        }

        ///Brkovi
        if (PlayerPrefs.GetInt("Dress_Brkovi_kategorija", -1) != -1)
        {
            Dress_Brkovi(PlayerPrefs.GetInt("Dress_Brkovi_kategorija"), PlayerPrefs.GetInt("Dress_Brkovi_dugme"), false);
        }
        else
        {
            Default_Dress_Brkovi();
        }

        ///Noge
        if (PlayerPrefs.GetInt("Dress_Noge_kategorija", -1) != -1)
        {
            Dress_Noge(PlayerPrefs.GetInt("Dress_Noge_kategorija"), PlayerPrefs.GetInt("Dress_Noge_dugme"), false);
        }
        else
        {
            Default_Dress_Noge();
        }

        ///Ruke
        if (PlayerPrefs.GetInt("Dress_Ruke_kategorija", -1) != -1)
        {
            Dress_Ruke(PlayerPrefs.GetInt("Dress_Ruke_kategorija"), PlayerPrefs.GetInt("Dress_Ruke_dugme"), false);
        }
        else
        {
            Default_Dress_Ruke();
        }

        ///Usi
        if (PlayerPrefs.GetInt("Dress_Usi_kategorija", -1) != -1)
        {
            Dress_Usi(PlayerPrefs.GetInt("Dress_Usi_kategorija"), PlayerPrefs.GetInt("Dress_Usi_dugme"), false);
        }
        else
        {
            Default_Dress_Usi();
        }

        ///Rep
        if (PlayerPrefs.GetInt("Dress_Rep_kategorija", -1) != -1)
        {
            Dress_Rep(PlayerPrefs.GetInt("Dress_Rep_kategorija"), PlayerPrefs.GetInt("Dress_Rep_dugme"), false);
        }
        else
        {
            Default_Dress_Rep();
        }

        ///Perike
        if (PlayerPrefs.GetInt("Dress_Perike_kategorija", -1) != -1)
        {
            Dress_Perike(PlayerPrefs.GetInt("Dress_Perike_kategorija"), PlayerPrefs.GetInt("Dress_Perike_dugme"), false);
        }
        else
        {
            Default_Dress_Perike();
        }

        ///Kape
        if (PlayerPrefs.GetInt("Dress_Kape_kategorija", -1) != -1)
        {
            Dress_Kape(PlayerPrefs.GetInt("Dress_Kape_kategorija"), PlayerPrefs.GetInt("Dress_Kape_dugme"), false);
        }
        else
        {
            Default_Dress_Kape();
        }

        ///Outfits
        if (PlayerPrefs.GetInt("Dress_Outfits_kategorija", -1) != -1)
        {
            Dress_Outfits(PlayerPrefs.GetInt("Dress_Outfits_kategorija"), PlayerPrefs.GetInt("Dress_Outfits_dugme"), false);
        }
        else
        {
            Default_Dress_Outfits();
        }
        
        ///Celokupni_kostimi
        if (PlayerPrefs.GetInt("Dress_Celokupni_kostimi_kategorija", -1) != -1)
        {
            Dress_Celokupni_kostimi(PlayerPrefs.GetInt("Dress_Celokupni_kostimi_kategorija"), PlayerPrefs.GetInt("Dress_Celokupni_kostimi_dugme"), false);
        }
        else
        {
            Default_Dress_Celokupni_kostimi();
        }
    }

    /// <summary>
    /// All three buttons end the same way, through Close: Level_up_ekran is shown and this screen
    /// hidden, without the Deaktiviran_Full_Screen_Ekran(11) call that Close_this_ekran makes.
    /// </summary>
    void Kliknuto_Dugme_1()
    {
        Close();
    }

    void Kliknuto_Dugme_2()
    {
        Close();
    }

    void Kliknuto_Dugme_3()
    {
        Close();
    }

    void Start()
    {
    }

    /// <summary>
    /// Pressed look: under the button's child 1, children 0 and 2 are shown and child 1 is hidden.
    /// The transform is stored so the release branch restores the right button even if the pointer
    /// has moved off it.
    /// </summary>
    void Klik_na_dole_na_dugme(Transform dugme)
    {
        pustena_animacija_dugmeta = true;
        transform_koji_se_animira = dugme;
        transform_koji_se_animira.GetChild(1).GetChild(0).gameObject.SetActive(true);
        transform_koji_se_animira.GetChild(1).GetChild(1).gameObject.SetActive(false);
        transform_koji_se_animira.GetChild(1).GetChild(2).gameObject.SetActive(true);
    }

    /// <summary>
    /// Target hit by the last press. An action fires only if the release ray hits this same
    /// transform.
    /// </summary>
    Transform temp_transform;
    Transform transform_koji_se_animira;
    /// <summary>
    /// True from a button press until the next release, so the release branch restores visuals only
    /// after a pressed look was applied. A press on the exit field leaves it false.
    /// </summary>
    bool pustena_animacija_dugmeta = false;

    void Update()
    {
        // Physics.Raycast only hits 3D colliders, so every button and the exit field need one.
        if (Input.GetMouseButtonDown(0))
        {
            temp_transform = null;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
        
            if (Physics.Raycast(ray, out hit))
            {
                // The exit field gets no pressed look; it is only recorded as the press target.
                if(hit.transform == Polje_exit)
                {
                    temp_transform = Polje_exit;
                }
                if (hit.transform == Dugme_1)
                {
                    Klik_na_dole_na_dugme(Dugme_1);
                    temp_transform = Dugme_1;
                }
                if (hit.transform == Dugme_2)
                {
                    Klik_na_dole_na_dugme(Dugme_2);
                    temp_transform = Dugme_2;
                }
                if (hit.transform == Dugme_3)
                {
                    Klik_na_dole_na_dugme(Dugme_3);
                    temp_transform = Dugme_3;
                }
            }
        }
        else if (Input.GetMouseButtonUp(0))
        {
            // Visuals are restored before any action, so the button returns to normal even when
            // the release misses it.
            if (pustena_animacija_dugmeta)
            {
                transform_koji_se_animira.GetChild(1).GetChild(0).gameObject.SetActive(false);
                transform_koji_se_animira.GetChild(1).GetChild(1).gameObject.SetActive(true);
                // Child 2 stays visible in both states; only children 0 and 1 swap.
                transform_koji_se_animira.GetChild(1).GetChild(2).gameObject.SetActive(true);

                pustena_animacija_dugmeta = false;
            }

            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            if (Physics.Raycast(ray, out hit))
            {
                // Press and release must land on the same target, so dragging off a button before
                // releasing cancels it.
                if (hit.transform == temp_transform)
                {
                    // Each action also needs dozvoljen_izlaz, so a matching release in the first
                    // two seconds is dropped.
                    if (hit.transform == Polje_exit && dozvoljen_izlaz)
                    {
                        Zvuci.mZvuci.Pusti_Zvuk_8_();
                        // Unlike the buttons, the exit field goes through Close_this_ekran, which
                        // also releases full-screen id 11.
                        Close_this_ekran();
                    }
                    if (hit.transform == Dugme_1 && dozvoljen_izlaz)
                    {
                        Zvuci.mZvuci.Pusti_Zvuk_8_();
                        Kliknuto_Dugme_1();
                    }
                    if (hit.transform == Dugme_2 && dozvoljen_izlaz)
                    {
                        Zvuci.mZvuci.Pusti_Zvuk_8_();
                        Kliknuto_Dugme_2();
                    }
                    if (hit.transform == Dugme_3 && dozvoljen_izlaz)
                    {
                        Zvuci.mZvuci.Pusti_Zvuk_8_();
                        Kliknuto_Dugme_3();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Takes the exit-field path directly, without the click sound and without the two-second gate.
    /// </summary>
    void Close_Escape()
    {
        Close_this_ekran();
    }

    public Transform Polje_exit;
    /// <summary>
    /// Reactivated by Close every time this screen closes, whichever path was taken.
    /// </summary>
    public GameObject Level_up_ekran;

    void Close_this_ekran()
    {
        Top_interfejs.GetComponent<TopInterfejs>().Deaktiviran_Full_Screen_Ekran(11);
        Close();
    }

    /// <summary>
    /// Level_up_ekran is activated before this object is hidden. Hiding it runs OnDisable, which
    /// restores the sounds muted in OnEnable.
    /// </summary>
    void Close()
    {
        Level_up_ekran.SetActive(true);
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Coin amount by level: 100 + 10 × (level − 2) up to level 91, then a flat 1000. Level 2 gives
    /// 100, level 10 gives 180 and level 91 gives 990, so the cap at level 92 continues the 10-coin
    /// step. Level 1 gives 90, and lower levels give less.
    /// </summary>
    int Get_Koliko_novcica()
    {
        int koliko_novcica = 0;

        if (Leveli_Glavna.trenutni_nivo > 91)
        {
            koliko_novcica = 1000;
        }
        else
        {
            koliko_novcica = 100 + 10 * (Leveli_Glavna.trenutni_nivo - 2);
        }

        return koliko_novcica;
    }
}
