// Stand-in for the phone's gallery and wallpaper bridge, which cannot be had here: the photo is copied into the
// app's data folder instead, to Gallery/ or to wallpaper.png.
using System.IO;
using UnityEngine;

public class Komunikacija : MonoBehaviour
{
	public void SaveImageToGallery(string putanja)
	{
		string galerija = Path.Combine(Application.persistentDataPath, "Gallery");
		Directory.CreateDirectory(galerija);
		File.Copy(putanja, Path.Combine(galerija, Path.GetFileName(putanja)), true);
		Debug.Log("Saved to the gallery: " + Path.GetFileName(putanja));
	}

	public void Wallpaper(string putanja)
	{
		File.Copy(putanja, Path.Combine(Application.persistentDataPath, "wallpaper.png"), true);
		Debug.Log("Wallpaper set: " + Path.GetFileName(putanja));
	}
}
