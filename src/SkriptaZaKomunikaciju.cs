/*
 * Receives messages between the game and platform services such as leaderboards, sign-in, ads and
 * purchases. DaLiJeUlaz tells OrtografskaKamera through podesiStanjeOldDesign whether this is the
 * first call since PrviPut was set. Kupljeno records a purchase in PlayerPrefs, calls
 * ObustaviReklame and notifies PauzaMeni.
 */
using UnityEngine;

public class SkriptaZaKomunikaciju : MonoBehaviour {

	public bool podigniLeaderBoardNakonLogIn_a = false;

	/// <summary>
	/// Static, so it keeps its value across scene loads for the life of the process; only the first
	/// DaLiJeUlaz call sees true.
	/// </summary>
	public static bool PrviPut = true;
	
	#region iOS
	public void LeaderBoard_Unity()
	{
	}
	
	
	public void RestorePurchase()
	{
	}
	
	public void RemoveAds()
	{
	}
	#endregion
	#region Android
    
    public void UlogujSeNaGoogle()
	{
        
	}
	
	public void IzlogujSeSaGoogla()
	{
	}
	#endregion
	
	public void GameCenterPosaljiSkor()
	{
	}
	
	public void Reklame(string odakle){
	}
	
	public void ObustaviReklame()
	{
	}
	
	public void MoreApps(string bilosta)
	{
	}
	
	public void DaLiJeUlaz(string biloSta)//proveravamo da li je u pitanju prvi ulaz ili ne
	{
		if (PrviPut)
		{
			PrviPut = false;
			GameObject.Find("OrtografskaKamera").SendMessage("podesiStanjeOldDesign", true);
		}
		else
		{
			GameObject.Find("OrtografskaKamera").SendMessage("podesiStanjeOldDesign", false);
		}
	}
	
	public void FlurryDogadjaj(string dogadjaj){
	}
	
	#region IOS
    public void UlogovaoSeNaGoogle(string arg)
	{
	}
	
	public void IzlogovaoSeNaGoogle(string arg)
	{
	}
	#endregion
	
	
	/// <summary>
	/// The string argument is ignored; "kupljeno" is stored as 1 before PauzaMeni receives
	/// Kupljeno.
	/// </summary>
	public void Kupljeno(string pom) {
		PlayerPrefs.SetInt("kupljeno", 1);
		ObustaviReklame();
		GameObject.Find("PauzaMeni").SendMessage("Kupljeno");
	}
}
