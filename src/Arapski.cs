using UnityEngine;

public class Arapski : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// Fixes the text only once, at Start. Text set later is not reshaped.
		GetComponent<TextMesh> ().text = ArabicSupport.ArabicFixer.Fix (gameObject.GetComponent<TextMesh> ().text);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
