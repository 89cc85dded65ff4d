/*
 * Activates the first inactive child at Pozicija. At least one child must be inactive, or GetChild
 * is asked for an index past the last child and throws.
 */
using UnityEngine;

public class HolderLevoDesno2Platforme : MonoBehaviour {
	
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

		// Moves the Animator speed away from zero while keeping its sign, so 0.5 becomes 0.52 to
		// 0.54.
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
