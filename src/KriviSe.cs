/*
 * Tilts this object by three times its parent's vertical speed, clamped to ±45 degrees.
 */
using UnityEngine;

public class KriviSe : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	void FixedUpdate () {
		float rotation = Mathf.Clamp(transform.parent.GetComponent <Rigidbody>().velocity.y * 3, -45f, 45f);
		transform.rotation = Quaternion.Euler(0f, 0f, rotation);
	}
}
