using UnityEngine;

/// <summary>
/// Pool of inactive prefab copies kept as children of this transform; a taken copy leaves the
/// hierarchy and PoolKapUMoru puts it back.
/// </summary>
public class PoolBoy : MonoBehaviour
{
    public GameObject prefab_objekta;

    public void Aktiviraj(Vector3 pozicija)
    {
        // With no free child, a new copy is created under the pool first, so GetChild(0) below
        // then finds it.
        int broj_dece = transform.childCount;

        if (broj_dece != 0)   //provera nisu svi aktivni, ima pool slobodni
        {
            Postavi_Aktiviraj_i_Odparentuj(pozicija);
        }
        else //da bi instancirao ako nema slobodnih za aktivaciju
        {
            GameObject go = Instantiate(prefab_objekta);
            go.transform.parent = transform; //za sada neka drzi ispod svog pool-a, posle se odparentuje kad se izvadi
            go.transform.GetComponent<PoolKapUMoru>().pool_iz_koga_potice = transform; //kao put nazad
            // Returned objects are parked at this off-screen point.
            go.transform.GetComponent<PoolKapUMoru>().osnovna_pozicija = new Vector3(-200f, -200f, 0f);
            Postavi_Aktiviraj_i_Odparentuj(pozicija);
        }
    }

    void Postavi_Aktiviraj_i_Odparentuj(Vector3 pozicija)
    {
        // Position is set before activation so the object never shows for a frame at its last
        // spot.
        transform.GetChild(0).position = pozicija; //da se izbegne pojavljivanje na predhodnoj lokaciji
        transform.GetChild(0).gameObject.SetActive(true);
        //ako ima dete, aktiviraj svu svoju decu
        AkoImaDecuAktivirajINjih();
        //oslobodi ga pool-a
        transform.GetChild(0).parent = null;
    }

    public GameObject Instanciraj_i_Aktiviraj()
    {
        int broj_dece = transform.childCount;

        if (broj_dece != 0)
        {
            // This branch keeps the object under the pool, unlike Aktiviraj.
            transform.GetChild(0).gameObject.SetActive(true);
            AkoImaDecuAktivirajINjih();
            return transform.GetChild(0).gameObject;
        }
        else
        { //da bi instancirao ako nema slobodnih za aktivaciju
            GameObject go = Instantiate(prefab_objekta);
            go.transform.GetComponent<PoolKapUMoru>().pool_iz_koga_potice = transform; //kao put nazad
            go.transform.GetComponent<PoolKapUMoru>().osnovna_pozicija = new Vector3(-200f, -200f, 0f);
            go.SetActive(true);
            if (go.transform.childCount != 0) //aktiviraj i svu svoju decu
            {
                int broj_dece_u_deci = go.transform.childCount;
                for (int i = 0; i < broj_dece_u_deci; i++)
                {
                    go.transform.GetChild(i).gameObject.SetActive(true);
                }
            }
            return go;
        }
    }

    void AkoImaDecuAktivirajINjih()
    {
        if (transform.GetChild(0).childCount != 0)
        {
            int broj_dece_u_deci = transform.GetChild(0).childCount;
            for (int i = 0; i < broj_dece_u_deci; i++)
            {
                transform.GetChild(0).GetChild(i).gameObject.SetActive(true);
            }
        }
    }

    public void Aktiviraj_i_Parentuj(Vector3 pozicija, Transform t)
    {
        if (transform.childCount != 0)
        {
            transform.GetChild(0).position = pozicija;
            transform.GetChild(0).gameObject.SetActive(true);
            AkoImaDecuAktivirajINjih();
            // Parents to t instead of the scene root; t must stay alive while the object is in
            // use.
            transform.GetChild(0).parent = t;
        }
        else
        {
            GameObject go = Instantiate(prefab_objekta);
            go.transform.parent = transform;
            go.transform.GetComponent<PoolKapUMoru>().pool_iz_koga_potice = transform;
            go.transform.GetComponent<PoolKapUMoru>().osnovna_pozicija = new Vector3(-200f, -200f, 0f);

            transform.GetChild(0).position = pozicija;
            transform.GetChild(0).gameObject.SetActive(true);
            AkoImaDecuAktivirajINjih();
            transform.GetChild(0).parent = t;
        }
    }
}
