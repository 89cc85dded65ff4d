/*
 * Sends "UpaliloSeDugme" to the KamcordSkripta object whenever this button is enabled.
 */
using UnityEngine;

public class KamcordIconDugme : MonoBehaviour {

	public GameObject KamcordSkripta;

	void OnEnable () {
		KamcordSkripta.SendMessage ("UpaliloSeDugme");
	}

	void Update () {
		
	}
}
