/*
 * Shows a full-screen shop of coin-earning actions, registered with TopInterfejs as screen id 5.
 * On enable it fills the coin labels from Komunikacija.Sistem, mutes certain sounds, lowers the
 * title board, calls Adtools_3.DaLiImaVideo and then lays out the buttons.
 * Proveri_Dugmice_i_Podesi hides each button whose action PlayerPrefs marks as done and packs the
 * visible ones into fixed slots built in Awake. Action presses arrive in Kliknuto_dugme as a
 * 1-based index, while Update only handles press-and-release on the exit and back fields.
 */
using UnityEngine;
using System.Collections;

public class Shop_Ekran : MonoBehaviour
{
	public Transform Polje_exit;
	public Transform Polje_back;
	public GameObject TopInterfejs;
	
	
	
	/// <summary>
	/// OnEnable writes slots 0 to 8, so the array needs at least nine entries.
	/// </summary>
	public TextMesh[] kolicina_novcica;
	/// <summary>
	/// One slot per button, filled in Awake; slot i sits at local y = 2.5 - i.
	/// </summary>
	private Vector3[] lok_pozicije_dugmici;
	public Transform[] dugmici;
	
	private Transform temp_transform;
	private Transform transform_koji_se_animira;
	private bool pustena_animacija_dugmeta;
	
	public GameObject Settings_ekran;
	public Transform tabla_za_Settings_ekran;
	
	public Transform Pozadina_Title;
	
	
	/// <summary>
	/// Built once. With nine buttons the slots run from y 2.5 down to -5.5 in steps of 1.
	/// </summary>
	void Awake(){
		lok_pozicije_dugmici = new Vector3[dugmici.Length];
		for(int i=0; i<lok_pozicije_dugmici.Length; i++){
			lok_pozicije_dugmici[i] = new Vector3(0 , 2.5f - i, 0);
		}
	}
	
	void OnEnable(){
		kolicina_novcica[0].text = Komunikacija.Sistem.novcici_za_free_video.ToString();
		kolicina_novcica[3].text = Komunikacija.Sistem.novcici_za_lajk.ToString();
		kolicina_novcica[5].text = Komunikacija.Sistem.novcici_za_invite.ToString();
		kolicina_novcica[6].text = Komunikacija.Sistem.novcici_za_share.ToString();
		kolicina_novcica[7].text = Komunikacija.Sistem.novcici_za_pracenje.ToString();
		kolicina_novcica[8].text = Komunikacija.Sistem.novcici_za_tweet.ToString();
		kolicina_novcica[1].text = Komunikacija.Sistem.novcici_za_rusko_govno.ToString(); //ruso
		kolicina_novcica[2].text = Komunikacija.Sistem.novcici_za_youtube.ToString();//youtube
		kolicina_novcica[4].text = Komunikacija.Sistem.novcici_za_lajk.ToString();//FB2 = isto kao lajk
		
		Zvuci.mZvuci.MutirajZvukeBolestanPospanGladanSpava();
		
		TopInterfejs.GetComponent<TopInterfejs>().Aktiviran_Full_Screen_Ekran(5);
		TopInterfejs.GetComponent<TopInterfejs>().Deaktiviraj_Speech_I_Think_Bubbles();
		
		Spusti_Tablu();
		
		// Called before the layout step, which reads Adtools_3.imaRewardVideo.
		Adtools_3.DaLiImaVideo();
		
		Proveri_Dugmice_i_Podesi();
	}
	
	void OnDisable()
	{
        if (TopInterfejs != null)
        {
            TopInterfejs.GetComponent<TopInterfejs>().VratiZvukPospanBolestan();
        }
	}
	
	/// <summary>
	/// Button 0 follows imaRewardVideo. Buttons 8, 4, 1, 2, 5, 6 and 7 hide once their PlayerPrefs
	/// key equals 1, and button 3 hides once "inviteovao" reaches 5 or more. Missing keys default
	/// to 0, so those buttons start out visible.
	/// </summary>
	public void Proveri_Dugmice_i_Podesi(){
		Debug.Log("Provera dugmica i podesavanje!");
		Debug.Log("Serovao je: "+PlayerPrefs.GetInt("shareovao" , 0));

		if(Adtools_3.imaRewardVideo == false){ //Sakrivanje dugmeta za video ako nema reward videa
			dugmici[0].gameObject.SetActive(false);
		}else{
			dugmici[0].gameObject.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("zapratio_rusko_govno_korutina" , 0)==1){
			dugmici[8].gameObject.SetActive(false);
		}else{
			dugmici[8].gameObject.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("subscribovaoYouTube" , 0)==1){
			dugmici[4].gameObject.SetActive(false);
		}else{
			dugmici[4].gameObject.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("lajkovao" , 0)==1){
			dugmici[1].gameObject.SetActive(false);
		}else{
			dugmici[1].gameObject.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("lajkovao_2" , 0)==1){
			dugmici[2].gameObject.SetActive(false);
		}else{
			dugmici[2].gameObject.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("inviteovao" , 0) >= 5){
			dugmici[3].gameObject.SetActive(false);
		}else{
			dugmici[3].gameObject.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("shareovao" , 0) == 1){
			dugmici[5].gameObject.SetActive(false);
		}else{
			dugmici[5].gameObject.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("zapratio" , 0)==1){
			dugmici[6].gameObject.SetActive(false);
		}else{
			dugmici[6].gameObject.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("tvitovao" , 0)==1){
			dugmici[7].gameObject.SetActive(false);
		}else{
			dugmici[7].gameObject.SetActive(true);
		}
		
		// j counts only visible buttons, so each one takes the next free slot. For example, if
		// buttons 0 and 1 are hidden, button 2 goes to y 2.5 and button 3 to y 1.5.
		// activeInHierarchy is also false for every button while this panel is inactive, and then
		// nothing moves.
		int j=0;
		for(int i=0; i< dugmici.Length ; i++){
			if(dugmici[i].gameObject.activeInHierarchy){
				dugmici[i].transform.localPosition = lok_pozicije_dugmici[j];
				j++;
			}
		}
	}
	
	void OnApplicationPause(bool paused) {
        if (!paused) {
			StartCoroutine(CekajPolaSekPaProveriApp());
        }
    }
	
	IEnumerator CekajPolaSekPaProveriApp(){
		yield return new WaitForSeconds(0.1f);
	}
	
	/// <summary>
	/// Valid indices run from 1 to 9; any other index only logs. Each action plays the click sound
	/// and then hands off to Komunikacija.Sistem or Adtools_3.
	/// </summary>
	void Kliknuto_dugme(int indeks_dugmeta){
		Debug.Log("Indeks dugmeta je SHOP : " + indeks_dugmeta);
		
		if (indeks_dugmeta == 1)//Video + novcici
		{
				Zvuci.mZvuci.Pusti_Zvuk_8_();
				// The reward video is shown only when Adtools_3 reports that one is available.
				if (Adtools_3.imaRewardVideo)
				{

					Debug.Log("Video reklama 1");
					Adtools_3.PrikaziRewardVideo();
				}
					// Coins are added only if Adtools_3.odgledanVideo is true at the moment this
					// check runs.
					if (Adtools_3.odgledanVideo)
					{
						Komunikacija.Sistem.Dodaj_(Komunikacija.Sistem.novcici_za_free_video);
					}
		}
		else if (indeks_dugmeta == 2)//Facebook Like page
		{
				Zvuci.mZvuci.Pusti_Zvuk_8_();
				Komunikacija.Sistem.Lajkuj();
		}
		else if (indeks_dugmeta == 3)//Share
		{
				Zvuci.mZvuci.Pusti_Zvuk_8_();
				Komunikacija.Sistem.ShareUj();
		}
		else if (indeks_dugmeta == 4)//Subscribe on Twitter
		{
				Zvuci.mZvuci.Pusti_Zvuk_8_();
				Komunikacija.Sistem.Tvitni_Zaprati();
		}
		else if (indeks_dugmeta == 5)//Tweet
		{
				Zvuci.mZvuci.Pusti_Zvuk_8_();
				Komunikacija.Sistem.Tvitni();
		}
		else if (indeks_dugmeta == 6)
		{
				Zvuci.mZvuci.Pusti_Zvuk_8_();
				Komunikacija.Sistem.Rusko_Govno();
		}
		else if (indeks_dugmeta == 7)//Subscribe YouTube
		{
				Zvuci.mZvuci.Pusti_Zvuk_8_();
				Komunikacija.Sistem.YouTube();
		}
		else if (indeks_dugmeta == 8)//Invite
		{
				Zvuci.mZvuci.Pusti_Zvuk_8_();
				Komunikacija.Sistem.InviteFriends();
		}
		else if (indeks_dugmeta == 9)//Like/Fan page na Facebook 2
		{
				Zvuci.mZvuci.Pusti_Zvuk_8_();
				Komunikacija.Sistem.Lajkuj_2();
		}
	}
	
	void Klik_na_dole_na_dugme(Transform dugme){
		transform_koji_se_animira = dugme;
	}
	
	/// <summary>
	/// Exit and back use the same press-and-release matching: the pressed field is remembered, and
	/// its action runs only if the release ray hits that same field.
	/// </summary>
	void Update () {
		
		if(Input.GetMouseButtonDown(0))
		{
			temp_transform = null;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			
			if (Physics.Raycast(ray, out hit))
			{
				
				
				if(hit.transform==Polje_exit){
						Klik_na_dole_na_dugme(Polje_exit);
						temp_transform = Polje_exit;
				}
				
				if(hit.transform==Polje_back){
						Klik_na_dole_na_dugme(Polje_back);
						temp_transform = Polje_back;
				}
				
				
			}	
		}else if(Input.GetMouseButtonUp(0)){
			
			if(pustena_animacija_dugmeta){
				transform_koji_se_animira.GetComponent<Animation>()["Bounce3"].time=0;
				transform_koji_se_animira.GetComponent<Animation>().Play("Bounce3");
				pustena_animacija_dugmeta = false;
			}
			
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			
			if (Physics.Raycast(ray, out hit))
			{
				
				if(hit.transform==temp_transform){
					if(hit.transform==Polje_exit){
						Zvuci.mZvuci.Pusti_Zvuk_8_();
						Close_this_ekran();
					}
					
					
					if(hit.transform==Polje_back){
						Zvuci.mZvuci.Pusti_Zvuk_8_();
						Otvori_Settings();
					}
				}
				
			}	
			
		}
		
	}
	
	//ESC da izadje iz exita
	void Close_Escape(){
		Close_this_ekran();
	}
	
	/// <summary>
	/// Back returns to Settings by resetting its board, activating it and hiding this panel with
	/// Close. Screen 5 stays registered with TopInterfejs, and Settings' own OnEnable then
	/// registers screen 1.
	/// </summary>
	void Otvori_Settings(){
		tabla_za_Settings_ekran.GetChild(0).GetComponent<Skriptica_za_tablu>().Idi_nazad();
		Settings_ekran.SetActive(true);
		Close();
	}
	
	/// <summary>
	/// Reactivates TopInterfejs if needed, tells it that screen 5 has closed, then hides this
	/// panel, which runs OnDisable.
	/// </summary>
	void Close_this_ekran(){
		if(!TopInterfejs.activeInHierarchy){
			TopInterfejs.SetActive(true);
		}
		
		TopInterfejs.GetComponent<TopInterfejs>().Deaktiviran_Full_Screen_Ekran(5);
		Close();
	}
	
	void Close(){
		gameObject.SetActive(false);
	}
	
	void Spusti_Tablu(){
		Pozadina_Title.GetChild(0).GetComponent<Animation>().Play("TitleTablaNaDole");
	}
}
