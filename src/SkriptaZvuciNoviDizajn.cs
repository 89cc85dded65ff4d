/*
 * Plays sound effects by toggling child objects that carry AudioSources. Each pusti method
 * deactivates its object, then reactivates it only when the PlayerPrefs key ZvukUgasen is 0. An
 * object that is already active is therefore switched off and on again. Gameplay sounds are
 * skipped while tablaGameOver is active in the hierarchy; the button click, game over and game
 * start sounds are not. At Start, if Podesavanja.sound_on is false, the volume of each child
 * AudioSource is set to 0.
 */
using UnityEngine;

public class SkriptaZvuciNoviDizajn : MonoBehaviour {

	public GameObject button_click;
	public GameObject egg_collect;
	public GameObject egg_drop;
	public GameObject game_over;
	public GameObject game_start;
	public GameObject jaje1;
	public GameObject jaje2;
	public GameObject jaje3;
	public GameObject jaje4;
	public GameObject kokos_ponekad;
	public GameObject pilistorac_sound;
	public GameObject zec_pojavljivanje;
	
	/// <summary>
	/// Checked with activeInHierarchy, so it counts as showing only when its parents are active
	/// too.
	/// </summary>
	public GameObject tablaGameOver;
	// Use this for initialization
	void Start () {
		// Every child of this object needs an AudioSource component for this loop to set its
		// volume.
		if (!Podesavanja.sound_on) {
			for (int i = 0; i < transform.childCount; i++) {
				transform.GetChild(i).GetComponent<AudioSource>().volume = 0;
			}
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void pustiButtonClick() {
		// Deactivating first means a click while the sound object is already active turns it off
		// and on again instead of leaving it unchanged.
		button_click.SetActive(false);
		if (PlayerPrefs.GetInt("ZvukUgasen", 0) == 0) {
			button_click.SetActive(true);
		}
	}
	
	public void pustiEggCollect() {
		// Gameplay sounds like this one stay silent once the game-over board is showing.
		if (tablaGameOver.activeInHierarchy == true) {return;}
		
		egg_collect.SetActive(false);
		if (PlayerPrefs.GetInt("ZvukUgasen", 0) == 0) {
			egg_collect.SetActive(true);
		}
	}
	
	public void pustiEggBrake() {
		if (tablaGameOver.activeInHierarchy == true) {return;}
		egg_drop.SetActive(false);
		if (PlayerPrefs.GetInt("ZvukUgasen", 0) == 0) {
			egg_drop.SetActive(true);
		}
	}
	
	public void pustiGameOver() {
		// Plays even while the game-over board is active, unlike the gameplay sounds.
		game_over.SetActive(false);
		if (PlayerPrefs.GetInt("ZvukUgasen", 0) == 0) {
			game_over.SetActive(true);
		}
	}
	
	public void pustiGameStart() {
		game_start.SetActive(false);
		if (PlayerPrefs.GetInt("ZvukUgasen", 0) == 0) {
			game_start.SetActive(true);
		}
	}
	
	/// <summary>
	/// jaje1 through jaje4 are separate objects, so triggering one does not toggle another.
	/// </summary>
	public void pustiJaje1() {
		if (tablaGameOver.activeInHierarchy == true) {return;}
		jaje1.SetActive(false);
		if (PlayerPrefs.GetInt("ZvukUgasen", 0) == 0) {
			jaje1.SetActive(true);
		}
	}
	
	public void pustiJaje2() {
		if (tablaGameOver.activeInHierarchy == true) {return;}
		jaje2.SetActive(false);
		if (PlayerPrefs.GetInt("ZvukUgasen", 0) == 0) {
			jaje2.SetActive(true);
		}
	}
	
	public void pustiJaje3() {
		if (tablaGameOver.activeInHierarchy == true) {return;}
		jaje3.SetActive(false);
		if (PlayerPrefs.GetInt("ZvukUgasen", 0) == 0) {
			jaje3.SetActive(true);
		}
	}
	
	public void pustiJaje4() {
		if (tablaGameOver.activeInHierarchy == true) {return;}
		jaje4.SetActive(false);
		if (PlayerPrefs.GetInt("ZvukUgasen", 0) == 0) {
			jaje4.SetActive(true);
		}
	}
	
	public void pustiKokosPonekad() {
		if (tablaGameOver.activeInHierarchy == true) {return;}
		kokos_ponekad.SetActive(false);
		if (PlayerPrefs.GetInt("ZvukUgasen", 0) == 0) {
			kokos_ponekad.SetActive(true);
		}
	}
	
	public void pustiPilistoracSound() {
		if (tablaGameOver.activeInHierarchy == true) {return;}
		pilistorac_sound.SetActive(false);
		if (PlayerPrefs.GetInt("ZvukUgasen", 0) == 0) {
			pilistorac_sound.SetActive(true);
		}
	}
	
	public void pustiZecZaPojavljivanje() {
		if (tablaGameOver.activeInHierarchy == true) {return;}
		zec_pojavljivanje.SetActive(false);
		if (PlayerPrefs.GetInt("ZvukUgasen", 0) == 0) {
			zec_pojavljivanje.SetActive(true);
		}
	}
}
