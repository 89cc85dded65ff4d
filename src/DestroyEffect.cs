/*
 * Destroys its GameObject 0.25 seconds after Start, and the static emituj flag is cleared on each
 * enable and set on each disable.
 */
using UnityEngine;
using System.Collections;

public class DestroyEffect : MonoBehaviour
{
	public static bool emituj=false;
	// Use this for initialization
	void Start ()
	{
        StartCoroutine(unistiPosle(0.25f));
	}

    IEnumerator unistiPosle(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

		Destroy (gameObject);
    }
	void OnEnable(){
		emituj = false;
	}
	void OnDisable(){
		emituj = true;
	}

}
