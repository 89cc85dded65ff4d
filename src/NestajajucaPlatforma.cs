using UnityEngine;
using System.Collections;

/// <summary>
/// Vanishing platform of HolderNestajajuceplatforme. It sits on the pooled root's grandchild, the
/// parent of the collider PlatformaDeteNestaje (root -> child 0 -> this -> PlatformaDeteNestaje),
/// so both the holder's PotvrdiGashenje and Pudla's UgasiSeSkocio reach it. An armed platform fades
/// out after the first landing and its root goes back to the pool; an unarmed one stays like an
/// ordinary platform.
/// </summary>
public class NestajajucaPlatforma : MonoBehaviour {

	bool potvrdjeno;
	bool gasiSe;

	void OnEnable()
	{
		// svako novo postavljanje je nenaoruzano dok holder ne potvrdi
		potvrdjeno = false;
		gasiSe = false;
		GetComponent<SpriteRenderer>().color = Color.white;
	}

	public void PotvrdiGashenje()
	{
		potvrdjeno = true;
	}

	public void UgasiSeSkocio()
	{
		if (potvrdjeno && !gasiSe)
		{
			gasiSe = true;
			StartCoroutine(Nestani());
		}
	}

	IEnumerator Nestani()
	{
		SpriteRenderer slika = GetComponent<SpriteRenderer>();

		// bledi 0.3 s pa se vraca u holder
		for (float t = 0; t < 0.3f; t += Time.deltaTime)
		{
			slika.color = new Color(1, 1, 1, 1 - t / 0.3f);
			yield return null;
		}

		transform.parent.parent.gameObject.SetActive(false);
	}
}
