/*
 * On each left-button release, a ray is cast from the main camera through the cursor, and if it
 * hits one of the listed button transforms, that button's sprite colour is copied onto the
 * background renderer.
 */
using UnityEngine;

public class Temp_promeni_boju_pozadine : MonoBehaviour {

    public SpriteRenderer pozadina;
    public Transform[] dugmici;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetMouseButtonUp(0))
        {

            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                for (int i = 0; i < dugmici.Length; i++)
                {
                    if (hit.transform == dugmici[i])
                    {
                        pozadina.color = dugmici[i].GetComponent<SpriteRenderer>().color;
                    }
                }
            }
        }
	}
}
