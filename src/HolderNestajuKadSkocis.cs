using UnityEngine;

public class HolderNestajuKadSkocis : MonoBehaviour {
	
	/// <summary>
	/// Activates the first free child; it throws when all are active.
	/// </summary>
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

	}
}
