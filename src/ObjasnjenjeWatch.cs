/*
 * Steps through a tutorial on each tap release: Sredina, then Desno, Levo and Tap are shown one at
 * a time. The fourth release hides Tap, enables Kontrola, stores tutWatch and disables this
 * object.
 */
using UnityEngine;

public class ObjasnjenjeWatch : MonoBehaviour {

	public GameObject Levo,Desno,Sredina,Kontrola,Tap;

	private int stanje;

	// Use this for initialization
	void Start () {

		PlayerPrefs.DeleteKey("tutWatch");
		
		// Also sets scene-wide physics gravity to 20 units downward.
		Physics.gravity=new Vector3(0,-20,0);

		if (PlayerPrefs.HasKey("tutWatch")) {

			Sredina.SetActive(false);
			Tap.SetActive(true);
			stanje=3;

		}
	
		
	}
	
	// Update is called once per frame
	void Update () {
	
	if (Input.GetMouseButtonUp(0)) {

			if (stanje==0) {

			Sredina.SetActive(false);
			Desno.SetActive(true);

			}

			else if (stanje==1) {

			Desno.SetActive(false);
			Levo.SetActive(true);

			}

			else if (stanje==2) {

			Levo.SetActive(false);
			Tap.SetActive(true);

			}

			else if (stanje==3) {

			Tap.SetActive(false);
			Kontrola.SetActive(true);
			gameObject.SetActive(false);

			PlayerPrefs.SetString("tutWatch","aa");
			}

			stanje++;

		}

		
	}

}
