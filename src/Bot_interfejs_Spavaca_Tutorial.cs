/*
 * Controls the tutorial bedroom, where the light button puts the character to sleep and wakes it.
 * Turning the light off shows the mrak overlay, starts sleep animation 30 and its particles, sets
 * the static spavaTrenutno flag and sends Spavanjac to Tutorial_main. Turning the light on clears
 * that flag, plays the default animation and sends Budjenje. Enabling and disabling both force the
 * awake state, and the radio button only writes a log line.
 */
using UnityEngine;

public class Bot_interfejs_Spavaca_Tutorial : MonoBehaviour
{
    public Transform Top_interfejs;

    public Transform Karakter_Animacije;

    public Transform dugme_svetlo;
    public Transform dugme_radio;
    
    private bool ukljuceno_svetlo = true;
    /// <summary>
    /// True only while OnEnable's own toggle runs, so opening the room wakes the character without
    /// a wake sound. Togluj_Svetlo clears it at its end.
    /// </summary>
    private bool start;

    public GameObject mrak;

    public Transform KontrolerEnergije;

    public GameObject Tutorial_main;

    private Transform temp_transform;

	private Transform transform_koji_se_animira;

	private bool pustena_animacija_dugmeta;

    private bool naspavao_se;

	/// <summary>
	/// Setting ukljuceno_svetlo to false before toggling sends the toggle down its wake branch, so
	/// the room always opens lit and awake.
	/// </summary>
	void OnEnable ()
	{
        start = true;
        transform.localPosition = new Vector3(0, 0, -1);
        ukljuceno_svetlo = false;
        Togluj_Svetlo();
	}

    /// <summary>
    /// Uses the same forced wake as OnEnable, but start is false here. Leaving while asleep
    /// therefore plays a wake sound and can set naspavao_se.
    /// </summary>
    void OnDisable()
    {
        ukljuceno_svetlo = false;
        Togluj_Svetlo();
    }

    void Klik_na_dole_na_dugme(Transform dugme)
    {
        transform_koji_se_animira = dugme;
    }

    /// <summary>
    /// Turns the light off and sleeps, or turns it on and wakes. A wake with less than 100 sleep
    /// energy plays one sound; a full-energy wake plays another and sets naspavao_se.
    /// </summary>
    void Togluj_Svetlo()
    {
        if (ukljuceno_svetlo)
        {
            ukljuceno_svetlo = false;
            mrak.SetActive(true);
            Spavanjac();
        }
        else
        {
            if (!start)
            {
                if (EnergyKontroler_Tutorial.spavaTrenutno && KontrolerEnergije.GetComponent<EnergyKontroler_Tutorial>().Get_Enerija_Spavaca() != 100)
                {
                    Zvuci.mZvuci.Pusti_Zvuk_30();
                }
                else if (EnergyKontroler_Tutorial.spavaTrenutno)
                {
                    // Once naspavao_se is set, the light button does nothing for the rest of this
                    // component's life, because the shown code never clears it.
                    naspavao_se = true;
                    Zvuci.mZvuci.Pusti_Zvuk_29();
                }
            }

            ukljuceno_svetlo = true;
            mrak.SetActive(false);
            Budjenje();
        }

        start = false;
    }

    public void Spavanjac()
    {
        Karakter_Animacije.GetComponent<Kontroler_Animacije_Karaktera_Tutorial>().Pusti_animaciju(30, true);
        // Static, so the value is shared across instances. Togluj_Svetlo reads it at wake to pick
        // the sound, and Budjenje clears it.
        EnergyKontroler_Tutorial.spavaTrenutno = true;
        Tutorial_main.SendMessage("Spavanjac");

        Karakter_Animacije.GetComponent<Kontroler_Animacije_Karaktera_Tutorial>().Aktiviraj_Partikle_za_spavanje();
    }

    /// <summary>
    /// The null and activity checks let this run from OnDisable, when the character or tutorial
    /// object may be gone or inactive.
    /// </summary>
    public void Budjenje()
    {
        EnergyKontroler_Tutorial.spavaTrenutno = false;

        if ((Karakter_Animacije != null) && Karakter_Animacije.gameObject.activeInHierarchy)
        {
            Karakter_Animacije.GetComponent<Kontroler_Animacije_Karaktera_Tutorial>().Pusti_Default_Animaciju();
        }

        if (Tutorial_main != null)
        {
            Tutorial_main.SendMessage("Budjenje");
        }
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            temp_transform = null;
            Ray raycast_ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit raycast_hit;

            if (Physics.Raycast(raycast_ray, out raycast_hit))
            {
                if (raycast_hit.transform == dugme_svetlo)
                {
                    temp_transform = dugme_svetlo;
                    Klik_na_dole_na_dugme(dugme_svetlo);
                }
                else if (raycast_hit.transform == dugme_radio)
                {
                    temp_transform = dugme_radio;
                    Klik_na_dole_na_dugme(dugme_radio);
                }
                else if (raycast_hit.transform == mrak.transform.GetChild(0).transform)
                {
                    // A press on the overlay's first child is tracked like a button, but its
                    // release branch below does nothing.
                    temp_transform = mrak.transform.GetChild(0).transform;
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

            Ray raycast_ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit raycast_hit;

            if (Physics.Raycast(raycast_ray, out raycast_hit))
            {
                if (raycast_hit.transform == temp_transform)
                {
                    if (raycast_hit.transform == dugme_svetlo)
                    {
                        if (!naspavao_se)
                        {
                            // The sound is picked from the state before the toggle: sound 21 while
                            // dark, sound 20 while lit.
                            if (mrak.activeInHierarchy)
                            {
                                Zvuci.mZvuci.Pusti_Zvuk_21();
                            }
                            else
                            {
                                Zvuci.mZvuci.Pusti_Zvuk_20();
                            }

                            Togluj_Svetlo();
                        }
                    }
                    else if (raycast_hit.transform == dugme_radio)
                    {
                        Debug.Log("Kliknut radio");
                    }
                    else if (raycast_hit.transform == mrak.transform.GetChild(0).transform)
                    {
                    }
                }
            }
        }
    }
}
