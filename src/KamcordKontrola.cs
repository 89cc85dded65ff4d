/*
 * Toggles Everyplay gameplay recording from a button and keeps a record icon's animator bool
 * "snima" in step. snimaSe is static, so the recording state survives scene loads, and each new
 * instance shows it on Start. Stopping a recording also starts playback of the last recording.
 */
using UnityEngine;

public class KamcordKontrola : MonoBehaviour {
	
	public static bool snimaSe = false;
	
	public Animator recordIco;
	
	public GameObject recordDugme;
	

	
	// Use this for initialization
	void Start () {
		if(snimaSe)
        {
            recordIco.SetBool("snima",true);
        }
		else{
            recordIco.SetBool("snima",false);
        }
		
	}
	/// <summary>
	/// Applies the same icon sync as Start, for when it is needed after Start has run.
	/// </summary>
	public void UpaliloSeDugme()
	{
		if(snimaSe)
        {
            recordIco.SetBool("snima",true);
        }
		else{
            recordIco.SetBool("snima",false);
        }
	}
	
	
	public void SnimanjeDugme()
	{
		if(snimaSe)
		{
			ZaustaviSnimanje();
		}
		else
		{
			PokreniSnimanje();
		}
		
	}
	
	
	public void PokreniSnimanje()
	{
		Debug.Log("Snimanje pokrenuto!");
		snimaSe = true;
        recordIco.SetBool("snima",true);
		Everyplay.StartRecording();
	
	}
	
	/// <summary>
	/// The state and icon are updated before Everyplay stops, and playback of the finished
	/// recording follows straight away.
	/// </summary>
	public void ZaustaviSnimanje()
	{
        Debug.Log("Zaustavljeno snimanje!");
        Komunikacija.Sistem.ZabraniChathead();
        snimaSe = false;
        recordIco.SetBool("snima",false);
        Everyplay.StopRecording();
        Everyplay.PlayLastRecording();
	}
	
}
