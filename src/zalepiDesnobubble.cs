/*
 * At Start, moves this object horizontally to the camera's right screen edge, keeping its y and z.
 */
using UnityEngine;

public class zalepiDesnobubble : MonoBehaviour {

public Camera GlavnaKameran;

	void Start () {
		transform.position = new Vector3(GlavnaKameran.ScreenToWorldPoint(new Vector3(Screen.width, 0)).x,
		                                 transform.position.y, transform.position.z);
		
	}
}
