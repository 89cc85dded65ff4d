/*
 * IdiGore logs, then moves this object 100 units along its local up axis.
 */
using UnityEngine;

public class Oblak : MonoBehaviour {

	void Start () 
	{
		
	}

	public void IdiGore()
	{
		Debug.Log("Ide gore");
		transform.Translate(0, 100, 0);
		
	}
}
