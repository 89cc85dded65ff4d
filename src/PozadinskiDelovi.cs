/*
 * When this object leaves the view while enabled and lies below the main camera, it asks its
 * parent to run IdiGore. The disable flag follows OnEnable and OnDisable, and DontRequireReceiver
 * lets a parent without IdiGore ignore the message.
 */
using UnityEngine;

public class PozadinskiDelovi : MonoBehaviour {
	
	private bool disable=false;
	private Transform myCamera;

	void Start () {

		myCamera=Camera.main.transform;
	
	}
	
	void OnDisable() {
	
		disable=true;
	
	}
	
	void OnEnable() {
	
		disable=false;
	
	}
	
	void OnBecameInvisible() {
		
		if (!disable) {
			
			if (transform.position.y<myCamera.position.y) {
				
				transform.parent.SendMessage("IdiGore",SendMessageOptions.DontRequireReceiver);
			}
			
			
			
		}
		
	}
}
