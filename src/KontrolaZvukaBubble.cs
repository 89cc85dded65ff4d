/*
 * Works like the other sound controller, with two differences: PustiZvuk skips any sound that is
 * already playing, and the background track sits at index 11. Callers select a sound by its
 * position in Zvuci.
 */
using UnityEngine;

public class KontrolaZvukaBubble : MonoBehaviour
{
		public AudioSource[] Zvuci;
	
		public void PustiZvuk (int zvuk)
		{
				if (!Zvuci [zvuk].isPlaying) {
						Zvuci [zvuk].Play ();
				}
		}
		public void PustiLoop (int zvuk)
		{
		if (!Zvuci [zvuk].isPlaying) {
						Zvuci [zvuk].Play ();
				}
		}
		public void ZaustaviLoop (int zvuk)
		{
				Zvuci [zvuk].Stop ();

		}
		public void ZaustaviZvuk ()
		{
				for (int i = 0; i < Zvuci.Length; i++)
						Zvuci [i].Stop ();
		}

		void Start ()
		{

				// With sound off, each child's AudioSource volume is set to 0 before the music
				// starts, so the background track plays silently.
				if (Podesavanja.sound_on == false) {
			
						for (int i = 0; i < transform.childCount; i++)
								transform.GetChild (i).GetComponent<AudioSource> ().volume = 0;
				}

				PustiPozadinskuMuziku ();
		}
		public void PauzirajPozadinsku ()
		{
				Zvuci [11].Pause ();
		}
		public void PustiPozadinskuMuziku ()
		{
				Zvuci [11].Play();
		}
}
