/*
 * Turns named callback messages into calls to PaliCrnoBelaJaja on OrtografskaKamera. In
 * testSkriptaZaEvent, PCB, DCB, TCB, CCB and petaCB pass positions 0 to 4.
 * posaljiPorukuGlavnojSkripti pairs that position with a row read from the parent object's name.
 * testSkriptaZaEventNewDesign declares the first four callbacks with empty bodies.
 */
using UnityEngine;

public class testSkriptaZaEventNewDesign : MonoBehaviour {

	object[] tempStorage;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void PCB(string argument) {
	}
	
	public void DCB(string argument) {
	}
	
	public void TCB(string argument) {
	}
	
	public void CCB(string argument) {
	}
}
/// <summary>
/// Each callback ignores its string argument and differs only in the position it sends.
/// </summary>
public class testSkriptaZaEvent : MonoBehaviour {

	object[] tempStorage;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void PCB(string argument) {
		posaljiPorukuGlavnojSkripti(0);
	}
	
	public void DCB(string argument) {
		posaljiPorukuGlavnojSkripti(1);
	}
	
	public void TCB(string argument) {
		posaljiPorukuGlavnojSkripti(2);
	}
	
	public void CCB(string argument) {
		posaljiPorukuGlavnojSkripti(3);
	}
    public void petaCB(string argument)
    {
        posaljiPorukuGlavnojSkripti(4);
    }

	
	
	public void posaljiPorukuGlavnojSkripti(int kojaPozicija) {
		
		// A parent name other than "0" to "4" leaves r at 0, the same as parent "0".
		int r = 0;
		if (transform.parent.name == "0") {r = 0;}
		if (transform.parent.name == "1") {r = 1;}
		if (transform.parent.name == "2") {r = 2;}
		if (transform.parent.name == "3") {r = 3;}
		if (transform.parent.name == "4") {r = 4;}
		
		// Both values go in one object array because SendMessage passes a single argument; a
		// parent named "2" with TCB sends [2, 2].
		tempStorage = new object[2];
		tempStorage[0] = r;
		tempStorage[1] = kojaPozicija;
		GameObject.Find("OrtografskaKamera").SendMessage("PaliCrnoBelaJaja", tempStorage);
	}
}
