/*
 * Puts this renderer on the "IspredDijaloga" sorting layer, order 100, when enabled.
 */
using UnityEngine;

public class IspredText_3 : MonoBehaviour {

	void OnEnable () {
		GetComponent<Renderer>().sortingLayerName = "IspredDijaloga";
		GetComponent<Renderer>().sortingOrder = 100;
	}
}
