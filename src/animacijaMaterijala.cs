/*
 * Scrolls the main texture offset by uvAnimationRate per second. When x reaches 1 it wraps to 0
 * before the next step, while y keeps growing. MeshRenderer.material gives this renderer its own
 * material instance.
 */
using UnityEngine;

public class animacijaMaterijala : MonoBehaviour 
{
	
	Material mat;
	private MeshRenderer MeshRenderer;
	private Vector2 uvOffset = Vector2.zero;
	public Vector2 uvAnimationRate = new Vector2( 1.0f, 1.0f );
	// Use this for initialization
	void Start () 
	{
		MeshRenderer = GetComponent<MeshRenderer>();
		mat = MeshRenderer.material;
	
	}
	
	// Update is called once per frame
	void Update() 
	{
		if( mat != null )
		{
			if (uvOffset.x >= 1)
				uvOffset.x = 0 ;
			uvOffset += ( uvAnimationRate * Time.deltaTime );
			mat.mainTextureOffset = uvOffset;
		}
		
		
	}
}
