/*
 * Dialog shown by the grocery shop when the player taps an item above his level. The shop stores
 * the level the item needs in nivo_koji_nije_dostignut just before it activates this object. The
 * dialog's own box collider lies in front of the shop, so while it is open the shop's raycasts hit
 * it and no item can be bought; only the close button acts (press and release on it).
 */
using UnityEngine;
using System.Collections;
using ArabicSupport;

public class Locked_Food_Dijalog : MonoBehaviour
{
	public static int nivo_koji_nije_dostignut;

	public Transform	dugme_close;
	public TextMesh tekst_nivo;

	Transform temp_transform;

	void OnEnable()
	{
		// Na primer "LEVEL 12"
		tekst_nivo.text = Spisak_Tekstova.level_string + " " + nivo_koji_nije_dostignut.ToString();
		// Spisak_Tekstova stores the chosen language under setovan_jezik.
		if (PlayerPrefs.GetString("setovan_jezik") == "Arapski")
		{
			tekst_nivo.text = ArabicFixer.Fix(tekst_nivo.text);
		}
	}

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
				if (hit.transform == dugme_close) 
				{
					temp_transform = dugme_close;
				}
			}
		}
		else if(Input.GetMouseButtonUp (0))
		{
			Ray ray;
			RaycastHit hit;
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if(Physics.Raycast (ray, out hit))
			{
				if(hit.transform == temp_transform && hit.transform == dugme_close) 
				{
					temp_transform = null;
					Zvuci.mZvuci.Pusti_Zvuk_8_();
					Close();
				}
			}
		}
	}
}
