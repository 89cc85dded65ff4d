using UnityEngine;

public class HolderGoreDolePlatforme : MonoBehaviour {
	
	/// <summary>
	/// Turns on the first inactive pooled child. If every child is active, GetChild goes out of
	/// range and throws.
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
