/*
 * Sets up the main scene: it scales the background to the camera aspect, restores the music and
 * sound toggle buttons from the "zvuk" and "sound" PlayerPrefs, and pauses time and audio while
 * the application is paused. MusicControl and SoundControl each flip their stored value between 0
 * and 1 and update the on/off buttons to match. The value 1 means on in every method here.
 */
using UnityEngine;

public class Glavna : MonoBehaviour
{
	private void OnEnable()
	{
		GameObject background = GameObject.Find("MainScena/Background");
		float aspect = Camera.main.aspect;
		// The checks run in order, so a later one overrides an earlier one. An aspect of 0.75
		// first gets 1.75 and then 1.95. An aspect from 0.6 to 0.63 matches none of them and keeps
		// its current scale.
		if (aspect > 0.63f)
		{
			background.transform.localScale = new Vector3(1.75f, 1.75f, 1f);
		}
		if (aspect > 0.7f)
		{
			background.transform.localScale = new Vector3(1.95f, 1.95f, 1f);
		}
		if (aspect < 0.6f)
		{
			background.transform.localScale = new Vector3(1.55f, 1.55f, 1f);
		}
	}

	private void OnApplicationPause(bool isPaused)
	{
		if (isPaused)
		{
			Debug.Log("PAUSE");
			Time.timeScale = 0f;
			AudioListener.volume = 0f;
			// Writing "cbLogicPU" as 0 on every pause resets that flag for whatever reads it
			// later.
			PlayerPrefs.SetInt("cbLogicPU", 0);
		}
		else
		{
			Debug.Log("RESUME");
			Time.timeScale = 1f;
			AudioListener.volume = 1f;
		}
	}

	private void Start()
	{
		AD_tools2.aktivan_deo_igre = "igra";
		int zvukTmp = PlayerPrefs.GetInt("zvuk", 0);
		int soundTmp = PlayerPrefs.GetInt("sound", 0);
		if (zvukTmp == 1)
		{
			this.musicON.SetActive(true);
			this.musicOFF.SetActive(false);
			this.backMusic.SetActive(true);
			// The AudioSource is enabled explicitly so the music plays even if the component was
			// disabled in the scene.
			this.backMusic.GetComponent<AudioSource>().enabled = true;
		}
		else
		{
			this.musicOFF.SetActive(true);
			this.musicON.SetActive(false);
			this.backMusic.SetActive(false);
		}
		if (soundTmp == 1)
		{
			this.soundON.SetActive(true);
			this.soundOFF.SetActive(false);
		}
		else
		{
			this.soundON.SetActive(false);
			this.soundOFF.SetActive(true);
		}
	}

	private void Update()
	{
	}

	/// <summary>
	/// Casts a ray from the given screen point out to 30 units and returns the name of the hit
	/// transform, or an empty string on a miss.
	/// </summary>
	private string RaycastFunct(Vector3 tach)
	{
		RaycastHit raycastHit;
		Ray ray = Camera.main.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		if (Physics.Raycast(ray, out raycastHit, 30f))
		{
			return raycastHit.transform.name;
		}
		return string.Empty;
	}

	public GameObject GetScena1()
	{
		return this.scena1;
	}

	public GameObject GetScena2()
	{
		return this.scena2;
	}

	public GameObject GetScena3()
	{
		return this.scena3;
	}

	public GameObject GetScena4()
	{
		return this.scena4;
	}

	public void MusicControl()
	{
		int zvukTmp;
		if (PlayerPrefs.HasKey("zvuk"))
		{
			zvukTmp = PlayerPrefs.GetInt("zvuk");
		}
		else
		{
			zvukTmp = 0;
		}
		// This is a toggle: a stored 0 (or no key) turns music on and stores 1, and a stored 1
		// turns it off and stores 0.
		if (zvukTmp == 0)
		{
			this.zvuk = true;
		}
		else
		{
			this.zvuk = false;
		}
		int tmp;
		if (this.zvuk)
		{
			this.musicON.SetActive(true);
			this.musicOFF.SetActive(false);
			this.backMusic.SetActive(true);
			tmp = 1;
		}
		else
		{
			this.musicOFF.SetActive(true);
			this.musicON.SetActive(false);
			this.backMusic.SetActive(false);
			tmp = 0;
		}
		PlayerPrefs.SetInt("zvuk", tmp);
	}

	public void SoundControl()
	{
		int soundTmp;
		if (PlayerPrefs.HasKey("sound"))
		{
			soundTmp = PlayerPrefs.GetInt("sound");
		}
		else
		{
			soundTmp = 0;
		}
		// Works the same way as MusicControl: 0 or no key becomes on and is saved as 1. These
		// buttons are only swapped here; no audio object is touched.
		if (soundTmp == 0)
		{
			this.sound = true;
		}
		else
		{
			this.sound = false;
		}
		Debug.Log("#soundTmp" + soundTmp);
		int tmp;
		if (this.sound)
		{
			this.soundON.SetActive(true);
			this.soundOFF.SetActive(false);
			tmp = 1;
		}
		else
		{
			this.soundON.SetActive(false);
			this.soundOFF.SetActive(true);
			tmp = 0;
		}
		PlayerPrefs.SetInt("sound", tmp);
	}

	public GameObject parser;

	public GameObject scena1;

	public GameObject scena2;

	public GameObject scena3;

	public GameObject scena4;

	public GameObject musicON;

	public GameObject musicOFF;

	public GameObject soundON;

	public GameObject soundOFF;

	public GameObject backMusic;

	private bool zvuk = true;

	private bool sound = true;
}
