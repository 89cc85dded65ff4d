using UnityEngine;
using ArabicSupport;

/// <summary>
/// Explanation page that closes on any tap release.
/// </summary>
public class ObjashnjenjeMaster : MonoBehaviour {
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonUp(0)){
			gameObject.SetActive(false);
		}
	}
}
