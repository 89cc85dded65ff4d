/*
 * Runs one round of a four-slot, six-colour code-guessing game. Start loads or rolls the hidden
 * combination and shows it under TatkoZaKombinaciju. Update turns clicks on colour buttons into
 * pegs on row indekslinija, and a click on DugmeOK calls KrajLinije to score that row. KrajLinije
 * counts exact and colour-only matches, draws black and white dots, and on four exact matches adds
 * points and starts Won; Update starts Lost once more than eight rows have been scored. Both end
 * coroutines write the score and high score to PlayerPrefs and report to the "Komunikacija"
 * object, and kraj lets only one of them start.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ArabicSupport;

public class Galavana : MonoBehaviour {

	/// <summary>
	/// Colour index placed in each of the current row's four slots; KrajLinije overwrites matched
	/// entries with 200, so the values are only meaningful until the row is scored.
	/// </summary>
	private int[] boje = new int[4];
	private int[] kombinacija = new int[4];
	/// <summary>
	/// Scratch copy of kombinacija that KrajLinije marks with 100 as entries are matched, so no
	/// secret colour is counted twice.
	/// </summary>
	private int[] temp = new int[4];
	public GameObject[] dugmiciboje = new GameObject[6];
	public GameObject[] prefabovi = new GameObject[6];
	public TextMesh ScoreText;
	public TextMesh HighScoreText;
	public Transform Tatko;
	public Transform[] TatkoLinija;
	public Transform ParentZaTackice;

	/// <summary>
	/// Local x offsets of the four slots inside a row's TatkoLinija parent.
	/// </summary>
	private Vector3[] pozicije = {new Vector3(-1.72f, 0, 0), new Vector3(-0.14f, 0, 0), new Vector3(1.43f, 0, 0), new Vector3(3, 0, 0)};
	private GameObject tackica;
	/// <summary>
	/// Dot layout: tackica1x/tackica1y place the first dot, razlikavelikay is the vertical step
	/// between rows (also used to move DugmeOK), and razlikamalax/razlikamalay space the 2x2 dots
	/// within one row.
	/// </summary>
	float tackica1y = -6.5f;
	float razlikamalay = 0.58f;
	private int indekslinija = 0;
	float tackica1x = -3.2f;
	float razlikavelikay = 1.98f;
	float razlikamalax = 0.65f;
	private int iznakipoz, samoznak;
	public TextMesh namestu, vanmesta, skor;

	public TextMesh dobijeni_novcici_won;

	/// <summary>
	/// Stays true until Won or Lost has been started.
	/// </summary>
	private bool kraj = true;
	int poeni = 0;
	public GameObject CrnaTackaPrefab;
	public GameObject BelaTackaPrefab;

	public GameObject TatkoZaKombinaciju;
	private GameObject LopticaKomb;
	public GameObject YouWon;
	public GameObject YouLost;
	public TextMesh poeniLost;
	/// <summary>
	/// Peg object placed in each slot, kept so that clicking it can take it back out.
	/// </summary>
	private GameObject[] Zabrisanje = new GameObject[4];
	/// <summary>
	/// Marks which slots of the current row are filled.
	/// </summary>
	private bool[] postavljeno = new bool[4];

	public GameObject Tabla;

	public GameObject UkljucenaS;
	public GameObject IskljucenaS;

	public GameObject Provera;

	public GameObject KrajHolder;
	public GameObject KrajHolder2;

	public GameObject ChallengeHolder;

	public GameObject DugmeOK;

	public GameObject DugmePauza;

	public GameObject HolderPauza;

	bool jednom = false;

	private bool Kliknuto = false;

	public GameObject HolderRate;

	public GameObject HolderSubmitScore;

	public AudioSource Muzika;

	// Use this for initialization
	void Start () {
		// Points carry over from a stored "skor". Won leaves it set and Lost resets it to 0, so
		// consecutive wins accumulate.
		if(PlayerPrefs.HasKey("skor")){
			poeni = PlayerPrefs.GetInt("skor");
			skor.text = poeni.ToString();
		}
		else{
			PlayerPrefs.SetInt("skor", 0);
			skor.text = "0";
		}

		// With "challenge" at 1 the secret comes from boja1–boja4, the flag is cleared and fresh
		// random colours are stored. Otherwise four colours are drawn from 0–5, because the
		// integer Random.Range excludes its upper bound.
		if(PlayerPrefs.HasKey("challenge")){
			if(PlayerPrefs.GetInt("challenge") == 1){
				kombinacija[0] = PlayerPrefs.GetInt("boja1");
				kombinacija[1] = PlayerPrefs.GetInt("boja2");
				kombinacija[2] = PlayerPrefs.GetInt("boja3");
				kombinacija[3] = PlayerPrefs.GetInt("boja4");
				PlayerPrefs.SetInt("challenge", 0);
				PlayerPrefs.SetInt("boja1", Random.Range(0, 6));
				PlayerPrefs.SetInt("boja2", Random.Range(0, 6));
				PlayerPrefs.SetInt("boja3", Random.Range(0, 6));
				PlayerPrefs.SetInt("boja4", Random.Range(0, 6));
				
			}
			else{
				for(int i = 0; i < 4; i++)
					kombinacija[i] = Random.Range(0, 6);
			}
		}
		else{
			for(int i = 0; i < 4; i++)
				kombinacija[i] = Random.Range(0, 6);
		}

		for(int q = 0; q < 4; q++){
			// Secret pegs are spaced 1.588 apart in x starting at -0.526, at a fixed y of 9.808.
			LopticaKomb = Instantiate(prefabovi[kombinacija[q]], new Vector3(-0.526f+q*1.588f, 9.808f, 0), Quaternion.identity);
			LopticaKomb.transform.parent = TatkoZaKombinaciju.transform;
		}

		PlayerPrefs.SetInt("izdruge", 1); //da ne bi mnogo puta bio premium event!
	}

	private void Reklame2(string odakle){

	}

	private void SkloniReklame(){

	}

	private void OnApplicationPause(bool status){
		// Leaving the app mid-game stops time and opens the pause menu; once an end screen is up
		// it is left alone.
		if(status && !KrajHolder.activeSelf && !KrajHolder2.activeSelf){ //ne zelim pauzu ako je zavrsena igra...
			Time.timeScale = 0;
			if(Kliknuto)
				PlayerPrefs.SetInt("klik", 1);
			else
				PlayerPrefs.SetInt("klik", 0);
			HolderPauza.SetActive(true);
		}
		else if(status){
			SkloniReklame();
		}
	}

	bool onAppPause = false;

	// Update is called once per frame
	void Update () {
		// Escape pauses the same way as the pause button, but not while a won/lost panel or an end
		// holder is showing.
		if(Input.GetKeyUp(KeyCode.Escape) && !YouWon.activeSelf && !YouLost.activeSelf){
			if(!onAppPause && !KrajHolder.activeInHierarchy && !KrajHolder2.activeInHierarchy){
				Time.timeScale = 0;
				if(Kliknuto)
					PlayerPrefs.SetInt("klik", 1);
				else
					PlayerPrefs.SetInt("klik", 0);
				HolderPauza.SetActive(true);
			}else
				onAppPause = false;
		}


		if(Input.GetMouseButtonUp(0)){
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray, out hit)){
				// A hit on colour button i puts colour i into the first empty slot, and jednom
				// stops after that one placement. Example: with slots 0 and 2 filled, clicking
				// button 4 fills slot 1 with colour 4.
				for(int i=0; i<6; i++){
				  	if(hit.transform == dugmiciboje[i].transform){
						jednom = true;
						for(int q = 0; q < 4; q++){ //pronalazi kom na kojoj poziciji stavlja...i to radi samo jednom...
					   		 if(!postavljeno[q] && jednom){
								jednom = false;
					   			postavljeno[q] = true;
					   			Zabrisanje[q] = Instantiate(prefabovi[i]);
					   			Zabrisanje[q].transform.parent = TatkoLinija[indekslinija].transform;
					   			Zabrisanje[q].transform.localPosition = new Vector3(pozicije[q].x, 0, 0);
					   			boje[q] = i;
								GameObject.Find("ZvuciMaster").SendMessage("PustiZvuk", 2);
					   		}
					   	}
				   	}

				}

				// Clicking a placed peg empties its slot and hides DugmeOK, because the row is no
				// longer complete.
				for(int q = 0; q < 4; q++)
					if(postavljeno[q] && hit.transform == Zabrisanje[q].transform){ 
					DugmeOK.SetActive(false);
					postavljeno[q] = false;
					Zabrisanje[q].SetActive(false);
					GameObject.Find("ZvuciMaster").SendMessage("PustiZvuk", 2);
				}

				// DugmeOK reappears only once all four slots are filled.
				if(postavljeno[0] && postavljeno[1] && postavljeno[2] && postavljeno[3])
					DugmeOK.SetActive(true);

				if(hit.transform == DugmeOK.transform){
					Kliknuto = true;
					DugmeOK.SetActive(false);
					// Moves DugmeOK up to the next row before KrajLinije increments indekslinija.
					// For the first row (index 0): -1.3 + 1.98 × 1 = 0.68.
					DugmeOK.transform.localPosition = new Vector3(-3.06f, -1.3f + razlikavelikay*(indekslinija+1), 0);
					KrajLinije();
					GameObject.Find("ZvuciMaster").SendMessage("PustiZvuk", 3);
				}else if(hit.transform == DugmePauza.transform){
					Time.timeScale = 0;
					if(Kliknuto)
						PlayerPrefs.SetInt("klik", 1);
					else
						PlayerPrefs.SetInt("klik", 0);
					HolderPauza.SetActive(true);
					GameObject.Find("ZvuciMaster").SendMessage("PustiZvuk", 1);
				}
			}
		}

		// Eight scored rows without a win start Lost once.
		if (indekslinija > 7 && !YouWon.activeSelf) {
			if(kraj){
				StartCoroutine(Lost());
				kraj=false;
			}
		}
	}
	
	/// <summary>
	/// Waits 2 s for the board animation, shows KrajHolder2 and caps poeni at 999999. Only a new
	/// best is written to "high" and sent to Komunikacija, and "skor" ends at 0.
	/// </summary>
	IEnumerator Lost(){
		Tabla.GetComponent<Animation>().Play("AnimacijaZaTablu");
		
		yield return new WaitForSeconds(2);
		DugmeOK.SetActive(false);
		KrajHolder2.SetActive(true);
		GameObject.Find("ZvuciMaster").SendMessage("PustiZvuk", 5);
		if(poeni>999999)
			poeni = 999999;
		if(PlayerPrefs.HasKey("high")){
			int highscore = PlayerPrefs.GetInt("high");
			if(highscore<poeni){
				HighScoreText.text = poeni.ToString();
				PlayerPrefs.SetInt("high", poeni);
				GameObject.Find("Komunikacija").SendMessage("SkorZaMastermind", poeni);
			}
			else{
				HighScoreText.text = highscore.ToString();
				PlayerPrefs.SetInt("skor", 0);
			}
		}
		else{
			HighScoreText.text = poeni.ToString();
			PlayerPrefs.SetInt("high", poeni);
			GameObject.Find("Komunikacija").SendMessage("SkorZaMastermind", poeni);
		}
		ScoreText.text = poeni.ToString();
		PlayerPrefs.SetInt("skor", 0);

	}

	/// <summary>
	/// Waits 2 s, shows KrajHolder, counts the win in "pobede" and adds coins to "dodati_novcici_"
	/// according to that count.
	/// </summary>
	IEnumerator Won(){
		Tabla.GetComponent<Animation>().Play("AnimacijaZaTablu");
		
		yield return new WaitForSeconds(2);
		DugmeOK.SetActive(false);
		KrajHolder.SetActive(true);
		GameObject.Find("ZvuciMaster").SendMessage("PustiZvuk", 4);

		if(PlayerPrefs.HasKey("pobede")){ //ovako samo brojim brojace...
			Debug.Log("JEBEM LI TI SVE KOSKU I MAJKU I SUNCE");
			int brpob = PlayerPrefs.GetInt("pobede");
			brpob++;
			PlayerPrefs.SetInt("pobede", brpob);
			int dodati_novcici = PlayerPrefs.GetInt("dodati_novcici_", 0);
			int novcici_mastermind = 2;//po defaultu 2

			// Coins by win count: 1→2, 2–3→3, 4–5→4, 6–7→5, 8–9→7, 10–11→9, 12–13→12, 14 and
			// up→15. For example, the fifth win adds 4.
			switch(brpob){
				case 1:
					novcici_mastermind = 2;break;
				case 2:
					novcici_mastermind = 3;break;
				case 3:
					novcici_mastermind = 3;break;
				case 4:
					novcici_mastermind = 4;break;
				case 5:
					novcici_mastermind = 4;break;
				case 6:
					novcici_mastermind = 5;break;
				case 7:
					novcici_mastermind = 5;break;
				case 8:
					novcici_mastermind = 7;break;
				case 9:
					novcici_mastermind = 7;break;
				case 10:
					novcici_mastermind = 9;break;
				case 11:
					novcici_mastermind = 9;break;
				case 12:
					novcici_mastermind = 12;break;
				case 13:
					novcici_mastermind = 12;break;
				case 14:
					novcici_mastermind = 15;break;
				default:
					novcici_mastermind = 15;break;

			}

			dobijeni_novcici_won.text = novcici_mastermind.ToString();

			dodati_novcici = dodati_novcici + novcici_mastermind;
			PlayerPrefs.SetInt("dodati_novcici_", dodati_novcici);
		}
		else{
			// On the first win ever, "pobede" is created as 1 and 2 coins are added.
			PlayerPrefs.SetInt("pobede", 1);
			int dodati_novcici = PlayerPrefs.GetInt("dodati_novcici_", 0);
			dodati_novcici = dodati_novcici + 2; //2 je defaultno dok je pobeda odredjena...
			PlayerPrefs.SetInt("dodati_novcici_", dodati_novcici);
		}

		if(poeni>999999)
			poeni = 999999;
		// Unlike Lost, "skor" keeps the points, so the next round's Start resumes from them.
		PlayerPrefs.SetInt("skor", poeni);
		// As in Lost, a new best is stored; the leaderboard gets the larger of the score and the
		// stored best.
		int highscore = PlayerPrefs.GetInt("high", 0);
		if(highscore<poeni){
			HighScoreText.text = poeni.ToString();
			PlayerPrefs.SetInt("high", poeni);
			GameObject.Find("Komunikacija").SendMessage("SkorZaMastermind", poeni);
		}
		else {
			HighScoreText.text = highscore.ToString();
			GameObject.Find("Komunikacija").SendMessage("SkorZaMastermind", highscore);
		}
		ScoreText.text = poeni.ToString();

		yield return null;	


	}

	/// <summary>
	/// Acts only when all four slots are filled. It increments indekslinija first, so scoring and
	/// dot placement use the 1-based row number.
	/// </summary>
	public void KrajLinije(){
		if(postavljeno[0] && postavljeno[1] && postavljeno[2] && postavljeno[3])
		{
			indekslinija++;
			for(int i = 0; i < 4; i++)
				temp[i] = kombinacija[i];
			// Exact pass: a colour in the right slot counts toward iznakipoz. Both sides are then
			// replaced with different sentinels (100 and 200), so they can match neither each
			// other nor anything in the next pass.
			for(int i = 0; i < 4; i++){
				if(boje[i] == temp[i]){
					iznakipoz++;
					temp[i] = 100;
					boje[i] = 200;
				}
			}
			// Colour-only pass. Once a guess matches, it becomes 200 and cannot match again.
			// Example: secret 1,2,3,3 and guess 3,1,1,0 give 0 exact; the 3 takes temp[2], the
			// first 1 takes temp[0], and the second 1 finds nothing left, so samoznak is 2.
			for(int i = 0; i < 4; i++){
				for(int j = 0; j < 4; j++){
					if(boje[i] == temp[j]){
						samoznak++;
						temp[j] = 100;
						boje[i] = 200;
					}
				}
			}

			if(iznakipoz == 4){
				//pobeda
				int skorzina = 0;
				int sekunde;
				sekunde = (int)Time.timeSinceLevelLoad;
				// Integer time bonus: 10 s gives 100, 50 s gives 4, and anything over 100 s gives
				// 0.
				skorzina = 10000/(sekunde*sekunde);
				// Row bonus, from 200 for solving on the first row down to 10 on the eighth.
				switch(indekslinija){
				case 1:
					poeni+=200;
					break;
				case 2:
					poeni+=100;
					break;
				case 3:
					poeni+=75;
					break;
				case 4:
					poeni+=50;
					break;
				case 5:
					poeni+=30;
					break;
				case 6:
					poeni+=20;
					break;
				case 7:
					poeni+=15;
					break;
				case 8:
					poeni+=10;
					break;
				}

				poeni+=skorzina;

				PlayerPrefs.SetInt("skor", poeni);
				if(kraj){
					StartCoroutine(Won());
					kraj=false;
				}
			}
			Debug.Log("pogodjenih i mesta i znaka : "+iznakipoz+"    a pogodjenih samo znaka : "+samoznak);
			// Black dots fill cells k = 0..3 of a 2x2 block: 0 and 1 go on the upper line
			// (+razlikamalay), 2 and 3 on the lower, and odd k shift right by razlikamalax. The
			// row offset is (indekslinija-1) × razlikavelikay.
			int k = 0;
			for(k=0; k<iznakipoz; k++){
				if(k == 0)
					tackica = Instantiate(CrnaTackaPrefab, 
					                      new Vector3(tackica1x, tackica1y+razlikamalay+(indekslinija-1)*razlikavelikay, 0), 
					                      Quaternion.identity);
				else if(k == 1)
					tackica = Instantiate(CrnaTackaPrefab, 
					                      new Vector3(tackica1x+razlikamalax, tackica1y+razlikamalay+(indekslinija-1)*razlikavelikay, 0), 
					                      Quaternion.identity);
				else if(k == 2)
					tackica = Instantiate(CrnaTackaPrefab, 
					                      new Vector3(tackica1x, tackica1y+(indekslinija-1)*razlikavelikay, 0), 
					                      Quaternion.identity);
				else if(k == 3)
					tackica = Instantiate(CrnaTackaPrefab, 
					                      new Vector3(tackica1x+razlikamalax, tackica1y+(indekslinija-1)*razlikavelikay, 0), 
					                      Quaternion.identity);
				tackica.transform.parent = ParentZaTackice.transform;
			}
			// White dots continue from k, filling the cells left after the black ones.
			for(int i = k; i < (samoznak+k); i++){
				if(i == 0)
					tackica = Instantiate(BelaTackaPrefab, 
					                      new Vector3(tackica1x, tackica1y+razlikamalay+(indekslinija-1)*razlikavelikay, 0), 
					                      Quaternion.identity);
				else if(i == 1)
					tackica = Instantiate(BelaTackaPrefab, 
					                      new Vector3(tackica1x+razlikamalax, tackica1y+razlikamalay+(indekslinija-1)*razlikavelikay, 0), 
					                      Quaternion.identity);
				else if(i == 2)
					tackica = Instantiate(BelaTackaPrefab, 
					                      new Vector3(tackica1x, tackica1y+(indekslinija-1)*razlikavelikay, 0), 
					                      Quaternion.identity);
				else if(i == 3)
					tackica = Instantiate(BelaTackaPrefab, 
					                      new Vector3(tackica1x+razlikamalax, tackica1y+(indekslinija-1)*razlikavelikay, 0), 
					                      Quaternion.identity);
				tackica.transform.parent = ParentZaTackice.transform;
			}
			// Counters and slot flags are reset for the next row. boje is overwritten as slots are
			// refilled.
			iznakipoz = 0;
			samoznak = 0;
			for(int i = 0; i < 4; i++)
				postavljeno[i] = false;
		}
	}

}
