/*
 * Loads a language's texts from an XML file in Resources/Lokalizacija and applies them to TextMesh
 * labels, with per-language font, material, scale, offset and line spacing, plus Arabic shaping.
 * Start applies the saved language, or English on a first run. Promeni_Jezik_Po_Indeksu and
 * PromeniJezikECL choose by position in jezici, and the J key cycles through jezici. Each
 * Promeni_Jezik call saves the name, parses the XML into parallel arrays indexed by child
 * position, rescales and shifts the listed texts relative to their first-seen transforms, and
 * refills static string arrays.
 */
using UnityEngine;
using System.Xml; //zbog xmla!
using ArabicSupport; //zbog arapskog!
public class Spisak_Tekstova : MonoBehaviour {

    [System.Serializable]
    public class Tekstovi
    {
        public enum Tip_teksta
        {
            Standardan_3d_Text,
            Easy_Font
        };
        /// <summary>
        /// Promeni_Jezik updates only Standardan_3d_Text entries; entries of the other kind are
        /// left as they are.
        /// </summary>
        public Tip_teksta Tip_doticnog_teksta = Tip_teksta.Standardan_3d_Text;
        public Transform transform_teksta;
        public string opis_teksta = string.Empty;
        /// <summary>
        /// Position of this text's element among the XML root's children, not an id; it must be
        /// below the child count.
        /// </summary>
        public int redni_broj_u_xml_u;
        [HideInInspector]
        public float velicina_teksta_tj_skala = 1; //Default je 1! Ovo je skala teksta!
        [HideInInspector]
        public float offset_x = 0;
        [HideInInspector]
        public float offset_y = 0;
        [HideInInspector]
        public float line_break = 1f;
        /// <summary>
        /// Replaced by the transform's local scale on the first Promeni_Jezik call, so the
        /// inspector value is not used for scaling.
        /// </summary>
        public Vector3 osnovna_skala_ = new Vector3(1f, 1f, 1f);
        [HideInInspector]
        public Vector3 osnovna_pozicija = new Vector3(0f, 0f, 0f);
        
    }
    public  Tekstovi[] tekstovi; //niz tekstova iz kojih se citaju podaci

    [System.Serializable]
    public class Specijalni_Tekstovi
    {
        
        public Transform transform_teksta;
        public string opis_teksta = string.Empty;
        public int[] redni_brojevi_u_xml_u;
        [HideInInspector]
        public float[] velicina_teksta_tj_skala;
        [HideInInspector]
        public float[] offset_x;
        [HideInInspector]
        public float[] offset_y;
        [HideInInspector]
        public float[] line_break;
        [HideInInspector]
        public Vector3[] osnovna_skala_;
        [HideInInspector]
        public Vector3[] osnovna_pozicija;
        
    }

    public  Specijalni_Tekstovi[] specijalni_tekstovi; //niz posebnih tekstova iz kojih se citaju podaci
    private int brojac;
    /// <summary>
    /// Keeps the base scale and position from being captured again, so each language scales the
    /// originals instead of compounding on the previous language's result.
    /// </summary>
    private bool setovane_osnovne_pozicije_i_skale = false; //ovo se desava samo prvi put kada se zove izmeni jezik
    //Fontovi!
    public Font Normalan;
    public Font thaiFont;
    public Material NormalanMat;
    public Material ThaiMat;
    public Font Ruski;
    public Material RuskiMat;

    /// <summary>
    /// Only their font and material are set here, and only while scene 1 is loaded; their text is
    /// not touched.
    /// </summary>
    public TextMesh[] textovi_koji_se_citaju_iz_statickih_stringova;
    public TextMesh[] dodati_tekstovi_nelokalizovani;
    /// <summary>
    /// Positions matter here: the saved setovan_indeks_jezik_a, Promeni_Jezik_Po_Indeksu and
    /// PromeniJezikECL all index this array. ImenaJezika holds the display name at the same
    /// position. "Hrvatski" appears at positions 14 and 17.
    /// </summary>
    private string[] jezici = new string[] { "Engleski", "Francuski", "Spanski", "Ruski", "Portugalski", "Nemacki", "Italijanski", "Arapski", "Indonezanski", "Malajski", "Tajlandski", "Turski", "Poljski", "Holandski", "Hrvatski", "Vijetnamski", "Srpski", "Hrvatski", "Grcki" }; //Ovi nazivi se uzimaju od xml fajlova iz resources foldera, te je bitno da ostanu isti!
    //deklaracija za statike
    //String arrays sa istom velicinom kao sto imamo razlicitih kategorija/velicina/groceriesStuffom

    public static string[] niz_imena_kategorija = new string[] { "DRESS GLAVNA", "DRESS BOJE TELA", "DRESS PATERNI", "DRESS TETOVAZE", "DRESS BOJE OCIJU", "DRESS TREPAVICE", "DRESS NAOCARE", "DRESS NOS", "DRESS BRKOVI", "DRESS NOGE", "DRESS RUKE", "DRESS USI", "DRESS REP", "DRESS PERIKE", "DRESS KAPE", "DRESS OUTFITS", "DRESS KOSTIMI", "DRESS SOBE DNEVNA", "DRESS SOBE KUHINJA", "DRESS SOBE ZDRAVLJE", "DRESS SOBE SPAVACA", "DRESS ZID", "DRESS POD", "DRESS TEPIH", "DRESS ZID DEKOR", "DRESS POD DEKOR" };
    /// <summary>
    /// Promeni_Jezik overwrites these with localized texts, but only while scene 1 is loaded.
    /// </summary>
    public static string[] niz_imena_velicina = new string[] { "BABY", "KINDERGARTEN", "KID", "TEEN", "STUDENT", "ADULT" };
    //velicine
    public static string[] niz_imena_groceries_kategorija = new string[] { "TECNOSTI", "POVRCE", "SUSHI", "VOCE", "OBROK", "MESO", "FAST FOOD", "SLATKISI", "NAPICI" };
    public static string level_string = "LEVEL"; //zavisi od jezika se menja
    /// <summary>
    /// Holds index numbers until the first Promeni_Jezik call, in any scene, replaces every entry
    /// with the localized text at those positions.
    /// </summary>
    public static string[] niz_tekstova_za_notifikacije = new string[] { "204", "205", "206", "207", "208", "209", "210", "211", "212", "213", "214", "215", "216", "217", "218", "219" };
    public static string[] ImenaJezika = new string[] { "ENGLISH", "FRANÇAIS", "ESPAÑOL", "PУССКИЙ", "PORTUGUÊS", "DEUTSCH", "ITALIANO", "العربية", "INDONESIA", "MELAYU", "ภาษาไทย", "TÜRK", "POLSKI", "NEDERLANDS", "HRVATSKI", "VIỆT", "SRPSKI", "HRVATSKI", "EΛΛΗΝΙΚΆ" };

    // Use this for initialization
    void Start() {
        // The language key is written on every Promeni_Jezik call, so only a first run takes the
        // English path.
        if (!PlayerPrefs.HasKey("setovan_jezik")) {
            Promeni_Jezik("Engleski"); //uzimamo engleski kada se igra prvi put!
            PlayerPrefs.SetInt("setovan_indeks_jezik_a",0);
        } else
        {
            Promeni_Jezik(PlayerPrefs.GetString("setovan_jezik")); //Uzima se sacuvani jezik
        }

    }

    // Update is called once per frame
    void Update() {

        if (Input.GetKeyUp(KeyCode.J))
        {
            // brojac starts at 0 and does not track the current language, so the first press
            // always loads Francuski; after Grcki it wraps to Engleski.
            brojac++;
            if (brojac > jezici.Length-1)
            {
                brojac = 0;
            }
            Promeni_Jezik(jezici[brojac]);
            Debug.Log("Jezik je : " + jezici[brojac]);
        }

    }
    public void Promeni_Jezik_Po_Indeksu(int indeks)
    {
        // Position 17 is the second "Hrvatski". It is mapped to 0, so choosing it loads English
        // and saves index 0.
        if (indeks==17)
        {
            indeks = 0;
        }
        PlayerPrefs.SetInt("setovan_indeks_jezik_a", indeks);
        Promeni_Jezik(jezici[indeks]);
    }

    public void PromeniJezikECL(string ime_jezika)
    {
        // Runs only once per install: the key is set before matching, so later calls do nothing,
        // even with another name. A name not in jezici falls back to English; for "Hrvatski" the
        // first match, index 14, is used.
        if (!PlayerPrefs.HasKey("jezik_eclipse"))
        {
            bool nasao=false;
            PlayerPrefs.SetInt("jezik_eclipse", 1);
            for (int i = 0; i < jezici.Length; i++)
            {
                if (jezici[i]==ime_jezika)
                {
                    Promeni_Jezik_Po_Indeksu(i);
                    nasao = true;
                    break;
                }
            }
            if (!nasao)
            {
                Promeni_Jezik_Po_Indeksu(0);
            }
        }
    }
    public void Promeni_Jezik(string ime_jezika)
    {
        PlayerPrefs.SetString("setovan_jezik", ime_jezika); //da se cuva u slucaju gasenja igrice svaki put

        // Resolves to Resources/Lokalizacija/<name>; if no such asset exists, the load gives null
        // and ToString throws.
        TextAsset xmlasset_za_data_set = (TextAsset)Resources.Load("Lokalizacija/" + ime_jezika);
        XmlDocument xmldoc_za_data_set = new XmlDocument();
        xmldoc_za_data_set.LoadXml(xmlasset_za_data_set.ToString());
        XmlNode xmlnode_za_data_set = xmldoc_za_data_set.FirstChild;

        // One slot per child of the root element; every child needs at least four attributes,
        // which are read by position below.
        string[] tekst_selektovan = new string[xmldoc_za_data_set.FirstChild.ChildNodes.Count];
        float[] velicina_teksta_tj_skala = new float[xmldoc_za_data_set.FirstChild.ChildNodes.Count];
        float[] offset_x = new float[xmldoc_za_data_set.FirstChild.ChildNodes.Count];
        float[] offset_y = new float[xmldoc_za_data_set.FirstChild.ChildNodes.Count];
        float[] line_break = new float[xmldoc_za_data_set.FirstChild.ChildNodes.Count];

        // Happens only on the first call, so the base values are the scene's own layout before any
        // language changed it.
        if (!setovane_osnovne_pozicije_i_skale)
        {
            for (int i = 0; i < tekstovi.Length; i++)
            {
                tekstovi[i].osnovna_skala_ = tekstovi[i].transform_teksta.localScale;
                tekstovi[i].osnovna_pozicija = tekstovi[i].transform_teksta.localPosition;
            }
            setovane_osnovne_pozicije_i_skale = true;
        }
        for (int j = 0; j < tekst_selektovan.Length; j++) //podesavanje liste u kojoj smestam xml stringove
        {
            // The element's inner text is the label; attributes 0 to 3 hold scale, x offset, y
            // offset and line spacing, in that order.
            tekst_selektovan[j] = xmlnode_za_data_set.ChildNodes[j].InnerText;
            // The XML writes decimals with a dot, so they are read in the invariant culture: "1.2"
            // is 1.2 on a device locale with a decimal comma too.
            velicina_teksta_tj_skala[j] = float.Parse(xmlnode_za_data_set.ChildNodes[j].Attributes[0].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture);
            offset_x[j] = float.Parse(xmlnode_za_data_set.ChildNodes[j].Attributes[1].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture);
            offset_y[j] = float.Parse(xmlnode_za_data_set.ChildNodes[j].Attributes[2].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture);
            line_break[j] = float.Parse(xmlnode_za_data_set.ChildNodes[j].Attributes[3].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture);
        }//popunili smo unutrasnje liste podacima

        // Example: base scale (1,1,1) and position (0,2,0) with XML values 1.2, 0.1 and -0.3 give
        // scale 1.2 and position (0.1,1.7,0). A later language with 0.8 gives 0.8, not 0.96.
        for (int k = 0; k < tekstovi.Length; k++) //I sada prolazimo kroz sve tekstove, te svakom dodeljujemo dobru vrednost uzetu od xmla!
        {
            if (tekstovi[k].Tip_doticnog_teksta == Tekstovi.Tip_teksta.Standardan_3d_Text)
            {
                // Russian and Greek share the Ruski font and material; every language except those
                // and Thai uses Normalan.
                if (ime_jezika == "Tajlandski")
                {
                    tekstovi[k].transform_teksta.GetComponent<TextMesh>().font = thaiFont;
                    tekstovi[k].transform_teksta.GetComponent<TextMesh>().GetComponent<Renderer>().material = ThaiMat;
                }
                else if (ime_jezika == "Ruski" || ime_jezika == "Grcki")
                {
                    tekstovi[k].transform_teksta.GetComponent<TextMesh>().font = Ruski;
                    tekstovi[k].transform_teksta.GetComponent<TextMesh>().GetComponent<Renderer>().material = RuskiMat;
                }
                else
                {
                    tekstovi[k].transform_teksta.GetComponent<TextMesh>().font = Normalan;
                    tekstovi[k].transform_teksta.GetComponent<TextMesh>().GetComponent<Renderer>().material = NormalanMat;
                }
                // redni_broj_u_xml_u indexes the parsed arrays directly, so a value at or above
                // the XML's child count throws here.
                tekstovi[k].transform_teksta.GetComponent<TextMesh>().text = tekst_selektovan[tekstovi[k].redni_broj_u_xml_u];
                tekstovi[k].velicina_teksta_tj_skala = velicina_teksta_tj_skala[tekstovi[k].redni_broj_u_xml_u];
                tekstovi[k].offset_x = offset_x[tekstovi[k].redni_broj_u_xml_u];
                tekstovi[k].offset_y = offset_y[tekstovi[k].redni_broj_u_xml_u];
                tekstovi[k].line_break = line_break[tekstovi[k].redni_broj_u_xml_u];
                //sada naravno izvrsavamo promene u samom textu ovde
                tekstovi[k].transform_teksta.localScale = new Vector3(tekstovi[k].osnovna_skala_.x * tekstovi[k].velicina_teksta_tj_skala, tekstovi[k].osnovna_skala_.y * tekstovi[k].velicina_teksta_tj_skala, tekstovi[k].osnovna_skala_.z * tekstovi[k].velicina_teksta_tj_skala);
                //moramo da promenimo sada i poziciju ZA OFFSET!
                tekstovi[k].transform_teksta.localPosition = new Vector3 (tekstovi[k].osnovna_pozicija.x+(tekstovi[k].offset_x), tekstovi[k].osnovna_pozicija.y + ( tekstovi[k].offset_y), tekstovi[k].osnovna_pozicija.z);
                tekstovi[k].transform_teksta.GetComponent<TextMesh>().lineSpacing = tekstovi[k].line_break;
                // Arabic shaping runs after the text is assigned and reads it back, so it applies
                // to the text just loaded.
                if (ime_jezika=="Arapski")
                {
                    string Originalni_Arapski = tekstovi[k].transform_teksta.GetComponent<TextMesh>().text;
                    string Modifikovani_Arapski = ArabicFixer.Fix(Originalni_Arapski);
                    tekstovi[k].transform_teksta.GetComponent<TextMesh>().text = Modifikovani_Arapski;
                }

            }
        }

        // The static-string labels and the category arrays are refreshed only in scene 1; in other
        // scenes they keep their previous values.
        if (Application.loadedLevel==1)
        {
            if (ime_jezika == "Tajlandski")
            {
                for (int i = 0; i < textovi_koji_se_citaju_iz_statickih_stringova.Length; i++)
                {
                    textovi_koji_se_citaju_iz_statickih_stringova[i].font = thaiFont;
                    textovi_koji_se_citaju_iz_statickih_stringova[i].GetComponent<Renderer>().material = ThaiMat;
                }

            }
            else if (ime_jezika == "Ruski" || ime_jezika == "Grcki")
            {
                for (int i = 0; i < textovi_koji_se_citaju_iz_statickih_stringova.Length; i++)
                {
                    textovi_koji_se_citaju_iz_statickih_stringova[i].font = Ruski;
                    textovi_koji_se_citaju_iz_statickih_stringova[i].GetComponent<Renderer>().material = RuskiMat;
                }

            }
            else
            {
                for (int i = 0; i < textovi_koji_se_citaju_iz_statickih_stringova.Length; i++)
                {
                    textovi_koji_se_citaju_iz_statickih_stringova[i].font = Normalan;
                    textovi_koji_se_citaju_iz_statickih_stringova[i].GetComponent<Renderer>().material = NormalanMat;
                }

            }
            // Each index array maps one static name slot to a fixed XML position. Its length must
            // equal that of the static array it fills, as all three here do.
            int[] Indeksi_Textova = { 12, 13, 14, 15, 16, 17 }; //Ovo su indeksni brojevi ej
            for (int i = 0; i < niz_imena_velicina.Length; i++)
            {
                niz_imena_velicina[i] = tekst_selektovan[Indeksi_Textova[i]];
            }
            Indeksi_Textova = new int[] { 95, 96, 97, 98, 99, 100, 101, 102, 103, 104, 105, 106, 107, 108, 109, 110, 111, 112, 113, 114, 115, 116, 117, 118, 119, 120 }; //Ovo su indeksni brojevi ej
            for (int i = 0; i < niz_imena_kategorija.Length; i++)
            {
                niz_imena_kategorija[i] = tekst_selektovan[Indeksi_Textova[i]];
            }
            // The first groceries slot takes XML position 129, and the rest take 121 to 128 in
            // order.
            Indeksi_Textova = new int[] { 129, 121, 122, 123, 124, 125, 126, 127, 128 }; //Ovo su indeksni brojevi ej
            for (int i = 0; i < niz_imena_groceries_kategorija.Length; i++)
            {
                niz_imena_groceries_kategorija[i] = tekst_selektovan[Indeksi_Textova[i]];
            }
            level_string = tekst_selektovan[183];

        }
        // Runs in every scene, so each language file needs at least 220 children to cover
        // positions 204 to 219.
        int[] Indeksi_Textova_notifikacija = { 204, 205, 206, 207, 208, 209, 210, 211, 212, 213, 214, 215, 216, 217, 218, 219 }; //Ovo su indeksni brojevi ej
        for (int i = 0; i < Indeksi_Textova_notifikacija.Length; i++)
        {
            niz_tekstova_za_notifikacije[i] = tekst_selektovan[Indeksi_Textova_notifikacija[i]];
        }

    }


}
