/*
 * On a trigger entry, tells the "Kontrola" object to run PovecajBroj, hides Dete and spawns a
 * zvezdice copy aimed at novcicHud's position; moze blocks further entries until Cekaj sets it
 * back 1.5 seconds later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ArabicSupport;

public class CollTrigger : MonoBehaviour {

	public GameObject Dete;
	public GameObject zvezdice;
	public Transform novcicHud;//da ih pomeri gore
	bool moze = true;
	void OnTriggerEnter(Collider col){
		if(moze){
			moze = false;
			Debug.Log ("PROSAO JE: "+col.name);
			GameObject.Find("Kontrola").SendMessage("PovecajBroj");
			StartCoroutine("Cekaj");
			Dete.SetActive(false);
			GameObject zvezdicka = Instantiate(zvezdice);
			zvezdicka.transform.position = transform.position;
			zvezdicka.GetComponent<KretanjeZvezdica>().target = novcicHud.transform.position;
		}
	}

	IEnumerator Cekaj(){
		yield return new WaitForSeconds(1.5f);
		moze = true;
	}
}
