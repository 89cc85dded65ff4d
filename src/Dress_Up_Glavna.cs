/*
 * The outfit and room-decor table and the menu that sits on it (the Meniji object). niz_kategorija
 * holds every category of the dress-up tree (0 is its root) and of the room tree (290 is its
 * root); each category lists its elements, and each element its unlock level, price, state and
 * the pictures the level screens preview. The Dress_ methods put an element on the live pet or in
 * a room: the absolute category number picks a child of one part slot, the element (dugme) picks
 * the colours of that child's pictures. Grow_up_Ekran does the same on its own preview pet.
 * Meniji starts inactive, while Menadzer_Podataka and the level screens use the table from the
 * scene start, so nothing here waits for Awake or Start. While open, the menu fills its slots for
 * the category on show (a node's sub-categories, or a category's elements); a tap on an element
 * buys it with coins if needed and puts it on, saved; back goes up one level.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml;
using ArabicSupport;

public class Dress_Up_Glavna : MonoBehaviour
{
    /// <summary>
    /// One picture of an element. Grow_up_Ekran and the Dress_ methods colour picture i of a part
    /// with boja_za_sprajt of entry i, so an element that is not tinted keeps white.
    /// </summary>
    [Serializable]
    public class Slicica
    {
        public PoolBoy bazen_iz_koga_se_vade_slicice;
        /// <summary>
        /// Whether the level screens tint the pooled preview picture with boja_za_sprajt.
        /// </summary>
        public bool podesavanje_boje;
        public Color boja_za_sprajt = Color.white;
    }

    /// <summary>
    /// One button of a category. The level screens put the preview slot at lok_skala_parenta and
    /// lok_pozicija_parenta after pulling the pictures.
    /// </summary>
    [Serializable]
    public class Element
    {
        public int na_kom_nivou_se_otkljucava;
        public int cena_elementa;
        public bool otkljucan;
        public bool kupljen;
        public bool pregledan;
        public Slicica[] slicice_za_element = new Slicica[0];
        public Vector3 lok_skala_parenta = new Vector3(1, 1, 1);
        public Vector3 lok_pozicija_parenta;
    }

    /// <summary>
    /// A menu node (ima_subkategorije) has no elements of its own; the level screens skip it.
    /// </summary>
    [Serializable]
    public class Kategorija
    {
        public bool ima_subkategorije;
        public Element[] niz_elemenata = new Element[0];
    }

    /// <summary>
    /// 394 categories, the count SaveGame keeps (keys _0 to _393). The index is the key suffix of
    /// every saved array, so the order may not change.
    /// </summary>
    public Kategorija[] niz_kategorija;

    /// <summary>
    /// Part slots of the live pet, the same 21 indices Grow_up_Ekran uses: 0 body (child 0 takes
    /// the colour), 1 patterns, 2 wigs, 3 hats, 4 to 7 eye sprites, 8 and 9 unused, 10 lashes,
    /// 11 glasses, 12 nose, 13 moustache, 14 legs, 15 arms, 16 ears, 17 tail, 18 tattoos,
    /// 19 outfits, 20 costumes.
    /// </summary>
    public Transform[] elementi_za_dress_up;

    /// <summary>
    /// Eyelid sprites painted with the body colour.
    /// </summary>
    public Transform[] kapci;

    /// <summary>
    /// Decor slots of the four rooms, five per room at indeks_sobe * 5 + part: 0 wall, 1 floor,
    /// 2 carpet, 3 wall decor, 4 floor decor.
    /// </summary>
    public Transform[] elementi_za_dress_up_sobe;

    /// <summary>
    /// TopInterfejs (or TopInterfejs_Tutorial), which gets its buttons back when the menu closes.
    /// </summary>
    public Transform Top_interfejs;
    public TextMesh naslov_kategorije;

    /// <summary>
    /// The menu's slots: a category slot shows a sub-category's title in its child 0; an element
    /// slot shows the price in child 0 while not bought and the unlock level in child 1 while locked.
    /// </summary>
    public Transform[] dugmici_kategorija;
    public Transform[] dugmici_elemenata;
    public Transform dugme_nazad;
    public Menadzer_Podataka _Menadzer_Podataka;
    public GameObject WatchVideoForCoins_Dijalog;

    /// <summary>
    /// The room that decor goes on: the room on screen when the menu opens, then the one chosen under 290.
    /// </summary>
    int indeks_sobe;
    List<int> prikazane_kategorije = new List<int>();
    Transform temp_transform;

    /// <summary>
    /// First category of each title in Spisak_Tekstova.niz_imena_kategorija: a part node and the
    /// shapes after it share the part's title. The room root 290 takes the main title.
    /// </summary>
    int[] pocetne_kategorije_naslova = { 0, 1, 4, 26, 41, 44, 46, 68, 82, 99, 121, 143, 165, 182, 205, 227, 254, 291, 292, 293, 294, 295, 316, 337, 353, 374 };

    void OnEnable()
    {
        GameObject[] sobe = Top_interfejs.GetComponent<TopInterfejs>().Sobe;
        for (int i = 0; i < sobe.Length; i++)
        {
            if (sobe[i].activeInHierarchy) indeks_sobe = i;
        }
        Aktiviraj_Kategoriju();
    }

    /// <summary>
    /// Opens the category stored by whoever opened the menu: 0 from the dress-up button, 290 from
    /// the customise button, a shape category from the level screens.
    /// </summary>
    void Aktiviraj_Kategoriju()
    {
        int indeks_aktivne_kategorije = PlayerPrefs.GetInt("indeks_zadnje_aktivirane_kategorije", 0);
        naslov_kategorije.text = Naslov(indeks_aktivne_kategorije);

        // A node shows its sub-categories, any other category its elements, which now count as seen.
        prikazane_kategorije.Clear();
        if (niz_kategorija[indeks_aktivne_kategorije].ima_subkategorije)
        {
            for (int i = 0; i < niz_kategorija.Length; i++)
            {
                if (Roditelj(i) == indeks_aktivne_kategorije && (niz_kategorija[i].ima_subkategorije || niz_kategorija[i].niz_elemenata.Length > 0)) prikazane_kategorije.Add(i);
            }
        }
        for (int i = 0; i < dugmici_kategorija.Length; i++)
        {
            dugmici_kategorija[i].gameObject.SetActive(i < prikazane_kategorije.Count);
            if (i < prikazane_kategorije.Count) dugmici_kategorija[i].GetChild(0).GetComponent<TextMesh>().text = Naslov(prikazane_kategorije[i]);
        }

        Element[] niz_elemenata = niz_kategorija[indeks_aktivne_kategorije].niz_elemenata;
        for (int j = 0; j < dugmici_elemenata.Length; j++)
        {
            dugmici_elemenata[j].gameObject.SetActive(j < niz_elemenata.Length);
            if (j < niz_elemenata.Length)
            {
                niz_elemenata[j].pregledan = true;
                dugmici_elemenata[j].GetChild(0).GetComponent<TextMesh>().text = niz_elemenata[j].kupljen ? "" : niz_elemenata[j].cena_elementa.ToString();
                dugmici_elemenata[j].GetChild(1).GetComponent<TextMesh>().text = niz_elemenata[j].otkljucan ? "" : Popravi(Spisak_Tekstova.level_string + " " + niz_elemenata[j].na_kom_nivou_se_otkljucava);
            }
        }
        if (niz_elemenata.Length > 0) _Menadzer_Podataka.Upisi_Pregledane_Elemente();
    }

    /// <summary>
    /// A part node and the shapes after it share the part's title; the room root 290 takes the main title.
    /// </summary>
    string Naslov(int indeks_kategorije)
    {
        int indeks_naslova = 0;

        if (indeks_kategorije != 290)
        {
            for (int i = 0; i < pocetne_kategorije_naslova.Length; i++)
            {
                if (pocetne_kategorije_naslova[i] <= indeks_kategorije) indeks_naslova = i;
            }
        }

        return Popravi(Spisak_Tekstova.niz_imena_kategorija[indeks_naslova]);
    }

    string Popravi(string tekst)
    {
        if (PlayerPrefs.GetString("setovan_jezik") == "Arapski") return ArabicFixer.Fix(tekst);
        return tekst;
    }

    /// <summary>
    /// One level up, -1 above a root: the part nodes hang under 0, the rooms under 290, the decor
    /// nodes under the chosen room, a category with elements under the node before it.
    /// </summary>
    int Roditelj(int indeks_kategorije)
    {
        if (indeks_kategorije == 0 || indeks_kategorije == 290) return -1;
        if (niz_kategorija[indeks_kategorije].ima_subkategorije)
        {
            if (indeks_kategorije < 290) return 0;
            if (indeks_kategorije < 295) return 290;
            return 291 + indeks_sobe;
        }

        int indeks_cvora = indeks_kategorije;
        while (!niz_kategorija[indeks_cvora].ima_subkategorije) indeks_cvora--;
        return indeks_cvora;
    }

    void Otvori_Kategoriju(int indeks_kategorije)
    {
        if (indeks_kategorije >= 291 && indeks_kategorije <= 294) indeks_sobe = indeks_kategorije - 291;
        PlayerPrefs.SetInt("indeks_zadnje_aktivirane_kategorije", indeks_kategorije);
        Aktiviraj_Kategoriju();
    }

    /// <summary>
    /// A locked element does nothing; one not bought is paid for first, or with too few coins the
    /// video-for-coins dialog opens instead.
    /// </summary>
    void Kliknuto_Na_Element(int indeks_dugmeta)
    {
        int indeks_kategorije = PlayerPrefs.GetInt("indeks_zadnje_aktivirane_kategorije", 0);
        Element element = niz_kategorija[indeks_kategorije].niz_elemenata[indeks_dugmeta];
        if (!element.otkljucan) return;

        if (!element.kupljen)
        {
            int broj_novcica = PlayerPrefs.GetInt("broj_novcica", 1000);
            if (element.cena_elementa > broj_novcica)
            {
                WatchVideoForCoins_Dijalog.SetActive(true);
                return;
            }
            PlayerPrefs.SetInt("broj_novcica", broj_novcica - element.cena_elementa);
            _Menadzer_Podataka.SendMessage("Osvezi_broj_novcica");
            element.kupljen = true;
            _Menadzer_Podataka.Upisi_Kupljene_Elemente();
            dugmici_elemenata[indeks_dugmeta].GetChild(0).GetComponent<TextMesh>().text = "";
        }

        Obuci(indeks_kategorije, indeks_dugmeta);
    }

    /// <summary>
    /// The part's Dress_ method, saved. Lashes element 0 is "no lashes", kept as no choice (-1). A
    /// part that a costume covers takes the costume off, as the start-up restore would otherwise
    /// put the costume back over it.
    /// </summary>
    void Obuci(int indeks_kategorije, int indeks_dugmeta)
    {
        int indeks_cvora = Roditelj(indeks_kategorije);
        switch (indeks_cvora)
        {
            case 1: Dress_Boje_Tela(indeks_kategorije, indeks_dugmeta, true); break;
            case 4: Dress_Paterni(indeks_kategorije, indeks_dugmeta, true); break;
            case 26: Dress_Tetovaze(indeks_kategorije, indeks_dugmeta, true); break;
            case 41: Dress_Boje_Ociju(indeks_kategorije, indeks_dugmeta, true); break;
            case 44:
                if (indeks_dugmeta > 0) Dress_Trepavice(indeks_kategorije, indeks_dugmeta, true);
                else { Default_Dress_Trepavice(); PlayerPrefs.SetInt("Dress_Trepavice_kategorija", -1); }
                break;
            case 46: Dress_Naocare(indeks_kategorije, indeks_dugmeta, true); break;
            case 68: Dress_Nos(indeks_kategorije, indeks_dugmeta, true); break;
            case 82: Dress_Brkovi(indeks_kategorije, indeks_dugmeta, true); break;
            case 99: Dress_Noge(indeks_kategorije, indeks_dugmeta, true); break;
            case 121: Dress_Ruke(indeks_kategorije, indeks_dugmeta, true); break;
            case 143: Dress_Usi(indeks_kategorije, indeks_dugmeta, true); break;
            case 165: Dress_Rep(indeks_kategorije, indeks_dugmeta, true); break;
            case 182: Dress_Perike(indeks_kategorije, indeks_dugmeta, true); break;
            case 205: Dress_Kape(indeks_kategorije, indeks_dugmeta, true); break;
            case 227: Dress_Outfits(indeks_kategorije, indeks_dugmeta, true); break;
            case 254: Dress_Celokupni_kostimi(indeks_kategorije, indeks_dugmeta, true); break;
            case 295: Dress_Zid(indeks_kategorije, indeks_dugmeta, indeks_sobe, true); break;
            case 316: Dress_Pod(indeks_kategorije, indeks_dugmeta, indeks_sobe, true); break;
            case 337: Dress_Tepih(indeks_kategorije, indeks_dugmeta, indeks_sobe, true); break;
            case 353: Dress_Wall_Decor(indeks_kategorije, indeks_dugmeta, indeks_sobe, true); break;
            case 374: Dress_Floor_Decor(indeks_kategorije, indeks_dugmeta, indeks_sobe, true); break;
        }
        if (indeks_cvora >= 99 && indeks_cvora <= 227)
        {
            Default_Dress_Celokupni_kostimi();
            PlayerPrefs.SetInt("Dress_Celokupni_kostimi_kategorija", -1);
        }
    }

    /// <summary>
    /// As in the game's dialogs, a press keeps the slot it hits and the release acts only on that same slot.
    /// </summary>
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            temp_transform = null;
            if (Physics.Raycast(ray, out hit)) temp_transform = hit.transform;
        }
        else if (Input.GetMouseButtonUp(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit) && hit.transform == temp_transform)
            {
                temp_transform = null;
                if (hit.transform == dugme_nazad)
                {
                    Zvuci.mZvuci.Pusti_Zvuk_8_();
                    int indeks_roditelja = Roditelj(PlayerPrefs.GetInt("indeks_zadnje_aktivirane_kategorije", 0));
                    if (indeks_roditelja < 0) Deaktiviraj_Meni();
                    else Otvori_Kategoriju(indeks_roditelja);
                }
                for (int i = 0; i < prikazane_kategorije.Count; i++)
                {
                    if (hit.transform == dugmici_kategorija[i])
                    {
                        Zvuci.mZvuci.Pusti_Zvuk_8_();
                        Otvori_Kategoriju(prikazane_kategorije[i]);
                        return;
                    }
                }
                for (int j = 0; j < dugmici_elemenata.Length; j++)
                {
                    if (hit.transform == dugmici_elemenata[j])
                    {
                        Zvuci.mZvuci.Pusti_Zvuk_8_();
                        Kliknuto_Na_Element(j);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Closes at once, so a Dress_Up or Customizacija call right after opens it again instead of
    /// toggling it shut. TopInterfejs's own toggle does not restore its buttons, so this does.
    /// </summary>
    public void Deaktiviraj_Meni()
    {
        gameObject.SetActive(false);
        Top_interfejs.SendMessage("Vrati_Dugmice_posle_pola_sek");
    }

    void Close_Escape()
    {
        Deaktiviraj_Meni();
    }

    /// <summary>
    /// Once per install (Menadzer_Podataka.Start), before the tables are written to PlayerPrefs.
    /// Resources/Elementi_Dress_Up.xml has one k per category with elements (i = category index)
    /// and in it one e per element in order: c price, l unlock level (b, the picture colours, is
    /// for the scene). The first state follows from these: unlocked up to the current level, free
    /// elements bought, and what is unlocked from the start counts as seen. This overwrites what
    /// Menadzer_Podataka.OnEnable read before any table was saved.
    /// </summary>
    public void ProcitajXML()
    {
        TextAsset xml_asset = (TextAsset)Resources.Load("Elementi_Dress_Up");
        XmlDocument xml_dokument = new XmlDocument();
        xml_dokument.LoadXml(xml_asset.ToString());

        foreach (XmlNode xml_kategorija in xml_dokument.FirstChild.ChildNodes)
        {
            Element[] niz_elemenata = niz_kategorija[int.Parse(xml_kategorija.Attributes["i"].Value)].niz_elemenata;
            for (int j = 0; j < xml_kategorija.ChildNodes.Count; j++)
            {
                niz_elemenata[j].cena_elementa = int.Parse(xml_kategorija.ChildNodes[j].Attributes["c"].Value);
                niz_elemenata[j].na_kom_nivou_se_otkljucava = int.Parse(xml_kategorija.ChildNodes[j].Attributes["l"].Value);
                niz_elemenata[j].otkljucan = niz_elemenata[j].na_kom_nivou_se_otkljucava <= Leveli_Glavna.trenutni_nivo;
                niz_elemenata[j].kupljen = niz_elemenata[j].cena_elementa == 0;
                niz_elemenata[j].pregledan = niz_elemenata[j].otkljucan;
            }
        }
    }

    /// <summary>
    /// Level_up_Ekran, with Leveli_Glavna.trenutni_nivo already the new level. A jump over several
    /// levels unlocks all of them (<=). Elements above zapamceni_nivo_dress_up, the last level
    /// handled here, are new and marked unseen. Both arrays are saved for every category.
    /// </summary>
    public void Otkljucaj_Elemente_Na_Novom_Nivou()
    {
        int zapamceni_nivo = PlayerPrefs.GetInt("zapamceni_nivo_dress_up", 1);

        for (int i = 0; i < niz_kategorija.Length; i++)
        {
            bool[] niz_otkljucanih_u_kategoriji = new bool[niz_kategorija[i].niz_elemenata.Length];
            bool[] niz_pregledanih_u_kategoriji = new bool[niz_kategorija[i].niz_elemenata.Length];
            for (int j = 0; j < niz_kategorija[i].niz_elemenata.Length; j++)
            {
                Element element = niz_kategorija[i].niz_elemenata[j];
                if (element.na_kom_nivou_se_otkljucava <= Leveli_Glavna.trenutni_nivo)
                {
                    element.otkljucan = true;
                    if (element.na_kom_nivou_se_otkljucava > zapamceni_nivo) element.pregledan = false;
                }
                niz_otkljucanih_u_kategoriji[j] = element.otkljucan;
                niz_pregledanih_u_kategoriji[j] = element.pregledan;
            }
            PlayerPrefsX.SetBoolArray("otkljucani_elementi_" + i, niz_otkljucanih_u_kategoriji);
            PlayerPrefsX.SetBoolArray("pregledani_elementi_" + i, niz_pregledanih_u_kategoriji);
        }

        PlayerPrefs.SetInt("zapamceni_nivo_dress_up", Leveli_Glavna.trenutni_nivo);
    }

    /// <summary>
    /// The keys Menadzer_Podataka, Grow_up_Ekran and SaveGame read: kljuc + "_kategorija" and
    /// kljuc + "_dugme".
    /// </summary>
    void Zapamti_U_Player_Prefs(string ime_f_je_tj_kljuc, int indeks_kategorije, int indeks_dugmeta)
    {
        PlayerPrefs.SetInt(ime_f_je_tj_kljuc + "_kategorija", indeks_kategorije);
        PlayerPrefs.SetInt(ime_f_je_tj_kljuc + "_dugme", indeks_dugmeta);
    }

    Color Boja(int indeks_kategorije, int indeks_dugmeta, int indeks_slicice)
    {
        return niz_kategorija[indeks_kategorije].niz_elemenata[indeks_dugmeta].slicice_za_element[indeks_slicice].boja_za_sprajt;
    }

    /// <summary>
    /// Hides the slot's children; the slot itself stays active.
    /// </summary>
    void Deaktiviraj_Sve(Transform slot)
    {
        for (int i = 0; i < slot.childCount; i++)
        {
            slot.GetChild(i).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// A room's own wall or floor is the last child of its slot, after the shapes.
    /// </summary>
    void Aktiviraj_Samo_Poslednji_Element(Transform slot)
    {
        Deaktiviraj_Sve(slot);
        slot.GetChild(slot.childCount - 1).gameObject.SetActive(true);
    }

    /// <summary>
    /// The part's categories follow its node: category indeks_osnovne_kategorije + 1 is child 0 of
    /// the slot. Picture i of that child takes colour i of the element. Only that child is left
    /// visible.
    /// </summary>
    void Dress_Up_Standardno(int indeks_kategorije, int indeks_dugmeta, bool zapamti, string kljuc, Transform slot, int indeks_osnovne_kategorije)
    {
        Deaktiviraj_Sve(slot);

        Transform oblik = slot.GetChild(indeks_kategorije - (indeks_osnovne_kategorije + 1));
        for (int i = 0; i < oblik.childCount; i++)
        {
            oblik.GetChild(i).GetComponent<SpriteRenderer>().color = Boja(indeks_kategorije, indeks_dugmeta, i);
        }
        oblik.gameObject.SetActive(true);

        if (zapamti) Zapamti_U_Player_Prefs(kljuc, indeks_kategorije, indeks_dugmeta);
    }

    #region Karakter

    /// <summary>
    /// Colours only: child 0 of the body slot and the eyelids take colour 0 of the element.
    /// </summary>
    public void Dress_Boje_Tela(int indeks_kategorije, int indeks_dugmeta, bool zapamti)
    {
        elementi_za_dress_up[0].GetChild(0).GetComponent<SpriteRenderer>().color = Boja(indeks_kategorije, indeks_dugmeta, 0);
        for (int i = 0; i < kapci.Length; i++)
        {
            kapci[i].GetComponent<SpriteRenderer>().color = Boja(indeks_kategorije, indeks_dugmeta, 0);
        }

        if (zapamti) Zapamti_U_Player_Prefs("Dress_Boje_Tela", indeks_kategorije, indeks_dugmeta);
    }

    public void Dress_Paterni(int indeks_kategorije, int indeks_dugmeta, bool zapamti)
    {
        Dress_Up_Standardno(indeks_kategorije, indeks_dugmeta, zapamti, "Dress_Paterni", elementi_za_dress_up[1], 4);
    }

    public void Dress_Tetovaze(int indeks_kategorije, int indeks_dugmeta, bool zapamti)
    {
        Dress_Up_Standardno(indeks_kategorije, indeks_dugmeta, zapamti, "Dress_Tetovaze", elementi_za_dress_up[18], 26);
    }

    /// <summary>
    /// Colours the four eye sprites themselves: slot 4 from colour 0, 6 from 1, 5 from 2, 7 from 3.
    /// </summary>
    public void Dress_Boje_Ociju(int indeks_kategorije, int indeks_dugmeta, bool zapamti)
    {
        elementi_za_dress_up[4].GetComponent<SpriteRenderer>().color = Boja(indeks_kategorije, indeks_dugmeta, 0);
        elementi_za_dress_up[6].GetComponent<SpriteRenderer>().color = Boja(indeks_kategorije, indeks_dugmeta, 1);
        elementi_za_dress_up[5].GetComponent<SpriteRenderer>().color = Boja(indeks_kategorije, indeks_dugmeta, 2);
        elementi_za_dress_up[7].GetComponent<SpriteRenderer>().color = Boja(indeks_kategorije, indeks_dugmeta, 3);

        if (zapamti) Zapamti_U_Player_Prefs("Dress_Boje_Ociju", indeks_kategorije, indeks_dugmeta);
    }

    /// <summary>
    /// Element 0 of the lashes category is "no lashes" (the default); element n shows child n - 1.
    /// </summary>
    public void Dress_Trepavice(int indeks_kategorije, int indeks_dugmeta, bool zapamti)
    {
        Deaktiviraj_Sve(elementi_za_dress_up[10]);
        elementi_za_dress_up[10].GetChild(indeks_dugmeta - 1).gameObject.SetActive(true);

        if (zapamti) Zapamti_U_Player_Prefs("Dress_Trepavice", indeks_kategorije, indeks_dugmeta);
    }

    public void Dress_Naocare(int indeks_kategorije, int indeks_dugmeta, bool zapamti)
    {
        Dress_Up_Standardno(indeks_kategorije, indeks_dugmeta, zapamti, "Dress_Naocare", elementi_za_dress_up[11], 46);
    }

    public void Dress_Nos(int indeks_kategorije, int indeks_dugmeta, bool zapamti)
    {
        Dress_Up_Standardno(indeks_kategorije, indeks_dugmeta, zapamti, "Dress_Nos", elementi_za_dress_up[12], 68);
    }

    public void Dress_Brkovi(int indeks_kategorije, int indeks_dugmeta, bool zapamti)
    {
        Dress_Up_Standardno(indeks_kategorije, indeks_dugmeta, zapamti, "Dress_Brkovi", elementi_za_dress_up[13], 82);
    }

    public void Dress_Noge(int indeks_kategorije, int indeks_dugmeta, bool zapamti)
    {
        Dress_Up_Standardno(indeks_kategorije, indeks_dugmeta, zapamti, "Dress_Noge", elementi_za_dress_up[14], 99);
    }

    public void Dress_Ruke(int indeks_kategorije, int indeks_dugmeta, bool zapamti)
    {
        Dress_Up_Standardno(indeks_kategorije, indeks_dugmeta, zapamti, "Dress_Ruke", elementi_za_dress_up[15], 121);
    }

    public void Dress_Usi(int indeks_kategorije, int indeks_dugmeta, bool zapamti)
    {
        Dress_Up_Standardno(indeks_kategorije, indeks_dugmeta, zapamti, "Dress_Usi", elementi_za_dress_up[16], 143);
    }

    public void Dress_Rep(int indeks_kategorije, int indeks_dugmeta, bool zapamti)
    {
        Dress_Up_Standardno(indeks_kategorije, indeks_dugmeta, zapamti, "Dress_Rep", elementi_za_dress_up[17], 165);
    }

    public void Dress_Perike(int indeks_kategorije, int indeks_dugmeta, bool zapamti)
    {
        Dress_Up_Standardno(indeks_kategorije, indeks_dugmeta, zapamti, "Dress_Perike", elementi_za_dress_up[2], 182);
    }

    public void Dress_Kape(int indeks_kategorije, int indeks_dugmeta, bool zapamti)
    {
        Dress_Up_Standardno(indeks_kategorije, indeks_dugmeta, zapamti, "Dress_Kape", elementi_za_dress_up[3], 205);
    }

    public void Dress_Outfits(int indeks_kategorije, int indeks_dugmeta, bool zapamti)
    {
        Dress_Up_Standardno(indeks_kategorije, indeks_dugmeta, zapamti, "Dress_Outfits", elementi_za_dress_up[19], 227);
    }

    /// <summary>
    /// A costume covers legs, arms, ears, tail, wig, hat and outfit, so those slots are cleared.
    /// Their keys stay: the start-up restore reads the costume last.
    /// </summary>
    public void Dress_Celokupni_kostimi(int indeks_kategorije, int indeks_dugmeta, bool zapamti)
    {
        Dress_Up_Standardno(indeks_kategorije, indeks_dugmeta, zapamti, "Dress_Celokupni_kostimi", elementi_za_dress_up[20], 254);

        Default_Dress_Noge();
        Default_Dress_Ruke();
        Default_Dress_Usi();
        Default_Dress_Rep();
        Default_Dress_Perike();
        Default_Dress_Kape();
        Default_Dress_Outfits();
    }

    /// <summary>
    /// Body colour 1 of category 2, kept as the choice.
    /// </summary>
    public void Default_Dress_Boje_Tela()
    {
        Dress_Boje_Tela(2, 1, true);
    }

    public void Default_Dress_Paterni()
    {
        Deaktiviraj_Sve(elementi_za_dress_up[1]);
    }

    public void Default_Dress_Tetovaze()
    {
        Deaktiviraj_Sve(elementi_za_dress_up[18]);
    }

    /// <summary>
    /// Eye colours 1 of category 42, kept as the choice.
    /// </summary>
    public void Default_Dress_Boje_Ociju()
    {
        Dress_Boje_Ociju(42, 1, true);
    }

    public void Default_Dress_Trepavice()
    {
        Deaktiviraj_Sve(elementi_za_dress_up[10]);
    }

    public void Default_Dress_Naocare()
    {
        Deaktiviraj_Sve(elementi_za_dress_up[11]);
    }

    public void Default_Dress_Nos()
    {
        Deaktiviraj_Sve(elementi_za_dress_up[12]);
    }

    public void Default_Dress_Brkovi()
    {
        Deaktiviraj_Sve(elementi_za_dress_up[13]);
    }

    public void Default_Dress_Noge()
    {
        Deaktiviraj_Sve(elementi_za_dress_up[14]);
    }

    public void Default_Dress_Ruke()
    {
        Deaktiviraj_Sve(elementi_za_dress_up[15]);
    }

    public void Default_Dress_Usi()
    {
        Deaktiviraj_Sve(elementi_za_dress_up[16]);
    }

    public void Default_Dress_Rep()
    {
        Deaktiviraj_Sve(elementi_za_dress_up[17]);
    }

    public void Default_Dress_Perike()
    {
        Deaktiviraj_Sve(elementi_za_dress_up[2]);
    }

    public void Default_Dress_Kape()
    {
        Deaktiviraj_Sve(elementi_za_dress_up[3]);
    }

    public void Default_Dress_Outfits()
    {
        Deaktiviraj_Sve(elementi_za_dress_up[19]);
    }

    public void Default_Dress_Celokupni_kostimi()
    {
        Deaktiviraj_Sve(elementi_za_dress_up[20]);
    }

    #endregion

    #region Sobe

    /// <summary>
    /// The room categories are shared by the four rooms; indeks_sobe (0 to 3) picks the room and
    /// its own keys, e.g. Dress_Zid_2_kategorija.
    /// </summary>
    public void Dress_Zid(int indeks_kategorije, int indeks_dugmeta, int indeks_sobe, bool zapamti)
    {
        Dress_Up_Standardno(indeks_kategorije, indeks_dugmeta, zapamti, "Dress_Zid_" + indeks_sobe, elementi_za_dress_up_sobe[indeks_sobe * 5], 295);
    }

    public void Dress_Pod(int indeks_kategorije, int indeks_dugmeta, int indeks_sobe, bool zapamti)
    {
        Dress_Up_Standardno(indeks_kategorije, indeks_dugmeta, zapamti, "Dress_Pod_" + indeks_sobe, elementi_za_dress_up_sobe[indeks_sobe * 5 + 1], 316);
    }

    public void Dress_Tepih(int indeks_kategorije, int indeks_dugmeta, int indeks_sobe, bool zapamti)
    {
        Dress_Up_Standardno(indeks_kategorije, indeks_dugmeta, zapamti, "Dress_Tepih_" + indeks_sobe, elementi_za_dress_up_sobe[indeks_sobe * 5 + 2], 337);
    }

    public void Dress_Wall_Decor(int indeks_kategorije, int indeks_dugmeta, int indeks_sobe, bool zapamti)
    {
        Dress_Up_Standardno(indeks_kategorije, indeks_dugmeta, zapamti, "Dress_Wall_Decor_" + indeks_sobe, elementi_za_dress_up_sobe[indeks_sobe * 5 + 3], 353);
    }

    public void Dress_Floor_Decor(int indeks_kategorije, int indeks_dugmeta, int indeks_sobe, bool zapamti)
    {
        Dress_Up_Standardno(indeks_kategorije, indeks_dugmeta, zapamti, "Dress_Floor_Decor_" + indeks_sobe, elementi_za_dress_up_sobe[indeks_sobe * 5 + 4], 374);
    }

    /// <summary>
    /// The room's own wall and floor come back; carpet and decor are simply taken away.
    /// </summary>
    public void Default_Dress_Zid(int indeks_sobe)
    {
        Aktiviraj_Samo_Poslednji_Element(elementi_za_dress_up_sobe[indeks_sobe * 5]);
    }

    public void Default_Dress_Pod(int indeks_sobe)
    {
        Aktiviraj_Samo_Poslednji_Element(elementi_za_dress_up_sobe[indeks_sobe * 5 + 1]);
    }

    public void Default_Dress_Tepih(int indeks_sobe)
    {
        Deaktiviraj_Sve(elementi_za_dress_up_sobe[indeks_sobe * 5 + 2]);
    }

    public void Default_Dress_Wall_Decor(int indeks_sobe)
    {
        Deaktiviraj_Sve(elementi_za_dress_up_sobe[indeks_sobe * 5 + 3]);
    }

    public void Default_Dress_Floor_Decor(int indeks_sobe)
    {
        Deaktiviraj_Sve(elementi_za_dress_up_sobe[indeks_sobe * 5 + 4]);
    }

    #endregion
}
