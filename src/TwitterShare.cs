using UnityEngine;

/// <summary>
/// Empty MonoBehaviour; Twitter sharing goes through Komunikacija.Tvitni and Share_Photo_Twit.
/// </summary>
public class TwitterShare : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
