using UnityEngine;

/// <summary>
/// Places the things that stand on an ordinary platform (HolderObicnePlatforme.PomociIMonsteriHolder).
/// Child i of this object is the pool of type i, its children named as Pudla recognises them:
/// 0 Feder, 1 Odskocna, 2 Raketa, 3 Elisa, 4 Stit, 5 Magnet, 6 DupliPoeni, 7 MegaSize,
/// 8 Monster (the pooled root holds the collider child "Monster"), 9 Koska.
/// A pool with no free child places nothing.
/// </summary>
public class GenerishiPomociIMonstere : MonoBehaviour {

	public void PostaviFeder(Vector3 Pozicija)
	{
		// opruga stoji na platformi, malo levo ili desno
		Postavi(0, Pozicija + new Vector3(Random.Range(-0.3f, 0.3f), 0.3f, 0));
	}

	/// <summary>
	/// One helper, monster or bone, every type equally likely.
	/// </summary>
	public void PostaviNesto(Vector3 Pozicija)
	{
		PostaviTacno(Random.Range(0, transform.childCount), Pozicija);
	}

	public void PostaviTacno(int koji, Vector3 Pozicija)
	{
		if (koji == 0)
		{
			PostaviFeder(Pozicija);
		}
		else if (koji == 1)
		{
			// odskocna isto stoji na platformi
			Postavi(1, Pozicija + new Vector3(0, 0.3f, 0));
		}
		else
		{
			// ostalo lebdi iznad platforme
			Postavi(koji, Pozicija + new Vector3(0, 0.8f, 0));
		}
	}

	/// <summary>
	/// koji is drawn from 0..pomoc-1; a number past the last type places nothing, so a larger pomoc
	/// makes things rarer.
	/// </summary>
	public void PostaviTacnoProcenat(int koji, Vector3 Pozicija)
	{
		if (koji < transform.childCount)
		{
			PostaviTacno(koji, Pozicija);
		}
	}

	void Postavi(int koji, Vector3 Pozicija)
	{
		Transform holder = transform.GetChild(koji);

		// nadji prvi neaktivan od holdera
		for (int i = 0; i < holder.childCount; i++)
		{
			if (!holder.GetChild(i).gameObject.activeInHierarchy)
			{
				holder.GetChild(i).position = Pozicija;
				holder.GetChild(i).gameObject.SetActive(true);
				return;
			}
		}
	}
}
