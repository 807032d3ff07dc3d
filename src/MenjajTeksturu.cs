/*
 * Applies dress-up clothing for the current character and works the same way as the make-up class.
 * A path is built from character, folder and item number, the first sprite goes into the element's
 * holder, and the chosen button is highlighted. Choosing the same item again removes it and, for
 * dresses, restores the default dress sprite. After each change the make-up class's oldPath is
 * cleared too.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class MenjajTeksturu : MonoBehaviour
{
	private void Start()
	{
	}

	public void Pocetak()
	{
		try
		{
			// Unlike the make-up version, one try wraps the whole loop, so the first failure stops
			// clearing the holders after it.
			for (int i = 0; i < 7; i++)
			{
				this.deloviHolder[i].sprite = this.prazna;
			}
		}
		catch
		{
			Debug.LogError("Greska: Ciscenje holdera za dress up.");
		}
	}

	public void RemoveDef(int num)
	{
		this.deloviHolder[num].sprite = this.prazna;
	}

	public void PromeniOdecu(int redBrLika, int elem, int brOdece, bool shuffle)
	{
		this.path = "Odeca/" + this.likPath[redBrLika] + this.folderPaths[elem] + brOdece;
		this.RemoveDef(elem);
		try
		{
			// The same path twice in a row toggles the item off and clears oldPath, so a third
			// call applies it again.
			if (this.path != this.oldPath)
			{
				if (this.path.Contains("Haljine"))
				{
					GameObject.Find("Scena" + (redBrLika + 1) + "/Character" + (redBrLika + 1) + "/telo_pivot/haljine_holder_def").GetComponent<SpriteRenderer>().enabled = false;
				}
				Sprite[] sprites = Resources.LoadAll<Sprite>(this.path);
				this.deloviHolder[elem].sprite = sprites[0];
				this.dressUpElementi[brOdece - 1].sprite = this.activeSprite;
				this.ResetButtons(brOdece - 1);
				this.oldPath = this.path;
			}
			else
			{
				if (this.path.Contains("Haljine"))
				{
					GameObject.Find("Scena" + (redBrLika + 1) + "/Character" + (redBrLika + 1) + "/telo_pivot/haljine_holder_def").GetComponent<SpriteRenderer>().enabled = true;
				}
				this.deloviHolder[elem].sprite = this.prazna;
				this.dressUpElementi[brOdece - 1].sprite = this.normalSprite;
				this.oldPath = string.Empty;
			}
			// Clearing this means the next make-up choice always applies instead of removing.
			this.makeUpTexture.oldPath = string.Empty;
		}
		catch
		{
			Debug.LogError("Greska: Menjanje odece.");
		}
		Resources.UnloadUnusedAssets();
	}

	public void ResetButtons(int noReset)
	{
		for (int i = 0; i < 6; i++)
		{
			if (i != noReset)
			{
				this.dressUpElementi[i].sprite = this.normalSprite;
			}
		}
	}

	/// <summary>
	/// Highlights button num and sets the other five to normal. A num outside 0 to 5 leaves every
	/// button normal.
	/// </summary>
	public void SetClickBack(int num)
	{
		for (int i = 0; i < 6; i++)
		{
			if (i != num)
			{
				this.dressUpElementi[i].sprite = this.normalSprite;
			}
			else
			{
				this.dressUpElementi[i].sprite = this.activeSprite;
			}
		}
	}

	public MakeUpTeksture makeUpTexture;

	public SpriteRenderer[] deloviHolder;

	public Image[] dressUpElementi;

	public Sprite activeSprite;

	public Sprite normalSprite;

	public Sprite prazna;

	public GameObject dodaci;

	public string path;

	private string[] folderPaths = new string[]
	{
		"Haljine/",
		"Majice/",
		"Suknje/",
		"Rukavice/",
		"Cipele/",
		"Narukvice/",
		"Dodaci/"
	};

	private string[] likPath = new string[]
	{
		"Character1/",
		"Character2/",
		"Character3/",
		"Character4/"
	};

	public string oldPath = string.Empty;
}
