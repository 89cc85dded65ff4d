using UnityEngine;

public class ZalepiDole : MonoBehaviour {

	public Camera GlavnaKameran; // tj tacno pravo od(preko) levog ugla ekrana

	void Start () 
	{
		// Puts the object at the world y of the bottom edge of the screen.
		transform.position = new Vector3(transform.position.x, GlavnaKameran.ScreenToWorldPoint(new Vector3((Screen.width/2), 0, 0)).y, transform.position.z);



	}



}
