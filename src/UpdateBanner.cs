/*
 * Shows or hides the first child as an update banner. After a delay, ProveriUpdatePosle asks
 * Komunikacija.Sistem to check for an update only when the saved broj_ulazaka_u_igru count is
 * greater than the static brojUlazaka. Otherwise it just copies the saved count.
 */
using UnityEngine;
using System.Collections;

public class UpdateBanner : MonoBehaviour {

    /// <summary>
    /// Static, so it is shared by all instances for the whole session.
    /// </summary>
    public static int brojUlazaka = 0;

	// Use this for initialization
	void Start () {

	
	}
    IEnumerator ProveriUpdatePosle(float vreme)
    {
        yield return new WaitForSeconds(vreme);
        Debug.Log("ProveriUpdatePosle(float 5)");
        if (brojUlazaka < PlayerPrefs.GetInt("broj_ulazaka_u_igru", 0))
        {
            ProveriUpdate();
        }
        else
        {
            brojUlazaka = PlayerPrefs.GetInt("broj_ulazaka_u_igru", 0);
        }
        
    }

    void ProveriUpdate()
    {
        Komunikacija.Sistem.ProveriUpdate();
    }

    public void ImaUpdate()
    {
        transform.GetChild(0).gameObject.SetActive(true);
    }
    public void NemaUpdate()
    {
        transform.GetChild(0).gameObject.SetActive(false);
    }
}
