using UnityEngine;

/// <summary>
/// Switch platform, the parent of the collider PlatformaPrekidac. Every landing (PromeniStanje from
/// Pudla) flips the switch: the objects in Ukljucuje (linked platforms) show while it is on and hide
/// while it is off. It starts off each time it is turned on.
/// </summary>
public class PrekidacPlatforma : MonoBehaviour {

	public GameObject[] Ukljucuje;

	bool ukljuceno;

	void OnEnable()
	{
		ukljuceno = false;
		Postavi();
	}

	public void PromeniStanje()
	{
		ukljuceno = !ukljuceno;
		Postavi();
	}

	void Postavi()
	{
		for (int i = 0; i < Ukljucuje.Length; i++)
		{
			Ukljucuje[i].SetActive(ukljuceno);
		}
	}
}
