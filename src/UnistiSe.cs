/*
 * Removes its own game object vreme seconds after Start runs.
 */
using UnityEngine;

public class UnistiSe : MonoBehaviour {

	public float vreme;

	void Start ()
	{
		// The delay is read once here, so later changes to vreme have no effect.
		Destroy (gameObject, vreme);
	}
	
}
