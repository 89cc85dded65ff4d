/*
 * Loads scene index 2 when a click release lands on the object named xDugme, which is found by a
 * 30-unit raycast.
 */
using UnityEngine;

public class xDugme : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonUp (0)) {
			string RTag = RaycastFunct (Input.mousePosition);
			if (RTag == "xDugme") {
				Application.LoadLevel (2);
			}
		}
	}
	string RaycastFunct(Vector3  tach){
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay (tach+ Vector3.forward*4.71f);
		if(Physics.Raycast(ray, out hit,30))
		{
			return hit.transform.name;
		}
		return string.Empty ;
	}
}
