/*
 * Runs the main screen of a pet game: it switches between room scenes, full-screen panels and a
 * dress-up or customize menu, and it turns taps on 3D buttons into actions through raycasts. Start
 * takes one of two paths. After a return from the minigames (kontrolaEkrana.izIgrica) it credits
 * coins, XP and energy. On a fresh launch it counts launches and may show the rate, pump-up or
 * name dialog. Rooms, their bottom bars and the percentage texts are parallel arrays that share
 * one room index, and each activation hides the others first so only one is visible. Escape closes
 * the topmost open layer, and quitting saves the session time not yet counted.
 */
using UnityEngine;
using System.Collections;

public class TopInterfejs : MonoBehaviour
{



    /// <summary>
    /// Update compares these transforms against the raycast hit, so each must be the object that
    /// carries the collider, not a parent of it.
    /// </summary>
    public Transform dugme_next, dugme_previous, dugme_slikaj, dugme_settings, dugme_kamcord_parent, dugme_kamcord, dugme_shop_2, dugme_customize_room, dugme_dress_up, dugme_lvl, dugme_play_room, dugme_kuhinja, dugme_health, dugme_spavanje, dugme_shop;
    /// <summary>
    /// When this is true at mouse-up, the Bounce3 animation on transform_koji_se_animira is rewound
    /// to 0 and played, then the flag is cleared.
    /// </summary>
    private bool pustena_animacija_dugmeta = false;
    private Transform transform_koji_se_animira;
    /// <summary>
    /// Holds the button hit on mouse-down and is reset to null on every press. A release action
    /// runs only if the release ray hits this same transform, so pressing a button and releasing
    /// elsewhere cancels the action.
    /// </summary>
    private Transform temp_transform;
    public GameObject Splash;
    public EveryplayTest _everyTest;
    public Transform Karakter;
    public GameObject QuitMenu;
    public Transform YesQuit, NoQuit;
    public Transform Kontroler_Energije;
    public GameObject _MenadzerPodataka;
    public Transform Leveli_Glavna;
    public GameObject Rate_Dijalog, Name_Your_Pet_Dijalog;
    /// <summary>
    /// Stays true until the first Aktiviraj_Sobu call clears it; during that call zabranjen_zvuk is
    /// left untouched.
    /// </summary>
    bool pocetak = true;
    /// <summary>
    /// Each room must have child 1, and under it child 0, carrying Skriptica_za_tablu and an
    /// Animation with "TitleTablaNaDole". Sobe_bottom_interfejs is indexed with the same room
    /// index.
    /// </summary>
    public GameObject[] Sobe;
    public GameObject[] Sobe_bottom_interfejs;
    /// <summary>
    /// Index of the current room. Index 3 is the room where the sleeping state is kept, and
    /// Deaktiviran_Full_Screen_Ekran returns to this room when a panel closes.
    /// </summary>
    private int indeks_aktivne_sobe = 0;
    public GameObject partikli_spavanja;
    /// <summary>
    /// Set by the room buttons just before Aktiviraj_Sobu, which clears it again unless pocetak is
    /// still true.
    /// </summary>
    bool zabranjen_zvuk = false;
    public Transform SongsDijalog;
    /// <summary>
    /// Panels opened by index: 0 by Aktiviraj_Lvl, 1 by Aktiviraj_Settings, 5 by Aktiviraj_Shop,
    /// and 3 in Start after the games. Pozadine_tabla is indexed the same way for every panel
    /// except 6.
    /// </summary>
    public GameObject[] Full_Screen;
    public Transform[] Pozadine_tabla;
    public GameObject Slikanje_Holder, KamcordSkripta, Meniji;
    /// <summary>
    /// Prevents a second restore coroutine from starting while one is already waiting.
    /// </summary>
    bool startovana_korutina_vracanja_dugmica = false;
    /// <summary>
    /// A one-shot static flag: PumpUpVolume shows the dialog if the flag is true and then clears
    /// it, so the dialog needs the flag set again before it can reappear.
    /// </summary>
    public static bool prikaziPumpUpDijalog = false;

    /// <summary>
    /// Indexed by room index, so it needs at least four entries and at least Sobe.Length entries.
    /// </summary>
    public GameObject[] tekstovi_procenti_soba;

    public Transform SpeechBubbles;
    public Transform ThinkBubbles;
    public GameObject PumpUpVolumeDijalog;
    public GameObject ZvuciGO;
    void Awake()
    {
        // The splash covers the screen until Start picks a path. Every path hides it, and the
        // tutorial path does so only after the 0.1 s delay in Cekaj_Pa_Prikazi_.
        Splash.SetActive(true);
    }
    /// <summary>
    /// Only records which button was pressed, for the bounce animation at release.
    /// </summary>
    void Klik_na_dole_na_dugme(Transform dugme)
    {
        transform_koji_se_animira = dugme;
    }





    void Start()
    {
        // Return from the minigames: reopen the room, show panel 3, then apply the rewards and the
        // energy costs gathered while playing.
        if (kontrolaEkrana.izIgrica)
        {
            Splash.SetActive(false);
            // If the pet is asleep the screen reopens in room 3, otherwise in room 0.
            if (EnergyKontroler.spavaTrenutno)
            {
                indeks_aktivne_sobe = 3;
            }
            else
            {
                indeks_aktivne_sobe = 0;
            }

            Aktiviraj_Sobu(indeks_aktivne_sobe);
            Sobe[indeks_aktivne_sobe].transform.GetChild(1).GetChild(0).GetComponent<Animation>().Play("TitleTablaNaDole");

            // Opening panel 3 hides the room activated above. indeks_aktivne_sobe keeps its value,
            // so closing the panel returns to that room.
            Aktiviraj_Full_Screen(3);

            // The pending coin reward defaults to 20 when the key is missing. It is zeroed right
            // after reading so the next Start cannot add it again; for example, the defaults give
            // 1000 + 20 = 1020 stored coins.
            int vrednost_za_novac = PlayerPrefs.GetInt("dodati_novcici_", 20);
            PlayerPrefs.SetInt("dodati_novcici_", 0);

            int trenutni_novac = PlayerPrefs.GetInt("broj_novcica", 1000);
            trenutni_novac += vrednost_za_novac;
            PlayerPrefs.SetInt("broj_novcica", trenutni_novac);
            // The stored coin total is written first so the refresh reads the new value.
            _MenadzerPodataka.SendMessage("Osvezi_broj_novcica");

            Leveli_Glavna.GetComponent<Leveli_Glavna>().DodajXP(5);

            // Energy change scales with the number of games played: with odigrana_partija = 3,
            // potrosena_energija = 15, sleep and kitchen energy drop by 15 and the day room gains 75.
            // The counter is reset to 0 right after reading so the same games are not charged twice.
            int potrosena_energija = (5 * PlayerPrefs.GetInt("odigrana_partija", 1));
            PlayerPrefs.SetInt("odigrana_partija", 0);
            Kontroler_Energije.GetComponent<EnergyKontroler>().SmanjiEnergijuSpavanje(potrosena_energija);
            Kontroler_Energije.GetComponent<EnergyKontroler>().SmanjiEnergijuKuhinja(potrosena_energija);
            Kontroler_Energije.GetComponent<EnergyKontroler>().DodajEnergijuDnevna((5 * potrosena_energija), 3);
        }
        else
        {
            // Counts launches that do not come from the minigames.
            int ukupni_brojac = PlayerPrefs.GetInt("broj_ulazaka_u_igru", 0);
            ukupni_brojac++;
            PlayerPrefs.SetInt("broj_ulazaka_u_igru", ukupni_brojac);

            // Launch 1 shows nothing. Launches 2 and 3 check the pump-up dialog unless the
            // tutorial has just finished (state 1) or was reactivated (state 2). From launch 4 the
            // rate dialog shows while online; offline, the pump-up check applies again.
            if (ukupni_brojac >= 4 && Komunikacija.is_online == true)
            {
                Aktiviraj_Rate();
            }
            else if (ukupni_brojac > 1 && PlayerPrefs.GetInt("tutorial_upravo_zavrsen", 0) != 1 && PlayerPrefs.GetInt("reaktiviran_tutorial") != 2)
            {
                // aktiviraj pump up volume dijalog                
                ProveriPumpUpVolume();
            }

            // Any game count left from before is dropped, so the next return from the games
            // charges only games played since this launch.
            PlayerPrefs.SetInt("odigrana_partija", 0);

            // Tutorial state 1 becomes 2 at once, so the name dialog is scheduled only once.
            if (PlayerPrefs.GetInt("tutorial_upravo_zavrsen", 0) == 1)
            {
                PlayerPrefs.SetInt("tutorial_upravo_zavrsen", 2);

                StartCoroutine("Cekaj_Pa_Prikazi_");

            }
            else if (PlayerPrefs.GetInt("reaktiviran_tutorial", 0) == 2)
            {
                Splash.SetActive(false);

                Aktiviraj_Settings();
            }
            else
            {
                Splash.SetActive(false);

                if (EnergyKontroler.spavaTrenutno)
                {
                    indeks_aktivne_sobe = 3;
                }
                else
                {
                    indeks_aktivne_sobe = 0;
                }

                Aktiviraj_Sobu(indeks_aktivne_sobe);
                Sobe[indeks_aktivne_sobe].transform.GetChild(1).GetChild(0).GetComponent<Animation>().Play("TitleTablaNaDole");
            }
        }

        // Runs after every path, so the percentage text shown by Aktiviraj_Sobu above is hidden
        // again and its hide timer stopped.
        Deaktiviraj_Sve_Tekstove();
    }

    /// <summary>
    /// Follows the same sequence Start uses for a sleeping pet: room 3 plus the title board
    /// animation.
    /// </summary>
    public void Aktiviraj_Po_Spavanju()
    {
        Aktiviraj_Sobu(3);
        Sobe[3].transform.GetChild(1).GetChild(0).GetComponent<Animation>().Play("TitleTablaNaDole");
    }
    public void Aktiviraj_Rate()
    {

        Rate_Dijalog.SetActive(true);
    }

    /// <summary>
    /// Hides rooms, panels and photo mode behind the dialog but leaves the character object as it
    /// is.
    /// </summary>
    void Aktiviraj_Name_Your_Pet_Dijalog()
    {
        Name_Your_Pet_Dijalog.SetActive(true);



        Deaktiviraj_Sve_Sobe();

        Deaktiviraj_Full_Screen();
        Deaktiviraj_Slikanje();
    }

    IEnumerator Cekaj_Pa_Prikazi_()
    {
        yield return new WaitForSeconds(0.1f);
        Aktiviraj_Name_Your_Pet_Dijalog();
        Splash.SetActive(false);
    }

    /// <summary>
    /// Moves by +1 or -1 and wraps at both ends. With Sobe.Length = 5, index 0 with -1 gives 4 and
    /// index 4 with +1 gives 0. Unlike Aktiviraj_Sobu it leaves panels, menus, the character and
    /// the sleep state untouched.
    /// </summary>
    void Sledeca_Soba(int sledeca_ili_prethodna)
    {
        Zvuci.mZvuci.Pusti_Zvuk_33();
        Deaktiviraj_Sve_Sobe();

        indeks_aktivne_sobe = indeks_aktivne_sobe + sledeca_ili_prethodna;
        if (indeks_aktivne_sobe < 0)
        {
            indeks_aktivne_sobe = Sobe.Length - 1;
        }
        else if (indeks_aktivne_sobe > Sobe.Length - 1)
        {
            indeks_aktivne_sobe = 0;
        }



        Sobe[indeks_aktivne_sobe].transform.GetChild(1).GetChild(0).GetComponent<Skriptica_za_tablu>().Idi_nazad();

        Sobe[indeks_aktivne_sobe].SetActive(true);
        Sobe_bottom_interfejs[indeks_aktivne_sobe].SetActive(true);

        // Shows the energy percentage of the room just entered for 3 s.
        Aktiviraj_Tekst(indeks_aktivne_sobe);
    }




    /// <summary>
    /// Public entry used by Deaktiviran_Full_Screen_Ekran. It applies the character and sleep rules
    /// first, and Aktiviraj_Sobu then checks the same rules again after hiding everything.
    /// </summary>
    public void Aktiviraj_Sobu___(int indeks)
    {
        // There are three cases. If the character is hidden and the pet is awake, the character is
        // shown. If room 3 is chosen during sleep, the character is shown and sleep continues. If
        // any other room is chosen during sleep, the pet wakes up.
        if (Karakter != null && !Karakter.gameObject.activeInHierarchy && !EnergyKontroler.spavaTrenutno)
        {
            Karakter.gameObject.SetActive(true);
            Karakter.GetChild(0).GetComponent<Animator>().enabled = true;
            Karakter.GetComponent<Kontroler_Animacije_Karaktera>().Pusti_Default_Animaciju();
        }
        else if (indeks == 3 && EnergyKontroler.spavaTrenutno)
        {
            Karakter.gameObject.SetActive(true);
            Karakter.GetChild(0).GetComponent<Animator>().enabled = true;
            Karakter.GetComponent<Kontroler_Animacije_Karaktera>().Pusti_Default_Animaciju();
        }
        else if (indeks != 3 && EnergyKontroler.spavaTrenutno)
        {

            // Waking clears the shared static flag, hides the sleep particles, stops sound 27 and
            // re-enables the next/previous colliders so raycasts can hit those buttons again.
            EnergyKontroler.spavaTrenutno = false;

            partikli_spavanja.SetActive(false);
            Karakter.gameObject.SetActive(true);
            Karakter.GetChild(0).GetComponent<Animator>().enabled = true;
            Karakter.GetComponent<Kontroler_Animacije_Karaktera>().Pusti_Default_Animaciju();
            Zvuci.mZvuci.Zaustavi_Zvuk_27();
            dugme_next.GetComponent<BoxCollider>().enabled = true;
            dugme_previous.GetComponent<BoxCollider>().enabled = true;
        }

        Aktiviraj_Sobu(indeks);
    }




    /// <summary>
    /// Core room switch. It first clears every panel, menu, room and photo mode, then stores the
    /// index, shows the room and its bar, applies the sleep rules, and shows the percentage text.
    /// </summary>
    void Aktiviraj_Sobu(int indeks_sobe)
    {
        Deaktiviraj_Full_Screen();
        Iskljuci_Menije();
        Deaktiviraj_Sve_Sobe();
        Deaktiviraj_Slikanje();
        // The index is stored before anything is shown, so later Sledeca_Soba and panel-close
        // calls continue from this room.
        indeks_aktivne_sobe = indeks_sobe;

        Sobe[indeks_sobe].transform.GetChild(1).GetChild(0).GetComponent<Skriptica_za_tablu>().Idi_nazad();


        Sobe[indeks_sobe].SetActive(true);
        Sobe_bottom_interfejs[indeks_aktivne_sobe].SetActive(true);

        if (!Karakter.gameObject.activeInHierarchy && !EnergyKontroler.spavaTrenutno)
        {
            Karakter.gameObject.SetActive(true);
            Karakter.GetChild(0).GetComponent<Animator>().enabled = true;
            Karakter.GetComponent<Kontroler_Animacije_Karaktera>().Pusti_Default_Animaciju();
        }
        else if (indeks_sobe == 3 && EnergyKontroler.spavaTrenutno)
        {
            Karakter.gameObject.SetActive(true);
            Karakter.GetChild(0).GetComponent<Animator>().enabled = true;
            Karakter.GetComponent<Kontroler_Animacije_Karaktera>().Pusti_Default_Animaciju();
        }
        else if (indeks_sobe != 3 && EnergyKontroler.spavaTrenutno)
        {

            EnergyKontroler.spavaTrenutno = false;

            partikli_spavanja.SetActive(false);
            Karakter.gameObject.SetActive(true);
            Karakter.GetChild(0).GetComponent<Animator>().enabled = true;
            Karakter.GetComponent<Kontroler_Animacije_Karaktera>().Pusti_Default_Animaciju();
            Zvuci.mZvuci.Zaustavi_Zvuk_27();
            dugme_next.GetComponent<BoxCollider>().enabled = true;
            dugme_previous.GetComponent<BoxCollider>().enabled = true;
        }

        // The songs dialog is closed on every room except 3.
        if (indeks_sobe != 3)
        {
            SongsDijalog.GetComponent<Songs_Dijalog>().Iskljuci_spolja();
        }

        Aktiviraj_Tekst(indeks_sobe);


        if (pocetak)
        {
            pocetak = false;
        }
        else if (zabranjen_zvuk)
        {
            zabranjen_zvuk = false;
        }
    }



    /// <summary>
    /// Sobe_bottom_interfejs needs at least Sobe.Length entries, or this loop throws.
    /// </summary>
    void Deaktiviraj_Sve_Sobe()
    {
        for (int i = 0; i < Sobe.Length; i++)
        {
            Sobe[i].SetActive(false);
            Sobe_bottom_interfejs[i].SetActive(false);
        }

        // Also stops a pending text-hide timer.
        Deaktiviraj_Sve_Tekstove();
    }

    /// <summary>
    /// Child 0 is moved back to the local origin, so the character reappears at its default spot
    /// when next activated.
    /// </summary>
    public void Deaktiviraj_Sve_Sobe_i_Lika()
    {
        Deaktiviraj_Sve_Sobe();
        Karakter.gameObject.SetActive(false);
        Karakter.GetChild(0).localPosition = new Vector3(0, 0, 0);
    }



    /// <summary>
    /// Only one panel is visible at a time. Every index except 6 also needs Pozadine_tabla[indeks]
    /// with a child 0 carrying Skriptica_za_tablu.
    /// </summary>
    public void Aktiviraj_Full_Screen(int indeks)
    {

        Deaktiviraj_Sve_Sobe();
        Deaktiviraj_Full_Screen();
        Deaktiviraj_Slikanje();
        if (indeks != 6)
        {
            Pozadine_tabla[indeks].GetChild(0).GetComponent<Skriptica_za_tablu>().Idi_nazad();
        }

        Full_Screen[indeks].SetActive(true);

    }

    void Deaktiviraj_Full_Screen()
    {
        for (int i = 0; i < Full_Screen.Length; i++)
        {
            Full_Screen[i].SetActive(false);
        }
    }


    public void Aktiviraj_Settings()
    {
        Aktiviraj_Full_Screen(1);
    }
    public void Deaktiviraj_Slikanje()
    {
        // Does nothing when no Slikanje_Holder is assigned.
        if (Slikanje_Holder != null)
        {
            Slikanje_Holder.GetComponent<HolderSlikanjeSkripta>().Iskljuci_Slikanje();
        }
    }
    public void Slikaj()
    {
        // DontRequireReceiver stops Unity from logging an error when no Slikanje handler exists.
        Slikanje_Holder.SendMessage("Slikanje", SendMessageOptions.DontRequireReceiver);


    }

    public void Kamcord()
    {
        Debug.Log("Kamcord - TopInterfejs");
        // Looks up the object named EveryplayTest by name on every call before forwarding
        // SnimanjeDugme.
        _everyTest = GameObject.Find("EveryplayTest").GetComponent<EveryplayTest>();
        KamcordSkripta.SendMessage("SnimanjeDugme");
    }


    /// <summary>
    /// Customizacija and Dress_Up both toggle the same menu; Update stores a different category
    /// index in PlayerPrefs just before each call.
    /// </summary>
    public void Customizacija()
    {
        Ukljuci_Menije();
    }

    public void Dress_Up()
    {
        Ukljuci_Menije();
    }

    /// <summary>
    /// Closes the menu through Dress_Up_Glavna only if it is open, but restores the buttons in
    /// either case.
    /// </summary>
    public void Iskljuci_Menije()
    {
        if (Meniji.activeInHierarchy)
            Meniji.transform.GetComponent<Dress_Up_Glavna>().Deaktiviraj_Meni();
        Ukljuci_Dugmice();
    }

    /// <summary>
    /// Toggles the menu: if closed it is opened and the buttons hidden, if open it is closed
    /// through Deaktiviraj_Meni.
    /// </summary>
    void Ukljuci_Menije()
    {
        if (!Meniji.activeInHierarchy)
        {
            Meniji.SetActive(true);
            Iskljuci_Dugmice();
        }
        else
        {
            Meniji.transform.GetComponent<Dress_Up_Glavna>().Deaktiviraj_Meni();
        }
    }

    public void Iskljuci_Dugmice()
    {
        dugme_shop_2.gameObject.SetActive(false);
        dugme_next.gameObject.SetActive(false);
        dugme_previous.gameObject.SetActive(false);
        dugme_slikaj.gameObject.SetActive(false);
        dugme_settings.gameObject.SetActive(false);
        dugme_kamcord_parent.gameObject.SetActive(false);
        dugme_customize_room.gameObject.SetActive(false);

        // All bottom bars are hidden while the menu is open.
        for (int i = 0; i < Sobe_bottom_interfejs.Length; i++)
        {
            Sobe_bottom_interfejs[i].SetActive(false);
        }
    }

    public void Ukljuci_Dugmice()
    {
        dugme_shop_2.gameObject.SetActive(true);
        dugme_next.gameObject.SetActive(true);
        dugme_previous.gameObject.SetActive(true);
        dugme_slikaj.gameObject.SetActive(true);
        dugme_settings.gameObject.SetActive(true);
        dugme_kamcord_parent.gameObject.SetActive(true);
        dugme_customize_room.gameObject.SetActive(true);

        // A bar returns only for a room that is currently active, so no bar reappears while a
        // panel has the rooms hidden. Sobe needs at least as many entries as
        // Sobe_bottom_interfejs.
        for (int i = 0; i < Sobe_bottom_interfejs.Length; i++)
        {
            if (Sobe[i].activeInHierarchy)
            {
                Sobe_bottom_interfejs[i].SetActive(true);
            }
        }
    }


    /// <summary>
    /// The coroutine waits 0.1 s and then calls Ukljuci_Dugmice. Calls made while it is pending are
    /// ignored.
    /// </summary>
    public void Vrati_Dugmice_posle_pola_sek()
    {
        if (!startovana_korutina_vracanja_dugmica)
            StartCoroutine(Vrati_Dugmice_posle_pola_sek_korutina());
    }

    IEnumerator Vrati_Dugmice_posle_pola_sek_korutina()
    {
        startovana_korutina_vracanja_dugmica = true;
        yield return new WaitForSeconds(0.1f);
        Ukljuci_Dugmice();
        startovana_korutina_vracanja_dugmica = false;
    }

    void Aktiviraj_Lvl()
    {
        Aktiviraj_Full_Screen(0);
    }

    void Aktiviraj_Shop()
    {
        Aktiviraj_Full_Screen(5);
    }

    /// <summary>
    /// Index 0 hides only the rooms and keeps the character visible; any other index also hides the
    /// character and resets its position.
    /// </summary>
    public void Aktiviran_Full_Screen_Ekran(int indeks)
    {
        if (indeks != 0)
        {
            Iskljuci_Menije();
            Deaktiviraj_Sve_Sobe_i_Lika();
        }
        else
        {
            Iskljuci_Menije();
            Deaktiviraj_Sve_Sobe();

        }
    }

    /// <summary>
    /// indeks is not used; the screen always returns to indeks_aktivne_sobe.
    /// </summary>
    public void Deaktiviran_Full_Screen_Ekran(int indeks)
    {
        Aktiviraj_Sobu___(indeks_aktivne_sobe);
    }


    /// <summary>
    /// Entry i shows the energy of room i: 0 Dnevna, 1 Kuhinja, 2 Zdravlje, 3 Spavaca. A value of
    /// 75 is shown as "75 %".
    /// </summary>
    public void Osvezi_Tekstove_Procenata()
    {
        tekstovi_procenti_soba[0].transform.GetComponent<TextMesh>().text = Kontroler_Energije.GetComponent<EnergyKontroler>().Get_Enerija_Dnevna().ToString() + " %";
        tekstovi_procenti_soba[1].transform.GetComponent<TextMesh>().text = Kontroler_Energije.GetComponent<EnergyKontroler>().Get_Enerija_Kuhinja().ToString() + " %";
        tekstovi_procenti_soba[2].transform.GetComponent<TextMesh>().text = Kontroler_Energije.GetComponent<EnergyKontroler>().Get_Enerija_Zdravlje().ToString() + " %";
        tekstovi_procenti_soba[3].transform.GetComponent<TextMesh>().text = Kontroler_Energije.GetComponent<EnergyKontroler>().Get_Enerija_Spavaca().ToString() + " %";
    }


    public void Aktiviraj_Tekst(int indeks_sobe)
    {
        Deaktiviraj_Sve_Tekstove();

        tekstovi_procenti_soba[0].transform.GetComponent<TextMesh>().text = Kontroler_Energije.GetComponent<EnergyKontroler>().Get_Enerija_Dnevna().ToString() + " %";
        tekstovi_procenti_soba[1].transform.GetComponent<TextMesh>().text = Kontroler_Energije.GetComponent<EnergyKontroler>().Get_Enerija_Kuhinja().ToString() + " %";
        tekstovi_procenti_soba[2].transform.GetComponent<TextMesh>().text = Kontroler_Energije.GetComponent<EnergyKontroler>().Get_Enerija_Zdravlje().ToString() + " %";
        tekstovi_procenti_soba[3].transform.GetComponent<TextMesh>().text = Kontroler_Energije.GetComponent<EnergyKontroler>().Get_Enerija_Spavaca().ToString() + " %";
        // indeks_sobe must be within tekstovi_procenti_soba.
        tekstovi_procenti_soba[indeks_sobe].SetActive(true);


        // The timer is started by name because Unity's StopCoroutine(string) in
        // Deaktiviraj_Sve_Tekstove only stops coroutines started by name. Each call therefore
        // restarts the full 3 s.
        StartCoroutine("Iskljucivanje_Tekstova");
    }


    public void Deaktiviraj_Sve_Tekstove()
    {
        StopCoroutine("Iskljucivanje_Tekstova");
        for (int i = 0; i < tekstovi_procenti_soba.Length; i++)
        {
            tekstovi_procenti_soba[i].SetActive(false);
        }
    }

    public void Deaktiviraj_Speech_I_Think_Bubbles()
    {
        SpeechBubbles.GetComponent<Talk_bubbles>().Deaktiviraj_Sve();
        ThinkBubbles.GetComponent<Think_bubbles>().Deaktiviraj_sve();
    }


    IEnumerator Iskljucivanje_Tekstova()
    {
        yield return new WaitForSeconds(3);
        for (int i = 0; i < tekstovi_procenti_soba.Length; i++)
        {
            tekstovi_procenti_soba[i].SetActive(false);
        }
    }
    /// <summary>
    /// The previous and next buttons are hidden while the piano is in use and shown again by
    /// DEAktiviran_Klavir.
    /// </summary>
    public void Aktiviran_Klavir()
    {
        dugme_previous.gameObject.SetActive(false);
        dugme_next.gameObject.SetActive(false);
    }

    public void DEAktiviran_Klavir()
    {
        dugme_previous.gameObject.SetActive(true);
        dugme_next.gameObject.SetActive(true);
    }


    public void ProveriPumpUpVolume()
    {

        PumpUpVolume();
    }
    public void PumpUpVolume()
    {
        if (prikaziPumpUpDijalog == true)
            PumpUpVolumeDijalog.SetActive(true);

        prikaziPumpUpDijalog = false;
    }



    /// <summary>
    /// The sound call on the static Zvuci.mZvuci runs only when ZvuciGO is assigned.
    /// </summary>
    public void VratiZvukPospanBolestan()
    {
        if( ZvuciGO != null)
        Zvuci.mZvuci.VratiZvukeBolestanPospanGladanSpava();
    }
    /// <summary>
    /// The short wait lets the click sound play; time in this session that no save has counted yet
    /// is added to the stored total and saved before the app quits.
    /// </summary>
    IEnumerator Quittt()
    {
        Debug.Log("Izasao iz aplikacije!");
        yield return new WaitForSeconds(0.5f);

        float sacuvano_vreme = PlayerPrefs.GetFloat("ukupnoVremeUApplikaciji", 0); // uzme vreme koja je bila sacuvana

        // Example: with 100 s stored, realtimeSinceStartup at 250 and uracunato_vreme at 200, the
        // stored value becomes 150. uracunato_vreme then moves to 250, so a later save does not
        // count those 50 s again.
        sacuvano_vreme = sacuvano_vreme + Time.realtimeSinceStartup - SaveGame.uracunato_vreme; // samo vreme koje jos nije uracunato
        SaveGame.uracunato_vreme = Time.realtimeSinceStartup;
        PlayerPrefs.SetFloat("ukupnoVremeUApplikaciji", sacuvano_vreme); // sacuva ga u playerprefs
        // Flushes to disk before Application.Quit.
        PlayerPrefs.Save();


        Application.Quit();

    }


    void Update()
    {
        // nije slucajno, kada je quit aktivan, niko ne ide na klik
        if (QuitMenu.activeSelf == true)
        {
            Karakter.Find("Karakter_animacije").GetComponent<BoxCollider>().enabled = false;
        }
        else
        {
            Karakter.Find("Karakter_animacije").GetComponent<BoxCollider>().enabled = true; ;
        }


        // Each Escape press closes exactly one layer, in this order: an active sibling of
        // Rate_Dijalog, an active full-screen panel, photo mode, then the menu. Only if none of
        // these is open does it toggle the quit menu.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            bool izasao = false;
            // Once izasao is true, later active siblings are skipped, so only the first one
            // receives Close. Plain SendMessage logs an error if a child has no Close handler.
            for (int i = 0; i < Rate_Dijalog.transform.parent.childCount; i++)
            {
                if (!izasao && Rate_Dijalog.transform.parent.GetChild(i).gameObject.activeInHierarchy)
                {
                    izasao = true;
                    Rate_Dijalog.transform.parent.GetChild(i).gameObject.SendMessage("Close");
                }
            }
            if (!izasao)
            {
                for (int i = 0; i < Full_Screen.Length; i++)
                {
                    if (!izasao && Full_Screen[i].activeInHierarchy)
                    {
                        izasao = true;
                        Full_Screen[i].SendMessage("Close_Escape");
                    }
                }
            }

            if (!izasao)
            {
                if (Slikanje_Holder.transform.GetChild(0).gameObject.activeInHierarchy)
                {
                    izasao = true;
                    Slikanje_Holder.transform.GetChild(0).gameObject.SendMessage("Izlaz");
                }
                else if (Meniji.activeInHierarchy)
                {
                    izasao = true;
                    Meniji.SendMessage("Close_Escape");
                }

            }


            if (!izasao)
            {
                // Disableuj runs both when the quit menu opens and when it closes.
                Kontroler_Energije.GetComponent<EnergyKontroler>().Disableuj();
                if (QuitMenu.activeSelf)
                {
                    QuitMenu.SetActive(false);

                }
                else
                    QuitMenu.SetActive(true);
            }



        }

        // Mouse-down only records the pressed button. Quit Yes and No act here on press and are
        // not stored in temp_transform.
        if (Input.GetMouseButtonDown(0))
        {
            temp_transform = null;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            if (Physics.Raycast(ray, out hit))
            {
                // Any tap that hits a collider closes an open quit menu before the hit is handled.
                if (QuitMenu.activeSelf)
                {
                    QuitMenu.SetActive(false);
                }

                if (hit.transform == dugme_next)
                {
                    temp_transform = dugme_next;
                    Klik_na_dole_na_dugme(dugme_next);
                }
                else if (hit.transform == dugme_previous)
                {
                    temp_transform = dugme_previous;
                    Klik_na_dole_na_dugme(dugme_previous);

                }
                else if (hit.transform == dugme_customize_room)
                {
                    temp_transform = dugme_customize_room;
                    Klik_na_dole_na_dugme(dugme_customize_room);

                }
                else if (hit.transform == dugme_dress_up)
                {
                    temp_transform = dugme_dress_up;
                    Klik_na_dole_na_dugme(dugme_dress_up);

                }
                else if (hit.transform == dugme_lvl)
                {
                    temp_transform = dugme_lvl;
                    Klik_na_dole_na_dugme(dugme_lvl);

                }
                else if (hit.transform == dugme_play_room)
                {
                    temp_transform = dugme_play_room;
                    Klik_na_dole_na_dugme(dugme_play_room);

                }
                else if (hit.transform == dugme_kuhinja)
                {
                    temp_transform = dugme_kuhinja;
                    Klik_na_dole_na_dugme(dugme_kuhinja);

                }
                else if (hit.transform == dugme_health)
                {
                    temp_transform = dugme_health;
                    Klik_na_dole_na_dugme(dugme_health);

                }
                else if (hit.transform == dugme_spavanje)
                {
                    temp_transform = dugme_spavanje;
                    Klik_na_dole_na_dugme(dugme_spavanje);

                }
                else if (hit.transform == dugme_shop)
                {
                    temp_transform = dugme_shop;
                    Klik_na_dole_na_dugme(dugme_shop);

                }
                else if (hit.transform == dugme_settings)
                {
                    temp_transform = dugme_settings;
                    Klik_na_dole_na_dugme(dugme_settings);

                }
                else if (hit.transform == dugme_kamcord)
                {
                    temp_transform = dugme_kamcord;
                    Klik_na_dole_na_dugme(dugme_kamcord);

                }
                else if (hit.transform == dugme_slikaj)
                {
                    temp_transform = dugme_slikaj;
                    Klik_na_dole_na_dugme(dugme_slikaj);

                }
                else if (hit.transform == dugme_shop_2)
                {
                    temp_transform = dugme_shop_2;
                    Klik_na_dole_na_dugme(dugme_shop_2);

                }
                else if (hit.transform == YesQuit)
                {
                    Debug.Log("Kliknuto Quit Yes ZVUK!");
                    Zvuci.mZvuci.Pusti_Zvuk_8();
                    QuitMenu.SetActive(false);
                    StartCoroutine("Quittt");

                }
                else if (hit.transform == NoQuit)
                {
                    Debug.Log("Kliknuto Quit No ZVUK!");
                    Zvuci.mZvuci.Pusti_Zvuk_8();
                    QuitMenu.SetActive(false);
                }



            }
        }
        else if (Input.GetMouseButtonUp(0))
        {
            // Release: play the bounce if flagged, then run the action if the release hit matches
            // the pressed button.
            if (pustena_animacija_dugmeta)
            {
                transform_koji_se_animira.GetComponent<Animation>()["Bounce3"].time = 0;

                transform_koji_se_animira.GetComponent<Animation>().Play("Bounce3");

                pustena_animacija_dugmeta = false;
            }

            Ray ray2 = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit2;

            if (Physics.Raycast(ray2, out hit2))
            {
                Debug.Log("Kliknuto nesto!" + hit2.transform.name);
                if (hit2.transform == temp_transform)
                {

                    if (hit2.transform == dugme_next)
                    {
                        Sledeca_Soba(1);



                    }
                    else if (hit2.transform == dugme_previous)
                    {
                        Sledeca_Soba(-1);


                    }
                    else if (hit2.transform == dugme_customize_room)
                    {

                        Zvuci.mZvuci.Pusti_Zvuk_8();
                        // The category index is stored for the menu that Customizacija opens.
                        PlayerPrefs.SetInt("indeks_zadnje_aktivirane_kategorije", 290);
                        Customizacija();



                    }
                    else if (hit2.transform == dugme_dress_up)
                    {
                        PlayerPrefs.SetInt("indeks_zadnje_aktivirane_kategorije", 0);
                        Zvuci.mZvuci.Pusti_Zvuk_42();
                        Dress_Up();

                    }
                    else if (hit2.transform == dugme_lvl)
                    {
                        Zvuci.mZvuci.Pusti_Zvuk_8();
                        Aktiviraj_Lvl();

                    }
                    else if (hit2.transform == dugme_play_room)
                    {
                        Zvuci.mZvuci.Pusti_Zvuk_8();
                        // zabranjen_zvuk is set before Aktiviraj_Sobu, which clears it once
                        // pocetak is already false.
                        zabranjen_zvuk = true;
                        Aktiviraj_Sobu(0);

                    }
                    else if (hit2.transform == dugme_kuhinja)
                    {
                        Zvuci.mZvuci.Pusti_Zvuk_8();
                        zabranjen_zvuk = true;
                        Aktiviraj_Sobu(1);

                    }
                    else if (hit2.transform == dugme_health)
                    {
                        Zvuci.mZvuci.Pusti_Zvuk_8();
                        zabranjen_zvuk = true;
                        Aktiviraj_Sobu(2);

                    }
                    else if (hit2.transform == dugme_spavanje)
                    {
                        Zvuci.mZvuci.Pusti_Zvuk_8();
                        zabranjen_zvuk = true;
                        Aktiviraj_Sobu(3);

                    }
                    else if (hit2.transform == dugme_shop)
                    {
                        Zvuci.mZvuci.Pusti_Zvuk_8();
                        Aktiviraj_Shop();

                    }
                    else if (hit2.transform == dugme_settings)
                    {
                        Zvuci.mZvuci.Pusti_Zvuk_8();
                        Aktiviraj_Settings();

                    }

                    else if (hit2.transform == dugme_kamcord)
                    {
                        Zvuci.mZvuci.Pusti_Zvuk_8();
                        Kamcord();

                    }
                    else if (hit2.transform == dugme_slikaj)
                    {
                        Zvuci.mZvuci.Pusti_Zvuk_8();
                        Slikaj();

                    }
                    else if (hit2.transform == dugme_shop_2)
                    {
                        Zvuci.mZvuci.Pusti_Zvuk_8();
                        Aktiviraj_Shop();

                    }
                    else if (hit2.transform == YesQuit)
                    {
                        Debug.Log("Kliknuto Quit Yes!");
                        QuitMenu.SetActive(false);
                        StartCoroutine("Quittt");

                    }
                    else if (hit2.transform == NoQuit)
                    {
                        Debug.Log("Kliknuto Quit No!");
                        QuitMenu.SetActive(false);
                    }


                }
            }



        }
    }
}
