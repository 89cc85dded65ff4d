/*
 * Relays character-state events to the shared Zvuci player and, only while scene index 1 is
 * loaded, to the Kontroler_Animacije_Karaktera on the parent transform, which must exist there.
 * The bored handler plays no sound and only forwards the state.
 */
using UnityEngine;

public class MediatorZaZvuke: MonoBehaviour
{	

	public void Pusti_Zvuk_Bolestan()
	{
        Debug.Log("zvuk bolestan");
        Zvuci.mZvuci.Pusti_Zvuk_16();
		if(Application.loadedLevel == 1)
			transform.parent.GetComponent<Kontroler_Animacije_Karaktera>().FjeStanja_BolestanJe();
	}
	public void Pusti_Zvuk_Gladan()
	{
		Zvuci.mZvuci.Pusti_Zvuk_47();
        Debug.Log("Pusta zvuk gladan");
        if (Application.loadedLevel == 1)
			transform.parent.GetComponent<Kontroler_Animacije_Karaktera>().FjeStanja_GladanJe();
	}
	public void Pusti_Zvuk_Umoran()
	{
		Zvuci.mZvuci.Pusti_Zvuk_46();

        if (Application.loadedLevel == 1) {
            transform.parent.GetComponent<Kontroler_Animacije_Karaktera> ().FjeStanja_SpavaMuSeUmoranJe ();
        }
	}
	public void Pusti_Zvuk_Dosadno_Mu()
	{
		if(Application.loadedLevel == 1)
			transform.parent.GetComponent<Kontroler_Animacije_Karaktera>().FjeStanja_DosadnoMuJe();
	}
}
