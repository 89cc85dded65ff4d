/*
 * On enable, hides every title background and shows the one at Podesavanja.varijanta_aspect_ratia
 * minus one, so that value must be 1 to array length.
 */
using UnityEngine;

public class ZaPozadinaTitle : MonoBehaviour {

	
	public GameObject[] niz_pozadina_title;

	void OnEnable () {

        Deaktiviraj_Sve();

        niz_pozadina_title[Podesavanja.varijanta_aspect_ratia-1].SetActive(true);

    }

    void Deaktiviraj_Sve()
    {
        for (var i = 0; i < niz_pozadina_title.Length; i++)
        {
            niz_pozadina_title[i].SetActive(false);

        }
    }
	

	// Update is called once per frame
	void Update () {
	
	}
}
