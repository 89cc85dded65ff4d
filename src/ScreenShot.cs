/*
 * Keeps one persistent instance across scene loads, makes sure a Screen folder exists next to the
 * data folder, and saves a PNG there whenever the S key is released.
 */
using UnityEngine;

public class ScreenShot : MonoBehaviour {

	public static ScreenShot scrsh;
	// Use this for initialization
	void Awake () {
      
        // The first instance survives scene changes, and any later copy destroys itself.
        if (scrsh == null)
        {
            DontDestroyOnLoad(gameObject);
            scrsh = this;
        }
        else if (scrsh != this)
        {
            Destroy(gameObject);
        }

	}

    void Start() {
        if (!System.IO.Directory.Exists(Application.dataPath + "/../Screen"))
        {
            //if it doesn't, create it
            System.IO.Directory.CreateDirectory(Application.dataPath + "/../Screen");
        }
    }

    // Update is called once per frame
	void Update () {

        if (Input.GetKeyUp(KeyCode.S))
        {
            // The file name carries the current long time string, and the factor 3 captures at
            // three times the screen resolution.
            Application.CaptureScreenshot (Application.dataPath + "/../Screen/Screen" + System.DateTime.Now.ToLongTimeString() + ".png", 3);
			Debug.Log(Application.dataPath + "/../Screen/Screen" + System.DateTime.Now.ToLongTimeString() + ".png");
        }
	}
}
