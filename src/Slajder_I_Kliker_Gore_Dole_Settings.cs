/*
 * Moves a vertical list that the player drags with the mouse, flings, and that then settles on
 * whole steps, while a short press on one of its buttons is reported to the parent as a click.
 * Update runs one state machine with three phases. A press raycasts onto a child of
 * parent_od_dugmica or the background and records the start positions. A drag (bool_prst_dole)
 * makes the list follow the pointer unless the press may still be a click. A release glide
 * (bool_prst_gore) lets a decaying speed carry the list to
 * krajnja_pozicija_objekta_koji_se_pomera. OnEnable must run first, because Setuj_Vrednosti sets
 * the step and the 0 to 2 range that every phase uses.
 */
using UnityEngine;

public class Slajder_I_Kliker_Gore_Dole_Settings : MonoBehaviour
{
    public Transform objekat_koji_se_pomera;
    public Transform parent_od_dugmica;
    public Transform pozadina_za_kliktanje;

    private bool pustena_animacija_dugmeta;
    private Transform transform_koji_se_animira;
    private bool prosao_kroz_petlju;
    /// <summary>
    /// Spacing of the snap points along y: glide targets are rounded to levo_kraj + i*korak or
    /// desno_kraj - i*korak.
    /// </summary>
    private float korak;
    /// <summary>
    /// levo_kraj and desno_kraj are the lower and upper local y limits of objekat_koji_se_pomera. A
    /// drag may overshoot them by up to 1.25, and a glide that gets more than 2 past either one is
    /// cut back.
    /// </summary>
    private float levo_kraj;
    private float desno_kraj;
    private float razlika_po_x, razlika_po_y;
    /// <summary>
    /// Release speed in local y units per frame. Its sign gives the direction, and its size sets
    /// the fling distance and when snapping and settling begin.
    /// </summary>
    private float brzina_kretanja;
    private bool bool_prst_dole;
    private bool bool_prst_gore;
    /// <summary>
    /// Set by a press made outside a glide, and cleared once the pointer moves more than
    /// granica_za_klik on either axis. While it is set, the list ignores the pointer and a release
    /// counts as a click.
    /// </summary>
    private bool potencijalni_klik;
    /// <summary>
    /// Below this absolute speed the glide target is rounded to a step, once per release.
    /// </summary>
    private float granicna_brzina = 2f;
    /// <summary>
    /// Direction of the last nonzero release speed. It decides the rounding direction when the
    /// speed is exactly zero.
    /// </summary>
    private bool prethodno_isao_na_desno = true;
    /// <summary>
    /// Pointer travel in world units on x or y that turns a press into a drag. For example, a move
    /// of 0.2 right and 0.35 up passes it on y.
    /// </summary>
    private float granica_za_klik = 0.3f;
    private Vector3 pocetna_pozicija_misa, trenutna_pozicija_misa;
    private Vector3 pocetna_pozicija_objekta_koji_se_pomera, trenutna_pozicija_objekta_koji_se_pomera, krajnja_pozicija_objekta_koji_se_pomera;
    private Vector3 temp_pozicija_misa, granica_pozicije;

    private void Prst_Dole_Na_Dugme(int indeks)
    {
    }

    private void Prst_Gore_Dugme()
    {
    }

    public void Dugme_Selektovano(int indeks)
    {
    }

    public void Deselektuj_Sve_Dugmice()
    {
    }

    /// <summary>
    /// Stores the button on which Bounce3 is replayed at release.
    /// </summary>
    private void Klik_na_dole_na_dugme(Transform dugme)
    {
        transform_koji_se_animira = dugme;
    }

    /// <summary>
    /// Unity's SendMessage with default options logs an error if no component on the parent object
    /// has a Kliknuto_dugme method.
    /// </summary>
    private void Kliknuto_Dugme(Transform dugme)
    {
        // komuniciranje sa parentom
        transform.parent.gameObject.SendMessage("Kliknuto_dugme", dugme);
    }

    private void Kliknuto_OK()
    {
    }

    private void Kliknuto_Back()
    {
    }

    /// <summary>
    /// Each enable puts the list back at its lower end and clears any motion targets.
    /// </summary>
    void OnEnable()
    {
        Setuj_Vrednosti(30);
    }

    /// <summary>
    /// Places the list at y = levo_kraj and copies that position into the start, drag target and
    /// glide target, so no old target pulls on it in the next frame.
    /// </summary>
    void Setuj_Vrednosti(int broj_elemenata)
    {
        korak = 1f;
        levo_kraj = 0f;
        desno_kraj = 2f;
        objekat_koji_se_pomera.localPosition = new Vector3(objekat_koji_se_pomera.localPosition.x, levo_kraj, objekat_koji_se_pomera.localPosition.z);
        trenutna_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
        pocetna_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
        krajnja_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0)) // kljik misem
        {
            // A press counts only if the ray from the main camera through the pointer hits a
            // collider, and only if that collider is a button child or pozadina_za_kliktanje.
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            // Cast the ray
            if (Physics.Raycast(ray, out hit))
            {
                // The loop runs one pass more than the child count. With 3 children, i = 0..2 test
                // the buttons and i = 3 tests the background, so a press on either starts the same
                // drag state.
                for (int i = 0; i < parent_od_dugmica.childCount + 1; i++)
                {
                    if (i < parent_od_dugmica.childCount)
                    {
                        if (hit.transform == parent_od_dugmica.GetChild(i))
                        {
                            // A press made during a glide does not set potencijalni_klik, so
                            // grabbing a moving list does not arm a new click.
                            if (!bool_prst_gore)
                            {
                                potencijalni_klik = true;
                                Prst_Dole_Na_Dugme(i);
                            }

                            bool_prst_dole = true;
                            bool_prst_gore = false;
                            // Later frames measure pointer travel from this world point and add it
                            // to the list position saved below, so the list moves by exactly the
                            // pointer's y travel.
                            pocetna_pozicija_misa = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                            trenutna_pozicija_misa = pocetna_pozicija_misa;
                            trenutna_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
                            pocetna_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
                            razlika_po_x = 0f;
                            razlika_po_y = 0f;
                        }
                    }
                    else
                    {
                        // The background takes the same path as a button, except that
                        // Prst_Dole_Na_Dugme is not called.
                        if (hit.transform == pozadina_za_kliktanje)
                        {
                            if (!bool_prst_gore)
                            {
                                potencijalni_klik = true;
                            }

                            bool_prst_dole = true;
                            bool_prst_gore = false;
                            pocetna_pozicija_misa = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                            trenutna_pozicija_misa = pocetna_pozicija_misa;
                            trenutna_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
                            pocetna_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
                            razlika_po_x = 0f;
                            razlika_po_y = 0f;
                        }
                    }
                }
            }
        }
        else if (Input.GetMouseButtonUp(0))// kad se pusti klik misem
        {
            Prst_Gore_Dugme();

            // Setting time to 0 before Play makes Bounce3 start over even if it is still running.
            if (pustena_animacija_dugmeta)
            {
                transform_koji_se_animira.GetComponent<Animation>()["Bounce3"].time = 0f;
                transform_koji_se_animira.GetComponent<Animation>().Play("Bounce3");
                pustena_animacija_dugmeta = false;
            }


            // A release that never moved past granica_za_klik is a click. It also switches to the
            // glide state, which then runs with whatever speed and target are left over.
            if (bool_prst_dole && potencijalni_klik)
            {
                bool_prst_dole = false;
                bool_prst_gore = true;
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;

                // Cast the ray
                if (Physics.Raycast(ray, out hit))
                {
                    // Only buttons are tested here, so a release over the background sends
                    // nothing. The click goes to whichever child the release ray hits.
                    for (int i = 0; i < parent_od_dugmica.childCount; i++)
                    {
                        if (i < parent_od_dugmica.childCount)
                        {
                            if (hit.transform == parent_od_dugmica.GetChild(i))
                            {
                                Kliknuto_Dugme(parent_od_dugmica.GetChild(i));
                            }
                        }
                    }
                }
            }
            else if (bool_prst_dole)
            {
                prosao_kroz_petlju = false;
                // The list trails the drag target because of the 0.2 lerp, so the gap between them
                // follows the pointer's speed. For example, a gap of 0.1 at a deltaTime of 0.02
                // gives 0.05*0.1/0.02 = 0.25, positive when dragging toward higher y.
                brzina_kretanja = ((0.05f * (trenutna_pozicija_objekta_koji_se_pomera.y - objekat_koji_se_pomera.localPosition.y)) / Time.deltaTime);
                bool_prst_dole = false;
                bool_prst_gore = true;

                // unutar granica
                if (objekat_koji_se_pomera.localPosition.y < levo_kraj)
                {
                    // Released past an end: aim at that end with a speed of 0.1 pointing back into
                    // range. That speed is already below 0.15, so the settle branch takes over in
                    // the next frame.
                    krajnja_pozicija_objekta_koji_se_pomera.y = levo_kraj;
                    brzina_kretanja = 0.1f;
                }
                else if (objekat_koji_se_pomera.localPosition.y > desno_kraj)
                {
                    krajnja_pozicija_objekta_koji_se_pomera.y = desno_kraj;
                    brzina_kretanja = -0.1f;
                }
                else
                {
                    // Inside the range the list is flung one speed-length further. For example,
                    // from y 1.2 at speed 0.25 the target becomes 1.45.
                    krajnja_pozicija_objekta_koji_se_pomera.y = objekat_koji_se_pomera.localPosition.y + brzina_kretanja;
                }

                // kako je isao
                if (brzina_kretanja > 0)
                {
                    // Positive speed stores false and negative stores true. A zero speed keeps the
                    // old value for the tie-break in the snap step.
                    prethodno_isao_na_desno = false;
                }
                else if (brzina_kretanja < 0)
                {
                    prethodno_isao_na_desno = true;
                }
            }
        }
        else
        {
            if (bool_prst_dole)
            {
                // While the button is held, the pointer's offset from the press point is
                // recomputed every frame.
                trenutna_pozicija_misa = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                razlika_po_x = trenutna_pozicija_misa.x - pocetna_pozicija_misa.x;
                razlika_po_y = trenutna_pozicija_misa.y - pocetna_pozicija_misa.y;

                if (potencijalni_klik)
                {
                    // Travel past ±granica_za_klik on any axis cancels the click for the rest of
                    // this press, and the list starts following the pointer.
                    if (razlika_po_x > granica_za_klik || razlika_po_x < -granica_za_klik || razlika_po_y > granica_za_klik || razlika_po_y < -granica_za_klik)
                    {
                        potencijalni_klik = false;
                        Prst_Gore_Dugme();
                    }
                }

                if (!potencijalni_klik)
                {
                    // The drag target is the start position plus the pointer's y travel. Travel on
                    // x is ignored.
                    trenutna_pozicija_objekta_koji_se_pomera.y = razlika_po_y + pocetna_pozicija_objekta_koji_se_pomera.y;

                    // almost granice
                    if (trenutna_pozicija_objekta_koji_se_pomera.y < levo_kraj - 1.25f)
                    {
                        // A target more than 1.25 past an end is pulled back to 1 past it. With
                        // levo_kraj 0, a target of -1.3 becomes -1, while -1.2 stays as it is.
                        trenutna_pozicija_objekta_koji_se_pomera.y = levo_kraj - 1f;
                    }

                    if (trenutna_pozicija_objekta_koji_se_pomera.y > desno_kraj + 1.25f)
                    {
                        trenutna_pozicija_objekta_koji_se_pomera.y = desno_kraj + 1f;
                    }

                    // Closing 20% of the gap each frame smooths the drag and creates the lag that
                    // the release speed is measured from.
                    objekat_koji_se_pomera.localPosition = Vector3.Lerp(objekat_koji_se_pomera.localPosition, trenutna_pozicija_objekta_koji_se_pomera, 0.2f);
                }
            }
            else if (bool_prst_gore)
            {
                // Each frame the speed loses 10% and the list closes 17% of its gap to the glide
                // target.
                brzina_kretanja = Mathf.Lerp(brzina_kretanja, 0f, 0.1f);
                objekat_koji_se_pomera.localPosition = Vector3.Lerp(objekat_koji_se_pomera.localPosition, krajnja_pozicija_objekta_koji_se_pomera, 0.17f);
                
                // Rounding runs once per release (prosao_kroz_petlju) and only when the target
                // lies strictly between the ends. Otherwise, once the speed falls below 0.15, the
                // settle branch below finishes the glide.
                if (Mathf.Abs(brzina_kretanja) < granicna_brzina && !prosao_kroz_petlju && krajnja_pozicija_objekta_koji_se_pomera.y > levo_kraj && krajnja_pozicija_objekta_koji_se_pomera.y < desno_kraj)
                {
                    // While the list is still moving, the target is rounded in the direction of
                    // travel.
                    if (Mathf.Abs(brzina_kretanja) > 0.2f)
                    {
                        int i = 0;
                        if (brzina_kretanja > 0)
                        {
                            // Finds the first step at or above the target. With levo_kraj 0, korak
                            // 1 and a target of 1.4, the loop stops at i = 2 and the target
                            // becomes 2.
                            while (krajnja_pozicija_objekta_koji_se_pomera.y > levo_kraj + (i * korak))
                            {
                                i++;
                            }
                            krajnja_pozicija_objekta_koji_se_pomera.y = ((float)i * korak) + levo_kraj;
                            prosao_kroz_petlju = true;
                        }
                        else if (brzina_kretanja < 0)
                        {
                            // Counts down from desno_kraj to the first step at or below the
                            // target. With desno_kraj 2 and a target of 1.4, it stops at i = 1 and
                            // the target becomes 1.
                            while (krajnja_pozicija_objekta_koji_se_pomera.y < desno_kraj - (i * korak))
                            {
                                i++;
                            }
                            krajnja_pozicija_objekta_koji_se_pomera.y = desno_kraj - ((float)i * korak);
                            prosao_kroz_petlju = true;
                        }
                    }
                    else
                    {
                        // When the list has nearly stopped, it rounds the same way, using
                        // prethodno_isao_na_desno when the speed is exactly 0. The speed is reset
                        // to ±1.5, which takes about 22 frames of 10% decay to fall below 0.15 and
                        // end the glide.
                        int i = 0;
                        if (brzina_kretanja > 0 || (brzina_kretanja == 0 && !prethodno_isao_na_desno))
                        {
                            brzina_kretanja = 1.5f;
                            while (krajnja_pozicija_objekta_koji_se_pomera.y > levo_kraj + (i * korak))
                            {
                                i++;
                            }
                            krajnja_pozicija_objekta_koji_se_pomera.y = ((float)i * korak) + levo_kraj;
                            prosao_kroz_petlju = true;
                        }
                        else if (brzina_kretanja < 0 || (brzina_kretanja == 0 && prethodno_isao_na_desno))
                        {
                            brzina_kretanja = -1.5f;
                            while (krajnja_pozicija_objekta_koji_se_pomera.y < desno_kraj - (i * korak))
                            {
                                i++;
                            }
                            krajnja_pozicija_objekta_koji_se_pomera.y = desno_kraj - ((float)i * korak);
                            prosao_kroz_petlju = true;
                        }
                    }
                }
                else if (Mathf.Abs(brzina_kretanja) < 0.15f)
                {
                    // The 0.001 margin stops float noise at an end from retargeting forever.
                    // Inside the range the glide ends and the list is placed exactly on its
                    // target, held to the ends (a slow release near an end can aim past it).
                    if (objekat_koji_se_pomera.localPosition.y < (levo_kraj - 0.001f))
                    {
                        // Still outside an end: keep gliding toward that end instead of stopping.
                        krajnja_pozicija_objekta_koji_se_pomera.y = levo_kraj;
                    }
                    else if (objekat_koji_se_pomera.localPosition.y > (desno_kraj + 0.001f))
                    {
                        krajnja_pozicija_objekta_koji_se_pomera.y = desno_kraj;
                    }
                    else
                    {

                        // Clearing bool_prst_gore ends the glide, and Update does nothing more
                        // until the next press.
                        brzina_kretanja = 0f;
                        bool_prst_gore = false;
                        krajnja_pozicija_objekta_koji_se_pomera.y = Mathf.Clamp(krajnja_pozicija_objekta_koji_se_pomera.y, levo_kraj, desno_kraj);
                        if (objekat_koji_se_pomera.localPosition != krajnja_pozicija_objekta_koji_se_pomera)
                        {
                            objekat_koji_se_pomera.localPosition = krajnja_pozicija_objekta_koji_se_pomera;
                        }
                    }
                }

                // granice
                if (objekat_koji_se_pomera.localPosition.y > (desno_kraj + 2f))
                {
                    // Hard stop 2 past the upper end. The list is placed exactly there, keeping x
                    // and z from trenutna_pozicija_objekta_koji_se_pomera (saved at the last
                    // press), and the glide target is reset to that end.
                    trenutna_pozicija_objekta_koji_se_pomera.y = (desno_kraj + 2f);
                    objekat_koji_se_pomera.localPosition = trenutna_pozicija_objekta_koji_se_pomera;
                    krajnja_pozicija_objekta_koji_se_pomera.y = desno_kraj;
                }
                else if (objekat_koji_se_pomera.localPosition.y < (levo_kraj - 2f))
                {
                    // The same hard stop applies 2 below levo_kraj, with the target reset to
                    // levo_kraj.
                    trenutna_pozicija_objekta_koji_se_pomera.y = (levo_kraj - 2f);
                    objekat_koji_se_pomera.localPosition = trenutna_pozicija_objekta_koji_se_pomera;
                    krajnja_pozicija_objekta_koji_se_pomera.y = levo_kraj;
                }
            }
        }
    }
}
