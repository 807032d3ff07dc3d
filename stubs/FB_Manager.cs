// Stand-in for Facebook sharing, which cannot be had here: the photo is not shared.
using UnityEngine;

public class FB_Manager
{
	public void MyFBInit(byte[] slika)
	{
		Debug.Log("Facebook sharing is not available here (photo of " + slika.Length + " bytes)");
	}
}
