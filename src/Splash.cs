/*
 * Runs the splash screen: scales the Splash object to the camera aspect, counts launches in
 * PlayerPrefs, then after two seconds loads the scene named in the static NextLevel, which is set
 * to ScenaMain only when the current scene is Splash.
 */
using UnityEngine;
using System.Collections;

public class Splash : MonoBehaviour {
	
	public GameObject ucitajSaServera;
    public bool test = false;
    public string language;
    private int brUlaza;
    public static string NextLevel = string.Empty;

    void OnEnable()
    {
        Debug.Log("Splash");
        GameObject spl = GameObject.Find("Splash");
        // The checks run in order, so later matches override earlier ones: aspect 0.75 passes both
        // of the first two checks and ends at 0.7. Between 0.60 and 0.63 none match and the scale
        // is left as it was.
        float aspect = Camera.main.aspect;     
        if (aspect > 0.63f)
        {
            spl.transform.localScale = new Vector3(0.62f, 0.62f, 1f);
        }
        if (aspect > 0.7f)
        {
            spl.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
        }
        if (aspect < 0.60f)
        {
            spl.transform.localScale = new Vector3(0.52f, 0.52f, 1f);
        }
        
    }
	
	void Start()
	{
       
        AD_tools2.aktivan_deo_igre = "splash";
        brUlaza = PlayerPrefs.GetInt("brUlaza", 0);
        brUlaza++;
        PlayerPrefs.SetInt("brUlaza", brUlaza);
        PlayerPrefs.SetString("PrviUlazReklama", "Yes");
        if (Application.loadedLevelName == "Splash")
        {
                NextLevel = "ScenaMain";
        }
		StartCoroutine(LoadScene());
	}
	
    IEnumerator LoadScene()
    {
		yield return new WaitForSeconds(2f);
        Debug.Log(NextLevel);
        Application.LoadLevel(NextLevel);
    }

    public void Lokalizacija(string jezik)
    {
        PlayerPrefs.SetString("jezik", jezik);
    }
}
