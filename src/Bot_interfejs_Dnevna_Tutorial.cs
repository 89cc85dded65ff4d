/*
 * Turns taps on the tutorial day room's bottom bar into actions. A tap counts only when the press
 * and the release both raycast onto the same button: the press stores that button in
 * temp_transform, and the release acts only if it hits that transform again. The mini-games button
 * asks Top_interfejs to open full screen 3 unless the static tired flag is set. The piano button
 * shows the klavir object.
 */
using UnityEngine;

public class Bot_interfejs_Dnevna_Tutorial : MonoBehaviour
{
    public Transform Top_interfejs;
    public Transform dugme_klavir;
    public Transform dugme_mini_games;
    
    public GameObject klavir;

    /// <summary>
    /// Button hit by the last press, or null. It is cleared at every press, so a release after
    /// pressing empty space or another collider does nothing.
    /// </summary>
    private Transform temp_transform;
    private Transform transform_koji_se_animira;

    private bool pustena_animacija_dugmeta;

    /// <summary>
    /// Each enable puts the panel back in its place and hides the piano, so the piano starts closed
    /// on every visit.
    /// </summary>
    void OnEnable()
    {
        transform.localPosition = new Vector3(0, 0, -1);
        klavir.SetActive(false);
    }

    void Klik_na_dole_na_dugme(Transform dugme)
    {
        transform_koji_se_animira = dugme;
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
                if (raycast_hit.transform == dugme_mini_games)
                {
                    temp_transform = dugme_mini_games;
                    Klik_na_dole_na_dugme(dugme_mini_games);
                }
                else if (raycast_hit.transform == dugme_klavir)
                {
                    temp_transform = dugme_klavir;
                    Klik_na_dole_na_dugme(dugme_klavir);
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
                    if (raycast_hit.transform == dugme_mini_games)
                    {
                        // Read at release time. When tired, the tap only writes a log line and
                        // nothing opens.
                        if (EnergyKontroler_Tutorial.umoranJe)
                        {
                            Debug.Log("izadje dijalog Too tired to play, drink an energy potion or go to sleep");
                        }
                        else
                        {
                            Top_interfejs.SendMessage("Aktiviraj_Full_Screen", 3);
                        }
                    }
                    else if (raycast_hit.transform == dugme_klavir)
                    {
                        klavir.SetActive(true);
                    }
                }
            }
        }
    }
}
