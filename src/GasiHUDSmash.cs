/*
 * Hides hudPauza while this component is enabled and shows it again when it is disabled.
 */
using UnityEngine;

public class GasiHUDSmash : MonoBehaviour {
	public GameObject hudPauza;

	void OnEnable () {
		hudPauza.SetActive (false);
		}
	void OnDisable()
	{
		hudPauza.SetActive (true);
	}

}
