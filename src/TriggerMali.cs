/*
 * When a collider whose name contains Veliki enters, enables Efekat, sends Poginuo to Kontrola,
 * starts the effect here through PustiEfekat, then disables itself.
 */
using UnityEngine;

public class TriggerMali : MonoBehaviour {

	public GameObject Efekat;
	public GameObject Sprajt;
	
	void OnTriggerEnter(Collider other) {
		
		if (other.name.Contains("Veliki")) {
			
			Efekat.SetActive(true);
			
			GameObject.Find("Kontrola").SendMessage("Poginuo");
			
			GameObject.Find("PustiEfekat").SendMessage("PustiEff",transform.position);
			
			gameObject.SetActive(false);
		}
		
	}
}
