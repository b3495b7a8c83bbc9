/*
 * Checks the menu scene, level 0: the splash, the first-launch reward, settings, the quit dialog,
 * the tutorial hands, the store, the shop, the equip and profile screens, mission loading, the
 * links, the moving decorations and the ad banner. Tests either start a bare Play(0), which
 * behaves as a first launch, or use Menu, which saves a profile that has bought the pistol and
 * then waits past the splash. Button handlers are called by name through click commands, and
 * prices and rewards are read from the cash and gold totals in PlayerPrefs.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class MenuTests
    {
        // The menu after the splash, for a player who has bought the pistol in the tutorial.
        static Play Menu(int cash = 0, int gold = 0)
        {
            var play = new Play(0);
            PlayerPrefs.SetInt("gameStartupReward", 1);
            PlayerPrefs.SetInt("equippedM1911", 1);
            PlayerPrefs.SetInt("isDemoStausMission1", 1);
            PlayerPrefs.SetInt("demoweaponsbtnstatus", 1);
            PlayerPrefs.SetInt("totalGameCash", cash);
            PlayerPrefs.SetInt("totalGameGold", gold);
            play.Do("wait 10.1");
            return play;
        }

        [Fact]
        public void M1_TheSplashGivesWayToTheMenuAfterTenSeconds()
        {
            using (var play = new Play(0))
            {
                play.Do("wait 9.8");
                // The splash lasts between 9.8 and 10.2 s; then the menu and its snow appear.
                Assert.True(Play.Shown("Splash"));
                Assert.False(Play.Shown("MenuScreen"));
                play.Do("wait 0.4");
                Assert.False(Play.Shown("Splash"));
                Assert.True(Play.Shown("MenuScreen"));
                Assert.True(Play.Shown("Snow"));
            }
        }

        [Fact]
        public void M2_TheFirstLaunchGives400CashOnceAndOnlyMissionOne()
        {
            using (var play = new Play(0))
            {
                play.Do("wait 10.1");
                // A first launch adds 400 cash, shows level 1 with the level bar at 0.2, opens
                // only mission one and saves both sound and music as on.
                Assert.Equal("$400", Play.Text("Cash"));
                Assert.Equal("1", Play.Text("Level"));
                Assert.Equal(0.2f, Play.Object("LevelBar").GetComponent<Slider>().value);
                Assert.True(Play.Shown("Mission1Button"));
                Assert.False(Play.Shown("Mission2Button"));
                Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
                Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
                // Reloading the menu must not give the 400 again.
                Host.Load(0);
                play.Do("wait 0.1");
                Assert.Equal(400, PlayerPrefs.GetInt("totalGameCash"));
            }
        }

        [Fact]
        public void M3_SettingsSwitchSoundAndMusicAndSaveThem()
        {
            using (var play = Menu())
            {
                play.Do("click onSettingsClick");
                Assert.True(Play.Shown("SoundOnIcon"));
                Assert.True(Play.Shown("MusicOnIcon"));
                Assert.False(Play.Shown("MusicOffIcon"));

                // The handlers are named by the icon clicked: onMusicOnClick turns music off and
                // onMusicOffClick turns it back on. The same holds for sound.
                play.Do("click onMusicOnClick");
                Assert.True(Play.Shown("MusicOffIcon"));
                Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
                Assert.Equal(0, Play.Count(play.Do("wait 30"), "sound MenuTheme"));

                // Music on again plays the theme at once and then once every 25 s, not twice.
                Assert.Equal(1, Play.Count(play.Do("click onMusicOffClick"), "sound MenuTheme"));
                Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
                Assert.Equal(1, Play.Count(play.Do("wait 25.5"), "sound MenuTheme"));

                play.Do("click onSoundOnClick");
                Assert.True(Play.Shown("SoundOffIcon"));
                Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
                // With sound off, the close button plays no click sound.
                Assert.DoesNotContain("sound ButtonClick", play.Do("click onSettingsCrossClick"));
                Assert.False(Play.Shown("SettingsScreen"));
            }
        }

        [Fact]
        public void M3_TheSettingsScreenShowsTheSavedChoice()
        {
            using (var play = new Play(0))
            {
                // Both settings are saved as off before the menu shows, so the settings screen
                // must open with the off icons.
                PlayerPrefs.SetString("SoundOn", "False");
                PlayerPrefs.SetString("MusicOn", "False");
                play.Do("wait 10.1", "click onSettingsClick");
                Assert.True(Play.Shown("SoundOffIcon"));
                Assert.False(Play.Shown("SoundOnIcon"));
                Assert.True(Play.Shown("MusicOffIcon"));
                Assert.False(Play.Shown("MusicOnIcon"));
            }
        }

        [Fact]
        public void M4_EscapeOpensTheQuitDialogAndGoesBack()
        {
            using (var play = Menu())
            {
                // The quit dialog pauses the menu music until it closes.
                play.Do("escape");
                Assert.True(Play.Shown("QuitScreen"));
                // Each 25 s window covers one period of the theme loop. A count of 0 while the
                // dialog is open and 1 after it closes shows the pause and resume.
                Assert.Equal(0, Play.Count(play.Do("wait 25"), "sound MenuTheme"));
                play.Do("escape");
                Assert.False(Play.Shown("QuitScreen"));
                Assert.Equal(1, Play.Count(play.Do("wait 25"), "sound MenuTheme"));
                play.Do("escape", "click onQiutNoBtnClick");
                Assert.False(Play.Shown("QuitScreen"));
                // No closes the dialog and leaves the title showing.
                Assert.True(Play.Shown("Title"));
                // Yes calls Application.Quit, which here only prints quit. The menu keeps running,
                // and the dialog is closed again below.
                Assert.Contains("quit", play.Do("escape", "click onQiutYesBtnClick"));
                play.Do("click onQiutNoBtnClick");

                play.Do("click onShopClick", "escape");
                // Escape on a sub-screen goes back to the menu instead of opening the quit dialog.
                Assert.False(Play.Shown("ShopScreen"));
                Assert.True(Play.Shown("MenuScreen"));

                play.Do("click onMission1btnClick", "escape");
                Assert.False(Play.Shown("Mission1Screen"));
                Assert.False(Play.Shown("QuitScreen"));
            }
        }

        [Fact]
        public void M5_MissionOneWithoutThePistolLeadsTheHandsToBuyingIt()
        {
            using (var play = new Play(0))
            {
                play.Do("wait 10.1", "click onMission1btnClick", "click onMission1StartbtnClick");
                // Without the pistol, starting mission one loads nothing. Tutorial hands 4, 3 and
                // 2 then lead to the weapons screen, the pistol and the purchase.
                Assert.Equal(0, Application.loadedLevel);
                Assert.True(Play.Shown("TutorialHand4"));
                play.Do("click onWeaponsClick");
                Assert.True(Play.Shown("WeaponsScreen"));
                Assert.True(Play.Shown("TutorialHand3"));
                play.Do("click onM1911weaponbtnClick", "click OnBuyWeaponsBtnClick");
                Assert.True(Play.Shown("TutorialHand2"));
                play.Do("click OnBuyConfirmationWeaponsClick");
                Assert.Equal(1, PlayerPrefs.GetInt("equippedM1911"));
                // The pistol costs 200: the 400 first-launch cash drops to 200, and the hands go
                // away once it is bought.
                Assert.Equal("$200", Play.Text("Cash"));
                Assert.False(Play.Shown("TutorialHand4"));
            }
        }

        [Fact]
        public void M5_AfterMissionOneTheHandsLeadToTheMP5AndTheShopMedikit()
        {
            // 5 gold is exactly the medikit's price (37 to 32 in M7), so the tutorial purchase
            // below uses up all the gold.
            using (var play = Menu(700, 5))
            {
                PlayerPrefs.SetString("Mission1Complete", "True");
                play.Do("wait 0.1");
                Assert.True(Play.Shown("TutorialHand14"));
                play.Do("click onMission2btnClick", "click onMission2StartbtnClick");
                Assert.True(Play.Shown("TutorialHand4"));
                play.Do("click onWeaponsClick");
                // The weapons screen opens on the MP5, weapon info 6, so no gun has to be picked
                // before Buy.
                Assert.True(Play.Shown("WeaponInfo6"));
                play.Do("click OnBuyWeaponsBtnClick");
                Assert.True(Play.Shown("TutorialHand2"));
                play.Do("click OnBuyConfirmationWeaponsClick");
                Assert.Equal(1, PlayerPrefs.GetInt("equippedMP5"));
                Assert.True(Play.Shown("TutorialHand20"));
                string[] steps = { "OnBuyWeaponscloseBtnClick", "onBackClick", "onShopClick", "onBuyMedikitClick", "OnBuyConfirmationItemsClick" };
                // Each step is paired with the hand it must show next, and the step name serves as
                // the assertion's message.
                int[] hands = { 22, 24, 26, 28, 30 };
                for (int i = 0; i < steps.Length; i++)
                {
                    play.Do("click " + steps[i]);
                    Assert.True(Play.Shown("TutorialHand" + hands[i]), steps[i]);
                }
                Assert.Equal(1, PlayerPrefs.GetInt("MedikitCounter"));
                play.Do("click onShopItemsCrossClick");
                // Closing the shop leaves the last hand pointing at the way back, and going back
                // hides it.
                Assert.True(Play.Shown("LastHand"));
                Assert.True(Play.Shown("LastClickHere"));
                Assert.True(Play.Shown("TutorialHand32"));
                play.Do("click onBackClick");
                Assert.False(Play.Shown("TutorialHand32"));
            }
        }

        [Fact]
        public void M6_TheWeaponsStoreSellsOnlyWhatCashAllowsAndOnlyOnce()
        {
            using (var play = Menu(2000))
            {
                play.Do("click onWeaponsClick", "click onShotGunweaponbtnClick");
                Assert.True(Play.Shown("WeaponInfo4"));
                play.Do("click OnBuyWeaponsBtnClick");
                Assert.True(Play.Shown("BuyWeaponDialog4"));
                play.Do("click OnBuyConfirmationWeaponsClick");
                Assert.Equal("SUCCESSFULL", Play.Text("Result"));
                Assert.Equal("Confirm", Play.Object("ResultIcon").GetComponent<Image>().sprite.name);
                // The shotgun costs 1500: 2000 cash drops to 500, and its lock, number 4, is
                // lifted.
                Assert.Equal(500, PlayerPrefs.GetInt("totalGameCash"));
                Assert.Equal(1, PlayerPrefs.GetInt("equippedShotGun"));
                Assert.False(Play.Shown("WeaponLock4"));
                play.Do("click OnBuyConfirmationWeaponsClick");
                // A second confirm charges nothing and reports ALREADY EQUIPPED.
                Assert.Equal("ALREADY EQUIPPED", Play.Text("Result"));
                Assert.Equal(500, PlayerPrefs.GetInt("totalGameCash"));

                play.Do("click OnBuyWeaponscloseBtnClick", "click onAK47weaponbtnClick", "click OnBuyWeaponsBtnClick", "click OnBuyConfirmationWeaponsClick");
                // The AK47 costs more than the 500 left, so the purchase is refused with a warning
                // icon and the gun stays unowned. Closing hides its dialog, number 2, and shows
                // the buy button again.
                Assert.Equal("NOT ENOUGH CASH", Play.Text("Result"));
                Assert.Equal("Warning", Play.Object("ResultIcon").GetComponent<Image>().sprite.name);
                Assert.Equal(0, PlayerPrefs.GetInt("equippedAK47"));
                play.Do("click OnBuyWeaponscloseBtnClick");
                Assert.False(Play.Shown("BuyWeaponDialog2"));
                Assert.True(Play.Shown("BuyButton"));
            }
        }

        [Fact]
        public void M7_TheShopSellsPowerUpsForGold()
        {
            using (var play = Menu(0, 37))
            {
                play.Do("click onShopClick");
                string[] items = { "onBuyMedikitClick", "onBuyZoomClick", "onBuyTimeSlowClick", "onBuyDummyCorpseClick", "onBuyGrenadeClick" };
                // The gold left after each purchase gives the prices: medikit 5, zoom 5, time slow
                // 7, decoy 10 and grenade 10, together the 37 given.
                int[] goldLeft = { 32, 27, 20, 10, 0 };
                for (int i = 0; i < items.Length; i++)
                {
                    play.Do("click " + items[i], "click OnBuyConfirmationItemsClick");
                    Assert.Equal("SUCCESSFULL", Play.Text("Result"));
                    Assert.Equal(goldLeft[i], PlayerPrefs.GetInt("totalGameGold"));
                    play.Do("click onShopItemsCrossClick");
                    Assert.False(Play.Shown("BuyShopDialog" + i));
                }
                Assert.Equal(1, PlayerPrefs.GetInt("MedikitCounter"));
                // The zoom item fills ScopeCounter, and the dummy corpse item fills DummyCounter.
                Assert.Equal(1, PlayerPrefs.GetInt("ScopeCounter"));
                Assert.Equal(1, PlayerPrefs.GetInt("TimeSlowCounter"));
                Assert.Equal(1, PlayerPrefs.GetInt("DummyCounter"));
                play.Do("click onBuyMedikitClick", "click OnBuyConfirmationItemsClick");
                // With no gold left the purchase is refused, and the counter is unchanged.
                Assert.Equal("NOT ENOUGH GOLD", Play.Text("Result"));
                Assert.Equal(1, PlayerPrefs.GetInt("MedikitCounter"));
            }
        }

        [Fact]
        public void M8_TheEquipScreenLiftsTheLocksOfWhatIsOwned()
        {
            using (var play = Menu())
            {
                PlayerPrefs.SetInt("MedikitPurchase", 1);
                PlayerPrefs.SetInt("MedikitCounter", 2);
                PlayerPrefs.SetInt("ScopePurchase", 1);
                PlayerPrefs.SetInt("equippedAK47", 1);
                play.Do("click onEquipClick");
                Assert.True(Play.Shown("EquipScreen"));
                Assert.False(Play.Shown("MedikitLock"));
                Assert.Equal("2", Play.Text("MedikitCount"));
                Assert.False(Play.Shown("ScopeLock"));
                // Owned items lose their locks; the decoy was not bought and stays locked.
                // EquipLock0 and EquipLock2 belong to the owned pistol and AK47, and EquipLock3 to
                // a gun that is not owned.
                Assert.True(Play.Shown("DecoyLock"));
                Assert.False(Play.Shown("EquipLock0"));
                Assert.False(Play.Shown("EquipLock2"));
                Assert.True(Play.Shown("EquipLock3"));
            }
        }

        [Fact]
        public void M9_TheProfileAndWalletShowTheSavedTotals()
        {
            using (var play = Menu(950, 8))
            {
                PlayerPrefs.SetInt("MissionsCompleted", 2);
                PlayerPrefs.SetInt("WavesCompleted", 4);
                PlayerPrefs.SetInt("TotalHeadshots", 3);
                PlayerPrefs.SetInt("TotalPlayerKill", 1);
                PlayerPrefs.SetInt("TotalZombiesKill", 30);
                play.Do("click onProfileClick");
                Assert.True(Play.Shown("ProfileScreen"));
                // The profile labels map one to one to the saved totals, with Deaths showing
                // TotalPlayerKill.
                Assert.Equal(new[] { "2", "4", "3", "1", "30" }, new[] { "Missions", "Waves", "Headshots", "Deaths", "Kills" }.Select(Play.Text));
                Assert.Equal("$950", Play.Text("Cash"));
                Assert.Equal("8", Play.Text("Gold"));
            }
        }

        [Fact]
        public void M10_MissionButtonsFollowProgressAndStartLoadsTheLevel()
        {
            using (var play = Menu())
            {
                PlayerPrefs.SetString("Mission1Complete", "True");
                PlayerPrefs.SetString("Mission2Complete", "True");
                play.Do("wait 0.1");
                // With missions one and two done, mission three is open and four is not, and the
                // level shown is 3.
                Assert.True(Play.Shown("Mission3Button"));
                Assert.False(Play.Shown("Mission4Button"));
                Assert.Equal("3", Play.Text("Level"));
                play.Do("click onMission3btnClick");
                Assert.True(Play.Shown("Mission3Screen"));
                play.Do("click onMission3ClosebtnClick");
                Assert.False(Play.Shown("Mission3Screen"));

                play.Do("click onMission3btnClick", "click onMission3StartbtnClick");
                Assert.True(Play.Shown("LoadingWindow"));
                string first = Play.Text("LoadingText");
                play.Do("wait 0.04");
                // The loading text changes within 0.04 s and the bar moves. AsyncOperation's
                // progress grows by a quarter each frame, so the level is loaded within the next
                // 0.1 s.
                Assert.NotEqual(first, Play.Text("LoadingText"));
                Assert.True(Play.Object("LoadingBar").GetComponent<Slider>().value > 0);
                Assert.Contains("level 3 loaded", play.Do("wait 0.1"));
                // Starting a mission saves the level number and sets currentweapon to 4.
                Assert.Equal(3, PlayerPrefs.GetInt("currentGameLevel"));
                Assert.Equal(4, PlayerPrefs.GetInt("currentweapon"));
            }
        }

        [Fact]
        public void M11_MoreOpensTheStoreAndShareShares()
        {
            using (var play = Menu())
            {
                // OpenURL here only prints the address, and the first assertion reads that line.
                Assert.Contains("open URL https://", play.Do("click moreButtonClicked"));
                Assert.Contains("share: ", play.Do("click shareButtonClicked"));
            }
        }

        [Fact]
        public void M12_TheMenuDecorationsMove()
        {
            using (var play = Menu())
            {
                Transform cloud = Play.Object("MovingCloud").transform, glow = Play.Object("PlayButtonGlow").transform;
                Transform spinner = Play.Object("MissionBackground").transform, skull = Play.Object("Skull").transform;
                Transform title = Play.Object("TitleGlow").transform;
                float height = cloud.position.y, turn = spinner.eulerAngles.z, scale = glow.localScale.x;
                float skullScale = skull.localScale.x, titleScale = title.localScale.x;
                play.Do("wait 0.5");
                // The cloud rises 5 × 15 = 75 units in 0.5 s, which is 150 units a second;
                // precision 1 compares to one decimal place.
                Assert.Equal(height + 5 * 15, cloud.position.y, 1);
                Assert.NotEqual(turn, spinner.eulerAngles.z);
                Assert.NotEqual(scale, glow.localScale.x);
                Assert.NotEqual(skullScale, skull.localScale.x);
                Assert.NotEqual(titleScale, title.localScale.x);
            }
        }

        [Fact]
        public void M13_AdsStartAndTheBannerFollowsTheScreens()
        {
            using (var play = new Play(0))
            {
                // The ad system starts in the first frame. The shop hides the banner, and going
                // back or opening the quit dialog shows it again.
                Assert.Contains("ads: initialize", play.Do("wait 0.1"));
                PlayerPrefs.SetInt("equippedM1911", 1);
                play.Do("wait 10");
                Assert.Contains("ads: hide banner", play.Do("click onShopClick"));
                Assert.Contains("ads: show banner", play.Do("click onBackClick"));
                Assert.Contains("ads: show banner", play.Do("escape"));
            }
        }
    }
}
