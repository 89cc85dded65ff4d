/*
 * Handles menu input. Escape sets kontrolaEkrana.izIgrica and shows the loading screen. A click on
 * Stats or Themes asks the GLAVNI object to switch to screen 0 or 2. A click counts only when the
 * press and the release raycast onto objects with the same name.
 */
using UnityEngine;

public class GamePlay : MonoBehaviour {

	public GameObject Manager;
	
	public GameObject Loading_Ekran;
	
	// Use this for initialization
	void Start() {
		Manager.SetActive(true);
	}
	
	string rez;
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyUp(KeyCode.Escape)) {
			kontrolaEkrana.izIgrica = true;
			Loading_Ekran.SetActive(true);
		}
		
		if (Input.GetMouseButtonDown(0)) {
			rez = RaycastFunct(Input.mousePosition);
		} if (Input.GetMouseButtonUp(0)) {
			// rez is empty when the press hit nothing, so a release after such a press is ignored.
			if (rez != string.Empty) {
				string rez2 = RaycastFunct(Input.mousePosition);
				if (rez == rez2) {
					if (rez2 == "Stats") {
						GameObject.Find("GLAVNI").SendMessage("UkljuciEkran", "0");
					}
					if (rez2 == "More") {
					}
					if (rez2 == "Themes") {
						GameObject.Find("GLAVNI").SendMessage("UkljuciEkran", "2");
					}
					if (rez2 == "Share") {
					}
				}
			}
		}
	}
	
	string RaycastFunct(Vector3 tach) {
		RaycastHit hit;
		Ray raye = Camera.main.ScreenPointToRay(tach + Vector3.forward*4.71f);
		// The raycast stops at a distance of 30; hits beyond that return an empty string.
		if (Physics.Raycast(raye, out hit, 30)) {
			return hit.transform.name;
		}
		return string.Empty;
	}
}
