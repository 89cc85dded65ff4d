/*
 * When this sprite is no longer seen by any camera and sits below the main camera, asks its parent
 * to run IdiGore, unless Pudla.Mrtav is set.
 */
using UnityEngine;

public class OblakSprite : MonoBehaviour {

	void OnBecameInvisible()
	{
		try
		{
			if (!Pudla.Mrtav && Camera.main != null)
			{
				if (Camera.main.transform.position.y > transform.position.y)
				{
					transform.parent.SendMessage("IdiGore");
				}
			}
			
			
		}catch(MissingReferenceException e)
		{
			Debug.Log(e.ToString());
		}
		
	}
}
