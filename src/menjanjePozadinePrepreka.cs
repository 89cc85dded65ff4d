/*
 * While menjanjePozadineKamere.menjanjebojePrepreka is set, lerps the material colour of every
 * object tagged prepreka, gore, dole or ostaleprepreke from boja[brojac] to boja[brojac1], using
 * menjanjePozadineKamere's static counters as indices. It clears the flag after about a second.
 * Its own boja array must reach the same indices as those counters.
 */
using UnityEngine;

public class menjanjePozadinePrepreka : MonoBehaviour {
	
	GameObject[] SvePreprekeLevoDesno;
	GameObject[] SvePreprekeGore;
	GameObject[] SvePreprekeDole;
	GameObject[] SvePreprekeOstale;
	
	public Color[] boja;
	private float duration = 1; 
	float t;
	
	// Use this for initialization
	void Start () {
		// FindGameObjectsWithTag returns only active objects and the lists are built once here, so
		// objects activated or spawned later are not recoloured.
		SvePreprekeLevoDesno = GameObject.FindGameObjectsWithTag("prepreka");
		SvePreprekeGore = GameObject.FindGameObjectsWithTag("gore");
		SvePreprekeDole = GameObject.FindGameObjectsWithTag("dole");
		SvePreprekeOstale = GameObject.FindGameObjectsWithTag("ostaleprepreke");
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (menjanjePozadineKamere.menjanjebojePrepreka == true) {
			
			for(int i=0;i < SvePreprekeLevoDesno.Length;i++){
				
				// Reading .material gives each renderer its own material instance, so each
				// obstacle's colour is set separately.
				SvePreprekeLevoDesno[i].GetComponent<Renderer>().material.color = Color.Lerp(boja[menjanjePozadineKamere.brojac], boja[menjanjePozadineKamere.brojac1], t);
				
			}
			
			for(int i=0;i < SvePreprekeGore.Length;i++){
				SvePreprekeGore[i].GetComponent<Renderer>().material.color = Color.Lerp(boja[menjanjePozadineKamere.brojac], boja[menjanjePozadineKamere.brojac1], t);
				
			}
			
			
			
			for(int i=0;i < SvePreprekeDole.Length;i++){
				SvePreprekeDole[i].GetComponent<Renderer>().material.color = Color.Lerp(boja[menjanjePozadineKamere.brojac], boja[menjanjePozadineKamere.brojac1], t);
				
			}
			
			
			for(int i=0;i < SvePreprekeOstale.Length;i++){
				SvePreprekeOstale[i].GetComponent<Renderer>().material.color = Color.Lerp(boja[menjanjePozadineKamere.brojac], boja[menjanjePozadineKamere.brojac1], t);
				
			}
			
			
			// t rises by frame time, and once it reaches 1 the flag is cleared and t is reset, so
			// each fade lasts about one second.
			if (t < 1) {
				
				t += Time.deltaTime /duration;
				
			} 
			
			else {
				
				
				menjanjePozadineKamere.menjanjebojePrepreka = false ;
				t =0;
				
					
				
			}
		}
	}
}
