using UnityEngine;

/// <summary>
/// The play scene's sounds: the click, putting on an item, the camera and the characters' voices. Nothing plays
/// while the saved "sound" setting is off.
/// </summary>
public class Voice : MonoBehaviour
{
	public AudioSource klik;

	public AudioSource postaviOdecu;

	public AudioSource kamera;

	/// <summary>
	/// The voices of Scena1/Character1 to Scena4/Character4; the talk coroutines wait for their clips.
	/// </summary>
	public AudioSource[] price;

	public void PlaySoundKlik()
	{
		this.Pusti(this.klik);
	}

	public void PlayPostaviOdecu()
	{
		this.Pusti(this.postaviOdecu);
	}

	public void PlaySoundKamera()
	{
		this.Pusti(this.kamera);
	}

	public void DinahPrica()
	{
		this.Pusti(this.price[0]);
	}

	public void AriaPrica()
	{
		this.Pusti(this.price[1]);
	}

	public void PhilipPrica()
	{
		this.Pusti(this.price[2]);
	}

	public void Character4Prica()
	{
		this.Pusti(this.price[3]);
	}

	private void Pusti(AudioSource zvuk)
	{
		if (PlayerPrefs.GetInt("sound", 1) == 1)
		{
			zvuk.Play();
		}
	}
}
