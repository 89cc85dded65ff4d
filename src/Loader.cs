/*
 * Shows a loading bar that grows for about 1.5 seconds in landscape, then loads scene index 1.
 */
using UnityEngine;
using System.Collections;

public class Loader : MonoBehaviour {

	public Transform loader_bar;

	private AsyncOperation async;
	private float procenat;

	void OnEnable () {
		// Resets the time scale because the WaitForSeconds steps below use scaled time and would
		// stall at a scale of 0.
		Time.timeScale = 1;

		Adtools_3.DaLiImaVideo();

		StartCoroutine (Loaduj_Scenu_Free());
	}

	IEnumerator Loaduj_Scenu_Free () {
		loader_bar.transform.localScale = new Vector3(0, loader_bar.transform.localScale.y, loader_bar.transform.localScale.z);
		
		if (Screen.orientation != ScreenOrientation.LandscapeLeft) {
			Screen.orientation = ScreenOrientation.LandscapeLeft;
		}

		int i = 0;
		// Fifty-one steps of 0.03 s grow the bar's x scale from 0 to 2*50 = 100.
		while (i < 51) {
			yield return new WaitForSeconds (0.03f);
			loader_bar.transform.localScale = new Vector3(2 * i, loader_bar.transform.localScale.y, loader_bar.transform.localScale.z);
			i++;
		}

		Application.LoadLevel(1);
	}
	
	/// <summary>
	/// Loads scene 1 asynchronously instead of with a timed bar, after the same reset of the bar
	/// and the orientation.
	/// </summary>
	IEnumerator Start_() {
		loader_bar.transform.localScale = new Vector3(0, loader_bar.transform.localScale.y, loader_bar.transform.localScale.z);
		
		if (Screen.orientation != ScreenOrientation.LandscapeLeft) {
			Screen.orientation = ScreenOrientation.LandscapeLeft;
		}
		
		async = Application.LoadLevelAsync(1);
		
		yield return async;
	}
}
