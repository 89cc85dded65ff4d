/*
 * Handles the end-of-round panel, which runs under the names YouWon and YouLost. On enable it asks
 * the Android activity for reklame2 unless "inapp" is 1, then fills in or hides the sijalice
 * count. Update routes close, continue and buy taps to scene loads, to the "Kupi" object, or to
 * HolderBuy.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ArabicSupport;

public class YouWon : MonoBehaviour {
	public GameObject iksic;
	public GameObject DugmeContinue;
	public TextMesh Vreme;
	public TextMesh BrojSijalica;
	public TextMesh VremeThai;
	public GameObject Score;
	private TimeSpan razlika;
	public GameObject UkljucenaSijalica;

	public GameObject DugmeBuy;
	public GameObject HolderBuy;

	public GameObject PozadinaZaVremeISijalice;
	bool kontrola = true, stanje = true;
	
	void OnEnable(){
		if(PlayerPrefs.GetInt("inapp") != 1)
			StartCoroutine("Reklame2", "na you won");
		ZaOnEnable ();
	}

	/// <summary>
	/// kontrola becomes false when the stored "sijalice" is below 1; Continue on the won panel then
	/// returns to scene 0 with the score cleared instead of loading scene 1.
	/// </summary>
	public void ZaOnEnable(){
		if(PlayerPrefs.GetInt("inapp") != 1){
			if(PlayerPrefs.GetInt("sijalice") < 5){
			
				if(PlayerPrefs.GetInt("sijalice") < 1)
				{
					kontrola = false;
				}
			}
			BrojSijalica.text = "x"+PlayerPrefs.GetInt("sijalice");
		}else{
			// When "inapp" is 1 the time/sijalice background is hidden, Score is moved to y 8.37
			// and the related texts are emptied.
			PozadinaZaVremeISijalice.SetActive(false);

			Debug.Log ("pomeri pozadinu za score");
			Score.transform.localPosition = new Vector3(Score.transform.position.x, 8.37f, Score.transform.position.z);
			
			BrojSijalica.text = string.Empty;
			Vreme.text = string.Empty;
			VremeThai.text = string.Empty;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(PlayerPrefs.GetInt("inapp") == 1){
			BrojSijalica.text = string.Empty;
			Vreme.text = string.Empty;
			VremeThai.text = string.Empty;
			DugmeBuy.SetActive (false);
		}

		if(Input.GetMouseButtonUp(0)){
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray, out hit)){
				if(hit.transform == iksic.transform){
					Time.timeScale = 1;
					// Closing clears "skor", so the next game starts from 0 points.
					PlayerPrefs.SetInt("skor", 0);
					Application.LoadLevel(0);
				}else if(hit.transform == DugmeContinue.transform){
					// Continue on a won panel with kontrola set keeps "skor" and loads scene 1; on
					// YouLost it always clears the score and loads scene 0.
					if(name != "YouLost"){
						Time.timeScale = 1;
						if(kontrola){
							GameObject.Find("Kupi").SendMessage("Obustavi");
							Application.LoadLevel(1);
						}
						else{
							PlayerPrefs.SetInt("skor", 0);
							Application.LoadLevel(0);
						}
					}else{
						GameObject.Find("Kupi").SendMessage("Obustavi");
						PlayerPrefs.SetInt("skor", 0);
						Application.LoadLevel(0);
					}
				}else if(hit.transform == DugmeBuy.transform){
					if(name == "YouWon")
					{
						PlayerPrefs.SetString("flurikupovina", "You_Won_ekrana");
					}
					else if(name == "YouLost")
					{
						PlayerPrefs.SetString("flurikupovina", "You_Lost_ekrana");
					}
					HolderBuy.SetActive(true);
				}
			}
		}
		// The first Escape only sends Obustavi to "Kupi"; the next one leaves for scene 0 with
		// "skor" cleared.
		if(Input.GetKeyUp(KeyCode.Escape)){
			if(stanje)
			{
				stanje = false;
				GameObject.Find("Kupi").SendMessage("Obustavi");
			
			}
			else
			{
				Time.timeScale = 1;
				PlayerPrefs.SetInt("skor", 0);
				Application.LoadLevel(0);
			}
		}

	}

	/// <summary>
	/// Reaches the current activity through UnityPlayer.currentActivity and calls its reklame2
	/// method; the using blocks dispose both Java references.
	/// </summary>
	IEnumerator Reklame2(string odakle){
		using(AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
				obj_Activity.Call("reklame2");
			}
		}
		yield return null;
	}
}
