/*
 * Pauses the game when this object is tapped. The press must raycast onto this object's own
 * transform, and the release must hit it again. Only then is the time scale set to 0 and the pause
 * screen shown.
 */
using UnityEngine;

public class PauzaSpikes : MonoBehaviour {

	Transform temp_transform;
	
	public GameObject pauza_ekran;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	void Update () {
		if (Input.GetMouseButtonDown(0)) {
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit)) {
				if (hit.transform == transform) {
					temp_transform = transform;
				}
			}
		} else if (Input.GetMouseButtonUp(0)) {
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit)) {
				if ((hit.transform == temp_transform) && (hit.transform == transform)) {
					Time.timeScale = 0;
					pauza_ekran.SetActive(true);
				}
			}
			// Cleared on every release, so an earlier press cannot count toward a later release.
			temp_transform = null;
		}
	}
}
