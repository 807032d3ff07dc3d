/*
 * Positions this object on start just below a top screen band, whose pixel height comes from a
 * screen-height tier scaled by DPI.
 */
using UnityEngine;

public class ZalepiDesnoGoreMain : MonoBehaviour
{
    private float bannerHeight;

    private static int offset = 0;
    void Start()
    {
        if (Screen.height <= 400)
        {

            offset = 32;
        }
        else if (Screen.height <= 720)
        {

            offset = 50;
        }
        else if (Screen.height > 720)
        {

            offset = 90;
        }
        else
        {

            offset = 5;
        }




        // An unknown DPI reads as 0, so 160 is used and the tier value passes through unscaled.
        float dpi = (Screen.dpi == 0f) ? 160f : Screen.dpi;
        bannerHeight = (int)(offset * dpi / 160f);
        if (Screen.dpi >= 300f)
        {
            // For example, tier 50 at 320 DPI scales to 100, then drops to 60 here.
            bannerHeight *= 0.6f;
        }

        transform.position = new Vector3(transform.position.x, Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height - bannerHeight, 0)).y - 1.5f, transform.position.z);
    }
}
