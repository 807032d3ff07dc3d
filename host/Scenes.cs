/*
 * Builds each scene's objects in code and hands them to the game scripts: Register maps scene
 * names to builder methods, and each builder starts with Kit.Begin, which empties Kit.buttons and
 * makes the camera. Builders create objects under the names and paths that Player looks up, set
 * the scripts' fields to those objects and their components, and register Kit.Button keys that
 * call the scripts' handlers. The press command then reaches a handler by its key, and click and
 * drag reach a collider by its name. Character builds each of the four play-scene characters from
 * the two holder-name arrays and sprites shared among all four.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The builders of the four scenes: the objects that the scripts find by path or hold in fields, with the parts
/// that they read, and the UI buttons that call their handlers. Loading is built as the splash is.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Each name gets "_holder" appended and becomes a SpriteRenderer under telo_pivot; the order
	/// here is the index in MenjajTeksturu.deloviHolder.
	/// </summary>
	private static readonly string[] dressUpHolders = { "haljine", "majice", "suknje", "rukavice", "cipele", "narukvice", "dodaci" };

	/// <summary>
	/// The same for make-up, under glava; the order is the index in MakeUpTeksture.deloviHolder.
	/// </summary>
	private static readonly string[] makeUpHolders = { "ukrasi_za_kosu", "kosa", "oci", "trepavice", "usne", "face_paint", "ogrlice" };

	public static void Register()
	{
		Engine.RegisterScene("Splash", Splash);
		// Loading shares the Splash builder, so both scenes have the same objects and buttons.
		Engine.RegisterScene("Loading", Splash);
		Engine.RegisterScene("ScenaMain", ScenaMain);
		Engine.RegisterScene("ScenaPlay", ScenaPlay);
	}

	public static void Splash()
	{
		Kit.Begin(5f);
		GameObject root = Kit.Obj("Splash");
		// global:: is needed because inside this class the name Splash means the builder method,
		// not the script type.
		global::Splash splash = root.AddComponent<global::Splash>();
		// The key holds a space, which works because Run passes the whole rest of the line to
		// press.
		Kit.Button("Lokalizacija local_en", Kit.Obj("local_en", root), () => splash.Lokalizacija("local_en"));
		Kit.Button("Lokalizacija local_ar", Kit.Obj("local_ar", root), () => splash.Lokalizacija("local_ar"));
	}

	public static void ScenaMain()
	{
		Kit.Begin(5f);
		// A null parent makes Background a root object carrying just the SpriteRenderer.
		Kit.Part<SpriteRenderer>("Background", null);
		GlavnaBiranje glavna = Kit.Obj("GlavnaBiranje").AddComponent<GlavnaBiranje>();
		LokalizacijaHome lokalizacija = Kit.Obj("LokalizacijaHome").AddComponent<LokalizacijaHome>();
		// Tekst0 to Tekst9 fill Tekstovi in index order.
		lokalizacija.Tekstovi = Enumerable.Range(0, 10).Select(i => Kit.Part<TextMesh>("Tekst" + i, lokalizacija.gameObject)).ToArray();
		lokalizacija.takePhotoText = Kit.Part<Text>("TakePhoto", lokalizacija.gameObject);
		lokalizacija.dressUpText = Kit.Part<Text>("DressUp", lokalizacija.gameObject);
		lokalizacija.makeUpText = Kit.Part<Text>("MakeUp", lokalizacija.gameObject);

		// The carousel: a character button each, with its voice, and the dots under it.
		GameObject characters = Kit.Obj("Characters");
		// Every carousel button below is registered with this raycaster, so while it is disabled
		// Press reports those keys as not reachable.
		glavna.charactersCollider = characters.AddComponent<GraphicRaycaster>();
		GameObject characterHolder = Kit.Obj("Holder", characters);
		// Two objects are named "Holder" (Characters/Holder and
		// Characters/Holder/ScrollRect/Holder); a lookup by the bare name gives the outer one.
		GameObject scrollRect = Kit.Obj("ScrollRect", characterHolder);
		Scrollbar scroll = Kit.Obj("Scrollbar", scrollRect, 0f, -3.5f).AddComponent<Scrollbar>();
		// Any change of value calls OnSliderChange; the value itself is not passed on.
		scroll.onValueChanged = value => glavna.OnSliderChange();
		GameObject holder = Kit.Obj("Holder", scrollRect);
		// clicks[i] belongs to Button(i + 1), so the character keys run from Character1Click to
		// Character4Click.
		Action[] clicks = { glavna.Character1Click, glavna.Character2Click, glavna.Character3Click, glavna.Character4Click };
		GameObject[] characterButtons = new GameObject[4];
		AudioSource[] voices = new AudioSource[4];
		for (int i = 0; i < 4; i++)
		{
			// Buttons sit at x = -1.5, -0.5, 0.5 and 1.5.
			characterButtons[i] = Kit.Obj("Button" + (i + 1), holder, -1.5f + i, 0f);
			voices[i] = Kit.Audio(characterButtons[i], "prica" + (i + 1), 3f);
			characterButtons[i].AddComponent<Animator>();
			// The images are siblings of the buttons under the inner Holder, not their children.
			Kit.Part<Image>("Image" + (i + 1), holder);
			Kit.Button("Character" + (i + 1) + "Click", characterButtons[i], clicks[i], glavna.charactersCollider);
		}
		glavna.prica1 = voices[0];
		glavna.prica2 = voices[1];
		glavna.prica3 = voices[2];
		glavna.prica4 = voices[3];
		// The lock icons of the paid characters: unlocked[0] is the third, unlocked[1] the first, unlocked[2] the fourth.
		glavna.katanci = new[] { 2, 0, 3 }.Select(i => Kit.Obj("Katanac", characterButtons[i])).ToArray();
		// Kruzic1 to Kruzic3 start inactive.
		glavna.kruzici = Enumerable.Range(1, 3).Select(i => Kit.Obj("Kruzic" + i, characterHolder, active: false)).ToArray();
		// The BtnK handlers receive the carousel's scrollbar.
		Kit.Button("BtnK1", Kit.Obj("BtnK1", characterHolder), () => glavna.BtnK1(scroll), glavna.charactersCollider);
		Kit.Button("BtnK2", Kit.Obj("BtnK2", characterHolder), () => glavna.BtnK2(scroll), glavna.charactersCollider);
		Kit.Button("BtnK3", Kit.Obj("BtnK3", characterHolder), () => glavna.BtnK3(scroll), glavna.charactersCollider);

		// The buttons in the world, with the settings that drop down on the right.
		GameObject buttons = Kit.Obj("Buttons", Kit.Obj("Canvas"));
		glavna.allButtons = buttons;
		// These names contain "btn", so Kit.Collider also gives each one the DugmeAnim clip.
		Kit.Collider("btnSettings", buttons, 2.2f, 4.3f, 0f, 0.8f, 0.8f);
		Kit.Collider("btnShop", buttons, -2.2f, 4.3f, 0f, 0.8f, 0.8f);
		Kit.Collider("btnSoundSettings", buttons, -2.2f, 3.3f, 0f, 0.8f, 0.8f);
		GameObject desno = Kit.Obj("DugmiciDesno", buttons);
		// btnMusic itself has no collider; its ON and OFF boxes are both at its local origin, so
		// they overlap on screen.
		GameObject music = Kit.Animated("btnMusic", desno, 2.2f, 3.3f);
		glavna.musicON = Kit.Collider("btnMusicON", music, 0f, 0f, 0f, 0.8f, 0.8f);
		glavna.musicOFF = Kit.Collider("btnMusicOFF", music, 0f, 0f, 0f, 0.8f, 0.8f);
		GameObject sound = Kit.Animated("btnSound", desno, 2.2f, 2.3f);
		glavna.soundON = Kit.Collider("btnSoundON", sound, 0f, 0f, 0f, 0.8f, 0.8f);
		glavna.soundOFF = Kit.Collider("btnSoundOFF", sound, 0f, 0f, 0f, 0.8f, 0.8f);
		// The box is added by hand because Kit.Collider, seeing "btn" in the name, would add a
		// second Animation on top of the one from Animated.
		Kit.Animated("btnAbout", desno, 2.2f, 1.3f).AddComponent<BoxCollider>().size = new Vector3(0.8f, 0.8f, 0.2f);

		glavna.homeSound = Kit.Obj("homeSound");
		Kit.Audio(glavna.homeSound, "muzika", 60f);
		Sound soundHome = Kit.Obj("Sound").AddComponent<Sound>();
		soundHome.klik = Kit.Audio(Kit.Obj("Klik", soundHome.gameObject), "klik", 0.3f);
		// The same array that fills prica1 to prica4, not a copy.
		soundHome.predstavljanje = voices;
		glavna.soundHome = soundHome;
		glavna.buttonsFlurry = Kit.Obj("DugmiciKomunikacija").AddComponent<DugmiciKomunikacija>();
		BuyItems buyItems = Kit.Obj("BuyItemsScript").AddComponent<BuyItems>();
		buyItems.katanac = Kit.Obj("Katanac", buyItems.gameObject);

		glavna.unlockAllDugme = Kit.Obj("UnlockAll");
		lokalizacija.unlockAllMain = Kit.Part<Text>("Text", glavna.unlockAllDugme);
		// The first "btnBuyAll"; it has no canvas, so while UnlockAll is active Press picks it
		// over the shop's one at 565.
		Kit.Button("btnBuyAll", glavna.unlockAllDugme, glavna.btnBuyAll);
		Kit.Button("ShowShop", Kit.Obj("ShowShop"), glavna.ShowShop);

		// Dialogs start inactive, so their buttons are unreachable until a script activates them.
		glavna.quitDialog = Kit.Obj("QuitDialog", active: false);
		lokalizacija.quitText = Kit.Part<Text>("Text", glavna.quitDialog);
		Kit.Button("QuitGame", Kit.Obj("QuitGame", glavna.quitDialog), glavna.QuitGame);

		glavna.aboutDialog = Kit.Obj("AboutDialog", active: false);
		Kit.Button("btnSite", Kit.Obj("Site", glavna.aboutDialog), glavna.btnSite);
		Kit.Button("btnFacebook", Kit.Obj("Facebook", glavna.aboutDialog), glavna.btnFacebook);
		Kit.Button("btnGooglePlay", Kit.Obj("GooglePlay", glavna.aboutDialog), glavna.btnGooglePlay);

		glavna.shopDialog = Kit.Obj("ShopDialog", active: false);
		// Close and restore sit at z = -1 inside the shop dialog.
		Kit.Collider("btnCloseShop", glavna.shopDialog, 2.2f, -4.3f, -1f, 0.8f, 0.8f);
		Kit.Collider("btnRestore", glavna.shopDialog, -2.2f, -4.3f, -1f, 0.8f, 0.8f);
		lokalizacija.getAllText = Kit.Part<Text>("GetAll", glavna.shopDialog);
		lokalizacija.fullVersionText = Kit.Part<Text>("FullVersion", glavna.shopDialog);
		lokalizacija.shopText_1 = Kit.Part<Text>("Text1", glavna.shopDialog);
		lokalizacija.shopText_2 = Kit.Part<Text>("Text2", glavna.shopDialog);
		lokalizacija.shopText_3 = Kit.Part<Text>("Text3", glavna.shopDialog);
		lokalizacija.shopText_4 = Kit.Part<Text>("Text4", glavna.shopDialog);
		lokalizacija.shopUnlockAll = Kit.Part<Text>("UnlockAll", glavna.shopDialog);
		Kit.Button("btnBuyAll", Kit.Obj("BuyAll", glavna.shopDialog), glavna.btnBuyAll);
		Kit.Button("btnBuyCharacter2", Kit.Obj("BuyCharacter2", glavna.shopDialog), glavna.btnBuyCharacter2);
		Kit.Button("btnBuyCharacter3", Kit.Obj("BuyCharacter3", glavna.shopDialog), glavna.btnBuyCharacter3);
		Kit.Button("btnBuyCharacter4", Kit.Obj("BuyCharacter4", glavna.shopDialog), glavna.btnBuyCharacter4);

		glavna.rateDialog = Kit.Obj("RateDialog", active: false);
		lokalizacija.rateText = Kit.Part<Text>("Text", glavna.rateDialog);
		// The handler is called with true.
		Kit.Button("btnRateUs", Kit.Obj("RateUs", glavna.rateDialog), () => glavna.btnRateUs(true));

		glavna.moreGamesDialog = Kit.Obj("MoreGamesDialog", active: false);
		// One close button is added to each of the five dialogs.
		foreach (GameObject dialog in new[] { glavna.quitDialog, glavna.aboutDialog, glavna.shopDialog, glavna.rateDialog, glavna.moreGamesDialog })
		{
			// The key is the dialog's name with its first letter lowercased: "QuitDialog" becomes
			// "CloseDialogEvent quitDialog". Each iteration's lambda captures its own dialog.
			Kit.Button("CloseDialogEvent " + char.ToLowerInvariant(dialog.name[0]) + dialog.name.Substring(1), Kit.Obj("Close", dialog), () => glavna.CloseDialogEvent(dialog));
		}
	}

	public static void ScenaPlay()
	{
		// A larger orthographic size than the main scene; the camera object goes to
		// ButtonManager.mainCamera.
		GameObject camera = Kit.Begin(14f);
		// One set of three sprites is shared by ButtonManager and all four characters.
		Sprite activeSprite = new Sprite("aktivno");
		Sprite normalSprite = new Sprite("normalno");
		Sprite prazna = new Sprite("prazno");
		ButtonManager manager = Kit.Obj("ButtonManager").AddComponent<ButtonManager>();
		manager.mainCamera = camera;
		manager.imgActive = activeSprite;
		manager.imgNormal = normalSprite;
		Glavna glavna = Kit.Obj("GlavnaSkripta").AddComponent<Glavna>();
		Voice voice = Kit.Obj("Voice").AddComponent<Voice>();
		voice.klik = Kit.Audio(Kit.Obj("Klik", voice.gameObject), "klik", 0.3f);
		voice.postaviOdecu = Kit.Audio(Kit.Obj("PostaviOdecu", voice.gameObject), "postavi", 0.5f);
		voice.kamera = Kit.Audio(Kit.Obj("Kamera", voice.gameObject), "kamera", 0.5f);
		// Four empty slots that Character fills, one per character number.
		voice.price = new AudioSource[4];
		manager.voice = voice;
		manager.buttonKomunikacija = Kit.Obj("DugmiciKomunikacija");
		manager.buttonKomunikacija.AddComponent<DugmiciKomunikacija>();
		manager.komunikacija = Kit.Obj("Komunikacija");
		manager.komunikacija.AddComponent<Komunikacija>();
		Kit.Obj("Chartboost").AddComponent<AD_tools2>();
		manager.efekti = Kit.Part<ParticleSystem>("Efekti", null);

		// The play field: background, and the buttons in the world, from (0, -25, -3) where they sit on screen.
		GameObject mainScena = Kit.Obj("MainScena");
		PromeniPozadinu pozadine = Kit.Obj("PromeniPozadinu").AddComponent<PromeniPozadinu>();
		manager.menjajPozadinu = pozadine;
		pozadine.pozadinaSprite = Kit.Obj("Background", mainScena, 0f, 0f, 5f).AddComponent<SpriteRenderer>();
		// Poz1 to Poz6 start inactive, each with its own ten-second clip.
		GameObject[] poz = Enumerable.Range(1, 6).Select(i => Kit.Obj("Poz" + i, mainScena, active: false)).ToArray();
		for (int i = 0; i < 6; i++)
		{
			Kit.Audio(poz[i], "pozadina" + (i + 1), 10f);
		}
		pozadine.poz1 = poz[0];
		pozadine.poz2 = poz[1];
		pozadine.poz3 = poz[2];
		pozadine.poz4 = poz[3];
		pozadine.poz5 = poz[4];
		pozadine.poz6 = poz[5];
		// Children are placed relative to this offset: btnSettings at local y 37.5 ends at world y
		// 12.5, inside the size-14 view.
		GameObject buttons = Kit.Obj("Buttons", mainScena, 0f, -25f, -3f);
		manager.dugmiciSvi = buttons;
		Kit.Collider("btnSettings", buttons, -6.5f, 37.5f);
		GameObject desno = Kit.Obj("DugmiciDesno", buttons);
		GameObject music = Kit.Animated("btnMusic", desno, -6.5f, 35.5f);
		// The same collider is given to both ButtonManager and Glavna.
		manager.musicON = glavna.musicON = Kit.Collider("btnMusicON", music, 0f, 0f);
		manager.musicOFF = glavna.musicOFF = Kit.Collider("btnMusicOFF", music, 0f, 0f);
		GameObject sound = Kit.Animated("btnSound", desno, -6.5f, 33.5f);
		manager.soundON = glavna.soundON = Kit.Collider("btnSoundON", sound, 0f, 0f);
		manager.soundOFF = glavna.soundOFF = Kit.Collider("btnSoundOFF", sound, 0f, 0f);
		Kit.Animated("btnAbout", desno, -6.5f, 31.5f).AddComponent<BoxCollider>().size = new Vector3(1.6f, 1.6f, 0.2f);
		Kit.Collider("btnMenu", buttons, 6.5f, 37.5f);
		// The name "ostliHolder" is kept as it stands; the menu buttons live at
		// MainScena/Buttons/btnDesno/ostliHolder.
		GameObject ostali = Kit.Obj("ostliHolder", Kit.Obj("btnDesno", buttons));
		ostali.AddComponent<Animator>();
		string[] menu = { "btnHome", "btnPozadina", "btnSave", "btnKamera", "btnShuffle", "btnMoreGames" };
		for (int i = 0; i < menu.Length; i++)
		{
			// Local y runs 35.5, 33.5 … 25.5, so world y from 10.5 down to 0.5.
			Kit.Collider(menu[i], ostali, 6.5f, 35.5f - 2f * i);
		}
		// btnDressUp and btnMakeUp share the same spot.
		manager.btnDressUp = Kit.Collider("btnDressUp", buttons, 6.5f, 22f);
		manager.btnMakeUp = Kit.Collider("btnMakeUp", buttons, 6.5f, 22f);
		// One BackMusic object serves both Glavna and ButtonManager.
		glavna.backMusic = manager.backMusic = Kit.Obj("BackMusic");
		Kit.Audio(glavna.backMusic, "muzika", 60f);

		// The UI: categories, the six element buttons with their icons and lock icons.
		GameObject canvas = Kit.Obj("Canvas");
		GameObject panel = Kit.Obj("Panel", canvas);
		GameObject scrollView = Kit.Obj("Scroll View", panel);
		Kit.Obj("Scrollbar", scrollView, -7.5f, -13f).AddComponent<Scrollbar>();
		GameObject content = Kit.Obj("ContentPanel", scrollView);
		// Button1 to Button15 are created in order, so Button n is child n - 1 of ContentPanel.
		for (int i = 1; i <= 15; i++)
		{
			Kit.Part<Image>("Button" + i, content);
		}
		// A category's button number is its highlight index plus 1.
		(string, int, Action)[] categories =
		{
			("ClickButton1", 1, manager.ClickButton1), ("ClickButton2", 2, manager.ClickButton2), ("ClickButton3", 3, manager.ClickButton3),
			("ClickButton4", 4, manager.ClickButton4), ("ClickButton5", 5, manager.ClickButton5), ("ClickButton6", 12, manager.ClickButton6),
			("ClickButton7", 6, manager.ClickButton7), ("ClickButton8", 14, manager.ClickButton8), ("ClickButton9", 7, manager.ClickButton9),
			("ClickButton10", 8, manager.ClickButton10), ("ClickButton11", 13, manager.ClickButton11), ("ClickButton12", 9, manager.ClickButton12),
			("ClickButton13", 10, manager.ClickButton13), ("ClickButton14", 11, manager.ClickButton14), ("ClickChangeBackground", 15, manager.ClickChangeBackground)
		};
		foreach ((string key, int number, Action handler) in categories)
		{
			// For example ClickButton6 is wired to child 11, which is Button12.
			Kit.Button(key, content.transform.GetChild(number - 1).gameObject, handler);
		}
		GameObject elementi = Kit.Obj("Elementi", panel);
		Action[] elements = { manager.ClickElement1, manager.ClickElement2, manager.ClickElement3, manager.ClickElement4, manager.ClickElement5, manager.ClickElement6 };
		Image[] elementImages = new Image[6];
		for (int i = 0; i < 6; i++)
		{
			// Each element button carries an Image and has a child Image of its own.
			GameObject element = Kit.Obj("Button" + (i + 1), elementi);
			elementImages[i] = element.AddComponent<Image>();
			Kit.Part<Image>("Image" + (i + 1), element);
			// Keys run from ClickElement1 to ClickElement6.
			Kit.Button("ClickElement" + (i + 1), element, elements[i]);
		}
		manager.katanci = Kit.Obj("Katanci", elementi, active: false);
		ShopItemsScript items = Kit.Obj("ShopItemsScript").AddComponent<ShopItemsScript>();
		// Katanac1 to Katanac6 sit under Katanci, inactive like their parent.
		items.katanci = Enumerable.Range(1, 6).Select(i => Kit.Obj("Katanac" + i, manager.katanci, active: false)).ToArray();
		BuyItems buyItems = Kit.Obj("BuyItemsScript").AddComponent<BuyItems>();
		buyItems.katanac = Kit.Obj("KatanacKupi", elementi, active: false);
		manager.buttonsCategories = Kit.Obj("ButtonsCategories", canvas);
		// A second object named "Scrollbar" at x = 7.5; by bare name, lookup finds the one in
		// Scroll View, so a path is needed for this one.
		Kit.Obj("Scrollbar", Kit.Obj("ScrollField", manager.buttonsCategories), 7.5f, -13f).AddComponent<Scrollbar>();

		// The four characters; ButtonManager shows the chosen one.
		manager.dressUpTeksture = new MenjajTeksturu[4];
		manager.makeUpTeksture = new MakeUpTeksture[4];
		GameObject[] scene = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			scene[i] = Character(i + 1, voice, elementImages, activeSprite, normalSprite, prazna);
			// Child 0 of each ScenaN is CharacterN, which carries both texture scripts.
			GameObject character = scene[i].transform.GetChild(0).gameObject;
			manager.dressUpTeksture[i] = character.GetComponent<MenjajTeksturu>();
			manager.makeUpTeksture[i] = character.GetComponent<MakeUpTeksture>();
		}
		// Glavna and ZadnjiEkran.characters get the same four scene roots.
		glavna.scena1 = scene[0];
		glavna.scena2 = scene[1];
		glavna.scena3 = scene[2];
		glavna.scena4 = scene[3];

		// The camera menu, moving the character for a photo, and the dialogs.
		manager.MenuChoose = Kit.Obj("MenuChoose", active: false);
		// The camera menu's boxes sit at z = -4.
		Kit.Collider("btnTakePhoto", manager.MenuChoose, -3f, 0f, -4f);
		Kit.Collider("btnLoadPhoto", manager.MenuChoose, 3f, 0f, -4f);
		Kit.Collider("btnCloseMenuChoose", manager.MenuChoose, 6f, 6f, -4f);
		manager.menuSlikanje = Kit.Obj("MenuSlikanje", active: false);
		manager.ucitajSliku = Kit.Obj("UcitajSliku", active: false);
		manager.slikanje = Kit.Obj("SlikaKamera");
		// PomerajLika and its TextMesh share the active SlikaKamera object and hold the four scene
		// roots' transforms.
		PomerajLika pomeraj = manager.slikanje.AddComponent<PomerajLika>();
		pomeraj.test = manager.slikanje.AddComponent<TextMesh>();
		pomeraj.scena1 = scene[0].transform;
		pomeraj.scena2 = scene[1].transform;
		pomeraj.scena3 = scene[2].transform;
		pomeraj.scena4 = scene[3].transform;
		manager.aboutDialog = Kit.Obj("AboutDialog", active: false);
		Kit.Collider("btnCloseAbout", manager.aboutDialog, 5f, -8f, -4f);
		Kit.Button("btnSite", Kit.Obj("Site", manager.aboutDialog), manager.btnSite);
		Kit.Button("btnFacebook", Kit.Obj("Facebook", manager.aboutDialog), manager.btnFacebook);
		Kit.Button("btnGooglePlay", Kit.Obj("GooglePlay", manager.aboutDialog), manager.btnGooglePlay);
		Kit.Button("btnRateUs", Kit.Obj("RateUs", manager.aboutDialog), manager.btnRateUs);
		// Unlike the main scene, this one close key is the only CloseDialogEvent key here.
		Kit.Button("CloseDialogEvent aboutDialog", Kit.Obj("Close", manager.aboutDialog), () => manager.CloseDialogEvent(manager.aboutDialog));
		manager.shopDialog = Kit.Obj("ShopDialog", active: false);
		Kit.Collider("btnCloseShopDialogSP", manager.shopDialog, 5f, -8f, -4f);
		manager.moreGamesDialog = Kit.Obj("MoreGamesDialog", active: false);
		Kit.Collider("btnCloseMoreGames", manager.moreGamesDialog, 5f, -8f, -4f);
		manager.loading = Kit.Obj("LoadingScreen", active: false);
		GameObject loadingImage = Kit.Obj("LoadingImage", manager.loading);

		// The photo in its frame, with its buttons over a dim layer.
		ZadnjiEkran zadnjiEkran = Kit.Obj("ZadnjiEkran", active: false).AddComponent<ZadnjiEkran>();
		GameObject zadnji = zadnjiEkran.gameObject;
		manager.ZadnjiEkran = zadnji;
		// The Dialog layer starts inactive, with a Renderer at z = 4.
		Kit.Obj("Dialog", zadnji, 0f, 0f, 4f, false).AddComponent<Renderer>();
		zadnjiEkran.ram = Kit.Obj("Ram", zadnji, 0f, 0f, 4.5f, false);
		zadnjiEkran.ram.AddComponent<SpriteRenderer>();
		zadnjiEkran.BtnHolder = Kit.Obj("BtnHolder", zadnji, active: false);
		string[] share = { "btnShareFBZE", "btnWallpaper", "btnSaveToGallery", "btnRestartZE", "btnHomeZE" };
		for (int i = 0; i < share.Length; i++)
		{
			// Five 2.4 × 2.4 boxes at x = -6, -3, 0, 3, 6, y = -11, z = -5.
			Kit.Collider(share[i], zadnjiEkran.BtnHolder, -6f + 3f * i, -11f, -5f, 2.4f, 2.4f);
		}
		// A 20 × 30 box in front at z = -4.5; its name has no "btn", so no clip is added.
		zadnjiEkran.Zatamni = Kit.Collider("Zatamni", zadnji, 0f, 0f, -4.5f, 20f, 30f, false);
		zadnjiEkran.zatamniGlavni = Kit.Obj("ZatamniGlavni", active: false);
		zadnjiEkran.buttonKomunikacija = manager.buttonKomunikacija;
		zadnjiEkran.characters = scene;
		zadnjiEkran.Glavna = mainScena;
		zadnjiEkran.Komunikacija = manager.komunikacija;
		zadnjiEkran.Dugmici = buttons;
		zadnjiEkran.sounds = voice;
		zadnjiEkran.buttonsCategories = manager.buttonsCategories;
		zadnjiEkran.loading = manager.loading;
		zadnjiEkran.loadingImage = loadingImage;

		Lokalizacija lokalizacija = Kit.Obj("Lokalizacija").AddComponent<Lokalizacija>();
		// Tekst0 to Tekst11 fill Tekstovi in index order.
		lokalizacija.Tekstovi = Enumerable.Range(0, 12).Select(i => Kit.Part<TextMesh>("Tekst" + i, lokalizacija.gameObject)).ToArray();
		Kit.Obj("ZalepiDesnoGoreMain").AddComponent<ZalepiDesnoGoreMain>();
	}

	/// <summary>
	/// Scena1 to Scena4, with a box for dragging it; the character's own box on its head for talking, its voice,
	/// its default hair, mouth and dress, a holder for each dress-up and make-up part, and its wings.
	/// </summary>
	private static GameObject Character(int number, Voice voice, Image[] elementImages, Sprite activeSprite, Sprite normalSprite, Sprite prazna)
	{
		// Each ScenaN starts inactive.
		GameObject scena = Kit.Obj("Scena" + number, active: false);
		BoxCollider drag = scena.AddComponent<BoxCollider>();
		// The drag box spans local y -5 to 3.
		drag.center = new Vector3(0f, -1f, 0f);
		drag.size = new Vector3(4f, 8f, 0.2f);
		GameObject character = Kit.Obj("Character" + number, scena);
		BoxCollider talk = character.AddComponent<BoxCollider>();
		// The head box spans local y 3.5 to 5.5, just above the top of the drag box.
		talk.center = new Vector3(0f, 4.5f, 0f);
		talk.size = new Vector3(2f, 2f, 0.2f);
		// Slot number - 1, so Character1's voice fills price[0].
		voice.price[number - 1] = Kit.Audio(character, "prica" + number, 3f);
		GameObject glavaPivot = Kit.Obj("glava_pivot", character);
		glavaPivot.AddComponent<Animation>();
		GameObject glava = Kit.Obj("glava", glavaPivot);
		Kit.Part<SpriteRenderer>("kosa_def", glava);
		// The mouth sprite sits at glava/usta/usta_pricanje/usta.
		Kit.Part<SpriteRenderer>("usta", Kit.Obj("usta_pricanje", Kit.Obj("usta", glava)));
		GameObject telo = Kit.Obj("telo_pivot", character);
		telo.AddComponent<Animation>();
		Kit.Part<SpriteRenderer>("haljine_holder_def", telo);
		MenjajTeksturu dressUp = character.AddComponent<MenjajTeksturu>();
		MakeUpTeksture makeUp = character.AddComponent<MakeUpTeksture>();
		// Dress-up holders go under telo_pivot and make-up holders under glava.
		dressUp.deloviHolder = dressUpHolders.Select(name => Kit.Part<SpriteRenderer>(name + "_holder", telo)).ToArray();
		makeUp.deloviHolder = makeUpHolders.Select(name => Kit.Part<SpriteRenderer>(name + "_holder", glava)).ToArray();
		dressUp.makeUpTexture = makeUp;
		// Both scripts of every character share the six element images of the UI.
		dressUp.dressUpElementi = elementImages;
		makeUp.makeUpElementi = elementImages;
		dressUp.activeSprite = makeUp.activeSprite = activeSprite;
		dressUp.normalSprite = makeUp.normalSprite = normalSprite;
		dressUp.prazna = makeUp.prazna = prazna;
		GameObject krila = Kit.Obj("krila", character);
		krila.AddComponent<SpriteRenderer>();
		// KrilaAnimScipta is attached to the wings, keeping its name as it stands.
		krila.AddComponent<KrilaAnimScipta>();
		return scena;
	}
}
