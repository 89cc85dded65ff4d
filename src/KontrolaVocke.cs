/*
 * Drives the drop round. Baci releases one object at a time from the holders and reschedules
 * itself at shorter intervals as the round goes on. Update moves Majmun sideways under the pointer
 * and handles pausing. Dropping stops once the end screen is active, because Baci then does not
 * invoke itself again.
 */
using UnityEngine;

public class KontrolaVocke : MonoBehaviour {
	public GameObject KrajEkranGame, Hud,PauseMeni;
	public Transform Majmun;
	public Transform OkVockeHolder, PokvareneVockeHolder, OkVockeHolder2, PokvareneVockeHolder2;
	private float PocetnoVreme;
	// Use this for initialization
	void Start () {
		// Drops use scaled time, which stops while timeScale is 0, so a pause does not advance the
		// difficulty.
		Application.targetFrameRate = 300;
		PocetnoVreme = Time.time;
		Invoke ("Baci", 1);
	}

	void Baci(){
		if (!KrajEkranGame.activeInHierarchy) {
			// Random.Range(0,100) gives 0 to 99, so values 0 to 29 give a 30% chance of a bad
			// object.
			if (Random.Range (0, 100) < 30) {
				BaciPokvarenu ();
			} else {
				BaciOk ();
			}
			// Example: at 15 s the next drop comes after 0.8 s, and after 200 s drops come every
			// 0.35 s.
			if (Time.time - PocetnoVreme < 10) {
				Invoke ("Baci", 1.5f);
			} else if (Time.time - PocetnoVreme < 20) {
				Invoke ("Baci", .8f);
			} else if (Time.time - PocetnoVreme < 40) {
				Invoke ("Baci", .6f);
			} else if (Time.time - PocetnoVreme < 70) {
				Invoke ("Baci", .5f);
			} else if (Time.time - PocetnoVreme < 100) {
				Invoke ("Baci", .4f);
			} else if (Time.time - PocetnoVreme < 200) {
				Invoke ("Baci", .375f);
			} else {
				Invoke ("Baci", .35f);
			}
		}
	}
	void OnApplicationPause ( bool paused  ){
		if (paused) {
			if(!PauseMeni.activeInHierarchy && !KrajEkranGame.activeInHierarchy){
				Time.timeScale =0;
				Hud.SetActive (false);
				PauseMeni.SetActive (true);
			}
		}
	}

	void Update () {
		if (Input.GetKeyUp (KeyCode.Escape) && !PauseMeni.activeInHierarchy && !KrajEkranGame.activeInHierarchy) {
			if(!Komunikacija.Sistem.Chartboost){
				Time.timeScale = 0;
				Hud.SetActive (false);
				PauseMeni.SetActive (true);
			}else{
				GameObject.Find ("Komunikacija").SendMessage ("SkloniChartboost");
			}
		}
		// Uses a held button rather than a single press, so Majmun follows the pointer's world x
		// every frame while y and z stay fixed.
		if (Input.GetMouseButton (0)) {
			string RTag = RaycastFunct (Input.mousePosition);
			if (RTag == "PauzaDugme") {
				Time.timeScale = 0;
				Hud.SetActive (false);
				PauseMeni.SetActive (true);
			} else if (!PauseMeni.activeInHierarchy) {
				Majmun.position =
					new Vector3 (Camera.main.ScreenToWorldPoint (Input.mousePosition).x, Majmun.position.y, Majmun.position.z);
			}
		}
	}
	void BaciObjekat(){
		if (Random.Range (0, 100) < 30) {
			BaciPokvarenu ();
		} else {
			BaciOk ();
		}
	}
	void BaciOk(){
		// The integer Random.Range excludes its upper bound, so any child can be picked; the
		// holder needs at least one child. Reparenting the pick takes it out of this pool.
		Transform t = OkVockeHolder.GetChild (Random.Range (0, OkVockeHolder.childCount));
		t.parent = OkVockeHolder2;
		t.gameObject.SetActive (true);
	}
	void BaciPokvarenu(){
		Transform t = PokvareneVockeHolder.GetChild (Random.Range (0, PokvareneVockeHolder.childCount));
		t.parent = PokvareneVockeHolder2;
		t.gameObject.SetActive (true);


	}

	string RaycastFunct(Vector3  tach){
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay (tach+ Vector3.forward*4.71f);
		if(Physics.Raycast(ray, out hit,30))
		{
			return hit.transform.name;
		}
		return string.Empty ;
	}
}
