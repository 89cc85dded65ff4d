/*
 * Plays avatar animations by setting an integer Animator parameter to the brojka_animacije of an
 * entry in niz_animacija. Each entry can also start a delayed wait for its sound and a wait for
 * its length. The public gesture handlers (tickle, swipes, limb clicks, slaps) only write their
 * own name to the log.
 */
using UnityEngine;
using System.Collections;

public class KontrolaAnimacijaAvatara : MonoBehaviour {

	[System.Serializable]
	public class Animacija {
		public string ime_animacije;
		public int brojka_animacije;
		public float duzina_animacije;

		public bool ima_zvuk;
		public int broj_zvuka;
		public float kashnjenje_zvuka;

		public bool moze_da_se_prekine = true;
		public bool vraca_se_u_idle = true;
	}

	public Animacija[] niz_animacija;

	public Animator avatarAnimator;

	string imePromenljiveAnimatora = string.Empty;
	
	/// <summary>
	/// Setting the parameter to -1 and waiting 0.04 s before the real value makes the Animator see
	/// a change, even when the same animation is requested twice in a row.
	/// </summary>
	IEnumerator PustiAnimaciju (int anim) {
		avatarAnimator.SetInteger (imePromenljiveAnimatora, -1);
		yield return new WaitForSeconds (0.04f);
		PustiPravuAnimaciju (anim);
	}

	/// <summary>
	/// anim is an index into niz_animacija, not the Animator value.
	/// </summary>
	void PustiPravuAnimaciju (int anim) {
		avatarAnimator.SetInteger (imePromenljiveAnimatora, niz_animacija[anim].brojka_animacije);
		if (niz_animacija[anim].vraca_se_u_idle) {
			StartCoroutine ("Cekaj", niz_animacija[anim].duzina_animacije);
		}
		if (niz_animacija[anim].ima_zvuk) {
			StartCoroutine (PustiZvukSaKashnjenjem(niz_animacija[anim].broj_zvuka, niz_animacija[anim].kashnjenje_zvuka));
		}
	}
	
	/// <summary>
	/// Waits duzina seconds, which is the animation's length when it is started from
	/// PustiPravuAnimaciju.
	/// </summary>
	IEnumerator Cekaj (float duzina) {
		yield return new WaitForSeconds (duzina);
	}

	IEnumerator PustiZvukSaKashnjenjem (int zvuk, float kashnjenje) {
		yield return new WaitForSeconds (kashnjenje);
	}

	public void PoceoGolicanje () {
		Debug.Log ("PoceoGolicanje");
	}
	
	public void ZavrshioGolicanje () {
		Debug.Log ("ZavrshioGolicanje");
	}
	
	public void SvajpLevo () {
		Debug.Log ("SvajpLevo");
	}
	
	public void SvajpDesno () {
		Debug.Log ("SvajpDesno");
	}
	
	public void SvajpGore () {
		Debug.Log ("SvajpGore");
	}
	
	public void SvajpDole () {
		Debug.Log ("SvajpDole");
	}
	
	public void KlikNaLevuRuku () {
		Debug.Log ("KlikNaLevuRuku");
	}
	
	public void KlikNaDesnuRuku () {
		Debug.Log ("KlikNaDesnuRuku");
	}
	
	public void KlikNaLevuNogu () {
		Debug.Log ("KlikNaLevuNogu");
	}
	
	public void KlikNaDesnuNogu () {
		Debug.Log ("KlikNaDesnuNogu");
	}
	
	public void KlikNaStomak () {
		Debug.Log ("KlikNaStomak");
	}
	
	public void SamarPravo () {
		Debug.Log ("SamarPravo");
	}
	
	public void SamarLevo () {
		Debug.Log ("SamarLevo");
	}
	
	public void SamarDesno () {
		Debug.Log ("SamarDesno");
	}
}
