/*
 * On Awake, loads the sound_on, notifications_on and widget_on flags from PlayerPrefs, writing
 * defaults when a key is missing. It then sorts the screen's height-to-width ratio into one of
 * five variants. Finally it stores the camera's world-space screen corners in static fields.
 */
using UnityEngine;

public class Podesavanja : MonoBehaviour {
    public static bool telefon = false; // Ovdje cemo provjeravati na kojem uredjaju se cita

    public static int varijanta_aspect_ratia = 1;

    //Koordinate ovih ekrana
    public static Vector3 Donje_Levo_Cose = new Vector3(0, 0, 0);
    public static Vector3 Gornje_Desno_Cose = new Vector3(0, 0, 0);
    public static Vector3 Gornje_Levo_Cose = new Vector3(0, 0, 0);
    public static Vector3 Donje_Desno_Cose = new Vector3(0, 0, 0);

    public static bool sound_on = true;
    public static bool notifications_on = true;
    public static bool widget_on = false;

    void Awake()
    {
        Application.targetFrameRate = 300;
        // A missing key is written with its default so later reads find it: sound and
        // notifications default to on, and the widget to off.
        if (!PlayerPrefs.HasKey("sound_on"))
        {
            PlayerPrefs.SetInt ( "sound_on", 1);
            sound_on = true;
        }
        else
        {
            if (PlayerPrefs.GetInt ( "sound_on", 1) == 1) {
                sound_on= true;
            } else {
                sound_on= false;
            }
        }
        if (!PlayerPrefs.HasKey("notifications_on"))
        {
            PlayerPrefs.SetInt (  "notifications_on", 1);
            notifications_on = true;
        }
        else
        {
            if (PlayerPrefs.GetInt ( "notifications_on", 1) == 1) {
                notifications_on = true;
            } else {
                notifications_on = false;
            }
        }
        if (!PlayerPrefs.HasKey("widget_on"))
        {
            PlayerPrefs.SetInt (  "widget_on", 0);
            widget_on = false;
        }
        else
        {
            if (PlayerPrefs.GetInt ( "widget_on", 1) == 1) {
                widget_on = true;
            } else {
                widget_on = false;
            }
        }

        // Uvijek cemo primjenjivat za telefon
        telefon = true;

        //Posto inicijalno nema importa koji od dva ekrana uzimamo za racunanje aspect ration-a, dovoljno je da uzmemo bilo koji
        int sirina = Screen.width;
        int visina  = Screen.height;
        // Ratio is height over width. A 1080x1920 portrait screen gives 1.78 and variant 1,
        // 1080x1800 gives 1.67 and variant 2, and 1536x2048 gives 1.33 and variant 5. Any
        // landscape screen falls below 1 and also gets variant 5.
        float odnos = (float) visina / (float) sirina;

        //Heuristicka provjera
        if (odnos > 1.71f)
        {
            varijanta_aspect_ratia = 1;
        }
        else if (odnos > 1.61f)
        {
            varijanta_aspect_ratia = 2;
        }
        else if (odnos > 1.51f)
        {
            varijanta_aspect_ratia = 3;
        }
        else if (odnos > 1.41f)
        {
            varijanta_aspect_ratia = 4;
        }
        else
        {
            varijanta_aspect_ratia = 5;
        } // To je to, dobijamo koji je aspect ratio i cuvamo tu varijablu za cijelo vrijeme

        //Dobavljamo koordinate 
        Vector3 Donje_Levo = new Vector3(0f, 0f, 0f);
        Vector3 Gornje_Desno = new Vector3(Screen.width, Screen.height, 0f);
        // The screen point has z 0, so the points lie at the camera's depth; for an orthographic
        // camera, x and y are the visible edges.
        Donje_Levo_Cose = Camera.main.ScreenToWorldPoint (Donje_Levo);
        Gornje_Desno_Cose = Camera.main.ScreenToWorldPoint (Gornje_Desno);
        // The two remaining corners take x from one measured corner and y from the other, and
        // their z stays 0.
        Gornje_Levo_Cose.x = Donje_Levo_Cose.x;
        Gornje_Levo_Cose.y = Gornje_Desno_Cose.y;
        Donje_Desno_Cose.x = Gornje_Desno_Cose.x;
        Donje_Desno_Cose.y = Donje_Levo_Cose.y;
    }
}
