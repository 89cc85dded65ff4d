using UnityEngine;

public class kameraPomeraj : MonoBehaviour {
	
	public Transform igrac;
	Transform pom;
	// Use this for initialization
	void Start () {
		pom = transform;
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		// Eases 20% of the way toward the player each physics step, keeping the camera 1.5 units
		// ahead on x only.
		pom.position = Vector3.Lerp(transform.position, new Vector3(igrac.position.x + 1.5f, transform.position.y, transform.position.z), .2f);
	}
}
