using UnityEngine;

/// <summary>
/// The home screen's sounds: the click and the characters introducing themselves. Nothing plays while the saved
/// "sound" setting is off.
/// </summary>
public class Sound : MonoBehaviour
{
	public AudioSource klik;

	/// <summary>
	/// The voices of Characters/Holder/ScrollRect/Holder/Button1 to Button4; the Introduce coroutines wait for
	/// their clips.
	/// </summary>
	public AudioSource[] predstavljanje;

	public void PlayClickSound()
	{
		this.Pusti(this.klik);
	}

	public void PlayIntroduceDinah()
	{
		this.Pusti(this.predstavljanje[0]);
	}

	public void PlayIntroduceAria()
	{
		this.Pusti(this.predstavljanje[1]);
	}

	public void PlayIntroducePhilip()
	{
		this.Pusti(this.predstavljanje[2]);
	}

	public void PlayIntroduceCharacter4()
	{
		this.Pusti(this.predstavljanje[3]);
	}

	public void StopIntroduceCharacter1()
	{
		this.predstavljanje[0].Stop();
	}

	public void StopIntroduceCharacter2()
	{
		this.predstavljanje[1].Stop();
	}

	public void StopIntroduceCharacter3()
	{
		this.predstavljanje[2].Stop();
	}

	private void Pusti(AudioSource zvuk)
	{
		if (PlayerPrefs.GetInt("sound", 1) == 1)
		{
			zvuk.Play();
		}
	}
}
