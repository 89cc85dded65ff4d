/*
 * Lets the player edit a character name through the touch keyboard and stores it in PlayerPrefs
 * under "ime_karaktera_". OnEnable loads the name and picks the length limit from the layout
 * variant. Tapping this object's collider opens the keyboard or, if it is already open, closes it.
 * While the keyboard is open, Update polls its text every 0.1 s of real time and accepts text
 * below the limit into the TextMesh and PlayerPrefs. Empty text puts back the last accepted name
 * and shows the cursor.
 */
using UnityEngine;

public class Upis_Imena_2 : MonoBehaviour {

    TouchScreenKeyboard keyboard;

    public TextMesh ime_karaktera_tekst;

    string pom = string.Empty;
    string ime_kar = string.Empty;
    public GameObject Kursor;
    Transform temp_transform;

    /// <summary>
    /// The limit is exclusive: with 10, names of up to 9 characters are accepted.
    /// </summary>
    int max_duzina = 10;

    string temp = string.Empty;

    /// <summary>
    /// Real-time stamp of the last keyboard poll; it advances only while the keyboard is open.
    /// </summary>
    float Vreme = 0;

    void Start()
    {
    }

    void OnDisable()
    {
        // keyboard stays null until the first tap, hence the check.
        if(keyboard != null && keyboard.active)
        {
            UgasiTastaturu();
        }
    }

    void Kliknuto_dugme()
    {
        Kursor.SetActive(true);
        Debug.Log("sklanja input");
        // Hides the text field the platform would show above the touch keyboard.
        TouchScreenKeyboard.hideInput = true;
        Debug.Log("aktivira keyboard");
        keyboard = TouchScreenKeyboard.Open(pom, TouchScreenKeyboardType.Default);

        // Forces the keyboard active if Open returned it inactive.
        if(keyboard.active == false)
        {
            Debug.Log("aktivira keyboardddddddddddd");
            keyboard.active = true;
        }
    }

    void OnEnable()
    {
        // Falls back to "Princess" when no name has been saved yet.
        ime_kar = PlayerPrefs.GetString("ime_karaktera_", "Princess");
        ime_karaktera_tekst.text = ime_kar;

        // Variants outside 1 to 5 keep the previous limit, initially 10.
        if(Podesavanja.varijanta_aspect_ratia == 1)
        {
            max_duzina = 10;
        }

        if(Podesavanja.varijanta_aspect_ratia == 2)
        {
            max_duzina = 10;
        }

        if(Podesavanja.varijanta_aspect_ratia == 3)
        {
            max_duzina = 11;
        }

        if(Podesavanja.varijanta_aspect_ratia == 4)
        {
            max_duzina = 11;
        }

        if(Podesavanja.varijanta_aspect_ratia == 5)
        {
            max_duzina = 13;
        }
    }

    public void UgasiTastaturu()
    {
        Kursor.SetActive(false);
        keyboard.active = false;
    }

    void Update ()
    {
        // realtimeSinceStartup keeps the 0.1 s throttle running even when timeScale is zero.
        if(Time.realtimeSinceStartup - Vreme > 0.1f)
        { 
            if(keyboard != null && keyboard.active)
            { 
                Vreme = Time.realtimeSinceStartup;

                // Nesto je uneseno

                if(keyboard.text.Length > 0)
                {
                    Kursor.SetActive(false);

                    // For example, with a limit of 10, "Aurora" (6) is shown and saved, while a
                    // 10-character text is ignored and the earlier name stays visible.
                    if(keyboard.text.Length < max_duzina)
                    {
                        // Also the name an empty keyboard shows again, so reopening keeps it.
                        ime_kar = temp = keyboard.text;

                        ime_karaktera_tekst.text = temp;
                        PlayerPrefs.SetString("ime_karaktera_", ime_karaktera_tekst.text);  // sacuvava ime karaktera  
                    }
                }
                else if(keyboard.text.Length == 0)
                {
                    Kursor.SetActive(true);
                    // Saves the name still on display before restoring it.
                    PlayerPrefs.SetString("ime_karaktera_", ime_karaktera_tekst.text);
                    Debug.Log("else if(keyboard.text.Length == 0)");

                    // Restores the last accepted name.
                    temp = ime_kar;

                    ime_karaktera_tekst.text = temp;
                }
            }
        }


        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if(keyboard != null && keyboard.active)
            {
                UgasiTastaturu();
            }
        }

        if (Input.GetMouseButtonDown (0)) // prvi dodir
        {
            // The press records this object only if the ray hits it.
            temp_transform = null;

            Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);

            RaycastHit hit;
            if (Physics.Raycast (ray, out hit))
            {
                if(hit.transform == transform)
                {
                    temp_transform = transform;
                }
            }
        }
        else  // digao prst sa ekrana
        {
            if( Input.GetMouseButtonUp(0)) {

                Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);

                RaycastHit hit;
                if (Physics.Raycast (ray, out hit))
                {
                    // The toggle fires only when the press and the release both hit this object's
                    // collider. A press elsewhere leaves temp_transform null, which no hit
                    // matches.
                    if( hit.transform == temp_transform )
                    {
                        if(hit.transform == transform) 
                        {
                            if(keyboard != null && keyboard.active)
                            {
                                UgasiTastaturu();
                            }
                            else
                            {
                                Kliknuto_dugme();
                            }
                        }
                    }
                }
            }
        }
    }
}
