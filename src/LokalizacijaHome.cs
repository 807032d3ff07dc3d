/*
 * Fills the home screen's labels from a per-language XML resource at start. The language key saved
 * in PlayerPrefs picks the file, falling back to local_en when none loads. Children of the first
 * XML node are copied into text fields by fixed position, and for local_ar the TextMesh texts are
 * then reversed.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Xml;

public class LokalizacijaHome : MonoBehaviour {

	public TextMesh[] Tekstovi;

    public Text quitText;
    public Text getAllText;
    public Text fullVersionText;
    public Text takePhotoText;
    public Text dressUpText;
    public Text makeUpText;
    public Text rateText;
    public Text shopText_1;
    public Text shopText_2;
    public Text shopText_3;
    public Text shopText_4;
    public Text shopUnlockAll;
    public Text unlockAllMain;
    
    private TextAsset aset;

	void Start () {
		Lokalizuj();
	}

	private void Lokalizuj()
	{
		string sLokal = PlayerPrefs.GetString("jezik");

		aset = (TextAsset)Resources.Load("Lokalizacija/" + sLokal);
		if(aset == null){
			aset = (TextAsset)Resources.Load("Lokalizacija/local_en");
		}

		XmlDocument doc = new XmlDocument();
		doc.XmlResolver = null;
		doc.LoadXml(aset.ToString());

		// Indices below count every child of this first node, so the file's entry order must match
		// them; entry 13 feeds three labels.
		XmlNode root = doc.FirstChild;

		Tekstovi[1].text = root.ChildNodes[13].InnerText;

        quitText.text = root.ChildNodes[17].InnerText;
        fullVersionText.text = root.ChildNodes[16].InnerText;
        rateText.text = root.ChildNodes[28].InnerText;
        Tekstovi[9].text = root.ChildNodes[22].InnerText;

        shopText_1.text = root.ChildNodes[23].InnerText;
        shopText_2.text = root.ChildNodes[24].InnerText;
        shopText_3.text = root.ChildNodes[25].InnerText;
        shopText_4.text = root.ChildNodes[26].InnerText;
        shopUnlockAll.text = root.ChildNodes[13].InnerText;
        unlockAllMain.text = root.ChildNodes[13].InnerText;
        
		// Only the Tekstovi TextMeshes are reversed; the UI Text fields stay as loaded.
		if(sLokal == "local_ar"){
			SrediArapski();
		}
		
	}

	public void SrediArapski()
	{
		// Each text is rebuilt from its last character back, so "abc" becomes "cba"; a second call
		// restores it.
		for(int i = 0; i < Tekstovi.Length; i ++){
			string sTempStorage = Tekstovi[i].text;
			Tekstovi[i].text = string.Empty;
			for(int j = 0; j < sTempStorage.Length; j ++){
				Tekstovi[i].text += sTempStorage[sTempStorage.Length - j - 1];

            }
		}
	}
}
