/*
 * Tracks four need values (dnevna, kuhinja, kupatilo, spavaca), each kept between 0 and 100. A
 * once-per-second timer drains them, and the Dodaj methods refill them and may grant XP through
 * Leveli_Glavna. On start and on every resume, the time since the saved exit timestamp is turned
 * into offline drain (or sleep gain) and into sickness and mess animations based on hours away.
 * Pausing saves the values and the timestamp to PlayerPrefs; disabling also schedules local
 * notifications for whichever need runs out first. Every change goes through a Proveri method that
 * sets the shared static flags and asks Top_Interfejs to refresh its percentages, while Update
 * eases the bar masks toward the current values.
 */
using UnityEngine;
using System;
using System.Collections;
using static Komunikacija;

public class EnergyKontroler : MonoBehaviour
{


    /// <summary>
    /// Their alpha is driven by kupatilo energy in ProveriEnergijuKupatilo: fully opaque below 10,
    /// fully transparent above 50, and faded linearly in between.
    /// </summary>
    public SpriteRenderer[] strokavo_telo;
    public Transform Kontroler_Animacije;
    private TextAsset aset;
    // FULL ENERGIJA JE 100
    public static bool umoranJe = false;
    public static bool prljavJe = false;
    public static bool pishkiMuSe = false;
    public static bool gladanJe = false;
    public static bool smorenJe = false;
    public static bool bolestanJe = false;
    /// <summary>
    /// When true, the timer raises spavaca instead of lowering it, and saving writes "da" under
    /// OstavljenDaSpava; this class sets it true when resuming from a saved sleep.
    /// </summary>
    public static bool spavaTrenutno = false;
    /// <summary>
    /// Reset to false after every elapsed-time check and after each resume.
    /// </summary>
    public static bool poceoMiniIgricu;
    /// <summary>
    /// Fraction of the remaining gap that each frame closes in Update; with 0.1, a bar shown at 101
    /// heading to 50 moves to 101 + 0.1 × (50 − 101) = 95.9 on the first frame, so the speed
    /// depends on frame rate.
    /// </summary>
    private float brzinaLerpa = 0.1f; // Manja vrednost = sporiji prelaz, veća vrednost = brži prelaz
    /// <summary>
    /// Starting at 101, above any valid energy, means the first Update always sees a gap greater
    /// than 0.01 and draws every bar, even when the energy is 100.
    /// </summary>
    private float trenutnaVrednostDnevna = 101;  // Početna vrednost za dnevna_soba
    private float trenutnaVrednostKuhinja = 101;  // Početna vrednost za kuhinju
    private float trenutnaVrednostKupatilo = 101;  // Početna vrednost za kupatilo
    private float trenutnaVrednostSpavaca = 101;  // Početna vrednost za spavacu sobu

    /// <summary>
    /// Number of timer ticks (seconds) per point lost. The same value divides the offline gap in
    /// ProveriDnevnuSobu, so the Inspector minimum of 2 keeps that divisor non-zero.
    /// </summary>
    [Range(2, 500)]
    public int sekundeZaSmanjenjeDnevna = 20;
    [Range(2, 500)]
    public int sekundeZaSmanjenjeKuhinja = 20;
    [Range(2, 500)]
    public int sekundeZaSmanjenjeKupatilo = 20;
    [Range(2, 500)]
    public int sekundeZaSmanjenjeSpavaca = 20;
    /// <summary>
    /// Seconds per point gained while spavaTrenutno is true, used both by the timer and by the
    /// offline gain in ProveriSpavacu.
    /// </summary>
    [Range(1, 500)]
    public int sekundeZaPovecanjeSpavaca = 20;
    /// <summary>
    /// Every this many timer ticks, brojac_dozvoljenih_animacija drops by one, never going below 0.
    /// </summary>
    private int sekunde_za_zabavne_animacije = 20;
    public int max_dozvoljenih_animacija = 5; // isto i za postavljanje u prozoru za animacije

    /// <summary>
    /// Awake always overwrites these from PlayerPrefs, so the 100 initializers only hold until
    /// then.
    /// </summary>
    private int energijaDnevnaSoba = 100;
    private int energijaKuhinjaSoba = 100;
    private int energijaKupatiloSoba = 100;
    private int energijaSpavacaSoba = 100;
    /// <summary>
    /// Seconds elapsed since each value last changed by one point; each resets to 0 when it reaches
    /// its threshold. The spavaca counter is shared by the drain and gain thresholds.
    /// </summary>
    private int brojacSekundiDnevna = 0;
    private int brojacSekundiKuhinja = 0;
    private int brojacSekundiKupatilo = 0;
    private int brojacSekundiSpavaca = 0;
    private int brojacSekundiZaAnimacije = 0;


    
    /// <summary>
    /// Must carry a Leveli_Glavna component, which is used for DodajXP and UkljuciReachedLevel.
    /// </summary>
    public Transform Leveli;
    /// <summary>
    /// Receives the SendMessage calls "Osvezi_Tekstove_Procenata" after every check and
    /// "Aktiviraj_Po_Spavanju" after a sleep resume.
    /// </summary>
    public Transform Top_Interfejs;
    // kod zabavnih animacija da se vodi racuna o tome da se ne radi prekomerno

    public int brojac_dozvoljenih_animacija;
    /// <summary>
    /// Alternates so that, when halved XP rounds down to 0, only every other call to
    /// DodajEnergijuKupatilo grants the minimum of 1 XP.
    /// </summary>
    private bool propusti_sledeci_kup = false;
    /// <summary>
    /// Must carry Novcici_efekat; it is activated with 5 when a mod 1 refill takes kupatilo to 100.
    /// </summary>
    public Transform novcici_nagrada;

    /// <summary>
    /// Same alternation as propusti_sledeci_kup, used by DodajEnergijuSpavanje.
    /// </summary>
    private bool propusti_sledeci_spa = false;
    /// <summary>
    /// True from Awake until the first ProveriPosleVremenskePauze; it decides whether that call
    /// skips Sistem.Resume.
    /// </summary>
    private bool inicijalizacija;
    /// <summary>
    /// Bar color used above 55; yellow is used above 35 and red at 35 or below.
    /// </summary>
    private Color pocetna_boja = new Color(0f, 0.827f, 0.208f);
    private Color srednja_boja = Color.yellow;
    private Color krajnja_boja = Color.red;

    /// <summary>
    /// True only while sleeping with spavaca at exactly 100, recomputed on every spavaca check.
    /// </summary>
    public static bool napunio_energiju_spavanja = false;

    public Transform Bottom_interfejs_spavaca;
    /// <summary>
    /// Turned off when sleep fills spavaca to 100.
    /// </summary>
    public GameObject partikli_spavanje;
    /// <summary>
    /// Allows one coin reward per refill cycle: it is cleared when the reward fires and set again
    /// only when a refill starts from below 50.
    /// </summary>
    private bool dodaj_novcic = true;
    /// <summary>
    /// Set by the resume callback so that Start does not apply the elapsed-time gap a second time.
    /// </summary>
    private bool prolazi_pauzu = false;
    /// <summary>
    /// Indices 0 to 3 map to dnevna, kuhinja, kupatilo and spavaca in Update; at least four entries
    /// are required.
    /// </summary>
    public Transform[] maske;
    public SpriteRenderer[] bar_ovi;

    /// <summary>
    /// Writes all four values directly, with no clamping or flag update, so callers must pass 0 to
    /// 100. The bars follow in Update, but the flags change only at the next Proveri call.
    /// en_zdravlje goes to kupatilo.
    /// </summary>
    public void SetujEnergije(int en_dnevna, int en_kuhinja, int en_zdravlje, int en_spavaca)
    {
        Debug.Log("Setuj Energije : " + en_dnevna + " , " + en_kuhinja + " , " + en_zdravlje + " , " + en_spavaca);
        energijaDnevnaSoba = en_dnevna;
        energijaKuhinjaSoba = en_kuhinja;
        energijaKupatiloSoba = en_zdravlje;
        energijaSpavacaSoba = en_spavaca;
    }

    public int Get_Enerija_Kuhinja()
    {
        return energijaKuhinjaSoba;
    }

    public int Get_Enerija_Dnevna()
    {
        return energijaDnevnaSoba;
    }

    /// <summary>
    /// Returns kupatilo, the same value that SetujEnergije takes as en_zdravlje.
    /// </summary>
    public int Get_Enerija_Zdravlje()
    {
        return energijaKupatiloSoba;
    }

    public int Get_Enerija_Spavaca()
    {
        return energijaSpavacaSoba;
    }


    /// <summary>
    /// Waits 0.01 s before adding the XP, then 0.5 s more before UkljuciReachedLevel(1f). Only mod
    /// 3 of DodajEnergijuDnevna uses it.
    /// </summary>
    IEnumerator CekajPaDodajXP(int xp)
    {
        yield return new WaitForSeconds(0.01f);
        Leveli.GetComponent<Leveli_Glavna>().DodajXP(xp);
        yield return new WaitForSeconds(0.5f);
        Leveli.GetComponent<Leveli_Glavna>().UkljuciReachedLevel(1f);


    }

    /// <summary>
    /// Trims en so the total tops out at 100, which makes the XP equal to the energy actually
    /// added. For example, 90 plus 25 trims en to 10, gives 10 XP and ends at 100. mod 1 grants the
    /// XP at once, mod 3 grants it with a delay, and any other mod grants none.
    /// </summary>
    public void DodajEnergijuDnevna(int en, int mod)
    {

        // da ne bi presao maksimum
        int pomocnaEneregija = energijaDnevnaSoba + en;

        if (pomocnaEneregija > 100)
        {
            en = 100 - energijaDnevnaSoba;
        }

        // mod je da li dodajemo xp ili je samo telesna potreba
        if (mod == 1)
        {
            Leveli.GetComponent<Leveli_Glavna>().DodajXP(en);
        }
        else if (mod == 3)
        {
            // The string overload passes en as the coroutine's single argument and needs this
            // GameObject to be active.
            StartCoroutine("CekajPaDodajXP", en);
        }

        energijaDnevnaSoba += en;

        // da ne bude veca vrednost od 100%
        if (energijaDnevnaSoba > 100)
        {
            energijaDnevnaSoba = 100;
        }
        // Recomputes smorenJe (true below 10) and refreshes the percentage texts.
        ProveriEnergijuDnevna();
    }

    public void SmanjiEnergijuDnevna(int en)
    {
        energijaDnevnaSoba -= en;

        // da ne bude manji od 0
        if (energijaDnevnaSoba < 0)
        {
            energijaDnevnaSoba = 0;
        }
        ProveriEnergijuDnevna();
    }

    /// <summary>
    /// Same trimming as DodajEnergijuDnevna, but only mod 1 grants XP, and it is granted
    /// immediately.
    /// </summary>
    public void DodajEnergijuKuhinja(int en, int mod)
    {

        // da ne bi presao maksimum
        int pomocnaEneregija = energijaKuhinjaSoba + en;

        if (pomocnaEneregija > 100)
        {
            en = 100 - energijaKuhinjaSoba;
        }

        if (mod == 1)
        {
            Leveli.GetComponent<Leveli_Glavna>().DodajXP(en);
        }


        energijaKuhinjaSoba += en;

        // da ne bude veca vrednost od 100%
        if (energijaKuhinjaSoba > 100)
        {
            energijaKuhinjaSoba = 100;
        }
        ProveriEnergijuKuhinja();
    }

    /// <summary>
    /// Clamps at 0 before the hunger check runs.
    /// </summary>
    public void SmanjiEnergijuKuhinja(int en)
    {
        energijaKuhinjaSoba -= en;

        // da ne bude manji od 0
        if (energijaKuhinjaSoba < 0)
        {
            energijaKuhinjaSoba = 0;
        }
        ProveriEnergijuKuhinja();
    }

    /// <summary>
    /// Sets the value rather than adding to it, so it can also lower kupatilo. The levels 50, 75
    /// and 100 match ProveriEnergijuKupatilo: 50 clears pishkiMuSe but leaves prljavJe set, while
    /// 75 and 100 clear both.
    /// </summary>
    public void Pishkio()
    {
        energijaKupatiloSoba = 50;
        ProveriEnergijuKupatilo();
    }
    public void Nasapunjan()
    {
        energijaKupatiloSoba = 75;
        ProveriEnergijuKupatilo();
    }

    public void Opran()
    {
        energijaKupatiloSoba = 100;
        ProveriEnergijuKupatilo();
    }

    /// <summary>
    /// Also used for offline drain, where en can be large; the clamp keeps the value at 0 or above.
    /// </summary>
    public void SmanjiEnergijuKupatilo(int en)
    {

        energijaKupatiloSoba -= en;

        // da ne bude manji od 0
        if (energijaKupatiloSoba < 0)
        {
            energijaKupatiloSoba = 0;
        }
        ProveriEnergijuKupatilo();
    }
    // kad je poziv sa kupatila
    public void DodajEnergijuZaKupatilo(int en, int mod)
    {

    }

    /// <summary>
    /// Trims en to the room left below 100. XP is half of the energy actually added, and it is
    /// given only if the call ends below 100; a call that reaches 100 with mod 1 plays the coin
    /// reward instead. For example, 40 plus 70 trims en to 60 and reaches 100, so the coin fires
    /// and no XP is given.
    /// </summary>
    public void DodajEnergijuKupatilo(int en, int mod)
    {
        // da ne bi presao maksimum
        int pomocnaEneregija = energijaKupatiloSoba + en;

        if (pomocnaEneregija > 100)
        {
            en = 100 - energijaKupatiloSoba;
        }
        // Checked before the energy is added, so the coin reward is re-armed only when a refill
        // starts from below 50.
        if (energijaKupatiloSoba < 50)
        {
            dodaj_novcic = true;
        }
        energijaKupatiloSoba += en;
        // da ne bude veca vrednost od 100%
        if (energijaKupatiloSoba >= 100)
        {
            energijaKupatiloSoba = 100;
            // The sound and 5 coins fire only once until dodaj_novcic is set again.
            if (mod == 1)
            {
                if (dodaj_novcic)
                {
                    Zvuci.mZvuci.Pusti_Zvuk_17();
                    dodaj_novcic = false;
                    novcici_nagrada.GetComponent<Novcici_efekat>().Aktiviraj_Novcic(5);
                }
            }
        }

        // Integer halving. For example, from 60 adding 1 gives en 0; the first such call turns it
        // into 1 XP and sets propusti_sledeci_kup, and the next call clears the flag and passes 0
        // to DodajXP.
        en /= 2;


        // kada je najmanji == 0, i znak da nije ushao sa propust_sledeci_kup
        if (en < 1 && !propusti_sledeci_kup)
        {
            en = 1;
            propusti_sledeci_kup = true;

        }
        else if (propusti_sledeci_kup)
        {
            propusti_sledeci_kup = false;
        }

        // XP is skipped when the call ended at 100.
        if (mod == 1 && energijaKupatiloSoba < 100)
        {
            Leveli.GetComponent<Leveli_Glavna>().DodajXP(en);
        }
        ProveriEnergijuKupatilo();
    }

    /// <summary>
    /// Works like DodajEnergijuKupatilo (trim, halve, alternate the minimum of 1), except that mod
    /// 1 grants XP even when the value reaches 100 and there is no coin reward. The timer calls it
    /// with (1, 1), so a sleeping character earns 1 XP every other gain tick.
    /// </summary>
    public void DodajEnergijuSpavanje(int en, int mod)
    {
        // da ne bi presao maksimum
        int pomocnaEneregija = energijaSpavacaSoba + en;

        if (pomocnaEneregija > 100)
        {
            en = 100 - energijaSpavacaSoba;
        }

        energijaSpavacaSoba += en;

        // da ne bude veca vrednost od 100%
        if (energijaSpavacaSoba > 100)
        {
            energijaSpavacaSoba = 100;
        }
        en /= 2;


        // kada je najmanji == 0, i znak da nije ushao sa propust_sledeci_kup
        if (en < 1 && !propusti_sledeci_spa)
        {
            en = 1;
            propusti_sledeci_spa = true;

        }
        else if (propusti_sledeci_spa)
        {
            propusti_sledeci_spa = false;
        }
        if (mod == 1)
        {
            Leveli.GetComponent<Leveli_Glavna>().DodajXP(en);
        }
        ProveriEnergijuSpavanje();
    }

    /// <summary>
    /// Also used for offline drain; clamps at 0, then refreshes umoranJe and the sleep-complete
    /// state.
    /// </summary>
    public void SmanjiEnergijuSpavanje(int en)
    {
        energijaSpavacaSoba -= en;
        // da ne bude manji od 0
        if (energijaSpavacaSoba < 0)
        {
            energijaSpavacaSoba = 0;
        }
        ProveriEnergijuSpavanje();
    }

    /// <summary>
    /// Called from Start and on each resume. The first call after Awake only clears
    /// inicijalizacija; later calls also run Sistem.Resume before the elapsed-time drain is
    /// applied.
    /// </summary>
    void ProveriPosleVremenskePauze()
    {
        // ovaj prolaz je kada se prvi put pokrene igrica, tada vreme za koje se smanjuju energije opada kao kada pauzira/minimalizuje igricu 
        if (inicijalizacija)
        {
            inicijalizacija = false;
        }
        else
        {
            Sistem.Resume();
        }

        ProveriSobePoslePauze();
        poceoMiniIgricu = false;
        Top_Interfejs.SendMessage("Osvezi_Tekstove_Procenata");
    }

    /// <summary>
    /// Reads the exit time saved as a DateTime.ToBinary string. If the key is missing, the default
    /// is the current time, so the gap is about zero and nothing drains on first launch.
    /// </summary>
    void ProveriSobePoslePauze()
    {
        long temp = 0;
        System.DateTime trenutnoVreme = System.DateTime.Now;
        temp = System.Convert.ToInt64(System.DateTime.Now.ToBinary().ToString());
        long pom = System.Convert.ToInt64(PlayerPrefs.GetString("StaroVremeIzlaz", temp.ToString()));
        System.DateTime staroVreme = System.DateTime.FromBinary(pom);
        System.TimeSpan Razlika = trenutnoVreme.Subtract(staroVreme);


        ProveriDnevnuSobu(Razlika);
        ProveriKuhinju(Razlika);
        ProveriKupatilo(Razlika);
        ProveriSpavacu(Razlika);
    }

    /// <summary>
    /// Whole seconds divided by whole seconds per point. For example, 90 s at 20 gives 4 points and
    /// 3 hours at 20 gives 540, which clamps to 0. The remainder is dropped and the timer counters
    /// are not touched.
    /// </summary>
    void ProveriDnevnuSobu(TimeSpan Razlika)
    {
        int smanji_za = (int)Razlika.TotalSeconds / sekundeZaSmanjenjeDnevna;
        SmanjiEnergijuDnevna(smanji_za);
    }

    void ProveriKuhinju(TimeSpan Razlika)
    {
        int smanji_za = (int)Razlika.TotalSeconds / sekundeZaSmanjenjeKuhinja;
        SmanjiEnergijuKuhinja(smanji_za);
    }

    void ProveriKupatilo(TimeSpan Razlika)
    {
        int smanji_za = (int)Razlika.TotalSeconds / sekundeZaSmanjenjeKupatilo;
        SmanjiEnergijuKupatilo(smanji_za);
    }

    /// <summary>
    /// Any saved value other than "ne" counts as left asleep, so the gap raises spavaca with XP
    /// instead of draining it.
    /// </summary>
    void ProveriSpavacu(TimeSpan Razlika)
    {
        string spavaoLiJe = PlayerPrefs.GetString("OstavljenDaSpava", "ne");

        if (spavaoLiJe == "ne")
        {

            int smanji_za = (int)Razlika.TotalSeconds / sekundeZaSmanjenjeSpavaca;
            SmanjiEnergijuSpavanje(smanji_za);

        }
        else
        {
            int dodaj_za = (int)Razlika.TotalSeconds / sekundeZaPovecanjeSpavaca;
            DodajEnergijuSpavanje(dodaj_za, 1);
            Leveli.GetComponent<Leveli_Glavna>().UkljuciReachedLevel(1f);
            spavaTrenutno = true;
            // Run again because DodajEnergijuSpavanje ran its check before spavaTrenutno was set,
            // so the full-sleep state, animation and particles would otherwise reflect the
            // non-sleeping case.
            ProveriEnergijuSpavanje();
            Top_Interfejs.SendMessage("Aktiviraj_Po_Spavanju");
        }

        // ako je bolestan i izašao je
        if (Razlika.TotalHours > 24 || PlayerPrefsX.GetBool("BolestanPriIzlazu"))
        {
            // Runs when the player has been away more than 24 hours or the sickness flag was saved
            // at exit; Ostalo keeps the thermometer visible only while bolestanJe stays true.
            Kontroler_Animacije.GetComponent<Kontroler_Animacije_Karaktera>().Aktiviraj_toplomer();
            bolestanJe = true;
            Kontroler_Animacije.GetComponent<Kontroler_Animacije_Karaktera>().Pusti_Default_Animaciju();
        }

        // govno animacija 1
        if (Razlika.TotalHours > 8 || PlayerPrefsX.GetBool("AktivnoGovno1"))
        {
            // The thresholds stack: 20 hours away triggers this one and the one at 16 hours, and
            // 30 hours triggers both of these as well as sickness.
            Kontroler_Animacije.GetComponent<Kontroler_Animacije_Karaktera>().Aktiviraj_govno();
        }

        // govno animacija 2
        if (Razlika.TotalHours > 16 || PlayerPrefsX.GetBool("AktivnoGovno2"))
        {
            Kontroler_Animacije.GetComponent<Kontroler_Animacije_Karaktera>().Aktiviraj_govno_2();
        }

    }

    public void Disableuj()
    {

    }
    /// <summary>
    /// Saves values and the timestamp, optionally schedules notifications, then saves again because
    /// ZakaziNotifikacije writes OstavljenDaSpava after the first save.
    /// </summary>
    void OnDisable()
    {


        SacuvajVremenaIzlaz();
        if (Podesavanja.notifications_on)
            ZakaziNotifikacije();
        PlayerPrefs.Save();

    }

    /// <summary>
    /// The key names here must match those read in Awake and ProveriSobePoslePauze. The timestamp
    /// is stored as a ToBinary string so FromBinary can restore it.
    /// </summary>
    void SacuvajVremenaIzlaz()
    {
        PlayerPrefs.SetString("StaroVremeIzlaz", System.DateTime.Now.ToBinary().ToString());

        PlayerPrefs.SetInt("EnergijaSobaIgra", energijaDnevnaSoba);
        PlayerPrefs.SetInt("EnergijaKuhinja", energijaKuhinjaSoba);
        PlayerPrefs.SetInt("EnergijaKupatilo", energijaKupatiloSoba);
        PlayerPrefs.SetInt("EnergijaSpavacaSoba", energijaSpavacaSoba);
        PlayerPrefsX.SetBool("BolestanPriIzlazu", bolestanJe);

        // ProveriSpavacu compares this value only against "ne".
        if (spavaTrenutno)
        { // da li je igrac ostavljen na spavanju
            PlayerPrefs.SetString("OstavljenDaSpava", "da");
        }
        else
        {
            PlayerPrefs.SetString("OstavljenDaSpava", "ne");
        }


        PlayerPrefs.Save();
        Debug.Log("Energije na kraju :   EnergijaSobaIgra : " + energijaDnevnaSoba + "  EnergijaKuhinja : " + energijaKuhinjaSoba + "  EnergijaKupatilo : " + energijaKupatiloSoba + "  EnergijaSpavacaSoba : " + energijaSpavacaSoba);
    }

    /// <summary>
    /// Loads the saved values with the first-run defaults 25, 55, 65 and 85. No Proveri runs here,
    /// so the flags are set later, by Start's gap check or the timer.
    /// </summary>
    void Awake()
    {
        inicijalizacija = true;

        // ucitava vrednost energije dnevna soba
        energijaDnevnaSoba = PlayerPrefs.GetInt("EnergijaSobaIgra", 25);

        energijaKuhinjaSoba = PlayerPrefs.GetInt("EnergijaKuhinja", 55);

        energijaKupatiloSoba = PlayerPrefs.GetInt("EnergijaKupatilo", 65);

        energijaSpavacaSoba = PlayerPrefs.GetInt("EnergijaSpavacaSoba", 85);

    }


    // Use this for initialization
    void Start()
    {
        // da se vreme smanjuje i kada je igrica na pauzi 
        InvokeRepeating("Tajmer", 1, 1);

        // osvezi to da se radi samo kada se pokrene aplikacija
        if (!prolazi_pauzu)
        {
            // The timer was started just before, with InvokeRepeating at a 1 s delay and a 1 s
            // period. The gap check runs here only if a resume callback has not already done it.
            ProveriPosleVremenskePauze();
        }

    }

    void Startuj()
    {

    }

    /// <summary>
    /// Called once per second. With a threshold of 20, a value loses one point every 20 s, so a
    /// full 100 lasts 2000 s. The spavaca counter is compared against the gain or the drain
    /// threshold depending on spavaTrenutno.
    /// </summary>
    void Tajmer()
    {

        brojacSekundiDnevna++;
        brojacSekundiKuhinja++;
        brojacSekundiKupatilo++;
        brojacSekundiSpavaca++;
        brojacSekundiZaAnimacije++;
        if (brojacSekundiZaAnimacije >= sekunde_za_zabavne_animacije)
        {
            brojacSekundiZaAnimacije = 0;
            brojac_dozvoljenih_animacija--;
            if (brojac_dozvoljenih_animacija < 0)
                brojac_dozvoljenih_animacija = 0;
        }

        if (brojacSekundiDnevna >= sekundeZaSmanjenjeDnevna)
        {
            brojacSekundiDnevna = 0;
            SmanjiDnevnuZa1();
        }
        if (brojacSekundiKuhinja >= sekundeZaSmanjenjeKuhinja)
        {
            brojacSekundiKuhinja = 0;
            SmanjiKuhinjuZa1();
        }
        if (brojacSekundiKupatilo >= sekundeZaSmanjenjeKupatilo)
        {
            brojacSekundiKupatilo = 0;
            SmanjiKupatiloZa1();
        }

        // Because the counter is shared, seconds accumulated before switching between sleeping and
        // awake carry over to the other threshold.
        if (spavaTrenutno)
        {
            if (brojacSekundiSpavaca >= sekundeZaPovecanjeSpavaca)
            {
                brojacSekundiSpavaca = 0;
                PovecajSpavacuZa1();
            }
        }
        else
        {
            if (brojacSekundiSpavaca >= sekundeZaSmanjenjeSpavaca)
            {
                brojacSekundiSpavaca = 0;
                SmanjiSpavacuZa1();
            }
        }

        Ostalo();

    }

    /// <summary>
    /// Runs every tick, so the thermometer is hidden within a second once bolestanJe is false.
    /// </summary>
    void Ostalo()
    {
        if (!bolestanJe)
        {
            Kontroler_Animacije.GetComponent<Kontroler_Animacije_Karaktera>().DeAktiviraj_toplomer();
        }
    }

    /// <summary>
    /// The guard keeps the value at 0 or above, and the check still runs at 0 so the texts refresh
    /// every step.
    /// </summary>
    void SmanjiDnevnuZa1()
    {
        if (energijaDnevnaSoba > 0)
        {
            energijaDnevnaSoba -= 1;

        }

        ProveriEnergijuDnevna();
    }

    void SmanjiKuhinjuZa1()
    {
        if (energijaKuhinjaSoba > 0)
        {
            energijaKuhinjaSoba -= 1;


        }

        ProveriEnergijuKuhinja();
    }

    void SmanjiKupatiloZa1()
    {

        if (energijaKupatiloSoba > 0)
        {
            energijaKupatiloSoba -= 1;

        }

        ProveriEnergijuKupatilo();

    }

    void SmanjiSpavacuZa1()
    {
        if (energijaSpavacaSoba > 0)
        {
            energijaSpavacaSoba -= 1;
        }
        ProveriEnergijuSpavanje();
    }

    /// <summary>
    /// Each gain point goes through DodajEnergijuSpavanje with XP, then the level-up display is
    /// checked.
    /// </summary>
    void PovecajSpavacuZa1()
    {
        DodajEnergijuSpavanje(1, 1);
        Leveli.GetComponent<Leveli_Glavna>().UkljuciReachedLevel(1f);

    }
    void ProveriEnergijuDnevna()
    {

        if (energijaDnevnaSoba < 10)
        {
            smorenJe = true;
        }
        else
        {
            smorenJe = false;
        }
        Top_Interfejs.SendMessage("Osvezi_Tekstove_Procenata");
    }

    /// <summary>
    /// Below 10 sets gladanJe. While hungry, awake and with the animation object active, the
    /// default animation is replayed on every check, including every drain tick.
    /// </summary>
    void ProveriEnergijuKuhinja()
    {
        if (energijaKuhinjaSoba < 10)
        {
            gladanJe = true;
        }
        else
        {
            gladanJe = false;
        }

        if (gladanJe && !spavaTrenutno && Kontroler_Animacije.gameObject.activeInHierarchy)
        {
            Kontroler_Animacije.GetComponent<Kontroler_Animacije_Karaktera>().Pusti_Default_Animaciju();
        }

        Top_Interfejs.SendMessage("Osvezi_Tekstove_Procenata");



    }

    /// <summary>
    /// Below 50 sets both flags, 50 to 74 sets only prljavJe, and 75 or above clears both. Alpha is
    /// (50 − e) / 40 between 10 and 50: e = 30 gives 0.5, e = 10 gives 1 and e = 50 gives 0, which
    /// matches the outer branches at both ends.
    /// </summary>
    void ProveriEnergijuKupatilo()
    {

        if (energijaKupatiloSoba < 50)
        {

            pishkiMuSe = true;
            prljavJe = true;


        }
        else if (energijaKupatiloSoba < 75)
        {
            pishkiMuSe = false;
            prljavJe = true;
        }
        else
        {
            pishkiMuSe = false;
            prljavJe = false;
        }



        if (energijaKupatiloSoba < 10)
        {
            for (int i = 0; i < strokavo_telo.Length; i++)
            {
                strokavo_telo[i].color = new Color(1, 1, 1, 1);
            }
        }
        else if (energijaKupatiloSoba > 50)
        {
            for (int i = 0; i < strokavo_telo.Length; i++)
            {
                strokavo_telo[i].color = new Color(1, 1, 1, 0);
            }


        }
        else
        {
            float zaAlpha = (50f - (float)energijaKupatiloSoba) / 40f;
            for (int i = 0; i < strokavo_telo.Length; i++)
            {
                strokavo_telo[i].color = new Color(1, 1, 1, zaAlpha);
            }

        }
        Top_Interfejs.SendMessage("Osvezi_Tekstove_Procenata");
    }

    /// <summary>
    /// Below 10 sets umoranJe. While sleeping at 100, every check replays the default animation and
    /// turns the particles off; at any other time napunio_energiju_spavanja is cleared.
    /// </summary>
    void ProveriEnergijuSpavanje()
    {

        if (energijaSpavacaSoba < 10)
        {
            umoranJe = true;
        }
        else
        {
            umoranJe = false;
        }

        if (umoranJe && !spavaTrenutno && Kontroler_Animacije.gameObject.activeInHierarchy)
        {
            Kontroler_Animacije.GetComponent<Kontroler_Animacije_Karaktera>().Pusti_Default_Animaciju();
        }

        if (spavaTrenutno && energijaSpavacaSoba == 100)
        {
            napunio_energiju_spavanja = true;
            Kontroler_Animacije.GetComponent<Kontroler_Animacije_Karaktera>().Pusti_Default_Animaciju();
            partikli_spavanje.SetActive(false);
        }
        else
        {
            napunio_energiju_spavanja = false;
        }


        Top_Interfejs.SendMessage("Osvezi_Tekstove_Procenata");

    }

    // kada se minimalizuje ili iddede u pauzu
    // paused == true, igra ide u pauzu ili igra ici ce u background, ugasice se
    // paused == false , igra je aktivna
    void OnApplicationPause(bool paused)
    {
        // Pausing only saves the values, since notifications are scheduled in OnDisable. Resuming
        // marks prolazi_pauzu and applies the elapsed time since that save.
        if (paused)
        {
            Debug.Log("proverava posle vremenske pauze onpause");
            SacuvajVremenaIzlaz();

        }
        else
        {
            Debug.Log("proverava posle vremenske pauze onpause");
            prolazi_pauzu = true;
            ProveriPosleVremenskePauze();
            poceoMiniIgricu = false;
        }
    }

    void ObrishiStareNotifikacije()
    {
        // Clears the earlier schedule so repeated exits do not stack notifications.
        Sistem.Otkazi_sve_notifikacije();
    }

    /// <summary>
    /// Delays are in seconds: a positive delay gets 15 s added and a zero or negative delay becomes
    /// 15, so 600 becomes 615 and 0 becomes 15. notifId indexes
    /// Spisak_Tekstova.niz_tekstova_za_notifikacije.
    /// </summary>
    void ZakaziFinalnuNotifikaciju(int notifId, int zaKojeVreme, int EclipseId)
    {
        if (zaKojeVreme > 0)
            zaKojeVreme += 15;
        else
            zaKojeVreme = 15;
        Sistem.Zakazi_notifikaciju_(Spisak_Tekstova.niz_tekstova_za_notifikacije[notifId], zaKojeVreme, EclipseId); // zaKojeVreme je u sekundama

    }

    void ZakaziNotifikacijuSpavacaSobaSpava()
    {

        // Seconds until sleep fills spavaca, at the gain rate; for example, (100 − 40) × 20 = 1200
        // s.
        int za_koliko_sekundi = (100 - energijaSpavacaSoba) * sekundeZaPovecanjeSpavaca;
        int sat_sad = DateTime.Now.Hour;
        // If the current hour plus the whole hours of delay reaches 22 or more, or is 8 or less,
        // the delay is replaced by the time until the next 09:00 (32400 s after midnight). At
        // 23:00:00 that is 32400 + (86400 − 82800) = 36000 s; at 06:30:00 it is 32400 − 23400 =
        // 9000 s.
        if (sat_sad + za_koliko_sekundi / 3600 >= 22 || sat_sad + za_koliko_sekundi / 3600 <= 8)
        {
            if (sat_sad < 9)
            {
                za_koliko_sekundi = 32400 - (sat_sad * 3600 + DateTime.Now.Minute * 60 + DateTime.Now.Second);
            }
            else
            {
                za_koliko_sekundi = 32400 + (24 * 3600 - (sat_sad * 3600 + DateTime.Now.Minute * 60 + DateTime.Now.Second));
            }
        }

        Debug.Log(" Notifikacija trazi da se probudi za " + za_koliko_sekundi + " sec. ");
        ZakaziFinalnuNotifikaciju(9, za_koliko_sekundi, 100); // 9 je tekst u onesignal-u
    }

    void ZakaziNotifikacijuSpavacaSobaNeSpava()
    {

        // Seconds until spavaca drains to 0 while awake, for example 85 × 20 = 1700 s, with the
        // same 09:00 shift as the sleeping case.
        int za_koliko_sekundi = (energijaSpavacaSoba) * sekundeZaSmanjenjeSpavaca;

        int sat_sad = DateTime.Now.Hour;
        if (sat_sad + za_koliko_sekundi / 3600 >= 22 || sat_sad + za_koliko_sekundi / 3600 <= 8)
        {
            if (sat_sad < 9)
            {
                za_koliko_sekundi = 32400 - (sat_sad * 3600 + DateTime.Now.Minute * 60 + DateTime.Now.Second);
            }
            else
            {
                za_koliko_sekundi = 32400 + (24 * 3600 - (sat_sad * 3600 + DateTime.Now.Minute * 60 + DateTime.Now.Second));
            }
        }

        Debug.Log(" Notifikacija trazi da spava " + za_koliko_sekundi + " sec. ");
        ZakaziFinalnuNotifikaciju(10, za_koliko_sekundi, 100);
    }

    void ZakaziNotifikacijuKuhinja()
    {
        // Seconds until kuhinja reaches 0, shifted like the other need notifications.
        int za_koliko_sekundi = (energijaKuhinjaSoba) * sekundeZaSmanjenjeKuhinja;

        int sat_sad = DateTime.Now.Hour;
        if (sat_sad + za_koliko_sekundi / 3600 >= 22 || sat_sad + za_koliko_sekundi / 3600 <= 8)
        {
            if (sat_sad < 9)
            {
                za_koliko_sekundi = 32400 - (sat_sad * 3600 + DateTime.Now.Minute * 60 + DateTime.Now.Second);
            }
            else
            {
                za_koliko_sekundi = 32400 + (24 * 3600 - (sat_sad * 3600 + DateTime.Now.Minute * 60 + DateTime.Now.Second));
            }
        }

        Debug.Log(" Notifikacija gladan za " + za_koliko_sekundi + " sec. ");
        // Random.Range with ints excludes the upper bound, so this yields 0 or 1 and picks text 1
        // or 8.
        int randomKuh = UnityEngine.Random.Range(0, 2);
        if (randomKuh == 0)
            ZakaziFinalnuNotifikaciju(1, za_koliko_sekundi, 100);
        else if (randomKuh == 1)
            ZakaziFinalnuNotifikaciju(8, za_koliko_sekundi, 100);
    }

    void ZakaziNotifikacijuKupatilo()
    {
        // Seconds until kupatilo reaches 0, shifted like the other need notifications.
        int za_koliko_sekundi = (energijaKupatiloSoba) * sekundeZaSmanjenjeKupatilo;

        int sat_sad = DateTime.Now.Hour;
        if (sat_sad + za_koliko_sekundi / 3600 >= 22 || sat_sad + za_koliko_sekundi / 3600 <= 8)
        {
            if (sat_sad < 9)
            {
                za_koliko_sekundi = 32400 - (sat_sad * 3600 + DateTime.Now.Minute * 60 + DateTime.Now.Second);
            }
            else
            {
                za_koliko_sekundi = 32400 + (24 * 3600 - (sat_sad * 3600 + DateTime.Now.Minute * 60 + DateTime.Now.Second));
            }
        }


        Debug.Log(" Notifikacija prljav za " + za_koliko_sekundi + " sec. ");
        ZakaziFinalnuNotifikaciju(11, za_koliko_sekundi, 100);
    }

    void ZakaziNotifikacijuDnevnaSoba()
    {
        // Seconds until dnevna reaches 0, shifted like the other need notifications.
        int za_koliko_sekundi = (energijaDnevnaSoba) * sekundeZaSmanjenjeDnevna;
        int sat_sad = DateTime.Now.Hour;

        if (sat_sad + za_koliko_sekundi / 3600 >= 22 || sat_sad + za_koliko_sekundi / 3600 <= 8)
        {
            if (sat_sad < 9)
            {
                za_koliko_sekundi = 32400 - (sat_sad * 3600 + DateTime.Now.Minute * 60 + DateTime.Now.Second);
            }
            else
            {
                za_koliko_sekundi = 32400 + (24 * 3600 - (sat_sad * 3600 + DateTime.Now.Minute * 60 + DateTime.Now.Second));
            }
        }

        Debug.Log(" Notifikacija smoren za " + za_koliko_sekundi + " sec. ");

        // Yields 0 to 4, which maps to texts 2 to 6.
        int randomDnev = UnityEngine.Random.Range(0, 5);
        if (randomDnev == 0)
            ZakaziFinalnuNotifikaciju(2, za_koliko_sekundi, 100);
        else if (randomDnev == 1)
            ZakaziFinalnuNotifikaciju(3, za_koliko_sekundi, 100);
        else if (randomDnev == 2)
            ZakaziFinalnuNotifikaciju(4, za_koliko_sekundi, 100);
        else if (randomDnev == 3)
            ZakaziFinalnuNotifikaciju(5, za_koliko_sekundi, 100);
        else if (randomDnev == 4)
            ZakaziFinalnuNotifikaciju(6, za_koliko_sekundi, 100);
    }

    void ZakaziNotifikacijuZaSedamDana()
    {
        // 604800 s; text 5 or 7 is chosen at random, with id 101.
        int za_koliko_sekundi = 7 * 24 * 3600; // 7 days na sec
        int randomTeks = UnityEngine.Random.Range(0, 2);
        if (randomTeks == 0)
            ZakaziFinalnuNotifikaciju(5, za_koliko_sekundi, 101);
        else if (randomTeks == 1)
            ZakaziFinalnuNotifikaciju(7, za_koliko_sekundi, 101);
    }

    void ZakaziNotifikacijuZaDesetDana()
    {
        // 864000 s, text 0, id 102.
        int za_koliko_sekundi = 10 * 24 * 3600; // 10 days na sec
        ZakaziFinalnuNotifikaciju(0, za_koliko_sekundi, 102);
    }

    //moze onom sa najmanjom vrednoscu
    void ZakaziNotifikacije()
    {
        // brise sve prethodne da se ne bi nagomilavale
        ObrishiStareNotifikacije();

        //na koju se primeni prva

        if (spavaTrenutno)
        { // da li je igrac ostavljen na spavanju
            // While the character is asleep, only the wake-up notification is scheduled among the
            // need notifications.
            PlayerPrefs.SetString("OstavljenDaSpava", "da");
            ZakaziNotifikacijuSpavacaSobaSpava();
        }
        else
        {
            PlayerPrefs.SetString("OstavljenDaSpava", "ne");
            // Each product is the number of seconds until that value reaches 0. Exactly one branch
            // below always fires: ties go to spavaca first, then kuhinja, then kupatilo, and
            // dnevna wins only when it is strictly lowest. With the Awake defaults and all rates
            // at 20, the values are sp 1700, dn 500, ku 1100 and ko 1300, so dnevna is chosen.
            int sp = (energijaSpavacaSoba) * sekundeZaSmanjenjeSpavaca;
            int dn = (energijaDnevnaSoba) * sekundeZaSmanjenjeDnevna;
            int ku = (energijaKuhinjaSoba) * sekundeZaSmanjenjeKuhinja;
            int ko = (energijaKupatiloSoba) * sekundeZaSmanjenjeKupatilo;
            Debug.Log("spavaca " + sp);
            Debug.Log("dnevna " + dn);
            Debug.Log("kuhinja " + ku);
            Debug.Log("kupatilo " + ko);

            if (sp <= dn && sp <= ku && sp <= ko)
            {
                ZakaziNotifikacijuSpavacaSobaNeSpava();
            }
            else if (dn < sp && dn < ku && dn < ko)
            {
                ZakaziNotifikacijuDnevnaSoba();
            }
            else if (ku < sp && ku <= dn && ku <= ko)
            {
                ZakaziNotifikacijuKuhinja();
            }
            else if (ko <= sp && ko <= dn && ko < ku)
            {
                ZakaziNotifikacijuKupatilo();
            }

        }

        // Scheduled on every call, after the clear, whichever branch ran.
        ZakaziNotifikacijuZaSedamDana();
        ZakaziNotifikacijuZaDesetDana();

    }

    void Update()
    {
        // Each bar eases toward its value and stops updating once it is within 0.01; indices 0 to
        // 3 follow the room order.
        if (Mathf.Abs(trenutnaVrednostDnevna - (float)energijaDnevnaSoba) > 0.01f)
        {
            trenutnaVrednostDnevna = Mathf.Lerp(trenutnaVrednostDnevna, (float)energijaDnevnaSoba, brzinaLerpa);
            Update_uj_Bar(maske[0], trenutnaVrednostDnevna, energijaDnevnaSoba, bar_ovi[0]);
        }
        if (Mathf.Abs(trenutnaVrednostKuhinja - (float)energijaKuhinjaSoba) > 0.01f)
        {
            trenutnaVrednostKuhinja = Mathf.Lerp(trenutnaVrednostKuhinja, (float)energijaKuhinjaSoba, brzinaLerpa);
            Update_uj_Bar(maske[1], trenutnaVrednostKuhinja, energijaKuhinjaSoba, bar_ovi[1]);
        }
        if (Mathf.Abs(trenutnaVrednostKupatilo - (float)energijaKupatiloSoba) > 0.01f)
        {
            trenutnaVrednostKupatilo = Mathf.Lerp(trenutnaVrednostKupatilo, (float)energijaKupatiloSoba, brzinaLerpa);
            Update_uj_Bar(maske[2], trenutnaVrednostKupatilo, energijaKupatiloSoba, bar_ovi[2]);
        }
        if (Mathf.Abs(trenutnaVrednostSpavaca - (float)energijaSpavacaSoba) > 0.01f)
        {
            trenutnaVrednostSpavaca = Mathf.Lerp(trenutnaVrednostSpavaca, (float)energijaSpavacaSoba, brzinaLerpa);
            Update_uj_Bar(maske[3], trenutnaVrednostSpavaca, energijaSpavacaSoba, bar_ovi[3]);
        }
    }

    void Update_uj_Bar(Transform maska, float trenutna_vrednost, int energija_sobe, SpriteRenderer bar)
    {
        // The mask's y scale is 1 − value/100: 100 gives 0, 0 gives 1 and the starting 101 gives
        // −0.01. The color follows the displayed value, so it changes while the bar animates.
        maska.transform.localScale = new Vector3(maska.transform.localScale.x, -0.01f * trenutna_vrednost + 1f, maska.transform.localScale.z);
        if (trenutna_vrednost > 55)
        {
            bar.color = pocetna_boja;
        }
        else if (trenutna_vrednost > 35)
        {
            bar.color = srednja_boja;
        }
        else
        {
            bar.color = krajnja_boja;
        }

    }

}
