using UnityEngine;

/// <summary>
/// Platform that starts moving when landed on, the parent of the collider PlatformaDetePomeranje.
/// After SkocioNaMene from Pudla it slides left and right between the screen edges (the camera is
/// centred on x = 0) in scaled time; it stands still again each time it is turned on.
/// </summary>
public class PokretnaPlatforma : MonoBehaviour {

	public float brzina = 2f;

	bool pomera;
	float smer = 1;
	float granica;

	void OnEnable()
	{
		pomera = false;
	}

	void Start()
	{
		// ivica ekrana minus pola platforme
		granica = -Camera.main.ViewportToWorldPoint(new Vector3(0, 0, 0)).x - 0.6f;
	}

	public void SkocioNaMene()
	{
		pomera = true;
	}

	void Update()
	{
		if (pomera)
		{
			transform.position = new Vector3(transform.position.x + smer * brzina * Time.deltaTime, transform.position.y, transform.position.z);

			if (transform.position.x > granica)
				smer = -1;
			else if (transform.position.x < -granica)
				smer = 1;
		}
	}
}
