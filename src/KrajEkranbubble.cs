/*
 * Shows the last and best scores on the end screen and handles its buttons. A button acts only
 * when the press and the release both raycast to the same object whose name contains "Dugme".
 * Restart reloads the current level, and Quit sets kontrolaEkrana.izIgrica and loads level 1.
 * Enabling the screen marks the game as over.
 */
using UnityEngine;

public class KrajEkranbubble : MonoBehaviour
{
		public TextMesh lastScore;
		public TextMesh bestScore;
		string rez = string.Empty;
		public int KojaIgrica;
	void Start ()
		{
				// PlayerPrefs.GetInt returns 0 for a missing key, so before any saved game both
				// fields show 0.
				int lastSc = PlayerPrefs.GetInt ("LastScore");
				int bestSc = PlayerPrefs.GetInt ("BestScore");
				lastScore.text = lastSc.ToString ();
				bestScore.text = bestSc.ToString ();
		}
		void OnEnable ()
		{
				// While KrajIgre is set, kontrolerEkrana ignores Escape and does not auto-pause.
				kontrolerEkrana.KrajIgre = true;
		}
	void Update ()
		{
				if (Input.GetMouseButtonDown (0)) {
						rez = RaycastFunct (Input.mousePosition);
						if (rez.Contains ("Dugme"))
								AnimateButton (GameObject.Find (rez), 1);
                      
				} else if (Input.GetMouseButtonUp (0)) {
						// The raycast returns an empty string when nothing is hit, so a press
						// on empty space does nothing.
						if (rez.Length > 0) {
						if (rez.Contains ("Dugme")) {
						AnimateButton (GameObject.Find (rez), 2);
						string rez2 = RaycastFunct (Input.mousePosition);
						// Comparing the names of the press hit and the release hit lets the player
						// cancel a press by dragging off the button.
						if (rez == rez2) {
								if (rez.Contains ("RestartDugme")) {
										Application.LoadLevel (Application.loadedLevel);
								} else if (rez.Contains ("LeaderboardDugme")) {
								} else if (rez.Contains ("QuitDugme")) {
									kontrolaEkrana.izIgrica = true;
										 Application.LoadLevel (1);
								}

						}
						}
				}

				}
		}
		void AnimateButton (GameObject btn, int Onoff)
		{
		}
	string RaycastFunct (Vector3 tach)
		{
				Vector3 pos;
				pos = tach + Vector3.forward * 4.71f;
		Ray posr = Camera.main.ScreenPointToRay (pos);
				RaycastHit hit;
				// Only objects within 30 units along the camera ray count, and the hit object's
				// name is what the button logic matches.
				if (Physics.Raycast (posr, out hit, 30)) {
			
						return hit.transform.name;
				}
				return string.Empty;
		}
}
