/*
 * On wake, sets this object's x to the world x of HudKamera's screen point (0, 0), keeping its y
 * and z.
 */
using UnityEngine;

public class LevoNew : MonoBehaviour {

	public Camera HudKamera;

	void Awake () {
	
	transform.position=new Vector3(HudKamera.ScreenToWorldPoint(new Vector3(0,0)).x,transform.position.y,transform.position.z);

	}
	
}
