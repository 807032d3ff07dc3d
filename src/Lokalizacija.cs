/*
 * Fills the TextMesh labels with text from an XML resource named by the "jezik" PlayerPrefs
 * string, falling back to "Lokalizacija/local_en" when that resource is missing. For "local_ar"
 * each label is then reversed character by character.
 */
using System.Xml;
using UnityEngine;

public class Lokalizacija : MonoBehaviour
{
	private void Start()
	{
		this.Lokalizuj();
	}

	private void Lokalizuj()
	{
		string sLokal = PlayerPrefs.GetString("jezik");
		this.aset = (TextAsset)Resources.Load("Lokalizacija/" + sLokal);
		if (this.aset == null)
		{
			this.aset = (TextAsset)Resources.Load("Lokalizacija/local_en");
		}
		XmlDocument xmlDocument = new XmlDocument();
		// With no resolver, external entities and DTDs in the asset are not fetched.
		xmlDocument.XmlResolver = null;
		xmlDocument.LoadXml(this.aset.ToString());
		// The document's first node is taken as the root, so it needs at least 28 child nodes. The
		// mapping is fixed by index: label 4 reads node 27, and labels 1, 2 and 8 are left
		// unchanged.
		XmlNode firstChild = xmlDocument.FirstChild;
		this.Tekstovi[0].text = firstChild.ChildNodes[0].InnerText;
		this.Tekstovi[3].text = firstChild.ChildNodes[1].InnerText;
		this.Tekstovi[4].text = firstChild.ChildNodes[27].InnerText;
		this.Tekstovi[5].text = firstChild.ChildNodes[5].InnerText;
		this.Tekstovi[6].text = firstChild.ChildNodes[6].InnerText;
		this.Tekstovi[7].text = firstChild.ChildNodes[7].InnerText;
		this.Tekstovi[9].text = firstChild.ChildNodes[9].InnerText;
		this.Tekstovi[10].text = firstChild.ChildNodes[10].InnerText;
		this.Tekstovi[11].text = firstChild.ChildNodes[11].InnerText;
		if (sLokal == "local_ar")
		{
			this.SrediArapski();
		}
	}

	/// <summary>
	/// Reverses every label, including those not set by Lokalizuj. For example, "abc" becomes
	/// "cba".
	/// </summary>
	public void SrediArapski()
	{
		for (int i = 0; i < this.Tekstovi.Length; i++)
		{
			string text = this.Tekstovi[i].text;
			this.Tekstovi[i].text = string.Empty;
			for (int j = 0; j < text.Length; j++)
			{
				this.Tekstovi[i].text += text[text.Length - j - 1];
			}
		}
	}

	public TextMesh[] Tekstovi;

	private TextAsset aset;
}
