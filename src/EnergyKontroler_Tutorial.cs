/*
 * Keeps four 0–100 energy values and, after each change, recomputes public static flags such as
 * gladanJe and umoranJe that other scripts read. Every mutator ends by calling its matching
 * Proveri method. These methods also reset the character's animation when a flag turns on and fade
 * an overlay for the value returned by Get_Enerija_Zdravlje. Update separately moves a displayed
 * copy of each value toward its target and redraws that bar, so the bars animate while the flags
 * change at once.
 */
using UnityEngine;

public class EnergyKontroler_Tutorial : MonoBehaviour {
	
	public SpriteRenderer[] strokavo_telo; 
	
	
	public Transform Kontroler_Animacije;
	
	
	private TextAsset aset; 
	
	
	/// <summary>
	/// Static, so these flags are shared by every instance and by any script that reads them.
	/// </summary>
	public static bool prljavJe = false; 
	
	public static bool pishkiMuSe = false; 
	
	public static bool gladanJe = false; 
	
	public static bool smorenJe = false; 
	
	public static bool bolestanJe = false;
	
	public static bool umoranJe = false;
	
	public static bool spavaTrenutno = false;
	
	public static bool poceoMiniIgricu = false; 
	
	public static bool odigraoMiniIgricu = false; 
	
	
	private float brzinaLerpa = 0.1f; 
	
	
	/// <summary>
	/// Displayed bar values start at 101, off from every target, so the first frames always draw
	/// the bars; each frame closes 10% of the gap (brzinaLerpa).
	/// </summary>
	private float trenutnaVrednostDnevna = 101f; 
	
	private float trenutnaVrednostKuhinja = 101f; 
	
	private float trenutnaVrednostKupatilo = 101f; 
	
	private float trenutnaVrednostSpavaca = 101f; 
	
	
	
	/// <summary>
	/// Targets start full. Setuj_Sve_Vrednosti can replace them without clamping, while the add and
	/// subtract methods keep them within 0–100.
	/// </summary>
	private int energijaDnevnaSoba = 100; 
	
	private int energijaKuhinjaSoba = 100; 
	
	private int energijaKupatiloSoba = 100; 
	
	private int energijaSpavacaSoba = 100;
	
	[Range(2, 500)]
	public int sekundeZaSmanjenjeDnevna = 20; 
	
	
	[Range(2, 500)]
	public int sekundeZaSmanjenjeKuhinja = 20; 
	
	
	[Range(2, 500)]
	public int sekundeZaSmanjenjeKupatilo = 20; 
	
	
	[Range(2, 500)]
	public int sekundeZaSmanjenjeSpavaca = 20; 
	
	
	[Range(2, 500)]
	public int sekundeZaPovecanjeSpavaca = 20; 
	
	
	public int brojac_dozvoljenih_animacija = 0; 
	
	public int max_dozvoljenih_animacija = 5; 
	
	
	public Transform[] maske;
	
	public SpriteRenderer[] bar_ovi;
	
	/// <summary>
	/// Bar color when the displayed value is above 55; yellow above 35, red at or below.
	/// </summary>
	private Color pocetna_boja = new Color(0f,211f/255, 53f/255); 
	
	private Color srednja_boja = Color.yellow; 
	
	private Color krajnja_boja = Color.red; 
	
	
	/// <summary>
	/// Assigns all four values as given, without clamping, then recomputes every flag and side
	/// effect.
	/// </summary>
	public void Setuj_Sve_Vrednosti(int e_dnevna_soba, int e_kuhinja, int e_kupatilo, int e_spavaca)
	{
		energijaDnevnaSoba = e_dnevna_soba; 
		
		energijaKuhinjaSoba = e_kuhinja; 
		
		energijaKupatiloSoba = e_kupatilo; 
		
		energijaSpavacaSoba = e_spavaca; 
		
		
		ProveriEnergijuDnevna(); 
		
		ProveriEnergijuKuhinja(); 
		
		ProveriEnergijuKupatilo(); 
		
		ProveriEnergijuSpavanje();
	}
	
	
	
	public int Get_Enerija_Kuhinja()
	{
		return energijaKuhinjaSoba; 
	}
	
	
	
	public int Get_Enerija_Dnevna()
	{
		return energijaDnevnaSoba; 
	}
	
	
	/// <summary>
	/// Returns energijaKupatiloSoba, the value raised by scrubbing and compared with 90 and 100 by
	/// the sponge code.
	/// </summary>
	public int Get_Enerija_Zdravlje()
	{
		return energijaKupatiloSoba; 
	}
	
	
	public int Get_Enerija_Spavaca()
	{
		return energijaSpavacaSoba; 
	}
	
	
	public void DodajEnergijuDnevna(int en)
	{
		energijaDnevnaSoba += en; 
		
		if(energijaDnevnaSoba > 100)
			energijaDnevnaSoba = 100;
		
		ProveriEnergijuDnevna(); 
	}
	
	
	
	public void SmanjiEnergijuDnevna(int en)
	{
		energijaDnevnaSoba -= en; 
		
		if(energijaDnevnaSoba < 0)
			energijaDnevnaSoba = 0; 
		
		ProveriEnergijuDnevna();  
		
	}
	
	
	
	public void DodajEnergijuKuhinja(int en)
	{
		energijaKuhinjaSoba += en; 
		
		if(energijaKuhinjaSoba > 100)
			energijaKuhinjaSoba = 100;
		
		ProveriEnergijuKuhinja(); 
	}
	
	
	
	public void SmanjiEnergijuKuhinja(int en)
	{
		energijaKuhinjaSoba -= en; 
		
		if(energijaKuhinjaSoba < 0)
			energijaKuhinjaSoba = 0; 
		
		ProveriEnergijuKuhinja();  
		
		
	}
	
	
	/// <summary>
	/// Sets fixed levels (50 here, 75 and 100 below) that sit on the ProveriEnergijuKupatilo
	/// thresholds: 50 clears pishkiMuSe but keeps prljavJe, and 75 clears both.
	/// </summary>
	public void Pishkio() {
		
		energijaKupatiloSoba = 50; 
		
		ProveriEnergijuKupatilo(); 
	}
	
	
	public void Nasapunjan()
	{
		energijaKupatiloSoba = 75; 
		
		
		ProveriEnergijuKupatilo(); 
	}
	
	
	public void Opran()
	{
		energijaKupatiloSoba = 100; 
		
		ProveriEnergijuKupatilo(); 
	}
	
	
	
	
	public void SmanjiEnergijuKupatilo(int en)
	{
		energijaKupatiloSoba -= en; 
		
		if(energijaKupatiloSoba < 0)
			energijaKupatiloSoba = 0; 
		
		ProveriEnergijuKupatilo();  
		
		
	}
	
	
	public void DodajEnergijuKupatilo(int en)
	{
		energijaKupatiloSoba += en; 
		
		if(energijaKupatiloSoba > 100)
			energijaKupatiloSoba = 100;
		
		ProveriEnergijuKupatilo(); 
	}
	
	
	
	
	public void DodajEnergijuSpavanje(int en)
	{
		energijaSpavacaSoba += en; 
		
		if(energijaSpavacaSoba > 100)
			energijaSpavacaSoba = 100;
		
		ProveriEnergijuSpavanje(); 
	}
	
	
	
	public void SmanjiEnergijuSpavanje(int en)
	{
		energijaSpavacaSoba -= en; 
		
		if(energijaSpavacaSoba < 0)
			energijaSpavacaSoba = 0; 
		
		ProveriEnergijuSpavanje();  
		
	}
	
	
	
	private void ProveriPosleVremenskePauze()
	{
		
	}
	
	
	
	
	void OnDisable()
	{
	
	}
	
	
	void Awake()
	{
		
	}
	
	
	
	
	void Start () {
	
	}
	
	
	
	private void Tajmer()
	{
		
	}
	
	
	
	
	/// <summary>
	/// Lowers by one but never below zero, then refreshes the flags.
	/// </summary>
	private void SmanjiDnevnuZa1()
	{
		if(energijaDnevnaSoba >0)
			energijaDnevnaSoba -=1; 
		
		
		ProveriEnergijuDnevna(); 
	}
	
	
	private void SmanjiKuhinjuZa1()
	{
		if(energijaKuhinjaSoba >0)
			energijaKuhinjaSoba -=1; 
		
		
		ProveriEnergijuKuhinja(); 
	}
	
	
	
	private void SmanjiKupatiloZa1()
	{
		if(energijaKupatiloSoba >0)
			energijaKupatiloSoba -=1; 
		
		ProveriEnergijuKupatilo(); 
	}
	

	private void SmanjiSpavacuZa1()
	{
		if(energijaSpavacaSoba > 0)
			energijaSpavacaSoba -= 1; 
		
		ProveriEnergijuSpavanje(); 
	}
	
	/// <summary>
	/// Raises by one up to 100; reaching 100 while spavaTrenutno is set ends the sleep in
	/// ProveriEnergijuSpavanje.
	/// </summary>
	private void PovecajSpavacuZa1()
	{
		if(energijaSpavacaSoba < 100)
			energijaSpavacaSoba += 1; 
		
		ProveriEnergijuSpavanje (); 
	}
	
	
	
	
	private void ProveriEnergijuDnevna()
	{
		
		
		if(energijaDnevnaSoba < 10)
		{
			smorenJe = true; 
		}
		
		else {
			smorenJe = false; 
		}
		
	}
	
	
	
	private void ProveriEnergijuKuhinja()
	{
		if(energijaKuhinjaSoba < 10)
		{
			gladanJe = true; 
		}
		
		else {
			gladanJe = false; 
		} 
		
		
		// Hunger resets the character to its default animation, but only while not asleep and only
		// if the animation controller's object is active.
		if(gladanJe && !spavaTrenutno)
		{
			if(Kontroler_Animacije.gameObject.activeInHierarchy){
				Kontroler_Animacije.GetComponent<Kontroler_Animacije_Karaktera_Tutorial>().Pusti_Default_Animaciju(); 
			}
		}
	}
	
	

	
	private void ProveriEnergijuKupatilo()
	{
		if(energijaKupatiloSoba < 50)
		{
			pishkiMuSe = true; 
			

			prljavJe = true; 
		}
		else if(energijaKupatiloSoba < 75)
		{
			pishkiMuSe = false; 
			

			prljavJe = true; 
		}
		
		else {
			pishkiMuSe = false; 
			

			prljavJe = false; 
		}
		
		
		
		
		// Overlay alpha is 1 below 10, 0 above 50, and a linear fade in between. For example, 30
		// gives (50-30)/40 = 0.5, and 10 and 50 give 1 and 0, so the ends meet.
		if(energijaKupatiloSoba < 10)
		{
			
			for(int i = 0; i < strokavo_telo.Length; i++){
				
				strokavo_telo[i].color = new Color(1,1,1,1); 
			}
		}
		
		else if(energijaKupatiloSoba > 50)
		{
			for(int i = 0; i < strokavo_telo.Length; i++){
				
				strokavo_telo[i].color = new Color(1,1,1,0); 
			}
		}
		
		
		else {
			
			float vrednost = (50f - energijaKupatiloSoba) / 40f; 
			
			for(int i = 0; i < strokavo_telo.Length; i++){
				
				strokavo_telo[i].color = new Color(1,1,1,vrednost); 
			}
		}
		
		
	}
	
	
	
	private void ProveriEnergijuSpavanje()
	{
		if(energijaSpavacaSoba < 10)
		{
			umoranJe = true;

		}
		
		
		else {
			umoranJe = false; 
		}
		
		
		
		
		// While awake, tiredness resets the animation. A sleeping character at exactly 100 is
		// woken instead: the flag clears, the particles and sound 27 stop, without the
		// active-object check used above.
		if(umoranJe && !spavaTrenutno)
		{
			
			if(Kontroler_Animacije.gameObject.activeInHierarchy){
				Kontroler_Animacije.GetComponent<Kontroler_Animacije_Karaktera_Tutorial>().Pusti_Default_Animaciju(); 
			}
			
			

		}
		
		else if(spavaTrenutno && energijaSpavacaSoba == 100)
		{
			spavaTrenutno = false; 
			
			Kontroler_Animacije.GetComponent<Kontroler_Animacije_Karaktera_Tutorial>().Pusti_Default_Animaciju();
			Kontroler_Animacije.GetComponent<Kontroler_Animacije_Karaktera_Tutorial>().Deaktiviraj_Partikle_za_spavanje(); 
			
			Zvuci.mZvuci.Zaustavi_Zvuk_27(); 
		}
		
	}
	
	
	
	
	private void OnApplicationPause(bool paused) {

		// Resets poceoMiniIgricu on both pause and resume, because the paused argument is not
		// checked.
		poceoMiniIgricu = false; 
	}
	
	
	
	void Update () {
		
		// A bar updates only while its displayed value is more than 0.01 from its target. Indices
		// 0–3 of maske and bar_ovi map to the Dnevna, Kuhinja, Kupatilo and Spavaca values, so
		// both arrays need four entries.
		if(Mathf.Abs(trenutnaVrednostDnevna - energijaDnevnaSoba )> 0.01f)
		{
			trenutnaVrednostDnevna = Mathf.Lerp(trenutnaVrednostDnevna, energijaDnevnaSoba, brzinaLerpa);
			
			Update_uj_Bar(maske[0], trenutnaVrednostDnevna, energijaDnevnaSoba, bar_ovi[0]); 
		}
		
		
		
		if(Mathf.Abs(trenutnaVrednostKuhinja - energijaKuhinjaSoba )> 0.01f)
		{
			trenutnaVrednostKuhinja = Mathf.Lerp(trenutnaVrednostKuhinja, energijaKuhinjaSoba, brzinaLerpa);
			

			Update_uj_Bar(maske[1], trenutnaVrednostKuhinja, energijaKuhinjaSoba, bar_ovi[1]); 
			
			
		}
		
		
		
		if(Mathf.Abs(trenutnaVrednostKupatilo - energijaKupatiloSoba )> 0.01f)
		{
			
			trenutnaVrednostKupatilo = Mathf.Lerp(trenutnaVrednostKupatilo, energijaKupatiloSoba, brzinaLerpa);
			
			Update_uj_Bar(maske[2], trenutnaVrednostKupatilo, energijaKupatiloSoba, bar_ovi[2]); 
			
		}
		
		
		
		if(Mathf.Abs(trenutnaVrednostSpavaca - energijaSpavacaSoba )> 0.01f)
		{
			
			trenutnaVrednostSpavaca = Mathf.Lerp(trenutnaVrednostSpavaca, energijaSpavacaSoba, brzinaLerpa);
			
			Update_uj_Bar(maske[3], trenutnaVrednostSpavaca, energijaSpavacaSoba, bar_ovi[3]); 
		}
		
	}
	
	
	private void Update_uj_Bar(Transform maska, float trenutna_vrednost, int energija_sobe, SpriteRenderer bar){
		
		
		Vector3 novoStanje = maska.transform.localScale; 
		
	
		// Mask Y scale is 1 - value/100: 100 gives 0, 40 gives 0.6, and the starting 101 gives
		// -0.01.
		novoStanje = new Vector3(novoStanje.x, -0.01f * trenutna_vrednost + 1f, novoStanje.z); 
			
		
		maska.transform.localScale = novoStanje; 
		
		
		// Color follows the displayed value, not the target, so it changes as the bar animates.
		if(trenutna_vrednost > 55f){
			
			bar.color = pocetna_boja; 
			
		}
		
		else if(trenutna_vrednost > 35f){
			
			bar.color = srednja_boja; 
		}
		
		else {
			bar.color = krajnja_boja; 
		}
		
		
	}
}
