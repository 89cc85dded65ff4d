using UnityEngine;

/// <summary>
/// Appearing platform, the parent of the collider PlatformaPojavljivanje. What is in Pojavljuje (its
/// picture, or platforms above it) stays hidden until the player lands on it (SkocioNaMene from
/// Pudla), then shows.
/// </summary>
public class PojavljujucaPlatforma : MonoBehaviour {

	public GameObject[] Pojavljuje;

	void OnEnable()
	{
		for (int i = 0; i < Pojavljuje.Length; i++)
		{
			Pojavljuje[i].SetActive(false);
		}
	}

	public void SkocioNaMene()
	{
		for (int i = 0; i < Pojavljuje.Length; i++)
		{
			Pojavljuje[i].SetActive(true);
		}
	}
}
