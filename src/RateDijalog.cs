/*
 * The rate dialog that TopInterfejs opens from the fourth launch while online. The rate button
 * asks the Android side to open the store page and closes the dialog; the later button only
 * closes it; Back sends Close. A press stores the hit button in temp_transform, and the release
 * acts only when its raycast hits that same button.
 */
using UnityEngine;

public class RateDijalog : MonoBehaviour {

	public Transform	dugme_rate;
	public Transform	dugme_later;

	Transform temp_transform;

	void Close()
	{
		gameObject.SetActive(false);
	}

	void Update () 
	{
		if(Input.GetMouseButtonDown(0))
		{
			Ray ray;
			RaycastHit hit;
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if(Physics.Raycast (ray, out hit))
			{
				if (hit.transform == dugme_rate || hit.transform == dugme_later) 
				{
					temp_transform = hit.transform;
				}
			}
		}
		else if(Input.GetMouseButtonUp (0))
		{
			Ray ray;
			RaycastHit hit;
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if(Physics.Raycast (ray, out hit) && hit.transform == temp_transform)
			{
				temp_transform = null;
				if (hit.transform == dugme_rate) 
				{
					Zvuci.mZvuci.Pusti_Zvuk_8_();
					Komunikacija.Sistem.Rate();
					Close();
				}
				else if (hit.transform == dugme_later) 
				{
					Zvuci.mZvuci.Pusti_Zvuk_8_();
					Close();
				}
			}
		}
	}
}
