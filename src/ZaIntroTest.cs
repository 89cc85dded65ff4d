/*
 * Runs an egg-hatching intro before the tutorial. Each tap on the egg reveals one crack from a
 * shuffled list, and the tap that reaches the last crack hides them all and shows a cracked egg.
 * One more tap starts Raspukni, which then activates Tutorial_main and hides this object. Skip
 * goes straight to Tutorial_main and sets skipovano, which Tutorial_main's Start reads to skip its
 * own steps.
 */
using UnityEngine;
using System.Collections;

public class ZaIntroTest : MonoBehaviour {
    public GameObject Ruka_za_ljuskanje;
    public GameObject splash;
    public Transform skip_dugme;
    public GameObject Tutorial_main;
    public GameObject[] pukotine;
    public GameObject osnovno_jajce;
    public GameObject partikli;
    public GameObject raspuknuto_jajce;
    public GameObject raspadnute_ljuske;
    /// <summary>
    /// Egg taps so far. It keeps counting past pukotine.Length + 1, so later taps change nothing.
    /// </summary>
    private int brojac;

    public Transform Jaje;

    /// <summary>
    /// The flags are written before Tutorial_main is activated, so its Start reads skipovano as 1.
    /// </summary>
    void Skip()
    {
    PlayerPrefs.SetInt("skipovano", 1);
    PlayerPrefs.SetInt("ZaIntro", 1);
        Ruka_za_ljuskanje.SetActive(false);
        Jaje.gameObject.SetActive(false);
        Tutorial_main.SetActive(true);
        partikli.SetActive(false);
        gameObject.SetActive(false);
        splash.SetActive(false);
    }
    
    private Transform temp_transform;

    /// <summary>
    /// Resets skipovano for this session and then hides the egg and this object. While this object
    /// stays inactive, its Update does not run.
    /// </summary>
    void Start () {
        PlayerPrefs.SetInt("skipovano", 0);
        kontrolaEkrana.izIgrica = false;
        Ruka_za_ljuskanje.SetActive(false);
        Jaje.gameObject.SetActive(false);
        Tutorial_main.SetActive(true);
        partikli.SetActive(false);
        gameObject.SetActive(false);
        splash.SetActive(false);
        ArrayTools.Shuffle(pukotine);
    }
   
    /// <summary>
    /// Worked example with 3 cracks: taps 1 to 3 show cracks 1 to 3. On tap 3 brojac reaches 3, so
    /// all cracks hide and the cracked egg appears. Tap 4 makes brojac 4 = Length + 1 and starts
    /// the burst.
    /// </summary>
    public void Ljuskaj_Jajce()
    {
        if (brojac < pukotine.Length)
        {
            Zvuci.mZvuci.Pusti_Zvuk_25();
            pukotine[brojac].SetActive(true);
        }
        
        brojac++;
       
        if (brojac == pukotine.Length)
        {
            for (int i = 0; i < pukotine.Length; i++)
            {
                pukotine[i].SetActive(false);
            }
            osnovno_jajce.SetActive(false);
            raspuknuto_jajce.SetActive(true);
        }
        else if (brojac == pukotine.Length+1)
        {
            partikli.SetActive(true);
            StartCoroutine(Raspukni());
        }
        
    }

    /// <summary>
    /// Takes about 4.3 s: the shells show after 0.3 s and the sound plays 0.5 s later. After 3.5 s
    /// more the intro is marked done, the birth event is logged and Tutorial_main takes over.
    /// </summary>
    IEnumerator Raspukni()
    {
        
        Ruka_za_ljuskanje.SetActive(false);
        yield return new WaitForSeconds(0.3f);
        raspuknuto_jajce.SetActive(false);
        raspadnute_ljuske.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        Zvuci.mZvuci.Pusti_Zvuk_26();
        yield return new WaitForSeconds(3.5f);
        PlayerPrefs.SetInt("ZaIntro", 1);
        Komunikacija.Sistem.Eventi("Tutorial_korak 1_Rodjenje_GU_a");
        partikli.SetActive(false);
        Jaje.gameObject.SetActive(false);
        Tutorial_main.SetActive(true);
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Uses the same press-and-release tap test as Tutorial_main, tracking only the egg and the
    /// skip button.
    /// </summary>
    void Update () {
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.transform == Jaje)
                {
                    temp_transform = hit.transform;
                }
                if (hit.transform == skip_dugme)
                {
                    temp_transform = hit.transform;
                }
            }
        }
        else if (Input.GetMouseButtonUp(0))
        {
            Ray ray2 = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit2;
            if (Physics.Raycast(ray2, out hit2))
            {
                if (hit2.transform == temp_transform)
                {
                    if (hit2.transform == Jaje)
                    {
                        Ljuskaj_Jajce();
                    }
                    if (hit2.transform == skip_dugme)
                    {
                        Zvuci.mZvuci.Pusti_Zvuk_8();
                        Komunikacija.Sistem.Eventi("Skip_Tutorial");
                        Skip();
                    }
                }
            }
        }
    }
}
