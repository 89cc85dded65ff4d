/*
 * Fades the camera background from boja[brojac] to boja[brojac1] over one second after each
 * PromeniBojuPozadine call, and raises the static menjanjebojePrepreka flag so obstacle colours
 * follow the same pair.
 */
using UnityEngine;

public class menjanjePozadineKamere : MonoBehaviour {

	public Color[] boja;
	public Camera kamera;
	public static int brojac=0;
	public static int brojac1=1;
	float t;
	public bool promeniBoju = false;
	public static bool menjanjebojePrepreka=false;
	private float duration = 1; 

	// Use this for initialization
	void OnEnable () {

		brojac = 0;
		brojac1 = 1;
	
	}



	// Update is called once per frame
	void Update () {

		if (promeniBoju==true) {
	
			kamera.backgroundColor = Color.Lerp(boja[brojac], boja[brojac1], t);

			if (t<1) {

				t += Time.deltaTime /duration;
			
			} 

			else {

				promeniBoju=false;
				t =0;

			}

				}
	}



	public void PromeniBojuPozadine(int poruka) {

		promeniBoju = true;
		menjanjebojePrepreka = true;
		brojac++;
		brojac1 ++;




	

		// The indices wrap so that brojac runs 0 to 23 and brojac1 runs 1 to 24, which needs at
		// least 25 colours.
		if (brojac==24) {

			brojac = 0;

		}
		if (brojac1 ==25) {
			
			brojac1 = 1 ;
			
		}

	}


}
