/*
 * Dismisses the tutorial when pozadina is tapped. A press that raycasts onto pozadina records it,
 * and a release that hits it again sends Pocetak to SveWolfAndEggs and deactivates this object.
 * The press also stores pozadina as the transform whose Bounce3 animation is replayed on release
 * when pustena_animacija_dugmeta is set.
 */
using UnityEngine;

public class TutorialWolfAndEggs : MonoBehaviour {

	public Transform pozadina;
	
	public GameObject SveWolfAndEggs;
	
	Transform temp_transform;
	
	// Use this for initialization
	void Start () {
	
	}
	
	void Klik_na_dole_na_dugme(Transform dugme) {
		transform_koji_se_animira = dugme;
	}
	
	Transform transform_koji_se_animira;
	bool pustena_animacija_dugmeta = false;
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0)) {
			// Reset on each press, so a release only counts after a press that hit pozadina.
			temp_transform = null;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit)) {
				if (hit.transform == pozadina) {
					Klik_na_dole_na_dugme(pozadina);
					temp_transform = pozadina;
				}
			}
		} else if (Input.GetMouseButtonUp(0)) {
			
			if (pustena_animacija_dugmeta) {
				// Rewinds Bounce3 to its start before playing, so the bounce restarts from the
				// beginning.
				transform_koji_se_animira.GetComponent<Animation>()["Bounce3"].time = 0;
				transform_koji_se_animira.GetComponent<Animation>().Play("Bounce3");
				pustena_animacija_dugmeta = false;
			}
			
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit)) {
				if ((hit.transform == temp_transform) && (hit.transform == pozadina)) {
					SveWolfAndEggs.SendMessage("Pocetak");
					this.gameObject.SetActive(false);
				}
			}
		}
	}
}
