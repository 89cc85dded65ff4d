/*
 * Plays and stops sounds from the indexed Zvuci array, and starts the background track at index 5
 * on Start. Sounds 0 and 1 restart on every PustiZvuk call, while any other index is skipped if it
 * is already playing.
 */
using UnityEngine;

public class KontrolaZvuka : MonoBehaviour{
	public AudioSource[] Zvuci;

	public void PustiZvuk(int zvuk)
	{
	if(zvuk==0||zvuk==1)
	Zvuci[zvuk].Play();
		else if(!Zvuci[zvuk].isPlaying)
		{
		Zvuci[zvuk].Play();
		}
	}
	public void PustiLoop(int zvuk)
	{
		if(!Zvuci[zvuk].isPlaying)
		{
			Zvuci[zvuk].Play();
		}
	}
	public void ZaustaviLoop(int zvuk)
	{
		Zvuci[zvuk].Stop();
	
	}
	public void ZaustaviZvuk()
	{
		for(int i=0;i<Zvuci.Length;i++)
		Zvuci[i].Stop();
	}



	void Start () {
	
		// With sound off, the AudioSource on each child is muted by setting its volume to 0, so
		// later Play calls stay silent.
		if(Podesavanja.sound_on == false)
		{
			
			for(int i=0;i<transform.childCount;i++)
			transform.GetChild(i).GetComponent<AudioSource>().volume=0;
		}
		
		PustiPozadinskuMuziku();
	}
	public void PustiPozadinskuMuziku()
	{

		Zvuci[5].Play();
	}
	public void PauzirajPozadinskuMuziku()
	{
		Zvuci[5].Pause();
	}
}
