/*
 * Handles trigger hits from falling objects, in one of two roles chosen by Majmun. In the eater
 * role it plays a chomp animation, scores good objects and ends the round on anything else. In the
 * other role it counts good objects that got past and ends the round at eight. Every hit object is
 * deactivated and reparented into OkVockeHolder or PokvareneVockeHolder. Dead saves the best
 * score, reports it to the Komunikacija object, adds the round score to the stored coin total and
 * fills the end-screen texts.
 */
using UnityEngine;
using System.Collections;

public class ImpactVocke : MonoBehaviour {
	public bool Majmun=true;
	public AudioSource PojeoZvuk, UmroZvuk;
	public GameObject HUD,Vocke;
	public GameObject Kontrola, ZadnjiEkran;
	public Transform OkVockeHolder, PokvareneVockeHolder;
	private int PromasheneVocke;
	public TextMesh PromashajiText;
	/// <summary>
	/// Static and shared by every instance, so both roles see the same round score; Start resets it
	/// each round.
	/// </summary>
	public static int Score=0;
	private bool Poginuo;
	public GameObject Otvorena,Zatvorena,zvezdice;
	public Transform iconHUDcoin;
	public TextMesh ScoreText,HighScoreText,Novcici_broj,ScoreText2,ScoreText_Kraj,HighScoreText_Kraj;
	/// <summary>
	/// Loaded from PlayerPrefs only by the instance with Majmun false, and raised in Dead.
	/// </summary>
	public static int High;
	// Use this for initialization
	void Start () {
		Score = 0;
		if (!Majmun) {
			if (PlayerPrefs.HasKey ("HighScoreVocke")) {
				High = PlayerPrefs.GetInt ("HighScoreVocke");
			} else {
				High = 0;
			}
			HighScoreText.text = High.ToString();
			HighScoreText_Kraj.text = High.ToString();
		}
	}

	/// <summary>
	/// Swaps the open and closed sprites twice, 0.08 s apart, and ends on the closed one after
	/// about 0.24 s.
	/// </summary>
	IEnumerator Jedi(){
		Debug.Log ("Jedi");
		Zatvorena.SetActive (false);
		Otvorena.SetActive (true);
		yield return new WaitForSeconds (.08f);
		Otvorena.SetActive (false);
		Zatvorena.SetActive (true);
		yield return new WaitForSeconds (.08f);
		Zatvorena.SetActive (false);
		Otvorena.SetActive (true);
		yield return new WaitForSeconds (.08f);
		Otvorena.SetActive (false);
		Zatvorena.SetActive (true);
	}
	/// <summary>
	/// Refreshes ScoreText2 0.4 s after a scoring hit spawns its star, not at the moment of the
	/// hit.
	/// </summary>
	IEnumerator CekPaOsvezi(){
		yield return new WaitForSeconds (.4f);
		ScoreText2.text = Score.ToString ();
	}

	void OnTriggerEnter(Collider col){
		Debug.Log ("pogodjen");
		// An object counts as good only when its current parent is named OkVocke2; anything else
		// counts as bad.
		if (Majmun) {
			StartCoroutine ("Jedi");
			col.gameObject.SetActive (false);
			if (col.transform.parent.name == "OkVocke2") {
				PojeoVocku ();
				Debug.Log ("majmun pojeo vocku");
				col.transform .parent = OkVockeHolder;
				// Only an object named 34 adds a point, spawns a star here aimed at the coin icon
				// and schedules the score refresh; other good objects are eaten without scoring.
				if (col.transform.name == "34") {
					Score++;
					GameObject zvezda=Instantiate (zvezdice);
					zvezda.transform.position = this.transform.position;
					zvezda.GetComponent<KretanjeZvezdica> ().target = iconHUDcoin.transform.position;
					StartCoroutine (CekPaOsvezi ());
				}
					
			} else {
				PojeoPogresnu ();
				Debug.Log ("majmun pojeo nesto drugo");
				col.transform .parent = PokvareneVockeHolder;
			}
		} else {
			// In this role a good object reaching the trigger counts as a miss, while a bad one is
			// only reparented.
			col.gameObject.SetActive (false);
			if (col.transform.parent.name == "OkVocke2") {
				PromashioVocku ();
				Debug.Log ("promashio vocku");
				col.transform .parent = OkVockeHolder;
			} else {
				Debug.Log ("promashio nesto drugo");
				col.transform .parent = PokvareneVockeHolder;
			}
		}
	}
	void PojeoVocku(){
		PojeoZvuk.Play ();
	}
	/// <summary>
	/// Eating a bad object ends the round at once, hiding the controls and the drops and showing
	/// the end screen before Dead runs.
	/// </summary>
	void PojeoPogresnu(){
		UmroZvuk.Play ();
		Poginuo = true;
		Kontrola.SetActive (false);
		ZadnjiEkran.SetActive(true);
		Vocke.SetActive (false);
		PromashajiText.text = string.Empty;
		Dead ();
	}

	/// <summary>
	/// Example: the 7th miss shows 7/8. The 8th sets Poginuo, ends the round and clears the text,
	/// so the counter label is not written again.
	/// </summary>
	void PromashioVocku(){
		PromasheneVocke++;
		if(PromasheneVocke>=8){
			Poginuo = true;
			UmroZvuk.Play ();
			Dead ();
			Kontrola.SetActive (false);
			ZadnjiEkran.SetActive(true);
			Vocke.SetActive (false);
			PromashajiText.text = string.Empty;
		}
		if(!Poginuo){
			PromashajiText.text = PromasheneVocke + "/8";
		}
		Debug.Log ("Promashene vocke "+PromasheneVocke);
	}

	/// <summary>
	/// Example: a Score of 12 over a High of 9 stores 12 under HighScoreVocke, and 30 saved coins
	/// under dodati_novcici_ become 42.
	/// </summary>
	void Dead(){
		if (Score > High) {
			PlayerPrefs.SetInt ("HighScoreVocke", Score);
			High = Score;
		}
		// Needs a GameObject named Komunikacija in the scene, which receives SkorZaFoodDrop with
		// the best score rather than the round score.
		GameObject.Find ("Komunikacija").SendMessage ("SkorZaFoodDrop", High);
		HighScoreText.text = High.ToString ();
		ScoreText.text = Score.ToString ();
		Novcici_broj.text = Score.ToString ();
		ScoreText_Kraj.text = Score.ToString ();
		HighScoreText_Kraj.text = High.ToString ();

		int coins=PlayerPrefs.GetInt("dodati_novcici_",0);
		coins+=Score;
		PlayerPrefs.SetInt("dodati_novcici_",coins);
		HUD.SetActive (false);
	}
}
