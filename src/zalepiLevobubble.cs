/*
 * At Start, moves this object horizontally to the camera's left screen edge, keeping its y and z.
 */
using UnityEngine;

public class zalepiLevobubble : MonoBehaviour {
public Camera GlavnaKamera;
	// Use this for initialization
	void Start () {

		transform.position=new Vector3(GlavnaKamera.ScreenToWorldPoint(new Vector3(0,0)).x,
		                               transform.position.y,transform.position.z);

	}
}
