/*
 * Runs the photo screen. On enable, a coroutine hides selected objects, captures a screenshot to a
 * timestamped file, waits until it exists on disk, then appends it to the photo list and shows it.
 * Update turns mouse presses and releases into button actions, and a button fires only when the
 * release hits the same button as the press. Browsing loads the next photo into the spare (_pom)
 * picture set and slides it in, and delete removes both the file and its list entry. Sharing draws
 * predefinisanaTekstura over the shown photo, saves the result as a new PNG and hands that path to
 * Komunikacija. trenutni_r_b_slike, the index into fajlovi_, is shared by all of these.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class ZadnjiEkranSkripta: MonoBehaviour
{
    /// <summary>
    /// These are switched off for the capture and back on once the new photo is shown.
    /// </summary>
    public GameObject[] Privremeno_Iskljuci;
    /// <summary>
    /// The visible picture set. The matching _pom fields below form a second set that receives the
    /// incoming photo while the slide animation runs.
    /// </summary>
    public Material mat_slike;
    public GameObject slika;
    public GameObject tabla;
    public Transform Slika_Sve;
    public GameObject kolajder;
    public Material mat_slike_pom;
    public GameObject slika_pom;
    public GameObject tabla_pom;
    public Transform Slika_Sve_pom;

    /// <summary>
    /// These are the candidate bottom-row buttons. PostaviDugmice places only the entries that are
    /// active in the hierarchy.
    /// </summary>
    public Transform[] dugmici;

    private int[] indeksi_fajlova;
    private long broj_fajlova;
    /// <summary>
    /// This indexes fajlovi_ and reaches -1 after the last photo is deleted.
    /// </summary>
    private int trenutni_r_b_slike;
    /// <summary>
    /// This holds the button hit on press. The release only acts if it hits this same transform.
    /// </summary>
    private Transform temp_transform;
    private bool pustena_animacija_dugmeta;
    private Transform transform_koji_se_animira;

    public Transform dugme_sledeca_slika;
    public Transform dugme_prethodna_slika;
    public Transform dugme_delete;
    public Transform dugme_photos;
    public Transform dugme_share;
    public Transform dugme_share_twit;
    public Transform dugme_share_insta;
    public Transform dugme_close;

    public GameObject TopInterfejs;
    public Texture2D predefinisanaTekstura;
    public Texture2D predefinisanaTeksturaUnity;

    /// <summary>
    /// This is the full path of the screenshot that Slikaj polls for.
    /// </summary>
    private string putanja = string.Empty;
    /// <summary>
    /// Paths are kept in Directory.GetFiles order, with new captures appended at the end.
    /// </summary>
    private List<string> fajlovi_ = new List<string>();
    /// <summary>
    /// This is set by CombineTextures and read right after by the share methods.
    /// </summary>
    private string putanjaZaSerovanje = string.Empty;

    /// <summary>
    /// A freshly created folder holds no photos, so listing is only needed when the folder already
    /// existed.
    /// </summary>
    private void OnEnable()
    {
        TopInterfejs.SendMessage("Deaktiviraj_Sve_Tekstove");
        if (!Directory.Exists(Application.persistentDataPath + "/My Talking Virtual Princess"))
        {
            Directory.CreateDirectory(Application.persistentDataPath + "/My Talking Virtual Princess");
        }
        else
        {
            Osvezi_Listu_Slika();
        }

        StartCoroutine(Slikaj());
    }

    /// <summary>
    /// On resume, the folder is re-read because files may have changed meanwhile, and the view
    /// jumps to the last listed photo.
    /// </summary>
    private void OnApplicationPause(bool paused)
	{
        if (!paused)
		{
            Osvezi_Listu_Slika();

            trenutni_r_b_slike = fajlovi_.Count - 1;
            // An empty folder (every photo deleted meanwhile, or the new one not written yet) has
            // nothing to show.
            if (trenutni_r_b_slike >= 0)
				Prikazi_Sliku(fajlovi_[trenutni_r_b_slike], slika, tabla, mat_slike);

            PostaviDugmice();
		}
	}

    /// <summary>
    /// Only names containing "Photo0" are kept. This excludes the date-named images that
    /// CombineTextures writes for sharing.
    /// </summary>
    private void Osvezi_Listu_Slika()
    {
        var d = Directory.GetFiles(Application.persistentDataPath + "/My Talking Virtual Princess");
        fajlovi_.Clear();
        for (int i = 0; i < d.Length; i++)
            if (d[i].Contains("Photo0"))
            {
                fajlovi_.Add(d[i]);
                Debug.Log("fajl : " + d[i]);
            }

    }
    /// <summary>
    /// This counts files whose extension contains "png". For example, ".png" counts and ".jpg" does
    /// not.
    /// </summary>
    public static long DirCount(DirectoryInfo d)
    {
        long sbr = 0;
        FileInfo[] files = d.GetFiles();
        foreach (FileInfo file in files)
        {
            if (file.Extension.Contains("png"))
                sbr++;
        }
        return sbr;
    }

    /// <summary>
    /// Control passes through four steps: hide the listed objects, capture, wait for the file, then
    /// show the photo and restore the hidden objects.
    /// </summary>
    IEnumerator Slikaj()
    {
        for (int i = 0; i < Privremeno_Iskljuci.Length; i++)
            Privremeno_Iskljuci[i].SetActive(false);
        ///          gasi tablet
        transform.GetChild(0).GetChild(0).GetComponent<Skriptica_za_tablu>().Idi_nazad();


        // putanja is the full path that gets polled below. putanja_uredjaj is the folder-relative
        // name handed to CaptureScreenshot. Both must end in the same timestamp, so it is read once.
        string vreme = System.DateTime.UtcNow.ToString("HHmmssddMMMMyyyy");
        putanja = Application.persistentDataPath + "/My Talking Virtual Princess/Photo0" + vreme + ".png";
        string putanja_uredjaj = "/My Talking Virtual Princess/Photo0" + vreme + ".png";

        yield return new WaitForFixedUpdate();
        Resources.UnloadUnusedAssets();
        if (Screen.width < 800)
            Application.CaptureScreenshot(putanja_uredjaj, 1);
        else
            Application.CaptureScreenshot(putanja_uredjaj, 1);
        // CaptureScreenshot writes the file later, so this polls every two frames. There is no
        // timeout, so the coroutine stays here until the file appears.
        while (!File.Exists(putanja))
        {
            yield return null;
            yield return null;
        }
        // The shutter sound is placed between two quarter-second pauses.
        yield return new WaitForSeconds(0.25f);
        Zvuci.mZvuci.Pusti_Zvuk_44();
        yield return new WaitForSeconds(0.25f);


        // The new path is appended instead of re-listing the folder, and the index moves to it.
        string put = putanja;
        fajlovi_.Add(put);
        trenutni_r_b_slike = fajlovi_.Count - 1;

        Komunikacija.Sistem.OsveziGaleriju(put);
        TopInterfejs.transform.GetComponent<TopInterfejs>().Deaktiviraj_Speech_I_Think_Bubbles();

        Prikazi_Sliku(put, slika, tabla, mat_slike);
        Ukljuci_one_privremeno_iskljucene_elemente();
    }

    /// <summary>
    /// LoadImage replaces the 2x2 placeholder size with the PNG's real size. Height stays at 6 and
    /// width follows the aspect ratio, so a 1920x1080 image gives tasp 1.78 and an x scale of about
    /// 10.67. A missing file deactivates slika_ instead.
    /// </summary>
    private void Prikazi_Sliku(string put, GameObject slika_, GameObject tabla_, Material mat_slike_)
    {/// ucitaj sliku
        Texture2D tex = null;
        if (File.Exists(put))
        {
            var bytes = File.ReadAllBytes(put);
            tex = new Texture2D(2, 2, TextureFormat.ARGB32, false);
            tex.LoadImage(bytes);
            int tw = tex.width;
            int th = tex.height;
            float tasp = (float)tw / (float)th;
            slika_.transform.localScale = new Vector3(6 * tasp, 6, 0.1f);
            tabla_.transform.localScale = new Vector3(6 * tasp, 6, 1);
            mat_slike_.mainTexture = tex;
        }
        else
        {
            Debug.Log("ne postoji putanja if (File.Exists(put))     {");
            slika_.SetActive(false);
        }
    }

    /// <summary>
    /// Buttons are laid out again here because share buttons may have been hidden.
    /// </summary>
    private void Ukljuci_one_privremeno_iskljucene_elemente()
    {
        ///ukljuci sve sto je privremeno bilo iskljuceno
        for (int i = 0; i < Privremeno_Iskljuci.Length; i++)
            Privremeno_Iskljuci[i].SetActive(true);

        PostaviDugmice();
    }

    void Izlaz()
    {
        transform.parent.SendMessage("Ukljuci_Sve_Sto_Je_Bilo");
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // This is cleared on every press, so a press that misses all buttons cannot trigger an
            // action on release.
            temp_transform = null;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            if (Physics.Raycast(ray, out hit))
            {
                // Next, previous and close set no pressed visuals. Only the other buttons call
                // Klik_na_dole_na_dugme.
                if (hit.transform == dugme_sledeca_slika)
                {
                    temp_transform = dugme_sledeca_slika;
                }
                if (hit.transform == dugme_prethodna_slika)
                {
                    temp_transform = dugme_prethodna_slika;
                }
                if (hit.transform == dugme_delete)
                {
                    Klik_na_dole_na_dugme(dugme_delete);
                    temp_transform = dugme_delete;
                }
                if (hit.transform == dugme_photos)
                {
                    Klik_na_dole_na_dugme(dugme_photos);
                    temp_transform = dugme_photos;
                }
                if (hit.transform == dugme_share)
                {
                    Klik_na_dole_na_dugme(dugme_share);
                    temp_transform = dugme_share;
                }
                if (hit.transform == dugme_share_twit)
                {
                    Klik_na_dole_na_dugme(dugme_share_twit);
                    temp_transform = dugme_share_twit;
                }
                if (hit.transform == dugme_share_insta)
                {
                    Klik_na_dole_na_dugme(dugme_share_insta);
                    temp_transform = dugme_share_insta;
                }
                if (hit.transform == dugme_close)
                {
                    temp_transform = dugme_close;
                }
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            // The pressed visuals are reverted on any release, even one that lands off the button.
            if (pustena_animacija_dugmeta)
            {
                transform_koji_se_animira.GetChild(1).GetChild(0).gameObject.SetActive(false);
                transform_koji_se_animira.GetChild(1).GetChild(1).gameObject.SetActive(true);
                pustena_animacija_dugmeta = false;
            }
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.transform == temp_transform)
                {
                    // Browsing needs at least two photos.
                    if (hit.transform == dugme_sledeca_slika && fajlovi_.Count > 1)
                    {
                        Sledeca_slika(1);
                    }
                    if (hit.transform == dugme_prethodna_slika && fajlovi_.Count > 1)
                    {
                        Sledeca_slika(-1);
                    }
                    if (hit.transform == dugme_delete)
                    {
                        Delete();
                    }
                    if (hit.transform == dugme_photos)
                    {
                        Photos();
                    }
                    if (hit.transform == dugme_share)
                    {
                        Share();
                    }
                    if (hit.transform == dugme_share_twit)
                    {
                        Share_Twit();
                    }
                    if (hit.transform == dugme_share_insta)
                    {
                        Share_Insta();
                    }
                    if (hit.transform == dugme_close)
                    {
                        TopInterfejs.SendMessage("Deaktiviraj_Slikanje");
                    }
                }
            }
        }
    }

    /// <summary>
    /// The index wraps at both ends. With 3 photos, index 2 plus 1 becomes 0, and index 0 minus 1
    /// becomes 2. The target photo is loaded into the _pom set before the slide starts.
    /// </summary>
    private void Sledeca_slika(int plus_minus)
    {
        trenutni_r_b_slike = trenutni_r_b_slike + plus_minus;
        if (trenutni_r_b_slike >= fajlovi_.Count)
        {
            trenutni_r_b_slike = 0;
        }
        else if (trenutni_r_b_slike < 0)
        {
            trenutni_r_b_slike = fajlovi_.Count - 1;
        }

        Prikazi_Sliku(fajlovi_[trenutni_r_b_slike], slika_pom, tabla_pom, mat_slike_pom);

        // Stopping by name works because the coroutine is started by name. A new click cancels a
        // slide still in progress.
        StopCoroutine("Animacije_Slika_Levo_Desno");
        StartCoroutine("Animacije_Slika_Levo_Desno", plus_minus);
    }

    /// <summary>
    /// A value of +1 slides the current picture left and brings the spare in from the right; any
    /// other value slides the other way.
    /// </summary>
    IEnumerator Animacije_Slika_Levo_Desno(int plus_minus)
    {
        // ovde izmesti slike na levo ili desno
        if (plus_minus == 1)
        {
            Slika_Sve.GetComponent<Animation>().Play("slika_na_levo");
            Slika_Sve_pom.GetComponent<Animation>().Play("slika_s_desna");
        }
        else
        {
            Slika_Sve.GetComponent<Animation>().Play("slika_na_desno");
            Slika_Sve_pom.GetComponent<Animation>().Play("slika_s_leva");
        }
        yield return new WaitForSeconds(0.8f);
        // After the 0.8 s slide, the main material takes the new texture. The main set moves to
        // where the spare ended, and the spare is parked off-screen at x = 100.
        mat_slike.mainTexture = mat_slike_pom.mainTexture;
        Slika_Sve.GetComponent<Animation>().Stop();
        Slika_Sve_pom.GetComponent<Animation>().Stop();
        Slika_Sve.transform.position = Slika_Sve_pom.transform.position;
        Slika_Sve_pom.transform.localPosition = new Vector3(100, 0, -4.5f);

        kolajder.SetActive(false);
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// Deleting the only photo empties the list, leaves the index at -1 and closes the screen.
    /// Otherwise the index steps back and wraps: with 3 photos at index 0, it becomes -1 and then
    /// 1, the new last entry.
    /// </summary>
    private void Delete()
    {
        if (fajlovi_.Count == 1)
        {
            System.IO.File.Delete(fajlovi_[0]);
            fajlovi_.RemoveAt(0);
            trenutni_r_b_slike--;
            TopInterfejs.SendMessage("Deaktiviraj_Slikanje");
        }
        else
        {
            System.IO.File.Delete(fajlovi_[trenutni_r_b_slike]);
            fajlovi_.RemoveAt(trenutni_r_b_slike);
            trenutni_r_b_slike--;
            if (trenutni_r_b_slike < 0)
            {
                trenutni_r_b_slike = fajlovi_.Count - 1;
            }
            Prikazi_Sliku(fajlovi_[trenutni_r_b_slike], slika, tabla, mat_slike);
        }
    }

    private void Photos()
    {
    }

    /// <summary>
    /// SkalirajPredefinisanu must run first, because CombineTextures sets putanjaZaSerovanje along
    /// that chain.
    /// </summary>
    private void Share()
    {
        SkalirajPredefinisanu(Screen.width, fajlovi_[trenutni_r_b_slike]);
        Komunikacija.Sistem.Share_Photo_FB(putanjaZaSerovanje);
    }

    private void Share_Twit()
    {
        SkalirajPredefinisanu(Screen.width, fajlovi_[trenutni_r_b_slike]);
        // The stored language index is passed along, defaulting to 0.
        Komunikacija.Sistem.Share_Photo_Twit(putanjaZaSerovanje, PlayerPrefs.GetInt("setovan_indeks_jezik_a", 0));
    }

    private void Share_Insta()
    {
        SkalirajPredefinisanu(Screen.width, fajlovi_[trenutni_r_b_slike]);
        Komunikacija.Sistem.Share_Photo_Insta(putanjaZaSerovanje);
    }

    /// <summary>
    /// This shows child 0 of the button's second child and hides child 1. A mouse release swaps
    /// them back.
    /// </summary>
    void Klik_na_dole_na_dugme(Transform dugme)
    {
        pustena_animacija_dugmeta = true;
        transform_koji_se_animira = dugme;
        transform_koji_se_animira.GetChild(1).GetChild(0).gameObject.SetActive(true);
        transform_koji_se_animira.GetChild(1).GetChild(1).gameObject.SetActive(false);
    }

    /// <summary>
    /// brojac counts the delete button plus each available share app, and unavailable share buttons
    /// are hidden. Active dugmici entries fill the array in order and are placed on y = -4 using
    /// the preset for that count. For example, with only Facebook available, brojac is 2 and the
    /// buttons sit at x = -1.2 and 1.2.
    /// </summary>
    void PostaviDugmice()
    {
        int brojac = 1;
        if (Komunikacija.ima_facebook_app)
        {
            brojac++;
        }
        else
        {
            dugme_share.gameObject.SetActive(false);
        }
        if (Komunikacija.ima_twitter_app)
        {
            brojac++;
        }
        else
        {
            dugme_share_twit.gameObject.SetActive(false);
        }
        if (Komunikacija.ima_instagram_app)
        {
            brojac++;
        }
        else
        {
            dugme_share_insta.gameObject.SetActive(false);
        }
       
        Transform[] dugmad = new Transform[brojac];
        dugmad[0] = dugme_delete;
        int jj = 0;
        for (int i = 0; i < dugmici.Length; i++)
        {
            if (dugmici[i].gameObject.activeInHierarchy)
            {
                dugmad[jj] = dugmici[i];
                jj++;
            }
        }

        Vector3[] raspored_4 = new Vector3[] { new Vector3(-2f, -4, 0), new Vector3(-0.666f, -4, 0), new Vector3(0.666f, -4, 0), new Vector3(2f, -4, 0) };
        Vector3[] raspored_3 = new Vector3[] { new Vector3(-1.75f, -4, 0), new Vector3(0f, -4, 0), new Vector3(1.75f, -4, 0) };
        Vector3[] raspored_2 = new Vector3[] { new Vector3(-1.2f, -4, 0), new Vector3(1.2f, -4, 0) };
        Vector3[] raspored_1 = new Vector3[] { new Vector3(0f, -4, 0) };
        Vector3[] raspored = new Vector3[brojac];
        if (brojac == 1)
			for (int i = 0; i < brojac; i++)
				raspored[i] = raspored_1[i];
		if (brojac == 2)
			for (int i = 0; i < brojac; i++)
				raspored[i] = raspored_2[i];
		if (brojac == 3)
			for (int i = 0; i < brojac; i++)
				raspored[i] = raspored_3[i];
		if (brojac == 4)
			for (int i = 0; i < brojac; i++)
				raspored[i] = raspored_4[i];
        for (int i = 0; i < brojac; i++)
        {
            dugmad[i].transform.localPosition = raspored[i];
        }

    }


    
	/// <summary>
	/// This keeps the overlay's aspect ratio. A 512x256 texture at width 1080 gives a ratio of 0.5
	/// and a height of 540. Resizing is skipped when the width already matches.
	/// </summary>
	private void SkalirajPredefinisanu(int novaSirina, string putanjaslike) {
		float odnosOriginalne = predefinisanaTekstura.height / (float)predefinisanaTekstura.width;
		float novaVisina = odnosOriginalne * novaSirina;
		if (predefinisanaTekstura.width != novaSirina) {
			Debug.Log ("skalira predefinisanu");
			TextureScale.Bilinear (predefinisanaTekstura, novaSirina, (int)novaVisina);
		}
		ScrenShoot(putanjaslike);
	}
	
    /// <summary>
    /// LoadImage replaces the screen-sized placeholder dimensions with those of the stored PNG.
    /// </summary>
    private void ScrenShoot(string putanjaPrikazane)
    {
        Texture2D takenShot = null;

        byte[] imgbytes = System.IO.File.ReadAllBytes(putanjaPrikazane);
        takenShot = new Texture2D(Screen.width, Screen.height, TextureFormat.ARGB32, false);
        takenShot.LoadImage(imgbytes);
        takenShot.Apply();

        CombineTextures(predefinisanaTekstura, takenShot);
    }

	/// <summary>
	/// Pixel arrays run row by row from the bottom. Overlay pixels with alpha below 1 add a 0.3
	/// grey to the photo pixel beneath, and opaque overlay pixels replace it. The overlay is
	/// centred horizontally.
	/// </summary>
	private void CombineTextures(Texture2D predefinisana, Texture2D screen)
	{
        Debug.Log("CombineTextures");
        int horizontalnoPomeranjePostera = 0;
		int i, j;

		var texture = new Texture2D(Screen.width, Screen.height, TextureFormat.ARGB32, true);
		// This shift cancels the centring term in the row index. With a height of 1920 and an
		// overlay height of 540, 960 - 270 - 690 = 0, so the overlay starts at the bottom row.
		int patosVisine = (-texture.height + predefinisana.height) / 2;
        Debug.Log(" " + patosVisine);
        Color[] screen_pixeli = screen.GetPixels();
		Color[] predefinisana_pixeli = predefinisana.GetPixels();
		
		Color colorNoviFilter = new Color(0.3f, 0.3f, 0.3f, 1.0f);
        
        for (j = 0; j < predefinisana.height; j++)
        {
            for (i = 0; i < predefinisana.width; i++)
            {
                if (predefinisana_pixeli[i + j * predefinisana.width].a < 1.0f)
                    screen_pixeli[(texture.width / 2 - predefinisana.width / 2 + horizontalnoPomeranjePostera) + i + (texture.height / 2 - predefinisana.height / 2 + patosVisine + j) * texture.width] = colorNoviFilter + screen_pixeli[(texture.width / 2 - predefinisana.width / 2 + horizontalnoPomeranjePostera) + i + (texture.height / 2 - predefinisana.height / 2 + patosVisine + j) * texture.width];
                else
                    screen_pixeli[(texture.width / 2 - predefinisana.width / 2 + horizontalnoPomeranjePostera) + i + (texture.height / 2 - predefinisana.height / 2 + patosVisine + j) * texture.width] = predefinisana_pixeli[i + j * predefinisana.width];

            }
        }
        texture.SetPixels(screen_pixeli);
        texture.Apply();

        var Bytes = texture.EncodeToPNG();
        // The name comes from local time to the second and has no "Photo0", so it never enters the
        // browsing list. Two shares within the same second write to the same file.
        string putanja = Path.Combine(Application.persistentDataPath + "/My Talking Virtual Princess/", System.DateTime.Now.ToString("yyyy-MM-dd-HHmmss") + ".png");
        Debug.Log(putanja);
        File.WriteAllBytes(putanja, Bytes);
        putanjaZaSerovanje = putanja;
    }

}
