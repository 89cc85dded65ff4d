using UnityEngine;
using System.Collections;

public class PoolKapUMoru : MonoBehaviour
{
    public Transform pool_iz_koga_potice;
    public Vector3 osnovna_pozicija;
    /// <summary>
    ///parameteri za automatsko vracanje
    /// </summary>
    public bool vremenski_ograniceno;
    public float vreme_trajanja;

    /// <summary>
    /// The timed return restarts on every activation, so each pull from the pool gets a full
    /// vreme_trajanja.
    /// </summary>
    void OnEnable()
    {
        //automatsko vracanje u pool u zavisnosti od zivotnog veka
        if (vremenski_ograniceno)
        {
            // Started by name so StopCoroutine with the same string can cancel it.
            StartCoroutine("VracajSeUBazen");
        }
    }

    IEnumerator VracajSeUBazen()
    {
        yield return new WaitForSeconds(vreme_trajanja);

        transform.position = osnovna_pozicija;
        transform.parent = pool_iz_koga_potice;  //za sada neka drzi ispod svog pool-a, posle se odparentuje kad se izvadi
        gameObject.SetActive(false);
    }

    public void VracajSeUBazenFja()
    {
        // Stopping the timer first keeps a pending timed return from firing after a manual return.
        StopCoroutine("VracajSeUBazen");
        transform.position = osnovna_pozicija;
        // Reparenting to the pool makes the object available to GetChild(0) again.
        transform.parent = pool_iz_koga_potice;  //za sada neka drzi ispod svog pool-a, posle se odparentuje kad se izvadi
        gameObject.SetActive(false);
    }

    public void SkloniIliUnistiFja()
    {
        StopCoroutine("VracajSeUBazen");
        VracajSeUBazenFja();
    }
}
