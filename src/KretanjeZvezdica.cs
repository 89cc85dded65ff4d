using UnityEngine;
using System.Collections;

/// <summary>
/// Star effect of the mini-games: the spawner sets target (the coin icon of the HUD) right after
/// Instantiate; the star flies there in vreme_leta seconds, whatever the distance, and then
/// destroys itself. The callers refresh their coin texts after about 0.3-0.4 s, when it arrives.
/// </summary>
public class KretanjeZvezdica : MonoBehaviour {

	public Vector3 target;

	public float vreme_leta = 0.4f;

	float brzina;

	void Start ()
	{
		// Start runs after the spawner has set target, in the frame the star was made.
		brzina = Vector3.Distance (transform.position, target) / vreme_leta;
	}

	void Update ()
	{
		transform.position = Vector3.MoveTowards (transform.position, target, brzina * Time.deltaTime);

		if (Vector3.Distance (transform.position, target) < 0.01f)
		{
			Destroy (gameObject);
		}
	}
}
