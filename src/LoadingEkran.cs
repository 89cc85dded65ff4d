/*
 * Loads scene index 1 as soon as this object is enabled, logging the current scene name first.
 */
using UnityEngine;
using System.Collections;

public class LoadingEkran : MonoBehaviour {

	void OnEnable(){
		Debug.Log("*** " + Application.loadedLevelName + " -> Main");
		Application.LoadLevel(1);
	}
	
	IEnumerator Ucitava()
	{
		yield return new WaitForSeconds(0.1f);
		Application.LoadLevel(1);
	}
}
