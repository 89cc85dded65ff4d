using UnityEngine;

public class HolderLaznePlatforme : MonoBehaviour {
	
	/// <summary>
	/// Takes the first inactive child; it throws when the pool is exhausted.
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
