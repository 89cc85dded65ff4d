/*
 * Logs each child's index and name once at start, in hierarchy order.
 */
using UnityEngine;

public class TestImenaDece : MonoBehaviour {

	// Use this for initialization
	void Start () {
        for (int i = 0; i < transform.childCount; i++)
        {
            Debug.Log("dete : " + i + " ima ime : " + transform.GetChild(i).name);
        }
	}
	

}
