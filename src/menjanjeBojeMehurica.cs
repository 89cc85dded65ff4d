/*
 * Declares a MonoBehaviour whose Awake method has an empty body.
 */
using UnityEngine;

public class menjanjeBojeMehurica : MonoBehaviour {

	void Awake () {
	
	}
}
