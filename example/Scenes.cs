// The scenes, built as their Unity scenes would be: the objects, their components and inspector values.
// Scene 0 is the menu, scenes 1 to 5 the levels. Art and sounds are blank placeholders.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// Each builder creates plain GameObjects, adds components and fills the fields an inspector
    /// would hold. Register hands one builder per scene index to Host.
    /// </summary>
    public static class Scenes
    {
        public static void Register()
        {
            Host.Register(0, Menu);
            for (int level = 1; level <= 5; level++)
            {
                // A for loop shares one variable across all iterations, so lambdas capturing level
                // directly would all see 6 after the loop. Copying to index makes scene 3 call
                // Level(3).
                int index = level;
                Host.Register(index, () => Level(index));
            }
        }

        static GameObject Obj(string name, Transform parent = null, bool active = true)
        {
            var go = new GameObject(name);
            // The object is parented before activation. An object created with active false starts
            // inactive, and a child of an inactive parent stays inactive in the hierarchy even
            // when itself active.
            go.transform.parent = parent;
            go.SetActive(active);
            return go;
        }

        static GameObject Obj(string name, Vector3 at, Transform parent = null, bool active = true)
        {
            GameObject go = Obj(name, parent, active);
            // The world position is set after parenting, so the parent's own placement does not
            // shift it.
            go.transform.position = at;
            return go;
        }

        static GameObject[] Many(string name, int count, Transform parent, bool active = false)
        {
            // Names run from name0 to name followed by count minus one; for example, PauseTip0 to
            // PauseTip8 for nine. The objects start inactive unless asked otherwise.
            return Enumerable.Range(0, count).Select(i => Obj(name + i, parent, active)).ToArray();
        }

        static Text Label(string name, Transform parent, bool active = true)
        {
            return Obj(name, parent, active).AddComponent<Text>();
        }

        static GameObject Button(string name, Transform parent, bool active = true)
        {
            GameObject go = Obj(name, parent, active);
            go.AddComponent<Button>();
            return go;
        }

        // A purchase result: the text animates and shows a confirm or warning image below it.
        static Text Confirmation(string name, Transform parent, Sprite confirm, Sprite warning)
        {
            Text text = Label(name, parent);
            text.gameObject.AddComponent<Animator>();
            // The icon is a child of the text, so hiding the text hides the icon. The two sprites
            // passed in are shared by every dialog built with them.
            GameObject image = Obj(name + "Icon", text.transform);
            image.AddComponent<Image>();
            ImageSelector selector = image.AddComponent<ImageSelector>();
            selector.ConfirmImg = confirm;
            selector.WarningImg = warning;
            return text;
        }

        // The player's level as the scene shows it before any mission is complete.
        static Slider LevelBar(Transform parent)
        {
            Slider bar = Obj("LevelBar", parent).AddComponent<Slider>();
            bar.value = 0.2f;
            return bar;
        }

        static Text LevelText(Transform parent)
        {
            Text text = Label("Level", parent);
            text.text = "1";
            return text;
        }

        /// <summary>
        /// Each call creates a new clip instance carrying only a name, so two calls with the same
        /// name give distinct clips.
        /// </summary>
        static AudioClip Clip(string name) { return new AudioClip { name = name }; }

        static void Menu()
        {
            // Of these three roots, only the splash starts active. Menu and snow start hidden and
            // are handed to SplashTimeSet.
            GameObject menu = Obj("Menu", null, false);
            GameObject snow = Obj("Snow", null, false);
            GameObject splash = Obj("Splash");
            SplashTimeSet splashTime = splash.AddComponent<SplashTimeSet>();
            splashTime.menu = menu;
            splashTime.snow = snow;
            splashTime.slider = Obj("SplashBar", splash.transform).AddComponent<Slider>();

            GameObject music = Obj("MenuMusic");
            music.AddComponent<AudioSource>();
            MenuControls controls = music.AddComponent<MenuControls>();
            controls.MenuThemeMusic = Clip("MenuTheme");
            controls.btnClickSound = Clip("ButtonClick");
            music.AddComponent<PlaySound>();
            Obj("Ads").AddComponent<adsShow>();

            menu.AddComponent<AudioSource>();
            // The handler sits on the inactive menu root. Commands.Find sees only active objects,
            // so clicks cannot reach it until the menu is shown.
            MenuButtonsHandler h = menu.AddComponent<MenuButtonsHandler>();
            Transform root = menu.transform;
            h.Title = Obj("Title", root);
            Obj("TitleGlow", h.Title.transform).AddComponent<ScalingObjects1>();
            h.MenuScreen = Obj("MenuScreen", root);
            h.settings = Obj("SettingsScreen", root, false);
            h.WeaponsScreen = Obj("WeaponsScreen", root, false);
            h.ShopScreen = Obj("ShopScreen", root, false);
            h.EquipScreen = Obj("EquipScreen", root, false);
            h.ProfileScreen = Obj("ProfileScreen", root, false);
            h.QuitScreen = Obj("QuitScreen", root, false);
            h.CanvasLoadingWindow = Obj("LoadingWindow", root, false);
            Transform main = h.MenuScreen.transform, weapons = h.WeaponsScreen.transform, shop = h.ShopScreen.transform;
            Transform equip = h.EquipScreen.transform, profile = h.ProfileScreen.transform;

            h.purchaseDoneImge = new Sprite { name = "PurchaseDone" };
            h.purchaseErrorImg = new Sprite { name = "PurchaseError" };
            var confirm = new Sprite { name = "Confirm" };
            var warning = new Sprite { name = "Warning" };

            // The main menu: mission buttons, the screens' buttons, wallet and level bar.
            h.MissionBtns = Enumerable.Range(1, 5).Select(i => Button("Mission" + i + "Button", main, i == 1)).ToArray();
            // Only the first mission button starts active, since i == 1 only for it. mission1Icon
            // and mission2Icon are the same objects as entries 0 and 1, so showing one shows the
            // other.
            h.mission1Icon = h.MissionBtns[0];
            h.mission2Icon = h.MissionBtns[1];
            h.equipForMission2Damo = Button("EquipButton", main);
            h.weaponForMission2Damo = Button("WeaponsButton", main);
            h.shopForMission2Damo = Button("ShopButton", main);
            h.profileForMission2Damo = Button("ProfileButton", main);
            h.settingBtn = Button("SettingsButton", main);
            h.moreBtn = Button("MoreButton", main);
            h.shareBtn = Button("ShareButton", main);
            h.totalGameGold = Label("Gold", main).gameObject;
            h.totalGameCash = Label("Cash", main).gameObject;
            h.MissionHealthBarSlider = LevelBar(main);
            h.MissioncurrentLevel = LevelText(main);
            h.LiveMenuScreenObjects = Many("LiveMenuObject", 2, main, true);
            Obj("PlayButtonGlow", main).AddComponent<ScalingObjects>();
            Obj("MovingCloud", main).AddComponent<MovingObjects>();
            RotateMoveBgMission spinner = Obj("MissionBackground", main).AddComponent<RotateMoveBgMission>();
            spinner.skull = Obj("Skull", spinner.transform);

            // The mission screens, each with its start and close buttons.
            h.MissionSlcScreens = Enumerable.Range(1, 5).Select(i => Obj("Mission" + i + "Screen", root, false)).ToArray();
            // The start screens are entries 0 and 1 of MissionSlcScreens. Each gets its own button
            // named CloseButton.
            h.startMission1Screen = h.MissionSlcScreens[0];
            h.startMission2Screen = h.MissionSlcScreens[1];
            h.crossBtnOfStartMission1 = Button("CloseButton", h.MissionSlcScreens[0].transform);
            h.crossBtnOfStartMission2 = Button("CloseButton", h.MissionSlcScreens[1].transform);

            // Settings: the four sound and music icons.
            h.soundMusicBtns = new[] { "SoundOnIcon", "MusicOnIcon", "SoundOffIcon", "MusicOffIcon" }.Select(n => Button(n, h.settings.transform)).ToArray();
            soundManageScript icons = h.settings.AddComponent<soundManageScript>();
            // The fields take array entries by position, so the name order above decides the
            // mapping; for example, index 2 is SoundOffIcon, assigned to soundOff.
            icons.soundOn = h.soundMusicBtns[0];
            icons.musicOn = h.soundMusicBtns[1];
            icons.soundOff = h.soundMusicBtns[2];
            icons.musicOff = h.soundMusicBtns[3];

            // Weapons: M1911, knife, AK47, sniper, shotgun, katana, MP5, MP4.
            h.weaponsInfo = Many("WeaponInfo", 8, weapons);
            // Only the first weapon's info panel starts visible.
            h.weaponsInfo[0].SetActive(true);
            // There are seven locks for the eight weapons, all shown at start.
            h.weaponsLock = Many("WeaponLock", 7, weapons, true);
            h.BuyWeaponsItems = Many("BuyWeaponDialog", 8, weapons);
            // Each buy dialog gets one Result text as a child, so confirmation text i belongs to
            // dialog i.
            h.BuyWeaponsConfirmationTexts = h.BuyWeaponsItems.Select(d => Confirmation("Result", d.transform, confirm, warning)).ToArray();
            // The indexes follow the order listed above: entry 0 is the M1911 dialog and entry 6
            // the MP5 dialog.
            h.buyDialogM1911 = h.BuyWeaponsItems[0];
            h.buyDialogMP5 = h.BuyWeaponsItems[6];
            h.crossBtnOfBuyM1911 = Button("CloseButton", h.BuyWeaponsItems[0].transform);
            h.crossBtnOfBuyMP5 = Button("CloseButton", h.BuyWeaponsItems[6].transform);
            h.m1911gunForBuyMP5 = Button("M1911Button", weapons);
            h.katanaForBuyMP5 = Button("KatanaButton", weapons);
            h.mp5ForBuyMP5 = Button("MP5Button", weapons);
            h.shotGunForBuyMP5 = Button("ShotGunButton", weapons);
            h.ak45ForBuyMP5 = Button("AK47Button", weapons);
            h.sniperForBuyMP5 = Button("SniperButton", weapons);
            h.mp4ForBuyMP5 = Button("MP4Button", weapons);
            h.buyBtn = Button("BuyButton", weapons);
            h.backBtnBuyDialog = Button("BackButton", weapons);
            h.WeaponHealthBarSlider = LevelBar(weapons);
            h.weaponCurrentLevel = LevelText(weapons);

            // Shop: medikit, scope, time slow, decoy and grenade.
            h.BuyShopItems = Many("BuyShopDialog", 5, shop);
            // Shop confirmation texts line up with the five shop dialogs index for index.
            h.BuyShopItemsConfirmationTexts = h.BuyShopItems.Select(d => Confirmation("Result", d.transform, confirm, warning)).ToArray();
            // Result images go to the first four dialogs only; the grenade dialog at index 4 gets
            // none.
            h.purchaseMedikitImgResult = Obj("ResultImage", h.BuyShopItems[0].transform).AddComponent<Image>();
            h.purchaseScopeImgResult = Obj("ResultImage", h.BuyShopItems[1].transform).AddComponent<Image>();
            h.purchaseTimeSlowImgResult = Obj("ResultImage", h.BuyShopItems[2].transform).AddComponent<Image>();
            h.purchaseDummyImgResult = Obj("ResultImage", h.BuyShopItems[3].transform).AddComponent<Image>();
            h.buyMedikitCrossBtn = Button("CloseButton", h.BuyShopItems[0].transform);
            h.backBtnShop = Button("BackButton", shop);
            h.shopScrolRect = Obj("ShopList", shop);
            h.shopScrolRect.AddComponent<ScrollRect>();
            h.shopZoomBuyBtn = Button("ScopeBuyButton", shop);
            h.shopTimeSlowBuyBtn = Button("TimeSlowBuyButton", shop);
            h.shopDummyBuyBtn = Button("DecoyBuyButton", shop);
            h.lastHandDemo = Obj("LastHand", shop, false);
            h.lastClickHereDemo = Obj("LastClickHere", shop, false);
            h.ShopHealthBarSlider = LevelBar(shop);
            h.shopCurrentLevel = LevelText(shop);

            // Equip: the weapon locks and the power-ups bought in the shop.
            h.EquipedItems = Many("EquipLock", 7, equip, true);
            // All seven equip locks start shown except the first.
            h.EquipedItems[0].SetActive(false);
            h.EquipHealthBarSlider = LevelBar(equip);
            h.equipCurrentLevel = LevelText(equip);
            EquipSceneLockUnlockScript locks = h.EquipScreen.AddComponent<EquipSceneLockUnlockScript>();
            locks.medikitLock = Obj("MedikitLock", equip);
            locks.scopeLock = Obj("ScopeLock", equip);
            locks.dummyLock = Obj("DecoyLock", equip);
            locks.TimeSlowLock = Obj("TimeSlowLock", equip);
            locks.medikitQTY = Label("MedikitCount", equip);
            locks.timeSlowQTY = Label("TimeSlowCount", equip);
            locks.dummyQTy = Label("DecoyCount", equip);

            // Profile: missions, waves, headshots, deaths and kills.
            h.ProfileTexts = new[] { "Missions", "Waves", "Headshots", "Deaths", "Kills" }.Select(n => Label(n, profile)).ToArray();
            h.ProfileHealthBarSlider = LevelBar(profile);
            h.profileCurrentLevel = LevelText(profile);
            // There is one cash label and one gold label per sub-screen, in the order weapons,
            // shop, equip, profile. The main screen keeps its own pair, assigned earlier.
            h.AllMenuCashTexts = new[] { weapons, shop, equip, profile }.Select(s => Label("Cash", s)).ToArray();
            h.AllMenuGoldTexts = new[] { weapons, shop, equip, profile }.Select(s => Label("Gold", s)).ToArray();

            // Thirty-four tutorial hands are built, all inactive.
            h.demoHands = Many("TutorialHand", 34, root);
            h.loadingWindowSlider = Obj("LoadingBar", h.CanvasLoadingWindow.transform).AddComponent<Slider>();
            h.loadingText = Label("LoadingText", h.CanvasLoadingWindow.transform);
            h.clickSound = Clip("ButtonClick");
        }

        // The levels share one layout; each adds its own camera moves, zombie groups and dog.
        static void Level(int level)
        {
            GameObject gameplay = Obj("GamePlay");
            gameplay.AddComponent<AudioSource>();
            FadingBehaviour fade = gameplay.AddComponent<FadingBehaviour>();
            // The fade starts disabled, and Commands.Show reports it only once it is enabled.
            fade.enabled = false;
            GamePlayButtonsHandler h = gameplay.AddComponent<GamePlayButtonsHandler>();
            Transform hud = gameplay.transform;

            // The joystick comes first, so a scripted walk's input has the last word in a frame.
            GameObject stick = Obj("Joystick");
            stick.AddComponent<Joystick>();
            stick.AddComponent<joystickControls>();
            GameObject player = Obj("Player");
            // The tag is set directly after creation, before any other object refers to the
            // player.
            player.tag = "Player";
            player.AddComponent<FPSRigidBodyWalker>();
            h.fpsPlayer = player.AddComponent<FPSPlayer>();
            GameObject cameraParent = Obj("CameraParent");
            // The camera and the death camera are siblings under CameraParent. The death camera's
            // Animator is added disabled.
            GameObject camera = Obj("MainCamera", cameraParent.transform);
            camera.tag = "MainCamera";
            camera.AddComponent<Camera>();
            camera.AddComponent<SmoothMouseLook>();
            camera.AddComponent<Rigidbody>();
            GameObject deathCamera = Obj("DeathCameraAnimation", cameraParent.transform);
            deathCamera.AddComponent<Animator>().enabled = false;

            // Guns in the order GunsPurchasing indexes them.
            GameObject weapons = Obj("Weapons", camera.transform);
            weapons.tag = "gun";
            // Each gun's position in this array is its index.
            GameObject[] guns = new[] { "MP5", "AK47", "ShotGun", "M1911", "Katana", "Sniper" }.Select(n => Obj(n, weapons.transform)).ToArray();
            // Every gun starts with 30 bullets.
            foreach (GameObject gun in guns) gun.AddComponent<WeaponBehavior>().bulletsLeft = 30;
            h.playerWeapon = weapons.AddComponent<PlayerWeapons>();
            h.playerWeapon.weaponOrder = guns;
            // Index 3 in the gun order is M1911. M1911 is also index 3 in currentWeapons below and
            // is the only icon shown at start.
            h.playerWeapon.childNum = 3;
            Obj("GunsPurchasing").AddComponent<GunsPurchasing>().Weapons = guns;

            // On-screen buttons: switch, zoom, jump and pick (rectangles as fractions of the screen for pick).
            GameObject controls = Obj("TouchControls");
            PlayerGUIControls gui = controls.AddComponent<PlayerGUIControls>();
            // The six custom styles are empty placeholders, one per entry.
            gui.guiSkin = new GUISkin { customStyles = Enumerable.Range(0, 6).Select(i => new GUIStyle()).ToArray() };
            // The jump rectangle is in pixels taken from the screen size at build time. On
            // 1920x1080 it sits at x 1689.6, y 594, with width 192 and height 162. The pick
            // rectangle keeps raw fractions.
            gui.jumpRect = new Rect(0.88f * Screen.width, 0.55f * Screen.height, 0.1f * Screen.width, 0.15f * Screen.height);
            gui.pickRect = new Rect(0.6f, 0.45f, 0.1f, 0.15f);
            controls.AddComponent<PickUpButtonStatic>();

            GameObject music = Obj("LevelMusic");
            music.AddComponent<AudioSource>();
            music.AddComponent<GamePlayControls>().GamePlayThemeMusic = Clip("LevelTheme");
            music.AddComponent<PlaySound>();

            // A weapon lying ahead, with its world pick button nearer the player.
            GameObject item = Obj("PickUpWeapon", new Vector3(0, 0, 3f));
            item.tag = "PickUp";
            item.AddComponent<Collider>();
            // The pick button's world z of 2.8 puts it 0.2 nearer the player, who stands at the
            // origin, than the item it is parented to.
            GameObject picker = Obj("PickUpButton", new Vector3(0, 0, 2.8f), item.transform);
            picker.AddComponent<pickUpButton>().playerCamera = camera.transform;
            Obj("Button", new Vector3(0, 0, 2.8f), picker.transform).AddComponent<Collider>();

            // The HUD and dialogs.
            h.MissionFailed = Obj("MissionFailedDialog", hud, false);
            h.MissionComplete = Obj("MissionCompleteDialog", hud, false);
            // Both dialogs get children with the same two names, so a lookup by name alone cannot
            // tell them apart.
            foreach (GameObject dialog in new[] { h.MissionFailed, h.MissionComplete })
            {
                Label("CashText", dialog.transform);
                Label("TextTotalKills", dialog.transform);
            }
            h.coinRewaredOnMissionComplete = Label("GoldReward", h.MissionComplete.transform);
            h.TapToContinue = Obj("TapToContinue", h.MissionComplete.transform, false);
            h.PauseDialog = Obj("PauseDialog", hud, false);
            // Nine pause tips are built, all hidden at start.
            h.pauseTips = Many("PauseTip", 9, h.PauseDialog.transform);
            h.GUIBtns = Obj("GUIButtons", hud);
            h.pausebtn = Button("PauseButton", hud);
            h.btnReload = Obj("ReloadButton", h.GUIBtns.transform);
            h.btnReload.AddComponent<Animator>();
            h.ReloadWeaponText = Label("ReloadText", hud, false).gameObject;
            h.AlertSkull = Obj("AlertSkull", hud, false);
            h.Welldone = Obj("WellDone", hud, false);
            h.playerDeathMessage = Obj("YouDiedMessage", hud, false);
            h.civilianDeathMessage = Obj("CivilianDiedMessage", hud, false);
            h.TimeUpMessage = Obj("TimeUpMessage", hud, false);
            // The joystick root is listed among the gameplay objects next to the crosshair.
            h.gameplayObjects = new[] { Obj("Crosshair", hud), stick };
            // The icon order differs from the gun order, but M1911 is index 3 in both. Only the
            // M1911 icon starts active.
            h.currentWeapons = new[] { "Sniper", "AK47", "ShotGun", "M1911", "Katana", "MP5" }.Select(n => Obj(n + "Icon", hud, n == "M1911")).ToArray();
            h.GunChangerBtn = Button("GunChanger", h.GUIBtns.transform);
            h.GoldPurchasedItemsBtns = new[] { "Medikit", "TimeSlow", "Decoy", "Scope" }.Select(n => Button(n + "Button", h.GUIBtns.transform, false)).ToArray();
            // Count label i sits under button i, in the order Medikit, TimeSlow, Decoy, Scope.
            // Every button starts hidden.
            h.GoldPurchasedItemsCountText = h.GoldPurchasedItemsBtns.Select(b => Label("Count", b.transform)).ToArray();
            h.timerText1Dummy = Label("DecoyTimer", hud, false).gameObject;
            h.timerText1TimeSlow = Label("TimeSlowTimer", hud, false).gameObject;
            h.zombieHitPlayerBloodTex = Obj("ZombieBlood", hud);
            h.zombieDogHitPlayerBloodTex = Obj("DogBlood", hud);
            h.healthSlider = Obj("HealthBar", hud).AddComponent<Slider>();
            h.timerText = Label("Timer", hud);
            h.ZombiesScreamingSound = new[] { Clip("Scream1"), Clip("Scream2") };
            GameObject blood = Obj("BloodEffect", hud, false);
            GameObject[] deathEffects = { Obj("DeathEffect1", hud, false), Obj("DeathEffect2", hud, false) };

            // Decoys: one near the start, and on levels 4 and 5 one at each later position.
            h.dummyPlayer = Obj("Decoy", new Vector3(6, 0, 6), null, false);
            // The three decoys stand 10 apart along z at x 6, all hidden at start.
            h.dummyPlayerP2 = Obj("DecoyP2", new Vector3(6, 0, 16), null, false);
            h.dummyPlayerP3 = Obj("DecoyP3", new Vector3(6, 0, 26), null, false);

            h.Zombies = Obj("Zombies");
            // A group is an empty child of Zombies. The active flag decides whether its whole wave
            // starts live.
            Func<string, bool, GameObject> group = (name, active) => Obj(name, h.Zombies.transform, active);
            // A horde places count zombies on an arc of the given radius around the origin,
            // centred on the +z axis. Each zombie chases the camera or the group's decoy.
            Action<GameObject, int, float, GameObject> horde = (parent, count, distance, decoy) =>
            {
                for (int i = 0; i < count; i++)
                {
                    // The angles step by 0.15 radians about the middle. For count 12, i = 0 gives
                    // -0.9 and i = 11 gives 0.75; at distance 30, zombie 0 stands near (-23.5, 0,
                    // 18.6).
                    float angle = (i - count / 2f) * 0.15f;
                    var at = new Vector3(distance * (float)Math.Sin(angle), 0, distance * (float)Math.Cos(angle));
                    Zombie(parent.name + "Zombie" + i, at, parent.transform, camera.transform, decoy, deathCamera, deathEffects, fade, blood);
                }
            };

            // Only the first wave starts active on every level.
            GameObject first = group("FirstWave", true);
            if (level == 1)
            {
                // Level 1 has twelve zombies on the arc plus a crawler to the left. The crawler
                // flag is set on both its AI and its death component.
                horde(first, 12, 30, h.dummyPlayer);
                ZombiesAI crawler = Zombie("CrawlerZombie", new Vector3(-8, 0, 30), first.transform, camera.transform, h.dummyPlayer, deathCamera, deathEffects, fade, blood);
                crawler.isCrawler = true;
                crawler.GetComponent<zombieDeath>().crawlZombieType = true;
            }
            if (level == 2 || level == 3)
            {
                // Levels 2 and 3 add a dog under the first wave. It tracks the camera and the
                // first decoy.
                GameObject dog = Obj("ZombieDog", new Vector3(20, 0, 25), first.transform);
                dog.AddComponent<Animation>();
                dog.AddComponent<Rigidbody>();
                dog.AddComponent<CapsuleCollider>();
                ZombiesDogAI dogAI = dog.AddComponent<ZombiesDogAI>();
                dogAI.nav = dog.AddComponent<NavMeshAgent>();
                dogAI.zombieAttackType = 1;
                dogAI.playerForDist = new[] { camera.transform, h.dummyPlayer.transform };
                dogAI.zombiesDogsForDist = dog.transform;
                dogAI.fpsanim = deathCamera;
                dogAI.fadeIn = fade;
                dogAI.BloodEffect = blood;
                dogAI.zombiesActivate = deathEffects;
            }
            if (level == 2)
            {
                // After the first wave the camera turns west, walks past x = -7 and turns north.
                horde(first, 8, 30, h.dummyPlayer);
                GameObject second = group("SecondWave", false);
                horde(second, 10, 30, h.dummyPlayer);
                camRotateScript turn = camera.AddComponent<camRotateScript>();
                // The turn script starts disabled, while the walk script added below starts
                // enabled.
                turn.enabled = false;
                turn.target1 = Obj("Target1", new Vector3(-20, 0, 0)).transform;
                turn.target2 = Obj("Target2", new Vector3(-7, 0, 20)).transform;
                turn.p2ZombiesActivate = second;
                camera.AddComponent<camMoveScript>().target = Obj("WalkTarget", new Vector3(-8, 0, 0)).transform;
                // The ?? at the end gives every other level the same camera, so rotationCamera is
                // always the main camera.
                h.rotationCamera = camera;
            }
            if (level == 3)
            {
                // The intro: turn toward the gate, walk forward, turn toward the square.
                horde(first, 20, 40, h.dummyPlayer);
                CameraMovementScript walk = camera.AddComponent<CameraMovementScript>();
                // The walk script starts disabled and is reachable through the intro script's
                // camscp field.
                walk.enabled = false;
                walk.walkstate = player.GetComponent<FPSRigidBodyWalker>();
                CameraRotateScript intro = camera.AddComponent<CameraRotateScript>();
                intro.targetPt = Obj("GateTarget", new Vector3(10, 0, 10)).transform;
                intro.targetPt2 = Obj("SquareTarget", new Vector3(0, 0, 30)).transform;
                intro.camscp = walk;
                GameObject statue = Obj("angelStatue", new Vector3(-10, 0, 10));
                // The statue zombie's first target is the statue's transform rather than the
                // camera, and the statue is also set as its FriendStatue.
                ZombiesAI statueZombie = Zombie("StatueZombie", new Vector3(-10, 0, 40), first.transform, statue.transform, h.dummyPlayer, deathCamera, deathEffects, fade, blood);
                statueZombie.FriendStatue = statue.transform;
            }
            if (level == 4)
            {
                // At 22 kills the camera walks north to position 2, at 32 kills on to position 3.
                horde(first, 22, 30, h.dummyPlayer);
                // The later waves start inactive. Each is placed farther out and tied to the decoy
                // at its own position.
                GameObject second = group("SecondPositionWave", false), third = group("ThirdPositionWave", false);
                horde(second, 10, 40, h.dummyPlayerP2);
                horde(third, 10, 50, h.dummyPlayerP3);
                camRotateScript turn = camera.AddComponent<camRotateScript>();
                turn.target1 = Obj("P2Target1", new Vector3(0, 0, 40)).transform;
                turn.target2 = Obj("P2Target2", new Vector3(20, 0, 10)).transform;
                turn.p2ZombiesActivate = second;
                camera.AddComponent<camMoveScript>().target = Obj("P2WalkTarget", new Vector3(0, 0, 10)).transform;
                // The second turn and walk pair mirrors the first but with its own targets and the
                // third wave.
                camRotateScript1 turn1 = camera.AddComponent<camRotateScript1>();
                turn1.target1 = Obj("P3Target1", new Vector3(0, 0, 50)).transform;
                turn1.target2 = Obj("P3Target2", new Vector3(20, 0, 20)).transform;
                turn1.p2ZombiesActivate = third;
                camera.AddComponent<camMoveScript1>().target = Obj("P3WalkTarget", new Vector3(0, 0, 20)).transform;
            }
            if (level == 5)
            {
                // Part one walks west, south and east; part two east, north and west.
                horde(first, 21, 30, h.dummyPlayer);
                GameObject second = group("SecondPositionWave", false), third = group("ThirdPositionWave", false);
                horde(second, 20, 40, h.dummyPlayerP2);
                // With 52 zombies the angles span -3.9 to 3.75 radians, more than a full turn. The
                // ring therefore closes and its two ends stand close together.
                horde(third, 52, 50, h.dummyPlayerP3);
                L5CameraRotateScript turn = camera.AddComponent<L5CameraRotateScript>();
                L5CameraMoveScript walk = camera.AddComponent<L5CameraMoveScript>();
                var markers = new Dictionary<string, Vector3>
                {
                    ["P1M1"] = new Vector3(-10, 0, 0), ["P1M2"] = new Vector3(-9, 0, -8), ["P1M3"] = new Vector3(0, 0, -8),
                    ["P2M1"] = new Vector3(8, 0, -8), ["P2M2"] = new Vector3(8, 0, 0), ["P2M3"] = new Vector3(0, 0, 0),
                    ["P3M1"] = new Vector3(8, 0, 0), ["P3M2"] = new Vector3(8, 0, 8), ["P3M3"] = new Vector3(0, 0, 8),
                };
                foreach (var marker in markers)
                {
                    Transform t = Obj(marker.Key, marker.Value).transform;
                    // Each key must name a public field on both script types. Otherwise GetField
                    // returns null and SetValue throws. Both scripts receive the very same marker
                    // transforms.
                    typeof(L5CameraRotateScript).GetField(marker.Key).SetValue(turn, t);
                    typeof(L5CameraMoveScript).GetField(marker.Key).SetValue(walk, t);
                }
                turn.p2ZombiesActivate = second;
                // The turn script holds both later waves; the walk script gets markers only.
                turn.p3ZombiesActivate = third;
            }
            h.rotationCamera = h.rotationCamera ?? camera;
            h.AlertMessage = Label("AlertText", hud);
            h.wavesMission = Label("Waves", hud);
            h.MissionCompleteSound = Clip("MissionComplete");
            h.AlertSound = Clip("Alert");
            h.WelldoneSound = Clip("WellDone");
            h.playerDeathSound = Clip("PlayerDeath");
            h.buttonClickSound = Clip("ButtonClick");
        }

        static ZombiesAI Zombie(string name, Vector3 at, Transform parent, Transform target, GameObject decoy,
            GameObject deathCamera, GameObject[] deathEffects, FadingBehaviour fade, GameObject blood)
        {
            // The name, position and parent are all set through Obj before the components are
            // added.
            GameObject zombie = Obj(name, at, parent);
            zombie.AddComponent<Animator>();
            zombie.AddComponent<CapsuleCollider>();
            zombie.AddComponent<Rigidbody>();
            zombie.AddComponent<AudioSource>();
            ZombiesAI ai = zombie.AddComponent<ZombiesAI>();
            ai.nav = zombie.AddComponent<NavMeshAgent>();
            ai.localSpeed = 2f;
            // player and playerForDist share one array instance, so changing an entry through
            // either field changes both.
            ai.player = ai.playerForDist = new[] { target, decoy.transform };
            ai.zombiesForDist = zombie.transform;
            ai.zombieModel = zombie;
            ai.fpsanim = deathCamera;
            ai.zombiesActivate = deathEffects;
            ai.fadeIn = fade;
            ai.BloodEffect = blood;
            ai.zombiesound = Clip("ZombieGroan");
            ai.ZombiesAttackSnd = Clip("ZombieAttack");
            ai.painPlayer = Clip("PlayerPain");
            zombieDeath death = zombie.AddComponent<zombieDeath>();
            // The death component stays disabled until Commands.Kill sets its flags and enables
            // it.
            death.enabled = false;
            death.ZombieModel = zombie;
            return ai;
        }
    }
}
