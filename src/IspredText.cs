/*
 * Moves this renderer onto the "TextMeni" sorting layer whenever it is enabled.
 */
using UnityEngine;

public class IspredText : MonoBehaviour {

	void OnEnable () {
		GetComponent<Renderer>().sortingLayerName = "TextMeni";
	}
}
