/*
 * Empty component whose per-frame Update does nothing.
 */
using UnityEngine;

public class Prodavnica : MonoBehaviour {

	// Update is called once per frame
	void Update () {
	
	}
}
