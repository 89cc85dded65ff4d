/*
 * Handles the pause menu buttons with the same press-and-release raycast check. Resume calls
 * UgasiPauzu on the kontrolerEkrana of this object's parent, so the menu must sit under that
 * object. Restart reloads the level, where kontrolerEkrana.Start resets the time scale.
 */
using UnityEngine;

public class pauzaEkranbubble : MonoBehaviour
{
	string rez = string.Empty;
	public GameObject Loader;
	
	void Start()
	{
		
	}
    void Update()
    {
    	if (Input.GetMouseButtonDown(0))
		{
			rez = RaycastFunct(Input.mousePosition);
			if(rez.Contains("Dugme"))
			AnimateButton(GameObject.Find(rez),1);
		}
		else if (Input.GetMouseButtonUp(0))
		{
			if(rez.Contains("Dugme"))
			{
			AnimateButton(GameObject.Find(rez),2);
			string rez2 = RaycastFunct(Input.mousePosition); //raycast funkcija koja vraca naziv objekta na koji je kliknuo
			if (rez == rez2) 
			{
				if (rez.Contains("ResumeDugme"))
				{
					transform.parent.GetComponent<kontrolerEkrana>().UgasiPauzu();
				}
				else if (rez.Contains("RestartDugme"))
				{
					Application.LoadLevel(Application.loadedLevel);
				}
				else if(rez.Contains("QuitDugme"))
				{ Time.timeScale=1;
					kontrolaEkrana.izIgrica=true;
					Loader.SetActive(true);
				}

			}
			}
		}
    }
	
	 void AnimateButton(GameObject btn, int Onoff)
    {
    }
    string RaycastFunct(Vector3 tach) 
    {
    	Vector3 pos;
    	pos = tach + Vector3.forward * 4.71f;
		Ray posr = Camera.main.ScreenPointToRay(pos);
    	RaycastHit hit;
        if (Physics.Raycast(posr, out hit, 30))
        {
            
            return hit.transform.name;
        }
        return string.Empty; 
    }
}
