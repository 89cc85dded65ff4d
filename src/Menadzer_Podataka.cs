/*
 * Keeps the dress-up data of _Dress_up_Glavna in PlayerPrefs and shows the coin balance on a set
 * of TextMesh labels. On the first run, Start has _Dress_up_Glavna read its XML and then writes
 * each category's bought, unlocked, price, level and viewed values as per-category arrays.
 * OnEnable reads those arrays back into the element objects, reapplies the saved character and
 * room choices or their defaults, and shows the stored balance. Osvezi_broj_novcica compares the
 * shown balance with the stored one. For larger changes it fills a 20-step table that Update plays
 * back on a timer, giving a counting effect.
 */
using UnityEngine;
using System;
using ArabicSupport;

public class Menadzer_Podataka : MonoBehaviour {

    /// <summary>
    /// Owns the niz_kategorija array that every read and write pass walks, and receives every
    /// Dress_ and Default_Dress_ call, so it must be assigned before OnEnable runs.
    /// </summary>
    public Dress_Up_Glavna _Dress_up_Glavna;

   
    /// <summary>
    /// Time.time after which Update may show the next animation step; each step pushes it forward
    /// by korak.
    /// </summary>
    private float vreme;
    /// <summary>
    /// True while Update is playing back niz_vrednosti_animacije; while set, Osvezi_broj_novcica
    /// leaves the labels to Update instead of writing the final value itself.
    /// </summary>
    private bool animacija_novcici;
    /// <summary>
    /// Seconds between animation steps: 20 steps of 0.025 s make the whole count take about half a
    /// second.
    /// </summary>
    private float korak = 0.025f;

    /// <summary>
    /// Next position in niz_vrednosti_animacije to show; reset to 0 whenever a new animation is
    /// started.
    /// </summary>
    private int indeks_;
    /// <summary>
    /// Every label shows the same balance. Osvezi_broj_novcica also parses the first label's text
    /// as its starting value, so this array needs at least one entry.
    /// </summary>
    public TextMesh[] niz_tekstova_za_balans_novcica;

    /// <summary>
    /// Last balance read from the broj_novcica key; Update writes it to the labels when an
    /// animation ends.
    /// </summary>
    private int broj_novcica;
    /// <summary>
    /// Intermediate balances for the animation. Its length of 20 sets both the number of steps and
    /// the divisor used to split the difference.
    /// </summary>
    int[] niz_vrednosti_animacije = new int[20];
    /// <summary>
    /// The procitan_xml flag makes the XML import and the five write passes run once for a given
    /// PlayerPrefs store. On later launches, all element data comes only from PlayerPrefs.
    /// </summary>
    void Start() {
        if (PlayerPrefs.GetInt("procitan_xml", 0) != 1) {
            _Dress_up_Glavna.ProcitajXML();
            PlayerPrefs.SetInt("procitan_xml", 1);
            Upisi_Kupljene_Elemente();
            Upisi_Otkljucane_Elemente();
            Upisi_Cene_Elemenata();
            Upisi_Levele_Elemenata();

            Upisi_Pregledane_Elemente();

            Debug.Log("Upisao u playerPrefs");
        }
    }
    /// <summary>
    /// Levels are read before unlocked flags because Procitaj_Otkljucane_Elemente compares each
    /// element's na_kom_nivou_se_otkljucava with the current level. After that, the saved look is
    /// applied to the character and to rooms 0 to 3, and the balance is shown without animation.
    /// </summary>
    void OnEnable() {

        Procitaj_Kupljene_Elemente();
        Procitaj_Cene_Elemenata();
        Procitaj_Levele_Elemenata();
        Procitaj_Otkljucane_Elemente();

        Procitaj_Pregledane_Elemente();
        Procitaj_Player_Prefs_Za_Dress_Up_Karaktera();

        for (int i = 0; i < 4; i++) Procitaj_Player_Prefs_Za_Dress_Up_Sobe(i);
        Osvezi_broj_novcica_start();
    }


    /// <summary>
    /// For each character slot, a "_kategorija" value other than -1 means a choice was stored; -1
    /// is also the default GetInt returns when the key is absent. The stored category and "_dugme"
    /// button go back to the matching Dress_ method with false; otherwise the slot's Default_
    /// method runs. For example, Dress_Kape_kategorija 2 and Dress_Kape_dugme 5 lead to
    /// Dress_Kape(2, 5, false).
    /// </summary>
    private void Procitaj_Player_Prefs_Za_Dress_Up_Karaktera() {

        if (PlayerPrefs.GetInt("Dress_Boje_Tela_kategorija", -1) != (-1)) _Dress_up_Glavna.Dress_Boje_Tela(PlayerPrefs.GetInt("Dress_Boje_Tela_kategorija"), PlayerPrefs.GetInt("Dress_Boje_Tela_dugme"), false);
        else _Dress_up_Glavna.Default_Dress_Boje_Tela();
        if (PlayerPrefs.GetInt("Dress_Paterni_kategorija", -1) != (-1)) _Dress_up_Glavna.Dress_Paterni(PlayerPrefs.GetInt("Dress_Paterni_kategorija"), PlayerPrefs.GetInt("Dress_Paterni_dugme"), false);
        else _Dress_up_Glavna.Default_Dress_Paterni();
        if (PlayerPrefs.GetInt("Dress_Tetovaze_kategorija", -1) != (-1)) _Dress_up_Glavna.Dress_Tetovaze(PlayerPrefs.GetInt("Dress_Tetovaze_kategorija"), PlayerPrefs.GetInt("Dress_Tetovaze_dugme"), false);
        else _Dress_up_Glavna.Default_Dress_Tetovaze();

        if (PlayerPrefs.GetInt("Dress_Boje_Ociju_kategorija", -1) != (-1)) _Dress_up_Glavna.Dress_Boje_Ociju(PlayerPrefs.GetInt("Dress_Boje_Ociju_kategorija"), PlayerPrefs.GetInt("Dress_Boje_Ociju_dugme"), false);
        else _Dress_up_Glavna.Default_Dress_Boje_Ociju();
        if (PlayerPrefs.GetInt("Dress_Trepavice_kategorija", -1) != (-1)) _Dress_up_Glavna.Dress_Trepavice(PlayerPrefs.GetInt("Dress_Trepavice_kategorija"), PlayerPrefs.GetInt("Dress_Trepavice_dugme"), false);
        else _Dress_up_Glavna.Default_Dress_Trepavice();
        if (PlayerPrefs.GetInt("Dress_Naocare_kategorija", -1) != (-1)) _Dress_up_Glavna.Dress_Naocare(PlayerPrefs.GetInt("Dress_Naocare_kategorija"), PlayerPrefs.GetInt("Dress_Naocare_dugme"), false);
        else _Dress_up_Glavna.Default_Dress_Naocare();
        if (PlayerPrefs.GetInt("Dress_Nos_kategorija", -1) != (-1)) _Dress_up_Glavna.Dress_Nos(PlayerPrefs.GetInt("Dress_Nos_kategorija"), PlayerPrefs.GetInt("Dress_Nos_dugme"), false);
        else _Dress_up_Glavna.Default_Dress_Nos();
        if (PlayerPrefs.GetInt("Dress_Brkovi_kategorija", -1) != (-1)) _Dress_up_Glavna.Dress_Brkovi(PlayerPrefs.GetInt("Dress_Brkovi_kategorija"), PlayerPrefs.GetInt("Dress_Brkovi_dugme"), false);
        else _Dress_up_Glavna.Default_Dress_Brkovi();

        if (PlayerPrefs.GetInt("Dress_Noge_kategorija", -1) != (-1)) _Dress_up_Glavna.Dress_Noge(PlayerPrefs.GetInt("Dress_Noge_kategorija"), PlayerPrefs.GetInt("Dress_Noge_dugme"), false);
        else _Dress_up_Glavna.Default_Dress_Noge();
        if (PlayerPrefs.GetInt("Dress_Ruke_kategorija", -1) != (-1)) _Dress_up_Glavna.Dress_Ruke(PlayerPrefs.GetInt("Dress_Ruke_kategorija"), PlayerPrefs.GetInt("Dress_Ruke_dugme"), false);
        else _Dress_up_Glavna.Default_Dress_Ruke();
        if (PlayerPrefs.GetInt("Dress_Usi_kategorija", -1) != (-1)) _Dress_up_Glavna.Dress_Usi(PlayerPrefs.GetInt("Dress_Usi_kategorija"), PlayerPrefs.GetInt("Dress_Usi_dugme"), false);
        else _Dress_up_Glavna.Default_Dress_Usi();
        if (PlayerPrefs.GetInt("Dress_Rep_kategorija", -1) != (-1)) _Dress_up_Glavna.Dress_Rep(PlayerPrefs.GetInt("Dress_Rep_kategorija"), PlayerPrefs.GetInt("Dress_Rep_dugme"), false);
        else _Dress_up_Glavna.Default_Dress_Rep();

        if (PlayerPrefs.GetInt("Dress_Perike_kategorija", -1) != (-1)) _Dress_up_Glavna.Dress_Perike(PlayerPrefs.GetInt("Dress_Perike_kategorija"), PlayerPrefs.GetInt("Dress_Perike_dugme"), false);
        else _Dress_up_Glavna.Default_Dress_Perike();
        if (PlayerPrefs.GetInt("Dress_Kape_kategorija", -1) != (-1)) _Dress_up_Glavna.Dress_Kape(PlayerPrefs.GetInt("Dress_Kape_kategorija"), PlayerPrefs.GetInt("Dress_Kape_dugme"), false);
        else _Dress_up_Glavna.Default_Dress_Kape();

        if (PlayerPrefs.GetInt("Dress_Outfits_kategorija", -1) != (-1)) _Dress_up_Glavna.Dress_Outfits(PlayerPrefs.GetInt("Dress_Outfits_kategorija"), PlayerPrefs.GetInt("Dress_Outfits_dugme"), false);
        else _Dress_up_Glavna.Default_Dress_Outfits();
        if (PlayerPrefs.GetInt("Dress_Celokupni_kostimi_kategorija", -1) != (-1)) _Dress_up_Glavna.Dress_Celokupni_kostimi(PlayerPrefs.GetInt("Dress_Celokupni_kostimi_kategorija"), PlayerPrefs.GetInt("Dress_Celokupni_kostimi_dugme"), false);
        else _Dress_up_Glavna.Default_Dress_Celokupni_kostimi();


    }
    /// <summary>
    /// Runs the same loop over rooms 0 to 3 that OnEnable runs inline.
    /// </summary>
    private void Procitaj_Player_Prefs_Za_Dress_Up_Sobe_() {
        for (int i = 0; i < 4; i++) Procitaj_Player_Prefs_Za_Dress_Up_Sobe(i);
    }
    /// <summary>
    /// Room keys carry the room number, as in Dress_Pod_2_kategorija, and that number is passed
    /// along as the third argument. Each of the five room slots follows the same stored-or-default
    /// rule as the character slots. An index outside 0 to 3 matches no branch and changes nothing.
    /// </summary>
    private void Procitaj_Player_Prefs_Za_Dress_Up_Sobe(int indeks_sobe) {
        if (indeks_sobe == 0) {
            if (PlayerPrefs.GetInt("Dress_Zid_0_kategorija", -1) != (-1)) _Dress_up_Glavna.Dress_Zid(PlayerPrefs.GetInt("Dress_Zid_0_kategorija"), PlayerPrefs.GetInt("Dress_Zid_0_dugme"), 0, false);
            else _Dress_up_Glavna.Default_Dress_Zid(indeks_sobe);

            if (PlayerPrefs.GetInt("Dress_Pod_0_kategorija", -1) != (-1)) _Dress_up_Glavna.Dress_Pod(PlayerPrefs.GetInt("Dress_Pod_0_kategorija"), PlayerPrefs.GetInt("Dress_Pod_0_dugme"), 0, false);
            else _Dress_up_Glavna.Default_Dress_Pod(indeks_sobe);

            if (PlayerPrefs.GetInt("Dress_Tepih_0_kategorija", -1) != (-1)) _Dress_up_Glavna.Dress_Tepih(PlayerPrefs.GetInt("Dress_Tepih_0_kategorija"), PlayerPrefs.GetInt("Dress_Tepih_0_dugme"), 0, false);
            else _Dress_up_Glavna.Default_Dress_Tepih(indeks_sobe);

            if (PlayerPrefs.GetInt("Dress_Wall_Decor_0_kategorija", -1) != (-1)) _Dress_up_Glavna.Dress_Wall_Decor(PlayerPrefs.GetInt("Dress_Wall_Decor_0_kategorija"), PlayerPrefs.GetInt("Dress_Wall_Decor_0_dugme"), 0, false);
            else _Dress_up_Glavna.Default_Dress_Wall_Decor(indeks_sobe);

            if (PlayerPrefs.GetInt("Dress_Floor_Decor_0_kategorija", -1) != (-1)) _Dress_up_Glavna.Dress_Floor_Decor(PlayerPrefs.GetInt("Dress_Floor_Decor_0_kategorija"), PlayerPrefs.GetInt("Dress_Floor_Decor_0_dugme"), 0, false);
            else _Dress_up_Glavna.Default_Dress_Floor_Decor(indeks_sobe);
        } else if (indeks_sobe == 1) {
            if (PlayerPrefs.GetInt("Dress_Zid_1_kategorija", -1) != (-1)) _Dress_up_Glavna.Dress_Zid(PlayerPrefs.GetInt("Dress_Zid_1_kategorija"), PlayerPrefs.GetInt("Dress_Zid_1_dugme"), 1, false);
            else _Dress_up_Glavna.Default_Dress_Zid(indeks_sobe);

            if (PlayerPrefs.GetInt("Dress_Pod_1_kategorija", -1) != (-1)) _Dress_up_Glavna.Dress_Pod(PlayerPrefs.GetInt("Dress_Pod_1_kategorija"), PlayerPrefs.GetInt("Dress_Pod_1_dugme"), 1, false);
            else _Dress_up_Glavna.Default_Dress_Pod(indeks_sobe);

            if (PlayerPrefs.GetInt("Dress_Tepih_1_kategorija", -1) != (-1)) _Dress_up_Glavna.Dress_Tepih(PlayerPrefs.GetInt("Dress_Tepih_1_kategorija"), PlayerPrefs.GetInt("Dress_Tepih_1_dugme"), 1, false);
            else _Dress_up_Glavna.Default_Dress_Tepih(indeks_sobe);

            if (PlayerPrefs.GetInt("Dress_Wall_Decor_1_kategorija", -1) != (-1)) _Dress_up_Glavna.Dress_Wall_Decor(PlayerPrefs.GetInt("Dress_Wall_Decor_1_kategorija"), PlayerPrefs.GetInt("Dress_Wall_Decor_1_dugme"), 1, false);
            else _Dress_up_Glavna.Default_Dress_Wall_Decor(indeks_sobe);

            if (PlayerPrefs.GetInt("Dress_Floor_Decor_1_kategorija", -1) != (-1)) _Dress_up_Glavna.Dress_Floor_Decor(PlayerPrefs.GetInt("Dress_Floor_Decor_1_kategorija"), PlayerPrefs.GetInt("Dress_Floor_Decor_1_dugme"), 1, false);
            else _Dress_up_Glavna.Default_Dress_Floor_Decor(indeks_sobe);
        } else if (indeks_sobe == 2) {
            if (PlayerPrefs.GetInt("Dress_Zid_2_kategorija", -1) != (-1)) _Dress_up_Glavna.Dress_Zid(PlayerPrefs.GetInt("Dress_Zid_2_kategorija"), PlayerPrefs.GetInt("Dress_Zid_2_dugme"), 2, false);
            else _Dress_up_Glavna.Default_Dress_Zid(indeks_sobe);

            if (PlayerPrefs.GetInt("Dress_Pod_2_kategorija", -1) != (-1)) _Dress_up_Glavna.Dress_Pod(PlayerPrefs.GetInt("Dress_Pod_2_kategorija"), PlayerPrefs.GetInt("Dress_Pod_2_dugme"), 2, false);
            else _Dress_up_Glavna.Default_Dress_Pod(indeks_sobe);

            if (PlayerPrefs.GetInt("Dress_Tepih_2_kategorija", -1) != (-1)) _Dress_up_Glavna.Dress_Tepih(PlayerPrefs.GetInt("Dress_Tepih_2_kategorija"), PlayerPrefs.GetInt("Dress_Tepih_2_dugme"), 2, false);
            else _Dress_up_Glavna.Default_Dress_Tepih(indeks_sobe);

            if (PlayerPrefs.GetInt("Dress_Wall_Decor_2_kategorija", -1) != (-1)) _Dress_up_Glavna.Dress_Wall_Decor(PlayerPrefs.GetInt("Dress_Wall_Decor_2_kategorija"), PlayerPrefs.GetInt("Dress_Wall_Decor_2_dugme"), 2, false);
            else _Dress_up_Glavna.Default_Dress_Wall_Decor(indeks_sobe);

            if (PlayerPrefs.GetInt("Dress_Floor_Decor_2_kategorija", -1) != (-1)) _Dress_up_Glavna.Dress_Floor_Decor(PlayerPrefs.GetInt("Dress_Floor_Decor_2_kategorija"), PlayerPrefs.GetInt("Dress_Floor_Decor_2_dugme"), 2, false);
            else _Dress_up_Glavna.Default_Dress_Floor_Decor(indeks_sobe);
        } else if (indeks_sobe == 3) {
            if (PlayerPrefs.GetInt("Dress_Zid_3_kategorija", -1) != (-1)) _Dress_up_Glavna.Dress_Zid(PlayerPrefs.GetInt("Dress_Zid_3_kategorija"), PlayerPrefs.GetInt("Dress_Zid_3_dugme"), 3, false);
            else _Dress_up_Glavna.Default_Dress_Zid(indeks_sobe);

            if (PlayerPrefs.GetInt("Dress_Pod_3_kategorija", -1) != (-1)) _Dress_up_Glavna.Dress_Pod(PlayerPrefs.GetInt("Dress_Pod_3_kategorija"), PlayerPrefs.GetInt("Dress_Pod_3_dugme"), 3, false);
            else _Dress_up_Glavna.Default_Dress_Pod(indeks_sobe);

            if (PlayerPrefs.GetInt("Dress_Tepih_3_kategorija", -1) != (-1)) _Dress_up_Glavna.Dress_Tepih(PlayerPrefs.GetInt("Dress_Tepih_3_kategorija"), PlayerPrefs.GetInt("Dress_Tepih_3_dugme"), 3, false);
            else _Dress_up_Glavna.Default_Dress_Tepih(indeks_sobe);

            if (PlayerPrefs.GetInt("Dress_Wall_Decor_3_kategorija", -1) != (-1)) _Dress_up_Glavna.Dress_Wall_Decor(PlayerPrefs.GetInt("Dress_Wall_Decor_3_kategorija"), PlayerPrefs.GetInt("Dress_Wall_Decor_3_dugme"), 3, false);
            else _Dress_up_Glavna.Default_Dress_Wall_Decor(indeks_sobe);

            if (PlayerPrefs.GetInt("Dress_Floor_Decor_3_kategorija", -1) != (-1)) _Dress_up_Glavna.Dress_Floor_Decor(PlayerPrefs.GetInt("Dress_Floor_Decor_3_kategorija"), PlayerPrefs.GetInt("Dress_Floor_Decor_3_dugme"), 3, false);
            else _Dress_up_Glavna.Default_Dress_Floor_Decor(indeks_sobe);

        }
    }






    /// <summary>
    /// An element is forced unlocked once its unlock level is at or below
    /// Leveli_Glavna.trenutni_nivo; only elements with a higher level take the stored flag. For
    /// example, at level 3 an element unlocking at 5 with a stored false stays locked, while one
    /// unlocking at 2 is unlocked.
    /// </summary>
    public void Procitaj_Otkljucane_Elemente() {
        for (int i = 0; i < _Dress_up_Glavna.niz_kategorija.Length; i++) {
            // There is one key per category index ("otkljucani_elementi_0", "_1", and so on), read
            // with false as the default and the category's element count as the length.
            bool[] niz_otkljucanih_u_kategoriji = PlayerPrefsX.GetBoolArray("otkljucani_elementi_" + i, false, _Dress_up_Glavna.niz_kategorija[i].niz_elemenata.Length);
            // The loop runs to the returned array's length and uses that length to index
            // niz_elemenata, so a stored array must not be longer than its category's element
            // list.
            for (int j = 0; j < niz_otkljucanih_u_kategoriji.Length; j++) {
                if (_Dress_up_Glavna.niz_kategorija[i].niz_elemenata[j].na_kom_nivou_se_otkljucava > Leveli_Glavna.trenutni_nivo) _Dress_up_Glavna.niz_kategorija[i].niz_elemenata[j].otkljucan = niz_otkljucanih_u_kategoriji[j];
                else _Dress_up_Glavna.niz_kategorija[i].niz_elemenata[j].otkljucan = true;
            }
        }

    }
    /// <summary>
    /// Stores one bool array per category in element order, under the same key the read side uses,
    /// so index j maps back to element j.
    /// </summary>
    public void Upisi_Otkljucane_Elemente() {
        for (int i = 0; i < _Dress_up_Glavna.niz_kategorija.Length; i++) {
            bool[] niz_otkljucanih_u_kategoriji = new bool[_Dress_up_Glavna.niz_kategorija[i].niz_elemenata.Length];
            for (int j = 0; j < niz_otkljucanih_u_kategoriji.Length; j++) {
                niz_otkljucanih_u_kategoriji[j] = _Dress_up_Glavna.niz_kategorija[i].niz_elemenata[j].otkljucan;
            }
            PlayerPrefsX.SetBoolArray("otkljucani_elementi_" + i, niz_otkljucanih_u_kategoriji);
        }
    }




    /// <summary>
    /// Copies each stored bought flag onto its element; unlike unlocked flags, no level rule
    /// overrides it.
    /// </summary>
    public void Procitaj_Kupljene_Elemente() {
        for (int i = 0; i < _Dress_up_Glavna.niz_kategorija.Length; i++) {
            bool[] niz_kupljenih_u_kategoriji = PlayerPrefsX.GetBoolArray("kupljeni_elementi_" + i, false, _Dress_up_Glavna.niz_kategorija[i].niz_elemenata.Length);
            for (int j = 0; j < niz_kupljenih_u_kategoriji.Length; j++) {

                _Dress_up_Glavna.niz_kategorija[i].niz_elemenata[j].kupljen = niz_kupljenih_u_kategoriji[j];
            }
        }
    }
    /// <summary>
    /// Mirrors Procitaj_Kupljene_Elemente: the element's kupljen values go into the
    /// "kupljeni_elementi_" array for each category.
    /// </summary>
    public void Upisi_Kupljene_Elemente() {
        for (int i = 0; i < _Dress_up_Glavna.niz_kategorija.Length; i++) {
            bool[] niz_kupljenih_u_kategoriji = new bool[_Dress_up_Glavna.niz_kategorija[i].niz_elemenata.Length];
            for (int j = 0; j < niz_kupljenih_u_kategoriji.Length; j++) {
                niz_kupljenih_u_kategoriji[j] = _Dress_up_Glavna.niz_kategorija[i].niz_elemenata[j].kupljen;
            }
            PlayerPrefsX.SetBoolArray("kupljeni_elementi_" + i, niz_kupljenih_u_kategoriji);
        }
    }
    /// <summary>
    /// Prices are read with a default of 0, and position j in each stored array is assigned to
    /// element j.
    /// </summary>
    public void Procitaj_Cene_Elemenata() {
        for (int i = 0; i < _Dress_up_Glavna.niz_kategorija.Length; i++) {
            int[] niz_cena_u_kategoriji = PlayerPrefsX.GetIntArray("cene_elemenata_" + i, 0, _Dress_up_Glavna.niz_kategorija[i].niz_elemenata.Length);
            for (int j = 0; j < niz_cena_u_kategoriji.Length; j++) _Dress_up_Glavna.niz_kategorija[i].niz_elemenata[j].cena_elementa = niz_cena_u_kategoriji[j];
        }
    }
    /// <summary>
    /// Writes each category's cena_elementa values, in element order, under "cene_elemenata_" plus
    /// the category index.
    /// </summary>
    public void Upisi_Cene_Elemenata() {
        for (int i = 0; i < _Dress_up_Glavna.niz_kategorija.Length; i++) {
            int[] niz_cena_u_kategoriji = new int[_Dress_up_Glavna.niz_kategorija[i].niz_elemenata.Length];
            for (int j = 0; j < niz_cena_u_kategoriji.Length; j++) niz_cena_u_kategoriji[j] = _Dress_up_Glavna.niz_kategorija[i].niz_elemenata[j].cena_elementa;
            PlayerPrefsX.SetIntArray("cene_elemenata_" + i, niz_cena_u_kategoriji);
        }
    }
    /// <summary>
    /// Levels are read with a default of 0, so an element read as 0 counts as unlocked whenever
    /// trenutni_nivo is 0 or more.
    /// </summary>
    public void Procitaj_Levele_Elemenata() {
        for (int i = 0; i < _Dress_up_Glavna.niz_kategorija.Length; i++) {
            int[] niz_levela_u_kategoriji = PlayerPrefsX.GetIntArray("leveli_elemenata_" + i, 0, _Dress_up_Glavna.niz_kategorija[i].niz_elemenata.Length);
            for (int j = 0; j < niz_levela_u_kategoriji.Length; j++) _Dress_up_Glavna.niz_kategorija[i].niz_elemenata[j].na_kom_nivou_se_otkljucava = niz_levela_u_kategoriji[j];
        }
    }
    /// <summary>
    /// Writes each category's unlock levels, in element order, under "leveli_elemenata_" plus the
    /// category index.
    /// </summary>
    public void Upisi_Levele_Elemenata() {
        for (int i = 0; i < _Dress_up_Glavna.niz_kategorija.Length; i++) {
            int[] niz_levela_u_kategoriji = new int[_Dress_up_Glavna.niz_kategorija[i].niz_elemenata.Length];
            for (int j = 0; j < niz_levela_u_kategoriji.Length; j++) niz_levela_u_kategoriji[j] = _Dress_up_Glavna.niz_kategorija[i].niz_elemenata[j].na_kom_nivou_se_otkljucava;
            PlayerPrefsX.SetIntArray("leveli_elemenata_" + i, niz_levela_u_kategoriji);
        }
    }





    /// <summary>
    /// Writes the pregledan values of each category under "pregledani_elementi_" plus the category
    /// index.
    /// </summary>
    public void Upisi_Pregledane_Elemente() {
        for (int i = 0; i < _Dress_up_Glavna.niz_kategorija.Length; i++) {
            bool[] niz_pregledanih_u_kategoriji = new bool[_Dress_up_Glavna.niz_kategorija[i].niz_elemenata.Length];
            for (int j = 0; j < niz_pregledanih_u_kategoriji.Length; j++)
                niz_pregledanih_u_kategoriji[j] = _Dress_up_Glavna.niz_kategorija[i].niz_elemenata[j].pregledan;
            PlayerPrefsX.SetBoolArray("pregledani_elementi_" + i, niz_pregledanih_u_kategoriji);
        }
    }
    /// <summary>
    /// Reads the pregledan values back, with false as the default and the category's element count
    /// as the length.
    /// </summary>
    public void Procitaj_Pregledane_Elemente() {
        for (int i = 0; i < _Dress_up_Glavna.niz_kategorija.Length; i++) {
            bool[] niz_pregledanih_u_kategoriji = PlayerPrefsX.GetBoolArray("pregledani_elementi_" + i, false, _Dress_up_Glavna.niz_kategorija[i].niz_elemenata.Length);
            for (int j = 0; j < niz_pregledanih_u_kategoriji.Length; j++)
                _Dress_up_Glavna.niz_kategorija[i].niz_elemenata[j].pregledan = niz_pregledanih_u_kategoriji[j];
        }
    }







    #region Debug_Test
    /// <summary>
    /// Builds one string made of a header line and then one value per line, so the whole array
    /// appears as a single log entry.
    /// </summary>
    void OdstampajNizInt(string ime_kategorije, string ime_niza, int[] niz) {
        string text = ime_kategorije + " " + ime_niza + "\n";
        for (int i = 0; i < niz.Length; i++) {
            text += niz[i] + "\n";
        }
        Debug.Log(text);
    }
    /// <summary>
    /// Does the same as OdstampajNizInt for a bool array.
    /// </summary>
    void OdstampajNizBool(string ime_kategorije, string ime_niza, bool[] niz) {
        string text = ime_kategorije + " " + ime_niza + "\n";
        for (int i = 0; i < niz.Length; i++) {
            text += niz[i].ToString() + "\n";
        }
        Debug.Log(text);
    }
    #endregion

    /// <summary>
    /// While an animation runs, every korak seconds this writes the next table value to all labels.
    /// After the last value it writes broj_novcica, so the labels end on the exact balance even
    /// when integer division left the table short of it.
    /// </summary>
    void Update() {
        if (animacija_novcici) {
            if (vreme < Time.time) {
                vreme = Time.time + korak;

                for (int i = 0; i < niz_tekstova_za_balans_novcica.Length; i++) niz_tekstova_za_balans_novcica[i].text = niz_vrednosti_animacije[indeks_].ToString();
                indeks_ += 1;
                // Reaching the table length means all 20 values were shown; the final write
                // happens inside the step that showed the last value.
                if (indeks_ == niz_vrednosti_animacije.Length) {
                    for (int i = 0; i < niz_tekstova_za_balans_novcica.Length; i++) niz_tekstova_za_balans_novcica[i].text = broj_novcica.ToString();
                    animacija_novcici = false;
                }
            }
        }

    }
    /// <summary>
    /// Shows the stored balance directly, using 1000 if the key is absent and showing any negative
    /// value as 0.
    /// </summary>
    void Osvezi_broj_novcica_start() {
        broj_novcica = PlayerPrefs.GetInt("broj_novcica", 1000);
        if (broj_novcica < 0) broj_novcica = 0;
        for (int i = 0; i < niz_tekstova_za_balans_novcica.Length; i++) niz_tekstova_za_balans_novcica[i].text = broj_novcica.ToString();
    }
    /// <summary>
    /// The starting value is whatever the first label shows, which may be a mid-animation value if
    /// an earlier animation is still running. A positive razlika means the balance dropped, and
    /// that case plays sound 28.
    /// </summary>
    void Osvezi_broj_novcica() {
        // Convert.ToInt32 throws a FormatException if the label text is not an integer; this class
        // writes only integer strings to the labels.
        int broj_novcica_na_poceku = Convert.ToInt32(niz_tekstova_za_balans_novcica[0].text);
        broj_novcica = PlayerPrefs.GetInt("broj_novcica", 1000);
        int razlika = broj_novcica_na_poceku - broj_novcica;
        if (razlika > 0) {
            Zvuci.mZvuci.Pusti_Zvuk_28();
        }
        // Changes of 10 or less in either direction skip the animation.
        if (razlika > 10 || razlika < -10) {
            // Trace: a start of 100 and a new value of 300 give razlika -200 and a step of -10, so
            // the table is 110, 120, … up to 300. With 100 and 135, the step is -35/20, which
            // truncates to -1. The table then runs 101 to 120, and Update's final write jumps to
            // 135.
            int razlika_ = razlika / niz_vrednosti_animacije.Length;
            razlika = razlika_;
            for (int i = 0; i < niz_vrednosti_animacije.Length; i++) {
                niz_vrednosti_animacije[i] = broj_novcica_na_poceku - razlika;
                razlika += razlika_;
            }
            indeks_ = 0;
            animacija_novcici = true;
        }

        // The clamp is applied after the table is built, so a negative stored balance still
        // animates toward that value before the labels end at 0.
        if (broj_novcica < 0) broj_novcica = 0;
        // While any animation is running, whether it was just started or began earlier, the labels
        // are left to Update.
        if (!animacija_novcici) for (int i = 0; i < niz_tekstova_za_balans_novcica.Length; i++) niz_tekstova_za_balans_novcica[i].text = broj_novcica.ToString();
    }
}
