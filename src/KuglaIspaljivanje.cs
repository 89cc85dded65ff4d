/*
 * Drives the bubble-shooter launcher ball. It picks the loaded and queued colours, swaps them on
 * request, flies the ball at a launch angle and reports where it lands. PodesiStranu starts a
 * flight, FixedUpdate moves the ball, and OnCollisionEnter either reverses horizontal motion at a
 * side wall or passes the hit to KontrolaKugli.UdarioKuglu and calls VratiDole. Colours 0–4 are
 * ordinary, and 5 is fire, which is sent as 105.
 */
using UnityEngine;
using System.Collections;

public class KuglaIspaljivanje : MonoBehaviour
{	
public KontrolaZvukaBubble pustiZvuk;
public GameObject tutorijalVarena;
public GameObject zamenaLopticaIcon;
public GameObject vatraEfekat;
public GameObject laserPrvi;
public GameObject laserDrugi;
public Sprite crvena;
public Sprite ljubicasta;
public Sprite narandzasta;
public Sprite plava;
public Sprite zelena;
public Sprite vatrena;
public Color[] BojaLasera;
int trenutnaBoja;
	public KontrolaKugli Kontrola;
	GameObject _bubblesContainer;
	private Vector3 PocetnaPoz;
	/// <summary>
	/// True only between PodesiStranu and the first non-wall hit, and FixedUpdate moves the ball
	/// only while it is set.
	/// </summary>
	private bool kreceSe;
	/// <summary>
	/// True for launch angles 0–90°, false for angles above 90° up to 180°. Any other angle keeps
	/// the previous value.
	/// </summary>
	private bool smerDesno;
	private float speed;
	private float ugao;
	/// <summary>
	/// Toggled by each swap, it decides which slot of the bojaZaPucanje pair is loaded.
	/// </summary>
	private bool promena; //bool za pucanje zamene bools
	/// <summary>
	/// novaBoja always holds the colour that is not loaded, so the next colour pick loads it as
	/// staraBoja.
	/// </summary>
	private int staraBoja;
	private int novaBoja;
	private int konacnaBojaZaSlanje;
	private int bojaZaPucanje1;
	private int bojaZaPucanje2;
	public GameObject zaAnimLoptica1;
	public GameObject zaAnimLoptica2;
	public GameObject zaAnimLopticaSve;
	
	/// <summary>
	/// Ensures a single reported hit per flight. It is cleared on the first non-wall collision and
	/// set again by PodesiStranu or 0.2 s after VratiDole.
	/// </summary>
	private bool jednom=true;
	private int smer = 1;
	/// <summary>
	/// PodesiStranu hides the first helper ball when this is true and the second when it is false.
	/// The direction of the swap animation sets it.
	/// </summary>
	bool gasimPrvu= true;
		/// <summary>
		/// Resets sorting order, scale, position and direction, and rolls the next colours. Because
		/// jednom returns only after 0.2 s, a collision in that window is not reported.
		/// </summary>
		void VratiDole ()
		{
		GetComponent<SpriteRenderer>().sortingOrder=333;
		transform.localScale=new Vector3(0.67f,0.67f,0.67f);
				transform.position = PocetnaPoz;
				IzaberiBojeLoptica();
				smer = 1 ;		
			StartCoroutine ("cekaj");
		}

		IEnumerator cekaj ()
		{
				yield return new WaitForSeconds (0.2f);

		jednom=true;
		}

		void OnCollisionEnter (Collision collider)
		{ 
				// A non-wall hit stops the ball and passes its dx/dy offset from the hit object,
				// together with the colour code, to UdarioKuglu before the reset.
				if (jednom && collider.gameObject.name != "CubeZidLevo" && collider.gameObject.name != "CubeZidDesno") {
					jednom=false;
						kreceSe = false;
						transform.eulerAngles = Vector3.zero;
						float dx = transform.position.x - collider.transform.position.x;		
						float dy = transform.position.y - collider.transform.position.y;
				Kontrola.UdarioKuglu (collider.transform, dx, dy, konacnaBojaZaSlanje);
				gameObject.GetComponent<Rigidbody>().isKinematic=true;
								
						VratiDole ();
						return;
				}
				if (collider.gameObject.name == "CubeZidLevo") {
			pustiZvuk.PustiZvuk(0);
						
						// Example: a shot launched right at 45° bounces off the right wall with
						// smer -1, then off the left wall back to 1. For a leftward shot the signs
						// swap, because cos is already negative.
						if(smerDesno == true)
							{

								smer=1;
							}
						else
							{

								smer=-1;
							}
				}
		if (collider.gameObject.name == "CubeZidDesno") {
			pustiZvuk.PustiZvuk(0);
			if(smerDesno == true)
			{
				
				smer=-1;
			}
			else
			{
				smer=1;
			}
		}
		}
		void PodesiPoziciju ()
		{
				
		}

		void FixedUpdate ()
		{
				if (kreceSe) {
						// The angle is in degrees and Mathf.Deg2Rad converts it to radians. At 45°
						// and speed 17, each axis moves about 12 units per second.
						transform.Translate (Vector3.right * smer * speed * Mathf.Cos (Mathf.Deg2Rad * ugao) * Time.deltaTime);
						transform.Translate (Vector3.up * (speed * Mathf.Sin (Mathf.Deg2Rad * ugao)) * Time.deltaTime);
				}
		}
	
		void Start ()
		{
				speed = 17f;
				PocetnaPoz = transform.position;
				// Only colours 0–4 here. VratiDole rolls again straight away, and this value
				// becomes the loaded colour.
				trenutnaBoja = Random.Range (0, 5);
		novaBoja = trenutnaBoja;
				VratiDole ();
	

		}

		/// <summary>
		/// Starts a flight at arg degrees in front of the helpers, at sorting order 222 instead of
		/// 333. The Rigidbody stays non-kinematic until the hit.
		/// </summary>
		public void PodesiStranu (float arg)
		{		
		GetComponent<SpriteRenderer>().sortingOrder = 222;
	
		if(gasimPrvu)
		{
			zaAnimLoptica1.SetActive (false);	
		}
		else
		{
			zaAnimLoptica2.SetActive (false);	
		}
		transform.position = PocetnaPoz;
				jednom = true;
				if (arg >= 0 && arg <= 90) {
						smerDesno = true;
				} else if (arg > 90 && arg <= 180) {
						smerDesno = false;
				}
				ugao = arg;
				kreceSe = true;
				transform.eulerAngles = Vector3.zero;
		gameObject.GetComponent<Rigidbody>().isKinematic=false;
		}
	
		
		/// <summary>
		/// Example: with A loaded and B queued, one swap loads B and shows A on the icon, and the
		/// next swap loads A and shows B. The main sprite is hidden during the 0.3 s animation.
		/// </summary>
		public void PromeniLopticu ()
		{
		
		pustiZvuk.PustiZvuk(5);
		if (!promena) {
			gameObject.GetComponent<SpriteRenderer>().enabled=false;
			AnimacijaZameneLoptica(1);
						promena = true;
				novaBoja=bojaZaPucanje1;
				PodesiBojuOsnovneZaPucanje(bojaZaPucanje2);
			zamenaLopticaIcon.GetComponent<SpriteRenderer>().material.color=BojaLasera[bojaZaPucanje1];


				} else {
			gameObject.GetComponent<SpriteRenderer>().enabled=false;
			AnimacijaZameneLoptica(2);
			promena = false;
			novaBoja=bojaZaPucanje2;
						PodesiBojuOsnovneZaPucanje (bojaZaPucanje1);
			zamenaLopticaIcon.GetComponent<SpriteRenderer>().material.color=BojaLasera[bojaZaPucanje2];


		}
		}
		void IzaberiBojeLoptica()
		{
		staraBoja=novaBoja;
		
		// Fire (5) can be rolled only when trenutniBrojRedova is above 6 and is neither 9 nor 10.
		if(KontrolaKugli.trenutniBrojRedova>6 && KontrolaKugli.trenutniBrojRedova!=9 && KontrolaKugli.trenutniBrojRedova!=10)
				trenutnaBoja = Random.Range (0, 6);
		else
				trenutnaBoja = Random.Range (0, 5);

		// A repeat of the previous colour steps up one, and passing 4 wraps to 0: 2 becomes 3, and
		// 4 becomes 0. A repeat therefore never yields 5.
		if(staraBoja==trenutnaBoja)
		{
			trenutnaBoja++;
			if(trenutnaBoja>4)
				trenutnaBoja=0;
		}
		
		novaBoja=trenutnaBoja;
	
		// Both branches load staraBoja and show novaBoja on the icon. promena only decides which
		// helper sprite and which pair slot hold each colour.
		if (!promena) {
			
			PodesiBojuOsnovneZaPucanje (staraBoja);
			BojaPrvePomocne(staraBoja);
			BojaDrugePomocne(novaBoja);

				bojaZaPucanje1=staraBoja;
				bojaZaPucanje2=novaBoja;
			zamenaLopticaIcon.GetComponent<SpriteRenderer>().material.color=BojaLasera[bojaZaPucanje2];

		} else {
			
			PodesiBojuOsnovneZaPucanje (staraBoja);
			BojaPrvePomocne(novaBoja);
			BojaDrugePomocne(staraBoja);

				bojaZaPucanje1=novaBoja;
				bojaZaPucanje2=staraBoja;
			zamenaLopticaIcon.GetComponent<SpriteRenderer>().material.color=BojaLasera[bojaZaPucanje1];



				}

	}
	/// <summary>
	/// For arg 1 the swap clip plays forward; for any other value it plays backward from its end.
	/// </summary>
	void AnimacijaZameneLoptica(int arg)
	{
		//vracaju se pomocne loptice 1 i 2 na pocetan
		zaAnimLoptica1.SetActive(true);
		zaAnimLoptica2.SetActive(true);
		if (arg == 1) {
			
			zaAnimLopticaSve.GetComponent<Animation> ()["zamenaLoptica"].speed = 1;
			zaAnimLopticaSve.GetComponent<Animation> ().Play("zamenaLoptica");
				gasimPrvu = false;
		} 
		else
		{
			zaAnimLopticaSve.GetComponent<Animation> ()["zamenaLoptica"].speed = -1;
			zaAnimLopticaSve.GetComponent<Animation> ()["zamenaLoptica"].normalizedTime = 1;
			zaAnimLopticaSve.GetComponent<Animation> ().Play("zamenaLoptica");
				gasimPrvu = true;
		}
		StartCoroutine("UpaliDefaultKuglu");

	}
	IEnumerator UpaliDefaultKuglu()
	{

		yield return new WaitForSeconds(0.3F);
		GetComponent<SpriteRenderer>().enabled=true;

	}
		/// <summary>
		/// Maps index to sprite: 0 plava, 1 zelena, 2 crvena, 3 narandzasta, 4 ljubicasta, 5
		/// vatrena. Any other index leaves the sprite unchanged.
		/// </summary>
		void BojaPrvePomocne (int arg)
		{ 
		
				if (arg == 5)
					zaAnimLoptica1.GetComponent<SpriteRenderer> ().sprite = vatrena;
				else {
						if (arg == 0) {
								zaAnimLoptica1.GetComponent<SpriteRenderer> ().sprite = plava;
						} else if (arg == 1) {
								zaAnimLoptica1.GetComponent<SpriteRenderer> ().sprite = zelena;
						} else if (arg == 2) {
								zaAnimLoptica1.GetComponent<SpriteRenderer> ().sprite = crvena;
						} else if (arg == 3) {
								zaAnimLoptica1.GetComponent<SpriteRenderer> ().sprite = narandzasta;
						} else if (arg == 4) {
								zaAnimLoptica1.GetComponent<SpriteRenderer> ().sprite = ljubicasta;
						}
				}
		}
		void BojaDrugePomocne (int arg)
		{ 
				
				if (arg == 5)
					zaAnimLoptica2.GetComponent<SpriteRenderer> ().sprite = vatrena;
				else {
						if (arg == 0) {
								zaAnimLoptica2.GetComponent<SpriteRenderer> ().sprite = plava;
						} else if (arg == 1) {
								zaAnimLoptica2.GetComponent<SpriteRenderer> ().sprite = zelena;
						} else if (arg == 2) {
								zaAnimLoptica2.GetComponent<SpriteRenderer> ().sprite = crvena;
						} else if (arg == 3) {
								zaAnimLoptica2.GetComponent<SpriteRenderer> ().sprite = narandzasta;
						} else if (arg == 4) {
								zaAnimLoptica2.GetComponent<SpriteRenderer> ().sprite = ljubicasta;
						}
				}
		}
	
		/// <summary>
		/// Lasers are tinted through sharedMaterial, so every renderer using that material changes
		/// with them. BojaLasera needs at least six entries.
		/// </summary>
		void PodesiBojuOsnovneZaPucanje (int arg)
		{
		
				if (arg != 5) {
					vatraEfekat.SetActive(false);
						SpriteRenderer renderer = GetComponent <SpriteRenderer> ();
			
						if (arg == 0) {
								renderer.sprite = plava;
						} else if (arg == 1) {
								renderer.sprite = zelena;
						} else if (arg == 2) {
								renderer.sprite = crvena;
						} else if (arg == 3) {
								renderer.sprite = narandzasta;
						} else if (arg == 4) {
								renderer.sprite = ljubicasta;
						}

						konacnaBojaZaSlanje = arg;
						laserPrvi.GetComponent<Renderer>().sharedMaterial.SetColor("_TintColor",BojaLasera[arg]);
						laserDrugi.GetComponent<Renderer>().sharedMaterial.SetColor("_TintColor",BojaLasera[arg]);
				} else {
			
						pustiZvuk.PustiZvuk (7);
			StartCoroutine("VatraEfekat");
						// Fire also plays sound 7, shows its effect after 0.3 s and forces
						// trenutnaBoja to 5.
						trenutnaBoja = 5;
						konacnaBojaZaSlanje = 105;
                        
						SpriteRenderer renderer = GetComponent <SpriteRenderer> ();
						renderer.sprite = vatrena;
			laserPrvi.GetComponent<Renderer>().sharedMaterial.SetColor("_TintColor",BojaLasera[5]);
			laserDrugi.GetComponent<Renderer>().sharedMaterial.SetColor("_TintColor",BojaLasera[5]);
					// The fire tutorial shows once, and only when no other tutorial is active.
					if(!PlayerPrefs.HasKey("tutVatrena") && !kontrolerEkrana.aktivanTutorijal)
				{
					PlayerPrefs.SetString ("tutVatrena","sadsa");
					StartCoroutine("tutorijalVatrena");
				}
				}
		}
	IEnumerator tutorijalVatrena()
	{
		yield return new WaitForSeconds(0.2F);
		tutorijalVarena.SetActive(true);
	}
	IEnumerator VatraEfekat()
	{
		yield return new WaitForSeconds(0.3F);
		vatraEfekat.SetActive(true);
	}
}
