using UnityEngine;

public class kontrolaEkrana : MonoBehaviour {

	/// <summary>
	/// Static flag shared across scenes; nothing here reads or writes it.
	/// </summary>
	public static bool izIgrica=false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
