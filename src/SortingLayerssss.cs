/*
 * On enable, raises each child's sprite order by 200, skipping the last child.
 */
using UnityEngine;

public class SortingLayerssss : MonoBehaviour
{

	// Use this for initialization
	void OnEnable()
	{
		for (int i = 0; i < transform.childCount -1; i++)
		{
			// Orders already at 200 or more are left alone, so repeated enables raise 5 to 205
			// only once.
			if (transform.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder < 200)
			{
				SpriteRenderer sr = transform.GetChild(i).GetComponent<SpriteRenderer>();
                sr.sortingOrder = sr.sortingOrder + 200;
            }
		}
	}


}
