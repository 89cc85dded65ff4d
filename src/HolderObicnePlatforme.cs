using UnityEngine;

public class HolderObicnePlatforme : MonoBehaviour {
	
	// pomociIMonsteri
	public GenerishiPomociIMonstere PomociIMonsteriHolder;

	/// <summary>
	/// Takes the first free child; it throws if none is free. pomoc chooses what gets placed on it.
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
		
		// vrati nesto
		if (pomoc==-2)
		{
			PomociIMonsteriHolder.PostaviFeder(Pozicija);
			
		}else if (pomoc == 0)
		{
			PomociIMonsteriHolder.PostaviNesto(Pozicija);
		}else if (pomoc > 20)
		{
			// od dodavanja novih kad broj prelazi 20
			PomociIMonsteriHolder.PostaviTacno(pomoc-21, Pozicija);
		}
		else if (pomoc != -1)
		{
			// posalji generisaocu pomoci i monstera da generishe
			PomociIMonsteriHolder.PostaviTacnoProcenat(Random.Range(0,pomoc), Pozicija);
		}
	}
}
