/*
 * Runs a scripted pet-care tutorial. A step counter, korak_tutoriala, rises from 1 to 5 through
 * timed coroutines. Each step zeroes one of the four values on EnergyKontroler_Tutorial, shows one
 * speech bubble and shows one hand that leads to the next room button. Update turns a press and
 * release on the same room or skip collider into a tap, and each room opener picks its hand from
 * the current step. Nahranio, Ocistio_Ga, Poigrao_se, Spavanjac and Budjenje advance the steps
 * when they are invoked. PlayerPrefs flags decide at Start whether to play, skip or show the
 * splash, and the ending writes them back.
 */
using UnityEngine;
using System.Collections;

public class Tutorial_main : MonoBehaviour
{
    public GameObject Splash;
    public Transform skip_dugme;
    public GameObject Stroka;

    public GameObject[] speech_bubbles; 
    public Transform Kontroler_Energije_Tutorial;

    public GameObject Tabla_gore;
   
    public GameObject Dugme_dnevna_soba;
    public GameObject Dnevna_Soba;
    /// <summary>
    /// Current step. It is 0 until Prvi_Korak runs, then 1 to 5 as set by Prvi_Korak, Drugi_Korak,
    /// Treci_Korak, Ocistio_Ga and Cekaj_Peti_korak. The room openers and Update's living-room
    /// filter read it.
    /// </summary>
    private int korak_tutoriala;

    public GameObject Dugme_Kuhinja;
    public GameObject Kuhinja_Soba;
    public GameObject Kuhinja_Bottom_interfejs;

    public GameObject Dugme_Zdravlje;

    /// <summary>
    /// Latches on the first Ocistio_Ga call and is never cleared in this class, so that method acts
    /// only once per component instance.
    /// </summary>
    private bool ociscen;

    /// <summary>
    /// Set only when the sleep fill finishes, so Budjenje ignores taps while the meter is still
    /// rising; Budjenje clears it, so one wake ends the tutorial once.
    /// </summary>
    private bool odspavao;

    public GameObject Spavaca_Soba;
    public GameObject Spavaca_Soba_Bottom_interfejs;
    public GameObject Dugme_Spavaca_Soba;
    public GameObject Partikli;

    public GameObject Set_name_ekran;

    /// <summary>
    /// Collider hit on the last press. A release counts as a tap only if it hits this same
    /// transform.
    /// </summary>
    private Transform temp_transform;

    /// <summary>
    /// Hands come in pairs per step. The even index is shown outside the target room and the next
    /// odd index is shown inside it: 0/1 kitchen, 2/3 health, 4/5 living room, 6/7 bedroom.
    /// </summary>
    public GameObject[] Ruke;

    public GameObject Dnevna_Soba_Bottom_interfejs;
    public GameObject Zdravlje_Soba;
    public GameObject Zdravlje_Soba_Bottom_interfejs;
    /// <summary>
    /// Highlight marks for the room buttons as Update assigns them: 0 living room, 1 kitchen, 2
    /// health, 3 bedroom.
    /// </summary>
    public GameObject[] aktivni_dugmici;

    /// <summary>
    /// Total seconds the Spavanje fill lasts, split evenly across its rounds.
    /// </summary>
    private float vreme_za_spavanje = 3f;

    /// <summary>
    /// Requests an interstitial, marks the tutorial finished and just finished, resets the
    /// reactivation flag to 0, then shows the splash through Startuj_Igru.
    /// </summary>
    void Skip()
    {
        Debug.Log("Kliknuto na skip i reklama!");
        Adtools_3.showInterstitial("Skip!");
        PlayerPrefs.SetInt("tutorial_zavrsen", 1);
        PlayerPrefs.SetInt("tutorial_upravo_zavrsen", 1);
        PlayerPrefs.SetInt("reaktiviran_tutorial",0);
        Startuj_Igru();
    }

    /// <summary>
    /// Branch order decides the outcome. A skip recorded by the intro wins first. A reactivated
    /// tutorial replays even if it is already finished. A finished one goes straight to the splash,
    /// and anything else is a first run.
    /// </summary>
    void Start () {
        if (PlayerPrefs.GetInt("skipovano", 0) == 1)
        {
            Skip();
        }
        else if (PlayerPrefs.GetInt("reaktiviran_tutorial", 0) == 1)
        {
            Splash.SetActive(false);
            StartCoroutine(HelloAnimacija());
        }
        else if (PlayerPrefs.GetInt("tutorial_zavrsen", 0) == 1)
        {
            Splash.SetActive(true);
        }
        else
        {
            Splash.SetActive(false);
            StartCoroutine(HelloAnimacija());
        }

        // Runs after every branch. HelloAnimacija yields before Prvi_Korak, so the living-room
        // mark that Prvi_Korak sets is not cleared by this call.
        Deaktiviraj_Aktivne_Oznake_Dugmica();
    }

    /// <summary>
    /// Shows bubble 0, plays a sound after 0.5 s, sets the four values to 0 and then to 100 at 3 s,
    /// and calls Prvi_Korak one second later.
    /// </summary>
    IEnumerator HelloAnimacija()
    {
        Aktiviraj_Speech_Bubble(0);

        yield return new WaitForSeconds(0.5f);
        Zvuci.mZvuci.Pusti_Zvuk_24();
        yield return new WaitForSeconds(2.5f);
        
        Kontroler_Energije_Tutorial.GetComponent<EnergyKontroler_Tutorial>().Setuj_Sve_Vrednosti(0,0,0,0);
        Kontroler_Energije_Tutorial.GetComponent<EnergyKontroler_Tutorial>().Setuj_Sve_Vrednosti(100, 100, 100, 100);
        yield return new WaitForSeconds(1f);
        Prvi_Korak();

    }

  
    /// <summary>
    /// The board script is expected at child 0 of the room's child 1; Idi_nazad resets it before
    /// the room is shown. Update still ignores living-room taps while the step is 1.
    /// </summary>
    void Prvi_Korak()
    {
        korak_tutoriala = 1;
        Tabla_gore.SetActive(true);
        Dugme_dnevna_soba.SetActive(true);
        Dnevna_Soba.transform.GetChild(1).GetChild(0).GetComponent<Skriptica_za_tablu>().Idi_nazad();
        Dnevna_Soba.transform.GetChild(1).gameObject.SetActive(true);
        Dnevna_Soba_Bottom_interfejs.SetActive(true);
        Aktiviraj_Aktivnu_Oznaku_Dugmica(0);

        StartCoroutine(Cekaj_Na_Drugi_Korak());
    }

    /// <summary>
    /// After 1 s this zeroes the second value, logs the hunger event, shows bubble 1 and enters
    /// step 2 a second later.
    /// </summary>
    IEnumerator Cekaj_Na_Drugi_Korak()
    {
        yield return new WaitForSeconds(1f);
        Kontroler_Energije_Tutorial.GetComponent<EnergyKontroler_Tutorial>().Setuj_Sve_Vrednosti(100, 0, 100, 100);
        // Analytics events are sent only when the reactivation flag is not 1. The same check
        // guards each later step event and the skip event.
        if (PlayerPrefs.GetInt("reaktiviran_tutorial", 0) != 1) {
            Komunikacija.Sistem.Eventi("Tutorial_korak 2_Im_hungry");
        }
        Aktiviraj_Speech_Bubble(1);
        yield return new WaitForSeconds(1f);
        Drugi_Korak();

    }
    

    public void Drugi_Korak()
    {
        korak_tutoriala = 2;
        Dugme_Kuhinja.SetActive(true);
        Aktiviraj_Ruku(0);
    }

    /// <summary>
    /// Hides every room and the full-screen panel so that only one room stays active. The hand then
    /// depends on the step: at step 3, for example, hand 2 stays outside the kitchen instead of
    /// showing an inside hand.
    /// </summary>
    public void Otvori_Kuhinju()
    {
        Deaktiviraj_Sve_Sobe();
        Deaktiviraj_Sve_Full_Ekrane();
      
        Kuhinja_Soba.transform.GetChild(1).GetChild(0).GetComponent<Skriptica_za_tablu>().Idi_nazad();
        Kuhinja_Soba.SetActive(true);
        Kuhinja_Bottom_interfejs.SetActive(true);
        
        if (korak_tutoriala == 2)
        {
            Debug.Log("ISKLJUCI se SPEECH BUBBLE sa textom “I’m hungry. Let’s go to the kitchen” ");
            Debug.Log("UKLJUCI SPEECH BUBBLE - “FEED ME!” ");
            Aktiviraj_Speech_Bubble(2);
            Aktiviraj_Ruku(1);
        }
        else if (korak_tutoriala == 3)
        {
            Aktiviraj_Ruku(2);
        }
        else if (korak_tutoriala == 4)
        {
            Aktiviraj_Ruku(4);
        }
        else if (korak_tutoriala == 5)
        {
            Aktiviraj_Ruku(6);
        }
        else if (korak_tutoriala == 6)
        {
            Deaktiviraj_Sve_Ruke();
        }
    }

    /// <summary>
    /// Feeding advances only at step 2; at any other step it just hides the hands. Step 3 follows 3
    /// s later, after a 2 s wait plus a 1 s wait.
    /// </summary>
    void Nahranio()
    {
        Deaktiviraj_Sve_Ruke();
        if (korak_tutoriala == 2)
        {
            Debug.Log("UKLJUCI SPEECH BUBBLE - “I’M DIRTY! CLEAN ME PLEASE! ");
            Debug.Log("setuj energiju na max za hranu i min za cistocu");
            StartCoroutine(Cekaj_Treci_Korak());
        }
    }

    IEnumerator Cekaj_Treci_Korak()
    {
        yield return new WaitForSeconds(2f);

        if (PlayerPrefs.GetInt("reaktiviran_tutorial", 0) != 1)
        {
            Komunikacija.Sistem.Eventi("Tutorial_korak 3_Im_dirty");
        }
        
        // Zeroes the third value, paired with the dirty event.
        Kontroler_Energije_Tutorial.GetComponent<EnergyKontroler_Tutorial>().Setuj_Sve_Vrednosti(100, 100, 0, 100);

        Aktiviraj_Speech_Bubble(3);
        yield return new WaitForSeconds(1f);
        Treci_Korak();
    }
    void Treci_Korak()
    {
        korak_tutoriala = 3;
        Dugme_Zdravlje.SetActive(true);
        Aktiviraj_Ruku(2);
    }

    /// <summary>
    /// Same pattern as Otvori_Kuhinju. At step 2, hand 0 keeps leading toward the kitchen button.
    /// </summary>
    void Otvori_Zdravlje()
    {
        Deaktiviraj_Sve_Sobe();
        Deaktiviraj_Sve_Full_Ekrane();
        Zdravlje_Soba.transform.GetChild(1).GetChild(0).GetComponent<Skriptica_za_tablu>().Idi_nazad();
        Zdravlje_Soba.SetActive(true);
        Zdravlje_Soba_Bottom_interfejs.SetActive(true);
        if (korak_tutoriala == 3)
        {
            Aktiviraj_Ruku(3);
        }
        else if (korak_tutoriala == 2)
        {
            Aktiviraj_Ruku(0);
        }
        else if (korak_tutoriala == 4)
        {
            Aktiviraj_Ruku(4);
        }
        else if (korak_tutoriala == 5)
        {
            Aktiviraj_Ruku(6);
        }
        else if (korak_tutoriala == 6)
        {
            Deaktiviraj_Sve_Ruke();
        }
    }
    /// <summary>
    /// Advances only from step 3. The step is set to 4 at once, before Cekaj_Cetvrti_korak's
    /// delays, so the room openers already show step-4 hands.
    /// </summary>
    void Ocistio_Ga()
    {
        if (ociscen)
        {
            return;
        }

        ociscen = true;
        Deaktiviraj_Sve_Ruke();
        if (korak_tutoriala == 3)
        {
            Debug.Log("ISKLJUCI SPEECH BUBBLE - “I’M DIRTY! CLEAN ME PLEASE! ");
            Debug.Log("UKLJUCI SPEECH BUBBLE - “LETS PLAY ");
            korak_tutoriala = 4;
            StartCoroutine(Cekaj_Cetvrti_korak());
        }
    }

    /// <summary>
    /// Hides one bubble after a delay, whatever has been shown since. Here it clears bubble 4 four
    /// seconds after it appears.
    /// </summary>
    IEnumerator Iskljuci_Speech(float za_koliko_sek,int indeks_speech)
    {
        yield return new WaitForSeconds(za_koliko_sek);
        speech_bubbles[indeks_speech].SetActive(false);
    }

    IEnumerator Cekaj_Cetvrti_korak()
    {
        yield return new WaitForSeconds(1f);
        if (PlayerPrefs.GetInt("reaktiviran_tutorial", 0) != 1)
        {
            Komunikacija.Sistem.Eventi("Tutorial_korak 4_Play_with_me");
        }
        Aktiviraj_Speech_Bubble(4);
        StartCoroutine(Iskljuci_Speech(4f,4));
        yield return new WaitForSeconds(1f);
        // Zeroes the first value, paired with the play event.
        Kontroler_Energije_Tutorial.GetComponent<EnergyKontroler_Tutorial>().Setuj_Sve_Vrednosti(0, 100, 100, 100);
        yield return new WaitForSeconds(1f);
        
        Cetvrti_Korak();
    }

    /// <summary>
    /// The living-room button has been active since step 1; this re-enables it and shows hand 4.
    /// </summary>
    void Cetvrti_Korak()
    {
        Dugme_dnevna_soba.SetActive(true);
        Aktiviraj_Ruku(4);
    }

    /// <summary>
    /// At step 4, opening the living room shows hand 5; the other steps keep their outside hand.
    /// </summary>
    void Otvori_Dnevnu()
    {
        Deaktiviraj_Sve_Sobe();
        Deaktiviraj_Sve_Full_Ekrane();
        Dnevna_Soba.transform.GetChild(1).GetChild(0).GetComponent<Skriptica_za_tablu>().Idi_nazad();
        Dnevna_Soba.SetActive(true);
        Dnevna_Soba_Bottom_interfejs.SetActive(true);
        if (korak_tutoriala == 4)
        {
            Aktiviraj_Ruku(5); 
        }
        else if (korak_tutoriala == 2)
        {
            Aktiviraj_Ruku(0);
        }
        else if (korak_tutoriala == 3)
        {
            Aktiviraj_Ruku(2);
        }
      
        else if (korak_tutoriala == 5)
        {
            Aktiviraj_Ruku(6);
        }
        else if (korak_tutoriala == 6)
        {
            Deaktiviraj_Sve_Ruke();
        }
    }

    /// <summary>
    /// Play counts only at step 4. Cekaj_Peti_korak sets step 5 after 2 s, so the openers show
    /// step-4 hands until then.
    /// </summary>
    void Poigrao_se()
    {
        if (korak_tutoriala == 4)
        {
            StartCoroutine(Cekaj_Peti_korak());
        }
    }

    IEnumerator Cekaj_Peti_korak()
    {
        yield return new WaitForSeconds(2f);
        // Zeroes the fourth value, paired with the sleepy event.
        Kontroler_Energije_Tutorial.GetComponent<EnergyKontroler_Tutorial>().Setuj_Sve_Vrednosti(100, 100, 100, 0);
        korak_tutoriala = 5;
        if (PlayerPrefs.GetInt("reaktiviran_tutorial", 0) != 1)
        {
            Komunikacija.Sistem.Eventi("Tutorial_korak 5_Im_sleepy");
        }
        yield return new WaitForSeconds(1.5f);
        Aktiviraj_Speech_Bubble(5);
        Peti_Korak();
    }

    void Peti_Korak()
    {
        Dugme_Spavaca_Soba.SetActive(true);
        Aktiviraj_Ruku(6);
    }

    /// <summary>
    /// Unlike the other openers, this one does not reset the board with Idi_nazad. At step 5 it
    /// shows bubble 6 and hand 7.
    /// </summary>
    void Otvori_Spavacu()
    {
        Deaktiviraj_Sve_Sobe();
        Deaktiviraj_Sve_Full_Ekrane();
        Spavaca_Soba.SetActive(true);
        Spavaca_Soba_Bottom_interfejs.SetActive(true);
        if (korak_tutoriala == 5)
        {
            Aktiviraj_Speech_Bubble(6);
            Aktiviraj_Ruku(7); 
        }
        else if (korak_tutoriala == 2)
        {
            Aktiviraj_Ruku(0);
        }
        else if (korak_tutoriala == 3)
        {
            Aktiviraj_Ruku(2);
        }
       
        else if (korak_tutoriala == 4)
        {
            Aktiviraj_Ruku(4);
        }
        else if (korak_tutoriala == 6)
        {
            Deaktiviraj_Sve_Ruke();
        }

    }

    void Spavanjac()
    {
        Deaktiviraj_Sve_speech_bubbles();
        Deaktiviraj_Sve_Ruke();
        
        Debug.Log("Spavanjac");
        StartCoroutine(Spavanje());
    }


    /// <summary>
    /// Fills the fourth value in 20 rounds of 100 / 20 = 5 points every 3 / 20 = 0.15 s, setting 5,
    /// 10 and so on up to 100. Then it shows hand 7 and bubble 7 and only after that arms odspavao.
    /// </summary>
    IEnumerator Spavanje()
    {
        int broj_krugova = 20;
        int energija_za_dodavanje = 100 / broj_krugova;
        int enerija_za_setovanje = energija_za_dodavanje;
        float vreme = vreme_za_spavanje / broj_krugova;
        for (int i = 0; i< broj_krugova; i++)
        {
            Kontroler_Energije_Tutorial.GetComponent<EnergyKontroler_Tutorial>().Setuj_Sve_Vrednosti(100, 100, 100, enerija_za_setovanje);
            yield return new WaitForSeconds(vreme);
            enerija_za_setovanje += energija_za_dodavanje;
        }
        // Covers a round count that does not divide 100. With 30 rounds, for example, each adds 3
        // and the loop stops at 90, so this final set lifts the value to 100.
        Kontroler_Energije_Tutorial.GetComponent<EnergyKontroler_Tutorial>().Setuj_Sve_Vrednosti(100, 100, 100, 100);
        Aktiviraj_Ruku(7);
        Aktiviraj_Speech_Bubble(7);
        odspavao = true;
    }

    void Budjenje()
    {
        if (odspavao)
        {
            odspavao = false;
            if (PlayerPrefs.GetInt("reaktiviran_tutorial", 0) != 1)
            {
                Komunikacija.Sistem.Eventi("Tutorial_korak 6_Waking_up");
            }
              Deaktiviraj_Sve_speech_bubbles();
              Deaktiviraj_Sve_Ruke();
              Debug.Log("Buuuudjenje");
              StartCoroutine(Kraj_Tutoriala());
        }
    }

    /// <summary>
    /// A reactivated run moves the flag from 1 to 2 instead of writing the completion flags, so a
    /// later Start no longer takes the replay branch. Otherwise the end event is logged and the
    /// finished flags are set. The splash appears 3 s after this starts.
    /// </summary>
    IEnumerator Kraj_Tutoriala()
    {
        if (Partikli != null)
        {
            Partikli.SetActive(true);
        }
        Debug.Log("Upali odredjeni efekat");
        Zvuci.mZvuci.Pusti_Zvuk_26();
        yield return new WaitForSeconds(2.5f);
       
        if (PlayerPrefs.GetInt("reaktiviran_tutorial", 0) == 1)
        {
            PlayerPrefs.SetInt("reaktiviran_tutorial", 2);
        }
        else
        {
            Komunikacija.Sistem.Eventi("Tutorial_korak 7_End");
            PlayerPrefs.SetInt("tutorial_zavrsen", 1);
            PlayerPrefs.SetInt("tutorial_upravo_zavrsen", 1);
        }
        yield return new WaitForSeconds(0.5f);
        Startuj_Igru();
    }

    void Startuj_Igru()
    {
        Splash.SetActive(true);
    }

    /// <summary>
    /// After 2 s, hides the hands, rooms and full-screen panel and shows the name-entry screen.
    /// </summary>
    IEnumerator Cekaj_Na_Nti_Korak()
    {
        yield return new WaitForSeconds(2f);
        Deaktiviraj_Sve_Ruke();
        Deaktiviraj_Sve_Sobe();
        Deaktiviraj_Sve_Full_Ekrane();
        Set_name_ekran.SetActive(true);
    }

    /// <summary>
    /// A tap is a press and a release over the same tracked collider. temp_transform is cleared on
    /// each press, so a release cannot pair with an older press. Each tap plays the click sound,
    /// opens the room and moves the highlight; the living-room button is ignored at steps 0 and 1.
    /// </summary>
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            temp_transform = null;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.transform == Dugme_Kuhinja.transform)
                {
                    temp_transform = hit.transform;
                }
                if (hit.transform == Dugme_Spavaca_Soba.transform)
                {
                    temp_transform = hit.transform;
                }
                if (hit.transform == Dugme_Zdravlje.transform)
                {
                    temp_transform = hit.transform;
                }
                if (hit.transform == Dugme_dnevna_soba.transform)
                {
                    temp_transform = hit.transform;
                }
                if (hit.transform == skip_dugme)
                {
                    temp_transform = skip_dugme;
                }
            }
        }
        else if (Input.GetMouseButtonUp(0))
        {
            Ray ray2 = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit2;
            if (Physics.Raycast(ray2, out hit2))
            {
                if (hit2.transform == temp_transform)
                {
                    if (hit2.transform == Dugme_Kuhinja.transform)
                    {
                        Zvuci.mZvuci.Pusti_Zvuk_8();
                        Otvori_Kuhinju();
                        Aktiviraj_Aktivnu_Oznaku_Dugmica(1);
                    }
                    if (hit2.transform == Dugme_Spavaca_Soba.transform)
                    {
                        Zvuci.mZvuci.Pusti_Zvuk_8();
                        Otvori_Spavacu();
                        Aktiviraj_Aktivnu_Oznaku_Dugmica(3);
                    }
                    if (hit2.transform == Dugme_Zdravlje.transform)
                    {
                        Zvuci.mZvuci.Pusti_Zvuk_8();
                        Otvori_Zdravlje();
                        Aktiviraj_Aktivnu_Oznaku_Dugmica(2);
                    }
                    if (hit2.transform == Dugme_dnevna_soba.transform && korak_tutoriala > 1)
                    {
                        Zvuci.mZvuci.Pusti_Zvuk_8();
                        Otvori_Dnevnu();
                        Aktiviraj_Aktivnu_Oznaku_Dugmica(0);
                    }
                    if (hit2.transform == skip_dugme)
                    {
                        Zvuci.mZvuci.Pusti_Zvuk_8();
                        if (PlayerPrefs.GetInt("reaktiviran_tutorial", 0) != 1)
                        {
                            Komunikacija.Sistem.Eventi("Skip_Tutorial");
                        }
                        Skip();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Shows at most one hand at a time. Unlike Deaktiviraj_Sve_Ruke, the index and the slot are
    /// not checked.
    /// </summary>
    void Aktiviraj_Ruku(int index_ruke)
    {
        Deaktiviraj_Sve_Ruke();
        Ruke[index_ruke].SetActive(true);
    }

    public void Deaktiviraj_Sve_Ruke()
    {
        for (int i = 0; i< Ruke.Length; i++)
        {
            if (Ruke[i] != null)
            {
                Ruke[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Shows at most one bubble at a time. The index is not checked here either.
    /// </summary>
    void Aktiviraj_Speech_Bubble(int index_speech_bubbles)
    {
        Deaktiviraj_Sve_speech_bubbles();
        speech_bubbles[index_speech_bubbles].SetActive(true);
    }

    void Deaktiviraj_Sve_speech_bubbles()
    {
        for (int i = 0; i < speech_bubbles.Length; i++)
        {
            if (speech_bubbles[i] != null)
            {
                speech_bubbles[i].SetActive(false);
            }
        }
    }

    void Deaktiviraj_Sve_Sobe()
    {
        Dnevna_Soba.SetActive(false);
        Dnevna_Soba_Bottom_interfejs.SetActive(false);

        Kuhinja_Soba.SetActive(false);
        Kuhinja_Bottom_interfejs.SetActive(false);

        Spavaca_Soba.SetActive(false);
        Spavaca_Soba_Bottom_interfejs.SetActive(false);

        Zdravlje_Soba.SetActive(false);
        Zdravlje_Soba_Bottom_interfejs.SetActive(false);
    }

    /// <summary>
    /// Set_name_ekran is the only full-screen panel this handles.
    /// </summary>
    void Deaktiviraj_Sve_Full_Ekrane()
    {
        Set_name_ekran.SetActive(false);
    }

    public int Get_Korak_Tutoriala()
    {
        return korak_tutoriala;
    }

    /// <summary>
    /// Unlike the hand and bubble loops, this loop has no null check, so every slot must be
    /// assigned.
    /// </summary>
    public void Deaktiviraj_Aktivne_Oznake_Dugmica()
    {
        for (int i = 0; i < aktivni_dugmici.Length; i++)
        {
            aktivni_dugmici[i].SetActive(false);
        }
    }

    public void Aktiviraj_Aktivnu_Oznaku_Dugmica(int indeks)
    {
        Deaktiviraj_Aktivne_Oznake_Dugmica();
        aktivni_dugmici[indeks].SetActive(true);
    }
}
