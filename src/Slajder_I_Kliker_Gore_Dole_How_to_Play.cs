/*
 * Drives a vertical drag-to-scroll menu whose local y comes to rest on a step of korak between
 * levo_kraj and desno_kraj, and tells taps on its buttons apart from drags. Update runs a state
 * machine over bool_prst_dole and bool_prst_gore. A press on a button or the background starts it.
 * Movement either stays within granica_za_klik, keeping a click, or becomes a drag. Release either
 * reports the tapped button's index to the parent or starts coasting. While coasting, a velocity
 * decays and the end position snaps to a step. OnEnable resets the position first.
 */
using UnityEngine;

public class Slajder_I_Kliker_Gore_Dole_How_to_Play : MonoBehaviour
{
    //objekat koji treba da se miče
    public Transform objekat_koji_se_pomera;

    //parent koji ima decu koja su dugmići
    public Transform parent_od_dugmica;

    //pozadina za klik
    public Transform pozadina_za_kliktanje;

    //da l je animiran objekat iz prethodnog dugmeta
    bool pustena_animacija_dugmeta = false;

    //objekat koji treba da bude animiran
    Transform transform_koji_se_animira;

    //pomocni bool, da se poravnanje na korak uradi samo jednom
    bool prosao_kroz_petlju = false;

    //korak pri skretanju izbornika
    float korak;

    //granice ispod kojih i iznad kojih ne ide skretanje slajdom
    float levo_kraj, desno_kraj;

    //razlika promenljivih u poziciji miša u različitim trenucima
    float razlika_po_x, razlika_po_y;

    //brzina kretanja usled slajda
    float brzina_kretanja;
    
    //za granicu brzine slajda
    float granicna_brzina = 2f;

    //da li je izbornik usled skretanja bio prethodno na drugoj strani
    bool prethodno_isao_na_desno = true;

    //granica do koje se razbira da li je namera klik ili skretanje slajdom
    float granica_za_klik = 0.3f;
    
    /// <summary>
    /// Press state: bool_prst_dole is set from a press until release. bool_prst_gore is set from
    /// release until the object settles, and drives the coasting branch. Both false means idle.
    /// </summary>
    bool bool_prst_dole, bool_prst_gore;

    //da li u povlacenju ostane u granici klika
    bool potencijalni_klik;

    //pozicije sa kojima se radi
    Vector3 pocetna_pozicija_misa, trenutna_pozicija_misa;
    /// <summary>
    /// pocetna is the object's position at the press, trenutna the drag target that the object
    /// eases toward, and krajnja the rest target after release.
    /// </summary>
    Vector3 pocetna_pozicija_objekta_koji_se_pomera, trenutna_pozicija_objekta_koji_se_pomera, krajnja_pozicija_objekta_koji_se_pomera;

    Vector3 temp_pozicija_misa;
    Vector3 granica_pozicije;

    void Prst_Dole_Na_Dugme(int indeks)
    {
    }

    void Prst_Gore_Dugme()
    {
    }

    public void Dugme_Selektovano(int indeks)
    {
    }

    public void Deselektuj_Sve_Dugmice()
    {
    }

    /// <summary>
    /// Pamti dugme koje je kliknuto.
    /// </summary>
    /// <param name="dugme">Dugme koje je kliknuto.</param>
    void Klik_na_dole_na_dugme(Transform dugme)
    {
        transform_koji_se_animira = dugme;
    }

    void Kliknuto_Dugme(int indeks_dugmeta)
    {
        transform.parent.SendMessage("Kliknuto_dugme", indeks_dugmeta);
    }

    void Kliknuto_OK()
    {

    }

    void Kliknuto_Back()
    {

    }

    void OnEnable()
    {
        // Resets the slider on every enable, so the menu always reopens at its first position and
        // not where it was left.
        Setuj_Vrednosti(30);
    }

    void Setuj_Vrednosti(int broj_elemenata)
    {
        // One step over the range 0 to 2 gives three rest positions: 0, 1 and 2.
        korak = 1f;
        levo_kraj = 0f;
        desno_kraj = 2f;

        objekat_koji_se_pomera.localPosition = new Vector3(objekat_koji_se_pomera.localPosition.x, levo_kraj, objekat_koji_se_pomera.localPosition.z); //uvek startuje od ovog normatiava

        // All three tracked positions start equal to the reset position, so a release before any
        // drag computes zero velocity from matching values.
        trenutna_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
        pocetna_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
        krajnja_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            RaycastHit hit;

            if (Physics.Raycast(ray, out hit))
            {
                // The extra last iteration checks the background collider, so a press between
                // buttons still grabs the slider. Only 3D physics colliders are hit by this
                // raycast.
                for (int i = 0; i < parent_od_dugmica.childCount + 1; i++) //+1 za background iza menija
                {
                    if (i < parent_od_dugmica.childCount)
                    {
                        if (hit.transform == parent_od_dugmica.GetChild(i))
                        {
                            // A press while bool_prst_gore is set stops the coasting and grabs the
                            // slider. In that case potencijalni_klik keeps whatever value it had
                            // from the previous gesture.
                            if (!bool_prst_gore)
                            {
                                potencijalni_klik = true;
                                Prst_Dole_Na_Dugme(i);
                            }
                            bool_prst_dole = true;
                            bool_prst_gore = false;

                            // The press point in world units is the reference for all later drag
                            // offsets. The object's position at the press is the base the offset
                            // is added to.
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
        else if (Input.GetMouseButtonUp(0))
        {
            Prst_Gore_Dugme();

            if (pustena_animacija_dugmeta)
            {
                // Rewinds "Bounce3" to time 0 before playing, so a repeated release restarts the
                // bounce instead of continuing it.
                transform_koji_se_animira.GetComponent<Animation>()["Bounce3"].time = 0;
                transform_koji_se_animira.GetComponent<Animation>().Play("Bounce3");
                pustena_animacija_dugmeta = false;
            }

            // Still a click on release: the button under the pointer now is the one reported, so a
            // press on one button and a release on another within the click threshold reports the
            // second. A release over the background reports nothing.
            if (bool_prst_dole && potencijalni_klik)
            {
                bool_prst_dole = false;
                bool_prst_gore = true;

                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;

                if (Physics.Raycast(ray, out hit))
                {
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
                // Velocity is the gap between the drag target and the lagging object, scaled per
                // second. Example: target 1.3, object 1.2, deltaTime 0.02 gives 0.05 × 0.1 / 0.02
                // = 0.25. Positive means the drag was moving toward higher y.
                brzina_kretanja = 0.05f * (trenutna_pozicija_objekta_koji_se_pomera.y - objekat_koji_se_pomera.localPosition.y) / Time.deltaTime;

                bool_prst_dole = false;
                bool_prst_gore = true;

                //ograniči granice da ne može da ide dalje od prve ćelije i poslednje ćelije
                if (objekat_koji_se_pomera.localPosition.y < levo_kraj)
                {
                    // Released past an end: the rest target becomes that end, and a small velocity
                    // of 0.1 (−0.1 at the top) points back inside.
                    krajnja_pozicija_objekta_koji_se_pomera.y = levo_kraj;
                    brzina_kretanja = 0.1f;
                }
                else if (objekat_koji_se_pomera.localPosition.y > desno_kraj)
                {
                    krajnja_pozicija_objekta_koji_se_pomera.y = desno_kraj;
                    brzina_kretanja = -0.1f;
                }
                else
                    krajnja_pozicija_objekta_koji_se_pomera.y = objekat_koji_se_pomera.localPosition.y + brzina_kretanja;

                // A positive velocity stores false and a negative one stores true, which matters
                // later only when velocity is exactly zero.
                if (brzina_kretanja > 0) //da sačuva da je u odnosu na prethodni put išao u desno usled skretanja slajdom
                    prethodno_isao_na_desno = false;
                else if (brzina_kretanja < 0) //da sačuva da je u odnosu na prethodni put išao u levo usled skretanja slajdom
                    prethodno_isao_na_desno = true;
            }
        }
        else if (bool_prst_dole)
        {
            trenutna_pozicija_misa = Camera.main.ScreenToWorldPoint(Input.mousePosition); //trenutna pozicija miša koja se menja pri povlacenju

            razlika_po_x = trenutna_pozicija_misa.x - pocetna_pozicija_misa.x;
            razlika_po_y = trenutna_pozicija_misa.y - pocetna_pozicija_misa.y;

            //ispitaj u okvirima da li je namera klik ili slider
            if (potencijalni_klik)
            {
                // Any axis moving more than 0.3 world units from the press turns the gesture into
                // a drag for good. After that, the release cannot report a click.
                if (razlika_po_x > granica_za_klik || razlika_po_x < -granica_za_klik || razlika_po_y > granica_za_klik || razlika_po_y < -granica_za_klik)
                {
                    potencijalni_klik = false;
                    Prst_Gore_Dugme();
                }
            }

            if (!potencijalni_klik)
            {
                // Only the y offset moves the slider; the x offset only counts toward the click
                // threshold.
                trenutna_pozicija_objekta_koji_se_pomera.y = razlika_po_y + pocetna_pozicija_objekta_koji_se_pomera.y;

                //da se ne bi previse skrolovalo
                if (trenutna_pozicija_objekta_koji_se_pomera.y < levo_kraj - 1.25f)
                {
                    trenutna_pozicija_objekta_koji_se_pomera.y = levo_kraj - 1f;
                }
                if (trenutna_pozicija_objekta_koji_se_pomera.y > desno_kraj + 1.25f)
                {
                    trenutna_pozicija_objekta_koji_se_pomera.y = desno_kraj + 1f;
                }

                // Moves a fifth of the remaining distance each frame, so the object trails the
                // pointer, and the trailing gap is what the release velocity measures.
                objekat_koji_se_pomera.localPosition = Vector3.Lerp(objekat_koji_se_pomera.localPosition, trenutna_pozicija_objekta_koji_se_pomera, 0.2f);
            }
        }
        else if (bool_prst_gore)
        {
            // Velocity loses a tenth of its value each frame, and the object covers 0.17 of the
            // gap to the rest target. Both rates are per frame.
            brzina_kretanja = Mathf.Lerp(brzina_kretanja, 0, 0.1f);
            objekat_koji_se_pomera.localPosition = Vector3.Lerp(objekat_koji_se_pomera.localPosition, krajnja_pozicija_objekta_koji_se_pomera, 0.17f);
            #region skretanje brzinom belonges here  bool_prst_gore
            // Snapping runs once per release, guarded by prosao_kroz_petlju. It needs a velocity
            // below 2 and a rest target strictly inside the range.
            if (Mathf.Abs(brzina_kretanja) < granicna_brzina && !prosao_kroz_petlju && krajnja_pozicija_objekta_koji_se_pomera.y > levo_kraj && krajnja_pozicija_objekta_koji_se_pomera.y < desno_kraj)
            {
                if (Mathf.Abs(brzina_kretanja) > 0.2f)
                {
                    int i = 0;
                    if (brzina_kretanja > 0)
                    {
                        // Finds the first step at or above the target. Example: 1.45 with velocity
                        // 0.225 tests 0, 1, 2 and stops at i = 2, so the target becomes 2.
                        for (; krajnja_pozicija_objekta_koji_se_pomera.y > (levo_kraj + (i * korak)); i++)
                        {
                        }
                        krajnja_pozicija_objekta_koji_se_pomera.y = (i * korak) + levo_kraj;
                        prosao_kroz_petlju = true;
                    }
                    else if (brzina_kretanja < 0)
                    {
                        // Counts down from desno_kraj to the first step at or below the target.
                        // Example: 0.4 tests 2, 1, 0 and becomes 0.
                        for (; krajnja_pozicija_objekta_koji_se_pomera.y < (desno_kraj - (i * korak)); i++)
                        {

                        }

                        krajnja_pozicija_objekta_koji_se_pomera.y = desno_kraj - (i * korak);
                        prosao_kroz_petlju = true;
                    }
                }
                else
                {
                    int i = 0;
                    // A stopped slider uses the direction stored at release to choose a side.
                    // Velocity is set to ±1.5 so the object keeps settling rather than stopping at
                    // once.
                    if (brzina_kretanja > 0 || (brzina_kretanja == 0 && !prethodno_isao_na_desno))
                    {
                        brzina_kretanja = 1.5f;
                        for (; krajnja_pozicija_objekta_koji_se_pomera.y > (levo_kraj + (i * korak)); i++)
                        {
                        }
                        krajnja_pozicija_objekta_koji_se_pomera.y = (i * korak) + levo_kraj;
                        prosao_kroz_petlju = true;
                    }
                    else if (brzina_kretanja < 0 || (brzina_kretanja == 0 && prethodno_isao_na_desno))
                    {
                        brzina_kretanja = -1.5f;
                        for (; krajnja_pozicija_objekta_koji_se_pomera.y < (desno_kraj - (i * korak)); i++)
                        {

                        }

                        krajnja_pozicija_objekta_koji_se_pomera.y = desno_kraj - (i * korak);
                        prosao_kroz_petlju = true;
                    }
                }
            }
            #endregion
            else if (Mathf.Abs(brzina_kretanja) < 0.15f)
            {
                // Reached when snapping is skipped or already done and velocity is nearly spent.
                // An object past an end is retargeted to that end; otherwise coasting ends.
                if (objekat_koji_se_pomera.localPosition.y < levo_kraj - 0.001f)
                {
                    krajnja_pozicija_objekta_koji_se_pomera.y = levo_kraj;
                }
                else if (objekat_koji_se_pomera.localPosition.y > desno_kraj + 0.001f)
                {
                    krajnja_pozicija_objekta_koji_se_pomera.y = desno_kraj;
                }
                else
                {
                    brzina_kretanja = 0;
                    // Clearing this flag makes Update skip every branch until the next press. The
                    // position is then set exactly to the rest target, ending any remaining
                    // easing.
                    bool_prst_gore = false; //ovde da se iskljuci algoritam za stopiranje da ne bi bio uvek aktivan
                    if (objekat_koji_se_pomera.localPosition != krajnja_pozicija_objekta_koji_se_pomera)
                        objekat_koji_se_pomera.localPosition = krajnja_pozicija_objekta_koji_se_pomera;
                }
            }

            //ogranici i levu i desnu stranu da ne skrece previse
            if (objekat_koji_se_pomera.localPosition.y > desno_kraj + (2f))
            {
                // Hard limit: beyond 2 units past an end, the object is placed at that distance
                // and retargeted to the end. The x and z of that placement come from
                // trenutna_pozicija_objekta_koji_se_pomera.
                trenutna_pozicija_objekta_koji_se_pomera.y = desno_kraj + (2f);
                objekat_koji_se_pomera.localPosition = trenutna_pozicija_objekta_koji_se_pomera;

                krajnja_pozicija_objekta_koji_se_pomera.y = desno_kraj;
            }
            else if (objekat_koji_se_pomera.localPosition.y < levo_kraj - (2f))
            {
                trenutna_pozicija_objekta_koji_se_pomera.y = levo_kraj - (2f);
                objekat_koji_se_pomera.localPosition = trenutna_pozicija_objekta_koji_se_pomera;

                krajnja_pozicija_objekta_koji_se_pomera.y = levo_kraj;
            }

        }
    }
}
