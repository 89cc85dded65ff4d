/*
 * Sets scene-wide gravity to -20 on y, then destroys this object after time seconds.
 */
using UnityEngine;
using System.Collections;

public class unistiSebubble : MonoBehaviour {
public float time;
	// Use this for initialization
	void Start () {
		Physics.gravity=new Vector3(0,-20,0);
		StartCoroutine("UnistiSe");
	}
	IEnumerator UnistiSe()
	{
		yield return new WaitForSeconds(time);
		Destroy(gameObject);
	}
}
