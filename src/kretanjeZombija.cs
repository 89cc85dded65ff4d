using UnityEngine;
using System.Collections;

/// <summary>
/// On every jelly in the holder (glavnaKontrola.holderZombija, the same as PustajZombije.obicniHolder).
/// Its name is the 11-letter type and its child index (ZombiObican5, ZombiCikCak16, ZombiPropus20,
/// ZombiDuploJ33), because glavnaKontrola finds it by Substring(11). Once PustajZombije places and
/// activates it, it falls in scaled time, faster in the second and third rounds; ZombiCikCak also
/// swings left and right. Past the bottom of the screen it goes back to the pool and, unless it is a
/// ZombiPropus (the one the player must let through), counts a miss. A tap squashes it.
/// </summary>
public class kretanjeZombija : MonoBehaviour {

	public glavnaKontrola kontrola;

	// jedinica u sekundi u prvom krugu
	public float brzina = 5f;
	// koliko cik-cak ide levo-desno od svoje staze
	public float sirinaCikCak = 0.4f;

	float pocetnoX;
	float vreme;
	float dno;
	bool zgnjecen;
	Vector3 velicina;

	void Awake()
	{
		velicina = transform.localScale;
	}

	void OnEnable()
	{
		// spawner je vec postavio poziciju pre paljenja
		pocetnoX = transform.position.x;
		vreme = 0;
		zgnjecen = false;
		transform.localScale = velicina;
		GetComponent<Collider>().enabled = true;
	}

	void Start()
	{
		// ispod donje ivice ekrana
		dno = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, 0)).y - 1f;
	}

	void Update()
	{
		// posle kraja igre i u pauzi stoji
		if (zgnjecen || glavnaKontrola.KrajIgre || glavnaKontrola.upaljenaPauza)
			return;

		float ubrzanje = 1f;
		if (PustajZombije.drugiKrug)
			ubrzanje = 1.3f;
		else if (PustajZombije.treciKrug)
			ubrzanje = 1.6f;

		vreme += Time.deltaTime;

		float x = pocetnoX;
		if (name.Contains("ZombiCikCak"))
		{
			x = pocetnoX + Mathf.Sin(vreme * 3f) * sirinaCikCak;
		}

		transform.position = new Vector3(x, transform.position.y - brzina * ubrzanje * Time.deltaTime, transform.position.z);

		// prosao je dno
		if (transform.position.y < dno)
		{
			gameObject.SetActive(false);

			if (!name.Contains("ZombiPropus"))
			{
				kontrola.PodesiBrojPromasaja();
			}
		}
	}

	/// <summary>
	/// Called by glavnaKontrola with the tapped name (this object's): the collider goes off at once,
	/// so it cannot be hit twice, then it flattens and goes back to the pool.
	/// </summary>
	public void KlikNaZombija(string ime)
	{
		zgnjecen = true;
		GetComponent<Collider>().enabled = false;
		StartCoroutine(Zgnjeci());
	}

	IEnumerator Zgnjeci()
	{
		for (float t = 0; t < 0.2f; t += Time.deltaTime)
		{
			transform.localScale = new Vector3(velicina.x * (1 + t), velicina.y * (1 - 4 * t), velicina.z);
			yield return null;
		}

		gameObject.SetActive(false);
	}
}
