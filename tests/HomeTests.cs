/*
 * Drives the splash and home scenes through the Player's text commands (press, click, wait,
 * scroll, key). It then checks what the scripts leave behind: object activity, component state,
 * PlayerPrefs, the caught log, and the URL and quit flag that Engine records. Each test starts
 * from GameTest's fresh state. Tests that call Restart and then Home again check what a new run on
 * the same data folder keeps. The holder constant is the path prefix of the carousel's character
 * buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HomeTests : GameTest
{
	private const string holder = "Characters/Holder/ScrollRect/Holder/";

	[Fact]
	public void SplashCountsTheLaunchKeepsTheLanguageAndOpensTheHomeScreen()
	{
		// The language is pressed before the splash ends, so the stored "jezik" value shows that
		// the splash keeps that choice. On a fresh data folder, brUlaza counts this first launch
		// as 1.
		Engine.LoadScene("Splash");
		this.Run("press Lokalizacija local_ar", "wait 1.9");
		Assert.Equal("Splash", Application.loadedLevelName);
		// At 1.9 s the splash is still loaded and by 2.1 s ScenaMain is, so the scene switch falls
		// between the two waits.
		this.Run("wait 0.2");
		Assert.Equal("ScenaMain", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("brUlaza"));
		Assert.Equal("local_ar", PlayerPrefs.GetString("jezik"));
	}

	[Fact]
	public void HomeTextsComeFromTheLanguageFileAndArabicReversesTheSceneTexts()
	{
		// With no "jezik" stored, the home texts come out in English.
		this.Home();
		Assert.Equal("Unlock all", Part<TextMesh>("LokalizacijaHome/Tekst1").text);
		Assert.Equal("Do you really want to quit?", Part<Text>("QuitDialog/Text").text);
		Assert.Equal("Rate us", Part<Text>("RateDialog/Text").text);
		Assert.Equal("Unlock the first fairy", Part<Text>("ShopDialog/Text1").text);
		PlayerPrefs.SetString("jezik", "local_ar");
		// After "jezik" is set to local_ar and the scene is loaded again, TextMesh texts come out
		// reversed character by character ("Unlock all" gives "lla kcolnU"). The UI Text under
		// UnlockAll stays in reading order.
		this.Home();
		Assert.Equal("lla kcolnU", Part<TextMesh>("LokalizacijaHome/Tekst1").text);
		Assert.Equal("yriaf ruoy esoohC", Part<TextMesh>("LokalizacijaHome/Tekst9").text);
		Assert.Equal("Unlock all", Part<Text>("UnlockAll/Text").text);
	}

	[Fact]
	public void CarouselSlidesInThenSnapsToACharacterWithItsDotAndVoice()
	{
		Engine.LoadScene("ScenaMain");
		// Half a second in, the carousel is still sliding. Its value lies strictly inside the
		// range and the raycaster is off, so touches cannot reach it. By 1.6 s it rests at 0 with
		// the first dot and voice on.
		this.Run("wait 0.5");
		Scrollbar scroll = Part<Scrollbar>("Characters/Holder/ScrollRect/Scrollbar");
		Assert.InRange(scroll.value, 0.1f, 0.9f);
		Assert.False(Part<GraphicRaycaster>("Characters").enabled);
		this.Run("wait 1.1");
		Assert.Equal(0f, scroll.value);
		Assert.True(Part<GraphicRaycaster>("Characters").enabled);
		Assert.True(Active("Characters/Holder/Kruzic1"));
		Assert.True(Part<AudioSource>(holder + "Button1").isPlaying);
		// A scroll left at 0.45 snaps to 0.5 within half a second. The second dot and voice take
		// over from the first.
		this.Run("scroll Characters/Holder/ScrollRect/Scrollbar 0.45", "wait 0.5");
		Assert.Equal(0.5f, scroll.value);
		Assert.True(Active("Characters/Holder/Kruzic2"));
		Assert.False(Active("Characters/Holder/Kruzic1"));
		Assert.True(Part<AudioSource>(holder + "Button2").isPlaying);
		Assert.False(Part<AudioSource>(holder + "Button1").isPlaying);
		// The button of the third character jumps the scrollbar straight to 1.
		this.Run("press BtnK3");
		Assert.Equal(1f, scroll.value);
		Assert.True(Active("Characters/Holder/Kruzic3"));
		Assert.True(Part<AudioSource>(holder + "Button3").isPlaying);
	}

	[Fact]
	public void MusicAndSoundTogglesAreKeptBetweenRunsAndScenes()
	{
		this.Home();
		Assert.True(Active("homeSound"));
		// Clicking an ON button turns that setting off. The off state survives Restart, and with
		// sound off the carousel voices play at volume 0.
		this.Run("click btnMusicON", "click btnSoundON");
		Assert.False(Active("homeSound"));
		Assert.True(Active("Canvas/Buttons/DugmiciDesno/btnMusic/btnMusicOFF"));
		this.Restart();
		this.Home();
		Assert.False(Active("homeSound"));
		Assert.True(Active("Canvas/Buttons/DugmiciDesno/btnSound/btnSoundOFF"));
		Assert.Equal(0f, Part<AudioSource>(holder + "Button1").volume);
		this.Play(1);
		Assert.False(Active("BackMusic"));
		Assert.True(Active("MainScena/Buttons/DugmiciDesno/btnSound/btnSoundOFF"));
		// In the play scene the OFF buttons turn music and sound back on. This stores 1 under both
		// "zvuk" and "sound".
		this.Run("click btnMusicOFF", "click btnSoundOFF");
		Assert.True(Active("BackMusic"));
		Assert.Equal(1, PlayerPrefs.GetInt("zvuk"));
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
	}

	[Fact]
	public void HomeDialogsOpenAndTheBackKeyClosesThem()
	{
		// With a stored launch count of 3, the rate dialog is up 3 s after the home screen
		// settles.
		PlayerPrefs.SetInt("brUlaza", 3);
		this.Home();
		this.Run("wait 3");
		Assert.True(Active("RateDialog"));
		this.Run("press btnRateUs");
		Assert.Equal(GlavnaBiranje.linkRateUs, Engine.openedUrl);
		Assert.False(Active("RateDialog"));
		this.Run("click btnSettings");
		Assert.Equal("dole", Part<Animator>("Canvas/Buttons/DugmiciDesno/btnSound").trigger);
		Assert.True(Part<AudioSource>("Sound/Klik").isPlaying);
		this.Run("click btnAbout", "press btnSite");
		Assert.Equal(GlavnaBiranje.linkSite, Engine.openedUrl);
		// While the About dialog is open, the shop button's collider is off so it cannot be
		// clicked. Escape closes the dialog and turns it back on.
		Assert.False(Part<BoxCollider>("Canvas/Buttons/btnShop").enabled);
		this.Run("key Escape", "wait 0.5");
		Assert.False(Active("AboutDialog"));
		Assert.True(Part<BoxCollider>("Canvas/Buttons/btnShop").enabled);
		this.Run("click btnShop");
		Assert.True(Active("ShopDialog"));
		// The first Escape closes the shop. The second, with no dialog left open, brings up the
		// quit dialog and turns the carousel's raycaster off.
		this.Run("key Escape", "key Escape");
		Assert.False(Active("ShopDialog"));
		Assert.True(Active("QuitDialog"));
		Assert.False(Part<GraphicRaycaster>("Characters").enabled);
		this.Run("press QuitGame");
		Assert.True(Engine.quitting);
		Assert.DoesNotContain("ERROR", this.Log);
	}

	[Fact]
	public void ALockedCharacterAsksForItsPurchaseAndOpensOnlyOnceBought()
	{
		this.Home();
		// Waiting 3.5 s would be enough for a scene change, so staying on ScenaMain shows the
		// locked character only asks for its purchase.
		this.Run("press Character4Click", "wait 3.5");
		Assert.Contains("BuyCharacter4", this.Log);
		Assert.Equal("ScenaMain", Application.loadedLevelName);
		Assert.True(Active(holder + "Button4/Katanac"));
		// Kupljen3 is what removes Button4's Katanac here. The lock stays gone after Restart, so
		// the purchase is stored.
		Obj("GlavnaBiranje").GetComponent<GlavnaBiranje>().Kupljen3();
		Assert.False(Active(holder + "Button4/Katanac"));
		this.Restart();
		this.Home();
		Assert.False(Active(holder + "Button4/Katanac"));
		this.Run("press Character4Click", "wait 3.5");
		Assert.Equal("ScenaPlay", Application.loadedLevelName);
		Assert.True(Active("Scena4"));
		// Overwriting Otkljucan4 brings the lock back, so that key decides it. OtkljucajSve then
		// opens the character again.
		PlayerPrefs.SetString("Otkljucan4", "");
		this.Home();
		Assert.True(Active(holder + "Button4/Katanac"));
		Obj("GlavnaBiranje").GetComponent<GlavnaBiranje>().OtkljucajSve();
		this.Run("press Character4Click", "wait 3.5");
		Assert.Equal("ScenaPlay", Application.loadedLevelName);
		Assert.True(Active("Scena4"));
	}

	[Fact]
	public void TheFreeCharacterOpensThePlaySceneFramedForDressUp()
	{
		Engine.LoadScene("Splash");
		// A wait of 3.7 s covers the splash, which has ended by 2.1 s in the first test, plus the
		// home screen's 1.6 s intro.
		this.Run("wait 3.7", "press Character2Click", "wait 3.5");
		Assert.Equal("ScenaPlay", Application.loadedLevelName);
		Assert.True(Active("Scena2"));
		Assert.False(Active("Scena1"));
		// The free character lands at the dress-up framing. Only the make-up button of the pair is
		// shown.
		Assert.Equal(ButtonManager.dressUpPos, Obj("Scena2").transform.position);
		Assert.True(Active("MainScena/Buttons/btnMakeUp"));
		Assert.False(Active("MainScena/Buttons/btnDressUp"));
	}
}
