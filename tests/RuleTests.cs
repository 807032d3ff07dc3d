/*
 * Each xUnit test starts the game with Play(1) and drives it through Run commands, raw touches or
 * direct component calls. It then checks sprites, the log, PlayerPrefs, files under this.folder or
 * which objects are active. Preconditions such as PlayerPrefs keys, existing files or the static
 * AD_tools2 flags are set before or between these steps.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class RuleTests : GameTest
{
	[Fact]
	public void AnItemWithoutItsArtIsLoggedAndNotPutOn()
	{
		this.Play(1);
		// The arguments 1, 2, 7 ask for an item the test expects to have no art, so an error is
		// logged and the holder keeps its "prazno" sprite.
		Part<MakeUpTeksture>("Scena2/Character2").MakeUp(1, 2, 7, false);
		Assert.Contains("ERROR Greska: Menjanje odece.", this.Log);
		Assert.Equal("prazno", SpriteOf("Scena2/Character2/glava_pivot/glava/oci_holder"));
	}

	[Fact]
	public void OnlyItemsWhoseKeyIsInTheLockedListAskForAVideoOrShowALock()
	{
		this.Play(1);
		this.Run("press ClickElement5");
		Assert.Equal("Character2 Rukavice 5", SpriteOf("Scena2/Character2/telo_pivot/rukavice_holder"));
		// With videoSpreman set, pressing element 5 goes to the ad message instead of putting the
		// item on, so the gloves sprite stays at element 1.
		AD_tools2.videoSpreman = true;
		this.Run("press ClickElement1", "press ClickElement5");
		Assert.Equal("Character2 Rukavice 1", SpriteOf("Scena2/Character2/telo_pivot/rukavice_holder"));
		Assert.Contains("Prikazi reklamu za dugmeElem5", this.Log);
		// The key is matched as a part of the list: "10elem2_m" is only inside "110elem2_m".
		ButtonManager.komadOdece = 0;
		Obj("ButtonManager").GetComponent<ButtonManager>().ButtonClickEvent("elem2_m", true);
		Assert.Contains("Prikazi reklamu za elem2_m", this.Log);
		this.Run("click btnMakeUp", "wait 1");
		// After the make-up panel opens, only Katanac2 is expected to show a lock.
		Assert.Equal(new[] { false, true, false, false, false, false }, Enumerable.Range(1, 6).Select(i => Active("Canvas/Panel/Elementi/Katanci/Katanac" + i)));
	}

	[Fact]
	public void AnUnknownLanguageFallsBackToEnglish()
	{
		// "local_xx" is not a language the game knows, so texts are expected in English.
		PlayerPrefs.SetString("jezik", "local_xx");
		this.Play(1);
		Assert.Equal("Take a photo", Part<TextMesh>("Lokalizacija/Tekst0").text);
		Assert.Equal("Your photo is ready", Part<TextMesh>("Lokalizacija/Tekst4").text);
	}

	[Fact]
	public void ThePhotosNumberSkipsFilesThatExist()
	{
		string photos = Path.Combine(this.folder, "Fairy Salon Games for Girls");
		Directory.CreateDirectory(photos);
		// Photo01 and Photo02 already exist, so saving must write Photo03 and store 3 under
		// "brojka".
		File.WriteAllText(Path.Combine(photos, "Photo01.png"), string.Empty);
		File.WriteAllText(Path.Combine(photos, "Photo02.png"), string.Empty);
		this.Play(1);
		this.Run("click btnSave", "wait 2.5");
		Assert.True(File.Exists(Path.Combine(photos, "Photo03.png")));
		Assert.Equal(3, PlayerPrefs.GetInt("brojka"));
	}

	[Fact]
	public void AClickCountsOnlyWhenPressAndReleaseHitTheSameButtonAndNoAdIsOnScreen()
	{
		this.Play(1);
		this.Run("click btnSave", "wait 2.5");
		// The press lands on btnWallpaper and the release on btnSaveToGallery, so neither action
		// runs: no wallpaper file and no Gallery folder.
		Input.SetTouches(new Touch(TouchPhase.Began, Camera.main.WorldToScreenPoint(Obj("btnWallpaper").transform.position)));
		this.player.Frames(1);
		Input.SetTouches(new Touch(TouchPhase.Ended, Camera.main.WorldToScreenPoint(Obj("btnSaveToGallery").transform.position)));
		this.player.Frames(2);
		Assert.False(File.Exists(Path.Combine(this.folder, "wallpaper.png")));
		Assert.False(Directory.Exists(Path.Combine(this.folder, "Gallery")));
		// While reklamaUToku is true, button clicks are expected to do nothing, so ZadnjiEkran
		// stays active and the animator gets no trigger.
		AD_tools2.reklamaUToku = true;
		this.Run("click btnWallpaper", "click btnRestartZE", "click btnMenu");
		Assert.False(File.Exists(Path.Combine(this.folder, "wallpaper.png")));
		Assert.True(Active("ZadnjiEkran"));
		Assert.Null(Part<Animator>("MainScena/Buttons/btnDesno/ostliHolder").trigger);
		this.Home();
		// The flag is still set here, so Escape must not open QuitDialog.
		this.Run("key Escape");
		Assert.False(Active("QuitDialog"));
	}
}
