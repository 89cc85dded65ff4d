/*
 * Hop sends KrajJedne by name to the object called Kontrola.
 */
using UnityEngine;

public class ZavrshioSkok : MonoBehaviour {

	public void Hop() {
	
	GameObject.Find("Kontrola").SendMessage("KrajJedne");	

	
	
	}
	
}
