/*
 * Runs the legal-and-contact screen. Enabling it calls MutirajZvukeBolestanPospanGladanSpava,
 * marks full-screen id 4 on TopInterfejs and plays TitleTablaNaDole on the title board. Update
 * records which of five fields a mouse press lands on and acts on release over that same field.
 * Exit releases id 4 and closes, and back reopens Settings. The contact, legal-terms and credits
 * fields play the click sound, and contact also writes a debug log line. Every close path
 * deactivates the object, so OnDisable calls VratiZvukPospanBolestan.
 */
using UnityEngine;

public class Legal_terms_ekran : MonoBehaviour
{
	public Transform Polje_exit;
    public Transform Polje_back;

    public GameObject TopInterfejs;

    public Transform Polje_Contact_us;
    public Transform Polje_Legal_terms;
    public Transform Polje_Credits;

    private Transform temp_transform; //ovo koristim kao temporary promenljivu, kad kliknem dole i tu da sacuvam
    private Transform transform_koji_se_animira;
    private bool pustena_animacija_dugmeta;

    public GameObject Settings_ekran;
    public Transform tabla_za_Settings_ekran;

    public Transform Pozadina_Title;

    private void OnEnable(){
        Zvuci.mZvuci.MutirajZvukeBolestanPospanGladanSpava();

        TopInterfejs.GetComponent<TopInterfejs>().Aktiviran_Full_Screen_Ekran(4);
        this.Spusti_Tablu();
    }

    private void OnDisable()
    {
        // Skips the sound restore when TopInterfejs is unassigned or already destroyed, since
        // OnDisable also runs while the scene is torn down.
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
                // Unlike exit and back, these three fields only record the press target and never
                // become transform_koji_se_animira.
                if (_hit.transform == Polje_Contact_us) { temp_transform = Polje_Contact_us; }
                if (_hit.transform == Polje_Legal_terms) { temp_transform = Polje_Legal_terms; }
                if (_hit.transform == Polje_Credits) { temp_transform = Polje_Credits; }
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

            // temp_transform holds the field of this press, if it was one of the five.
            if (Physics.Raycast(_ray, out _hit) && _hit.transform == temp_transform)
            {              
                if (_hit.transform == Polje_exit) { Zvuci.mZvuci.Pusti_Zvuk_8_(); Close_this_ekran(); }
                if (_hit.transform == Polje_back) { Zvuci.mZvuci.Pusti_Zvuk_8_(); Otvori_Settings(); }
                if (_hit.transform == Polje_Contact_us) { Zvuci.mZvuci.Pusti_Zvuk_8_(); Debug.Log("Kliknuto contact us");}
                if (_hit.transform == Polje_Legal_terms) { Zvuci.mZvuci.Pusti_Zvuk_8_(); }
                if (_hit.transform == Polje_Credits) { Zvuci.mZvuci.Pusti_Zvuk_8_(); }
            }
        }
    }

    private void Close_Escape(){
        this.Otvori_Settings();
    }
    
    /// <summary>
    /// Back path: id 4 stays marked because only Close_this_ekran calls
    /// Deaktiviran_Full_Screen_Ekran. The Settings board is reset before Settings is shown and this
    /// object is hidden.
    /// </summary>
    private void Otvori_Settings(){
        tabla_za_Settings_ekran.GetChild(0).GetComponent<Skriptica_za_tablu>().Idi_nazad();
        Settings_ekran.SetActive(true);
        Close();
    }

    private void Close_this_ekran()
    {

        if (TopInterfejs.activeInHierarchy == false)
            TopInterfejs.SetActive(true);

        TopInterfejs.GetComponent<TopInterfejs>().Deaktiviran_Full_Screen_Ekran(4);
        Close();
    }

    private void Close()
    {
        gameObject.SetActive(false);
    }

    private void Spusti_Tablu() {
        Pozadina_Title.GetChild(0).GetComponent<Animation>().Play("TitleTablaNaDole");
    }
}
