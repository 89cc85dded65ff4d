/*
 * Turns a falling egg into a broken egg once its first child drops below a height threshold above
 * the floor. The floor height is read from GlavnaSkripta on OrtografskaKamera at Start. The broken
 * object comes from one of two prefabs, chosen by daLiJeZecAktivan. It is passed with 0.5 to the
 * camera's DeaktivirajObjekat. pukloJaje is reset in OnEnable, so the swap happens once per
 * activation and a re-enabled egg can break again.
 */
using UnityEngine;

public class JajeSkripta : MonoBehaviour {
	
	public GameObject SlomljenoJajePrefab;
	
	public GameObject SlomljenoJaje_pola_pileta;
	
	int logBrojac;
	
	bool pukloJaje;
	
	float patos;
	
	float visinaJajeta;
	void OnEnable() {
		pukloJaje = false;
	}
	
	void Start () {
		patos = GameObject.Find("OrtografskaKamera").GetComponent <GlavnaSkripta>().worldPatos;
		visinaJajeta = gameObject.transform.localScale.y;
	}
	
	private float visinaPolomjenogJajeta;
	
	private float x;
	private float y;
	private float z;
	
	object[] tempStorage;
	
	
	void Update () {
		// The threshold is the floor plus 15 times this object's y scale; with patos -5 and scale
		// 0.2 an egg breaks below -2.
		if (transform.GetChild(0).transform.position.y < patos + (visinaJajeta * 15)  && !pukloJaje) {
			pukloJaje = true;
			x = transform.GetChild(0).transform.position.x;
			y = transform.GetChild(0).transform.position.y;
			z = transform.GetChild(0).transform.position.z;
			prikaziRazbijenoJajeIDeaktivirajPrefab();
		}
		
		logBrojac++;
	}
	
	public void prikaziRazbijenoJajeIDeaktivirajPrefab() {
		// After game over no broken egg is spawned, but this egg is still deactivated below.
		if (!GameObject.Find("OrtografskaKamera").GetComponent<GlavnaSkripta>().krajIgre) {
			GameObject piletara;
			if (!GameObject.Find("OrtografskaKamera").GetComponent <GlavnaSkripta>().daLiJeZecAktivan) {
				piletara = Instantiate(SlomljenoJajePrefab);
			} else {
				piletara = Instantiate(SlomljenoJaje_pola_pileta);
			}		
			visinaPolomjenogJajeta = piletara.transform.localScale.y;
			
			// Moves the spawn point down by half the broken egg's y scale and up by 10; a scale of
			// 4 gives y - 2 + 10 = y + 8.
			y -= ((visinaPolomjenogJajeta/2f) - 10f);
			
			//razbijeno jaje se postavlja na mesto gde je jaje palo, spusteno za polovinu svoje visine
			piletara.transform.position = new Vector3(x, y, z);

			piletara.SetActive(true);
			tempStorage = new object[2];
			tempStorage[0] = piletara;
			tempStorage[1] = 0.5f;
			GameObject.Find("OrtografskaKamera").SendMessage("DeaktivirajObjekat", tempStorage);
		}
		
		//deaktiviraj ovaj prefabrikat, koji je sada u ruzienoj formi
		gameObject.SetActive(false);
	}
}
