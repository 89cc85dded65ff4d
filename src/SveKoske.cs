using UnityEngine;

/// <summary>
/// On every bone (the pooled "Koska" object with its trigger BoxCollider2D). BrojKoske counts the
/// bones taken this round: KontrolaPlatformi sets it to 0 when the round starts, Pudla shows it on
/// the HUD and adds it to dodati_novcici_ at the end. The collider goes off at the first message, so
/// a bone is counted once.
/// </summary>
public class SveKoske : MonoBehaviour {

	public static int BrojKoske;

	// koliko brzo leti ka igracu, brze od rakete
	public float brzina = 30f;

	Transform igrac;
	bool pokupljena;

	void OnEnable()
	{
		pokupljena = false;
		igrac = null;
		GetComponent<BoxCollider2D>().enabled = true;
	}

	/// <summary>
	/// The player touched it: counted and gone at once.
	/// </summary>
	public void PokupioTeBezMagnet()
	{
		if (!pokupljena)
		{
			pokupljena = true;
			GetComponent<BoxCollider2D>().enabled = false;
			Pokupljena();
		}
	}

	/// <summary>
	/// The magnet reached it: it flies to the player and is counted on arrival.
	/// </summary>
	public void PokupioTe(Transform Igrac)
	{
		if (!pokupljena)
		{
			pokupljena = true;
			GetComponent<BoxCollider2D>().enabled = false;
			igrac = Igrac;
		}
	}

	void Update()
	{
		if (igrac != null)
		{
			transform.position = Vector3.MoveTowards(transform.position, igrac.position, brzina * Time.deltaTime);

			if (Vector3.Distance(transform.position, igrac.position) < 0.2f)
			{
				igrac = null;
				Pokupljena();
			}
		}
	}

	void Pokupljena()
	{
		BrojKoske++;
		gameObject.SetActive(false);
	}
}
