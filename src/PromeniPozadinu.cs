/*
 * Switches the scene background among six numbered variants. Each variant is a GameObject with its
 * own AudioSource plus a sprite loaded from "Pozadine/" and the number. Promeni steps through the
 * numbers or picks one at random, and enables the six sounds only when the "zvuk" pref is 1.
 * ResetPozadine hides everything so the next step starts at 1.
 */
using System;
using UnityEngine;

public class PromeniPozadinu : MonoBehaviour
{
	/// <summary>
	/// Loads only the sprite; the six objects and their sounds are left unchanged.
	/// </summary>
	public void SetBackground(int num)
	{
		Sprite[] sprites = Resources.LoadAll<Sprite>("Pozadine/" + num);
		this.pozadinaSprite.sprite = sprites[0];
		Resources.UnloadUnusedAssets();
	}

	public void Promeni(bool shuffle)
	{
		// Without the key, the value from the previous call is kept, starting at 0.
		if (PlayerPrefs.HasKey("zvuk"))
		{
			this.zvuk = PlayerPrefs.GetInt("zvuk");
		}
		Debug.Log("Zvuk: " + this.zvuk);
		if (!shuffle)
		{
			// Cycles 1 to 6: from 6 the step gives 7, which wraps to 1. After ResetPozadine the
			// next step gives 1.
			this.red_broj++;
			if (this.red_broj > 6)
			{
				this.red_broj = 1;
			}
		}
		else
		{
			// The integer Range excludes its upper bound, so the result is 1 to 6.
			this.red_broj = UnityEngine.Random.Range(1, 7);
		}
		// Audio is enabled on all six objects, but only the active one below can play.
		if (this.zvuk != 1)
		{
			this.poz1.GetComponent<AudioSource>().enabled = false;
			this.poz2.GetComponent<AudioSource>().enabled = false;
			this.poz3.GetComponent<AudioSource>().enabled = false;
			this.poz4.GetComponent<AudioSource>().enabled = false;
			this.poz5.GetComponent<AudioSource>().enabled = false;
			this.poz6.GetComponent<AudioSource>().enabled = false;
		}
		else
		{
			this.poz1.GetComponent<AudioSource>().enabled = true;
			this.poz2.GetComponent<AudioSource>().enabled = true;
			this.poz3.GetComponent<AudioSource>().enabled = true;
			this.poz4.GetComponent<AudioSource>().enabled = true;
			this.poz5.GetComponent<AudioSource>().enabled = true;
			this.poz6.GetComponent<AudioSource>().enabled = true;
		}
		// Only the object of the chosen background number is active.
		this.poz1.SetActive(this.red_broj == 1);
		this.poz2.SetActive(this.red_broj == 2);
		this.poz3.SetActive(this.red_broj == 3);
		this.poz4.SetActive(this.red_broj == 4);
		this.poz5.SetActive(this.red_broj == 5);
		this.poz6.SetActive(this.red_broj == 6);
		Sprite[] sprites = Resources.LoadAll<Sprite>("Pozadine/" + this.red_broj.ToString());
		this.pozadinaSprite.sprite = sprites[0];
		Resources.UnloadUnusedAssets();
	}

	public void ResetPozadine()
	{
		this.red_broj = 0;
		this.poz1.SetActive(false);
		this.poz2.SetActive(false);
		this.poz3.SetActive(false);
		this.poz4.SetActive(false);
		this.poz5.SetActive(false);
		this.poz6.SetActive(false);
		this.pozadinaSprite.sprite = null;
		Resources.UnloadUnusedAssets();
	}

	/// <summary>
	/// Silences all six objects without changing which background is shown.
	/// </summary>
	public void UgasiZvukPozadine()
	{
		this.poz1.GetComponent<AudioSource>().enabled = false;
		this.poz2.GetComponent<AudioSource>().enabled = false;
		this.poz3.GetComponent<AudioSource>().enabled = false;
		this.poz4.GetComponent<AudioSource>().enabled = false;
		this.poz5.GetComponent<AudioSource>().enabled = false;
		this.poz6.GetComponent<AudioSource>().enabled = false;
	}

	public SpriteRenderer pozadinaSprite;

	public GameObject poz1;

	public GameObject poz2;

	public GameObject poz3;

	public GameObject poz4;

	public GameObject poz5;

	public GameObject poz6;

	private int red_broj;

	private int zvuk;

	private GameObject obj;
}
