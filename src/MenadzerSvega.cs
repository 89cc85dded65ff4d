using UnityEngine;

/// <summary>
/// Activates the listed objects in Awake so they are present before other scripts' Start runs.
/// </summary>
public class MenadzerSvega : MonoBehaviour {
    public GameObject[] niz_aktivnih_objekata_na_pocetku;

    void Awake () {
        for (int i = 0; i < niz_aktivnih_objekata_na_pocetku.Length; i++)
        {
            niz_aktivnih_objekata_na_pocetku[i].SetActive(true);
        }
    }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
