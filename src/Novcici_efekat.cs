/*
 * Shows a coin effect child, then after one second adds the reward to the stored broj_novcica
 * balance. It has MenadzerPodataka refresh its labels by name, and two seconds later it hides the
 * child.
 */
using UnityEngine;
using System.Collections;

public class Novcici_efekat : MonoBehaviour {

	public GameObject MenadzerPodataka;
	public void Aktiviraj_Novcic(int nagrada){
		// Calls made while the child is already active are ignored, reward included.
		if (!transform.GetChild(0).gameObject.activeInHierarchy) {
			transform.GetChild(0).gameObject.SetActive(true);
			StartCoroutine("CekajIIskljuci", nagrada);
		}
	}
	IEnumerator CekajIIskljuci(int nagradni_novcici){
		yield return new WaitForSeconds (1f);	
		int broj_novcica = PlayerPrefs.GetInt ("broj_novcica",1000);
		broj_novcica += nagradni_novcici;
        PlayerPrefs.SetInt("broj_novcica", broj_novcica);
        MenadzerPodataka.SendMessage("Osvezi_broj_novcica");
	 	yield return new WaitForSeconds (2f);		
		Deaktiviraj(false);
	
	}
	void Deaktiviraj(bool _aktiviraj){
        transform.GetChild(0).gameObject.SetActive(_aktiviraj);
    }
}
