/*
 * At Start, puts this object's renderer on the sorting layer named by layer, with sorting order
 * red_broj.
 */
using UnityEngine;

public class LayerForParticle : MonoBehaviour {
	public string layer;
	public int red_broj;
	// Use this for initialization
	void Start () {
		GetComponent<Renderer>().sortingLayerName=layer;
		GetComponent<Renderer>().sortingOrder=red_broj;
	}
}
