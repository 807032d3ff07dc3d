/*
 * Drives the play scene, entered through GameTest.Play with a character number. It checks
 * dress-up, make-up, item locks and purchases, backgrounds, shuffle, voice, touch gestures,
 * photos, menus, the wing animation and pause. Play(1) shows Scena2 with Character2 and Play(2)
 * shows Scena3, so paths and sprite names carry that offset. Unlocks are checked across Restart to
 * see what the data folder keeps. Checks on random results use ranges of sprite names instead of
 * exact ones.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayTests : GameTest
{
	private const string body = "Scena2/Character2/telo_pivot/";

	private const string lock_ = "Canvas/Panel/Elementi/Katanci/Katanac";

	/// <summary>
	/// Photo(1) gives the path ending in "Fairy Salon Games for Girls/Photo01.png" under the test's
	/// data folder.
	/// </summary>
	private string Photo(int number)
	{
		return Path.Combine(this.folder, "Fairy Salon Games for Girls", "Photo0" + number + ".png");
	}

	private static bool[] Locks()
	{
		// Entry i of the result tells whether lock object i + 1 is active, so index 4 is Katanac5.
		return Enumerable.Range(1, 6).Select(i => Active(lock_ + i)).ToArray();
	}

	[Fact]
	public void DressUpShowsACategorysIconsAndPutsAnItemOnAndOff()
	{
		this.Play(1);
		// ClickButton1 fills the element buttons with that category's icons and marks the category
		// button "aktivno".
		this.Run("press ClickButton1");
		Assert.Equal("Character1 Ukrasi za kosu ikona 3", Part<Image>("Canvas/Panel/Elementi/Button3/Image3").sprite.name);
		Assert.Equal("aktivno", Part<Image>("Canvas/Panel/Scroll View/ContentPanel/Button1").sprite.name);
		// A first press puts item 2 on its holder and hides the default layer. A second press
		// empties the holder to "prazno" and shows the default again.
		this.Run("press ClickElement2");
		Assert.Equal("Character2 Haljine 2", SpriteOf(body + "haljine_holder"));
		Assert.False(Part<SpriteRenderer>(body + "haljine_holder_def").enabled);
		Assert.Equal("aktivno", Part<Image>("Canvas/Panel/Elementi/Button2").sprite.name);
		this.Run("press ClickElement2");
		Assert.Equal("prazno", SpriteOf(body + "haljine_holder"));
		Assert.True(Part<SpriteRenderer>(body + "haljine_holder_def").enabled);
		Assert.Equal("normalno", Part<Image>("Canvas/Panel/Elementi/Button2").sprite.name);
		Assert.DoesNotContain("ERROR", this.Log);
	}

	[Fact]
	public void MakeUpGlidesToTheFaceAndSwapsTheDefaultHairAndMouth()
	{
		this.Play(2);
		string face = "Scena3/Character3/glava_pivot/glava/";
		// After one second the scene has glided to makeUpPos and makeUpZoom, and the button swaps
		// to dress-up.
		this.Run("click btnMakeUp", "press ClickButton4", "wait 1");
		Assert.Equal(ButtonManager.makeUpPos, Obj("Scena3").transform.position);
		Assert.Equal(ButtonManager.makeUpZoom, Obj("Scena3").transform.localScale);
		Assert.True(Active("MainScena/Buttons/btnDressUp"));
		// The hair item hides kosa_def, and taking the item off shows it again.
		this.Run("press ClickElement1");
		Assert.Equal("Character3 Kosa 1", SpriteOf(face + "kosa_holder"));
		Assert.False(Part<SpriteRenderer>(face + "kosa_def").enabled);
		this.Run("press ClickElement1");
		Assert.True(Part<SpriteRenderer>(face + "kosa_def").enabled);
		// Lips from category 12 hide the mouth sprite that the default face uses.
		this.Run("press ClickButton12", "press ClickElement1");
		Assert.Equal("Character3 Usne 1", SpriteOf(face + "usne_holder"));
		Assert.False(Part<SpriteRenderer>(face + "usta/usta_pricanje/usta").enabled);
		this.Run("click btnDressUp", "wait 1");
		Assert.Equal(ButtonManager.dressUpPos, Obj("Scena3").transform.position);
	}

	[Fact]
	public void LockedItemsShowLocksAskForAVideoAndStayUnlockedForThatCharacterOnly()
	{
		// Only the fifth item is locked for this character.
		this.Play(1);
		Assert.Equal(new[] { false, false, false, false, true, false }, Locks());
		// With a video marked ready, pressing the locked item only logs the ad request and puts
		// nothing on. Calling NastaviKlik completes the click and removes the lock.
		AD_tools2.videoSpreman = true;
		this.Run("press ClickElement5");
		Assert.Contains("Prikazi reklamu za dugmeElem5", this.Log);
		Assert.Null(SpriteOf(body + "rukavice_holder"));
		Obj("ButtonManager").GetComponent<ButtonManager>().NastaviKlik();
		Assert.Equal("Character2 Rukavice 5", SpriteOf(body + "rukavice_holder"));
		Assert.False(Active(lock_ + "5"));
		// Restart leaves ShopItemsScript.tabel as it was. Reading 0 for character 2 therefore
		// shows that the play scene reloads it from stored data for each character, rather than
		// keeping the earlier value.
		this.Restart();
		this.Play(1);
		Assert.Equal(1, ShopItemsScript.tabel[3, 4]);
		Assert.False(Active(lock_ + "5"));
		this.Restart();
		this.Play(2);
		Assert.Equal(0, ShopItemsScript.tabel[3, 4]);
		Assert.True(Active(lock_ + "5"));
	}

	[Fact]
	public void PaidItemsStayLockedUntilTheirPurchaseIsRecorded()
	{
		this.Play(1);
		// Category 2 shows KatanacKupi. Element 6 only logs its purchase request until BuyItem(1)
		// records the purchase.
		this.Run("press ClickButton2");
		Assert.True(Active("Canvas/Panel/Elementi/KatanacKupi"));
		this.Run("press ClickElement6");
		Assert.Contains("Kupi item0", this.Log);
		Assert.Null(SpriteOf(body + "majice_holder"));
		Obj("BuyItemsScript").GetComponent<BuyItems>().BuyItem(1);
		Assert.False(Active("Canvas/Panel/Elementi/KatanacKupi"));
		this.Run("press ClickElement6");
		Assert.Equal("Character2 Majice 6", SpriteOf(body + "majice_holder"));
	}

	[Fact]
	public void BackgroundsComeFromBackgroundModeAndTheMenusCycleWithTheMusicSetting()
	{
		// Stores 1 under "zvuk", which the other tests show means music on.
		PlayerPrefs.SetInt("zvuk", 1);
		this.Play(1);
		Assert.Equal("Pozadina 1", SpriteOf("MainScena/Background"));
		this.Run("press ClickChangeBackground");
		Assert.Equal("Pozadina ikona 6", Part<Image>("Canvas/Panel/Elementi/Button6/Image6").sprite.name);
		// In background mode none of the six locks is shown.
		Assert.DoesNotContain(true, Locks());
		this.Run("press ClickElement4");
		Assert.Equal("Pozadina 4", SpriteOf("MainScena/Background"));
		// With the menu closed, btnPozadina leaves the picked background alone. Once btnMenu has
		// opened it, clicks step the background to Pozadina 2 and then 3 here.
		this.Run("click btnPozadina");
		Assert.Equal("Pozadina 4", SpriteOf("MainScena/Background"));
		this.Run("click btnMenu", "click btnPozadina");
		Assert.Equal("Pozadina 2", SpriteOf("MainScena/Background"));
		Assert.True(Part<AudioSource>("MainScena/Poz1").enabled);
		// Turning music off with btnMusicON disables the Poz1 source on the next background
		// change.
		this.Run("click btnSettings", "click btnMusicON", "click btnPozadina");
		Assert.Equal("Pozadina 3", SpriteOf("MainScena/Background"));
		Assert.False(Part<AudioSource>("MainScena/Poz1").enabled);
	}

	[Fact]
	public void ShuffleDressesTheCharacterAndPicksABackground()
	{
		this.Play(1);
		// Shuffle is random, so each item only has to be one of items 1 to 5 and the background
		// one of 1 to 6.
		this.Run("click btnShuffle", "wait 2");
		Assert.True(Part<ParticleSystem>("Efekti").isPlaying);
		Assert.Matches("^Character2 Haljine [1-5]$", SpriteOf(body + "haljine_holder"));
		Assert.Matches("^Character2 Dodaci [1-5]$", SpriteOf(body + "dodaci_holder"));
		Assert.Matches("^Character2 Ogrlice [1-5]$", SpriteOf("Scena2/Character2/glava_pivot/glava/ogrlice_holder"));
		Assert.Matches("^Pozadina [1-6]$", SpriteOf("MainScena/Background"));
	}

	[Fact]
	public void ClickingTheCharacterPlaysItsVoiceOnlyWithSoundOn()
	{
		// Stores 1 under "sound", so sound starts on.
		PlayerPrefs.SetInt("sound", 1);
		this.Play(1);
		this.Run("click Character2", "click btnSettings");
		Assert.True(Part<AudioSource>("Scena2/Character2").isPlaying);
		Assert.True(Part<AudioSource>("Voice/Klik").isPlaying);
		this.Run("click btnSoundON");
		// The sources are stopped by hand so that the next check sees only what the second clicks
		// start. With sound off they stay silent.
		Part<AudioSource>("Scena2/Character2").Stop();
		Part<AudioSource>("Voice/Klik").Stop();
		this.Run("click Character2", "click btnMenu");
		Assert.False(Part<AudioSource>("Scena2/Character2").isPlaying);
		Assert.False(Part<AudioSource>("Voice/Klik").isPlaying);
	}

	[Fact]
	public void FingersMoveZoomAndTurnTheCharacter()
	{
		// On the stub camera one pixel is 2·5·(720/1280)/720 = 10/1280 = 0.0078125 world units on
		// both axes. A drag of 100 and -50 pixels therefore spans 0.78125 and -0.390625 units.
		this.Play(1);
		this.Run("drag Scena2 100 -50");
		Vector3 moved = Obj("Scena2").transform.position;
		Assert.Equal(2.1875f, moved.x, 3);
		Assert.Equal(0.90625f, moved.y, 3);
		// The pinch doubles the scale and turns the character 45° about z while its x position
		// stays put.
		this.Run("pinch Scena2 2 45");
		Assert.Equal(2f, Obj("Scena2").transform.localScale.x, 3);
		Assert.Equal(45f, Obj("Scena2").transform.rotation.eulerAngles.z, 1);
		Assert.Equal(moved.x, Obj("Scena2").transform.position.x, 3);
		// Two fingers land 60 pixels either side of the collider's middle. In the next frame only
		// one remains, which must log no error.
		Vector3 middle = Camera.main.WorldToScreenPoint(Part<BoxCollider>("Scena2").worldCenter);
		Vector2 first = new Vector2(middle.x - 60f, middle.y);
		Input.SetTouches(new Touch(TouchPhase.Began, first), new Touch(TouchPhase.Began, new Vector2(middle.x + 60f, middle.y)));
		this.player.Frames(1);
		Input.SetTouches(new Touch(TouchPhase.Stationary, first));
		this.player.Frames(1);
		Assert.DoesNotContain("ERROR", this.Log);
	}

	[Fact]
	public void APhotoIsSavedFramedSharedAndCopiedThenRestartAndHomeGoBack()
	{
		this.Play(1);
		// After 2.5 s the photo exists and the final screen shows it in a frame. 1440 is twice the
		// stub screen width of 720.
		this.Run("click btnSave", "wait 2.5");
		Assert.True(File.Exists(this.Photo(1)));
		Assert.Equal(1440, Part<Renderer>("ZadnjiEkran/Dialog").material.mainTexture.width);
		Assert.True(Active("ZadnjiEkran/Ram"));
		Assert.True(Active("ZadnjiEkran/BtnHolder"));
		Assert.False(Active("Scena2"));
		// Gallery and wallpaper copies go to files under the data folder. Facebook sharing only
		// logs that it is unavailable.
		this.Run("click btnSaveToGallery", "click btnWallpaper", "click btnShareFBZE");
		Assert.True(File.Exists(Path.Combine(this.folder, "Gallery", "Photo01.png")));
		Assert.True(File.Exists(Path.Combine(this.folder, "wallpaper.png")));
		Assert.Contains("Facebook sharing is not available here (photo of ", this.Log);
		// Restart returns the character to the dress-up framing. A second save makes Photo02, so
		// the number counts up.
		this.Run("click btnRestartZE");
		Assert.False(Active("ZadnjiEkran"));
		Assert.True(Active("Scena2"));
		Assert.Equal(ButtonManager.dressUpPos, Obj("Scena2").transform.position);
		this.Run("click btnSave", "wait 2.5", "click btnHomeZE");
		Assert.True(File.Exists(this.Photo(2)));
		Assert.False(Active("ZadnjiEkran"));
		Assert.Equal(new Vector3(0f, -25f, -3f), Obj("MainScena/Buttons").transform.localPosition);
		Assert.DoesNotContain("ERROR", this.Log);
	}

	[Fact]
	public void TheMenusOpenAndHomeAndTheBackKeyReturnToTheHomeScreen()
	{
		this.Play(1);
		// btnMenu fires "show" on the side holder and btnSettings fires "dole" on the music
		// button.
		this.Run("click btnMenu");
		Assert.Equal("show", Part<Animator>("MainScena/Buttons/btnDesno/ostliHolder").trigger);
		this.Run("click btnSettings");
		Assert.Equal("dole", Part<Animator>("MainScena/Buttons/DugmiciDesno/btnMusic").trigger);
		// While the About dialog is open its button's collider is off. Both Escape and
		// btnCloseAbout close the dialog again.
		this.Run("click btnAbout", "wait 0.4");
		Assert.True(Active("AboutDialog"));
		Assert.False(Part<BoxCollider>("MainScena/Buttons/DugmiciDesno/btnAbout").enabled);
		this.Run("key Escape", "wait 0.4");
		Assert.False(Active("AboutDialog"));
		Assert.True(Part<BoxCollider>("MainScena/Buttons/DugmiciDesno/btnAbout").enabled);
		this.Run("click btnAbout", "wait 0.4", "click btnCloseAbout", "wait 0.4", "click btnMusicOFF");
		Assert.False(Active("AboutDialog"));
		Assert.True(Active("BackMusic"));
		// btnMoreGames opens the link GlavnaBiranje keeps, and Engine records it.
		this.Run("click btnMoreGames");
		Assert.Equal(GlavnaBiranje.linkMoreGames, Engine.openedUrl);
		this.Run("click btnKamera");
		Assert.True(Active("MenuChoose"));
		this.Run("key Escape");
		Assert.False(Active("MenuChoose"));
		// btnHome and, in a fresh play scene, Escape each lead to ScenaMain within 3.5 s.
		this.Run("click btnHome", "wait 3.5");
		Assert.Equal("ScenaMain", Application.loadedLevelName);
		this.Play(1);
		this.Run("key Escape", "wait 3.5");
		Assert.Equal("ScenaMain", Application.loadedLevelName);
	}

	[Fact]
	public void WingsCycleThroughTheirFrames()
	{
		this.Play(1);
		List<string> frames = new List<string>();
		// Thirty-six frames are stepped one at a time, and only changes of sprite are kept.
		for (int i = 0; i < 36; i++)
		{
			this.player.Frames(1);
			string frame = SpriteOf("Scena2/Character2/krila");
			if (frames.Count == 0 || frames[frames.Count - 1] != frame)
			{
				frames.Add(frame);
			}
		}
		// The last character of each sprite name is the frame number. The wings must rise to 3 and
		// fall back twice within those frames.
		Assert.Contains("1 2 3 2 1 2 3 2", string.Join(" ", frames.Select(frame => frame.Substring(frame.Length - 1))));
		Assert.StartsWith("Aria krila", frames[0]);
	}

	[Fact]
	public void PauseStopsTimeAndSoundAndResumeBringsThemBack()
	{
		this.Play(1);
		this.Run("pause");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(0f, AudioListener.volume);
		// The default of 1 makes sure the 0 was stored by the pause itself.
		Assert.Equal(0, PlayerPrefs.GetInt("cbLogicPU", 1));
		string frame = SpriteOf("Scena2/Character2/krila");
		// A second of waiting changes no wing frame while time is stopped. Within 0.2 s of
		// resuming the frame moves on.
		this.Run("wait 1");
		Assert.Equal(frame, SpriteOf("Scena2/Character2/krila"));
		this.Run("resume", "wait 0.2");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1f, AudioListener.volume);
		Assert.NotEqual(frame, SpriteOf("Scena2/Character2/krila"));
	}
}
