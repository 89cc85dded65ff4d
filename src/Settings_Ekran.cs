/*
 * Drives a full-screen settings panel. On enable it copies the static Podesavanja flags and the
 * saved language index onto the check marks and flag children, registers screen id 1 with
 * TopInterfejs, lowers the title board and refreshes the sign-in labels. Button presses arrive in
 * Kliknuto_dugme as the pressed Transform and are matched by reference against the Polje_ fields
 * and the Save and Load buttons, while Update itself only handles press-and-release on Polje_exit.
 * Each toggle writes both the static flag and a PlayerPrefs int, so the two stay in step. Leaving
 * goes through Close_this_ekran, which unregisters screen 1 before deactivating this object.
 */
using UnityEngine;

public class Settings_Ekran : MonoBehaviour {

	
	public Transform Polje_sound;
	public Transform Polje_notifications;
	public Transform Polje_widget;
	public Transform Polje_language;
	public Transform Polje_how_to_play;
	public Transform Polje_share_and_contact;
	public Transform Polje_more_games;
	public Transform Polje_cool_stuff;
	public Transform Polje_exit;
	
	
	private Transform temp_transform;
	private Transform transform_koji_se_animira;
	private bool pustena_animacija_dugmeta;
	
	public GameObject tekst_Gplus_sign_in;
	public GameObject tekst_Gplus_sign_out;
	
	public Transform dugme_Save;
	public Transform dugme_Load;
	
	
	public GameObject check_sound;
	public GameObject check_notfications;
	public GameObject check_widget;
	

	//Zastavice
	public Transform zastavice_jezika_parent;
	
	public Transform Pozadina_Title;
	
	//Tabla choose language
	public GameObject Ekran_Choose_Language;
	public Transform tabla_za_ekran_choose_language;
	
	//Tabla how to play
	public GameObject Ekran_How_to_play;
	public Transform tabla_za_ekran_how_to_play;
	
	//Tabla about us
	public GameObject Ekran_About_us;
	public Transform tabla_za_ekran_about_us;
	
	public GPlaySkripta _gplayskripta;
	public GameObject TopInterfejs;
	
	

	
	void Start ()
	{
		// A stored value of 2 opens How to Play at once, and the key is reset to 0 first so this
		// happens only once; any other value leaves the panel as it is.
		if(PlayerPrefs.GetInt("reaktiviran_tutorial")==2){
			PlayerPrefs.SetInt("reaktiviran_tutorial",0);
			How_To_Play();
		}
	}

	/// <summary>
	/// Sets the sign-in and sign-out labels from JelLogovan(). When signed out it also hides the
	/// Load button; when signed in it leaves Load as it is and calls SettingsProvera, so only
	/// ImaSaveove turns Load back on.
	/// </summary>
	void ProveraGPSJelLogovan(){
		if(_gplayskripta.JelLogovan()){
			tekst_Gplus_sign_out.SetActive(true);
			tekst_Gplus_sign_in.SetActive(false);
			_gplayskripta.SettingsProvera();
		}else{
			dugme_Load.gameObject.SetActive(false);
			tekst_Gplus_sign_out.SetActive(false);
			tekst_Gplus_sign_in.SetActive(true);	
		}
	}
	
	/// <summary>
	/// Not called in this file; Load is shown only when imaSaveove is true.
	/// </summary>
	public void ImaSaveove(bool imaSaveove){
		dugme_Load.gameObject.SetActive(imaSaveove);
	}
	
	/// <summary>
	/// Runs the sign-in check again each time the app resumes (paused is false), so the labels
	/// match the state after returning.
	/// </summary>
	void OnApplicationPause(bool paused) {
        if (!paused) {
           ProveraGPSJelLogovan();
        }
    }
		


	
	/// <summary>
	/// Remembers the pressed button so that the release branch of Update can replay Bounce3 on it.
	/// </summary>
	void Klik_na_dole_na_dugme(Transform dugme){
		transform_koji_se_animira = dugme;
	}
	
	/// <summary>
	/// Checks are made in a fixed order, and a Transform matching no field only logs. The three
	/// toggles get no click sound here; each plays its own sound, and only when switching on.
	/// </summary>
	void Kliknuto_dugme(Transform dugme){
		
		Debug.Log("Kliknuto dugme settings " + dugme.name);

		if(dugme==Polje_sound){
			Toggle_Sound();
		}else if(dugme==Polje_notifications){
			Toggle_Notifications();
		}else if(dugme==Polje_widget){
			Toggle_Widget();
		}else if(dugme==Polje_language){
			Zvuci.mZvuci.Pusti_Zvuk_8_();
			Choose_Language();
		}else if(dugme==Polje_how_to_play){
			Zvuci.mZvuci.Pusti_Zvuk_8_();
			How_To_Play();
		}else if(dugme==Polje_share_and_contact){
			Zvuci.mZvuci.Pusti_Zvuk_8_();
			Share_and_contact();
		}else if(dugme==Polje_more_games){
			Zvuci.mZvuci.Pusti_Zvuk_8_();
			More_games();
		}else if(dugme==Polje_cool_stuff){
			Zvuci.mZvuci.Pusti_Zvuk_8_();
			Cool_Stuff();
		}else if(dugme==Polje_exit){
			Zvuci.mZvuci.Pusti_Zvuk_8_();
			Close_this_ekran();
		}else if(dugme==dugme_Save){
			Zvuci.mZvuci.Pusti_Zvuk_8_();
			Save_Game();
		}else if(dugme==dugme_Load){
			Zvuci.mZvuci.Pusti_Zvuk_8_();
			Load_Game();
		}
		
	}
	
	/// <summary>
	/// Saving needs sign-in. When signed out, the press starts sign-in instead and nothing is
	/// saved.
	/// </summary>
	void Save_Game(){
		if(_gplayskripta.JelLogovan()){
			Komunikacija.Sistem.SaveGame();
		}else{
			_gplayskripta.LogujSe();
		}
	}
	
	void Load_Game(){
		Komunikacija.Sistem.LoadGame();
	}
	
	/// <summary>
	/// The press stores the hit Transform in temp_transform, and the release closes only if the ray
	/// hits that same Transform, so dragging off the button before letting go cancels it.
	/// temp_transform is cleared on every press.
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
						temp_transform = Polje_exit;
						Klik_na_dole_na_dugme(Polje_exit);
						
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
					
				}
				
			}	
			
		}
		
	}

	/// <summary>
	/// Flips Podesavanja.sound_on and saves it as 1 or 0 under "sound_on". The check mark follows
	/// the flag, and Pusti_Zvuk_43 plays only on the branch that turns it on, after the flag is
	/// set.
	/// </summary>
	void Toggle_Sound(){
		if(Podesavanja.sound_on){
			Podesavanja.sound_on = false;
			PlayerPrefs.SetInt("sound_on" , 0);
			check_sound.SetActive(false);
		}else{
			Podesavanja.sound_on = true;
			PlayerPrefs.SetInt("sound_on" , 1);
			check_sound.SetActive(true);
			Zvuci.mZvuci.Pusti_Zvuk_43();
		}
	}
	void Toggle_Notifications(){
		if(Podesavanja.notifications_on){
			Podesavanja.notifications_on = false;
			PlayerPrefs.SetInt("notifications_on" , 0);
			check_notfications.SetActive(false);
		}else{
			Podesavanja.notifications_on = true;
			PlayerPrefs.SetInt("notifications_on" , 1);
			check_notfications.SetActive(true);
			Zvuci.mZvuci.Pusti_Zvuk_43();
			
		}
		
	}
	void Toggle_Widget(){
		if(Podesavanja.widget_on){
			Podesavanja.widget_on = false;
			PlayerPrefs.SetInt("widget_on" , 0);
			check_widget.SetActive(false);
		}else{
			Podesavanja.widget_on = true;
			PlayerPrefs.SetInt("widget_on" , 1);
			check_widget.SetActive(true);
			Zvuci.mZvuci.Pusti_Zvuk_43();
		}
		
		// Runs on both branches, after the flag and PlayerPrefs have been updated.
		Komunikacija.Sistem.Proveri_Widget();
		
	}
	

	
	/// <summary>
	/// Runs every time the panel is shown. The sound muting here is undone by
	/// VratiZvukPospanBolestan in OnDisable, and Aktiviran_Full_Screen_Ekran(1) is paired with
	/// Deaktiviran_Full_Screen_Ekran(1) in Close_this_ekran.
	/// </summary>
	void OnEnable(){
        Zvuci.mZvuci.MutirajZvukeBolestanPospanGladanSpava();
		
		if(Podesavanja.sound_on){
			check_sound.SetActive(true);
		}else{
			check_sound.SetActive(false);
		}
		
		if(Podesavanja.notifications_on){
			check_notfications.SetActive(true);
		}else{
			check_notfications.SetActive(false);
		}
		
		if(Podesavanja.widget_on){
			check_widget.SetActive(true);
		}else{
			check_widget.SetActive(false);
		}
		
		/*  Podesavanja koji su trenutni aktivni  */
		Proveri_Jezik();
		
		TopInterfejs.GetComponent<TopInterfejs>().Aktiviran_Full_Screen_Ekran(1);
		TopInterfejs.GetComponent<TopInterfejs>().Deaktiviraj_Speech_I_Think_Bubbles();
		Spusti_Tablu();
		
		ProveraGPSJelLogovan();
		
        Komunikacija.Sistem.AutoSaveKomunikacija();
	}
	
	void OnDisable()
	{
        // Unity's null test is also true for a destroyed object, which matters when OnDisable runs
        // while objects are being torn down.
        if (TopInterfejs != null)
        {
            TopInterfejs.GetComponent<TopInterfejs>().VratiZvukPospanBolestan();
        }
	}
	
	/// <summary>
	/// Every flag is switched off and then only the one at the saved index is switched on (0 if the
	/// key was never set). The index must be below childCount or GetChild fails.
	/// </summary>
	void Proveri_Jezik(){
		for(int i=0 ; i<zastavice_jezika_parent.childCount ; i++){ //Sve ih resetuje na neaktivne
			zastavice_jezika_parent.GetChild(i).gameObject.SetActive(false);
		}
		zastavice_jezika_parent.GetChild(PlayerPrefs.GetInt("setovan_indeks_jezik_a")).gameObject.SetActive(true); 
	}
	
	void Spusti_Tablu(){
		Pozadina_Title.GetChild(0).GetComponent<Animation>().Play("TitleTablaNaDole");
	}
	
	/// <summary>
	/// Raising counterpart of Spusti_Tablu; it is not called in this file.
	/// </summary>
	void Dizi_Tablu(){
		Pozadina_Title.GetChild(0).GetComponent<Animation>().Play("TitleTablaNaGore");
	}
	
	
	
	/// <summary>
	/// Language, How to Play and About share one order: reset the sub-screen's board through
	/// Idi_nazad on its first child, activate the sub-screen, then hide this panel with Close.
	/// Unlike Close_this_ekran, Close leaves screen 1 registered with TopInterfejs.
	/// </summary>
	void Choose_Language(){
		tabla_za_ekran_choose_language.GetChild(0).GetComponent<Skriptica_za_tablu>().Idi_nazad();
		Ekran_Choose_Language.SetActive(true);
		Close();
	}
	
	void How_To_Play(){
		tabla_za_ekran_how_to_play.GetChild(0).GetComponent<Skriptica_za_tablu>().Idi_nazad();
		Ekran_How_to_play.SetActive(true);
		Close();
	}
	
	void Share_and_contact(){
		Debug.Log("kliknuto na share and contact");
		
		tabla_za_ekran_about_us.GetChild(0).GetComponent<Skriptica_za_tablu>().Idi_nazad();
		Ekran_About_us.SetActive(true);
		Close();
	}	
	
	
	void More_games(){
		Komunikacija.Sistem.MoreGames();
        Debug.Log("kliknuto na more games");
	}	
	
	/// <summary>
	/// Toggles sign-in on _gplayskripta depending on the current state.
	/// </summary>
	void Cool_Stuff(){
		if(_gplayskripta.JelLogovan()){
			_gplayskripta.IzlogujSe();
		}else{
			_gplayskripta.LogujSe();
		}
        Debug.Log("kliknuto na _gplayskripta");
	}
	
	
	/// <summary>
	/// IzlogovaoSe and UlogovaoSe are not called in this file; each sets the labels for the new
	/// state and runs SettingsProvera again.
	/// </summary>
	void IzlogovaoSe(){
		tekst_Gplus_sign_out.SetActive(false);
		tekst_Gplus_sign_in.SetActive(true);
		
		_gplayskripta.SettingsProvera();
	}
	
	void UlogovaoSe(){
		tekst_Gplus_sign_out.SetActive(true);
		tekst_Gplus_sign_in.SetActive(false);	
		_gplayskripta.SettingsProvera();
	}
	
	//ESC da izadje iz exita
	void Close_Escape(){
		Close_this_ekran();
	}
	
	/// <summary>
	/// Reactivates TopInterfejs if it was hidden before telling it that screen 1 has closed, then
	/// hides this panel, which triggers OnDisable.
	/// </summary>
	void Close_this_ekran(){
		if(!TopInterfejs.activeInHierarchy){
			TopInterfejs.SetActive(true);
		}
		
		TopInterfejs.GetComponent<TopInterfejs>().Deaktiviran_Full_Screen_Ekran(1);
		Close();
	}
	
	
	void Close(){
		gameObject.SetActive(false);
	}

	
}
