/*
 * Shows one talk bubble and the Ruke child with the same index, hides all others, and hides
 * everything again five seconds later.
 */
using UnityEngine;
using System.Collections;

public class Talk_bubbles : MonoBehaviour 
{

	public Transform Ruke;


	public void Aktiviraj_talk_bubbles(int _indeks)
	{
		Deaktiviraj_Sve();

		transform.GetChild(_indeks).gameObject.SetActive(true);
		Ruke.GetChild(_indeks).gameObject.SetActive(true);


		// Stopping by name restarts the five-second timer, so each new bubble gets its full time.
		StopCoroutine("Cekaj");
		StartCoroutine("Cekaj");
	}



	IEnumerator Cekaj()
	{
		yield return new WaitForSeconds(5);
		Deaktiviraj_Sve();
	}

	public void Deaktiviraj_Sve()
	{
		for (int i = 0; i < transform.childCount; i++)
			transform.GetChild(i).gameObject.SetActive(false);

		for (int i = 0; i < Ruke.childCount; i++)
			Ruke.GetChild(i).gameObject.SetActive(false);
	}

}
