/*
 * Runs the language-picker screen. Enabling it calls MutirajZvukeBolestanPospanGladanSpava, marks
 * full-screen id 2 on TopInterfejs, hides speech and thought bubbles, plays TitleTablaNaDole on
 * the title board and re-selects the language index saved in PlayerPrefs. Update turns a mouse
 * press and release over the exit or back field into an action, firing only when both land on the
 * same field. Exit hands control back to TopInterfejs and back reopens the Settings screen. Both
 * paths end by deactivating this object, so OnDisable calls VratiZvukPospanBolestan.
 */
using UnityEngine;


public class Languages_Ekran : MonoBehaviour
{
    /// <summary>
    /// Static, so one array is shared by every instance and can be read without one.
    /// </summary>
    public static string[] imena_jezika = { "Engleski", "Francuski", "Spanski", "Ruski", "Portugalski", "Nemacki", "Italijanski", "Arapski", "Indonezanski", "Malajski", "Tajlandski", "Turski", "Poljski", "Holandski", "Danski", "Vijetnamski", "Srpski", "Grcki", "Hrvatski" };

    public Transform Polje_exit;
    public Transform Polje_back;

    public GameObject TopInterfejs;

    private Transform temp_transform; //ovo koristim kao temporary promenljivu, kad kliknem dole i tu da sacuvam
    private Transform transform_koji_se_animira;
    private bool pustena_animacija_dugmeta;

    public GameObject Settings_ekran;
    public Transform tabla_za_Settings_ekran;

    public Transform Pozadina_Title;

    public Transform Dugmici_jezici;
    public GameObject Spisak_Tekstova;

    private void OnEnable(){
        Zvuci.mZvuci.MutirajZvukeBolestanPospanGladanSpava();

        TopInterfejs.GetComponent<TopInterfejs>().Aktiviran_Full_Screen_Ekran(2);
        TopInterfejs.GetComponent<TopInterfejs>().Deaktiviraj_Speech_I_Think_Bubbles();
        this.Spusti_Tablu();

        // Uses index 0 when the key was never written. The index is used directly as a child index
        // of Dugmici_jezici, so it must be below that child count.
        Selektuj_Dugme_sa_indeksom(PlayerPrefs.GetInt("setovan_indeks_jezik_a", 0));
    }

    private void OnDisable()
    {
        // Skipped when TopInterfejs is already destroyed, as while the scene is torn down.
        if (TopInterfejs != null)
            TopInterfejs.GetComponent<TopInterfejs>().VratiZvukPospanBolestan();
    }

    private void Klik_na_dole_na_dugme(Transform dugme)
    {
        transform_koji_se_animira = dugme;
    }

    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            temp_transform = null;
            Ray _ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit _hit;

            if (Physics.Raycast(_ray, out _hit))
            {
                if (_hit.transform == Polje_exit) { Klik_na_dole_na_dugme(Polje_exit); temp_transform = Polje_exit; }
                if (_hit.transform == Polje_back) { Klik_na_dole_na_dugme(Polje_back); temp_transform = Polje_back; }
                
            }
        }
        else if (Input.GetMouseButtonUp(0))
        {
            if(pustena_animacija_dugmeta == true)
            {
                transform_koji_se_animira.GetComponent<Animation>()["Bounce3"].time = 0;
                transform_koji_se_animira.GetComponent<Animation>().Play("Bounce3");
                pustena_animacija_dugmeta = false;
            }

            Ray _ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit _hit;

            // The action fires only when the release hits the field recorded at press, so a press
            // dragged off the field does nothing.
            if (Physics.Raycast(_ray, out _hit) && _hit.transform == temp_transform)
            {              
              if (_hit.transform == Polje_exit) { Zvuci.mZvuci.Pusti_Zvuk_8_(); Close_this_ekran(); }
              if (_hit.transform == Polje_back) { Zvuci.mZvuci.Pusti_Zvuk_8_(); Otvori_Settings(); }
            }
        }
    }

    /// <summary>
    /// Resets the Settings board first, then shows Settings, then deactivates this object.
    /// Full-screen id 2 is not released on this path, unlike Close_this_ekran.
    /// </summary>
    private void Otvori_Settings(){
        tabla_za_Settings_ekran.GetChild(0).GetComponent<Skriptica_za_tablu>().Idi_nazad();
        
        Settings_ekran.SetActive(true);
        Close();
    }

    /// <summary>
    /// Exit path: reactivates TopInterfejs if it is hidden, releases the full-screen id 2 taken in
    /// OnEnable, then deactivates.
    /// </summary>
    private void Close_this_ekran()
    {
        if (TopInterfejs.activeInHierarchy == false) 
            TopInterfejs.SetActive(true);

        TopInterfejs.GetComponent<TopInterfejs>().Deaktiviran_Full_Screen_Ekran(2);
        Close();
    }

    private void Close()
    {
        gameObject.SetActive(false);
    }

    private void Close_Escape(){
        this.Otvori_Settings();
    }

    private void Spusti_Tablu() {
        Pozadina_Title.GetChild(0).GetComponent<Animation>().Play("TitleTablaNaDole");
    }

    private void Kliknuto_dugme(int indeks){
        // Clearing every marker first leaves exactly one language shown as selected.
        this.Deselektuj_Sve();
        Zvuci.mZvuci.Pusti_Zvuk_8();
        this.Selektuj_Dugme_sa_indeksom(indeks);
    }

    private void Deselektuj_Sve()
    {
        for (int i = 0; i < Dugmici_jezici.childCount; i++) {
            // Each language button keeps its selection marker at child(0).child(3); if the
            // hierarchy loses that shape, GetChild throws.
            if (Dugmici_jezici.GetChild(i).GetChild(0).GetChild(3).gameObject.activeInHierarchy == true) {
                Dugmici_jezici.GetChild(i).GetChild(0).GetChild(3).gameObject.SetActive(false);
            }
        }
    }

    private void Selektuj_Dugme_sa_indeksom(int indeks)
    {
        Dugmici_jezici.GetChild(indeks).GetChild(0).GetChild(3).gameObject.SetActive(true);
        // SendMessage finds Promeni_Jezik_Po_Indeksu by name on Spisak_Tekstova. Renaming that
        // method compiles fine but logs a missing-receiver error at run time.
        this.Spisak_Tekstova.SendMessage("Promeni_Jezik_Po_Indeksu", indeks);
    }
}
