/*
 * Any trigger entry sends KrajIgre to the "Kontrola" object.
 */
using UnityEngine;
using ArabicSupport;

public class Impact : MonoBehaviour {

	void OnTriggerEnter(Collider col){
		Debug.Log("kraj igre");
		GameObject.Find("Kontrola").SendMessage("KrajIgre");
	}
}
