/*
 * Puts this renderer on the "Dijalozi" sorting layer, order 100, when enabled.
 */
using UnityEngine;

public class IspredText_2 : MonoBehaviour {
	
	void OnEnable () {
		GetComponent<Renderer>().sortingLayerName = "Dijalozi";
		GetComponent<Renderer>().sortingOrder = 100;
	}
}
