/*
 * Pages through three tutorial panels with back and forward buttons. HolderPrviMeni is hidden
 * while this object is enabled and shown again whenever the tutorial is left.
 */
using UnityEngine;
using ArabicSupport;

public class Tutorial : MonoBehaviour {

	public GameObject Tutorial1;
	public GameObject Tutorial2;
	public GameObject Tutorial3;

	public GameObject DugmeBack;
	public GameObject DugmeForw;

	public GameObject HolderZaTekstove;
	public GameObject HolderPrviMeni;
	
	// Use this for initialization
	void Start () {
	
	}

	void OnEnable(){
		HolderPrviMeni.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonUp(0)){
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray, out hit)){
				// Back on page 1 leaves to the menu; on page 2 or 3 it goes back one page. Every
				// hit on either button plays sound 1.
				if(hit.transform == DugmeBack.transform){
					if(Tutorial1.activeSelf){
						HolderPrviMeni.SetActive(true);
						gameObject.SetActive(false);
					}else if(Tutorial2.activeSelf){
						Tutorial2.SetActive(false);
						Tutorial1.SetActive(true);
					}else if(Tutorial3.activeSelf){
						Tutorial2.SetActive(true);
						Tutorial3.SetActive(false);
					}
					GameObject.Find("ZvuciMaster").SendMessage("PustiZvuk", 1);
				}
				if(hit.transform == DugmeForw.transform){
					if(Tutorial1.activeSelf){
						Tutorial2.SetActive(true);
						Tutorial1.SetActive(false);
					}else if(Tutorial2.activeSelf){
						Tutorial2.SetActive(false);
						Tutorial3.SetActive(true);
					}else if(Tutorial3.activeSelf){
						Tutorial1.SetActive(true);
						Tutorial3.SetActive(false);
						HolderPrviMeni.SetActive(true);
						gameObject.SetActive(false);
					}
					GameObject.Find("ZvuciMaster").SendMessage("PustiZvuk", 1);
				}
			}
		}
		// Escape acts like Back but plays no sound.
		if(Input.GetKeyUp(KeyCode.Escape)){
			if(Tutorial1.activeSelf){
				HolderPrviMeni.SetActive(true);
				gameObject.SetActive(false);
			}else if(Tutorial2.activeSelf){
				Tutorial2.SetActive(false);
				Tutorial1.SetActive(true);
			}else if(Tutorial3.activeSelf){
				Tutorial2.SetActive(true);
				Tutorial3.SetActive(false);
			}
		}
	}
}
