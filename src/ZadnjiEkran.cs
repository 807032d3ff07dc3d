/*
 * When enabled, captures the screen to a numbered PNG in the app's persistent data folder and
 * shows it framed on a dialog quad with share, wallpaper, save, restart and home buttons. OnEnable
 * picks the character and starts the Slikaj coroutine, which fills putanja and screenshot for
 * Update's button handlers to pass on. Reset undoes Slikaj's hiding and deactivates the object, so
 * the next activation takes a new picture. The character index and the mode come from static
 * fields of ButtonManager.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;

public class ZadnjiEkran : MonoBehaviour
{
	public GameObject buttonKomunikacija;
	public GameObject[] characters;
	public GameObject Glavna;
	public GameObject Zavesa;
    public GameObject Komunikacija;
    public GameObject Dugmici;
    public GameObject BtnHolder;
    public Voice sounds;
    GameObject mainCharacter;
    public GameObject Zatamni;
    public GameObject zatamniGlavni;
    GameObject KameraSlika;
    /// <summary>
    /// Number used in the next photo file name, persisted under the PlayerPrefs key brojka so
    /// numbering continues across sessions.
    /// </summary>
    int brojka;
    /// <summary>
    /// PNG bytes of the loaded capture, filled at the end of Slikaj and handed to the Facebook
    /// share.
    /// </summary>
    byte[] screenshot;
    int brojKaraktera;
    public GameObject dodaci;
    /// <summary>
    /// Full path of the current capture, built in Slikaj and sent to the Wallpaper and
    /// SaveImageToGallery handlers.
    /// </summary>
    private string putanja = string.Empty;
    public GameObject backOfPicture;
    public GameObject ram;
    public GameObject buttonsCategories;
    public GameObject menuSlike;
    private float width;
    private float height;
    private int texWidth;
    private int texHeight;
    /// <summary>
    /// Name of the object hit when the pointer went down, compared with the hit on release so a tap
    /// counts only if it starts and ends on the same object.
    /// </summary>
    private string rez = string.Empty;

    /// <summary>
    /// Animation components of the chosen character, disabled in OnEnable before the capture and
    /// re-enabled in Reset.
    /// </summary>
    private Animation[] anim;
    public GameObject loading;
    private Vector3 camScena_menu = new Vector3(0, 0, -10f);
    public GameObject loadingImage;
    private Texture2D tex;

    string poruka = string.Empty;
    string folderName = "/Fairy Salon Games for Girls";

    private void OnPause()
    {
    }

    void Start()
    {
        // Same stepped checks as the splash, with later matches overriding: aspect 0.75 ends at
        // 1.95, and from 0.60 to 0.63 the existing scale stays.
        float aspect = Camera.main.aspect;
        if (aspect > 0.63f)
        {
            loadingImage.transform.localScale = new Vector3(1.75f, 1.75f, 1f);
        }
        if (aspect > 0.7f)
        {
            loadingImage.transform.localScale = new Vector3(1.95f, 1.95f, 1f);
        }
        if (aspect < 0.60f)
        {
            loadingImage.transform.localScale = new Vector3(1.47f, 1.47f, 1f);
        }
    }

    void OnEnable()
    {
        brojKaraktera = ButtonManager.redBrojLika;
        // ButtonManager.redBrojLika must be a valid index into characters, or this throws before
        // any capture starts.
        mainCharacter = characters[ButtonManager.redBrojLika];
        anim = mainCharacter.GetComponentsInChildren<Animation>();
        foreach (Animation item in anim)
        {
            item.animation.enabled = false;
        }
        // If the folder cannot be created, the method returns without starting Slikaj, so no
        // picture is taken and the UI is left as it was.
        if (!Directory.Exists(Application.persistentDataPath + folderName))
        {
            try
            {
                Directory.CreateDirectory(Application.persistentDataPath + folderName);
            }
            catch
            {
                Debug.Log("Nema dovoljno mesta na uredjaju.");
                return;
            }
        }
        StartCoroutine(Slikaj());
    }
    IEnumerator Slikaj()
    {
        // Hides the buttons, categories and dimmer before the capture; Reset moves Dugmici back
        // and shows them again.
        Dugmici.transform.localPosition = new Vector3(0f, 200f, 0f);
        buttonsCategories.SetActive(false);
        BtnHolder.SetActive(false);        
        Zatamni.SetActive(false);


        //odredjivanje lokacije i pripremanje imena fajla
        if (PlayerPrefs.HasKey("brojka"))
        {
            brojka = PlayerPrefs.GetInt("brojka");
        }
        else
        {
            brojka = 0;
        }
        // Starts one past the stored number and skips names already on disk: a stored 4 with
        // Photo05.png present gives Photo06.png. The zero is a literal prefix, so 12 gives
        // Photo012.png.
        brojka++;
        while (File.Exists(Application.persistentDataPath + folderName + "/Photo0" + brojka.ToString() + ".png"))
        {            
            brojka++;
        }
        sounds.PlaySoundKamera();
        PlayerPrefs.SetInt("brojka", brojka);
        putanja = Application.persistentDataPath + folderName + "/Photo0" + brojka.ToString() + ".png";

        Debug.Log("Poruka Unity:" + putanja);
        // Yields once before capturing, giving the UI changes above a step to take effect.
        yield return new WaitForFixedUpdate();
        Resources.UnloadUnusedAssets();
        try
        {
            // Screens under 800 pixels wide are captured at twice their size, wider ones at native
            // size. The name passed here is relative, while the checks below look for the full
            // putanja.
            if (Screen.width < 800)
            {
                try
                {
                    Application.CaptureScreenshot(folderName + "/Photo0" + brojka.ToString() + ".png", 2);
                    poruka = "Kreirao sliku";
                }
                catch
                {
                    Debug.Log("Nije kreirao screenshot");
                }
            }
            else
            {
                try
                {
                    Application.CaptureScreenshot(folderName + "/Photo0" + brojka.ToString() + ".png", 1);
                    poruka = "Kreirao sliku";
                }
                catch
                {
                    Debug.Log("Nije kreirao screenshot");
                }
            }
        }
        catch
        {
            Debug.Log("Nije kreirao screenshot");
            poruka = "Nije kreirao screenshot";
        }
        // The file may not exist yet, so this polls for at most six rounds of two frames each,
        // then waits half a second whether or not it appeared.
        int i = 0;
        //proveravanje da li je kreiran screenshot
        while (!File.Exists(putanja) && i < 6)
        {
            Debug.Log("Petlja");
            i++;
            yield return null;
            yield return null;
        }
        yield return new WaitForSeconds(0.5f);
        Debug.Log("************Unity: Kreirao sliku");

        ////*****podesavanja modela*****
        if (mainCharacter != null)
        {
            // Parks the character at the origin with unit scale and hides it; Reset restores
            // position and scale from ButtonManager.
            mainCharacter.SetActive(false);
            mainCharacter.transform.position = new Vector3(0f, 0f, 0);
            mainCharacter.transform.localScale = new Vector3(1, 1, 1);
            mainCharacter.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        }

        ////******OCISTITI KAMERU*****

        KameraSlika = GameObject.Find("SlikaKamera");
        if (KameraSlika != null)
        {
            KameraSlika.SetActive(false);
        }
        Debug.Log("Ugasio kameru i zatamni");
        ////******END OCISTITI KAMERU*****


        ////******LOADING*****
        loading.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        // Enables the first child before ZadnjiEkran/Dialog is looked up, because GameObject.Find
        // returns only active objects.
        transform.GetChild(0).gameObject.SetActive(true);
        int test = 0;
        GameObject back = GameObject.Find("ZadnjiEkran/Dialog");

        // LoadImage replaces the size given here with that of the PNG, so texWidth and texHeight
        // end up holding the image size.
        Texture2D tex = new Texture2D(Screen.currentResolution.width, Screen.currentResolution.height, TextureFormat.ARGB32, false);
        // Tries up to six times, one second apart. Each round reads the file twice, once in the
        // body and once in the condition, and the loop stops as soon as the load in the condition
        // succeeds.
        do
        {
            yield return new WaitForSeconds(1f);
            tex.LoadImage(File.ReadAllBytes(putanja));
            test++;
            Debug.Log("***TEST***");

        } while (tex.LoadImage(File.ReadAllBytes(putanja)) == false && test < 6);
        loading.SetActive(false);
        Debug.Log("###Ucitao sliku: " + putanja.ToString());
        
        texWidth = tex.width;
        texHeight = tex.height;
        // Sizes the quad to 60% of the visible area. For example, orthographic size 5 gives a
        // height of 10, and a 480 by 800 screen gives a width of 6; after scaling these are 6 and
        // 3.6. The frame is then 4 and 3 units larger, 7.6 by 9.
        height = Camera.main.orthographicSize * 2;
        width = height * Screen.width / Screen.height;
        height = height * 0.6f;
        width = width * 0.6f;

        float r_width = (width + 4f);
        float r_height = (height + 3f);
        back.transform.localScale = new Vector3(width, height, 1);
        back.renderer.material.mainTexture = tex;

        ram.transform.localScale = new Vector3(r_width, r_height, 1);

        // Encodes the loaded texture to PNG bytes, kept in screenshot for the Facebook share.
        tex.Apply();
        screenshot = tex.EncodeToPNG();
        ram.SetActive(true);
        BtnHolder.SetActive(true);
        Zatamni.SetActive(true);
        Debug.Log("*** SAD REKLAMA ***");
        // Shows an interstitial once the picture and buttons are up; while AD_tools2.reklamaUToku
        // is true, Update ignores button releases.
        AD_tools2.showInterstitial("GameOver_A");

    }
	
	void Update()
	{
        // Escape acts like the restart button: mode 2 loads the Loading scene after a second, and
        // any other mode returns through Reset.
        if (Input.GetKeyUp(KeyCode.Escape) && gameObject.activeSelf)
        {
            if (ButtonManager.isMakeUp != 2)
            {
                Reset();
            }
            else
            {
                StartCoroutine(NaPocetak());
            }
        }
        if (Input.GetMouseButtonDown(0))
        {
            // Remembers the object under the press; the dimmer named Zatamni never counts as a
            // button.
            rez = RaycastFunct(Input.mousePosition);
            if (rez != string.Empty && rez != "Zatamni")
            {
                AnimateButton(GameObject.Find(rez));
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            if (rez != string.Empty && rez != "Zatamni")
            {
                AnimateButton(GameObject.Find(rez));
                string rez2 = RaycastFunct(Input.mousePosition);
                // The action runs only when the release hits the same object as the press and no
                // ad is in progress.
                if (rez == rez2 && AD_tools2.reklamaUToku == false)
                {
                        if (rez2 == "btnShareFBZE")
                        {
                            buttonKomunikacija.SendMessage("ButtonClick", "zadnjiekran***btnShareFBZE");
                            sounds.PlaySoundKlik();
                            try
                            {
                                // Shares the PNG bytes from Slikaj; any exception from the
                                // Facebook code is caught and only logged.
                                FB_Manager FB = new FB_Manager();
                                FB.MyFBInit(screenshot);
                            }
                            catch
                            {
                                Debug.Log("Debug: Facebook cathc error");
                            }
                        }
                        else if (rez2 == "btnWallpaper")
                        {
                            buttonKomunikacija.SendMessage("ButtonClick", "zadnjiekran***Wallpaper");
                            sounds.PlaySoundKlik();
                            // Komunikacija receives the file path rather than the bytes, for both
                            // Wallpaper and SaveImageToGallery.
                            this.Komunikacija.SendMessage("Wallpaper", putanja);
                        }
                        else if (rez2 == "btnSaveToGallery")
                        {
                            buttonKomunikacija.SendMessage("ButtonClick", "zadnjiekran***btnSaveToGallery");
                            sounds.PlaySoundKlik();
                            this.Komunikacija.SendMessage("SaveImageToGallery", putanja);
                        }
                        else if (rez2 == "btnRestartZE")
                        {
                            buttonKomunikacija.SendMessage("ButtonClick", "zadnjiekran***btnRestartZE");
                            sounds.PlaySoundKlik();
                            if (ButtonManager.isMakeUp != 2)
                            {
                                Reset();
                            }
                            else
                            {
                                StartCoroutine(NaPocetak());
                            }
                        }
                        else if (rez2 == "btnHomeZE")
                        {
                            // Home always returns through Reset, whatever ButtonManager.isMakeUp
                            // is, unlike Restart.
                            buttonKomunikacija.SendMessage("ButtonClick", "zadnjiekran***btnRestartZE");
                            sounds.PlaySoundKlik();
                            Reset();                                                      
                        }     
                }
            }
        }
	}
    /// <summary>
    /// Used when ButtonManager.isMakeUp is 2: leaves this screen by loading the Loading scene after
    /// one second instead of restoring the current scene.
    /// </summary>
    IEnumerator NaPocetak()
    {
        yield return new WaitForSeconds(1f);
        Application.LoadLevel("Loading");
    }
	void AnimateButton(GameObject btn)
	{
		// Only objects whose name contains btn are animated, and each must have an Animation with
		// a DugmeAnim clip.
		if (btn.name.Contains("btn"))
		{
			btn.animation["DugmeAnim"].speed = 1.0f;
			btn.animation.Play("DugmeAnim");
		}
	}

	/// <summary>
	/// Undoes Slikaj: shows the main screen and the character again, re-enables its animations,
	/// blanks the dialog and deactivates this object, so OnEnable takes a new picture on the next
	/// activation. isMakeUp 1 restores the make-up position and zoom; any other value restores the
	/// dress-up ones.
	/// </summary>
	void Reset()
	{
        Debug.Log("*************Usao u zadnji ekran reset 2");
        this.Glavna.SetActive(true);
        ram.SetActive(false);
        Zatamni.SetActive(false);
        zatamniGlavni.SetActive(false);
        loading.SetActive(false);
        buttonsCategories.SetActive(true);
        Dugmici.transform.localPosition = new Vector3(0f, -25f, -3f);
        foreach (Animation item in anim)
        {
            item.animation.enabled = true;
        }        
        if (mainCharacter != null)
        {
            mainCharacter.SetActive(true);
        }       
        
        GameObject back = GameObject.Find("ZadnjiEkran/Dialog");
        // Replacing the capture texture with prazno lets UnloadUnusedAssets below release it if
        // nothing else refers to it.
        back.renderer.material.mainTexture = Resources.Load("prazno") as Texture2D;
        if (ButtonManager.isMakeUp == 1)
        {
            mainCharacter.transform.localPosition = ButtonManager.makeUpPos;
            mainCharacter.transform.localScale = ButtonManager.makeUpZoom;
            mainCharacter.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        }
        else
        {
            mainCharacter.transform.localPosition = ButtonManager.dressUpPos;
            mainCharacter.transform.localScale = ButtonManager.dressUpZoom;
            mainCharacter.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        }
        Debug.Log("*********Zadnji ekran reset 2");
        Resources.UnloadUnusedAssets();
        gameObject.SetActive(false);
	}
    string RaycastFunct(Vector3 tach)
    {
        RaycastHit hit;
        Ray ray;
        // Casts up to 30 units from the camera through the pointer position and returns the name
        // of the transform hit, or an empty string when nothing is hit; callers compare this name
        // with button names.
        ray = Camera.main.ScreenPointToRay(tach + Vector3.forward * 4.71f);
        if (Physics.Raycast(ray, out hit, 30))
        {
            return hit.transform.name;
        }
        else
        {
            return string.Empty;
        }
    }
}
