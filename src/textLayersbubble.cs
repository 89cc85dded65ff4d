/*
 * At Start, applies sortingID as the sorting layer name and sortingLayer as the sorting order to
 * this object's renderer.
 */
using UnityEngine;

public class textLayersbubble : MonoBehaviour {
	public int sortingLayer;
		public string sortingID="Default";
		void Start()
		{
			GetComponent<Renderer>().sortingLayerName=sortingID;
			GetComponent<Renderer>().sortingOrder=sortingLayer;
		}
}
