using UnityEngine;

public class IzaSvegaPoz : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Needs a sorting layer named "IzaSvega" in the project settings.
		GetComponent<Renderer>().sortingLayerName = "IzaSvega";
	}
}
