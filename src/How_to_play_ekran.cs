/*
 * Shows the how-to-play help. On enable it mutes some pet sounds, registers full-screen id 4 with
 * the top interface, hides speech bubbles and plays the title board's drop animation. Update acts
 * on a press and release on the same field: exit closes the screen and releases id 4, while back
 * (and Escape) reopens settings. Kliknuto_dugme with index 1 restarts the tutorial by storing a
 * PlayerPrefs flag and reloading scene 0.
 */
using UnityEngine;

public class How_to_play_ekran : MonoBehaviour
{
    public Transform Polje_exit;
    public Transform Polje_back;

    public GameObject TopInterfejs;
    
    void Kliknuto_dugme(int indeks_dugmeta)
    {
        if(indeks_dugmeta == 1)
        {
            Otvori_Tutorial();
        }
    }

    void Otvori_Tutorial()
    {
        // Written before loading build index 0, the first scene in the build list, so the flag is
        // already stored when that scene starts.
        PlayerPrefs.SetInt("reaktiviran_tutorial", 1);

        Application.LoadLevel(0);
    }

    void OnEnable()
    {
        Zvuci.mZvuci.MutirajZvukeBolestanPospanGladanSpava();

        TopInterfejs.GetComponent<TopInterfejs>().Aktiviran_Full_Screen_Ekran(4);
        TopInterfejs.GetComponent<TopInterfejs>().Deaktiviraj_Speech_I_Think_Bubbles();

        Spusti_Tablu();
    }

    void OnDisable()
    {
        // Skipped when TopInterfejs is already destroyed, as while the scene is torn down.
        if (TopInterfejs != null)
            TopInterfejs.GetComponent<TopInterfejs>().VratiZvukPospanBolestan();
    }

    void Klik_na_dole_na_dugme(Transform dugme)
    {
        // Only records the target; no pressed visual is applied here.
        transform_koji_se_animira = dugme;
    }

    Transform temp_transform;
    Transform transform_koji_se_animira;
    bool pustena_animacija_dugmeta = false;

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            temp_transform = null;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            if (Physics.Raycast(ray, out hit))
            {
                if (hit.transform == Polje_exit)
                {
                    Klik_na_dole_na_dugme(Polje_exit);
                    temp_transform = Polje_exit;
                }
                if (hit.transform == Polje_back)
                {
                    Klik_na_dole_na_dugme(Polje_back);
                    temp_transform = Polje_back;
                }
            }
        }
        else if (Input.GetMouseButtonUp(0))
        {
            if (pustena_animacija_dugmeta)
            {
                transform_koji_se_animira.GetComponent<Animation>()["Bounce3"].time = 0;
                transform_koji_se_animira.GetComponent<Animation>().Play("Bounce3");
                
                pustena_animacija_dugmeta = false;
            }

            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            if (Physics.Raycast(ray, out hit))
            {
                // The action fires only when the release lands on the same field that was pressed.
                if (hit.transform == temp_transform)
                {
                    if (hit.transform == Polje_exit)
                    {
                        Close_this_ekran();
                    }
                    if (hit.transform == Polje_back)
                    {
                        Otvori_Settings();
                    }
                }
            }
        }
    }

    void Close_Escape()
    {
        Otvori_Settings();
    }

    public GameObject Settings_ekran;

    /// <summary>
    /// Calls Idi_nazad on the board's first child, activates Settings_ekran, then hides this
    /// screen. Full-screen id 4 is not released on this path.
    /// </summary>
    void Otvori_Settings()
    {
        tabla_za_Settings_ekran.GetChild(0).GetComponent<Skriptica_za_tablu>().Idi_nazad();
        Settings_ekran.SetActive(true);
        Close();
    }

    public Transform tabla_za_Settings_ekran;

    void Close_this_ekran()
    {
        // The top interface is switched on if it is inactive, before id 4 is released on it.
        if (!TopInterfejs.activeInHierarchy)
        {
            TopInterfejs.SetActive(true);
        }

        TopInterfejs.GetComponent<TopInterfejs>().Deaktiviran_Full_Screen_Ekran(4);
        Close();
    }

    void Close()
    {
        gameObject.SetActive(false);
    }

    public Transform Pozadina_Title;

    void Spusti_Tablu()
    {
        Pozadina_Title.GetChild(0).GetComponent<Animation>().Play("TitleTablaNaDole");
    }
}
