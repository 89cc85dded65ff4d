/*
 * Shows one thought bubble for a pet state, chosen from this object's first five children, and
 * hides it after five seconds. Aktiviraj does nothing while any FullScreenParent or Dijalozi
 * child, the first Slikanje child, or any talk bubble is active. It also remembers the first state
 * shown and when it was shown. Repeats of that state stay silent until 13 seconds have passed, and
 * then the memory resets. A different state is shown at once.
 */
using UnityEngine;
using System.Collections;

public class Think_bubbles : MonoBehaviour {



    public enum Stanje
    {
        Bolestan_je, Dosadno_mu_je, Gladan_je, Prljav_je, Spava_mu_se, Default
    }
    /// <summary>
    /// Holds the Time.time at which temp_stanje was last set from Default.
    /// </summary>
    private float vreme;
    private Stanje temp_stanje = Stanje.Default;

    public Transform talk_bubbles;

    public Transform FullScreenParent;
    public Transform Dijalozi;
    public Transform Slikanje;

    /// <summary>
    /// Uses activeInHierarchy, so a child under an inactive parent does not block bubbles.
    /// </summary>
    private bool AktivanNekiOdOnogaPreko()
    {
        bool nastavi = false;
        for (int i = 0; i < FullScreenParent.childCount; i++)
        {
			if (FullScreenParent.GetChild(i).gameObject.activeInHierarchy == true)
			{
                nastavi = true;
                return nastavi;
            } 

        }
        if (!nastavi)
        {
			for (int i = 0; i < Dijalozi.childCount; i++)
			{
				if (Dijalozi.GetChild(i).gameObject.activeInHierarchy == true)
				{
					nastavi = true;
					return nastavi;
				}

			}
			
		}
		if (!nastavi)
		{
			if (Slikanje.GetChild(0).gameObject.activeInHierarchy == true)
		{
			nastavi = true;
			return nastavi;
		}}
        return nastavi;
    }

    public void Aktiviraj(Stanje stanje)
    {
        if(!AktivanNekiOdOnogaPreko())
        {

        bool nastavi = false;
        for (int i = 0; i < talk_bubbles.childCount; i ++)
        {
            if (talk_bubbles.GetChild(i).gameObject.activeInHierarchy)
            {
                nastavi = true;
            }
        }

        if (!nastavi)
        {
            if (temp_stanje == Stanje.Default)
            {
                vreme = Time.time;
                temp_stanje = stanje;

                Stvarno_Aktiviraj(stanje);
            }

            else if (temp_stanje == stanje)
            {
                // Passing 13 seconds only clears the memory, and the bubble appears on the next
                // call. Example: with the state set at 10 s, a call at 24 s resets and a call at
                // 25 s shows the bubble.
                if (Time.time > vreme + 13)
                {
                    temp_stanje = Stanje.Default;
                }
				
            }
            else
            {
               
                // A different state is shown without updating temp_stanje or vreme, so the
                // 13-second rule keeps tracking the first state.
                Stvarno_Aktiviraj(stanje);
            }
			}
        }
    }

    private void Stvarno_Aktiviraj(Stanje stanje)
    {
        Deaktiviraj_sve();
        // Child order is Dosadno_mu_je 0, Gladan_je 1, Prljav_je 2, Spava_mu_se 3, Bolestan_je 4.
        // Default shows nothing but still starts the hide timer.
        if (stanje == Stanje.Bolestan_je)
        {
            transform.GetChild(4).gameObject.SetActive(true);
        }
        else if (stanje == Stanje.Dosadno_mu_je)
        {
            transform.GetChild(0).gameObject.SetActive(true);
        }
        else if (stanje == Stanje.Gladan_je)
        {
            transform.GetChild(1).gameObject.SetActive(true);
        }
        else if (stanje == Stanje.Prljav_je)
        {
            transform.GetChild(2).gameObject.SetActive(true);
        }
        else if (stanje == Stanje.Spava_mu_se)
        {
            transform.GetChild(3).gameObject.SetActive(true);
        }
		// A hide still pending from an earlier bubble is dropped, so the new one gets its five
		// seconds.
		StopCoroutine("Cekaj_5_sek_pa_deaktiviraj");
		StartCoroutine("Cekaj_5_sek_pa_deaktiviraj");
    }
    IEnumerator Cekaj_5_sek_pa_deaktiviraj()
    {
        yield return new WaitForSeconds(5f);
        Deaktiviraj_sve();
	}
    

    public void Deaktiviraj_sve()
    {
        for (int i = 0; i < transform.childCount; i ++)
        {
            transform.GetChild(i).gameObject.SetActive(false);
        }
    }
}
