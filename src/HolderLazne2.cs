/*
 * Reuses child objects: finds the first inactive child, moves it to Pozicija and activates it,
 * then pushes its Animator speed 0.02 to 0.04 further from zero; the pomoc argument is ignored.
 */
using UnityEngine;

public class HolderLazne2 : MonoBehaviour {
	
	public void NamestiNaPoziciji(Vector3 Pozicija, int pomoc)
	{
		int brojac = 0;
		
		// nadji prvi neaktivan od holdera
		while(transform.GetChild(brojac).gameObject.activeInHierarchy)
		{
			brojac ++;
		}
		
		
		// namesti hold ere da budu na pravoj poziciji
		transform.GetChild(brojac).position = Pozicija;
		
		// upali holdera
		transform.GetChild(brojac).gameObject.SetActive(true);


		// The sign is kept: speed 1 becomes 1.02 to 1.04, speed -1 becomes -1.04 to -1.02, and
		// speed 0 goes negative.
		if (transform.GetChild(brojac).GetComponent<Animator>().speed > 0)
		{
			transform.GetChild(brojac).GetComponent<Animator>().speed  = transform.GetChild(brojac).GetComponent<Animator>().speed +
				Random.Range(0.02f, 0.04f);
		}else
		{
			transform.GetChild(brojac).GetComponent<Animator>().speed = transform.GetChild(brojac).GetComponent<Animator>().speed - 
				Random.Range(0.02f, 0.04f);
		}

	}
}
