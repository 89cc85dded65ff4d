/*
 * Runs a multi-touch piano room: each frame Update raycasts every new or moving touch and plays
 * the key whose object name is "Nota" followed by its number. It remembers, per finger, which note
 * that finger holds, and swaps each key between its pressed and idle objects. The arrays pomNote,
 * pomTouches and pomZaPrepisivanje are shared across frames and must be filled by Start before
 * Update runs. While the room is enabled the rest of the bottom interface is hidden, and Escape or
 * the close button turns off the parent object.
 */
using UnityEngine;
using System.Collections;

public class SviranjeSoba : MonoBehaviour {

	public Gradient gradientPar;
	public ParticleSystem parLevo, parDesno;

	public Transform HolderPiano;

	public GameObject[] NoteNeaktivne, NoteAktivne;

	public GameObject DugmiciGlavni;

	private string rez;

	public GameObject Slushanje;
	public GameObject KontrolaMacke;

	public Animator KucheAnim;

	public AudioSource[] Note;

	/// <summary>
	/// pomNote is indexed by finger id and holds that finger's 1-based note, or -1 for none;
	/// pomTouches holds the finger id of each active touch slot, or -2.
	/// </summary>
	private int [] pomNote, pomTouches;

	private float duzineNota;

	/// <summary>
	/// Marks finger ids that are still touching (11) against -3, so notes of lifted fingers can be
	/// cleared.
	/// </summary>
	private int[] pomZaPrepisivanje;

	public GameObject[] ostatak_bottom_interfejsa;

	void Start () {
		PodesiScale();

		pomNote = new int[10];
		pomTouches = new int [10];
		pomZaPrepisivanje = new int [10];
		for (int i = 0; i < 10; i++) {
			pomNote[i] = -1;
			pomTouches[i] = -2;
			pomZaPrepisivanje[i] = -3;
		}
	}

	/// <summary>
	/// Scales the piano by how wide the screen is compared to 0.5625: a 1080x1920 screen gives 1,
	/// and a 1440x1920 screen gives 0.75/0.5625 ≈ 1.33.
	/// </summary>
	void PodesiScale () {
		float screen_wid = (float)Screen.width;
		float screen_high = (float)Screen.height;
		
		float screenAspect = screen_wid / screen_high;
		float good_aspect = 0.5625f;
		
		float scale = screenAspect / good_aspect;
		
		HolderPiano.localScale = new Vector3 (scale, scale, 1);
	}

	void OnEnable () {
		Aktiviraj_ostatak_bottom_interfejsa(false);
		transform.localPosition = new Vector3 (-10, 0, 0);
	}

	void Aktiviraj_ostatak_bottom_interfejsa (bool aktivan) {
		for (int i = 0; i < ostatak_bottom_interfejsa.Length; i++) {
			ostatak_bottom_interfejsa[i].SetActive(aktivan);
		}
	}

	/// <summary>
	/// nota is 1-based, so note 1 plays Note[0]; Stop before Play restarts a key that is already
	/// sounding.
	/// </summary>
	public void PustiNotu (int nota) {		
		Note[nota - 1].Stop ();
		Note[nota - 1].Play ();

		StopCoroutine ("CekajAnim");
		StartCoroutine ("CekajAnim");
	}
	
	IEnumerator CekajAnim () {
		yield return null;
	}

	void OnDisable () {
		Aktiviraj_ostatak_bottom_interfejsa(true);
	}

	void Izlaz () {
		Debug.Log ("Izlaz");
		gameObject.transform.parent.gameObject.SetActive (false);
	}

	void Update () {

		if (Input.GetKeyUp (KeyCode.Escape)) {
			Izlaz();
		}

		for (int i = 0; i < Input.touchCount; i++) {

			Touch dodir = Input.GetTouch(i);
			// The finger id is used directly as an index into the 10-slot arrays, so it must be
			// below 10.
			int id_prsta = dodir.fingerId;
			pomTouches[i] = id_prsta;

			if (Input.GetTouch(i).phase == TouchPhase.Began) {
				
				rez = RaycastFunct ((Vector3) Input.GetTouch (i).position);
				
				if (rez.Contains ("Nota")) {
					// Reads the number after the first four characters, so "Nota7" gives 7.
					int nota = int.Parse(rez.Substring(4));
					pomNote[id_prsta] = nota;
					PustiNotu(nota);
				} else if (rez == "CloseSviranjeDuggme") {
					Izlaz ();
				}
			}
			
			if (Input.GetTouch(i).phase == TouchPhase.Moved) {
				rez = RaycastFunct ((Vector3) Input.GetTouch (i).position);
				if (rez.Contains ("Nota")) {
					int nota = int.Parse(rez.Substring(4));
					// Replays only when a sliding finger reaches a different key, so glissandos
					// sound each key once.
					if (pomNote[id_prsta] != nota) {
						pomNote[id_prsta] = nota;
						PustiNotu(nota);
					}
				}
			}
		}

		if (Input.touchCount == 0) {
			for (int i = 0; i < 10; i++) {
				pomNote[i] = -1;
				pomTouches[i] = -2;
				pomZaPrepisivanje[i] = -3;
			}
		}

		// A key counts as pressed if any finger holds its note number.
		for (int i = 1; i < NoteAktivne.Length + 1; i++) {
			bool postojiTouch = false;
			for (int j = 0; j < 10; j++) {
				if (pomNote[j] == i) {
					postojiTouch = true;
				}
			}
			if (postojiTouch) {
				NoteAktivne[i - 1].SetActive(true);
				NoteNeaktivne[i - 1].SetActive(false);
			} else {
				NoteAktivne[i - 1].SetActive(false);
				NoteNeaktivne[i - 1].SetActive(true);
			}
		}

		//"generisi" nedostajece touchove
		for (int i = Input.touchCount; i < 10; i++) {
			pomTouches[i] = -2;
		}

		for (int i = 0; i < 10; i++) {
			pomZaPrepisivanje[i] = -3;
		}
		// Every finger present this frame gets marked, and the loop below drops the notes of
		// fingers that are gone.
		for (int i = 0; i < Input.touchCount; i++) {
			pomZaPrepisivanje[pomTouches[i]] = 11;
		}

		for (int i = 0; i < 10; i++) {
			if (pomZaPrepisivanje[i] < 0) {
				pomNote[i] = -1;
			}
		}

		if (Input.GetKeyUp (KeyCode.A)) {
			Debug.Log("pomTouches:");
			for (int i = 0; i < 10; i++) {
				Debug.Log(pomTouches[i]);
			}

			Debug.Log("pomPrepisivanje:");
			for (int i = 0; i < 10; i++) {
				Debug.Log(pomZaPrepisivanje[i]);
			}

			Debug.Log("pomNote:");
			for (int i = 0; i < 10; i++) {
				Debug.Log(pomNote[i]);
			}
		}
	}

	/// <summary>
	/// Returns the name of the first collider within 200 units under the screen point, or an empty
	/// string if nothing is hit.
	/// </summary>
	string RaycastFunct (Vector3 tach) {
		RaycastHit hit;
		
		Ray ray = Camera.main.ScreenPointToRay (tach + Vector3.forward * 4.71f);
		
		if (Physics.Raycast(ray, out hit, 200)) {
			return hit.transform.name;
		} else {
			return string.Empty;
		}
	}
	
	/// <summary>
	/// Only objects whose names contain "Duggme" play click_Button, at double speed, when Onoff is
	/// 1.
	/// </summary>
	void AnimateButton (GameObject btn, int Onoff) {
		if (Onoff == 1) {
			if (btn.name.Contains ("Duggme")) {
				btn.GetComponent<Animation>()["click_Button"].speed = 2;
				btn.GetComponent<Animation>().Play ("click_Button");
			}
		} else {
			if (btn.name.Contains ("Duggme")) {
			}
		}
	}
}
