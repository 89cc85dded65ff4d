/*
 * Adds one to the "odigrana_partija" counter in PlayerPrefs each time this component starts.
 */
using UnityEngine;

public class Brojac_Miini_Games : MonoBehaviour {

	// Use this for initialization
	void Start () {
		int pom = PlayerPrefs.GetInt("odigrana_partija", 0);
		pom = pom + 1;
		PlayerPrefs.SetInt("odigrana_partija", pom);
	}
}
