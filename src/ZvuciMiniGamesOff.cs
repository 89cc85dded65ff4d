using UnityEngine;

public class ZvuciMiniGamesOff : MonoBehaviour {

	// Use this for initialization
	void Start() {

		// Mutes by zeroing volume on every child, so each child must have an AudioSource.
		if (!Podesavanja.sound_on) {

			for (int i = 0; i < this.transform.childCount; i++) {
				this.transform.GetChild (i).GetComponent<AudioSource> ().volume = 0f;
			}

		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
