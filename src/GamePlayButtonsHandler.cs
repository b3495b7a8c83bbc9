/*
 * Runs the in-mission HUD for a zombie shooter scene. Each frame it copies shared static state
 * from the zombie, weapon and death scripts into UI objects, and it answers the pause, restart,
 * menu and power-up buttons. The PlayerPrefs key currentGameLevel picks the win rule: kill targets
 * for levels 1, 2, 3 and 5, surviving a countdown for level 4, and in level 2 a countdown that
 * fails the mission alongside the kill target. Many steps run as delayed Invoke calls, so a win
 * plays out as a message at 1 s, a sound at 3 s and the results dialog at 4 s. Blinking texts are
 * pairs of methods that Invoke each other until a flag or game state stops them, and the public
 * static flags survive scene loads, so Start resets them.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GamePlayButtonsHandler : MonoBehaviour
{
	
	public GameObject PauseDialog;
	public GameObject GUIBtns;
	public GameObject pausebtn;
	/// <summary>
	/// Set while the pause dialog is open; Escape handling, the blink loops and the sound timers
	/// all skip their work while it is true.
	/// </summary>
	public static bool isPause;
	public GameObject MissionFailed;
	/// <summary>
	/// Lets welldoneMessage play its sound only on its first call for this instance.
	/// </summary>
	private bool IsWellDone=true;
	/// <summary>
	/// Full health: the slider shows playerHitValueCount divided by this, and a medikit restores
	/// health to it.
	/// </summary>
	private float playerHitValue=100;
	
	public Slider healthSlider;
	public GameObject MissionComplete;
	public GameObject Zombies;
	/// <summary>
	/// Set by every missionNcompleted method; it stops further win checks and silences alerts,
	/// screams and the reload blink.
	/// </summary>
	bool isMissionComplete;
	/// <summary>
	/// Set on a win and also on player death; only Start and the scene-changing paths clear it.
	/// </summary>
	public static bool MissionCompleted;
	public GameObject TapToContinue;
	Rect rectMissionComplete;
	public GameObject btnReload;
	public AudioClip MissionCompleteSound;
	public AudioClip AlertSound;
	public  AudioClip ZombieScreamSound;
	public  AudioClip[] ZombiesScreamingSound;
	public Text AlertMessage;
	public GameObject AlertSkull;
	public GameObject[] gameplayObjects;
	/// <summary>
	/// True from the start of an alert until disappearAlert runs 3.5 s later; the alert blink pair
	/// keeps rescheduling only while it holds.
	/// </summary>
	bool isAlert;
	public GameObject ReloadWeaponText;
	/// <summary>
	/// True while the empty-magazine blink loop runs, so Update starts the loop only once; clearing
	/// it ends the loop at its next step.
	/// </summary>
	bool isReloadText;

	public GameObject[] pauseTips;
	int randomTipsGenerator;
	
	/// <summary>
	/// Alternates between 0 and 1 so ZombiesScreaming plays the two clips in turn.
	/// </summary>
	int screamSoundIndex = 0;
	
	public GameObject Welldone;
	public AudioClip WelldoneSound;
	public Text wavesMission;
	bool MissionFailedOccured = false;
	
	/// <summary>
	/// 0 means the next reload blink shows white, 1 means the other tint; ReloadTextAppear flips it
	/// on each cycle.
	/// </summary>
	int currentReloadTextColor=0;
	public GameObject playerDeathMessage;
	public GameObject civilianDeathMessage;
	public AudioClip playerDeathSound;
	/// <summary>
	/// Lets the death branch in Update schedule the message and sound once, while its UI hiding
	/// repeats every frame.
	/// </summary>
	bool isPlayerDied;
	
	public GameObject[] currentWeapons;
	public GameObject GunChangerBtn;
	/// <summary>
	/// Becomes true 2 s after the results dialog opens; from then on any press on the screen
	/// returns to scene 0.
	/// </summary>
	bool isRectMissionCompleted=false;

	public GameObject rotationCamera;
	bool isCamRotate = true;
	
	/// <summary>
	/// Current health, static and shared; only the medikit raises it here, and Update clamps values
	/// below zero to 0 for display.
	/// </summary>
	public static float playerHitValueCount = 100;

	public GameObject zombieHitPlayerBloodTex;
	public GameObject zombieDogHitPlayerBloodTex;
	

	/// <summary>
	/// Countdown seconds for levels 2 and 4. The extra second makes the first frame show 02:00 or
	/// 03:00: 121 minus one frame is about 120.98, which gives seconds 0 and minutes 120/60 = 2.
	/// </summary>
	private float level2Timer = 121f;
	private float level4Timer = 181f;
	/// <summary>
	/// Whole seconds left, truncated; the minutes part of the display comes from it.
	/// </summary>
	private int levelSecondsLeft;
	private string timeshow;
	
	public Text timerText;

	public GameObject TimeUpMessage;
	private bool timerColorChanger = true;
	/// <summary>
	/// Lets the level time-out result fire only once.
	/// </summary>
	private bool isDeathByTimeFinish = true;
	
	/// <summary>
	/// Keep each level's kill-target check from scheduling its completion again, since the
	/// completion runs 1.5 s later and isMissionComplete is still false in the meantime.
	/// </summary>
	bool isMission1status;
	bool isMission2status;
	bool isMission3status;
	
	public static bool isDemoScecondMission;
	
	public GameObject[] GoldPurchasedItemsBtns;
	public Text[] GoldPurchasedItemsCountText;
	
	
	float hitPoints;
	public PlayerWeapons playerWeapon;

	public GameObject dummyPlayer;
	public GameObject dummyPlayerP2;
	public GameObject dummyPlayerP3;
	/// <summary>
	/// True while a decoy is active; another use while it is true extends dummyTimer instead of
	/// restarting it.
	/// </summary>
	bool dummyPurchased = false;
	private float dummyTimer = 21f;
	private int dummySecondsLeft;
	private string dummyTimeShow;
	public GameObject timerText1Dummy;

	bool TimeSlowPurchased = false;
	private float timeSlowTimer = 21f;
	private int timeSlowSecondsLeft;
	private string timeSlowTimeShow;
	public GameObject timerText1TimeSlow;
	
	public Text coinRewaredOnMissionComplete;
	
	/// <summary>
	/// Set once the mission has failed or completed; it freezes the level timers and blocks pausing
	/// through Escape.
	/// </summary>
	public static bool MF_MC;
	
	public FPSPlayer fpsPlayer;
	
	/// <summary>
	/// Raised whenever an end message appears; only Start resets it.
	/// </summary>
	public static bool sightDisappear;
	
	/// <summary>
	/// One-shot signal: Update clears it on the same frame that it reacts to it.
	/// </summary>
	public static bool zombieKilledPlayer;

	public AudioClip buttonClickSound;
	
	bool isLastMissionComplete;
	
	/// <summary>
	/// Limits the delayed interstitial in MediationAdsShow to once per scene load; Start clears it.
	/// </summary>
	public static bool showMedi;
	
	void Start()
	{
		// Static fields keep their values across scene loads, so every shared flag, counter and
		// power-up trigger is reset before the mission starts.
		ZombiesAI.checkattack = false;
		ZombiesDogAI.checkDogAttack = false;
		zombieHitPlayerBloodTex.SetActive(false);
		zombieDogHitPlayerBloodTex.SetActive(false);
		isRectMissionCompleted = false;
		isReloadText = false;
		isPause = false;
		isMissionComplete=false;
		MissionCompleted=false;
		// The alert first fires after 30 s and repeats every 30 s; the screams first fire after 5
		// s and repeat every 7 s.
		InvokeRepeating("alertMessageSound",30.0f,30.0f);
		InvokeRepeating("ZombiesScreaming",5f,7f);
		playerHitValueCount = 100;
		playerHitValue = 100;
		isCamRotate = true;
		level2Timer = 121f;
		dummyTimer = 21f;
		timeSlowTimer = 21f;
		level4Timer = 181f;
		sightDisappear = false;
		MF_MC = false;
		
		// Only scene indices 1 to 3 write currentGameLevel; in other scenes the value stored
		// earlier stays and decides which level rules Update applies.
		if(Application.loadedLevel==1)
		{
			PlayerPrefs.SetInt("currentGameLevel",1);
		}
		else if(Application.loadedLevel==2)
		{
			PlayerPrefs.SetInt("currentGameLevel",2);
		}
		else if(Application.loadedLevel==3)
		{
			PlayerPrefs.SetInt("currentGameLevel",3);
		}
		
		
		dummyPurchased = false;
		TimeSlowPurchased = false;

		// Zero turns the decoy and time-slow effects off for both zombie types until a button sets
		// them to 1.
		ZombiesAI.dummyPlayerTriger = 0;
		ZombiesDogAI.dummyPlayerTriger = 0;
		ZombiesAI.timeSlowTriger = 0;
		ZombiesDogAI.timeSlowTriger = 0;

		showMedi = false;
		AdMobCustom.instance.HideInterstitial ();
		AdsManager.SharedObject().HideBanner();
	}
	
	/// <summary>
	/// Per-frame sync. Its blocks are independent and run in this order: power-up timers, level
	/// timers and win rules, blood overlays, health bar, weapon icons, reload blink, wave count,
	/// tap-to-exit, Escape, death handling and the gold-item buttons.
	/// </summary>
	void Update()
	{
		// While the decoy is active in levels 4 and 5, the camera-move flags choose which copy is
		// visible; if neither flag is set, the copies stay as they are.
		if(dummyPurchased)
		{
			if(dummyTimer>0)
			{
				if (PlayerPrefs.GetInt("currentGameLevel") == 4) {
					if (camRotateScript.L4P2Moved) {
						dummyPlayerP2.SetActive (true);
						dummyPlayerP3.SetActive (false);
						dummyPlayer.SetActive (false);
					} else if (camRotateScript1.L4P3Moved) {
						dummyPlayerP2.SetActive (false);
						dummyPlayerP3.SetActive (true);
						dummyPlayer.SetActive (false);
					}
				}

				if (PlayerPrefs.GetInt("currentGameLevel") == 5) {
					if (L5CameraRotateScript.P2L5Moved) {
						dummyPlayerP2.SetActive (true);
						dummyPlayerP3.SetActive (false);
						dummyPlayer.SetActive (false);
					} else if (L5CameraRotateScript.P3L5Moved) {
						dummyPlayerP2.SetActive (false);
						dummyPlayerP3.SetActive (true);
						dummyPlayer.SetActive (false);
					}
				}

				timerText1Dummy.SetActive(true);
				dummyTimer-=Time.deltaTime;
				dummySecondsLeft=(int)dummyTimer;
			}
			else
			{
				// Time is up: the decoy triggers are cleared for both zombie types and every copy
				// is hidden.
				timerText1Dummy.SetActive(false);
				ZombiesAI.dummyPlayerTriger = 0;
				ZombiesDogAI.dummyPlayerTriger = 0;
				dummyPlayer.SetActive(false);
				if(dummyPlayerP2!=null)
				{
					dummyPlayerP2.SetActive(false);
				}
				if(dummyPlayerP3!=null)
				{
					dummyPlayerP3.SetActive(false);
				}
				dummyPurchased = false;
			}
			
			// The seconds part is the timer modulo 60 and the minutes part comes from the
			// truncated whole seconds. At 85.7 s left this gives 25 and 1, shown as 01:25.
			int seconds = (int) (dummyTimer % 60f == 60f ? 0f : dummyTimer % 60f);
			int minutes = dummySecondsLeft / 60;
			dummyTimeShow = string.Format("{0:00}:{1:00}",minutes,seconds);
			timerText1Dummy.GetComponent<Text>().text = "" + dummyTimeShow;
		}

		if(TimeSlowPurchased)
		{
			// Same countdown pattern as the decoy; when it runs out, the time-slow triggers are
			// cleared for both zombie types.
			if(timeSlowTimer>0)
			{
				timerText1TimeSlow.SetActive(true);
				timeSlowTimer-=Time.deltaTime;
				timeSlowSecondsLeft=(int)timeSlowTimer;
			}
			else
			{
				timerText1TimeSlow.SetActive(false);
				ZombiesAI.timeSlowTriger = 0;
				ZombiesDogAI.timeSlowTriger = 0;
				TimeSlowPurchased = false;
			}
			
			int seconds1 = (int) (timeSlowTimer % 60f == 60f ? 0f : timeSlowTimer % 60f);
			int minutes1 = timeSlowSecondsLeft / 60;
			timeSlowTimeShow = string.Format("{0:00}:{1:00}",minutes1,seconds1);
			timerText1TimeSlow.GetComponent<Text>().text = "" + timeSlowTimeShow;
		}

		// Level 2 countdown, frozen once MF_MC is set by any end of mission; the timer stops
		// falling after it drops below zero.
		if (PlayerPrefs.GetInt ("currentGameLevel") == 2 && !MF_MC) {
			if(level2Timer >= 0)
			{
				level2Timer-=Time.deltaTime;
				levelSecondsLeft=(int)level2Timer;
			}
			
			int seconds = (int) (level2Timer % 60f == 60f ? 0f : level2Timer % 60f);
			int minutes = levelSecondsLeft / 60;
			timeshow = string.Format("{0:00}:{1:00}",minutes,seconds);
			timerText.GetComponent<Text>().text = "" + timeshow;

			// In the last 30 seconds the text changes colour every second: even seconds get the
			// tint and odd seconds turn it white.
			if (seconds <= 30 && minutes <= 0 & timerColorChanger) {
				if(seconds % 2 == 0)
				{
					Invoke("timerclockcolor",0);
				}
				else
				{
					Invoke("timercolorchange2",0);
				}
			}
			// Fires once in the final second: with 0.6 s left, seconds truncates to 0 and minutes
			// to 0. The time-up message shows, the fade runs for 2.5 s, and then the failed dialog
			// opens.
			if(seconds <= 0 && minutes <= 0 && isDeathByTimeFinish)
			{
				isDeathByTimeFinish = false;
				sightDisappear = true;
				TimeUpMessage.SetActive(true);
				GetComponent<FadingBehaviour>().enabled = true;
				GetComponent<FadingBehaviour>().duration = 2.5f;
				Invoke("appearMiisionFailedDialog",2.5f);
			}
		}

		// Level 4 is won by surviving: the same countdown, starting at 181 s, calls
		// mission4completed directly when it reaches 00:00.
		if (PlayerPrefs.GetInt ("currentGameLevel") == 4 && !MF_MC) {
			if (level4Timer >= 0) {
				level4Timer -= Time.deltaTime;
				levelSecondsLeft = (int)level4Timer;
			}
			
			int seconds = (int)(level4Timer % 60f == 60f ? 0f : level4Timer % 60f);
			int minutes = levelSecondsLeft / 60;
			timeshow = string.Format ("{0:00}:{1:00}", minutes, seconds);
			timerText.GetComponent<Text> ().text = "" + timeshow;

			if (seconds <= 30 && minutes <= 0 & timerColorChanger) {
				if (seconds % 2 == 0) {
					Invoke ("timerclockcolor", 0);
				} else {
					Invoke ("timercolorchange2", 0);
				}
			}
			if (seconds <= 0 && minutes <= 0 && isDeathByTimeFinish) {
				isDeathByTimeFinish = false;
				sightDisappear = true;
				mission4completed ();
			}
		}

		// Level 5 is won at more than 92 kills; the flag stops the win being scheduled again on
		// each frame of the 2 s delay.
		if (PlayerPrefs.GetInt ("currentGameLevel") == 5 && zombieDeath.NumOfZombiesKilled > 92 && !isLastMissionComplete) {
			isLastMissionComplete = true;
			Invoke("mission5completed",2f);
		}
		
		
		// The dog-bite overlay is used only in levels 2 and 3 and only when the attacking dog's
		// playerIndex is 0; it hides as soon as the attack flag drops.
		if(PlayerPrefs.GetInt("currentGameLevel") == 2 || PlayerPrefs.GetInt("currentGameLevel") == 3)
		{
			if(ZombiesDogAI.checkDogAttack && ZombiesDogAI.playerIndex==0)
			{
				zombieDogHitPlayerBloodTex.SetActive(true);
			}
			if(!ZombiesDogAI.checkDogAttack)
			{
				zombieDogHitPlayerBloodTex.SetActive(false);
			}
		}
		
		
		
		// The zombie-hit overlay follows ZombiesAI.checkattack on every frame in every level.
		if(ZombiesAI.checkattack)
		{
			zombieHitPlayerBloodTex.SetActive(true);
		}
		else
		{
			zombieHitPlayerBloodTex.SetActive(false);
		}
		
		
		
		// Clamps negative health to 0 before scaling: 35 of 100 sets the slider to 0.35, and -10
		// sets it to 0.
		hitPoints = playerHitValueCount <0 ? 0 : playerHitValueCount;
		healthSlider.value = hitPoints / playerHitValue;
		
		// In level 2, once zombieIndex reaches 6 and there are at least 8 kills, the camera
		// rotation is enabled 2 s later; clearing isCamRotate makes this happen once.
		if(isCamRotate)
		{
			if(PlayerPrefs.GetInt("currentGameLevel") == 2)
			{
				if(WeaponBehavior.zombieIndex>=6  && zombieDeath.NumOfZombiesKilled>=8)
				{
					Invoke("camerarotateFrstPoint",2);
					isCamRotate = false;
				}
				
				
			}
		}
		
		
		
		
		// The weapon-change button shows if PlayerPrefs marks any of the five extra weapons as
		// equipped.
		if(PlayerPrefs.GetInt("equippedAK47")==1
		   || PlayerPrefs.GetInt("equippedSnipperGun") ==1 || PlayerPrefs.GetInt("equippedShotGun")==1
		   || PlayerPrefs.GetInt("equippedKatanaSword")==1 || PlayerPrefs.GetInt("equippedMP5")==1)
		{
			GunChangerBtn.SetActive(true);
		}
		else
		{
			GunChangerBtn.SetActive(false);
		}
		
		// Maps currentweapon to an icon slot (1 to 4, 2 to 0, 3 to 3, 4 to 5, 5 to 1, 6 to 2) and
		// hides the other five. Any other value leaves the icons as they are, and currentWeapons
		// needs at least six entries.
		if(PlayerPrefs.GetInt("currentweapon")==1)
		{
			currentWeapons[4].SetActive(true);
			currentWeapons[1].SetActive(false);
			currentWeapons[2].SetActive(false);
			currentWeapons[3].SetActive(false);
			currentWeapons[5].SetActive(false);
			currentWeapons[0].SetActive(false);
		}
		else if(PlayerPrefs.GetInt("currentweapon")==2)
		{
			currentWeapons[0].SetActive(true);
			currentWeapons[1].SetActive(false);
			currentWeapons[2].SetActive(false);
			currentWeapons[3].SetActive(false);
			currentWeapons[4].SetActive(false);
			currentWeapons[5].SetActive(false);
		}
		else if(PlayerPrefs.GetInt("currentweapon")==3)
		{
			currentWeapons[3].SetActive(true);
			currentWeapons[1].SetActive(false);
			currentWeapons[2].SetActive(false);
			currentWeapons[5].SetActive(false);
			currentWeapons[4].SetActive(false);
			currentWeapons[0].SetActive(false);
		}
		else if(PlayerPrefs.GetInt("currentweapon")==4)
		{
			currentWeapons[5].SetActive(true);
			currentWeapons[1].SetActive(false);
			currentWeapons[2].SetActive(false);
			currentWeapons[3].SetActive(false);
			currentWeapons[4].SetActive(false);
			currentWeapons[0].SetActive(false);
		}
		else if(PlayerPrefs.GetInt("currentweapon")==5)
		{
			currentWeapons[1].SetActive(true);
			currentWeapons[5].SetActive(false);
			currentWeapons[2].SetActive(false);
			currentWeapons[3].SetActive(false);
			currentWeapons[4].SetActive(false);
			currentWeapons[0].SetActive(false);
		}
		else if(PlayerPrefs.GetInt("currentweapon")==6)
		{
			currentWeapons[2].SetActive(true);
			currentWeapons[5].SetActive(false);
			currentWeapons[1].SetActive(false);
			currentWeapons[3].SetActive(false);
			currentWeapons[4].SetActive(false);
			currentWeapons[0].SetActive(false);
		}
		
		// Reads the ammo of the weapon at childNum in weaponOrder. When it is empty, the reload
		// button's animator value is damped toward 0.2 and the blink loop starts once; after a
		// refill the value is damped back to 0, the text is hidden and clearing isReloadText ends
		// the loop.
		if(playerWeapon.weaponOrder[playerWeapon.childNum].GetComponent<WeaponBehavior>().bulletsLeft<=0)
		{
			btnReload.GetComponent<Animator>().SetFloat("reload",0.2f,0.2f,Time.deltaTime);
			if(!isReloadText)
			{
				Invoke("ReloadTextAppear",0);
				isReloadText = true;
			}
		}
		else
		{
			btnReload.GetComponent<Animator>().SetFloat("reload",0,0,Time.deltaTime);
			ReloadWeaponText.SetActive(false);
			isReloadText = false;
		}
		
		// Wave count from kills: 0 to 5 kills shows 0, 6 to 11 shows 1, and 12 or more shows 2.
		if(zombieDeath.NumOfZombiesKilled <6)
		{
			wavesMission.GetComponent<Text>().text = "0";
		}
		else if(zombieDeath.NumOfZombiesKilled >=6  && zombieDeath.NumOfZombiesKilled<12)
		{
			wavesMission.GetComponent<Text>().text = "1";
		}
		else if(zombieDeath.NumOfZombiesKilled >=12 )
		{
			wavesMission.GetComponent<Text>().text = "2";
		}
		
		// The rectangle covers the whole screen, so once this is armed, a left button or touch
		// held on any frame resets the kill and headshot counters and loads scene 0.
		if(isRectMissionCompleted)
		{
			rectMissionComplete = new Rect(0,0,Screen.width,Screen.height);
			if(rectMissionComplete.Contains(Input.mousePosition) && Input.GetMouseButton(0))
			{
				zombieDeath.counterzombiedeath = 0;
				zombieDeath.NumOfZombiesKilled = 0;
				WeaponBehavior.HeadShots = 0;
				Application.LoadLevel(0);
				MissionCompleted = false;
			}
		}
		
		// Win rules for levels 1 to 3 need 12, 16 and 20 kills. Completion runs 1.5 s later, and
		// the per-level status flag keeps it from being scheduled again meanwhile.
		if(PlayerPrefs.GetInt("currentGameLevel") == 1 && !isMissionComplete && zombieDeath.NumOfZombiesKilled>= 12 & !isMission1status)
		{
			Invoke("mission1completed",1.5f);
			isMission1status = true;
		}
		
		if(PlayerPrefs.GetInt("currentGameLevel") == 2 && !isMissionComplete && zombieDeath.NumOfZombiesKilled>= 16 & !isMission2status)
		{
			Invoke("mission2completed",1.5f);
			isMission2status = true;
		}
		
		if(PlayerPrefs.GetInt("currentGameLevel") == 3 && !isMissionComplete && zombieDeath.NumOfZombiesKilled>= 20 & !isMission3status)
		{
			Invoke("mission3completed",1.5f);
			isMission3status = true;
		}

		
		// Escape pauses only when the game is not paused and the mission has not failed, and
		// resumes when it is paused; both go through Invoke with no delay.
		if(Input.GetKeyDown(KeyCode.Escape)&& !isPause && !ZombiesAI.isMissionFailed)
		{
			Invoke("gamePauseThroughEscape",0f);
		}
		else if(Input.GetKeyDown(KeyCode.Escape)&& isPause)
		{
			Invoke("gameResumeThroughEscape",0f);
		}
		
		// While the player is dead, the message and sound are scheduled once, but MissionCompleted
		// is set and the HUD, pause button and gameplay objects are hidden on every frame.
		if(ZombiesAI.isPlayerDeathOccured)
		{
			if(!isPlayerDied)
			{
				MF_MC = true;
				Invoke("youdDiedMessage",1f);
				if(MyAudioSettings.soundEffects == 1)
				{
					audio.PlayOneShot(playerDeathSound,2.0f);
				}
				isPlayerDied = true;
			}
			MissionCompleted=true;
			pausebtn.SetActive(false);
			GUIBtns.SetActive(false);
			for(int i=0;i<gameplayObjects.Length;i++)
			{
				gameplayObjects[i].SetActive(false);
			}
		}
		// The failed dialog follows after 7 s, or after 1.5 s with the civilian message shown at
		// once when ZombiesAI.FrndDeath is set.
		if(zombieKilledPlayer)
		{
			zombieKilledPlayer = false;
			MF_MC = true;
			pausebtn.SetActive(false);
			GUIBtns.SetActive(false);
			if(!ZombiesAI.FrndDeath)
			{
				Invoke("appearMiisionFailedDialog",7f);
			}
			else
			{
				civilianDiedMessage();
				Invoke("appearMiisionFailedDialog",1.5f);
			}
		}
		
		// Gold-item buttons, by index: medikit, time slow, decoy, scope. Each shows only when
		// bought and displays its stored count; the scope count has no plus sign.
		if (PlayerPrefs.GetInt ("MedikitPurchase") == 1) {
			GoldPurchasedItemsBtns [0].SetActive (true);
			GoldPurchasedItemsCountText [0].GetComponent<Text> ().text = "+" + PlayerPrefs.GetInt ("MedikitCounter");
		} else {
			GoldPurchasedItemsBtns [0].SetActive (false);
		}
		
		if (PlayerPrefs.GetInt ("TimeSlowPurchase") == 1) {
			GoldPurchasedItemsBtns [1].SetActive (true);
			GoldPurchasedItemsCountText [1].GetComponent<Text> ().text = "+" + PlayerPrefs.GetInt ("TimeSlowCounter");
		} else {
			GoldPurchasedItemsBtns [1].SetActive (false);
		}
		
		if (PlayerPrefs.GetInt ("DummyPurchase") == 1) {
			GoldPurchasedItemsBtns [2].SetActive (true);
			GoldPurchasedItemsCountText [2].GetComponent<Text> ().text = "+" + PlayerPrefs.GetInt ("DummyCounter");
		} else {
			GoldPurchasedItemsBtns [2].SetActive (false);
		}
		
		if (PlayerPrefs.GetInt ("ScopePurchase") == 1) {
			GoldPurchasedItemsBtns [3].SetActive (true);
			GoldPurchasedItemsCountText [3].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("ScopeCounter");
		} else {
			GoldPurchasedItemsBtns [3].SetActive (false);
		}

	}
	
	/// <summary>
	/// Spends one medikit to refill health to playerHitValue. At full health or with no kits left
	/// nothing is spent, but the click sound still plays.
	/// </summary>
	public void OnMedikitClickBtn()
	{
		if(MyAudioSettings.soundEffects==1)
		{
			audio.PlayOneShot(buttonClickSound,1.0f);
		}

		if(PlayerPrefs.GetInt("MedikitCounter") >= 1 && playerHitValueCount < playerHitValue)
		{
			playerHitValueCount = playerHitValue;
			PlayerPrefs.SetInt("MedikitCounter",PlayerPrefs.GetInt("MedikitCounter")-1);
		} 
	}

	/// <summary>
	/// Spends one time slow and sets both zombie triggers. A first use runs 21 s and each use while
	/// it is active adds 20 s, so two quick uses give about 41 s.
	/// </summary>
	public void OnTimeSlowClickBtn()
	{
		if(MyAudioSettings.soundEffects==1)
		{
			audio.PlayOneShot(buttonClickSound,1.0f);
		}

		if(PlayerPrefs.GetInt("TimeSlowCounter") >= 1)
		{
			ZombiesAI.timeSlowTriger = 1;
			ZombiesDogAI.timeSlowTriger = 1;

			if(TimeSlowPurchased)
			{
				timeSlowTimer +=20.0f;
			}
			else
			{
				TimeSlowPurchased = true;
				timeSlowTimer = 21.0f;
			}
			PlayerPrefs.SetInt("TimeSlowCounter",PlayerPrefs.GetInt("TimeSlowCounter")-1);
		} 

	}

	/// <summary>
	/// Same pattern for the decoy: it shows the main dummy, starts a 21 s timer or extends it by 20
	/// s, and spends one from DummyCounter; Update then picks the copy for levels 4 and 5.
	/// </summary>
	public void OnDummyClickBtn()
	{
		if(MyAudioSettings.soundEffects==1)
		{
			audio.PlayOneShot(buttonClickSound,1.0f);
		}

		if(PlayerPrefs.GetInt("DummyCounter") >= 1)
		{
			ZombiesAI.dummyPlayerTriger = 1;
			ZombiesDogAI.dummyPlayerTriger = 1;
			dummyPlayer.SetActive(true);
			if(dummyPurchased)
			{
				dummyTimer +=20.0f;
			}
			else
			{
				dummyPurchased = true;
				dummyTimer = 21.0f;
			}
			PlayerPrefs.SetInt("DummyCounter",PlayerPrefs.GetInt("DummyCounter")-1);
		} 	

		
	}
	
	/// <summary>
	/// Flips the player's zoom flag on each press.
	/// </summary>
	public void OnScopeClickBtn()
	{
		if(!fpsPlayer.zoomButton)
		{
			fpsPlayer.zoomButton = true;
		}
		else
		{
			fpsPlayer.zoomButton = false;
		}
	}
	
	/// <summary>
	/// Clears the time-slow triggers for both zombie types without touching TimeSlowPurchased or
	/// its timer.
	/// </summary>
	void TimeSlowFalse()
	{
		ZombiesAI.timeSlowTriger = 0;
		ZombiesDogAI.timeSlowTriger = 0;
	}

	/// <summary>
	/// Ends the decoy only when less than a second is left; unlike the expiry branch in Update, it
	/// hides only the main dummy.
	/// </summary>
	void DummyPlayerFalse()
	{
		if(dummyTimer<1)
		{
			ZombiesAI.dummyPlayerTriger = 0;
			ZombiesDogAI.dummyPlayerTriger = 0;
			dummyPlayer.SetActive(false);
			dummyPurchased = false;
		}
	}

	/// <summary>
	/// Win sequence shared by every missionNcompleted method: fade enabled now, Well Done at 1 s,
	/// sound at 3 s, results dialog at 4 s. The isMission1CompletedReward key separates a first
	/// clear, which pays more gold and records WavesCompleted and MissionsCompleted, from repeats.
	/// Here a first clear pays 300 cash and 5 gold, and a repeat pays 300 cash and 3 gold.
	/// </summary>
	void mission1completed()
	{
		MissionCompleted=true;
		Invoke("welldoneMessage",1f);
		
		gameObject.GetComponent<FadingBehaviour>().enabled = true;
		
		Invoke("missionCompleteSound",3f);
		Invoke("missionCompleteDialog",4f);
		isMissionComplete = true;
		
		if(PlayerPrefs.GetInt("isMission1CompletedReward") == 0)
		{
			PlayerPrefs.SetInt("totalGameCash",PlayerPrefs.GetInt("totalGameCash")+300);
			PlayerPrefs.SetInt("isMission1CompletedReward",1);
			PlayerPrefs.SetInt("WavesCompleted",2);
			PlayerPrefs.SetInt("MissionsCompleted",1);
			PlayerPrefs.SetInt("totalGameGold",PlayerPrefs.GetInt("totalGameGold")+5);
			coinRewaredOnMissionComplete.text = "5";
			PlayerPrefs.SetString("Mission1Complete","True");
		}
		else
		{
			PlayerPrefs.SetInt("totalGameCash",PlayerPrefs.GetInt("totalGameCash")+300);
			PlayerPrefs.SetInt("totalGameGold",PlayerPrefs.GetInt("totalGameGold")+3);
			coinRewaredOnMissionComplete.text = "3";
		}
	}
	
	/// <summary>
	/// Same sequence; a first clear pays 300 cash and 5 gold and sets WavesCompleted to 4, and a
	/// repeat pays 300 cash and 3 gold.
	/// </summary>
	void mission2completed()
	{
		MissionCompleted=true;
		Invoke("welldoneMessage",1f);
		
		gameObject.GetComponent<FadingBehaviour>().enabled = true;
		
		Invoke("missionCompleteSound",3f);
		Invoke("missionCompleteDialog",4f);
		isMissionComplete = true;
		
		if(PlayerPrefs.GetInt("isMission2CompletedReward") == 0)
		{
			PlayerPrefs.SetInt("totalGameCash",PlayerPrefs.GetInt("totalGameCash")+300);
			PlayerPrefs.SetInt("isMission2CompletedReward",1);
			PlayerPrefs.SetInt("WavesCompleted",4);
			PlayerPrefs.SetInt("MissionsCompleted",2);
			PlayerPrefs.SetInt("totalGameGold",PlayerPrefs.GetInt("totalGameGold")+5);
			coinRewaredOnMissionComplete.text = "5";
			PlayerPrefs.SetString("Mission2Complete","True");
		}
		else
		{
			PlayerPrefs.SetInt("totalGameCash",PlayerPrefs.GetInt("totalGameCash")+300);
			PlayerPrefs.SetInt("totalGameGold",PlayerPrefs.GetInt("totalGameGold")+3);
			coinRewaredOnMissionComplete.text = "3";
		}
		
	}
	
	/// <summary>
	/// A first clear pays 500 cash and 6 gold and sets WavesCompleted to 7; a repeat pays 300 cash
	/// and 4 gold.
	/// </summary>
	void mission3completed()
	{
		MissionCompleted=true;
		Invoke("welldoneMessage",1f);
		
		gameObject.GetComponent<FadingBehaviour>().enabled = true;
		
		Invoke("missionCompleteSound",3f);
		Invoke("missionCompleteDialog",4f);
		
		isMissionComplete = true;
		
		if(PlayerPrefs.GetInt("isMission3CompletedReward") == 0)
		{
			PlayerPrefs.SetInt("totalGameCash",PlayerPrefs.GetInt("totalGameCash")+500);
			PlayerPrefs.SetInt("isMission3CompletedReward",1);
			PlayerPrefs.SetInt("WavesCompleted",7);
			PlayerPrefs.SetInt("MissionsCompleted",3);
			PlayerPrefs.SetInt("totalGameGold",PlayerPrefs.GetInt("totalGameGold")+6);
			coinRewaredOnMissionComplete.text = "6";
			PlayerPrefs.SetString("Mission3Complete","True");
		}
		else
		{
			PlayerPrefs.SetInt("totalGameCash",PlayerPrefs.GetInt("totalGameCash")+300);
			PlayerPrefs.SetInt("totalGameGold",PlayerPrefs.GetInt("totalGameGold")+4);
			coinRewaredOnMissionComplete.text = "4";
		}

	}

	/// <summary>
	/// Also hides the zombie root at 3 s, before the dialog; a first clear pays 600 cash and 7
	/// gold, and a repeat pays 400 cash and 5 gold.
	/// </summary>
	void mission4completed()
	{
		MissionCompleted=true;
		Invoke("welldoneMessage",1f);
		Invoke("hideZombiesOnMC",3f);
		
		gameObject.GetComponent<FadingBehaviour>().enabled = true;
		
		Invoke("missionCompleteSound",3f);
		Invoke("missionCompleteDialog",4f);
		
		isMissionComplete = true;
		
		if(PlayerPrefs.GetInt("isMission4CompletedReward") == 0)
		{
			PlayerPrefs.SetInt("totalGameCash",PlayerPrefs.GetInt("totalGameCash")+600);
			PlayerPrefs.SetInt("isMission4CompletedReward",1);
			PlayerPrefs.SetInt("WavesCompleted",7);
			PlayerPrefs.SetInt("MissionsCompleted",4);
			PlayerPrefs.SetInt("totalGameGold",PlayerPrefs.GetInt("totalGameGold")+7);
			coinRewaredOnMissionComplete.text = "7";
			PlayerPrefs.SetString("Mission4Complete","True");
		}
		else
		{
			PlayerPrefs.SetInt("totalGameCash",PlayerPrefs.GetInt("totalGameCash")+400);
			PlayerPrefs.SetInt("totalGameGold",PlayerPrefs.GetInt("totalGameGold")+5);
			coinRewaredOnMissionComplete.text = "5";
		}
		
	}
	
	/// <summary>
	/// Same as mission 4, with 800 cash and 8 gold on a first clear and 600 cash and 6 gold on
	/// repeats; MissionsCompleted becomes 5.
	/// </summary>
	void mission5completed()
	{
		MissionCompleted=true;
		Invoke("welldoneMessage",1f);
		Invoke("hideZombiesOnMC",3f);
		
		gameObject.GetComponent<FadingBehaviour>().enabled = true;
		
		Invoke("missionCompleteSound",3f);
		Invoke("missionCompleteDialog",4f);
		
		isMissionComplete = true;
		
		if(PlayerPrefs.GetInt("isMission5CompletedReward") == 0)
		{
			PlayerPrefs.SetInt("totalGameCash",PlayerPrefs.GetInt("totalGameCash")+800);
			PlayerPrefs.SetInt("isMission5CompletedReward",1);
			PlayerPrefs.SetInt("WavesCompleted",7);
			PlayerPrefs.SetInt("MissionsCompleted",5);
			PlayerPrefs.SetInt("totalGameGold",PlayerPrefs.GetInt("totalGameGold")+8);
			coinRewaredOnMissionComplete.text = "8";
			PlayerPrefs.SetString("Mission4Complete","True");
		}
		else
		{
			PlayerPrefs.SetInt("totalGameCash",PlayerPrefs.GetInt("totalGameCash")+600);
			PlayerPrefs.SetInt("totalGameGold",PlayerPrefs.GetInt("totalGameGold")+6);
			coinRewaredOnMissionComplete.text = "6";
		}
		
	}

	void hideZombiesOnMC()
	{
		Zombies.SetActive(false);
	}
	
	/// <summary>
	/// The two timer colours used by the last-30-seconds blink.
	/// </summary>
	void timerclockcolor()
	{
		timerText.GetComponent<Text>().color = new Color32(182,45,45,255);
	}
	void timercolorchange2()
	{
		timerText.GetComponent<Text>().color = Color.white ;
	}
	
	/// <summary>
	/// Runs 2 s after the level 2 trigger in Update and enables camRotateScript on rotationCamera.
	/// </summary>
	void camerarotateFrstPoint()
	{
		rotationCamera.GetComponent<camRotateScript>().enabled = true;
	}
	
	void youdDiedMessage()
	{
		sightDisappear = true;
		playerDeathMessage.SetActive(true);
		
	}
	/// <summary>
	/// Called directly from Update, so MF_MC and the message are set on the same frame the kill is
	/// handled.
	/// </summary>
	void civilianDiedMessage()
	{
		MF_MC = true;
		sightDisappear = true;
		civilianDeathMessage.SetActive(true);
		
	}
	
	
	/// <summary>
	/// Showing the object can repeat, but the sound plays only once per instance because IsWellDone
	/// is cleared.
	/// </summary>
	void welldoneMessage()
	{
		sightDisappear = true;
		Welldone.SetActive(true);
		if(IsWellDone)
		{
			if(MyAudioSettings.soundEffects==1)
			{
				audio.PlayOneShot(WelldoneSound,2.0f);
			}
			IsWellDone = false;
		}
	}
	
	/// <summary>
	/// Plays nothing unless SoundOn is the string True, soundEffects is 1, and no pause, death,
	/// failure or win is active. The index still alternates when soundEffects is off, and
	/// ZombiesScreamingSound needs two clips.
	/// </summary>
	void ZombiesScreaming()
	{
		if(PlayerPrefs.GetString("SoundOn")=="True" &&!ZombiesAI.isMissionFailed && !isMissionComplete
		   && !isPause && !ZombiesAI.isPlayerDeathOccured)
		{
			if(screamSoundIndex == 0)
			{
				if(MyAudioSettings.soundEffects==1)
				{
					audio.PlayOneShot(ZombiesScreamingSound[0],2.0f);
				}
				
				screamSoundIndex=1;
			}
			else
			{
				if(MyAudioSettings.soundEffects==1)
				{
					audio.PlayOneShot(ZombiesScreamingSound[1],2.0f);
				}
				screamSoundIndex=0;
				
			}
		}
		
	}
	
	/// <summary>
	/// One half of the reload blink: it shows the text, applies the colour chosen by
	/// currentReloadTextColor, flips it and schedules ReloadTextDisappear 0.3 s later. If play has
	/// stopped, it hides the text instead and the chain ends.
	/// </summary>
	void ReloadTextAppear()
	{
		if(!ZombiesAI.isMissionFailed && !isMissionComplete && !isPause && !ZombiesAI.isPlayerDeathOccured)
		{
			ReloadWeaponText.SetActive(true);
		}
		
		if(currentReloadTextColor == 1)
		{
			ReloadWeaponText.GetComponent<Text>().color = new Color32(94,14,14,255);
		}
		if(currentReloadTextColor == 0)
		{
			ReloadWeaponText.GetComponent<Text>().color = Color.white;
		}
		
		if(isReloadText)
		{
			if(currentReloadTextColor == 1)
			{
				currentReloadTextColor=0;
			}
			else
			{
				currentReloadTextColor=1;
			}
			
			if(!ZombiesAI.isMissionFailed && !isMissionComplete && !isPause && !ZombiesAI.isPlayerDeathOccured)
			{
				Invoke("ReloadTextDisappear",0.3f);
			}
			else
			{
				ReloadWeaponText.SetActive(false);
			}
		}
		
	}
	/// <summary>
	/// Hides the text only when paused or the mission is over. Otherwise it just schedules the next
	/// ReloadTextAppear 0.3 s later, so the blink seen in play is the colour swap every 0.6 s.
	/// </summary>
	void ReloadTextDisappear()
	{
		if(isReloadText)
		{
			if(!ZombiesAI.isMissionFailed && !isMissionComplete && !isPause )
			{
				Invoke("ReloadTextAppear",0.3f);
			}
			else
			{
				ReloadWeaponText.SetActive(false);
			}
		}
		
	}
	
	/// <summary>
	/// Each 30 s tick plays the alert sound if allowed, starts the ALERT blink now and ends it at
	/// 3.5 s; alertTextAppear applies its own checks, so nothing shows while paused or after the
	/// mission ends.
	/// </summary>
	void alertMessageSound()
	{
		if(MyAudioSettings.soundEffects==1 && !ZombiesAI.isMissionFailed && !isMissionComplete
		   && !isPause && !ZombiesAI.isPlayerDeathOccured)
		{
			audio.PlayOneShot(AlertSound,2.0f);
		}
		Invoke("alertTextAppear",0);
		isAlert = true;
		
		Invoke("disappearAlert",3.5f);
	}
	/// <summary>
	/// Clearing isAlert stops the blink chain at its next step.
	/// </summary>
	void disappearAlert()
	{
		AlertMessage.GetComponent<Text>().text = "";
		AlertSkull.SetActive(false);
		isAlert =false;
	}
	
	/// <summary>
	/// Shows the skull and text, then hands off to alertTextDisappear after 0.5 s while isAlert
	/// holds; the pair alternates at 0.5 s intervals.
	/// </summary>
	void alertTextAppear()
	{
		if(!ZombiesAI.isMissionFailed && !isMissionComplete && !isPause && !ZombiesAI.isPlayerDeathOccured)
		{
			AlertSkull.SetActive(true);
			AlertMessage.GetComponent<Text>().text = "ALERT";
			if(isAlert)
			{
				Invoke("alertTextDisappear",0.5f);
			}
		}
		
	}
	/// <summary>
	/// Hides the alert and schedules the next appearance in 0.5 s unless the alert window or play
	/// has ended.
	/// </summary>
	void alertTextDisappear()
	{
		AlertSkull.SetActive(false);
		AlertMessage.GetComponent<Text>().text = "";
		
		if(!ZombiesAI.isMissionFailed && !isMissionComplete && !isPause && !ZombiesAI.isPlayerDeathOccured && isAlert)
		{
			Invoke("alertTextAppear",0.5f);
		}
	}
	
	/// <summary>
	/// Plays at volume scale 10, louder than the other one-shots here.
	/// </summary>
	void missionCompleteSound()
	{
		if(MyAudioSettings.soundEffects==1)
		{
			audio.PlayOneShot(MissionCompleteSound,10.0f);
		}
		
	}
	/// <summary>
	/// Blinks the prompt at 0.5 s intervals together with hideTapToContinue; no method here cancels
	/// the pair, so it runs until the scene changes.
	/// </summary>
	void showTapToContinue()
	{
		TapToContinue.SetActive(true);
		Invoke("hideTapToContinue",0.5f);
	}
	void hideTapToContinue()
	
	{
		TapToContinue.SetActive(false);
		Invoke("showTapToContinue",0.5f);
	}
	
	/// <summary>
	/// Results screen: it resets the weapon zombie counters, hides gameplay, zombies and HUD, stops
	/// the fade and fills the cash and kill texts from zombieDeath. It then starts the tap prompt
	/// at 1.5 s and arms the full-screen tap at 2 s. MissionComplete must have children named
	/// CashText and TextTotalKills.
	/// </summary>
	void missionCompleteDialog()
	{
		WeaponBehavior.zombieIndex = 0;
		WeaponBehavior.ZombiesLeftCounter = 12;
		for(int i=0;i<gameplayObjects.Length;i++)
		{
			gameplayObjects[i].SetActive(false);
		}
		ZombiesAI.checkattack = false;
		ZombiesDogAI.checkDogAttack = false;
		Zombies.SetActive(false);
		gameObject.GetComponent<FadingBehaviour>().enabled = false;
		pausebtn.SetActive(false);
		GUIBtns.SetActive(false);
		MissionComplete.SetActive(true);
		MissionComplete.gameObject.transform.FindChild("CashText").GetComponent<Text>().text = "$ " + zombieDeath.counterzombiedeath;
		MissionComplete.gameObject.transform.FindChild("TextTotalKills").GetComponent<Text>().text = ""+zombieDeath.NumOfZombiesKilled;
		Invoke("showTapToContinue",1.5f);
		Invoke("rectMissionCompleted",2);
		MF_MC = true;
		AdsManager.SharedObject().ShowBanner();

		StartCoroutine (MediationAdsShow ());
	}
	void rectMissionCompleted()
	{
		isRectMissionCompleted = true;
	}
	
	
	/// <summary>
	/// Failure screen reached from the level 2 time-out and from zombie kills with or without a
	/// civilian death. It hides the death messages, resets the fade duration to 4 s and adds one to
	/// TotalPlayerKill in PlayerPrefs. isRectMissionCompleted stays false here, so a screen tap
	/// does not leave.
	/// </summary>
	void appearMiisionFailedDialog()
	{
		GUIBtns.SetActive(false);
		Zombies.SetActive(false);
		playerDeathMessage.SetActive(false);
		if(civilianDeathMessage!=null)
		{
			civilianDeathMessage.SetActive(false);
		}
		
		WeaponBehavior.zombieIndex = 0;
		WeaponBehavior.ZombiesLeftCounter = 12;
		for(int i=0;i<gameplayObjects.Length;i++)
		{
			gameplayObjects[i].SetActive(false);
		}
		ZombiesAI.checkattack = false;
		ZombiesDogAI.checkDogAttack = false;
		gameObject.GetComponent<FadingBehaviour>().enabled = false;
		GetComponent<FadingBehaviour>().duration = 4.0f;
		MissionFailed.SetActive(true);
		PlayerPrefs.SetInt("TotalPlayerKill",PlayerPrefs.GetInt("TotalPlayerKill")+1);
		MissionFailed.gameObject.transform.FindChild("CashText").GetComponent<Text>().text = "$ " + zombieDeath.counterzombiedeath;
		MissionFailed.gameObject.transform.FindChild("TextTotalKills").GetComponent<Text>().text = ""+zombieDeath.NumOfZombiesKilled;
		
		MF_MC = true;

		StartCoroutine (MediationAdsShow ());
		AdsManager.SharedObject().ShowBanner();
	}
	
	/// <summary>
	/// Sets a near-zero time scale, the same kind of value the pause methods use.
	/// </summary>
	void timescaling()
	{
		Time.timeScale = 0.0000001f;     
	}
	
	/// <summary>
	/// Resets the shared kill and headshot counters and sets ZombiesLeftCounter per scene: 12, 16
	/// and 20 for scenes 1 to 3, and 0 for scenes 4 and 5. It restores the time scale and reloads
	/// the current scene; the lines after LoadLevel still run because Unity finishes the load after
	/// this frame.
	/// </summary>
	public void onGamePauseRestartBtnClick()
	{
		if(MyAudioSettings.soundEffects==1)
		{
			audio.PlayOneShot(buttonClickSound,1.0f);
		}
		Time.timeScale = 1.0f;
		zombieDeath.counterzombiedeath = 0;
		zombieDeath.NumOfZombiesKilled = 0;
		WeaponBehavior.HeadShots = 0;
		
		if(Application.loadedLevel == 1)
		{
			WeaponBehavior.ZombiesLeftCounter = 12;           
		}
		else if(Application.loadedLevel == 2)
		{
			WeaponBehavior.ZombiesLeftCounter = 16; 
		}
		else if(Application.loadedLevel == 3)
		{
			WeaponBehavior.ZombiesLeftCounter = 20;  
			WeaponBehavior.lv3layerzombieIndex = 0;
		}
		else if(Application.loadedLevel == 4)
		{
			WeaponBehavior.ZombiesLeftCounter = 0;  
			WeaponBehavior.p2ZombieL4Index = 0;
			WeaponBehavior.p3ZombieL4Index = 0;
		}
		else if(Application.loadedLevel == 5)
		{
			WeaponBehavior.ZombiesLeftCounter = 0;  
			WeaponBehavior.p2ZombieL4Index = 0;
			WeaponBehavior.p3ZombieL4Index = 0;
		}
		Application.LoadLevel(Application.loadedLevel);
		MissionFailed.SetActive(false);
		
		MissionCompleted=false;
		WeaponBehavior.zombieIndex = 0;
		ZombiesAI.checkattack = false;
		ZombiesDogAI.checkDogAttack = false;
		AdsManager.SharedObject().HideBanner();
	}
	
	
	/// <summary>
	/// Undoes pause: time scale back to 1, dialog hidden, HUD and gameplay objects shown again, and
	/// every tip hidden, since only one random tip was shown.
	/// </summary>
	public void onGamePauseResumeBtnClick()
	{
		PlaySound.BgMusicCheck();
		if(MyAudioSettings.soundEffects==1)
		{
			audio.PlayOneShot(buttonClickSound,1.0f);
		}
		Time.timeScale = 1.0f;
		PauseDialog.SetActive(false);
		isPause = false;
		GUIBtns.SetActive(true);
		pausebtn.SetActive(true);
		
		for(int i=0;i<gameplayObjects.Length;i++)
		{
			gameplayObjects[i].SetActive(true);
		}
		for(int i=0;i<pauseTips.Length;i++)
		{
			pauseTips[i].SetActive(false);
		}

		AdsManager.SharedObject().HideBanner();
	}
	
	/// <summary>
	/// Resets the shared counters and time scale before loading scene 0; Time.timeScale carries
	/// across scenes, so a paused game would otherwise reach the menu nearly frozen.
	/// </summary>
	public void onGamePauseMenuBtnClick()
	{
		if(MyAudioSettings.soundEffects==1)
		{
			audio.PlayOneShot(buttonClickSound,1.0f);
		}
		Time.timeScale = 1.0f;
		zombieDeath.counterzombiedeath = 0;
		zombieDeath.NumOfZombiesKilled = 0;
		WeaponBehavior.HeadShots = 0;
		WeaponBehavior.zombieIndex = 0;
		WeaponBehavior.ZombiesLeftCounter = 12;
		ZombiesAI.checkattack = false;
		ZombiesDogAI.checkDogAttack = false;
		Application.LoadLevel(0);
	}
	
	/// <summary>
	/// Unlike the Escape path, it checks ZombiesAI.isMissionFailed rather than MF_MC and clears an
	/// active zombie attack flag. It shows the banner and an interstitial even when it does not
	/// pause. Random.Range(0, 9) returns 0 to 8, so pauseTips needs at least nine entries.
	/// </summary>
	public void onGamePauseBtnClick()
	{
		if(MyAudioSettings.soundEffects==1)
		{
			audio.PlayOneShot(buttonClickSound,1.0f);
		}

		PlaySound.PauseBgMusic();
		if(!ZombiesAI.isMissionFailed)
		{
			if(ZombiesAI.checkattack)
			{	        
				ZombiesAI.checkattack=false;
			}
			Time.timeScale = 0.0000001f;
			PauseDialog.SetActive(true);
			GUIBtns.SetActive(false);
			pausebtn.SetActive(false);
			isPause = true;
			for(int i=0;i<gameplayObjects.Length;i++)
			{
				gameplayObjects[i].SetActive(false);
				
			}
			randomTipsGenerator = Random.Range(0,9);
			pauseTips[randomTipsGenerator].SetActive(true);
		}

		AdsManager.SharedObject().ShowBanner();
		Heyzap.HZInterstitialAd.show();
	}
	
	/// <summary>
	/// Does nothing once MF_MC is set; otherwise it pauses like the pause button and shows ads only
	/// when it pauses.
	/// </summary>
	void gamePauseThroughEscape()
	{
		if (!MF_MC) 
		{
			PlaySound.PauseBgMusic ();
			
			Time.timeScale = 0.000001f;
			PauseDialog.SetActive (true);
			GUIBtns.SetActive (false);
			pausebtn.SetActive (false);
			isPause = true;
			for (int i = 0; i < gameplayObjects.Length; i++) {
				gameplayObjects [i].SetActive (false);
				
			}
			
			
			randomTipsGenerator = Random.Range (0, 9);
			pauseTips [randomTipsGenerator].SetActive (true);
			AdsManager.SharedObject ().ShowBanner ();
			Heyzap.HZInterstitialAd.show ();

			
		}
	}
	/// <summary>
	/// Same steps as the resume button, without the click sound.
	/// </summary>
	void gameResumeThroughEscape()
	{
		PlaySound.BgMusicCheck();
		Time.timeScale = 1.0f;
		PauseDialog.SetActive(false);
		GUIBtns.SetActive(true);
		pausebtn.SetActive(true);
		isPause = false;
		for(int i=0;i<gameplayObjects.Length;i++)
		{
			gameplayObjects[i].SetActive(true);
		}
		for(int i=0;i<pauseTips.Length;i++)
		{
			pauseTips[i].SetActive(false);
		}

		AdsManager.SharedObject ().HideBanner ();

	}

	/// <summary>
	/// Waits through 50 yields of WaitForSeconds(0), about 50 frames, and then shows one
	/// interstitial unless showMedi shows one was already shown in this scene load; both end
	/// dialogs start it.
	/// </summary>
	IEnumerator MediationAdsShow()
	{
		
		int counter = 50;
		
		while(true)
		{
			
			counter--;
			
			
			yield return new WaitForSeconds(0);
			
			if(counter<=0)
			{
				break;
			}
			
			
		}
		
		if(!showMedi)
		{
			showMedi = true;
			Heyzap.HZInterstitialAd.show ();         

		}
	}
}
