/*
 * Makes a tappable object cancel out its great-grandparent's scale and sit at a random x. A tap
 * that hits it swaps its first child for its second and clears a saved flag chosen by
 * indeks_govneta. It then plays a sound and hides the object after half a second.
 */
using UnityEngine;
using System.Collections;

public class Skripta_Govno : MonoBehaviour 
{


    public int indeks_govneta = 1;
	// Use this for initialization
	void Start ()
    {
        Vector3 vct = transform.parent.parent.parent.localScale;

        // Inverting the great-grandparent's scale keeps the on-screen size steady. For example, a
        // parent scale of 2 gives 0.5 here.
        transform.localScale = new Vector3(1 / vct.x, 1 / vct.y, 1 / vct.z);

        // Only x is randomized, between -2 and 1. y and z stay as placed.
        transform.position = new Vector3(Random.Range(-2f, 1f), transform.position.y, transform.position.z);
        transform.GetChild(1).gameObject.SetActive(false);
        transform.GetChild(0).gameObject.SetActive(true);

        
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                // Only the first collider the ray hits counts, so another collider in front of
                // this object takes the tap.
                if (hit.transform == transform)
                {
                    transform.GetChild(1).gameObject.SetActive(true);
                    transform.GetChild(0).gameObject.SetActive(false);
                    StartCoroutine(Cekaj());
                }
            }
        }
	}
    IEnumerator Cekaj()
    {
        // Only indices 1 and 2 clear a saved flag. Any other value still plays the sound and hides
        // the object.
        if (indeks_govneta == 1)
        {
            PlayerPrefsX.SetBool("AktivnoGovno1", false);

        }
        if (indeks_govneta == 2)
        {
            PlayerPrefsX.SetBool("AktivnoGovno2", false);
        }
        Zvuci.mZvuci.Pusti_Zvuk_18();
        yield return new WaitForSeconds(0.5f);
        transform.GetChild(1).gameObject.SetActive(false);
        transform.GetChild(0).gameObject.SetActive(false);
        gameObject.SetActive(false);
    }
}
