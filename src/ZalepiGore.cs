using UnityEngine;

public class ZalepiGore : MonoBehaviour {

	public Camera GlavnaKameran; // tj tacno pravo od(preko) levog ugla ekrana
	void Start () 
	{
		// Puts the object at the world y of the top edge of the screen.
		transform.position = new Vector3(transform.position.x, GlavnaKameran.ScreenToWorldPoint(new Vector3(0, Screen.height,0)).y, transform.position.z);
	}
}
