/*
 * PromeniJezik restyles the assigned texts for the stored jezik language, choosing the Thai font
 * and material or the default pair. It then fills the first five texts from fixed child nodes of
 * that language's XML file under Resources/MiniGames. Arabic text is then reshaped through
 * ArabicFixer.
 */
using UnityEngine;
using System.Xml;



public class XMLMini : MonoBehaviour
{
	public Font Normalan,thaiFont;
	public Material NormalanMat,ThaiMat;
	public TextMesh[] Tekstovi;
    TextAsset aset;

    void Awake ()
	{

	}

	public void PromeniJezik(){
		
		for (int i = 0; i < Tekstovi.Length; i++) {
			if (PlayerPrefs.GetString ("jezik") == "Tajlandski") {
				Tekstovi [i].font = thaiFont;
				Tekstovi [i].GetComponent<Renderer> ().material = ThaiMat;
			} else {
				Tekstovi [i].font = Normalan;
				Tekstovi [i].GetComponent<Renderer> ().material = NormalanMat;
			}
		}

		string s = PlayerPrefs.GetString("jezik")+"Interfejs";
		// Example: a jezik of X loads MiniGames/XInterfejs. The asset must exist, and Tekstovi
		// needs at least five entries.
		aset =(TextAsset) Resources.Load("MiniGames/"+s);
		XmlDocument xmldoc= new XmlDocument();
		xmldoc.LoadXml(aset.ToString());
		XmlNode xmlnode= xmldoc.FirstChild;
        Tekstovi[0].text = xmlnode.ChildNodes[39].InnerText;
        Tekstovi[1].text = xmlnode.ChildNodes[35].InnerText;
        Tekstovi[2].text = xmlnode.ChildNodes[36].InnerText;
        Tekstovi[3].text = xmlnode.ChildNodes[37].InnerText;
        Tekstovi[4].text = xmlnode.ChildNodes[53].InnerText;
		if (PlayerPrefs.GetString ("jezik") == "Arapski") {
			SrediArapski ();
		}
    }

	public void SrediArapski ()
	{
		for (int i = 0; i < 5; i++) {
			Tekstovi [i].text = ArabicSupport.ArabicFixer.Fix (Tekstovi [i].text);
		}
	}
    }
