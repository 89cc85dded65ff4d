using UnityEngine;

public class myScroller : MonoBehaviour {

	public float scrollSpeed;
	public float titleSize;
	
	private Vector3 startPosition;

	// Use this for initialization
	void Start () {	
		
	}
	
	
	// Update is called once per frame
	void Update () {

		// Follows the camera horizontally, then offsets left by a wrapped amount so the background
		// scrolls endlessly.
		startPosition = new Vector3(Camera.main.transform.position.x, transform.position.y, transform.position.z);
		// Offset cycles from 0 up to titleSize and jumps back, so the art must tile seamlessly at
		// that width.
		float newPosition = Mathf.Repeat(Time.time * scrollSpeed, titleSize);
		transform.position = startPosition + Vector3.left * newPosition;
		
	}
}
