/*
 * Activates the Ekrani screen at a string-given index and deactivates the rest, starting with
 * screen 1.
 */
using UnityEngine;

public class GlavnaSve : MonoBehaviour {

	public GameObject[] Ekrani;
	// Use this for initialization
	void Start () {
		UkljuciEkran("1");
	}
	
	public void UkljuciEkran(string pom) {
		int rez = int.Parse(pom);
		
		for (int i = 0; i < Ekrani.Length; i++) {
			// An index outside the array leaves every screen inactive.
			if (i == rez) {
				Ekrani[i].SetActive(true);
			} else {
				Ekrani[i].SetActive(false);
			}
		}
	}
}
