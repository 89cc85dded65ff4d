/*
 * On Start, moves this object's renderer to the sorting layer named Zadnji.
 */
using UnityEngine;

public class izaSvega : MonoBehaviour {

	void Start () 
	{
		GetComponent<Renderer>().sortingLayerName = "Zadnji";		
	}
	

}
