/*
 * Turns taps on this object's collider into a listen-then-talk cycle for the Mikrofon_2D_pet child
 * at index 0. A tap counts only if both press and release hit this transform. The first tap starts
 * or restarts the child's recording, calls UtisajSveZvukeZbogSlusanja and starts a 5 s timer. A
 * second tap or the timer calls PocinjePrica, which starts the child's playback. When playback
 * ends, the child calls Zavrsio_Pricu. ikonica_uvo shows when idle, ikonica_slusa while recording,
 * and ikonica_prica after recording ends.
 */
using UnityEngine;
using System.Collections;

public class Test_za_mikrofon : MonoBehaviour {
    bool slusa;
    Transform temp_transform;

    public GameObject ikonica_uvo;
    public GameObject ikonica_prica;
    public GameObject ikonica_slusa;

    void OnEnable()
    {
        // Each time this object is enabled, the child is off and the icons are in the idle state.
        transform.GetChild(0).gameObject.SetActive(false);
        slusa = false;
        ikonica_uvo.SetActive(true);
        ikonica_prica.SetActive(false);
        ikonica_slusa.SetActive(false);
    }
    void OnDisable()
    {
        if (transform.GetChild(0) != null)
        {
            transform.GetChild(0).gameObject.SetActive(false);
            slusa = false;
            if (ikonica_uvo != null)
            {
                ikonica_uvo.SetActive(true);
            }
            if (ikonica_prica != null)
            {
                ikonica_prica.SetActive(false);
            }
            if (ikonica_slusa != null)
            {
                ikonica_slusa.SetActive(false);
            }
        }
    }

    void Update()
    {

        if (Input.GetMouseButtonDown(0))
        {
            // Cleared on every press, so a press that misses this object cannot pair with a later
            // release.
            temp_transform = null;
            Ray pokusaj = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit pogodak;
            if (Physics.Raycast(pokusaj, out pogodak))
            {
                if (pogodak.transform == transform)
                {
                    temp_transform = transform;
                }
            }

        }
        else if (Input.GetMouseButtonUp(0))
        {
            Ray pokusaj = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit pogodak;
            if (Physics.Raycast(pokusaj, out pogodak))
            {
                // The release must hit the same transform as the press; a release that hits
                // nothing does nothing.
                if (pogodak.transform == temp_transform)
                {
                    if (temp_transform == transform)
                    {
                        Zvuci.mZvuci.Pusti_Zvuk_8_();
                        if (!slusa)
                        {
                            if (pogodak.transform == transform)
                            {
                                // An inactive child is enabled, which starts its recording. An
                                // active child that is recording or playing is disabled and
                                // enabled again, so its OnEnable starts a fresh take. An active
                                // child doing neither is left alone, though the icons and timer
                                // still change.
                                if (!transform.GetChild(0).gameObject.activeInHierarchy)
                                {
                                    slusa = true;
                                    Zvuci.mZvuci.UtisajSveZvukeZbogSlusanja();
                                    transform.GetChild(0).gameObject.SetActive(true);
                                }
                                else if (transform.GetChild(0).gameObject.GetComponent<Mikrofon_2D_pet>().startovan_mikrofon)
                                {
                                    slusa = true;
                                    Zvuci.mZvuci.UtisajSveZvukeZbogSlusanja();
                                    transform.GetChild(0).gameObject.SetActive(false);
                                    transform.GetChild(0).gameObject.SetActive(true);
                                }
                                else if (transform.GetChild(0).gameObject.GetComponent<Mikrofon_2D_pet>().pusta_zvuk)
                                {
                                    slusa = true;
                                    Zvuci.mZvuci.UtisajSveZvukeZbogSlusanja();
                                    transform.GetChild(0).gameObject.SetActive(false);
                                    transform.GetChild(0).gameObject.SetActive(true);
                                }

                                ikonica_slusa.SetActive(true);
                                ikonica_prica.SetActive(false);
                                ikonica_uvo.SetActive(false);
                                // Stopping first keeps a single timer running, so the 5 s count
                                // restarts from this tap.
                                StopCoroutine("CekajPaPricaj");
                                StartCoroutine("CekajPaPricaj");
                            }
                        }
                        else
                        {
                            // A tap while listening cancels the timer and ends recording at once.
                            StopCoroutine("CekajPaPricaj");
                            PocinjePrica();
                        }
                    }
                }
            }
        }
    }

    void PocinjeSlusanje()
    {
    }

    IEnumerator CekajPaPricaj()
    {
        yield return new WaitForSeconds(5f);
        PocinjePrica();
    }

    void PocinjePrica()
    {
        Zvuci.mZvuci.VratiNivoZvukaZbogSlusanja();
        slusa = false;
        // Only a child that is recording and not yet playing is told to replay; otherwise only the
        // icons change.
        if (!transform.GetChild(0).gameObject.GetComponent<Mikrofon_2D_pet>().pusta_zvuk && transform.GetChild(0).gameObject.GetComponent<Mikrofon_2D_pet>().startovan_mikrofon)
        {
            transform.GetChild(0).gameObject.GetComponent<Mikrofon_2D_pet>().ZaustaviIPusti();
        }

        ikonica_uvo.SetActive(false);
        ikonica_prica.SetActive(true);
        ikonica_slusa.SetActive(false);
    }
    /// <summary>
    /// Reached through the child's SendMessage on this object once playback ends.
    /// </summary>
    public void Zavrsio_Pricu()
    {
        Zvuci.mZvuci.VratiNivoZvukaZbogSlusanja();
        slusa = false;
        ikonica_uvo.SetActive(true);
        ikonica_prica.SetActive(false);
        ikonica_slusa.SetActive(false);
    }
}
