using UnityEngine;

/// <summary>
/// The in-app buy handler on the object "Kupi". YouWon sends it Obustavi before leaving the
/// Mastermind end screens and on the first Back: it closes the buy popup, and is safe when the
/// popup is not open.
/// </summary>
public class Kupi : MonoBehaviour {

	public GameObject HolderBuy;

	public void Obustavi(){
		HolderBuy.SetActive(false);
	}
}
