/*
 * Shows the instructions before the drop round. It counts launches under FoodStart, then runs a
 * 3-2-1-0 countdown on the first tap release or Escape and hands control to KontrolaGame.
 */
using UnityEngine;
using System.Collections;

public class UputstvoDrop : MonoBehaviour {
	public AudioSource SecZvuk,StartZvuk;
	public TextMesh Odbrojavanje;
	public GameObject KontrolaGame;
	int FoodStart;
	public GameObject ObjasnjenjeSve;
	/// <summary>
	/// Cleared on the first trigger, so the countdown starts only once.
	/// </summary>
	private bool moze=true;
	// Use this for initialization
	void Start () {
		// The first launch stores 1, and each later launch adds 1.
		if(PlayerPrefs.HasKey("FoodStart")){
			FoodStart=PlayerPrefs.GetInt("FoodStart");
			FoodStart++;
			PlayerPrefs.SetInt("FoodStart",FoodStart);
		}else{
			FoodStart=1;
			PlayerPrefs.SetInt("FoodStart",1);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyUp (KeyCode.Escape)) {
			if(!Komunikacija.Sistem.Chartboost){
				if (moze) {
					moze = false;
					StartCoroutine ("CekajIPusti");
				}
			}else{
				GameObject.Find ("Komunikacija").SendMessage ("SkloniChartboost");
			}
		}
		if(Input.GetMouseButtonUp(0) && moze){
			moze = false;
			StartCoroutine("CekajIPusti");
		}
	}
	
	/// <summary>
	/// Runs four steps of 0.7333 s, about 2.93 s in all, then enables the game object and disables
	/// this one.
	/// </summary>
	IEnumerator CekajIPusti(){
		SecZvuk.Play ();
		ObjasnjenjeSve.SetActive (false);
		Odbrojavanje.text = "3";
		Odbrojavanje.GetComponent<Animation> ().Play ("ScaleCount");
		yield return new WaitForSeconds (.7333f);
		Odbrojavanje.text = "2";
		Odbrojavanje.GetComponent<Animation> ().Play ("ScaleCount");
		yield return new WaitForSeconds (.7333f);
		Odbrojavanje.text = "1";
		Odbrojavanje.GetComponent<Animation> ().Play ("ScaleCount");
		yield return new WaitForSeconds (.7333f);
		Odbrojavanje.text = "0";
		Odbrojavanje.GetComponent<Animation> ().Play ("ScaleCount");
		yield return new WaitForSeconds (.7333f);
		KontrolaGame.SetActive (true);
		gameObject.SetActive (false);
	}
}
