using UnityEngine;

public class HolderNestajajuceplatforme : MonoBehaviour {
	
	/// <summary>
	/// Takes the first inactive child; it throws when none is free.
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
		
		// pomoc 1 sends "PotvrdiGashenje" to the platform's nested grandchild.
		if (pomoc==1)
		{
			transform.GetChild(brojac).GetChild(0).GetChild(0).SendMessage("PotvrdiGashenje");
		}
	}
}
