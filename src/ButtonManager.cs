/*
 * Runs the play screen of a dress-up game: a mouse-up raycast turns the name of the object hit
 * into a ButtonClickEvent case, which changes clothing or make-up textures, opens dialogs, toggles
 * music and sound, or loads the home scene. The ClickButton methods choose a category by setting
 * the static komadOdece (and makeUpDeo or buyItemIndex), which ShowIcons, GetIconPath and the item
 * cases read, so a category has to be chosen before an item is applied. A locked item is either
 * applied directly or starts a reward video; its name is kept in isClicked until NastaviKlik
 * replays it as a purchase. Update moves the character between the dress-up and make-up poses
 * through the goDressUp and goMakeUp flags, and on entry runs a one-off scroll that ends by
 * selecting the fourth category.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// One instance per play scene. The static fields below keep their values across scene loads, and
/// other components can read them.
/// </summary>
public class ButtonManager : MonoBehaviour {
	
	public int numOfCharacter;
	public bool isTest=false;
	public GameObject komunikacija;
	public GameObject buttonKomunikacija;
	public GameObject mainCamera;
	
	/// <summary>
	/// Changes the scene background: Promeni(false) runs on start and from btnPozadina,
	/// Promeni(true) runs at the end of Shuffle, and btnPoz1 to btnPoz6 call SetBackground(1..6).
	/// </summary>
	public PromeniPozadinu menjajPozadinu;
	
	/// <summary>
	/// Played at the start of Shuffle.
	/// </summary>
	public ParticleSystem efekti;
	
	public Voice voice;
	public GameObject loading;
	public GameObject ZadnjiEkran;
	public GameObject menuSlikanje;
	public GameObject MenuChoose;
	public GameObject slikanje;
	public GameObject ucitajSliku;
	public GameObject aboutDialog;
	public GameObject dugmiciSvi;
	/// <summary>
	/// Indexed by redBrojLika for clothing changes. The background path in ClickElement and
	/// ClickChangeBackground always uses element 0.
	/// </summary>
	public MenjajTeksturu[] dressUpTeksture;
	public MakeUpTeksture[] makeUpTeksture;
	/// <summary>
	/// Start compares it with 0..3 to pick one of the four scene roots. Every item case uses it as
	/// the index into the texture arrays.
	/// </summary>
	public static int redBrojLika = 0; // 0 = znaci Charakter1 , 1 = Character2 itd...
	public GameObject shopDialog;
	/// <summary>
	/// Make-up part 0..6, set by ClickButton8 to ClickButton14. It is passed to MakeUp and picks
	/// the Kupljen row, 7 plus makeUpDeo, when a make-up item is bought.
	/// </summary>
	private int makeUpDeo=0;
	private int zvuk=0;
	/// <summary>
	/// Current category 0..13: ClickButton1..7 set 0..6 (clothing) and ClickButton8..14 set 7..13
	/// (make-up). It is the row in ShopItemsScript.tabel, the index into kategorije, and the middle
	/// part of the lockedItems key.
	/// </summary>
	public static int komadOdece = 0;
	private int brElem = 0;
	/// <summary>
	/// Name of the object hit by the last mouse-up raycast. Several cases animate
	/// GameObject.Find(rez), so when ButtonClickEvent is reached through ClickElement or
	/// NastaviKlik, the animated object is whatever was hit last.
	/// </summary>
	private string rez = string.Empty;
	private bool niziElem=true;
	private bool menuOdeca=true;
	private bool btnPoz=true;
	public static int buttonsDole = 0;
	public static int settingsDole = 0;
	/// <summary>
	/// One flag per clothing category. While a flag is true, the next click on that category
	/// highlights its category button and shows katanci.
	/// </summary>
	private bool[] dressUpBtnStatus;
	private Vector3 camScena_dress=new Vector3(0F,-30,-10);
	/// <summary>
	/// Same as dressUpBtnStatus, for the seven make-up categories.
	/// </summary>
	private bool[] makeUpBtnStatus;
	/// <summary>
	/// The scene root that Start enabled. Both pose transitions in Update move and scale it.
	/// </summary>
	private GameObject vilaPlay;
	/// <summary>
	/// Targets that Update lerps vilaPlay toward while goMakeUp or goDressUp is set. Start applies
	/// them directly, except that make-up entry puts the position at the origin instead of
	/// makeUpPos.
	/// </summary>
	public static Vector3 makeUpPos=new Vector3(0,-7,0);
	public static Vector3 makeUpZoom=new Vector3(2,2,1);
	public static Vector3 dressUpPos=new Vector3(0,2,0);
	public static Vector3 dressUpZoom=new Vector3(1,1,1);
	/// <summary>
	/// While true, Update moves vilaPlay toward the make-up pose. ClickButton1..7, 13 and 14 do
	/// nothing while goMakeUp is true, and ClickButton8..12 do nothing while goDressUp is true.
	/// </summary>
	private bool goMakeUp=false;
	private bool goDressUp=false;
	/// <summary>
	/// Static: 0 starts the scene in the dress-up pose and 1 in the make-up pose. Start enables a
	/// scene root only when it is not 2.
	/// </summary>
	public static int isMakeUp=0;
	public static int isPhotoSeassion=0;
	private Vector3 mouseStart = Vector3.zero;
	private Vector3 colliderPocetak = Vector3.zero;
	public GameObject btnMakeUp;
	public GameObject btnDressUp;
	private bool isMakeUpShuffle=false;
	
	private ShopItemsScript itemsScript;
	
	public GameObject katanci;
	
	/// <summary>
	/// ButtonClickEvent searches this with Contains, using the character index, the category and
	/// the button name written one after another. For example, character 0, category 0 and
	/// dugmeElem5 give "00dugmeElem5", which is present, so the reward-video path stays open for
	/// that item.
	/// </summary>
	public static string lockedItems = "00dugmeElem5*01dugmeElem5*02dugmeElem4*03dugmeElem4*04dugmeElem6*06dugmeElem1*08elem2_m*09elem5_m*011elem4_m*012elem2_m*013elem4_m*05dugmeElem4*010elem4_m*07elem2_m10dugmeElem3*11dugmeElem5*12dugmeElem2*13dugmeElem5*14dugmeElem3*16dugmeElem1*18elem2_m*19elem2_m*111elem6_m*112elem3_m*113elem1_m*15dugmeElem5*110elem2_m*17elem4_m20dugmeElem3*21dugmeElem3*22dugmeElem1*23dugmeElem5*24dugmeElem6*26dugmeElem2*28elem3_m*29elem3_m*211elem3_m*212elem6_m*213elem3_m*25dugmeElem5*210elem5_m*27elem5_m30dugmeElem6*31dugmeElem3*32dugmeElem4*33dugmeElem1*34dugmeElem4*36dugmeElem5*38elem6_m*39elem6_m*311elem1_m*312elem4_m*313elem3_m*35dugmeElem3*310elem6_m*37elem2_m";
	private bool swipeElem=false;
	private float rastojanjeElem=0;
	private GameObject tmpObj;
	private float height=0;
	public GameObject buttonsCategories;
	
	/// <summary>
	/// Progress 0..1 of the entry scroll. Update advances it by Time.deltaTime/1.2 per frame.
	/// </summary>
	private float time=0F;
	private bool startingSlider=false;
	/// <summary>
	/// 0 or 1. DugmiciLevoAnimacija flips it to choose between the "dole" and "gore" triggers.
	/// </summary>
	private int isButtonsDown=0;
	
	public GameObject moreGamesDialog;
	
	/// <summary>
	/// Which item set the six element buttons act on: 0 is clothing, 1 is make-up, 2 is
	/// backgrounds. ClickElement1..6 route on it.
	/// </summary>
	private int isDressUpButtons;
	
	/// <summary>
	/// OnEnable runs before Start, so itemsScript and buyItemsScript are set before the entry
	/// scroll ends and ClickButton4 calls ShowIcons, which uses both.
	/// </summary>
	void OnEnable() {
		Debug.Log("***OnEnable_buttonManager");
		itemsScript = GameObject.Find("ShopItemsScript").GetComponent<ShopItemsScript>();
		buyItemsScript = GameObject.Find("BuyItemsScript").GetComponent<BuyItems>();
	}
	
	
	/// <summary>
	/// Picks the scene root for redBrojLika, puts it in the pose for isMakeUp, resets the category
	/// scrollbar to 1, and sets startingSlider so Update can run the entry scroll.
	/// </summary>
	void Start () {
		
		// GameObject.Find returns null when no object is named Chartboost, and GetComponent on
		// null throws the NullReferenceException caught here. ad_tools2 then stays null.
		try{
			ad_tools2 = GameObject.Find("Chartboost").GetComponent<AD_tools2>();
		}
		catch(NullReferenceException exception) {
			Debug.LogError("MyException: "+exception.ToString());
		}

		Debug.Log("*** usao u scenaplay");

		Glavna glavnaSkr = GameObject.Find("GlavnaSkripta").GetComponent<Glavna>();
		// All flags start true, so the first click on any category highlights it.
		dressUpBtnStatus = new bool[7];
		makeUpBtnStatus = new bool[7];
		for (int i = 0; i < 7; i++) {
			dressUpBtnStatus[i] = true;
			makeUpBtnStatus[i] = true;
		}
		// Slot i holds the scene for character i, so the index lines up with redBrojLika.
		GameObject[] pozadine = new GameObject[4];
		
		pozadine[0] = glavnaSkr.GetScena1();
		pozadine[1] = glavnaSkr.GetScena2();
		pozadine[2] = glavnaSkr.GetScena3();
		pozadine[3] = glavnaSkr.GetScena4();
		
		
		string path = "Canvas/Panel/Scroll View/Scrollbar";
		GameObject slider = GameObject.Find(path);
		Scrollbar slajder = slider.GetComponent<Scrollbar>();
		
		// The bar starts fully at 1. Update then lerps it down to 0.
		slajder.value = 1F;
		
		// buttonsDole is static and may hold 1 from an earlier visit. Resetting it makes the first
		// btnMenu press send "show".
		buttonsDole = 0;
		
		// Only the root whose index equals redBrojLika is enabled. For example, redBrojLika 2
		// enables the object from GetScena3.
		for (int i = 0; i < 4; i++) {
			if (i == redBrojLika && isMakeUp != 2) {
				vilaPlay = pozadine[i];
				vilaPlay.SetActive(true);
			}
		}
			
		// Make-up entry: the root is centred and zoomed, the category scrollbar is set halfway,
		// and only the button that switches back to dress-up stays visible.
		if (isMakeUp == 1) {
			vilaPlay.transform.localPosition = new Vector3(0F,0F,0F);
			vilaPlay.transform.localScale = makeUpZoom;
			GameObject chooseSlider = GameObject.Find("Canvas/ButtonsCategories/ScrollField/Scrollbar");
			chooseSlider.GetComponent<Scrollbar>().value = .5F;
			btnDressUp.SetActive(true);
			btnMakeUp.SetActive(false);
		}
		
		if (isMakeUp == 0) {
			vilaPlay.transform.localPosition =dressUpPos;
			vilaPlay.transform.localScale = dressUpZoom;
			
			btnMakeUp.SetActive(true);
			btnDressUp.SetActive(false);
		}
		
		menjajPozadinu.Promeni(false);
		
		startingSlider=true;
	}
	
	/// <summary>
	/// Each frame, in order: the entry scroll, the pose transitions, end of swipe, Escape handling,
	/// and tap dispatch.
	/// </summary>
	void Update() {
		
		// time grows by deltaTime/1.2, so the bar goes from 1 to 0 in about 1.2 s (about 72 frames
		// at 60 fps). Lerp clamps time at 1, so the value becomes exactly 0, the equality test
		// passes, and ClickButton4 runs once. If the scrollbar is missing, the scroll is stopped
		// and an error is logged.
		if (startingSlider) {
			string path = "Canvas/Panel/Scroll View/Scrollbar";
			GameObject slider = GameObject.Find(path);
			Scrollbar slajder;
			if(slider) {
				slajder = slider.GetComponent<Scrollbar>();
				slajder.value = Mathf.Lerp(1F,0,time);
				if (time < 1F) {
					time += Time.deltaTime/1.2F;
				}
				if (slajder.value==0F) {
					startingSlider=false;
					ClickButton4();
				}
			}
			else {
				Debug.LogError("Slider not found.");
				startingSlider=false;
			}
		}
			
		// While moving, both switch buttons have their colliders off. Each frame covers
		// deltaTime*10 of the remaining gap, about one sixth at 60 fps, so from y 2 to -7 the gap
		// shrinks from 9 to 7.5 after one frame. Once the gap is under 0.1, the pose is snapped
		// exactly and the colliders come back on.
		if (goMakeUp==true) {
			btnDressUp.GetComponent<BoxCollider>().enabled=false;
			btnMakeUp.GetComponent<BoxCollider>().enabled=false;
			Vector3 pozicija = makeUpPos;
			Vector3 zum=makeUpZoom;
			btnDressUp.SetActive(true);
			btnMakeUp.SetActive(false);
			vilaPlay.transform.position = Vector3.Lerp(vilaPlay.transform.position, pozicija, Time.deltaTime * 10);
			vilaPlay.transform.localScale = Vector3.Lerp(vilaPlay.transform.localScale, zum, Time.deltaTime * 10);
			if (Mathf.Abs(vilaPlay.transform.position.y - pozicija.y) < 0.1) {
				goMakeUp = false;
				vilaPlay.transform.localPosition = pozicija;
				vilaPlay.transform.localScale = zum;
				btnDressUp.GetComponent<BoxCollider>().enabled=true;
				btnMakeUp.GetComponent<BoxCollider>().enabled=true;
			}
			
		}
		
		// Mirror of the make-up branch, with the dress-up targets and the opposite switch button
		// shown.
		if (goDressUp==true) {//skroluj na dress up
			btnDressUp.GetComponent<BoxCollider>().enabled=false;
			btnMakeUp.GetComponent<BoxCollider>().enabled=false;
			Vector3 pozicija=dressUpPos;
			Vector3 zum = dressUpZoom;
			btnMakeUp.SetActive(true);
			btnDressUp.SetActive(false);
			vilaPlay.transform.position = Vector3.Lerp(vilaPlay.transform.position, pozicija, Time.deltaTime * 10);
			vilaPlay.transform.localScale = Vector3.Lerp(vilaPlay.transform.localScale, zum, Time.deltaTime * 10);
			if (Mathf.Abs(vilaPlay.transform.position.y - pozicija.y) < 0.1) {
				
				goDressUp = false;
				vilaPlay.transform.localPosition = pozicija;
				vilaPlay.transform.localScale = zum;
				btnDressUp.GetComponent<BoxCollider>().enabled=true;
				btnMakeUp.GetComponent<BoxCollider>().enabled=true;
			}
			
		}
		
		// Releasing the mouse ends any element swipe.
		if (Input.GetMouseButtonUp(0)) {
			swipeElem = false;
		}
		
		// Escape does nothing while the photo menu or ZadnjiEkran is open. Otherwise it closes the
		// first open dialog in the order MenuChoose, shop, more games, about, and only when none
		// of these is open does it return to the home scene.
		if (Input.GetKeyDown(KeyCode.Escape)) {
			if (menuSlikanje.activeSelf) {
				return;
			}
			if (ZadnjiEkran.activeSelf) {
				return;
			}
			if (MenuChoose.activeSelf) {
				dugmiciSvi.transform.localPosition = new Vector3(0, -25F, -3);
				buttonsCategories.SetActive(true);
				MenuChoose.SetActive(false);
			}
			else if (shopDialog.activeSelf) {
				Camera.main.transform.localPosition=new Vector3(0F, Camera.main.transform.localPosition.y, Camera.main.transform.localPosition.z);
				shopDialog.SetActive(false);
			}
			else if (moreGamesDialog.activeSelf) {
				Camera.main.transform.localPosition=new Vector3(0F, Camera.main.transform.localPosition.y, Camera.main.transform.localPosition.z);
				Camera.main.orthographicSize = 14F;
				moreGamesDialog.SetActive(false);
				buttonsCategories.SetActive(true);
			}
			else if (aboutDialog.activeSelf) {
				StartCoroutine(ButtonsColliderState(true));
				aboutDialog.SetActive(false);
			}
			else {
				// The home scene is not loaded while an ad is playing.
				if (!AD_tools2.reklamaUToku) {
					StartCoroutine(PovratakNaGlavnu());
				}
			}
		}
		
		
		// The tap is acted on only when both raycasts return the same non-empty name other than
		// "Zatamni", and no ad is playing.
		if (Input.GetMouseButtonUp(0)) {
			rez = RaycastFunct(Input.mousePosition);
			string ponovljeniRez = this.RaycastFunct(Input.mousePosition);
			if (rez == "Zatamni") 
			{
				Debug.Log("Zatamni");
			}
			

			if (rez != string.Empty)
			{
				if (rez != "Zatamni")
				{
					if (rez == ponovljeniRez)
					{
						Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
						// RaycastAll has no length limit, unlike the 30-unit cast in RaycastFunct.
						// Every hit whose name matches calls ButtonClickEvent, so two colliders
						// with that name on the ray fire it twice.
						RaycastHit[] hitAll = Physics.RaycastAll(ray);
						if (hitAll != null)
						{
							foreach (RaycastHit hit in hitAll)
							{
								if (hit.collider.gameObject.name == ponovljeniRez)
								{
									if (!AD_tools2.reklamaUToku) 
									{
										this.ButtonClickEvent(hit.collider.gameObject.name,true);
									}
									
								}
								
							}
						}
					}
				}
			}
			
		}

	}
	
	/// <summary>
	/// Static read access to the current category for other scripts.
	/// </summary>
	public static int GetKomadOdece() {
		return komadOdece;
	}
	
	
	/// <summary>
	/// Returns true when the key is absent from lockedItems, which lets ButtonClickEvent apply the
	/// item without an ad.
	/// </summary>
	private bool DaLiNijeNaSpisakuZakljucanih(string zakljucan) {
		Debug.Log("-----> Zakljucan item: "+zakljucan);
		if (lockedItems.Contains(zakljucan)) {
			return false;
		}

		return true; //not found
	}
	
	/// <summary>
	/// Name of the item whose reward video was last started. NastaviKlik replays it.
	/// </summary>
	private string isClicked = string.Empty;
	
	/// <summary>
	/// Replays the stored item with firstClick false, which marks it bought through a Kupljen
	/// method and applies it.
	/// </summary>
	public void NastaviKlik() {
		Debug.Log("-----> Unlock: "+isClicked);
		ButtonClickEvent(isClicked,false);
	}

	/// <summary>
	/// Dispatches a tap or call by object name. For item buttons, firstClick true applies the item
	/// if tabel marks it owned or no ad applies; otherwise it starts a reward video. firstClick
	/// false takes the purchase branch. Unknown names do nothing.
	/// </summary>
	public void ButtonClickEvent(string name, bool firstClick)
	{
		bool visibleAD = false;
		visibleAD = AD_tools2.DaLiImaVideo();
		bool tmp_visibleAD = visibleAD;
		// Key example: redBrojLika 1, komadOdece 3, name "dugmeElem5" gives "13dugmeElem5". If the
		// key is absent, visibleAD is forced to false and the item is applied directly. If it is
		// present, visibleAD keeps whether a video is available.
		if (DaLiNijeNaSpisakuZakljucanih(redBrojLika+""+komadOdece+""+name)) {
			visibleAD = false;
		}
		else {
			visibleAD = tmp_visibleAD;
		}
		switch (name)
		{
		case "elem1_m":
			if (firstClick) {
				// The tabel row is komadOdece and the column is the element number minus 1. A
				// value of 1 means owned.
				if (ShopItemsScript.tabel[komadOdece,0]==1 || visibleAD == false) {
					makeUpTeksture[redBrojLika].MakeUp(redBrojLika,makeUpDeo,1,false);
				}
				else {
					// The item is not applied now. Its name is kept so NastaviKlik can apply it
					// after the video.
					ad_tools2.PrikaziRewardVideo();
					isClicked = name;
					
					Debug.Log("Prikazi reklamu za elem1_m");
				}
			}
			else {
				// Purchase branch: the method suffix is the row 7 plus makeUpDeo followed by the
				// column. makeUpDeo 3 calls Kupljen100. If makeUpDeo is outside 0..6, nothing is
				// marked but the item is still applied.
				if(makeUpDeo==0){
					itemsScript.Kupljen70(redBrojLika);
				}else if(makeUpDeo==1){
					itemsScript.Kupljen80(redBrojLika);
				}else if(makeUpDeo==2){
					itemsScript.Kupljen90(redBrojLika);
				}else if(makeUpDeo==3){
					itemsScript.Kupljen100(redBrojLika);
				}else if(makeUpDeo==4){
					itemsScript.Kupljen110(redBrojLika);
				}else if(makeUpDeo==5){
					itemsScript.Kupljen120(redBrojLika);
				}else if(makeUpDeo==6){
					itemsScript.Kupljen130(redBrojLika);
				}
				makeUpTeksture[redBrojLika].MakeUp(redBrojLika,makeUpDeo,1,false);
			}
			
			voice.PlaySoundKlik();
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***elem1_m");
			break;

		case "elem2_m":
			if (firstClick) {
				if (ShopItemsScript.tabel[komadOdece,1]==1 || visibleAD == false) {
					makeUpTeksture[redBrojLika].MakeUp(redBrojLika,makeUpDeo,2,false);
				}
				else {
					ad_tools2.PrikaziRewardVideo();
					isClicked = name;

					Debug.Log("Prikazi reklamu za elem2_m");
				}
			}
			else {
				// Same pattern with column 1: for example, makeUpDeo 2 calls Kupljen91.
				if(makeUpDeo==0){
					itemsScript.Kupljen71(redBrojLika);
				}else if(makeUpDeo==1){
					itemsScript.Kupljen81(redBrojLika);
				}else if(makeUpDeo==2){
					itemsScript.Kupljen91(redBrojLika);
				}else if(makeUpDeo==3){
					itemsScript.Kupljen101(redBrojLika);
				}else if(makeUpDeo==4){
					itemsScript.Kupljen111(redBrojLika);
				}else if(makeUpDeo==5){
					itemsScript.Kupljen121(redBrojLika);
				}else if(makeUpDeo==6){
					itemsScript.Kupljen131(redBrojLika);
				}
				makeUpTeksture[redBrojLika].MakeUp(redBrojLika,makeUpDeo,2,false);
			}
			
			voice.PlaySoundKlik();
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***elem2_m");
			break;

		case "elem3_m":
			if (firstClick) {
				if(ShopItemsScript.tabel[komadOdece,2]==1 || visibleAD == false) {
					makeUpTeksture[redBrojLika].MakeUp(redBrojLika,makeUpDeo,3,false);
				}
				else {
					ad_tools2.PrikaziRewardVideo();
					isClicked = name;

					Debug.Log("Prikazi reklamu za elem3_m");
				}
			}
			else {
				if(makeUpDeo==0){
					itemsScript.Kupljen72(redBrojLika);
				}else if(makeUpDeo==1){
					itemsScript.Kupljen82(redBrojLika);
				}else if(makeUpDeo==2){
					itemsScript.Kupljen92(redBrojLika);
				}else if(makeUpDeo==3){
					itemsScript.Kupljen102(redBrojLika);
				}else if(makeUpDeo==4){
					itemsScript.Kupljen112(redBrojLika);
				}else if(makeUpDeo==5){
					itemsScript.Kupljen122(redBrojLika);
				}else if(makeUpDeo==6){
					itemsScript.Kupljen132(redBrojLika);
				}
				makeUpTeksture[redBrojLika].MakeUp(redBrojLika,makeUpDeo,3,false);
			}
			
			voice.PlaySoundKlik();
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***elem3_m");
			break;

		case "elem4_m":
			if (firstClick) {
				if(ShopItemsScript.tabel[komadOdece,3]==1 || visibleAD == false) {
					makeUpTeksture[redBrojLika].MakeUp(redBrojLika,makeUpDeo,4,false);
				}
				else {
					ad_tools2.PrikaziRewardVideo();
					isClicked = name;

					Debug.Log("Prikazi reklamu za elem4_m");
				}
			}
			else {
				if(makeUpDeo==0){
					itemsScript.Kupljen73(redBrojLika);
				}else if(makeUpDeo==1){
					itemsScript.Kupljen83(redBrojLika);
				}else if(makeUpDeo==2){
					itemsScript.Kupljen93(redBrojLika);
				}else if(makeUpDeo==3){
					itemsScript.Kupljen103(redBrojLika);
				}else if(makeUpDeo==4){
					itemsScript.Kupljen113(redBrojLika);
				}else if(makeUpDeo==5){
					itemsScript.Kupljen123(redBrojLika);
				}else if(makeUpDeo==6){
					itemsScript.Kupljen133(redBrojLika);
				}
				makeUpTeksture[redBrojLika].MakeUp(redBrojLika,makeUpDeo,4,false);
			}
			
			voice.PlaySoundKlik();
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***elem4_m");
			break;

		case "elem5_m":
			if (firstClick) {
				if(ShopItemsScript.tabel[komadOdece,4]==1 || visibleAD == false) {
					makeUpTeksture[redBrojLika].MakeUp(redBrojLika,makeUpDeo,5,false);
				}
				else {
					ad_tools2.PrikaziRewardVideo();
					isClicked = name;

					Debug.Log("Prikazi reklamu za elem5_m");
				}
			}
			else {
				if(makeUpDeo==0){
					itemsScript.Kupljen74(redBrojLika);
				}else if(makeUpDeo==1){
					itemsScript.Kupljen84(redBrojLika);
				}else if(makeUpDeo==2){
					itemsScript.Kupljen94(redBrojLika);
				}else if(makeUpDeo==3){
					itemsScript.Kupljen104(redBrojLika);
				}else if(makeUpDeo==4){
					itemsScript.Kupljen114(redBrojLika);
				}else if(makeUpDeo==5){
					itemsScript.Kupljen124(redBrojLika);
				}else if(makeUpDeo==6){
					itemsScript.Kupljen134(redBrojLika);
				}
				makeUpTeksture[redBrojLika].MakeUp(redBrojLika,makeUpDeo,5,false);
			}
			
			voice.PlaySoundKlik();
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***elem5_m");
			break;

		case "elem6_m":
			if (firstClick) {
				if(ShopItemsScript.tabel[komadOdece,5]==1 || visibleAD == false) {
					// Categories 12, 1, 2 and 5 are the ones for which ClickButton13, 2, 3 and 6
					// set buyItemIndex to 0, 1, 2 and 3. For character 1 in those categories, the
					// sixth item is applied only when buyItemsScript.lockedItems at that index is
					// 1; otherwise it is only logged.
					if (komadOdece == 12 || komadOdece == 1 || komadOdece == 2 || komadOdece == 5) {
						if(redBrojLika == 1) {
							if(buyItemsScript.lockedItems[buyItemIndex]==1){
								makeUpTeksture[redBrojLika].MakeUp(redBrojLika,makeUpDeo,6,false);
							}
							else {
								Debug.Log("Kupi item"+(komadOdece-1));
							}
						}
						else {
							makeUpTeksture[redBrojLika].MakeUp(redBrojLika, makeUpDeo, 6, false);
						}
					}
					else {
						makeUpTeksture[redBrojLika].MakeUp(redBrojLika, makeUpDeo, 6, false);
					}
				}
				else {
					ad_tools2.PrikaziRewardVideo();
					isClicked = name;

					Debug.Log("Prikazi reklamu za dugmeElem6");
				}
			}
			else {
				// Same pattern with column 5: for example, makeUpDeo 6 calls Kupljen135.
				if(makeUpDeo==0){
					itemsScript.Kupljen75(redBrojLika);
				}else if(makeUpDeo==1){
					itemsScript.Kupljen85(redBrojLika);
				}else if(makeUpDeo==2){
					itemsScript.Kupljen95(redBrojLika);
				}else if(makeUpDeo==3){
					itemsScript.Kupljen105(redBrojLika);
				}else if(makeUpDeo==4){
					itemsScript.Kupljen115(redBrojLika);
				}else if(makeUpDeo==5){
					itemsScript.Kupljen125(redBrojLika);
				}else if(makeUpDeo==6){
					itemsScript.Kupljen135(redBrojLika);
				}
				makeUpTeksture[redBrojLika].MakeUp(redBrojLika,makeUpDeo,6,false);
			}
			
			voice.PlaySoundKlik();
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***elem6_m");
			break;

		// ClickButton1 does nothing while goMakeUp is still set, so a tap during the make-up move
		// only sets the flags and buttons.
		case "btnDressUp":
			goDressUp = true;
			AnimateButton(GameObject.Find(rez));
			voice.PlaySoundKlik();
			
			Debug.Log("ide na dress up");
			
			btnDressUp.SetActive(false);
			btnMakeUp.SetActive(true);
			isMakeUp = 0;
			this.ClickButton1();
			
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***btnDressUp");
			break;
			
		// ClickButton9 runs only when goDressUp is false, and it selects make-up part 1
		// (komadOdece 8).
		case "btnMakeUp":
			goMakeUp=true;
			AnimateButton(GameObject.Find(rez));
			voice.PlaySoundKlik();
			isMakeUp = 1;
			Debug.Log("ide na make up");
			
			btnMakeUp.SetActive(false);
			btnDressUp.SetActive(true);
			this.ClickButton9();
			
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***btnMakeUp");
			break;
		
			
		// Shows or hides the right-hand button holder. btnPozadina works only while it is shown.
		case "btnMenu":
			AnimateButton(GameObject.Find(rez));
			this.DugmiciDesnoAnimacija();
			voice.PlaySoundKlik();
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***btnMenu");
			break;

		case "btnHome":
			AnimateButton(GameObject.Find(rez));
			voice.PlaySoundKlik();
			
			StartCoroutine(PovratakNaGlavnu());
			
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***btnHome");
			break;

		// Needs the right-hand menu open (buttonsDole 1) and neither MenuChoose nor the photo menu
		// open.
		case "btnPozadina":
			if (!MenuChoose.activeSelf && !menuSlikanje.activeSelf && buttonsDole==1)
			{
				menjajPozadinu.Promeni(false);

				voice.PlaySoundKlik();
				buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***btnPozadina");
			
			}
			break;
		// Opens ZadnjiEkran. Escape is ignored while it is active.
		case "btnSave":
			if (!MenuChoose.activeSelf && !menuSlikanje.activeSelf) 
			{
				Debug.Log("Screenshot");
				this.ZadnjiEkran.SetActive(true);
				
				voice.PlaySoundKlik();
				buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***btnSave");
			}

			break;
		// Moves dugmiciSvi to (0, 40, 0) and hides the categories. btnCloseMenuChoose and Escape
		// put it back at (0, -25, -3) and show the categories again.
		case "btnKamera":
			
			if (!MenuChoose.activeSelf && !menuSlikanje.activeSelf)
			{
				Debug.Log("Kamera");
				MenuChoose.SetActive(true);
				dugmiciSvi.transform.localPosition = new Vector3(0, 40, 0);
				buttonsCategories.SetActive(false);
				voice.PlaySoundKlik();
				
				buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***btnKamera");
			}
			
			break;
			
		case "btnCloseMenuChoose":
			
			MenuChoose.SetActive(false);
			voice.PlaySoundKlik();
			
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***dugmeCloseMenuChoose");
			dugmiciSvi.transform.localPosition = new Vector3(0, -25, -3);
			buttonsCategories.SetActive(true);
			
			break;
			
		// Opens the photo menu with the camera part and closes MenuChoose.
		case "btnTakePhoto":
			
			AnimateButton(GameObject.Find(rez));
			menuSlikanje.SetActive(true);
			slikanje.SetActive(true);
			MenuChoose.SetActive(false);
			
			
			voice.PlaySoundKlik();
			
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***btnTakePhoto");
			
			break;
			
		case "btnLoadPhoto":
			AnimateButton(GameObject.Find(rez));
			menuSlikanje.SetActive(true);
			ucitajSliku.SetActive(true);
			MenuChoose.SetActive(false);
			
			voice.PlaySoundKlik();
			
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***btnLoadPhoto");
			break;
			
		// The character talks only when MenuChoose is closed. The analytics message is sent either
		// way.
		case "Character1":
			if (MenuChoose.activeSelf == false) {
				
				StartCoroutine(DinahTalk());
			}
			
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***Character1");
			break;
			
			
		case "Character2":
			if (MenuChoose.activeSelf == false) {
				
				StartCoroutine(AriaTalk());
			}
			
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***Character2");
			break;
			
			
		case "Character3":
			if (MenuChoose.activeSelf == false) {
				
				StartCoroutine(PhilipTalk());
			}
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***Character3");
			break;
			
		case "Character4":
			if (MenuChoose.activeSelf == false) {
				
				StartCoroutine(Character4Talk());
			}
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***Character4");
			break;
				
		// Purchase branch for clothing: the row is komadOdece and the column is 0, so komadOdece 4
		// calls Kupljen40. A category above 6 matches no branch, and the item is still applied.
		case "dugmeElem1":
			if (firstClick) {
 				if(ShopItemsScript.tabel[komadOdece,0]==1 || visibleAD == false) {
					dressUpTeksture[redBrojLika].PromeniOdecu(redBrojLika,komadOdece,1,false);
				}
				else {
					ad_tools2.PrikaziRewardVideo();
					isClicked = name;
					Debug.Log("Prikazi reklamu za dugmeElem1");
				}
			}
			else {
				if(komadOdece==0){
					itemsScript.Kupljen00(redBrojLika);
				}else if(komadOdece==1){
					itemsScript.Kupljen10(redBrojLika);
				}else if(komadOdece==2){
					itemsScript.Kupljen20(redBrojLika);
				}else if(komadOdece==3){
					itemsScript.Kupljen30(redBrojLika);
				}else if(komadOdece==4){
					itemsScript.Kupljen40(redBrojLika);
				}else if(komadOdece==5){
					itemsScript.Kupljen50(redBrojLika);
				}else if(komadOdece==6){
					itemsScript.Kupljen60(redBrojLika);
				}
				dressUpTeksture[redBrojLika].PromeniOdecu(redBrojLika,komadOdece,1,false);
			}
			
			voice.PlayPostaviOdecu();
			
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***dugmeElem1");
			break;

		case "dugmeElem2":
			if (firstClick) {
				if(ShopItemsScript.tabel[komadOdece,1]==1 || visibleAD == false) {
					dressUpTeksture[redBrojLika].PromeniOdecu(redBrojLika,komadOdece,2,false);
				}
				else {
					ad_tools2.PrikaziRewardVideo();
					isClicked = name;
					Debug.Log("Prikazi reklamu za dugmeElem2");
				}
			}
			else {
				// Same as dugmeElem1 with column 1: for example, komadOdece 0 calls Kupljen01.
				if(komadOdece==0){
					itemsScript.Kupljen01(redBrojLika);
				}else if(komadOdece==1){
					itemsScript.Kupljen11(redBrojLika);
				}else if(komadOdece==2){
					itemsScript.Kupljen21(redBrojLika);
				}else if(komadOdece==3){
					itemsScript.Kupljen31(redBrojLika);
				}else if(komadOdece==4){
					itemsScript.Kupljen41(redBrojLika);
				}else if(komadOdece==5){
					itemsScript.Kupljen51(redBrojLika);
				}else if(komadOdece==6){
					itemsScript.Kupljen61(redBrojLika);
				}
				dressUpTeksture[redBrojLika].PromeniOdecu(redBrojLika,komadOdece,2,false);
			}
			
			voice.PlayPostaviOdecu();
			
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***dugmeElem2");
			break;

		case "dugmeElem3":
			if (firstClick) {
				if(ShopItemsScript.tabel[komadOdece,2]==1 || visibleAD == false) {
					dressUpTeksture[redBrojLika].PromeniOdecu(redBrojLika,komadOdece,3,false);
				}
				else {
					ad_tools2.PrikaziRewardVideo();
					isClicked = name;
					Debug.Log("Prikazi reklamu za dugmeElem3");
				}
			}
			else {
				if(komadOdece==0){
					itemsScript.Kupljen02(redBrojLika);
				}else if(komadOdece==1){
					itemsScript.Kupljen12(redBrojLika);
				}else if(komadOdece==2){
					itemsScript.Kupljen22(redBrojLika);
				}else if(komadOdece==3){
					itemsScript.Kupljen32(redBrojLika);
				}else if(komadOdece==4){
					itemsScript.Kupljen42(redBrojLika);
				}else if(komadOdece==5){
					itemsScript.Kupljen52(redBrojLika);
				}else if(komadOdece==6){
					itemsScript.Kupljen62(redBrojLika);
				}
				dressUpTeksture[redBrojLika].PromeniOdecu(redBrojLika,komadOdece,3,false);
			}
			
			voice.PlayPostaviOdecu();
			
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***dugmeElem3");
			break;

		case "dugmeElem4":
			if (firstClick) {
				if (ShopItemsScript.tabel[komadOdece,3]==1 || visibleAD == false) {
					dressUpTeksture[redBrojLika].PromeniOdecu(redBrojLika,komadOdece,4,false);
				}
				else {
					ad_tools2.PrikaziRewardVideo();
					isClicked = name;
					Debug.Log("Prikazi reklamu za dugmeElem4");
				}
			}
			else {
				if(komadOdece==0){
					itemsScript.Kupljen03(redBrojLika);
				}else if(komadOdece==1){
					itemsScript.Kupljen13(redBrojLika);
				}else if(komadOdece==2){
					itemsScript.Kupljen23(redBrojLika);
				}else if(komadOdece==3){
					itemsScript.Kupljen33(redBrojLika);
				}else if(komadOdece==4){
					itemsScript.Kupljen43(redBrojLika);
				}else if(komadOdece==5){
					itemsScript.Kupljen53(redBrojLika);
				}else if(komadOdece==6){
					itemsScript.Kupljen63(redBrojLika);
				}
				dressUpTeksture[redBrojLika].PromeniOdecu(redBrojLika,komadOdece,4,false);
			}
			
			voice.PlayPostaviOdecu();
			
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***dugmeElem4");
			break;

		case "dugmeElem5":
			if (firstClick) {
				if(ShopItemsScript.tabel[komadOdece,4]==1 || visibleAD == false) {
					dressUpTeksture[redBrojLika].PromeniOdecu(redBrojLika,komadOdece,5,false);
				}
				else {
					ad_tools2.PrikaziRewardVideo();
					isClicked = name;
					Debug.Log("Prikazi reklamu za dugmeElem5");
				}
			}
			else {
				if(komadOdece==0){
					itemsScript.Kupljen04(redBrojLika);
				}else if(komadOdece==1){
					itemsScript.Kupljen14(redBrojLika);
				}else if(komadOdece==2){
					itemsScript.Kupljen24(redBrojLika);
				}else if(komadOdece==3){
					itemsScript.Kupljen34(redBrojLika);
				}else if(komadOdece==4){
					itemsScript.Kupljen44(redBrojLika);
				}else if(komadOdece==5){
					itemsScript.Kupljen54(redBrojLika);
				}else if(komadOdece==6){
					itemsScript.Kupljen64(redBrojLika);
				}
				dressUpTeksture[redBrojLika].PromeniOdecu(redBrojLika,komadOdece,5,false);
			}
			
			voice.PlayPostaviOdecu();
			
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***dugmeElem5");
			break;

		case "dugmeElem6":
			if (firstClick) {
				if (ShopItemsScript.tabel[komadOdece,5]==1 || visibleAD == false) {
					// Same extra buy check as elem6_m, using the buyItemIndex set by the last
					// ClickButton2, 3, 6 or 13.
					if (komadOdece == 12 || komadOdece == 1 || komadOdece == 2 || komadOdece == 5) {
						if(redBrojLika == 1) {
							if(buyItemsScript.lockedItems[buyItemIndex]==1){
								dressUpTeksture[redBrojLika].PromeniOdecu(redBrojLika,komadOdece,6,false);
							}
							else {
								Debug.Log("Kupi item"+(komadOdece-1));
							}
						}
						else {
							dressUpTeksture[redBrojLika].PromeniOdecu(redBrojLika, komadOdece, 6, false);
						}
					}
					else {
						dressUpTeksture[redBrojLika].PromeniOdecu(redBrojLika, komadOdece, 6, false);
					}
				}
				else {
					ad_tools2.PrikaziRewardVideo();
					isClicked = name;
					Debug.Log("Prikazi reklamu za dugmeElem6");
				}
			}
			else {
				// Purchase pattern with column 5: for example, komadOdece 5 calls Kupljen55.
				if(komadOdece==0){
					itemsScript.Kupljen05(redBrojLika);
				}else if(komadOdece==1){
					itemsScript.Kupljen15(redBrojLika);
				}else if(komadOdece==2){
					itemsScript.Kupljen25(redBrojLika);
				}else if(komadOdece==3){
					itemsScript.Kupljen35(redBrojLika);
				}else if(komadOdece==4){
					itemsScript.Kupljen45(redBrojLika);
				}else if(komadOdece==5){
					itemsScript.Kupljen55(redBrojLika);
				}else if(komadOdece==6){
					itemsScript.Kupljen65(redBrojLika);
				}
				dressUpTeksture[redBrojLika].PromeniOdecu(redBrojLika,komadOdece,6,false);
			}
			
			voice.PlayPostaviOdecu();
			
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***dugmeElem6");
			break;
		
		// Resets only the camera's x, keeping its y and z.
		case "btnCloseShopDialogSP":
			Camera.main.transform.localPosition=new Vector3(0F, Camera.main.transform.localPosition.y, Camera.main.transform.localPosition.z);
			shopDialog.SetActive(false);
			
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***btnCloseShopDialogSP");
			break;
			
		case "btnSettings":
			AnimateButton(GameObject.Find(rez));
			voice.PlaySoundKlik();
			DugmiciLevoAnimacija();
			
			break;
			
		// Shuffle runs as a coroutine, so the random outfit appears piece by piece over about 1.5
		// s.
		case "btnShuffle":
			AnimateButton(GameObject.Find(rez));
			voice.PlaySoundKlik();
			StartCoroutine(this.Shuffle());
			
			break;
			
		// Restores camera x and orthographic size 14, the same reset that Escape uses for this
		// dialog.
		case "btnCloseMoreGames":
			Camera.main.transform.localPosition=new Vector3(0F, Camera.main.transform.localPosition.y, Camera.main.transform.localPosition.z);
			Camera.main.orthographicSize = 14;
			voice.PlaySoundKlik();
			moreGamesDialog.SetActive(false);
			buttonsCategories.SetActive(true);
			
			buttonKomunikacija.SendMessage("ButtonClick","ScenaBiranje***"+rez);
			
			break;
			
		case "btnPoz1":
			
			voice.PlaySoundKlik();
			menjajPozadinu.SetBackground(1);
			
			buttonKomunikacija.SendMessage("ButtonClick","ScenaBiranje***"+rez);
			break;
			
		case "btnPoz2":
			
			voice.PlaySoundKlik();
			menjajPozadinu.SetBackground(2);
			
			
			buttonKomunikacija.SendMessage("ButtonClick","ScenaBiranje***"+rez);
			break;
			
			
		case "btnPoz3":
			
			voice.PlaySoundKlik();
			menjajPozadinu.SetBackground(3);
			
			buttonKomunikacija.SendMessage("ButtonClick","ScenaBiranje***"+rez);
			break;
			
			
		case "btnPoz4":
			
			voice.PlaySoundKlik();
			menjajPozadinu.SetBackground(4);
			
			buttonKomunikacija.SendMessage("ButtonClick","ScenaBiranje***"+rez);
			break;
			
			
		case "btnPoz5":
			
			voice.PlaySoundKlik();
			menjajPozadinu.SetBackground(5);
			
			buttonKomunikacija.SendMessage("ButtonClick","ScenaBiranje***"+rez);
			break;
			
		case "btnPoz6":
			
			voice.PlaySoundKlik();
			menjajPozadinu.SetBackground(6);
			
			buttonKomunikacija.SendMessage("ButtonClick","ScenaBiranje***"+rez);
			break;

			
		// The btnMusic animation plays whichever state icon was hit. The ON case sends the
		// analytics message and the OFF case does not.
		case "btnMusicON":
			AnimateButton(GameObject.Find("MainScena/Buttons/DugmiciDesno/btnMusic"));
			voice.PlaySoundKlik();
			this.MusicControl();
			
			buttonKomunikacija.SendMessage("ButtonClick","ScenaBiranje***"+rez);
			break;
			
			
		case "btnMusicOFF":
			AnimateButton(GameObject.Find("MainScena/Buttons/DugmiciDesno/btnMusic"));
			voice.PlaySoundKlik();
			this.MusicControl();
			break;
			
		case "btnSoundON":
			AnimateButton(GameObject.Find("MainScena/Buttons/DugmiciDesno/btnSound"));
			voice.PlaySoundKlik();
			this.SoundControl();
			
			buttonKomunikacija.SendMessage("ButtonClick","ScenaBiranje***"+rez);
			break;
			
			
		case "btnSoundOFF":
			AnimateButton(GameObject.Find("MainScena/Buttons/DugmiciDesno/btnSound"));
			voice.PlaySoundKlik();
			this.SoundControl();
			break;
			
		// If OpenURL throws, the method returns before the message and the click sound.
		case "btnMoreGames":
			try {
				Application.OpenURL(GlavnaBiranje.linkMoreGames); 
			}
			catch {
				Debug.LogError("Greska more games");
				return;
			}
			
			buttonKomunikacija.SendMessage("ButtonClick","ScenaBiranje***"+rez);
			
			voice.PlaySoundKlik();
			break;
			
		// The right-hand colliders go off 0.3 s later, through ButtonsColliderState.
		case "btnAbout":
			voice.PlaySoundKlik();
			buttonKomunikacija.SendMessage("ButtonClick", "ScenaBiranje***btnAbout");
			
			AnimateButton(GameObject.Find(rez));
			StartCoroutine(ButtonsColliderState(false));
			aboutDialog.SetActive(true);
			
			break;
			
		// Re-enables the right-hand colliders after 0.3 s and sets the camera's y back to 0.
		case "btnCloseAbout":
			voice.PlaySoundKlik();
			StartCoroutine(ButtonsColliderState(true));
			Camera.main.transform.localPosition=new Vector3(Camera.main.transform.localPosition.x, 0F, Camera.main.transform.localPosition.z);
			aboutDialog.SetActive(false);
			break;
		}
	}
	
	/// <summary>
	/// Waits 0.3 s, then sets every BoxCollider under DugmiciDesno, children included, to the given
	/// state. A missing DugmiciDesno object throws at the GetComponentsInChildren call.
	/// </summary>
	private IEnumerator ButtonsColliderState(bool active) {
		yield return new WaitForSeconds(0.3F);
		string path = "MainScena/Buttons/DugmiciDesno";
		GameObject allButtons = GameObject.Find(path);
		BoxCollider[] allBoxColliders = allButtons.GetComponentsInChildren<BoxCollider>();
		foreach (BoxCollider tmp in allBoxColliders) {
			tmp.enabled = active;
		}
	}
	
	/// <summary>
	/// Hides the given dialog, logs a shop cancel, and turns the right-hand colliders back on after
	/// 0.3 s.
	/// </summary>
	public void CloseDialogEvent(GameObject obj) {
		buttonKomunikacija.SendMessage("ButtonClick","ScenaBiranjeShop***Cancel");
		voice.PlaySoundKlik();
		StartCoroutine(ButtonsColliderState(true));
		obj.SetActive(false);
	}
	
	/// <summary>
	/// If OpenURL throws, it returns before sending the analytics message.
	/// </summary>
	public void btnSite() {
		try {
			Application.OpenURL(GlavnaBiranje.linkSite); 
		}
		catch {
			Debug.LogError("Greska prilikom otvaranja sajta");
			return;
		}
		buttonKomunikacija.SendMessage("ButtonClick", "about***linkSite");
	}
	
	/// <summary>
	/// Has no try block, so the message is sent after OpenURL returns.
	/// </summary>
	public void btnFacebook() {
		Application.OpenURL(GlavnaBiranje.linkFB);
		buttonKomunikacija.SendMessage("ButtonClick", "about***linkFacebook");
	}
	
	public void btnGooglePlay() {
		try {
			Application.OpenURL(GlavnaBiranje.linkMoreGames); 
		}
		catch {
			Debug.LogError("Greska google play.");
			return;
		}
		buttonKomunikacija.SendMessage("ButtonClick", "about***linkGooglePlay");
	}
	
	public void btnRateUs() {
		try {
			Application.OpenURL(GlavnaBiranje.linkRateUs); 
		}
		catch {
			Debug.LogError("Greska rate us");
			return;
		}
		buttonKomunikacija.SendMessage("ButtonClick", "about***linkGoogle+");
	}
	
	/// <summary>
	/// Overwritten from PlayerPrefs on every MusicControl or SoundControl call, so their starting
	/// values are not read.
	/// </summary>
	private bool music = true;
	private bool sound = true;
	public GameObject musicON;
	public GameObject musicOFF;
	public GameObject soundON;
	public GameObject soundOFF;
	public GameObject backMusic;
	
	/// <summary>
	/// Toggles music through the "zvuk" key: a missing key or 0 turns music on and stores 1, and 1
	/// turns it off and stores 0. So repeated calls alternate, and the stored value is 1 after
	/// music is turned on.
	/// </summary>
	public void MusicControl() {
		int muzika;
		int zvukTmp;
		if (PlayerPrefs.HasKey("zvuk")) {
			zvukTmp = PlayerPrefs.GetInt("zvuk");
		}
		else {
			zvukTmp = 0;
		}
		
		if (zvukTmp == 0) {
			music = true; // da se upali mozda...
		}
		else {
			music = false;
		}
		
		Debug.Log("#zvukTmp"+zvukTmp);
		
		if (music) {
			musicON.SetActive(true);
			musicOFF.SetActive(false);
			backMusic.SetActive(true);
			backMusic.GetComponent<AudioSource>().enabled=true;
			muzika = 1;
		}
		else {
			musicOFF.SetActive(true);
			musicON.SetActive(false);
			backMusic.SetActive(false);
			muzika = 0;
		}
		
		
		PlayerPrefs.SetInt("zvuk", muzika);
		
	}
	
	/// <summary>
	/// Same toggle on the "sound" key, but it only swaps the icons and stores the value. No audio
	/// object is touched here.
	/// </summary>
	public void SoundControl() {
		int zvuk;
		int zvukTmp;
		if (PlayerPrefs.HasKey("sound")) {
			zvukTmp = PlayerPrefs.GetInt("sound");
		}
		else {
			zvukTmp = 0;
		}
		
		if (zvukTmp == 0) {
			sound = true; // da se upali mozda...
		}
		else {
			sound = false;
		}
		
		Debug.Log("#soundTmp"+zvukTmp);
		
		if (sound) {
			soundON.SetActive(true);
			soundOFF.SetActive(false);
			zvuk = 1;
		}
		else {
			soundON.SetActive(false);
			soundOFF.SetActive(true);
			zvuk = 0;
		}
		
		
		PlayerPrefs.SetInt("sound", zvuk);
		
	}
	
	/// <summary>
	/// Sends "dole" or "gore" to the music, sound and about buttons, alternating on isButtonsDown.
	/// All three objects must exist or GetComponent throws.
	/// </summary>
	private void DugmiciLevoAnimacija() {
		string path = "MainScena/Buttons/DugmiciDesno/btnMusic";
		string path2 = "MainScena/Buttons/DugmiciDesno/btnSound";
		string path3 = "MainScena/Buttons/DugmiciDesno/btnAbout";
		GameObject dugme1 = GameObject.Find(path);
		GameObject dugme2 = GameObject.Find(path2);
		GameObject dugme3 = GameObject.Find(path3);
		if (isButtonsDown == 0)
		{
			dugme1.GetComponent<Animator>().SetTrigger("dole");
			dugme2.GetComponent<Animator>().SetTrigger("dole");
			dugme3.GetComponent<Animator>().SetTrigger("dole");
			isButtonsDown = 1;
		}
		else
		{
			dugme1.GetComponent<Animator>().SetTrigger("gore");
			dugme2.GetComponent<Animator>().SetTrigger("gore");
			dugme3.GetComponent<Animator>().SetTrigger("gore");
			isButtonsDown = 0;
		}
	}
	
	/// <summary>
	/// Looks up Button1 to Button15 on every call. SetButtonState needs all 15 to be found.
	/// </summary>
	private GameObject[] ButtonsCategories() {
		GameObject[] tmp = new GameObject[15];
		for (int i = 0; i < 15; i++) {
			tmp[i] = GameObject.Find("Canvas/Panel/Scroll View/ContentPanel/Button"+(i+1));
		}
		return tmp;
	}
	
	
	/// <summary>
	/// Clears the active-button state on both texture sets of the current character.
	/// </summary>
	private void ResetAktivnihDugmica() {
		dressUpTeksture[redBrojLika].ResetButtons(11);
		makeUpTeksture[redBrojLika].ResetButtons(11);
	}
	
	public Sprite imgActive;
	public Sprite imgNormal;
	
	/// <summary>
	/// Gives the active sprite to the button at index num and the normal sprite to the others. The
	/// ClickButton methods use these indices: 1..5 use 0..4, 6 uses 11, 7 uses 5, 8 uses 13, 9 and
	/// 10 use 6 and 7, 11 uses 12, 12..14 use 8..10, and backgrounds use 14.
	/// </summary>
	private void SetButtonState(int num) {
		GameObject[] btns = this.ButtonsCategories();
		for (int i = 0; i < 15; i++) {
			if (i == num) {
				btns[i].GetComponent<Image>().sprite = imgActive;
			}
			else {
				btns[i].GetComponent<Image>().sprite = imgNormal;
			}
		}
	}
	
	/// <summary>
	/// Routes element 1 by isDressUpButtons. In background mode it also calls SetClickBack with N
	/// minus 1 (0 here) on the first clothing set, and ClickElement2..6 follow the same pattern.
	/// </summary>
	public void ClickElement1() {
		if (isDressUpButtons == 0) {
			ButtonClickEvent("dugmeElem1",true);
		}
		else if (isDressUpButtons == 1) {
			ButtonClickEvent("elem1_m",true);
		}
		else {
			ButtonClickEvent("btnPoz1",true);
			dressUpTeksture[0].SetClickBack(0);
		}
	}
	
	public void ClickElement2() {
		if (isDressUpButtons == 0) {
			ButtonClickEvent("dugmeElem2",true);
		}
		else if (isDressUpButtons == 1) {
			ButtonClickEvent("elem2_m",true);
		}
		else {
			ButtonClickEvent("btnPoz2",true);
			dressUpTeksture[0].SetClickBack(1);
		}
	}
	
	public void ClickElement3() {
		if (isDressUpButtons == 0) {
			ButtonClickEvent("dugmeElem3",true);
		}
		else if (isDressUpButtons == 1) {
			ButtonClickEvent("elem3_m",true);
		}
		else {
			ButtonClickEvent("btnPoz3",true);
			dressUpTeksture[0].SetClickBack(2);
		}
	}
	
	public void ClickElement4() {
		if (isDressUpButtons == 0) {
			ButtonClickEvent("dugmeElem4",true);
		}
		else if (isDressUpButtons == 1) {
			ButtonClickEvent("elem4_m",true);
		}
		else {
			ButtonClickEvent("btnPoz4",true);
			dressUpTeksture[0].SetClickBack(3);
		}
	}
	
	public void ClickElement5() {
		if (isDressUpButtons == 0) {
			ButtonClickEvent("dugmeElem5",true);
		}
		else if (isDressUpButtons == 1) {
			ButtonClickEvent("elem5_m",true);
		}
		else {
			ButtonClickEvent("btnPoz5",true);
			dressUpTeksture[0].SetClickBack(4);
		}
	}
	
	public void ClickElement6() {
		if (isDressUpButtons == 0) {
			ButtonClickEvent("dugmeElem6",true);
		}
		else if (isDressUpButtons == 1) {
			ButtonClickEvent("elem6_m",true);
		}
		else {
			ButtonClickEvent("btnPoz6",true);
			dressUpTeksture[0].SetClickBack(5);
		}
	}
	
	/// <summary>
	/// Selects clothing category 0. While its flag is true, the button is highlighted and the flag
	/// flips to false, so a second click in a row skips the highlight. Clicking any other category
	/// resets this flag to true, and every make-up flag is reset too.
	/// </summary>
	public void ClickButton1() {
		
		if(goMakeUp==false)
		{
			isDressUpButtons = 0;
			this.ResetAktivnihDugmica();
			goDressUp=true;
			if (this.dressUpBtnStatus[0]) {
				this.SetButtonState(0);
				katanci.SetActive(true);

			}
			
			for (int i = 0; i < 7; i++) {
				if (i != 0) {
					dressUpBtnStatus[i] = true;
				}
				else {
					this.dressUpBtnStatus[0] = (!this.dressUpBtnStatus[0]);
				}
				this.makeUpBtnStatus[i] = true;
			}
			
			niziElem = true;
			// buyItemIndex is not changed here, so the sixth-item check keeps the value from the
			// last ClickButton2, 3, 6 or 13.
			komadOdece = 0;
			this.voice.PlaySoundKlik();
			ShowIcons(0);
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***btnDressUp1");
		}
	}
	
	public void ClickButton2() {
		
		if(goMakeUp==false)
		{
			isDressUpButtons = 0;
			this.ResetAktivnihDugmica();
			
			goDressUp=true;
			
			if (this.dressUpBtnStatus[1]) {
				this.SetButtonState(1);
				katanci.SetActive(true);
			}
			
			for (int i = 0; i < 7; i++) {
				if (i != 1) {
					dressUpBtnStatus[i] = true;
				}
				else {
					this.dressUpBtnStatus[1] = (!this.dressUpBtnStatus[1]);
				}
				this.makeUpBtnStatus[i] = true;
			}
			
			niziElem = true;
			komadOdece = 1;
			// Pairs category 1 with buy slot 1 for the sixth-item check in ButtonClickEvent.
			buyItemIndex = 1;
			this.voice.PlaySoundKlik();
			ShowIcons(0);
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***btnDressUp2");
		}
	}
	
	public void ClickButton3() {
		
		if(goMakeUp==false)
		{
		
			isDressUpButtons = 0;
			this.ResetAktivnihDugmica();
			
			goDressUp=true;
			
			if (this.dressUpBtnStatus[2]) {
				this.SetButtonState(2);
				katanci.SetActive(true);
			}
			
			for (int i = 0; i < 7; i++) {
				if (i != 2) {
					dressUpBtnStatus[i] = true;
				}
				else {
					this.dressUpBtnStatus[2] = (!this.dressUpBtnStatus[2]);
				}
				this.makeUpBtnStatus[i] = true;
			}
			
			niziElem = true;
			komadOdece = 2;
			buyItemIndex = 2;
			this.voice.PlaySoundKlik();
			ShowIcons(0);
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***btnDressUp3");
		}
	}
	
	/// <summary>
	/// Selects clothing category 3 and highlights button index 3. Update calls it once when the
	/// entry scroll reaches 0.
	/// </summary>
	public void ClickButton4() {
		
		// The intro scroll in Update calls it when goMakeUp is still false.
		if(goMakeUp==false)
		{
			isDressUpButtons = 0;
			this.ResetAktivnihDugmica();
			
			goDressUp=true;
			
			if (this.dressUpBtnStatus[3]) {
				this.SetButtonState(3);
				katanci.SetActive(true);
			}
			
			for (int i = 0; i < 7; i++) {
				if (i != 3) {
					dressUpBtnStatus[i] = true;
				}
				else {
					this.dressUpBtnStatus[3] = (!this.dressUpBtnStatus[3]);
				}
				this.makeUpBtnStatus[i] = true;
			}
			
			niziElem = true;
			komadOdece = 3;
			this.voice.PlaySoundKlik();
			ShowIcons(0);
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***btnDressUp4");
		}
	}
	
	public void ClickButton5() {
		if(goMakeUp==false)
		{
			isDressUpButtons = 0;
			this.ResetAktivnihDugmica();
				goDressUp=true;
			if (this.dressUpBtnStatus[4]) {
				this.SetButtonState(4);
				katanci.SetActive(true);
			}
			
			for (int i = 0; i < 7; i++) {
				if (i != 4) {
					dressUpBtnStatus[i] = true;
				}
				else {
					this.dressUpBtnStatus[4] = (!this.dressUpBtnStatus[4]);
				}
				this.makeUpBtnStatus[i] = true;
			}
			
			niziElem = true;
			komadOdece = 4;
			this.voice.PlaySoundKlik();
			ShowIcons(0);
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***btnDressUp5");
		}
	}
	
	/// <summary>
	/// Category 5 highlights button index 11 and uses buy slot 3.
	/// </summary>
	public void ClickButton6() {
		if(goMakeUp==false)
		{
			isDressUpButtons = 0;
			this.ResetAktivnihDugmica();
			
			goDressUp=true;
			
			if (this.dressUpBtnStatus[5]) {
				this.SetButtonState(11);
				katanci.SetActive(true);
			}
			
			for (int i = 0; i < 7; i++) {
				if (i != 5) {
					dressUpBtnStatus[i] = true;
				}
				else {
					this.dressUpBtnStatus[5] = (!this.dressUpBtnStatus[5]);
				}
				this.makeUpBtnStatus[i] = true;
			}
			
			niziElem = true;
			komadOdece = 5;
			buyItemIndex = 3;
			this.voice.PlaySoundKlik();
			ShowIcons(0);
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***btnDressUp6");
		}
	}
	
	public void ClickButton7() {
		if(goMakeUp==false)
		{
			isDressUpButtons = 0;
			this.ResetAktivnihDugmica();
			
			goDressUp=true;
			
			if (this.dressUpBtnStatus[6]) {
				this.SetButtonState(5);
				katanci.SetActive(true);
			}
			
			for (int i = 0; i < 7; i++) {
				if (i != 6) {
					dressUpBtnStatus[i] = true;
				}
				else {
					this.dressUpBtnStatus[6] = (!this.dressUpBtnStatus[6]);
				}
				this.makeUpBtnStatus[i] = true;
			}
			
			niziElem = true;
			komadOdece = 6;
			this.voice.PlaySoundKlik();
			ShowIcons(0);
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***btnDressUp7");
		}
	}
	
	/// <summary>
	/// Make-up part 0: komadOdece 7, so GetIconPath reads kategorije[7]. It starts the make-up move
	/// and does nothing while goDressUp is set.
	/// </summary>
	public void ClickButton8() {
		if(goDressUp==false)
		{
			isDressUpButtons = 1;
			this.ResetAktivnihDugmica();
			this.voice.PlaySoundKlik();
			makeUpDeo = 0;
			
			goMakeUp=true;
			
			if (this.makeUpBtnStatus[0]) {
				this.SetButtonState(13);
				katanci.SetActive(true);
			}
			
			for (int i = 0; i < 7; i++) {
				if (i != 0) {
					makeUpBtnStatus[i] = true;
				}
				else {
					this.makeUpBtnStatus[0] = (!this.makeUpBtnStatus[0]);
				}
				this.dressUpBtnStatus[i] = true;
			}
			komadOdece = 7;
			ShowIcons(0);
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***btnMakeUp1");
		}
	}
	
	/// <summary>
	/// Make-up part 1 (komadOdece 8). btnMakeUp calls this after setting goMakeUp.
	/// </summary>
	public void ClickButton9() {
		if(goDressUp==false)
		{
			isDressUpButtons = 1;
			this.ResetAktivnihDugmica();
			this.voice.PlaySoundKlik();
			makeUpDeo = 1;
			
			goMakeUp=true;
			
			if (this.makeUpBtnStatus[1]) {
				this.SetButtonState(6);
				katanci.SetActive(true);
			}
			
			for (int i = 0; i < 7; i++) {
				if (i != 1) {
					makeUpBtnStatus[i] = true;
				}
				else {
					this.makeUpBtnStatus[1] = (!this.makeUpBtnStatus[1]);
				}
				this.dressUpBtnStatus[i] = true;
			}
			komadOdece = 8;
			ShowIcons(0);
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***btnMakeUp2");
		}
	}
	
	public void ClickButton10() {
		if(goDressUp==false)
		{
			isDressUpButtons = 1;
			this.ResetAktivnihDugmica();
			this.voice.PlaySoundKlik();
			makeUpDeo = 2;
			
			goMakeUp=true;
			
			if (this.makeUpBtnStatus[2]) {
				this.SetButtonState(7);
				katanci.SetActive(true);
			}
			
			for (int i = 0; i < 7; i++) {
				if (i != 2) {
					makeUpBtnStatus[i] = true;
				}
				else {
					this.makeUpBtnStatus[2] = (!this.makeUpBtnStatus[2]);
				}
				this.dressUpBtnStatus[i] = true;
			}
			komadOdece = 9;
			ShowIcons(0);
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***btnMakeUp3");
		}
	}
	
	public void ClickButton11() {
		if(goDressUp==false)
		{
			isDressUpButtons = 1;
			this.ResetAktivnihDugmica();
			this.voice.PlaySoundKlik();
			makeUpDeo = 3;
			
			goMakeUp=true;
			
			if (this.makeUpBtnStatus[3]) {
				this.SetButtonState(12);
				katanci.SetActive(true);
			}
			
			for (int i = 0; i < 7; i++) {
				if (i != 3) {
					makeUpBtnStatus[i] = true;
				}
				else {
					this.makeUpBtnStatus[3] = (!this.makeUpBtnStatus[3]);
				}
				this.dressUpBtnStatus[i] = true;
			}
			komadOdece = 10;
			ShowIcons(0);
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***btnMakeUp4");
		}
	}
	
	public void ClickButton12() {
		if(goDressUp==false)
		{
			isDressUpButtons = 1;
			this.ResetAktivnihDugmica();
			this.voice.PlaySoundKlik();
			makeUpDeo = 4;
			
			goMakeUp=true;
			
			if (this.makeUpBtnStatus[4]) {
				this.SetButtonState(8);
				katanci.SetActive(true);
			}
			
			for (int i = 0; i < 7; i++) {
				if (i != 4) {
					makeUpBtnStatus[i] = true;
				}
				else {
					this.makeUpBtnStatus[4] = (!this.makeUpBtnStatus[4]);
				}
				this.dressUpBtnStatus[i] = true;
			}
			komadOdece = 11;
			ShowIcons(0);
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***btnMakeUp5");
		}
	}
	
	/// <summary>
	/// Unlike ClickButton8..12, this one checks goMakeUp and starts the dress-up move even though
	/// isDressUpButtons becomes 1. It selects part 5, category 12, buy slot 0.
	/// </summary>
	public void ClickButton13() {
		if(goMakeUp==false)
		{
			isDressUpButtons = 1;
			this.ResetAktivnihDugmica();
			this.voice.PlaySoundKlik();
			makeUpDeo = 5;
			
			goDressUp=true;
			
			if (this.makeUpBtnStatus[5]) {
				this.SetButtonState(9);
				katanci.SetActive(true);
			}
			
			for (int i = 0; i < 7; i++) {
				if (i != 5) {
					makeUpBtnStatus[i] = true;
				}
				else {
					this.makeUpBtnStatus[5] = (!this.makeUpBtnStatus[5]);
				}
				this.dressUpBtnStatus[i] = true;
			}
			komadOdece = 12;
			buyItemIndex = 0;
			ShowIcons(0);
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***btnMakeUp6");
		}
	}
	
	/// <summary>
	/// Same pattern as ClickButton13 for part 6, category 13. buyItemIndex is left unchanged.
	/// </summary>
	public void ClickButton14() {
		if(goMakeUp==false)
		{
			isDressUpButtons = 1;
			this.ResetAktivnihDugmica();
			this.voice.PlaySoundKlik();
			makeUpDeo = 6;
			
			goDressUp=true;
			
			if (this.makeUpBtnStatus[6]) {
				this.SetButtonState(10);
				katanci.SetActive(true);
			}
			
			for (int i = 0; i < 7; i++) {
				if (i != 6) {
					makeUpBtnStatus[i] = true;
				}
				else {
					this.makeUpBtnStatus[6] = (!this.makeUpBtnStatus[6]);
				}
				this.dressUpBtnStatus[i] = true;
			}
			komadOdece = 13;
			ShowIcons(0);
			buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***btnMakeUp7");
		}
	}
	
	/// <summary>
	/// Switches the element buttons to backgrounds. btnPoz flips on every call, so index 14 is
	/// highlighted only on every other call. All category flags are reset, and background icons
	/// replace the item icons with the locks removed.
	/// </summary>
	public void ClickChangeBackground() {
		isDressUpButtons = 2;
		this.dressUpTeksture[0].ResetButtons(7);
		this.voice.PlaySoundKlik();
		if (this.btnPoz) {
			this.SetButtonState(14);
		}
		this.btnPoz = !this.btnPoz;
		for (int i = 0; i < 7; i++) {
			dressUpBtnStatus[i] = true;
			makeUpBtnStatus[i] = true;
		}
		ShowIcons(1);
		itemsScript.RemoveLocks();
		buttonKomunikacija.SendMessage("ButtonClick","Scenaplay***btnPozadina");
	}
	
	/// <summary>
	/// Starts the voice line, then waits the clip length minus 0.5 s. Nothing follows the wait, and
	/// a missing Scena1/Character1 object throws at the GetComponent call.
	/// </summary>
	private IEnumerator DinahTalk() {
		voice.DinahPrica();
		AudioSource audioSourceDinah = GameObject.Find("Scena1/Character1").GetComponent<AudioSource>();
		yield return new WaitForSeconds(audioSourceDinah.clip.length - 0.5F);
	}

	private IEnumerator AriaTalk()
	{
		voice.AriaPrica();
		AudioSource audioSourceAria = GameObject.Find("Scena2/Character2").GetComponent<AudioSource>();
		yield return new WaitForSeconds(audioSourceAria.clip.length - 0.5F);
	}

	private IEnumerator PhilipTalk()
	{
		voice.PhilipPrica();
		AudioSource audioSourcePhilip = GameObject.Find("Scena3/Character3").GetComponent<AudioSource>();
		yield return new WaitForSeconds(audioSourcePhilip.clip.length - 0.5F);
	}
	
	private IEnumerator Character4Talk()
	{
		voice.Character4Prica();
		AudioSource audioSourceCharacter4 = GameObject.Find("Scena4/Character4").GetComponent<AudioSource>();
		yield return new WaitForSeconds(audioSourceCharacter4.clip.length - 0.5F);
	}

	private void KontrolaPricanja(bool active)
	{
	}

	/// <summary>
	/// Unused assets are released one second before the scene loads, and the right-hand menu is
	/// hidden first so its state does not carry over. The loading scene then opens the home screen.
	/// </summary>
	private IEnumerator PovratakNaGlavnu() {
		Resources.UnloadUnusedAssets();
		yield return new WaitForSeconds(1F);
		DugmiciDesnoReset();
		Splash.NextLevel = "ScenaMain";
		Application.LoadLevel("Loading");
	}
	
	/// <summary>
	/// index 0 loads the six icons for the current character and category and refreshes the lock
	/// and buy states. Any other index loads the background icons.
	/// </summary>
	private void ShowIcons(int index) {
		string path = string.Empty;
		GameObject[] icons = new GameObject[6];
		if (index == 0) {//make up i dress up deo

			path = "Canvas/Panel/Elementi/";
		
			string iconsPath = this.GetIconPath();
			for (int i = 0; i < 6; i++) {
				icons[i] = GameObject.Find(path+"Button"+(i+1)+"/Image"+(i+1));
				if (icons[i] != null) {
					try {
						// Loads the full sprite set once per icon and uses sprite i. With fewer
						// than six sprites, the index error is caught and logged, and that icon
						// keeps its old sprite.
						Sprite[] tmp = Resources.LoadAll<Sprite>(iconsPath);
						icons[i].GetComponent<Image>().sprite = tmp[i];
					}
					catch {
						Debug.LogError("Greska prilikom postavljanja ikonica.");
					}
				}
			}

			// Refreshes the lock overlays for the character and the buy state for the current
			// buyItemIndex.
			itemsScript.CheckIsUnlock(redBrojLika);
			buyItemsScript.CheckForBuy(buyItemIndex);
		}
		else {//backgrounds deo

			path = "Canvas/Panel/Elementi/";
		
			string iconsPath = "Ikone/Pozadine";
			for (int i = 0; i < 6; i++) {
				icons[i] = GameObject.Find(path+"Button"+(i+1)+"/Image"+(i+1));
				if (icons[i] != null) {
					try {
						Sprite[] tmp = Resources.LoadAll<Sprite>(iconsPath);
						icons[i].GetComponent<Image>().sprite = tmp[i];
					}
					catch {
						Debug.LogError("Greska prilikom postavljanja ikonica pozadine.");
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Builds the Resources folder from the character and category. For example, redBrojLika 2 and
	/// komadOdece 9 give "Ikone/Character2/Oci". The array has 14 entries, so komadOdece must be
	/// 0..13.
	/// </summary>
	private string GetIconPath() {
		string[] kategorije = new string[]{"Ukrasi za kosu", "Majice", "Suknje", "Plast", "Cipele", "Narukvice", "Dodaci", "Usi", "Rukavice", "Oci", "Trepavice", "Usne", "Facepaint", "Ogrlice" };
		Debug.Log("Ikone/Character"+redBrojLika+"/"+kategorije[komadOdece]);
		return "Ikone/Character"+redBrojLika+"/"+kategorije[komadOdece];
	}
	
	/// <summary>
	/// Same alternating pattern as DugmiciLevoAnimacija, on the MenuChoose buttons, keyed by the
	/// static settingsDole.
	/// </summary>
	private void DugmiciSettingsAnimacija() {
		string path = "MenuChoose/Dugmici/DugmiciDesno/btnSounds";
		string path2 = "MenuChoose/Dugmici/DugmiciDesno/btnLike";
		string path3 = "MenuChoose/Dugmici/DugmiciDesno/btnAbout";
		GameObject dugme1 = GameObject.Find(path);
		GameObject dugme2 = GameObject.Find(path2);
		GameObject dugme3 = GameObject.Find(path3);
		if (settingsDole == 0)
		{
			dugme1.GetComponent<Animator>().SetTrigger("dole");
			dugme2.GetComponent<Animator>().SetTrigger("dole");
			dugme3.GetComponent<Animator>().SetTrigger("dole");
			settingsDole = 1;
		}
		else
		{
			dugme1.GetComponent<Animator>().SetTrigger("gore");
			dugme2.GetComponent<Animator>().SetTrigger("gore");
			dugme3.GetComponent<Animator>().SetTrigger("gore");
			settingsDole = 0;
		}
	}

	/// <summary>
	/// Alternates "show" and "hide" on the right-hand holder and records the state in the static
	/// buttonsDole.
	/// </summary>
	private void DugmiciDesnoAnimacija() {
		string path = "MainScena/Buttons/btnDesno/ostliHolder";
		GameObject dugme1 = GameObject.Find(path);
		if (buttonsDole == 0)
		{
			dugme1.GetComponent<Animator>().SetTrigger("show");
			buttonsDole = 1;
		}
		else
		{
			dugme1.GetComponent<Animator>().SetTrigger("hide");
			buttonsDole = 0;
		}
	}

	/// <summary>
	/// Sends "hide" only when the holder is shown, so calling it twice in a row triggers the
	/// animation once.
	/// </summary>
	private void DugmiciDesnoReset() {
		string path = "MainScena/Buttons/btnDesno/ostliHolder";
		GameObject dugme1 = GameObject.Find(path);
		if (buttonsDole == 1) {
			dugme1.GetComponent<Animator>().SetTrigger("hide");
			buttonsDole = 0;
		}
	}
	
	
	
	

	/// <summary>
	/// Applies a random item to each of the seven make-up parts and seven clothing categories,
	/// waiting 0.1 s between steps, then changes the background. The total run is 1.5 s, or 1.6 s
	/// when random[0] is even.
	/// </summary>
	private IEnumerator Shuffle() {
		efekti.Play();
		int[] random = new int[7];
		for (int i = 0; i < 7; i++) {
			// Range with int arguments excludes the upper bound, so each value is 1..5.
			random[i] = UnityEngine.Random.Range(1, 6);
		}
		for (int i = 0; i < 7; i++) {
			makeUpTeksture[redBrojLika].MakeUp(redBrojLika, i, random[i], true);
			yield return new WaitForSeconds(0.1F);
			dressUpTeksture[redBrojLika].PromeniOdecu(redBrojLika, i, random[i], true);
			yield return new WaitForSeconds(0.1F);
		}
		if (random[0] % 2 == 0) {//da ne bude uvek glava sa dressup teksturom
			dressUpTeksture[redBrojLika].PromeniOdecu(redBrojLika, 0, random[0], true);
			yield return new WaitForSeconds(0.1F);
		}
		menjajPozadinu.Promeni(true);
		yield return new WaitForSeconds(0.1F);
	}
	
	/// <summary>
	/// Puts the root in a fixed close-up pose, then opens the photo menu with the camera part a
	/// tenth of a second later.
	/// </summary>
	private IEnumerator StartPhotoSeassion() {
		vilaPlay.transform.localPosition = new Vector3(0,2,-3);
		vilaPlay.transform.localScale = new Vector3(2,2,1);
		yield return new WaitForSeconds(0.1F);
		menuSlikanje.SetActive(true);
		slikanje.SetActive(true);
	}
	
	
	/// <summary>
	/// A name containing "btn" plays DugmeAnim at speed 1, and one containing "elem" plays it at
	/// 0.75. A name with both plays it twice, and the second call leaves the speed at 0.75.
	/// </summary>
	private void AnimateButton(GameObject btn) {
		if (btn.name.Contains("btn")) {
			btn.animation["DugmeAnim"].speed = 1F;
			btn.animation.Play("DugmeAnim");
		}
		if (btn.name.Contains("elem")) {
			btn.animation["DugmeAnim"].speed = .75F;
			btn.animation.Play("DugmeAnim");
		}
	}
	
	private AD_tools2 ad_tools2;
	
	/// <summary>
	/// Plays DugmeAnim2 at 0.75 speed, only for names containing "Elem" with a capital E.
	/// </summary>
	private void AnimateButtonManji(GameObject btn) {
		if (btn.name.Contains("Elem")) {
			btn.animation["DugmeAnim2"].speed = .75F;
			btn.animation.Play("DugmeAnim2");
		}
	}

	/// <summary>
	/// Casts from the main camera through the screen point, up to 30 units, and returns the name of
	/// the first collider hit, or an empty string on a miss.
	/// </summary>
	private string RaycastFunct(UnityEngine.Vector3 tach) {
		RaycastHit raycastHit;
		tach = tach + new Vector3(0, 0, 4.71F);
		Ray ray = Camera.main.ScreenPointToRay(tach);
		if (!Physics.Raycast(ray, out raycastHit, 30F)) {
			return string.Empty;
		}
		return raycastHit.transform.name;
	}
	
	/// <summary>
	/// Found in OnEnable. It supplies lockedItems and CheckForBuy for the sixth-item buy check.
	/// </summary>
	private BuyItems buyItemsScript;
	/// <summary>
	/// Buy slot 0..3 for the current category, set by ClickButton2, 3, 6 and 13.
	/// </summary>
	private int buyItemIndex;
	
	

}
