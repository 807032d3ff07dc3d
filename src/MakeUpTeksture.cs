/*
 * Applies make-up parts to the current character. Each part sprite is loaded from a Resources path
 * built from the character, the element folder and the item number, and goes into one of seven
 * holder renderers. The highlight moves to the matching button. Choosing the same item twice in a
 * row removes it again, and for hair and for lips on character index 2 the default sprite is
 * hidden or restored. MenjajTeksturu clears oldPath here, so its changes also end the toggle.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class MakeUpTeksture : MonoBehaviour
{
	private void Start()
	{
	}

	public void Pocetak()
	{
		// The try sits inside the loop, so a failing index is logged and the remaining holders are
		// still cleared.
		for (int i = 0; i < 7; i++)
		{
			try
			{
				this.deloviHolder[i].sprite = this.prazna;
			}
			catch
			{
				Debug.LogError("Greska: Ciscenje holdera za make up.");
			}
		}
	}

	private void RemoveDef(int num)
	{
		this.deloviHolder[num].sprite = this.prazna;
	}

	public void MakeUp(int redBrLika, int elem, int brOdece, bool shuffle)
	{
		// For example, redBrLika 1, elem 2 and brOdece 3 give "Odeca/Character2/Oci/3".
		this.path = "Odeca/" + this.likPath[redBrLika] + this.folderPaths[elem] + brOdece;
		// The holder is cleared before either branch, so a failed load still leaves the element
		// empty.
		this.RemoveDef(elem);
		try
		{
			// oldPath holds one path for all elements. Picking a different element in between
			// means the earlier item is applied again rather than removed.
			if (this.path != this.oldPath)
			{
				if (this.path.Contains("Kosa"))
				{
					GameObject.Find("Scena" + (redBrLika + 1) + "/Character" + (redBrLika + 1) + "/glava_pivot/glava/kosa_def").GetComponent<SpriteRenderer>().enabled = false;
				}
				if (this.path.Contains("Usne") && redBrLika == 2)
				{
					GameObject.Find("Scena" + (redBrLika + 1) + "/Character" + (redBrLika + 1) + "/glava_pivot/glava/usta/usta_pricanje/usta").GetComponent<SpriteRenderer>().enabled = false;
				}
				Sprite[] sprites = Resources.LoadAll<Sprite>(this.path);
				this.deloviHolder[elem].sprite = sprites[0];
				// The button index is brOdece minus one, so item numbers start at 1.
				this.makeUpElementi[brOdece - 1].sprite = this.activeSprite;
				this.ResetButtons(brOdece - 1);
				this.oldPath = this.path;
			}
			else
			{
				if (this.path.Contains("Kosa"))
				{
					GameObject.Find("Scena" + (redBrLika + 1) + "/Character" + (redBrLika + 1) + "/glava_pivot/glava/kosa_def").GetComponent<SpriteRenderer>().enabled = true;
				}
				if (this.path.Contains("Usne") && redBrLika == 2)
				{
					GameObject.Find("Scena" + (redBrLika + 1) + "/Character" + (redBrLika + 1) + "/glava_pivot/glava/usta/usta_pricanje/usta").GetComponent<SpriteRenderer>().enabled = true;
				}
				this.deloviHolder[elem].sprite = this.prazna;
				this.makeUpElementi[brOdece - 1].sprite = this.normalSprite;
				this.oldPath = string.Empty;
			}
		}
		catch
		{
			Debug.LogError("Greska: Menjanje odece.");
		}
		// Frees sprites that no holder references any more after the swap.
		Resources.UnloadUnusedAssets();
	}

	/// <summary>
	/// Only the first six buttons are reset. The button at noReset keeps its current sprite.
	/// </summary>
	public void ResetButtons(int noReset)
	{
		for (int i = 0; i < 6; i++)
		{
			if (i != noReset)
			{
				this.makeUpElementi[i].sprite = this.normalSprite;
			}
		}
	}

	public MenjajTeksturu menjajTeksturu;

	public SpriteRenderer[] deloviHolder;

	public Image[] makeUpElementi;

	public Sprite activeSprite;

	public Sprite normalSprite;

	public Sprite prazna;

	public GameObject dodaci;

	public string path = string.Empty;

	private string[] folderPaths = new string[]
	{
		"Ukrasi za kosu/",
		"Kosa/",
		"Oci/",
		"Trepavice/",
		"Usne/",
		"Face Paint/",
		"Ogrlice/"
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
