/*
 * Scrolls a vertical list with the mouse: dragging moves it, a release flings it, and it then
 * settles on a step grid. A short press on a button child is sent to the parent as that child's
 * index. Update switches between a press that records start positions, a drag that follows the
 * pointer once movement rules out a click, and a glide with decaying speed toward
 * krajnja_pozicija_objekta_koji_se_pomera. The y range runs from 0 up to the inspector value
 * granica_, which is read in OnEnable, so a change to it takes effect on the next enable.
 */
using UnityEngine;

public class Slajder_I_Kliker_Gore_Dole_Shop : MonoBehaviour
{
    public Transform objekat_koji_se_pomera;
    public Transform parent_od_dugmica;
    public Transform pozadina_za_kliktanje;

    private bool pustena_animacija_dugmeta;
    private Transform transform_koji_se_animira;
    private bool prosao_kroz_petlju;
    /// <summary>
    /// Snap spacing along y: targets are rounded to levo_kraj + i*korak going up, or desno_kraj -
    /// i*korak going down.
    /// </summary>
    private float korak;
    private float levo_kraj;
    /// <summary>
    /// desno_kraj is taken from granica_ and bounds the local y of objekat_koji_se_pomera from
    /// above, while levo_kraj bounds it from below.
    /// </summary>
    private float desno_kraj;
    private float razlika_po_x, razlika_po_y;
    /// <summary>
    /// Signed release speed. Its size gives how far a fling carries the list and decides when
    /// snapping and stopping start.
    /// </summary>
    private float brzina_kretanja;
    private bool bool_prst_dole;
    private bool bool_prst_gore;
    /// <summary>
    /// Set by a press made outside a glide. It stays set until the pointer moves more than
    /// granica_za_klik, and while it is set the list stays put and a release is a click.
    /// </summary>
    private bool potencijalni_klik;
    private float granicna_brzina = 2f;
    /// <summary>
    /// Last nonzero direction, used only when the rounding step sees a speed of exactly zero.
    /// </summary>
    private bool prethodno_isao_na_desno = true;
    private float granica_za_klik = 0.3f;
    private Vector3 pocetna_pozicija_misa, trenutna_pozicija_misa;
    private Vector3 pocetna_pozicija_objekta_koji_se_pomera, trenutna_pozicija_objekta_koji_se_pomera, krajnja_pozicija_objekta_koji_se_pomera;
    private Vector3 temp_pozicija_misa, granica_pozicije;
    /// <summary>
    /// With granica_ 0 the range is a single point, and rounding never runs because a target must
    /// lie strictly between the ends.
    /// </summary>
    public float granica_;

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

    private void Klik_na_dole_na_dugme(Transform dugme)
    {
        // Remembers the button that the release replays Bounce3 on.
        transform_koji_se_animira = dugme;
    }

    /// <summary>
    /// Sends the clicked button's child index, not its Transform, to Kliknuto_dugme on the parent
    /// object.
    /// </summary>
    private void Kliknuto_Dugme(int indeks_dugmeta)
    {
        transform.parent.gameObject.SendMessage("Kliknuto_dugme", indeks_dugmeta);
    }

    private void Kliknuto_OK()
    {
    }

    private void Kliknuto_Back()
    {
    }

    void OnEnable()
    {
        // Each enable resets the list to y = levo_kraj.
        Setuj_Vrednosti(30);
    }

    /// <summary>
    /// The step stays 1. With a whole-number granica_, both rounding directions land on integers.
    /// With granica_ 4.5, upward glides round to whole numbers and downward ones to 3.5, 2.5 and so
    /// on.
    /// </summary>
    void Setuj_Vrednosti(int broj_elemenata)
    {
        korak = 1f;
        levo_kraj = 0f;
        desno_kraj = granica_;
        objekat_koji_se_pomera.localPosition = new Vector3(objekat_koji_se_pomera.localPosition.x, levo_kraj, objekat_koji_se_pomera.localPosition.z);
        trenutna_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
        pocetna_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
        krajnja_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0)) // kljik misem
        {
            // The press is handled only if the ray hits a collider belonging to a button child or
            // to the background.
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            // Cast the ray
            if (Physics.Raycast(ray, out hit))
            {
                // The extra last pass, where i equals childCount, tests pozadina_za_kliktanje, so
                // pressing between buttons still starts a drag.
                for (int i = 0; i < parent_od_dugmica.childCount + 1; i++)
                {
                    if (i < parent_od_dugmica.childCount)
                    {
                        if (hit.transform == parent_od_dugmica.GetChild(i))
                        {
                            // If the list is still gliding, the press only grabs it and does not
                            // arm a click.
                            if (!bool_prst_gore)
                            {
                                potencijalni_klik = true;
                                Prst_Dole_Na_Dugme(i);
                            }

                            bool_prst_dole = true;
                            bool_prst_gore = false;
                            // The saved pointer point and list position are the origin for every
                            // drag frame until the button is released.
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
                        // The background takes the same path as a button, without calling
                        // Prst_Dole_Na_Dugme.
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

            // Resetting time to 0 restarts Bounce3 from the beginning on the stored button.
            if (pustena_animacija_dugmeta)
            {
                transform_koji_se_animira.GetComponent<Animation>()["Bounce3"].time = 0f;
                transform_koji_se_animira.GetComponent<Animation>().Play("Bounce3");
                pustena_animacija_dugmeta = false;
            }


            // A release within granica_za_klik of the press point is a click. It also sets
            // bool_prst_gore, so the glide branch runs afterwards with the speed and target left
            // from earlier.
            if (bool_prst_dole && potencijalni_klik)
            {
                bool_prst_dole = false;
                bool_prst_gore = true;
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;

                // Cast the ray
                if (Physics.Raycast(ray, out hit))
                {
                    // Only the children of parent_od_dugmica are matched. A release over the
                    // background clicks nothing.
                    for (int i = 0; i < parent_od_dugmica.childCount; i++)
                    {
                        if (i < parent_od_dugmica.childCount)
                        {
                            if (hit.transform == parent_od_dugmica.GetChild(i))
                            {
                                Kliknuto_Dugme(i);
                            }
                        }
                    }
                }
            }
            else if (bool_prst_dole)
            {
                prosao_kroz_petlju = false;
                // The speed is 0.05 times the gap between the drag target and the lagging list,
                // divided by the frame time. For example, a gap of -0.2 at a deltaTime of 0.02
                // gives -0.5.
                brzina_kretanja = ((0.05f*(trenutna_pozicija_objekta_koji_se_pomera.y - objekat_koji_se_pomera.localPosition.y)) / Time.deltaTime);
                bool_prst_dole = false;
                bool_prst_gore = true;

                // unutar granica
                if (objekat_koji_se_pomera.localPosition.y < levo_kraj)
                {
                    // Released below the range: aim at levo_kraj with speed 0.1. Because that is
                    // under 0.15, the list settles straight back without rounding.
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
                    // Inside the range the target lies one speed-length ahead. For example, 2.3 +
                    // (-0.5) gives 1.8.
                    krajnja_pozicija_objekta_koji_se_pomera.y = objekat_koji_se_pomera.localPosition.y + brzina_kretanja;
                }

                // kako je isao
                if (brzina_kretanja > 0)
                {
                    // Zero speed keeps the stored direction.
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
                // Pointer travel is measured in world units from the press point.
                trenutna_pozicija_misa = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                razlika_po_x = trenutna_pozicija_misa.x - pocetna_pozicija_misa.x;
                razlika_po_y = trenutna_pozicija_misa.y - pocetna_pozicija_misa.y;

                if (potencijalni_klik)
                {
                    // Once travel exceeds 0.3 on x or y, the press becomes a drag and stays one
                    // until release.
                    if (razlika_po_x > granica_za_klik || razlika_po_x < -granica_za_klik || razlika_po_y > granica_za_klik || razlika_po_y < -granica_za_klik)
                    {
                        potencijalni_klik = false;
                        Prst_Gore_Dugme();
                    }
                }

                if (!potencijalni_klik)
                {
                    // The list follows the pointer's y travel only.
                    trenutna_pozicija_objekta_koji_se_pomera.y = razlika_po_y + pocetna_pozicija_objekta_koji_se_pomera.y;

                    // almost granice
                    if (trenutna_pozicija_objekta_koji_se_pomera.y < levo_kraj - 1.25f)
                    {
                        // Targets past 1.25 beyond an end are pulled back to 1 beyond it. For
                        // example, desno_kraj 4 with a target of 5.3 becomes 5.
                        trenutna_pozicija_objekta_koji_se_pomera.y = levo_kraj - 1f;
                    }

                    if (trenutna_pozicija_objekta_koji_se_pomera.y > desno_kraj + 1.25f)
                    {
                        trenutna_pozicija_objekta_koji_se_pomera.y = desno_kraj + 1f;
                    }

                    // The list closes 20% of the gap per frame. This lag is what the release speed
                    // is measured from.
                    objekat_koji_se_pomera.localPosition = Vector3.Lerp(objekat_koji_se_pomera.localPosition, trenutna_pozicija_objekta_koji_se_pomera, 0.2f);
                }
            }
            else if (bool_prst_gore)
            {
                // Speed decays by 10% per frame while the list eases 17% of the way to its target.
                brzina_kretanja = Mathf.Lerp(brzina_kretanja, 0f, 0.1f);
                objekat_koji_se_pomera.localPosition = Vector3.Lerp(objekat_koji_se_pomera.localPosition, krajnja_pozicija_objekta_koji_se_pomera, 0.17f);
                // Rounding happens once per release and only for a target strictly inside the
                // range.
                if (Mathf.Abs(brzina_kretanja) < granicna_brzina && !prosao_kroz_petlju && krajnja_pozicija_objekta_koji_se_pomera.y > levo_kraj && krajnja_pozicija_objekta_koji_se_pomera.y < desno_kraj)
                {
                    if (Mathf.Abs(brzina_kretanja) > 0.2f)
                    {
                        int i = 0;
                        if (brzina_kretanja > 0) // idja dole
                        {
                            // Steps up from levo_kraj to the first point at or above the target. A
                            // target of 2.6 with korak 1 becomes 3.
                            while (krajnja_pozicija_objekta_koji_se_pomera.y > levo_kraj + (i * korak))
                            {
                                i++;
                            }
                            krajnja_pozicija_objekta_koji_se_pomera.y = ((float)i * korak) + levo_kraj;
                            prosao_kroz_petlju = true;
                        }
                        else if (brzina_kretanja < 0) // ide gore
                        {
                            // Steps down from desno_kraj to the first point at or below it. With
                            // desno_kraj 4, a target of 2.6 becomes 2.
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
                        // ako ravna kretanje
                        int i = 0;
                        // The speed is set to ±1.5 so the glide lasts about 22 more frames before
                        // falling below 0.15.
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
                    // A 0.001 tolerance keeps float error at an end from retargeting every frame.
                    // Outside it the target becomes that end, and inside it the glide finishes.
                    if (objekat_koji_se_pomera.localPosition.y < (levo_kraj - 0.001f))
                    {
                        krajnja_pozicija_objekta_koji_se_pomera.y = levo_kraj;
                    }
                    else if (objekat_koji_se_pomera.localPosition.y > (desno_kraj + 0.001f))
                    {
                        krajnja_pozicija_objekta_koji_se_pomera.y = desno_kraj;
                    }
                    else
                    {

                        // The list is placed exactly on its target, and clearing bool_prst_gore
                        // leaves Update idle until the next press.
                        brzina_kretanja = 0f;
                        bool_prst_gore = false;
                        if (objekat_koji_se_pomera.localPosition != krajnja_pozicija_objekta_koji_se_pomera)
                        {
                            objekat_koji_se_pomera.localPosition = krajnja_pozicija_objekta_koji_se_pomera;
                        }
                    }
                }

                // granice
                if (objekat_koji_se_pomera.localPosition.y > (desno_kraj + 2f))
                {
                    // Beyond 2 past the upper end, the list is pinned at that limit, using x and z
                    // from the last press, and then glides back to desno_kraj.
                    trenutna_pozicija_objekta_koji_se_pomera.y = (desno_kraj + 2f);
                    objekat_koji_se_pomera.localPosition = trenutna_pozicija_objekta_koji_se_pomera;
                    krajnja_pozicija_objekta_koji_se_pomera.y = desno_kraj;
                }
                else if (objekat_koji_se_pomera.localPosition.y < (levo_kraj - 2f))
                {
                    // The same pin applies 2 below levo_kraj, and the list then glides back up to
                    // levo_kraj.
                    trenutna_pozicija_objekta_koji_se_pomera.y = (levo_kraj - 2f);
                    objekat_koji_se_pomera.localPosition = trenutna_pozicija_objekta_koji_se_pomera;
                    krajnja_pozicija_objekta_koji_se_pomera.y = levo_kraj;
                }
            }
        }
    }
}
