/*
 * PustiZvuk plays sounds from Zvuci by index. When Podesavanja.sound_on is false, Start mutes each
 * child's AudioSource.
 */
using UnityEngine;
using ArabicSupport;

public class ZvuciMaster : MonoBehaviour {

	public AudioSource[] Zvuci;
	// Use this for initialization
	void Start () {
		if(!Podesavanja.sound_on){
			for(int i = 0; i < transform.childCount; i++){
				transform.GetChild(i).GetComponent<AudioSource>().volume = 0;
			}
		}
	}

	public void PustiZvuk(int zvuk){
		Zvuci[zvuk].Play();
	}
}
