/*
 * On each enable, plays one of the clips VockaNaDole0 to VockaNaDole4 at random.
 */
using UnityEngine;

public class VockaAktivirana : MonoBehaviour {

	void OnEnable () {
		GetComponent<Animation> ().Play ("VockaNaDole"+Random.Range(0,5));
	}
}
