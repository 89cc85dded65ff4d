/*
 * The pump-up-volume dialog that TopInterfejs opens after the Android side sends PumpUpVolume.
 * Its button and Back (Close) close it; the release acts only on the button the press hit.
 */
using UnityEngine;

public class PumpUpVolumeDijalog : MonoBehaviour {

	public Transform	dugme_ok;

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
			if(Physics.Raycast (ray, out hit) && hit.transform == dugme_ok)
			{
				temp_transform = dugme_ok;
			}
		}
		else if(Input.GetMouseButtonUp (0))
		{
			Ray ray;
			RaycastHit hit;
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if(Physics.Raycast (ray, out hit) && hit.transform == temp_transform && hit.transform == dugme_ok)
			{
				temp_transform = null;
				Zvuci.mZvuci.Pusti_Zvuk_8_();
				Close();
			}
		}
	}
}
