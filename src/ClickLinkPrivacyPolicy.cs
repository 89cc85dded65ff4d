/*
 * Opens the TextMesh text as a link, or as a mail address when mailto is set, plus a sound, when a
 * mouse press and its release both hit this object.
 */
using UnityEngine;

public class ClickLinkPrivacyPolicy : MonoBehaviour {

	public bool mailto;

	private Transform temp_transform;

	void Start () {
		
	}
	
	void Update () {
		
		if (Input.GetMouseButtonDown(0)) {
			temp_transform = null;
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
				if (hit.transform == temp_transform) {
					if (hit.transform == transform) {
						Zvuci.mZvuci.Pusti_Zvuk_8_();
						if (!mailto) {
							Komunikacija.Sistem.OtvoriLink (GetComponent<TextMesh>().text);
						} else {
							Komunikacija.Sistem.OtvoriMail (GetComponent<TextMesh>().text);
						}
					}
				}
			}
		}
	}
}
