using UnityEngine;

public class ParticlesSortingLayers : MonoBehaviour
{
	//the sorting layer this particle system should use

	public string ime_lejera;

    //the sorting order for the renderer within this particle system
    public int rb_u_lejeru;

    public bool random_pocetna_boja;
    /// <summary>
    /// Runs on every enable, so the layer and order are set again and a new random colour is picked
    /// each time.
    /// </summary>
    void OnEnable()
    {
        GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName = ime_lejera;
        GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = rb_u_lejeru;
        if (random_pocetna_boja)
        {
            Color[] boje = {Color.red, Color.cyan, Color.yellow, Color.blue, Color.green, Color.magenta, Color.white};

            // Random.Range with ints excludes the upper bound, so any of the seven colours can be
            // chosen.
            GetComponent<ParticleSystem>().startColor = boje[Random.Range(0, boje.Length)];
            
            
        }
    }
}
