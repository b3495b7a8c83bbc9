using UnityEngine;
using UnityEngine.UI;

public class MenuButtonsHandler : MonoBehaviour
{
	public GameObject settings;
	public GameObject MenuScreen;
	public GameObject WeaponsScreen;
	public GameObject ShopScreen;
	public GameObject EquipScreen;
	public GameObject ProfileScreen;
	public GameObject QuitScreen;
	public GameObject[] weaponsInfo;
	public GameObject[] BuyWeaponsItems;
	public GameObject[] BuyShopItems;
	public GameObject[] EquipedItems;
	public GameObject[] MissionSlcScreens;
	public GameObject[] MissionBtns;
	public GameObject[] LiveMenuScreenObjects;
	public GameObject[] soundMusicBtns;
	public GameObject[] weaponsLock;
	public GameObject Title;
	public AudioClip clickSound;
	public GameObject totalGameGold;
	public GameObject totalGameCash;
	public Slider MissionHealthBarSlider;
	public Slider WeaponHealthBarSlider;
	public Slider ShopHealthBarSlider;
	public Slider EquipHealthBarSlider;
	public Slider ProfileHealthBarSlider;
	public Text MissioncurrentLevel;
	public Text weaponCurrentLevel;
	public Text shopCurrentLevel;
	public Text equipCurrentLevel;
	public Text profileCurrentLevel;
	public Text[] ProfileTexts;
	public Text[] AllMenuCashTexts;
	public Text[] AllMenuGoldTexts;
	public Text[] BuyShopItemsConfirmationTexts;
	public Text[] BuyWeaponsConfirmationTexts;
	public GameObject CanvasLoadingWindow;
	public Slider loadingWindowSlider;
	AsyncOperation asyncLoadingOperation;
	private int weaponNum;
	private bool isQuit;
	private bool isSettings;
	int shopItemNum;
	bool isCancelShopItems;
	public static bool IsImageState = false;
	public GameObject[] demoHands;
	bool isBuyM1911HandAnim;
	bool isBuyMP5HandAnim;
	public GameObject WeaponBtnAnim;
	public static bool isDemoScecondMission;
	bool isDemoFrstMission;
	bool isOtherScreens;
	bool isMissionScreen;
	public static int medikitCount;
	public static int timeSlowCount;
	public static int dummyCorpseCount;
	public static int zoomCount;
	public GameObject buyBtn;
	bool isDemoCancelConfirmDialog;
	bool isDemobackButtonHand;
	bool isDemoMissionBtnHand = true;
	bool isDemoMissionStartBtnHand;
	bool isDemoSecondMissionBtnHandAnim = true;
	bool isDemoSecondMissionStartBtnAnim = true;
	public Sprite purchaseDoneImge;
	public Sprite purchaseErrorImg;
	public Image purchaseMedikitImgResult;
	public Image purchaseScopeImgResult;
	public Image purchaseDummyImgResult;
	public Image purchaseTimeSlowImgResult;
	public Text loadingText;
	string[] loadingTextArr = new string[5] {"Loading", "Loading.", "Loading..", "Loading...", "Loading...."};
	int loadingIndex = 0;
	bool mission1HandsDisable;
	public static bool soundcheck = false;
	bool isBackBtnFirstTimeDone;
	bool isStartMissionBtnDone;
	bool startMissionDamoDone = true;
	bool isMission1DamoForWeaponHands;
	public GameObject startMission1Screen;
	public GameObject crossBtnOfStartMission1;
	public GameObject settingBtn;
	public GameObject buyDialogM1911;
	public GameObject backBtnBuyDialog;
	public GameObject crossBtnOfBuyM1911;
	public GameObject equipForMission2Damo;
	public GameObject weaponForMission2Damo;
	public GameObject shopForMission2Damo;
	public GameObject profileForMission2Damo;
	public GameObject startMission2Screen;
	public GameObject crossBtnOfStartMission2;
	public GameObject buyDialogMP5;
	public GameObject crossBtnOfBuyMP5;
	public GameObject m1911gunForBuyMP5;
	public GameObject katanaForBuyMP5;
	public GameObject mp5ForBuyMP5;
	public GameObject shotGunForBuyMP5;
	public GameObject ak45ForBuyMP5;
	public GameObject sniperForBuyMP5;
	public GameObject mp4ForBuyMP5;
	public GameObject buyMP5Button;
	public GameObject mission1Icon;
	public GameObject mission2Icon;
	public GameObject backBtnShop;
	public GameObject shopScrolRect;
	public GameObject shopZoomBuyBtn;
	public GameObject shopTimeSlowBuyBtn;
	public GameObject shopDummyBuyBtn;
	public GameObject buyMedikitCrossBtn;
	public GameObject buyMP5CrossBtn;
	public GameObject lastHandDemo;
	public GameObject lastClickHereDemo;
	static bool lastDemoDone;
	static bool isBackFromAllDemo;
	bool medikitFirstTime;
	bool isEscape;
	public GameObject moreBtn;
	public GameObject shareBtn;
	bool weaponItemShow;
	bool shopItemShow;
	void Start ()
	{
		weaponNum = 0;
		if (PlayerPrefs.GetString ("MusicOn") == "False") {
			PlayerPrefs.SetString ("MusicOn", "False");
			PlayerPrefs.Save ();
			
			soundMusicBtns[3].SetActive(true);
			soundMusicBtns[1].SetActive(false);
		} else {
			PlayerPrefs.SetString ("MusicOn", "True");
			PlayerPrefs.Save ();
			
			soundMusicBtns[1].SetActive(true);
			soundMusicBtns[3].SetActive(false);
		}
		if (PlayerPrefs.GetString ("SoundOn") == "False") {
			PlayerPrefs.SetString ("SoundOn", "False");
			
			PlayerPrefs.Save ();
			soundMusicBtns[0].SetActive(false);
			soundMusicBtns [2].SetActive (true);
			
		} else {
			PlayerPrefs.SetString ("SoundOn", "True");
			
			PlayerPrefs.Save ();
			soundMusicBtns[0].SetActive(true);
			soundMusicBtns [2].SetActive (false);
			
			
		}
		
		if (PlayerPrefs.GetInt("gameStartupReward") == 0) {
			PlayerPrefs.SetInt("totalGameCash", (PlayerPrefs.GetInt("totalGameCash"))+400);
			PlayerPrefs.SetInt("CoinRewareAfterFirstMission", 6);
			PlayerPrefs.SetInt ("gameStartupReward", 1);
			
			MissionHealthBarSlider.value = 0.2f;
			WeaponHealthBarSlider.value = 0.2f;
			ShopHealthBarSlider.value = 0.2f;
			EquipHealthBarSlider.value = 0.2f;
			ProfileHealthBarSlider.value = 0.2f;
			
			MissioncurrentLevel.text = "1";
			weaponCurrentLevel.text = "1";
			shopCurrentLevel.text = "1";
			equipCurrentLevel.text = "1";
			profileCurrentLevel.text = "1";
			
			MissionBtns[1].SetActive(false);
			MissionBtns[2].SetActive(false);
			
			PlayerPrefs.SetInt("MedikitPurchase", 0);
			PlayerPrefs.SetInt("TimeSlowPurchase", 0);
			PlayerPrefs.SetInt("DummyPurchase", 0);
			PlayerPrefs.SetInt("ScopePurchase", 0);
			
			PlayerPrefs.SetInt("MedikitCounter", 0);
			PlayerPrefs.SetInt("TimeSlowCounter", 0);
			PlayerPrefs.SetInt("DummyCounter", 0);
			PlayerPrefs.SetInt("ScopeCounter", 0);
		}
	}
	void Update ()
	{
		if (asyncLoadingOperation != null) {
			loadingWindowSlider.value = asyncLoadingOperation.progress;
			if (loadingIndex != 4) {
				loadingIndex++;
				loadingText.text = loadingTextArr [loadingIndex];
			} else {
				loadingIndex = 0;
				loadingText.text = loadingTextArr [loadingIndex];
			}
		}
		if (startMission1Screen.activeSelf || startMission2Screen.activeSelf) {
			settingBtn.GetComponent<Button> ().interactable = false;
			if (PlayerPrefs.GetInt ("equippedM1911") == 0) {
				crossBtnOfStartMission1.GetComponent<Button> ().interactable = false;
			} else {
				crossBtnOfStartMission1.GetComponent<Button> ().interactable = true;
			}
		} else {
			if (!isEscape) {
				settingBtn.GetComponent<Button> ().interactable = true;
			} else {
				settingBtn.GetComponent<Button> ().interactable = false;
			}
		}
		if (buyDialogM1911.activeSelf || buyDialogMP5.activeSelf) {
			backBtnBuyDialog.GetComponent<Button> ().interactable = false;
			if (PlayerPrefs.GetInt ("equippedM1911") == 0) {
				crossBtnOfBuyM1911.GetComponent<Button> ().interactable = false;
			} else {
				crossBtnOfBuyM1911.GetComponent<Button> ().interactable = true;
			}
		} else {
			backBtnBuyDialog.GetComponent<Button> ().interactable = true;
		}
		if (demoHands [4].activeSelf) {
			demoHands [14].SetActive (false);
			demoHands [15].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("equippedM1911") == 0 && isDemoFrstMission) {
			demoHands [0].SetActive (true);
			demoHands [4].SetActive (true);
			weaponForMission2Damo.GetComponent<Button> ().interactable = true;
			if (weaponNum == 0 && !isBuyM1911HandAnim) {
				demoHands [1].SetActive (true);
				demoHands [3].SetActive (true);
				m1911gunForBuyMP5.GetComponent<Button> ().interactable = true;
				katanaForBuyMP5.GetComponent<Button> ().interactable = false;
				mp5ForBuyMP5.GetComponent<Button> ().interactable = false;
				shotGunForBuyMP5.GetComponent<Button> ().interactable = false;
				ak45ForBuyMP5.GetComponent<Button> ().interactable = false;
				sniperForBuyMP5.GetComponent<Button> ().interactable = false;
				mp4ForBuyMP5.GetComponent<Button> ().interactable = false;
				backBtnBuyDialog.GetComponent<Button> ().interactable = false;
			}
			else {
				demoHands [1].SetActive (false);
				demoHands [3].SetActive (false);
			}
			if (weaponNum == 0 && isBuyM1911HandAnim) {
				if (startMissionDamoDone) {
					startMissionDamoDone = false;
					Invoke ("DemoHandsConfrmHandAnim", 0f);
				}
			}
			else {
				demoHands [2].SetActive (false);
				demoHands [11].SetActive (false);
			}
			EquipedItems [0].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("equippedM1911") == 1 && !isDemoScecondMission) {
			demoHands [0].SetActive (false);
			demoHands [4].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("equippedM1911") == 1) {
			weaponsLock [0].SetActive (false);
			mission1HandsDisable = true;
		}

		if (!isDemoFrstMission && isDemoCancelConfirmDialog) {
			demoHands [5].SetActive (true);
			demoHands [12].SetActive (true);
		}
		else {
			demoHands [5].SetActive (false);
			demoHands [12].SetActive (false);
		}

		if (!isDemoFrstMission && isDemobackButtonHand && PlayerPrefs.GetInt ("isDemoStausMission1") == 0 && !isBackBtnFirstTimeDone) {
			demoHands [6].SetActive (true);
			demoHands [13].SetActive (true);
			equipForMission2Damo.GetComponent<Button> ().interactable = true;
			weaponForMission2Damo.GetComponent<Button> ().interactable = true;
			shopForMission2Damo.GetComponent<Button> ().interactable = true;
			profileForMission2Damo.GetComponent<Button> ().interactable = true;
		}
		else {
			demoHands [6].SetActive (false);
			demoHands [13].SetActive (false);
		}

		if (!isDemoFrstMission && isDemoMissionBtnHand && PlayerPrefs.GetInt ("isDemoStausMission1") == 0) {
			if (!mission1HandsDisable) {
				startMissionDamoDone = false;
				Invoke("firstMissionDemoHands", 0f);
			}
			else {
				isBackBtnFirstTimeDone = true;
				isStartMissionBtnDone = true;
			}
		}
		else {
			demoHands [7].SetActive (false);
			demoHands [9].SetActive (false);
		}

		if (!isDemoFrstMission && isDemoMissionStartBtnHand && PlayerPrefs.GetInt ("isDemoStausMission1") == 0) {
			if (!startMissionDamoDone) {
				startMissionDamoDone = true;
				Invoke("firstMissionStartDemoHands", 0f);
			}
		}
		else {
			demoHands [8].SetActive (false);
			demoHands [10].SetActive (false);
		}

		if (PlayerPrefs.GetInt ("equippedMP5") == 1) {
			weaponsLock [6].SetActive (false);
		}

		if (PlayerPrefs.GetInt ("equippedMP5") == 0 && isMission1DamoForWeaponHands) {
			if (isDemoSecondMissionBtnHandAnim) {
				demoHands [14].SetActive (true);
				demoHands [15].SetActive (true);
				equipForMission2Damo.GetComponent<Button> ().interactable = false;
				weaponForMission2Damo.GetComponent<Button> ().interactable = false;
				shopForMission2Damo.GetComponent<Button> ().interactable = false;
				profileForMission2Damo.GetComponent<Button> ().interactable = false;
				mission1Icon.GetComponent<Button> ().interactable = false;
			}
			if (isDemoSecondMissionStartBtnAnim && PlayerPrefs.GetInt ("DemoDone") == 0) {
				demoHands [16].SetActive (true);
				demoHands [17].SetActive (true);
				crossBtnOfStartMission2.GetComponent<Button> ().interactable = false;
				PlayerPrefs.SetInt ("DemoDone", 1);
			}
			demoHands [18].SetActive (true);
			demoHands [19].SetActive (true);
			crossBtnOfBuyMP5.GetComponent<Button> ().interactable = false;
			crossBtnOfStartMission2.GetComponent<Button> ().interactable = false;
		}
		if (PlayerPrefs.GetInt ("equippedMP5") == 1 && PlayerPrefs.GetInt ("DemoDone") == 0) {
			demoHands [16].SetActive (true);
			demoHands [17].SetActive (true);
			PlayerPrefs.SetInt ("DemoDone", 2);
		}
		if (isDemoScecondMission && PlayerPrefs.GetInt ("equippedMP5") == 0) {
			demoHands [0].SetActive (true);
			demoHands [4].SetActive (true);
			weaponForMission2Damo.GetComponent<Button> ().interactable = true;
			if (!isBuyMP5HandAnim) {
				demoHands [1].SetActive (true);
				demoHands [3].SetActive (true);
				m1911gunForBuyMP5.GetComponent<Button> ().interactable = false;
				katanaForBuyMP5.GetComponent<Button> ().interactable = false;
				mp5ForBuyMP5.GetComponent<Button> ().interactable = true;
				shotGunForBuyMP5.GetComponent<Button> ().interactable = false;
				ak45ForBuyMP5.GetComponent<Button> ().interactable = false;
				sniperForBuyMP5.GetComponent<Button> ().interactable = false;
				mp4ForBuyMP5.GetComponent<Button> ().interactable = false;
				backBtnBuyDialog.GetComponent<Button> ().interactable = false;
			}
			else {
				demoHands [1].SetActive (false);
				demoHands [3].SetActive (false);
			}
			if (weaponNum == 6 && isBuyMP5HandAnim) {
				demoHands [2].SetActive (true);
			}
			else {
				demoHands [2].SetActive (false);
			}
		}
		if (PlayerPrefs.GetInt ("equippedMP5") == 1) {
			demoHands [0].SetActive (false);
			demoHands [4].SetActive (false);
			EquipedItems[6].SetActive(false);
			if (PlayerPrefs.GetInt ("isbackfromsecondmission") == 1 && PlayerPrefs.GetInt ("isDemoMission2status") == 0 && !lastDemoDone) {
				demoHands[22].SetActive(true);
				demoHands[23].SetActive(true);
			} else {
				demoHands[22].SetActive(false);
				demoHands[23].SetActive(false);
			}
			if (PlayerPrefs.GetInt ("isbackfromsecondmission") == 2 && PlayerPrefs.GetInt ("isDemoMission2status") == 0 && !lastDemoDone) {
				demoHands[24].SetActive(true);
				demoHands[25].SetActive(true);
				equipForMission2Damo.GetComponent<Button> ().interactable = false;
				weaponForMission2Damo.GetComponent<Button> ().interactable = false;
				shopForMission2Damo.GetComponent<Button> ().interactable = true;
				profileForMission2Damo.GetComponent<Button> ().interactable = false;
				mission1Icon.GetComponent<Button> ().interactable = false;
				mission2Icon.GetComponent<Button> ().interactable = false;
			} else {
				demoHands[24].SetActive(false);
				demoHands[25].SetActive(false);
			}
			if (PlayerPrefs.GetInt ("isbackfromsecondmission") == 3 && PlayerPrefs.GetInt ("isDemoMission2status") == 0 && !lastDemoDone) {
				demoHands[26].SetActive(true);
				demoHands[27].SetActive(true);
				backBtnShop.GetComponent<Button> ().interactable = false;
				shopScrolRect.GetComponent<ScrollRect> ().vertical = false;
				shopDummyBuyBtn.GetComponent<Button> ().interactable = false;
				shopTimeSlowBuyBtn.GetComponent<Button> ().interactable = false;
				shopZoomBuyBtn.GetComponent<Button> ().interactable = false;
			} else {
				demoHands[26].SetActive(false);
				demoHands[27].SetActive(false);
			}
			if (PlayerPrefs.GetInt ("isbackfromsecondmission") == 4 && PlayerPrefs.GetInt ("isDemoMission2status") == 0 && !lastDemoDone) {
				demoHands[28].SetActive(true);
				demoHands[29].SetActive(true);
				buyMedikitCrossBtn.GetComponent<Button>().interactable = false;
			} else {
				demoHands[28].SetActive(false);
				demoHands[29].SetActive(false);
			}
			if (PlayerPrefs.GetInt ("isbackfromsecondmission") == 5 && PlayerPrefs.GetInt ("isDemoMission2status") == 0 && !lastDemoDone) {
				demoHands[30].SetActive(true);
				demoHands[31].SetActive(true);
				buyMedikitCrossBtn.GetComponent<Button>().interactable = true;
			} else {
				demoHands[30].SetActive(false);
				demoHands[31].SetActive(false);
			}
			if (PlayerPrefs.GetInt ("isbackfromsecondmission") == 6 && PlayerPrefs.GetInt ("isDemoMission2status") == 0) {
				demoHands[32].SetActive(true);
				demoHands[33].SetActive(true);
			} else {
				demoHands[32].SetActive(false);
				demoHands[33].SetActive(false);
			}
			if (PlayerPrefs.GetInt ("isbackfromsecondmission") == 7 && PlayerPrefs.GetInt ("isDemoMission2status") == 0) {
				equipForMission2Damo.GetComponent<Button> ().interactable = true;
				weaponForMission2Damo.GetComponent<Button> ().interactable = true;
				shopForMission2Damo.GetComponent<Button> ().interactable = true;
				profileForMission2Damo.GetComponent<Button> ().interactable = true;
				mission1Icon.GetComponent<Button> ().interactable = true;
				mission2Icon.GetComponent<Button> ().interactable = true;
				m1911gunForBuyMP5.GetComponent<Button> ().interactable = true;
				katanaForBuyMP5.GetComponent<Button> ().interactable = true;
				mp5ForBuyMP5.GetComponent<Button> ().interactable = true;
				shotGunForBuyMP5.GetComponent<Button> ().interactable = true;
				ak45ForBuyMP5.GetComponent<Button> ().interactable = true;
				sniperForBuyMP5.GetComponent<Button> ().interactable = true;
				mp4ForBuyMP5.GetComponent<Button> ().interactable = true;
				backBtnBuyDialog.GetComponent<Button> ().interactable = true;
				backBtnShop.GetComponent<Button> ().interactable = true;
				shopScrolRect.GetComponent<ScrollRect> ().vertical = true;
				shopZoomBuyBtn.GetComponent<Button> ().interactable = true;
				shopTimeSlowBuyBtn.GetComponent<Button> ().interactable = true;
				shopDummyBuyBtn.GetComponent<Button> ().interactable = true;
				lastHandDemo.SetActive(false);
				lastClickHereDemo.SetActive(false);
			} else if (PlayerPrefs.GetInt ("isbackfromsecondmission") != 6) {
				demoHands[32].SetActive(false);
				demoHands[33].SetActive(false);
			}
			if (PlayerPrefs.GetInt ("isbackfromsecondmission") == 8 && PlayerPrefs.GetInt ("equippedMP5") == 0) {
				demoHands[16].SetActive(false);
				demoHands[17].SetActive(false);
			}
		}
		
		if (PlayerPrefs.GetInt ("equippedAK47") == 0) {
			EquipedItems[2].SetActive(true);
		}
		else {
			EquipedItems[2].SetActive(false);
			weaponsLock[2].SetActive(false);
		}
		if (PlayerPrefs.GetInt ("equippedSnipperGun") == 0) {
			EquipedItems[3].SetActive(true);
		}
		else {
			EquipedItems[3].SetActive(false);
			weaponsLock[3].SetActive(false);
		}
		if (PlayerPrefs.GetInt ("equippedShotGun") == 0) {
			EquipedItems[4].SetActive(true);
		}
		else {
			EquipedItems[4].SetActive(false);
			weaponsLock[4].SetActive(false);
		}
		if (PlayerPrefs.GetInt ("equippedKatanaSword") == 0) {
			EquipedItems[5].SetActive(true);
		}
		else {
			EquipedItems[5].SetActive(false);
			weaponsLock[5].SetActive(false);
		}
		if (PlayerPrefs.GetInt ("equippedMP5") == 0) {
			EquipedItems[6].SetActive(true);
		}
		else {
			EquipedItems[6].SetActive(false);
			weaponsLock[6].SetActive(false);
		}
		for (int i = 0; i < AllMenuCashTexts.Length; i++) {
			AllMenuCashTexts[i].GetComponent<Text>().text = "$" + PlayerPrefs.GetInt("totalGameCash");
		}

		for (int i = 0; i < AllMenuGoldTexts.Length; i++) {
			AllMenuGoldTexts[i].GetComponent<Text>().text = "" + PlayerPrefs.GetInt("totalGameGold");
		}
		
		ProfileTexts [0].GetComponent<Text>().text = "" + PlayerPrefs.GetInt ("MissionsCompleted");
		ProfileTexts [1].GetComponent<Text>().text = "" + PlayerPrefs.GetInt ("WavesCompleted");
		ProfileTexts [2].GetComponent<Text>().text = "" + PlayerPrefs.GetInt ("TotalHeadshots");
		ProfileTexts [3].GetComponent<Text>().text = "" + PlayerPrefs.GetInt ("TotalPlayerKill");
		ProfileTexts [4].GetComponent<Text>().text = "" + PlayerPrefs.GetInt ("TotalZombiesKill");

		totalGameGold.GetComponent<Text>().text = "" + PlayerPrefs.GetInt ("totalGameGold");
		totalGameCash.GetComponent<Text>().text = "$" + PlayerPrefs.GetInt ("totalGameCash");
		
		if (PlayerPrefs.GetString ("Mission1Complete") == "True") {
			
			MissionHealthBarSlider.value = 0.4f;
			WeaponHealthBarSlider.value = 0.4f;
			ShopHealthBarSlider.value = 0.4f;
			EquipHealthBarSlider.value = 0.4f;
			ProfileHealthBarSlider.value = 0.4f;
			
			MissioncurrentLevel.text = "2";
			weaponCurrentLevel.text = "2";
			shopCurrentLevel.text = "2";
			equipCurrentLevel.text = "2";
			profileCurrentLevel.text = "2";
			
			MissionBtns[1].SetActive(true);
			isMission1DamoForWeaponHands = true;
		}
		if (PlayerPrefs.GetString ("Mission2Complete") == "True") {
			
			MissionHealthBarSlider.value = 0.6f;
			WeaponHealthBarSlider.value = 0.6f;
			ShopHealthBarSlider.value = 0.6f;
			EquipHealthBarSlider.value = 0.6f;
			ProfileHealthBarSlider.value = 0.6f;
			
			MissioncurrentLevel.text = "3";
			weaponCurrentLevel.text = "3";
			shopCurrentLevel.text = "3";
			equipCurrentLevel.text = "3";
			profileCurrentLevel.text = "3";
			
			MissionBtns[2].SetActive(true);
		}
		if (PlayerPrefs.GetString ("Mission3Complete") == "True") {
			
			MissionHealthBarSlider.value = 0.8f;
			WeaponHealthBarSlider.value = 0.8f;
			ShopHealthBarSlider.value = 0.8f;
			EquipHealthBarSlider.value = 0.8f;
			ProfileHealthBarSlider.value = 0.8f;
			
			MissioncurrentLevel.text = "4";
			weaponCurrentLevel.text = "4";
			shopCurrentLevel.text = "4";
			equipCurrentLevel.text = "4";
			profileCurrentLevel.text = "4";
			
			MissionBtns[3].SetActive(true);
		}
		if (PlayerPrefs.GetString ("Mission4Complete") == "True") {
			
			MissionHealthBarSlider.value = 1f;
			WeaponHealthBarSlider.value = 1f;
			ShopHealthBarSlider.value = 1f;
			EquipHealthBarSlider.value = 1f;
			ProfileHealthBarSlider.value = 1f;
			
			MissioncurrentLevel.text = "5";
			weaponCurrentLevel.text = "5";
			shopCurrentLevel.text = "5";
			equipCurrentLevel.text = "5";
			profileCurrentLevel.text = "5";
			
			MissionBtns[4].SetActive(true);
		}
		
		if (Input.GetKeyDown(KeyCode.Escape) && !isQuit && !isOtherScreens) {
			Invoke ("gameQuitThroughEscape", 0f);
		}
		
		if (Input.GetKeyDown(KeyCode.Escape) && isQuit && !isOtherScreens && !isMissionScreen) {
			Invoke ("gameUnquitThroughEscape", 0f);
		}
		
		if (isOtherScreens) {
			if (Input.GetKeyDown(KeyCode.Escape)) {
				Invoke ("onBackClick", 0f);
			}
		}
		
		if (isSettings) {
			for (int i=0; i< MissionBtns.Length; i++) {
				MissionBtns [i].SetActive(false);
			}
		}
		else {
			if (PlayerPrefs.GetString ("Mission4Complete") == "True") {
				MissionBtns [0].SetActive(true);
				MissionBtns [1].SetActive(true);
				MissionBtns [2].SetActive(true);
				MissionBtns [3].SetActive(true);
				MissionBtns [4].SetActive(true);
			}
			else if (PlayerPrefs.GetString ("Mission3Complete") == "True") {
				MissionBtns [0].SetActive(true);
				MissionBtns [1].SetActive(true);
				MissionBtns [2].SetActive(true);
				MissionBtns [3].SetActive(true);
			}
			else if (PlayerPrefs.GetString ("Mission2Complete") == "True") {
				MissionBtns [0].SetActive(true);
				MissionBtns [1].SetActive(true);
				MissionBtns [2].SetActive(true);
			}
			else if (PlayerPrefs.GetString ("Mission1Complete") == "True") {
				MissionBtns [0].SetActive(true);
				MissionBtns [1].SetActive(true);
			} else {
				MissionBtns [0].SetActive(true);
			}
		}
		
	}

	void firstMissionDemoHands() {
		demoHands [7].SetActive (true);
		demoHands [9].SetActive (true);
		equipForMission2Damo.GetComponent<Button> ().interactable = false;
		weaponForMission2Damo.GetComponent<Button> ().interactable = false;
		shopForMission2Damo.GetComponent<Button> ().interactable = false;
		profileForMission2Damo.GetComponent<Button> ().interactable = false;
	}

	void firstMissionStartDemoHands() {
		if (!isStartMissionBtnDone) {
			demoHands [8].SetActive (true);
			demoHands [10].SetActive (true);
		}
	}

	void DemoHandsConfrmHandAnim() {
		demoHands [2].SetActive (true);
		demoHands [11].SetActive (true);
	}
	void demoMissionStartHand() {
		demoHands [8].SetActive (true);
	}
	void demoBuyM1911HandAnim() {
	}

	void gameQuitThroughEscape()
	{
		if (!isMissionScreen) {
			if (!isSettings) {
				isQuit = true;

				QuitScreen.SetActive (true);
				Title.SetActive (false);
				LiveMenuScreenObjects [0].SetActive (false);
				LiveMenuScreenObjects [1].SetActive (false);

				PlaySound.PauseBgMusic ();
				isEscape = true;
				isSettings = true;
				settingBtn.GetComponent<Button>().interactable = false;
				moreBtn.SetActive(false);
				shareBtn.SetActive(false);
			}
			else {
				onSettingsCrossClick();
			}
		} else {
			if (MissionSlcScreens[0].activeSelf) {
				onMissionClosebtnClick();
			}
			if (MissionSlcScreens[1].activeSelf) {
				onMission2ClosebtnClick();
			}
			if (MissionSlcScreens[2].activeSelf) {
				onMission3ClosebtnClick();
			}
			if (MissionSlcScreens[3].activeSelf) {
				onMission4ClosebtnClick();
			}
			if (MissionSlcScreens[4].activeSelf) {
				onMission5ClosebtnClick();
			}
			isMissionScreen = false;
		}
		AdsManager.SharedObject().ShowBanner();
	}
	
	void gameUnquitThroughEscape()
	{
		
		isQuit = false;
		
		QuitScreen.SetActive (false);
		Title.SetActive (true);
		LiveMenuScreenObjects [0].SetActive (true);
		LiveMenuScreenObjects [1].SetActive (true);
		
		PlaySound.BgMusicCheck ();
		isEscape = false;
		isSettings = false;
		settingBtn.GetComponent<Button>().interactable = true;
		moreBtn.SetActive(true);
		shareBtn.SetActive(true);
		AdsManager.SharedObject().ShowBanner();
	}
	
	public void onQiutYesBtnClick()
	{
		Application.Quit ();
		AdsManager.SharedObject().HideBanner();
		AdsManager.SharedObject().HideHeyzapInterstitial();
	}
	public void onQiutNoBtnClick()
	{
		
		isQuit = false;
		
		QuitScreen.SetActive(false);
		
		Title.SetActive(true);
		LiveMenuScreenObjects [0].SetActive(true);
		LiveMenuScreenObjects [1].SetActive(true);
		
		PlaySound.BgMusicCheck ();
		isEscape = false;
		isSettings = false;
		settingBtn.GetComponent<Button>().interactable = true;
		moreBtn.SetActive(true);
		shareBtn.SetActive(true);
		AdsManager.SharedObject().ShowBanner();
	}
	
	public void onSettingsClick()
	{
		
		if (MyAudioSettings.soundEffects == 1) {
			audio.PlayOneShot (clickSound, 10f);
		}
		
		settings.SetActive (true);
		Title.SetActive (false);
		isSettings = true;
		moreBtn.SetActive(false);
		shareBtn.SetActive(false);

	}
	
	public void onSettingsCrossClick()
	{
		
		if (MyAudioSettings.soundEffects == 1) {
			audio.PlayOneShot (clickSound, 10f);
		}
		
		settings.SetActive (false);
		Title.SetActive (true);
		isSettings = false;
		moreBtn.SetActive(true);
		shareBtn.SetActive(true);

	}
	
	
	public void onSoundOnClick()
	{
		
		soundMusicBtns [0].SetActive (false);
		soundMusicBtns [2].SetActive (true);
		MyAudioSettings.soundEffects = MyAudioSettings.ToggleSaveSoundEffectsSettings ();
		
	}
	
	public void onSoundOffClick()
	{
		
		soundMusicBtns [0].SetActive (true);
		soundMusicBtns [2].SetActive (false);
		MyAudioSettings.soundEffects = MyAudioSettings.ToggleSaveSoundEffectsSettings ();
	}
	
	public void onMusicOnClick()
	{
		
		soundMusicBtns [1].SetActive (false);
		soundMusicBtns [3].SetActive (true);
		MyAudioSettings.background = MyAudioSettings.ToggleSaveBackgroundSoundSettings ();
		PlaySound.BgMusicCheck ();
	}
	
	public void onMusicOffClick()
	{
		soundMusicBtns [3].SetActive (false);
		soundMusicBtns [1].SetActive (true);
		MyAudioSettings.background = MyAudioSettings.ToggleSaveBackgroundSoundSettings ();
		PlaySound.BgMusicCheck ();
	}
	
	public void onEquipClick()
	{
		if (!isQuit && !isSettings && !isMissionScreen) {
			if (PlayerPrefs.GetInt ("equippedM1911") == 1) {
				
				if (MyAudioSettings.soundEffects == 1) {
					audio.PlayOneShot (clickSound, 10f);
				}
				settings.SetActive (false);
				EquipScreen.SetActive (true);
				MenuScreen.SetActive (false);
				
			}
			
			for (int i=0; i<MissionSlcScreens.Length; i++) {
				MissionSlcScreens [i].SetActive (false);
			}
			isOtherScreens = true;
			
			AdsManager.SharedObject().HideBanner();
			AdsManager.SharedObject().HideHeyzapInterstitial();
		}
	}
	
	public void onWeaponsClick()
	{
		if (PlayerPrefs.GetInt ("demoweaponsbtnstatus") == 1) {
			if (isDemoFrstMission) {
				if (!isQuit && !isSettings) {
					
					if (MyAudioSettings.soundEffects == 1) {
						audio.PlayOneShot (clickSound, 10f);
					}
					settings.SetActive (false);
					MenuScreen.SetActive (false);
					WeaponsScreen.SetActive (true);
					if (isDemoScecondMission && PlayerPrefs.GetInt ("equippedMP5") == 0) {
						weaponNum = 6;
						onMP5weaponbtnClick();
					}
					for (int i = 0; i < MissionSlcScreens.Length; i++) {
						MissionSlcScreens [i].SetActive (false);
					}
					isOtherScreens = true;
					isMissionScreen = false;
					isDemoMissionStartBtnHand = false;
					AdsManager.SharedObject ().HideBanner ();
					AdsManager.SharedObject ().HideHeyzapInterstitial ();
				}
			} else {
				isDemoMissionStartBtnHand = false;
				if (!isQuit && !isSettings && !isMissionScreen) {
					
					if (MyAudioSettings.soundEffects == 1) {
						audio.PlayOneShot (clickSound, 10f);
					}
					settings.SetActive (false);
					MenuScreen.SetActive (false);
					WeaponsScreen.SetActive (true);
					if (isDemoScecondMission && PlayerPrefs.GetInt ("equippedMP5") == 0) {
						weaponNum = 6;
						onMP5weaponbtnClick();
					}
					for (int i = 0; i < MissionSlcScreens.Length; i++) {
						MissionSlcScreens [i].SetActive (false);
					}
					isOtherScreens = true;
					
					AdsManager.SharedObject ().HideBanner ();
					AdsManager.SharedObject ().HideHeyzapInterstitial ();
				}
			}
		}
	}
	
	public void onShopClick()
	{
		
		if (!isQuit && !isSettings && !isMissionScreen) {
			if (PlayerPrefs.GetInt ("equippedM1911") == 1) {
				if (MyAudioSettings.soundEffects == 1) {
					audio.PlayOneShot (clickSound, 10f);
				}
				settings.SetActive (false);
				MenuScreen.SetActive (false);
				ShopScreen.SetActive (true);
				
			}
			for (int i=0; i<MissionSlcScreens.Length; i++) {
				MissionSlcScreens [i].SetActive (false);
			}
			isOtherScreens = true;
			
			AdsManager.SharedObject().HideBanner();
			AdsManager.SharedObject().HideHeyzapInterstitial();
		}
		if (PlayerPrefs.GetInt("isbackfromsecondmission") == 2) {
			PlayerPrefs.SetInt("isbackfromsecondmission", 3);
		}
	}
	
	public void onProfileClick()
	{
		
		if (!isQuit && !isSettings && !isMissionScreen) {
			if (PlayerPrefs.GetInt ("equippedM1911") == 1) {
				
				
				if (MyAudioSettings.soundEffects == 1) {
					audio.PlayOneShot (clickSound, 10f);
				}
				settings.SetActive (false);
				MenuScreen.SetActive (false);
				ProfileScreen.SetActive (true);
			}
			
			for (int i=0; i<MissionSlcScreens.Length; i++) {
				MissionSlcScreens [i].SetActive (false);
			}
			isOtherScreens = true;
			AdsManager.SharedObject().HideBanner();
			AdsManager.SharedObject().HideHeyzapInterstitial();
		}
	}
	
	public void onBackClick()
	{
		if (weaponItemShow) {
			for (int i = 0; i < BuyWeaponsItems.Length; i++) {
				BuyWeaponsItems [i].SetActive (false);
			}
			buyBtn.SetActive(true);
			weaponItemShow = false;
			OnBuyWeaponscloseBtnClick ();
		}
		else if (shopItemShow) {
			for (int i = 0; i < BuyShopItems.Length; i++) {
				BuyShopItems [i].SetActive (false);
			}
			shopItemShow = false;
			isCancelShopItems = false;
		}
		else {
			if (MyAudioSettings.soundEffects == 1) {
				audio.PlayOneShot (clickSound, 10f);
			}
			
			MenuScreen.SetActive (true);
			WeaponsScreen.SetActive (false);
			ShopScreen.SetActive (false);
			EquipScreen.SetActive (false);
			ProfileScreen.SetActive (false);
			isOtherScreens = false;
			Title.SetActive (true);
			isDemobackButtonHand = false;
			isDemoMissionBtnHand = true;
			if (PlayerPrefs.GetInt("isbackfromsecondmission") == 1) {
				PlayerPrefs.SetInt("isbackfromsecondmission", 2);
			}
			if (PlayerPrefs.GetInt("isbackfromsecondmission") == 6) {
				PlayerPrefs.SetInt("isbackfromsecondmission", 7);
			}
			m1911gunForBuyMP5.GetComponent<Button> ().interactable = true;
			katanaForBuyMP5.GetComponent<Button> ().interactable = true;
			mp5ForBuyMP5.GetComponent<Button> ().interactable = true;
			shotGunForBuyMP5.GetComponent<Button> ().interactable = true;
			ak45ForBuyMP5.GetComponent<Button> ().interactable = true;
			sniperForBuyMP5.GetComponent<Button> ().interactable = true;
			mp4ForBuyMP5.GetComponent<Button> ().interactable = true;
			crossBtnOfStartMission2.GetComponent<Button> ().interactable = true;
			shareBtn.SetActive(true);
			moreBtn.SetActive(true);
			AdsManager.SharedObject().ShowBanner();
		}
	}
	
	public void onM1911weaponbtnClick()
	{
		
		if (MyAudioSettings.soundEffects == 1) {
			audio.PlayOneShot (clickSound, 10f);
		}
		
		weaponsInfo [0].SetActive (true);
		weaponsInfo [1].SetActive (false);
		weaponsInfo [2].SetActive (false);
		weaponsInfo [3].SetActive (false);
		weaponsInfo [4].SetActive (false);
		weaponsInfo [5].SetActive (false);
		weaponsInfo [6].SetActive (false);
		weaponsInfo [7].SetActive (false);
		
		weaponNum = 0;
	}
	
	public void onKnifeweaponbtnClick()
	{
		
		if (PlayerPrefs.GetInt ("equippedM1911") == 1) {
			
			
			if (MyAudioSettings.soundEffects == 1) {
				audio.PlayOneShot (clickSound, 10f);
			}
			
			weaponsInfo [1].SetActive (true);
			weaponsInfo [0].SetActive (false);
			weaponsInfo [2].SetActive (false);
			weaponsInfo [3].SetActive (false);
			weaponsInfo [4].SetActive (false);
			weaponsInfo [5].SetActive (false);
			weaponsInfo [6].SetActive (false);
			weaponsInfo [7].SetActive (false);

			weaponNum = 1;
		}
	}
	
	public void onAK47weaponbtnClick()
	{
		
		if (PlayerPrefs.GetInt ("equippedM1911") == 1) {
			
			
			if (MyAudioSettings.soundEffects == 1) {
				audio.PlayOneShot (clickSound, 10f);
			}
			
			weaponsInfo [2].SetActive (true);
			weaponsInfo [0].SetActive (false);
			weaponsInfo [1].SetActive (false);
			weaponsInfo [3].SetActive (false);
			weaponsInfo [4].SetActive (false);
			weaponsInfo [5].SetActive (false);
			weaponsInfo [6].SetActive (false);
			weaponsInfo [7].SetActive (false);
			
			weaponNum = 2;
		}
	}
	
	public void onSniperGunweaponbtnClick()
	{
		
		if (PlayerPrefs.GetInt ("equippedM1911") == 1) {
			
			
			if (MyAudioSettings.soundEffects == 1) {
				audio.PlayOneShot (clickSound, 10f);
			}
			
			weaponsInfo [3].SetActive (true);
			weaponsInfo [0].SetActive (false);
			weaponsInfo [2].SetActive (false);
			weaponsInfo [1].SetActive (false);
			weaponsInfo [4].SetActive (false);
			weaponsInfo [5].SetActive (false);
			weaponsInfo [6].SetActive (false);
			weaponsInfo [7].SetActive (false);
			
			weaponNum = 3;
			
		}
	}
	
	public void onShotGunweaponbtnClick()
	{
		
		if (PlayerPrefs.GetInt ("equippedM1911") == 1) {
			
			
			if (MyAudioSettings.soundEffects == 1) {
				audio.PlayOneShot (clickSound, 10f);
			}
			
			weaponsInfo [4].SetActive (true);
			weaponsInfo [0].SetActive (false);
			weaponsInfo [2].SetActive (false);
			weaponsInfo [3].SetActive (false);
			weaponsInfo [1].SetActive (false);
			weaponsInfo [5].SetActive (false);
			weaponsInfo [6].SetActive (false);
			weaponsInfo [7].SetActive (false);
			weaponNum = 4;
		}
	}
	
	public void onKatanaSwordweaponbtnClick()
	{
		
		if (PlayerPrefs.GetInt ("equippedM1911") == 1) {
			
			
			if (MyAudioSettings.soundEffects == 1) {
				audio.PlayOneShot (clickSound, 10f);
			}
			
			weaponsInfo [5].SetActive (true);
			weaponsInfo [0].SetActive (false);
			weaponsInfo [2].SetActive (false);
			weaponsInfo [3].SetActive (false);
			weaponsInfo [4].SetActive (false);
			weaponsInfo [1].SetActive (false);
			weaponsInfo [6].SetActive (false);
			weaponsInfo [7].SetActive (false);
			
			weaponNum = 5;
			
		}
	}
	
	public void onMP5weaponbtnClick()
	{
		
		if (PlayerPrefs.GetInt ("equippedM1911") == 1) {
			
			
			if (MyAudioSettings.soundEffects == 1) {
				audio.PlayOneShot (clickSound, 10f);
			}
			
			weaponsInfo [6].SetActive (true);
			weaponsInfo [0].SetActive (false);
			weaponsInfo [2].SetActive (false);
			weaponsInfo [3].SetActive (false);
			weaponsInfo [4].SetActive (false);
			weaponsInfo [5].SetActive (false);
			weaponsInfo [1].SetActive (false);
			weaponsInfo [7].SetActive (false);
			
			weaponNum = 6;
			
		}
	}
	
	public void onMP4weaponbtnClick()
	{
		
		if (PlayerPrefs.GetInt ("equippedM1911") == 1) {
			
			
			if (MyAudioSettings.soundEffects == 1) {
				audio.PlayOneShot (clickSound, 10f);
			}
			
			weaponsInfo [7].SetActive (true);
			weaponsInfo [0].SetActive (false);
			weaponsInfo [2].SetActive (false);
			weaponsInfo [3].SetActive (false);
			weaponsInfo [4].SetActive (false);
			weaponsInfo [5].SetActive (false);
			weaponsInfo [6].SetActive (false);
			weaponsInfo [1].SetActive (false);
			
			weaponNum = 7;
			
		}
	}
	
	public void onBuyMedikitClick()
	{
		if (!isCancelShopItems) {
			isCancelShopItems = true;
			if (MyAudioSettings.soundEffects == 1) {
				audio.PlayOneShot (clickSound, 10f);
			}
			
			BuyShopItems [0].SetActive (true);
			BuyShopItems [1].SetActive (false);
			BuyShopItems [2].SetActive (false);
			BuyShopItems [3].SetActive (false);
			BuyShopItems [4].SetActive (false);
			
			shopItemNum = 0;
			
			BuyShopItemsConfirmationTexts [0].GetComponentInChildren<Image> ().enabled = false;
			BuyShopItemsConfirmationTexts [0].GetComponent<Animator> ().enabled = false;
			
			if (PlayerPrefs.GetInt ("isbackfromsecondmission") == 3) {
				PlayerPrefs.SetInt("isbackfromsecondmission", 4);
			}

			shopItemShow = true;
		}
	}
	
	public void onBuyZoomClick()
	{
		
		if (!isCancelShopItems) {
			isCancelShopItems = true;
			if (MyAudioSettings.soundEffects == 1) {
				audio.PlayOneShot (clickSound, 10f);
			}
			
			BuyShopItems [1].SetActive (true);
			BuyShopItems [0].SetActive (false);
			BuyShopItems [2].SetActive (false);
			BuyShopItems [3].SetActive (false);
			BuyShopItems [4].SetActive (false);
			
			shopItemNum = 1;
			
			shopItemShow = true;
		}
		
	}
	
	public void onBuyTimeSlowClick()
	{
		
		if (!isCancelShopItems) {
			isCancelShopItems = true;
			if (MyAudioSettings.soundEffects == 1) {
				audio.PlayOneShot (clickSound, 10f);
			}
			
			
			BuyShopItems [2].SetActive (true);
			BuyShopItems [1].SetActive (false);
			BuyShopItems [0].SetActive (false);
			BuyShopItems [3].SetActive (false);
			BuyShopItems [4].SetActive (false);
				
			shopItemNum = 2;
			
			shopItemShow = true;
		}
		
	}
	
	public void onBuyDummyCorpseClick()
	{
		
		if (!isCancelShopItems) {
			isCancelShopItems = true;
			if (MyAudioSettings.soundEffects == 1) {
				audio.PlayOneShot (clickSound, 10f);
			}
			
			BuyShopItems [3].SetActive (true);
			BuyShopItems [1].SetActive (false);
			BuyShopItems [2].SetActive (false);
			BuyShopItems [0].SetActive (false);
			BuyShopItems [4].SetActive (false);
			shopItemNum = 3;
			
			shopItemShow = true;
		}
	}
	
	public void onBuyGrenadeClick()
	{
		
		if (!isCancelShopItems) {
			isCancelShopItems = true;
			if (MyAudioSettings.soundEffects == 1) {
				audio.PlayOneShot (clickSound, 10f);
			}
			
			BuyShopItems [4].SetActive (true);
			BuyShopItems [1].SetActive (false);
			BuyShopItems [2].SetActive (false);
			BuyShopItems [3].SetActive (false);
			BuyShopItems [0].SetActive (false);
			
			shopItemNum = 4;
			
			shopItemShow = true;
		}
	}
	
	public void onShopItemsCrossClick()
	{
		if (!lastDemoDone && isBackFromAllDemo && PlayerPrefs.GetInt("equippedMP5") == 1) {
			lastClickHereDemo.SetActive(true);
			lastHandDemo.SetActive(true);
			lastDemoDone = true;
			isBackFromAllDemo = false;
			moreBtn.SetActive(true);
			shareBtn.SetActive(true);
		}
		backBtnShop.GetComponent<Button> ().interactable = true;
		if (PlayerPrefs.GetInt("isbackfromsecondmission") == 5) {
			PlayerPrefs.SetInt("isbackfromsecondmission", 6);
		}
		isCancelShopItems = false;
		if (MyAudioSettings.soundEffects == 1) {
			audio.PlayOneShot (clickSound, 10f);
		}
		
		for (int i = 0; i < BuyShopItems.Length; i++) {
			BuyShopItems [i].SetActive (false);
			BuyShopItemsConfirmationTexts [i].GetComponent<Text> ().text = string.Empty;
			purchaseMedikitImgResult.enabled = false;
			purchaseDummyImgResult.enabled = false;
			purchaseScopeImgResult.enabled = false;
			purchaseTimeSlowImgResult.enabled = false;
			BuyShopItemsConfirmationTexts [shopItemNum].GetComponent<Animator> ().enabled = false;
		}
		shopItemShow = false;
	}
	
	public void onMission1btnClick()
	{
		
		if (MyAudioSettings.soundEffects == 1) {
			audio.PlayOneShot (clickSound, 10f);
		}
		MissionSlcScreens [0].SetActive (true);
		Title.SetActive (false);
		
		WeaponBehavior.ZombiesLeftCounter = 12;
		WeaponBehavior.zombieIndex = 0;
		isMissionScreen = true;
		isDemoMissionBtnHand = false;
		isDemoMissionStartBtnHand = true;
		settingBtn.GetComponent<Button>().interactable = false;
		moreBtn.SetActive(false);
		shareBtn.SetActive(false);
	}
	
	public void onMission2btnClick()
	{
		
		if (MyAudioSettings.soundEffects == 1) {
			audio.PlayOneShot (clickSound, 10f);
		}
		MissionSlcScreens [1].SetActive (true);
		Title.SetActive (false);
		
		WeaponBehavior.ZombiesLeftCounter = 16;
		WeaponBehavior.zombieIndex = 0;
		
		isMissionScreen = true;
		isDemoSecondMissionBtnHandAnim = false;
		if (PlayerPrefs.GetInt("isbackfromsecondmission") == 7) {
			PlayerPrefs.SetInt("isbackfromsecondmission", 8);
		}
		settingBtn.GetComponent<Button>().interactable = false;
		moreBtn.SetActive(false);
		shareBtn.SetActive(false);
	}
	
	public void onMission3btnClick()
	{
		
		if (MyAudioSettings.soundEffects == 1) {
			audio.PlayOneShot (clickSound, 10f);
		}
		MissionSlcScreens [2].SetActive (true);
		Title.SetActive (false);
		
		WeaponBehavior.ZombiesLeftCounter = 20;
		WeaponBehavior.lv3layerzombieIndex = 0;
		WeaponBehavior.zombieIndex = 0;
		isMissionScreen = true;
		isEscape = true;
		settingBtn.GetComponent<Button>().interactable = false;
		moreBtn.SetActive(false);
		shareBtn.SetActive(false);
	}
	
	public void onMission4btnClick()
	{
		
		if (MyAudioSettings.soundEffects == 1) {
			audio.PlayOneShot (clickSound, 10f);
		}
		MissionSlcScreens [3].SetActive (true);
		Title.SetActive (false);
		
		WeaponBehavior.ZombiesLeftCounter = 0;
		WeaponBehavior.zombieIndex = 0;
		isMissionScreen = true;
		isEscape = true;
		moreBtn.SetActive(false);
		shareBtn.SetActive(false);
		WeaponBehavior.p2ZombieL4Index = 0;
		WeaponBehavior.p3ZombieL4Index = 0;
		settingBtn.GetComponent<Button>().interactable = false;
	}
	
	public void onMission5btnClick()
	{
		
		if (MyAudioSettings.soundEffects == 1) {
			audio.PlayOneShot (clickSound, 10f);
		}
		MissionSlcScreens [4].SetActive (true);
		Title.SetActive (false);
		
		WeaponBehavior.ZombiesLeftCounter = 0;
		WeaponBehavior.zombieIndex = 0;
		isMissionScreen = true;
		isEscape = true;
		WeaponBehavior.p2ZombieL4Index = 0;
		WeaponBehavior.p3ZombieL4Index = 0;
		moreBtn.SetActive(false);
		shareBtn.SetActive(false);
		settingBtn.GetComponent<Button>().interactable = false;
	}
	
	public void onMissionClosebtnClick()
	{
		if (MyAudioSettings.soundEffects == 1) {
			audio.PlayOneShot (clickSound, 10f);
		}
		MissionSlcScreens [0].SetActive (false);
		Title.SetActive (true);
		isMissionScreen = false;
		isDemoMissionStartBtnHand = false;
		settingBtn.GetComponent<Button>().interactable = true;
		moreBtn.SetActive(true);
		shareBtn.SetActive(true);
	}
	
	public void onMission2ClosebtnClick()
	{
		
		if (MyAudioSettings.soundEffects == 1) {
			audio.PlayOneShot (clickSound, 10f);
		}
		MissionSlcScreens [1].SetActive (false);
		Title.SetActive (true);
		isMissionScreen = false;
		settingBtn.GetComponent<Button>().interactable = true;
		moreBtn.SetActive(true);
		shareBtn.SetActive(true);
	}
	
	public void onMission3ClosebtnClick()
	{
		
		if (MyAudioSettings.soundEffects == 1) {
			audio.PlayOneShot (clickSound, 10f);
		}
		MissionSlcScreens [2].SetActive (false);
		Title.SetActive (true);
		isMissionScreen = false;
		isEscape = false;
		settingBtn.GetComponent<Button>().interactable = true;
		moreBtn.SetActive(true);
		shareBtn.SetActive(true);
	}
	
	public void onMission4ClosebtnClick()
	{
		
		if (MyAudioSettings.soundEffects == 1) {
			audio.PlayOneShot (clickSound, 10f);
		}
		MissionSlcScreens [3].SetActive (false);
		Title.SetActive (true);
		isMissionScreen = false;
		isEscape = false;
		settingBtn.GetComponent<Button>().interactable = true;
		moreBtn.SetActive(true);
		shareBtn.SetActive(true);
	}
	
	public void onMission5ClosebtnClick()
	{
		
		if (MyAudioSettings.soundEffects == 1) {
			audio.PlayOneShot (clickSound, 10f);
		}
		MissionSlcScreens [4].SetActive (false);
		Title.SetActive (true);
		isMissionScreen = false;
		isEscape = false;
		settingBtn.GetComponent<Button>().interactable = true;
		moreBtn.SetActive(true);
		shareBtn.SetActive(true);
	}
	
	public void onMission1StartbtnClick()
	{
		if (PlayerPrefs.GetInt ("equippedM1911") == 1) {
			
			if (MyAudioSettings.soundEffects == 1) {
				audio.PlayOneShot (clickSound, 10f);
			}
			CanvasLoadingWindow.SetActive (true);
			PlayerPrefs.SetInt("currentGameLevel", 1);
			asyncLoadingOperation = Application.LoadLevelAsync(1);
			loadingWindowSlider.value = asyncLoadingOperation.progress;
			
			isDemoMissionStartBtnHand = false;
			PlayerPrefs.SetInt("isDemoStausMission1", 1);
		}
		else {
			isDemoFrstMission = true;
		}
		isDemoMissionBtnHand = false;
		PlayerPrefs.SetInt ("demoweaponsbtnstatus", 1);
	}

	public void onMission2StartbtnClick()
	{
		if (PlayerPrefs.GetInt ("equippedMP5") == 1) {
			if (MyAudioSettings.soundEffects == 1) {
				audio.PlayOneShot (clickSound, 10f);
			}
			CanvasLoadingWindow.SetActive (true);
			PlayerPrefs.SetInt("currentGameLevel", 2);
			asyncLoadingOperation = Application.LoadLevelAsync(2);
			loadingWindowSlider.value = asyncLoadingOperation.progress;
			PlayerPrefs.SetInt("currentweapon", 4);
			PlayerPrefs.SetInt("isDemoMission2status", 1);
		} else {
			isDemoScecondMission = true;
		}	
		isDemoSecondMissionStartBtnAnim = false;
		demoHands [16].SetActive (false);
		demoHands [17].SetActive (false);
		isMissionScreen = false;
	}
	
	public void onMission3StartbtnClick()
	{
		
		if (MyAudioSettings.soundEffects == 1) {
			audio.PlayOneShot (clickSound, 10f);
		}
		CanvasLoadingWindow.SetActive (true);
		PlayerPrefs.SetInt("currentGameLevel", 3);
		asyncLoadingOperation = Application.LoadLevelAsync(3);
		loadingWindowSlider.value = asyncLoadingOperation.progress;
		PlayerPrefs.SetInt ("currentweapon", 4);
	}
	
	public void onMission4StartbtnClick()
	{
		
		if (MyAudioSettings.soundEffects == 1) {
			audio.PlayOneShot (clickSound, 10f);
		}
		CanvasLoadingWindow.SetActive (true);
		PlayerPrefs.SetInt("currentGameLevel", 4);
		asyncLoadingOperation = Application.LoadLevelAsync(4);
		loadingWindowSlider.value = asyncLoadingOperation.progress;
		PlayerPrefs.SetInt ("currentweapon", 4);
	}
	
	public void onMission5StartbtnClick()
	{
		
		if (MyAudioSettings.soundEffects == 1) {
			audio.PlayOneShot (clickSound, 10f);
		}
		CanvasLoadingWindow.SetActive (true);
		PlayerPrefs.SetInt("currentGameLevel", 5);
		asyncLoadingOperation = Application.LoadLevelAsync(5);
		loadingWindowSlider.value = asyncLoadingOperation.progress;
		PlayerPrefs.SetInt ("currentweapon", 5);
	}
	
	public void OnBuyWeaponsBtnClick() {

		if (MyAudioSettings.soundEffects == 1) {
			audio.PlayOneShot (clickSound, 10f);
		}
		buyBtn.SetActive(false);
		if (weaponNum == 0) {
			isBuyM1911HandAnim = true;
			BuyWeaponsItems [0].SetActive (true);
			BuyWeaponsItems [1].SetActive (false);
			BuyWeaponsItems [2].SetActive (false);
			BuyWeaponsItems [3].SetActive (false);
			BuyWeaponsItems [4].SetActive (false);
			BuyWeaponsItems [5].SetActive (false);
			BuyWeaponsItems [6].SetActive (false);
			BuyWeaponsItems [7].SetActive (false);
			
			BuyWeaponsConfirmationTexts [0].GetComponent<Text> ().text = string.Empty;
			BuyWeaponsConfirmationTexts [0].GetComponentInChildren<Image> ().enabled = false;
			BuyWeaponsConfirmationTexts [0].GetComponent<Animator> ().enabled = false;
		}
		
		else if (weaponNum == 1) {
			
			BuyWeaponsItems [1].SetActive (true);
			BuyWeaponsItems [0].SetActive (false);
			BuyWeaponsItems [2].SetActive (false);
			BuyWeaponsItems [3].SetActive (false);
			BuyWeaponsItems [4].SetActive (false);
			BuyWeaponsItems [5].SetActive (false);
			BuyWeaponsItems [6].SetActive (false);
			BuyWeaponsItems [7].SetActive (false);
			
			BuyWeaponsConfirmationTexts [1].GetComponent<Text> ().text = string.Empty;
			BuyWeaponsConfirmationTexts [1].GetComponentInChildren<Image> ().enabled = false;
			BuyWeaponsConfirmationTexts [1].GetComponent<Animator> ().enabled = false;
		}
		
		else if (weaponNum == 2) {
			BuyWeaponsItems [2].SetActive (true);
			BuyWeaponsItems [1].SetActive (false);
			BuyWeaponsItems [0].SetActive (false);
			BuyWeaponsItems [3].SetActive (false);
			BuyWeaponsItems [4].SetActive (false);
			BuyWeaponsItems [5].SetActive (false);
			BuyWeaponsItems [6].SetActive (false);
			BuyWeaponsItems [7].SetActive (false);
			
			BuyWeaponsConfirmationTexts [2].GetComponent<Text> ().text = string.Empty;	
			BuyWeaponsConfirmationTexts [2].GetComponentInChildren<Image> ().enabled = false;
			BuyWeaponsConfirmationTexts [2].GetComponent<Animator> ().enabled = false;	
		}
		
		else if (weaponNum == 3) {
			BuyWeaponsItems [3].SetActive (true);
			BuyWeaponsItems [1].SetActive (false);
			BuyWeaponsItems [2].SetActive (false);
			BuyWeaponsItems [0].SetActive (false);
			BuyWeaponsItems [4].SetActive (false);
			BuyWeaponsItems [5].SetActive (false);
			BuyWeaponsItems [6].SetActive (false);
			BuyWeaponsItems [7].SetActive (false);
			
			BuyWeaponsConfirmationTexts [3].GetComponent<Text> ().text = string.Empty;	
			BuyWeaponsConfirmationTexts [3].GetComponentInChildren<Image> ().enabled = false;					BuyWeaponsConfirmationTexts [3].GetComponent<Animator> ().enabled = false;				
		}
		
		else if (weaponNum == 4) {
			BuyWeaponsItems [4].SetActive (true);
			BuyWeaponsItems [1].SetActive (false);
			BuyWeaponsItems [2].SetActive (false);
			BuyWeaponsItems [3].SetActive (false);
			BuyWeaponsItems [0].SetActive (false);
			BuyWeaponsItems [5].SetActive (false);
			BuyWeaponsItems [6].SetActive (false);
			BuyWeaponsItems [7].SetActive (false);
			
			BuyWeaponsConfirmationTexts [4].GetComponent<Text> ().text = string.Empty;	
			BuyWeaponsConfirmationTexts [4].GetComponentInChildren<Image> ().enabled = false;
			BuyWeaponsConfirmationTexts [4].GetComponent<Animator> ().enabled = false;					
			
		}
		
		else if (weaponNum == 5) {
			BuyWeaponsItems [5].SetActive (true);
			BuyWeaponsItems [1].SetActive (false);
			BuyWeaponsItems [2].SetActive (false);
			BuyWeaponsItems [3].SetActive (false);
			BuyWeaponsItems [4].SetActive (false);
			BuyWeaponsItems [0].SetActive (false);
			BuyWeaponsItems [6].SetActive (false);
			BuyWeaponsItems [7].SetActive (false);
			
			BuyWeaponsConfirmationTexts [5].GetComponent<Text> ().text = string.Empty;	
			BuyWeaponsConfirmationTexts [5].GetComponentInChildren<Image> ().enabled = false;
			BuyWeaponsConfirmationTexts [5].GetComponent<Animator> ().enabled = false;					
		}
		
		else if (weaponNum == 6) {
			isBuyMP5HandAnim = true;
			BuyWeaponsItems [6].SetActive (true);
			BuyWeaponsItems [1].SetActive (false);
			BuyWeaponsItems [2].SetActive (false);
			BuyWeaponsItems [3].SetActive (false);
			BuyWeaponsItems [4].SetActive (false);
			BuyWeaponsItems [5].SetActive (false);
			BuyWeaponsItems [0].SetActive (false);
			BuyWeaponsItems [7].SetActive (false);
			
			BuyWeaponsConfirmationTexts [6].GetComponent<Text> ().text = string.Empty;
			BuyWeaponsConfirmationTexts [6].GetComponentInChildren<Image> ().enabled = false;
			BuyWeaponsConfirmationTexts [6].GetComponent<Animator> ().enabled = false;					
			
		}
		
		else if (weaponNum == 7) {
			BuyWeaponsItems [7].SetActive (true);
			BuyWeaponsItems [1].SetActive (false);
			BuyWeaponsItems [2].SetActive (false);
			BuyWeaponsItems [3].SetActive (false);
			BuyWeaponsItems [4].SetActive (false);
			BuyWeaponsItems [5].SetActive (false);
			BuyWeaponsItems [6].SetActive (false);
			BuyWeaponsItems [0].SetActive (false);
			
			BuyWeaponsConfirmationTexts [7].GetComponent<Text> ().text = string.Empty;
			BuyWeaponsConfirmationTexts [7].GetComponentInChildren<Image> ().enabled = false;
			BuyWeaponsConfirmationTexts [7].GetComponent<Animator> ().enabled = false;					
		}
		weaponItemShow = true;
	}
	
	public void OnBuyWeaponscloseBtnClick() {

		if (MyAudioSettings.soundEffects == 1) {
			audio.PlayOneShot (clickSound, 10f);
		}
		buyBtn.SetActive(true);
		isBuyM1911HandAnim = false;
		isBuyMP5HandAnim = false;
		BuyWeaponsItems [7].SetActive (false);
		BuyWeaponsItems [1].SetActive (false);
		BuyWeaponsItems [2].SetActive (false);
		BuyWeaponsItems [3].SetActive (false);
		BuyWeaponsItems [4].SetActive (false);
		BuyWeaponsItems [5].SetActive (false);
		BuyWeaponsItems [6].SetActive (false);
		BuyWeaponsItems [0].SetActive (false);

		isDemoCancelConfirmDialog = false;
		isDemobackButtonHand = true;
		demoHands [20].SetActive (false);
		demoHands [21].SetActive (false);
		if (PlayerPrefs.GetInt ("equippedMP5") == 1) {
			PlayerPrefs.SetInt ("isbackfromsecondmission", 1);
		}
		weaponItemShow = false;
	}

	public void OnBuyConfirmationItemsClick()
	{
		if (shopItemNum == 0) {
			purchaseMedikitImgResult.enabled = true;
			if (!medikitFirstTime) {
				medikitFirstTime = true;
				isBackFromAllDemo = true;
			}
			if (PlayerPrefs.GetInt ("totalGameGold") >= 5) {
				
				BuyShopItemsConfirmationTexts [0].GetComponent<Text> ().text = "SUCCESSFULL";
				if (BuyShopItemsConfirmationTexts [0].GetComponent<Text> ().color == Color.green) {
					BuyShopItemsConfirmationTexts [0].GetComponent<Text> ().color = Color.white;
				} else {
					BuyShopItemsConfirmationTexts [0].GetComponent<Text> ().color = Color.green;
				}
				BuyShopItemsConfirmationTexts [0].GetComponentInChildren<Image> ().enabled = true;
				IsImageState = true;
				
				PlayerPrefs.SetInt ("totalGameGold", PlayerPrefs.GetInt ("totalGameGold") - 5);
				
				medikitCount = medikitCount + 1;	
				PlayerPrefs.SetInt ("MedikitCounter", PlayerPrefs.GetInt ("MedikitCounter") + 1);
				PlayerPrefs.SetInt ("MedikitPurchase", 1);
				
				purchaseMedikitImgResult.sprite = purchaseDoneImge;
			} else {
				if (BuyShopItemsConfirmationTexts [0].GetComponent<Text> ().color == Color.black) {
					BuyShopItemsConfirmationTexts [0].GetComponent<Text> ().color = new Color32(90, 0, 0, 255);
				} else {
					BuyShopItemsConfirmationTexts [0].GetComponent<Text> ().color = Color.black;
				}
				BuyShopItemsConfirmationTexts [0].GetComponent<Text> ().text = "NOT ENOUGH GOLD";
				BuyShopItemsConfirmationTexts [0].GetComponentInChildren<Image> ().enabled = true;
				IsImageState = false;
				
				purchaseMedikitImgResult.sprite = purchaseErrorImg;
			}
			
			BuyShopItemsConfirmationTexts [0].GetComponent<Animator> ().enabled = true;
			if ( PlayerPrefs.GetInt("isbackfromsecondmission") == 4 ) {
				PlayerPrefs.SetInt ("isbackfromsecondmission", 5);
			}
		}
		
		else if (shopItemNum == 1) {
			purchaseScopeImgResult.enabled = true;
			if (PlayerPrefs.GetInt ("totalGameGold") >= 5) {
				
				BuyShopItemsConfirmationTexts [1].GetComponent<Text> ().text = "SUCCESSFULL";
				if (BuyShopItemsConfirmationTexts [1].GetComponent<Text> ().color == Color.green) {
					BuyShopItemsConfirmationTexts [1].GetComponent<Text> ().color = Color.white;
				} else {
					BuyShopItemsConfirmationTexts [1].GetComponent<Text> ().color = Color.green;
				}
				BuyShopItemsConfirmationTexts [1].GetComponentInChildren<Image> ().enabled = true;
				IsImageState = true;
				
				PlayerPrefs.SetInt ("totalGameGold", PlayerPrefs.GetInt ("totalGameGold") - 5);
				PlayerPrefs.SetInt ("ScopeCounter", PlayerPrefs.GetInt ("ScopeCounter") + 1);
				PlayerPrefs.SetInt ("ScopePurchase", 1);
				purchaseScopeImgResult.sprite = purchaseDoneImge;
			} else {
				if (BuyShopItemsConfirmationTexts [1].GetComponent<Text> ().color == Color.black) {
					BuyShopItemsConfirmationTexts [1].GetComponent<Text> ().color = new Color32(90, 0, 0, 255);
				} else {
					BuyShopItemsConfirmationTexts [1].GetComponent<Text> ().color = Color.black;
				}
				BuyShopItemsConfirmationTexts [1].GetComponent<Text> ().text = "NOT ENOUGH GOLD";
				BuyShopItemsConfirmationTexts [1].GetComponentInChildren<Image> ().enabled = true;
				IsImageState = false;
				purchaseScopeImgResult.sprite = purchaseErrorImg;
			}
			BuyShopItemsConfirmationTexts [1].GetComponent<Animator> ().enabled = true;

		} 
		
		else if (shopItemNum == 2) {
			purchaseTimeSlowImgResult.enabled = true;
			if (PlayerPrefs.GetInt ("totalGameGold") >= 7) {
				
				BuyShopItemsConfirmationTexts [2].GetComponent<Text> ().text = "SUCCESSFULL";
				if (BuyShopItemsConfirmationTexts [2].GetComponent<Text> ().color == Color.green) {
					BuyShopItemsConfirmationTexts [2].GetComponent<Text> ().color = Color.white;
				} else {
					BuyShopItemsConfirmationTexts [2].GetComponent<Text> ().color = Color.green;
				}
				BuyShopItemsConfirmationTexts [2].GetComponentInChildren<Image> ().enabled = true;
				IsImageState = true;
				
				PlayerPrefs.SetInt ("totalGameGold", PlayerPrefs.GetInt ("totalGameGold") - 7);
				PlayerPrefs.SetInt ("TimeSlowCounter", PlayerPrefs.GetInt ("TimeSlowCounter") + 1);
				PlayerPrefs.SetInt ("TimeSlowPurchase", 1);
				purchaseTimeSlowImgResult.sprite = purchaseDoneImge;
			} else {
				if (BuyShopItemsConfirmationTexts [2].GetComponent<Text> ().color == Color.black) {
					BuyShopItemsConfirmationTexts [2].GetComponent<Text> ().color = new Color32(90, 0, 0, 255);
				} else {
					BuyShopItemsConfirmationTexts [2].GetComponent<Text> ().color = Color.black;
				}
				BuyShopItemsConfirmationTexts [2].GetComponent<Text> ().text = "NOT ENOUGH GOLD";
				BuyShopItemsConfirmationTexts [2].GetComponentInChildren<Image> ().enabled = true;
				IsImageState = false;
				purchaseTimeSlowImgResult.sprite = purchaseErrorImg;
			}
			BuyShopItemsConfirmationTexts [2].GetComponent<Animator> ().enabled = true;
		}
		
		else if (shopItemNum == 3) {
			purchaseDummyImgResult.enabled = true;
			if (PlayerPrefs.GetInt ("totalGameGold") >= 10) {
				
				BuyShopItemsConfirmationTexts [3].GetComponent<Text> ().text = "SUCCESSFULL";
				if (BuyShopItemsConfirmationTexts [3].GetComponent<Text> ().color == Color.green) {
					BuyShopItemsConfirmationTexts [3].GetComponent<Text> ().color = Color.white;
				} else {
					BuyShopItemsConfirmationTexts [3].GetComponent<Text> ().color = Color.green;
				}
				BuyShopItemsConfirmationTexts [3].GetComponentInChildren<Image> ().enabled = true;
				IsImageState = true;
				
				PlayerPrefs.SetInt ("totalGameGold", PlayerPrefs.GetInt ("totalGameGold") - 10);
				PlayerPrefs.SetInt ("DummyCounter", PlayerPrefs.GetInt ("DummyCounter") + 1);
				PlayerPrefs.SetInt ("DummyPurchase", 1);
				purchaseDummyImgResult.sprite = purchaseDoneImge;
			} else {
				if (BuyShopItemsConfirmationTexts [3].GetComponent<Text> ().color == Color.black) {
					BuyShopItemsConfirmationTexts [3].GetComponent<Text> ().color = new Color32(90, 0, 0, 255);
				} else {
					BuyShopItemsConfirmationTexts [3].GetComponent<Text> ().color = Color.black;
				}
				BuyShopItemsConfirmationTexts [3].GetComponent<Text> ().text = "NOT ENOUGH GOLD";
				BuyShopItemsConfirmationTexts [3].GetComponentInChildren<Image> ().enabled = true;
				IsImageState = false;
				purchaseDummyImgResult.sprite = purchaseErrorImg;
			}
			
			BuyShopItemsConfirmationTexts [3].GetComponent<Animator> ().enabled = true;

		}
		
		else if ((shopItemNum == 4) ) {
			
			if (PlayerPrefs.GetInt ("totalGameGold") >= 10) {
				
				BuyShopItemsConfirmationTexts [4].GetComponent<Text> ().text = "SUCCESSFULL";
				if (BuyShopItemsConfirmationTexts [4].GetComponent<Text> ().color == Color.green) {
					BuyShopItemsConfirmationTexts [4].GetComponent<Text> ().color = Color.white;
				} else {
					BuyShopItemsConfirmationTexts [4].GetComponent<Text> ().color = Color.green;
				}
				BuyShopItemsConfirmationTexts [4].GetComponentInChildren<Image> ().enabled = true;
				IsImageState = true;
				
				PlayerPrefs.SetInt ("totalGameGold", PlayerPrefs.GetInt ("totalGameGold") - 10);
				purchaseMedikitImgResult.sprite = purchaseDoneImge;
			} else {
				if (BuyShopItemsConfirmationTexts [4].GetComponent<Text> ().color == Color.black) {
					BuyShopItemsConfirmationTexts [4].GetComponent<Text> ().color = new Color32(90, 0, 0, 255);
				} else {
					BuyShopItemsConfirmationTexts [4].GetComponent<Text> ().color = Color.black;
				}
				BuyShopItemsConfirmationTexts [4].GetComponent<Text> ().text = "NOT ENOUGH GOLD";
				BuyShopItemsConfirmationTexts [4].GetComponentInChildren<Image> ().enabled = true;
				IsImageState = false;
				purchaseMedikitImgResult.sprite = purchaseErrorImg;
			}
			
			BuyShopItemsConfirmationTexts [4].GetComponent<Animator> ().enabled = true;
		}
		
		if (MyAudioSettings.soundEffects == 1) {
			audio.PlayOneShot (clickSound, 10f);
		}
	}
	
	public void OnBuyConfirmationWeaponsClick()
	{
		
		if (MyAudioSettings.soundEffects == 1) {
			audio.PlayOneShot (clickSound, 10f);
		}
		
		if (weaponNum == 0) {
			isBuyM1911HandAnim = false;
			demoHands[2].SetActive(false);
			demoHands[3].SetActive(false);
			demoHands[11].SetActive(false);
			if (PlayerPrefs.GetInt ("equippedM1911") == 0) {
				if (PlayerPrefs.GetInt ("totalGameCash") >= 200) {
					
					BuyWeaponsConfirmationTexts [0].GetComponent<Text> ().text = "SUCCESSFULL";
					if (BuyWeaponsConfirmationTexts [0].GetComponent<Text> ().color == Color.green) {
						BuyWeaponsConfirmationTexts [0].GetComponent<Text> ().color = Color.white;
					} else {
						BuyWeaponsConfirmationTexts [0].GetComponent<Text> ().color = Color.green;
					}
					BuyWeaponsConfirmationTexts [0].GetComponentInChildren<Image> ().enabled = true;
					IsImageState = true;
					
					PlayerPrefs.SetInt ("equippedM1911", 1);
					PlayerPrefs.SetInt ("totalGameCash", PlayerPrefs.GetInt ("totalGameCash") - 200);
					
				} else {
					if (BuyWeaponsConfirmationTexts [0].GetComponent<Text> ().color == Color.black) {
						BuyWeaponsConfirmationTexts [0].GetComponent<Text> ().color = new Color32(90, 0, 0, 255);
					} else {
						BuyWeaponsConfirmationTexts [0].GetComponent<Text> ().color = Color.black;
					}
					BuyWeaponsConfirmationTexts [0].GetComponent<Text> ().text = "NOT ENOUGH CASH";
					BuyWeaponsConfirmationTexts [0].GetComponentInChildren<Image> ().enabled = true;
					IsImageState = false;
				}
				isDemoFrstMission = false;
				isDemoCancelConfirmDialog = true;
			} else {
				BuyWeaponsConfirmationTexts [0].GetComponent<Text> ().text = "ALREADY EQUIPPED";
				if (BuyWeaponsConfirmationTexts [0].GetComponent<Text> ().color == Color.green) {
					BuyWeaponsConfirmationTexts [0].GetComponent<Text> ().color = Color.white;
				} else {
					BuyWeaponsConfirmationTexts [0].GetComponent<Text> ().color = Color.green;
				}
				BuyWeaponsConfirmationTexts [0].GetComponentInChildren<Image> ().enabled = true;
				IsImageState = true;
				
				EquipedItems [0].SetActive (false);
				
			}
			
			BuyWeaponsConfirmationTexts [0].GetComponent<Animator> ().enabled = true;
		}
		
		else if (weaponNum == 1) {
			
			if (PlayerPrefs.GetInt ("equippedKnife") == 0) {
				if (PlayerPrefs.GetInt ("totalGameCash") >= 100000) {
					
					BuyWeaponsConfirmationTexts [1].GetComponent<Text> ().text = "SUCCESSFULL";
					if (BuyWeaponsConfirmationTexts [1].GetComponent<Text> ().color == Color.green) {
						BuyWeaponsConfirmationTexts [1].GetComponent<Text> ().color = Color.white;
					} else {
						BuyWeaponsConfirmationTexts [1].GetComponent<Text> ().color = Color.green;
					}
					BuyWeaponsConfirmationTexts [1].GetComponentInChildren<Image> ().enabled = true;
					IsImageState = true;
					
					PlayerPrefs.SetInt ("equippedKnife", 1);
					PlayerPrefs.SetInt ("totalGameCash", PlayerPrefs.GetInt ("totalGameCash") - 100000);
					
				} else {
					if (BuyWeaponsConfirmationTexts [1].GetComponent<Text> ().color == Color.black) {
						BuyWeaponsConfirmationTexts [1].GetComponent<Text> ().color = new Color32(90, 0, 0, 255);
					} else {
						BuyWeaponsConfirmationTexts [1].GetComponent<Text> ().color = Color.black;
					}
					BuyWeaponsConfirmationTexts [1].GetComponent<Text> ().text = "NOT ENOUGH CASH";
					BuyWeaponsConfirmationTexts [1].GetComponentInChildren<Image> ().enabled = true;
					IsImageState = false;
				}
			} else {
				BuyWeaponsConfirmationTexts [1].GetComponent<Text> ().text = "ALREADY EQUIPPED";
				if (BuyWeaponsConfirmationTexts [1].GetComponent<Text> ().color == Color.green) {
					BuyWeaponsConfirmationTexts [1].GetComponent<Text> ().color = Color.white;
				} else {
					BuyWeaponsConfirmationTexts [1].GetComponent<Text> ().color = Color.green;
				}
				BuyWeaponsConfirmationTexts [1].GetComponentInChildren<Image> ().enabled = true;
				IsImageState = true;
			}
			
			BuyWeaponsConfirmationTexts [1].GetComponent<Animator> ().enabled = true;
		}
		
		else if (weaponNum == 2) {
			
			if (PlayerPrefs.GetInt ("equippedAK47") == 0) {
				if (PlayerPrefs.GetInt ("totalGameCash") >= 3000) {
					
					BuyWeaponsConfirmationTexts [2].GetComponent<Text> ().text = "SUCCESSFULL";
					if (BuyWeaponsConfirmationTexts [2].GetComponent<Text> ().color == Color.green) {
						BuyWeaponsConfirmationTexts [2].GetComponent<Text> ().color = Color.white;
					} else {
						BuyWeaponsConfirmationTexts [2].GetComponent<Text> ().color = Color.green;
					}
					BuyWeaponsConfirmationTexts [2].GetComponentInChildren<Image> ().enabled = true;
					IsImageState = true;
					
					PlayerPrefs.SetInt ("equippedAK47", 1);
					PlayerPrefs.SetInt ("totalGameCash", PlayerPrefs.GetInt ("totalGameCash") - 3000);
					
				} else {
					if (BuyWeaponsConfirmationTexts [2].GetComponent<Text> ().color == Color.black) {
						BuyWeaponsConfirmationTexts [2].GetComponent<Text> ().color = new Color32(90, 0, 0, 255);
					} else {
						BuyWeaponsConfirmationTexts [2].GetComponent<Text> ().color = Color.black;
					}
					BuyWeaponsConfirmationTexts [2].GetComponent<Text> ().text = "NOT ENOUGH CASH";
					BuyWeaponsConfirmationTexts [2].GetComponentInChildren<Image> ().enabled = true;
					IsImageState = false;
				}
			} else {
				BuyWeaponsConfirmationTexts [2].GetComponent<Text> ().text = "ALREADY EQUIPPED";
				if (BuyWeaponsConfirmationTexts [2].GetComponent<Text> ().color == Color.green) {
					BuyWeaponsConfirmationTexts [2].GetComponent<Text> ().color = Color.white;
				} else {
					BuyWeaponsConfirmationTexts [2].GetComponent<Text> ().color = Color.green;
				}
				BuyWeaponsConfirmationTexts [2].GetComponentInChildren<Image> ().enabled = true;
				IsImageState = true;
			}
			BuyWeaponsConfirmationTexts [2].GetComponent<Animator> ().enabled = true;
		}
		
		else if (weaponNum == 3) {
			
			if (PlayerPrefs.GetInt ("equippedSnipperGun") == 0) {
				if (PlayerPrefs.GetInt ("totalGameCash") >= 4000) {
					BuyWeaponsConfirmationTexts [3].GetComponent<Text> ().text = "SUCCESSFULL";
					
					if (BuyWeaponsConfirmationTexts [3].GetComponent<Text> ().color == Color.green) {
						BuyWeaponsConfirmationTexts [3].GetComponent<Text> ().color = Color.white;
					} else {
						BuyWeaponsConfirmationTexts [3].GetComponent<Text> ().color = Color.green;
					}
					BuyWeaponsConfirmationTexts [3].GetComponentInChildren<Image> ().enabled = true;
					IsImageState = true;
					
					PlayerPrefs.SetInt ("equippedSnipperGun", 1);
					PlayerPrefs.SetInt ("totalGameCash", PlayerPrefs.GetInt ("totalGameCash") - 4000);
					
				} else {
					if (BuyWeaponsConfirmationTexts [3].GetComponent<Text> ().color == Color.black) {
						BuyWeaponsConfirmationTexts [3].GetComponent<Text> ().color = new Color32(90, 0, 0, 255);
					} else {
						BuyWeaponsConfirmationTexts [3].GetComponent<Text> ().color = Color.black;
					}
					BuyWeaponsConfirmationTexts [3].GetComponent<Text> ().text = "NOT ENOUGH CASH";
					BuyWeaponsConfirmationTexts [3].GetComponentInChildren<Image> ().enabled = true;
					IsImageState = false;
				}
			} else {
				BuyWeaponsConfirmationTexts [3].GetComponent<Text> ().text = "ALREADY EQUIPPED";
				if (BuyWeaponsConfirmationTexts [3].GetComponent<Text> ().color == Color.green) {
					BuyWeaponsConfirmationTexts [3].GetComponent<Text> ().color = Color.white;
				} else {
					BuyWeaponsConfirmationTexts [3].GetComponent<Text> ().color = Color.green;
				}
				BuyWeaponsConfirmationTexts [3].GetComponentInChildren<Image> ().enabled = true;
				IsImageState = true;
			}
			BuyWeaponsConfirmationTexts [3].GetComponent<Animator> ().enabled = true;
		}
		
		else if (weaponNum == 4) {
			
			if (PlayerPrefs.GetInt ("equippedShotGun") == 0) {
				if (PlayerPrefs.GetInt ("totalGameCash") >= 1500) {
					BuyWeaponsConfirmationTexts [4].GetComponent<Text> ().text = "SUCCESSFULL";
					if (BuyWeaponsConfirmationTexts [4].GetComponent<Text> ().color == Color.green) {
						BuyWeaponsConfirmationTexts [4].GetComponent<Text> ().color = Color.white;
					} else {
						BuyWeaponsConfirmationTexts [4].GetComponent<Text> ().color = Color.green;
					}
					BuyWeaponsConfirmationTexts [4].GetComponentInChildren<Image> ().enabled = true;
					IsImageState = true;
					
					PlayerPrefs.SetInt ("equippedShotGun", 1);
					PlayerPrefs.SetInt ("totalGameCash", PlayerPrefs.GetInt ("totalGameCash") - 1500);
					
				} else {
					if (BuyWeaponsConfirmationTexts [4].GetComponent<Text> ().color == Color.black) {
						BuyWeaponsConfirmationTexts [4].GetComponent<Text> ().color = new Color32(90, 0, 0, 255);
					} else {
						BuyWeaponsConfirmationTexts [4].GetComponent<Text> ().color = Color.black;
					}
					BuyWeaponsConfirmationTexts [4].GetComponent<Text> ().text = "NOT ENOUGH CASH";
					BuyWeaponsConfirmationTexts [4].GetComponentInChildren<Image> ().enabled = true;
					IsImageState = false;
				}
			} else {
				BuyWeaponsConfirmationTexts [4].GetComponent<Text> ().text = "ALREADY EQUIPPED";
				if (BuyWeaponsConfirmationTexts [4].GetComponent<Text> ().color == Color.green) {
					BuyWeaponsConfirmationTexts [4].GetComponent<Text> ().color = Color.white;
				} else {
					BuyWeaponsConfirmationTexts [4].GetComponent<Text> ().color = Color.green;
				}
				BuyWeaponsConfirmationTexts [4].GetComponentInChildren<Image> ().enabled = true;
				IsImageState = true;
			}
			BuyWeaponsConfirmationTexts [4].GetComponent<Animator> ().enabled = true;
		}
		
		else if (weaponNum == 5) {
			
			if (PlayerPrefs.GetInt ("equippedKatanaSword") == 0) {
				if (PlayerPrefs.GetInt ("totalGameCash") >= 300) {
					
					BuyWeaponsConfirmationTexts [5].GetComponent<Text> ().text = "SUCCESSFULL";
					if (BuyWeaponsConfirmationTexts [5].GetComponent<Text> ().color == Color.green) {
						BuyWeaponsConfirmationTexts [5].GetComponent<Text> ().color = Color.white;
					} else {
						BuyWeaponsConfirmationTexts [5].GetComponent<Text> ().color = Color.green;
					}
					BuyWeaponsConfirmationTexts [5].GetComponentInChildren<Image> ().enabled = true;
					IsImageState = true;
					
					PlayerPrefs.SetInt ("equippedKatanaSword", 1);
					PlayerPrefs.SetInt ("totalGameCash", PlayerPrefs.GetInt ("totalGameCash") - 300);
					
				} else {
					if (BuyWeaponsConfirmationTexts [5].GetComponent<Text> ().color == Color.black) {
						BuyWeaponsConfirmationTexts [5].GetComponent<Text> ().color = new Color32(90, 0, 0, 255);
					} else {
						BuyWeaponsConfirmationTexts [5].GetComponent<Text> ().color = Color.black;
					}
					BuyWeaponsConfirmationTexts [5].GetComponent<Text> ().text = "NOT ENOUGH CASH";
					BuyWeaponsConfirmationTexts [5].GetComponentInChildren<Image> ().enabled = true;
					IsImageState = false;
				}
			} else {
				BuyWeaponsConfirmationTexts [5].GetComponent<Text> ().text = "ALREADY EQUIPPED";
				if (BuyWeaponsConfirmationTexts [5].GetComponent<Text> ().color == Color.green) {
					BuyWeaponsConfirmationTexts [5].GetComponent<Text> ().color = Color.white;
				} else {
					BuyWeaponsConfirmationTexts [5].GetComponent<Text> ().color = Color.green;
				}
				BuyWeaponsConfirmationTexts [5].GetComponentInChildren<Image> ().enabled = true;
				IsImageState = true;
			}
			BuyWeaponsConfirmationTexts [5].GetComponent<Animator> ().enabled = true;
		}
		
		else if (weaponNum == 6) {
			demoHands[2].SetActive(false);
			demoHands[3].SetActive(false);
			if (PlayerPrefs.GetInt ("equippedMP5") == 0) {
				if (PlayerPrefs.GetInt ("totalGameCash") >= 600) {
					
					BuyWeaponsConfirmationTexts [6].GetComponent<Text> ().text = "SUCCESSFULL";
					if (BuyWeaponsConfirmationTexts [6].GetComponent<Text> ().color == Color.green) {
						BuyWeaponsConfirmationTexts [6].GetComponent<Text> ().color = Color.white;
					} else {
						BuyWeaponsConfirmationTexts [6].GetComponent<Text> ().color = Color.green;
					}
					BuyWeaponsConfirmationTexts [6].GetComponentInChildren<Image> ().enabled = true;
					IsImageState = true;
					
					PlayerPrefs.SetInt ("equippedMP5", 1);
					PlayerPrefs.SetInt ("totalGameCash", PlayerPrefs.GetInt ("totalGameCash") - 600);
					demoHands[18].SetActive(false);
					demoHands[19].SetActive(false);
					demoHands[20].SetActive(true);
					demoHands[21].SetActive(true);
					crossBtnOfBuyMP5.GetComponent<Button> ().interactable = true;
					equipForMission2Damo.GetComponent<Button> ().interactable = true;
					weaponForMission2Damo.GetComponent<Button> ().interactable = true;
					shopForMission2Damo.GetComponent<Button> ().interactable = true;
					profileForMission2Damo.GetComponent<Button> ().interactable = true;
					
				} else {
					if (BuyWeaponsConfirmationTexts [6].GetComponent<Text> ().color == Color.black) {
						BuyWeaponsConfirmationTexts [6].GetComponent<Text> ().color = new Color32(90, 0, 0, 255);
					} else {
						BuyWeaponsConfirmationTexts [6].GetComponent<Text> ().color = Color.black;
					}
					BuyWeaponsConfirmationTexts [6].GetComponent<Text> ().text = "NOT ENOUGH CASH";
					BuyWeaponsConfirmationTexts [6].GetComponentInChildren<Image> ().enabled = true;
					IsImageState = false;
				}
			} else {
				isBuyMP5HandAnim = false;
				BuyWeaponsConfirmationTexts [6].GetComponent<Text> ().text = "ALREADY EQUIPPED";
				if (BuyWeaponsConfirmationTexts [6].GetComponent<Text> ().color == Color.green) {
					BuyWeaponsConfirmationTexts [6].GetComponent<Text> ().color = Color.white;
				} else {
					BuyWeaponsConfirmationTexts [6].GetComponent<Text> ().color = Color.green;
				}
				BuyWeaponsConfirmationTexts [6].GetComponentInChildren<Image> ().enabled = true;
				IsImageState = true;
			}
			
			BuyWeaponsConfirmationTexts [6].GetComponent<Animator> ().enabled = true;
		}
		
		else if (weaponNum == 7) {
			
			if (PlayerPrefs.GetInt ("equippedMP4") == 0) {
				if (PlayerPrefs.GetInt ("totalGameCash") >= 30000) {
					BuyWeaponsConfirmationTexts [7].GetComponent<Text> ().text = "SUCCESSFULL";
					if (BuyWeaponsConfirmationTexts [7].GetComponent<Text> ().color == Color.green) {
						BuyWeaponsConfirmationTexts [7].GetComponent<Text> ().color = Color.white;
					} else {
						BuyWeaponsConfirmationTexts [7].GetComponent<Text> ().color = Color.green;
					}
					BuyWeaponsConfirmationTexts [7].GetComponentInChildren<Image> ().enabled = true;
					IsImageState = true;
					
					PlayerPrefs.SetInt ("equippedMP4", 1);
					PlayerPrefs.SetInt ("totalGameCash", PlayerPrefs.GetInt ("totalGameCash") - 30000);
					
				} else {
					if (BuyWeaponsConfirmationTexts [7].GetComponent<Text> ().color == Color.black) {
						BuyWeaponsConfirmationTexts [7].GetComponent<Text> ().color = new Color32(90, 0, 0, 255);
					} else {
						BuyWeaponsConfirmationTexts [7].GetComponent<Text> ().color = Color.black;
					}
					BuyWeaponsConfirmationTexts [7].GetComponent<Text> ().text = "NOT ENOUGH CASH";
					BuyWeaponsConfirmationTexts [7].GetComponentInChildren<Image> ().enabled = true;
					IsImageState = false;
				}
			} else {
				BuyWeaponsConfirmationTexts [7].GetComponent<Text> ().text = "ALREADY EQUIPPED";
				if (BuyWeaponsConfirmationTexts [7].GetComponent<Text> ().color == Color.green) {
					BuyWeaponsConfirmationTexts [7].GetComponent<Text> ().color = Color.white;
				} else {
					BuyWeaponsConfirmationTexts [7].GetComponent<Text> ().color = Color.green;
				}
				BuyWeaponsConfirmationTexts [7].GetComponentInChildren<Image> ().enabled = true;
				IsImageState = true;
			}
			BuyWeaponsConfirmationTexts [7].GetComponent<Animator> ().enabled = true;
		}
	}


	public void moreButtonClicked() {
		Application.OpenURL("https://play.google.com/store/apps/developer?id=BRAVILIX+Games");
	}

	public void shareButtonClicked() {
		SocialNetworks.ShareURL ("Frontline Evil Dead Zombies", "https://play.google.com/store/apps/details?id=com.mb3dgames.frontline.death.zombies");
	}

	private void Load() {		
		#if UNITY_ANDROID
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		#endif
	}
}
