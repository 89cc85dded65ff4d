/*
 * On every enable, reapplies the inspector-set sorting layer and order to this renderer.
 */
using UnityEngine;

public class SortingLayers : MonoBehaviour {


    public string ime_lejera;
    public int rb_u_lejeru;

	// Use this for initialization
	void OnEnable()
    {
        GetComponent<Renderer>().sortingLayerName = ime_lejera;
        GetComponent<Renderer>().sortingOrder = rb_u_lejeru;
	}
	
	
}
