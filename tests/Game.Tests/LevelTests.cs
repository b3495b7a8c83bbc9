/*
 * Drives levels one to five through Play with scripted kills, waits, clicks, touches and escapes,
 * and checks the game's rules: chase and damage, scoring and waves, corpse removal, deaths,
 * mission completion and rewards, the timer, pause, power-ups, HUD, music, controls, pick-ups and
 * the closing fade. State is read from static fields of the game scripts, from PlayerPrefs, from
 * objects looked up by name and from the text each play.Do returns. Prefs that a test writes are
 * read by the game from then on, so setting them early acts as a saved profile.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class LevelTests
    {
        static float Health { get { return GamePlayButtonsHandler.playerHitValueCount; } }

        [Fact]
        public void G1_AZombieChasesToAttackDistanceAndDrainsHealth()
        {
            using (var play = new Play(1))
            {
                // Only this zombie is left to act, so the timings and the 5-point hits below come
                // from it alone.
                Play.Only("FirstWaveZombie0");
                Transform zombie = Play.Object("FirstWaveZombie0").transform, camera = Camera.main.transform;
                FPSPlayer player = Play.Object("Player").GetComponent<FPSPlayer>();
                play.Do("wait 12");
                Assert.Equal(100, Health);
                // For the first 12 s the zombie is still closing in and has not yet hurt the
                // player.
                Assert.True(Vector3.Distance(zombie.position, camera.position) > 5);
                string output = play.Do("wait 2");
                // Within two more seconds it stops between 4.9 and 5 units from the camera, its
                // attack distance, and has hit. Health is between 1 and 99, and the health bar, a
                // 0 to 1 slider, agrees.
                Assert.InRange(Vector3.Distance(zombie.position, camera.position), 4.9f, 5f);
                Assert.InRange(Health, 1, 99);
                Assert.InRange(Play.Object("HealthBar").GetComponent<Slider>().value, 0.01f, 0.99f);
                Assert.True(Play.Shown("ZombieBlood"));
                Assert.Contains("sound ZombieAttack from FirstWaveZombie0", output);
                Assert.Contains("player jerk", output);
                Assert.Contains("sound PlayerPain from FirstWaveZombie0", output);
                // Each hit takes 5 hit points: 95 after the first hit, and 90 after a second hit
                // that lands within the next 1.6 s.
                Assert.Equal(95, player.hitPoints);
                play.Do("wait 1.6");
                Assert.Equal(90, player.hitPoints);
            }
        }

        [Fact]
        public void G2_TheDogChasesBitesAndDies()
        {
            using (var play = new Play(2))
            {
                Play.Only("ZombieDog");
                Animation dog = Play.Object("ZombieDog").GetComponent<Animation>();
                play.Do("wait 10");
                // By 10 s the dog runs and by 16 s it bites; a kill switches it to its death
                // animation.
                Assert.True(dog.IsPlaying("run_fast"));
                play.Do("wait 6");
                Assert.True(dog.IsPlaying("attack_01"));
                Assert.True(Health < 100);
                Assert.True(Play.Shown("DogBlood"));
                play.Do("kill");
                Assert.True(dog.IsPlaying("death_01"));
                float health = Health;
                play.Do("wait 2.8");
                // A dying dog does no more damage, and its body stays until between 2.8 and 3.1 s
                // after the kill.
                Assert.Equal(health, Health);
                Assert.True(Play.Shown("ZombieDog"));
                play.Do("wait 0.3");
                Assert.False(Play.Shown("ZombieDog"));
            }
        }

        [Fact]
        public void G3_KillsScoreByKindAndCountTowardWaves()
        {
            using (var play = new Play(1))
            {
                play.Do("kill", "kill headshot", "kill mega", "kill headshot mega");
                // Four kills, one of each kind, add 70 to counterzombiedeath but only 65 to
                // totalGameCash, so the two counts do not score the kinds alike. Both headshot
                // kinds count toward TotalHeadshots.
                Assert.Equal(70, zombieDeath.counterzombiedeath);
                Assert.Equal(65, PlayerPrefs.GetInt("totalGameCash"));
                Assert.Equal(4, zombieDeath.NumOfZombiesKilled);
                Assert.Equal(4, PlayerPrefs.GetInt("TotalZombiesKill"));
                Assert.Equal(2, PlayerPrefs.GetInt("TotalHeadshots"));
                // The wave label reads 0 after four kills, 1 after six and 2 after twelve; each
                // 0.1 s wait lets the label catch up.
                Assert.Equal("0", Play.Text("Waves"));
                play.Do("kill", "kill", "wait 0.1");
                Assert.Equal("1", Play.Text("Waves"));
                play.Do(Play.Times(6, "kill"));
                play.Do("wait 0.1");
                Assert.Equal("2", Play.Text("Waves"));
            }
        }

        [Fact]
        public void G3_CorpsesGoAfterThreeSecondsSixWhenSlowedAndCrawlersSooner()
        {
            using (var play = new Play(1))
            {
                Play.Only("FirstWaveZombie0", "FirstWaveZombie1", "CrawlerZombie");
                play.Do("kill", "wait 2.8");
                Assert.True(Play.Shown("FirstWaveZombie0"));
                play.Do("wait 0.3");
                Assert.False(Play.Shown("FirstWaveZombie0"));

                // One time-slow charge is given so the click below works. While time is slowed,
                // the corpse stays for 5.8 s and is gone by 6.1 s.
                PlayerPrefs.SetInt("TimeSlowCounter", 1);
                play.Do("click OnTimeSlowClickBtn", "kill", "wait 5.8");
                Assert.True(Play.Shown("FirstWaveZombie1"));
                play.Do("wait 0.3");
                Assert.False(Play.Shown("FirstWaveZombie1"));

                play.Do("kill", "wait 1.4");
                // A crawler's Animator is off by 1.4 s and its body gone by 1.6 s, sooner than the
                // others.
                Assert.False(Play.Object("CrawlerZombie").GetComponent<Animator>().enabled);
                play.Do("wait 0.2");
                Assert.False(Play.Shown("CrawlerZombie"));
            }
        }

        [Fact]
        public void G4_ThePlayersDeathEndsInTheFailedDialog()
        {
            using (var play = new Play(1))
            {
                // One kill comes first so the failed dialog has a kill to report; then the player
                // stands still until the zombies kill him, by 14.5 s.
                play.Do("kill");
                string output = play.Do("wait 14.5");
                Assert.Contains("sound PlayerDeath", output);
                Assert.True(ZombiesAI.isPlayerDeathOccured);
                play.Do("wait 1");
                Assert.True(Play.Shown("YouDiedMessage"));
                Assert.True(Play.Shown("BloodEffect"));
                Assert.False(Play.Shown("GUIButtons"));
                GameObject deathCamera = Play.Object("DeathCameraAnimation");
                // The death camera hangs under the object named Camera Parent, with its Animator
                // running while the GamePlay fade plays.
                Assert.Equal("Camera Parent", deathCamera.transform.parent.name);
                Assert.True(deathCamera.GetComponent<Animator>().enabled);
                Assert.True(Play.Object("GamePlay").GetComponent<FadingBehaviour>().enabled);
                play.Do("wait 6.5");
                Assert.True(Play.Shown("MissionFailedDialog"));
                // The dialog shows $ 10 for the one kill, the same rate as the $ 120 for twelve
                // kills in G5.
                Assert.Equal("$ 10", Play.Text("CashText"));
                Assert.Equal("1", Play.Text("TextTotalKills"));
                // TotalPlayerKill counts the player's deaths, which the menu's profile screen
                // shows as Deaths.
                Assert.Equal(1, PlayerPrefs.GetInt("TotalPlayerKill"));
                Assert.False(Play.Shown("BloodEffect"));
            }
        }

        [Fact]
        public void G4_TheAngelStatueShrunkToNothingFailsTheMission()
        {
            using (var play = new Play(3))
            {
                Play.Only("StatueZombie");
                Transform statue = Play.Object("angelStatue").transform;
                play.Do("wait 15");
                Assert.InRange(statue.localScale.x, 0.01f, 0.99f);
                // Health stays full, so the failure comes from the shrinking statue alone.
                Assert.Equal(100, Health);
                play.Do("wait 6");
                Assert.True(Play.Shown("CivilianDiedMessage"));
                // The civilian-died message shows first, and the failed dialog follows up to 1.6 s
                // later.
                Assert.False(Play.Shown("MissionFailedDialog"));
                play.Do("wait 1.6");
                Assert.True(Play.Shown("MissionFailedDialog"));
                play.Do("wait 2");
                Assert.Equal(1, PlayerPrefs.GetInt("TotalPlayerKill"));
            }
        }

        [Fact]
        public void G5_TwelveKillsCompleteMissionOneAndATapReturnsToTheMenu()
        {
            using (var play = new Play(1))
            {
                play.Do(Play.Times(12, "kill"));
                play.Do("wait 2.6");
                // WellDone shows within 2.6 s of the twelfth kill, and the complete dialog 3 s
                // after that, with the zombies hidden.
                Assert.True(Play.Shown("WellDone"));
                play.Do("wait 3");
                Assert.True(Play.Shown("MissionCompleteDialog"));
                Assert.False(Play.Shown("Zombies"));
                Assert.Equal("$ 120", Play.Text("CashText"));
                Assert.Equal("12", Play.Text("TextTotalKills"));
                Assert.Equal("5", Play.Text("GoldReward"));
                Assert.Equal("True", PlayerPrefs.GetString("Mission1Complete"));
                Assert.Equal(420, PlayerPrefs.GetInt("totalGameCash"));
                Assert.Equal(5, PlayerPrefs.GetInt("totalGameGold"));
                Assert.Equal(1, PlayerPrefs.GetInt("MissionsCompleted"));
                // After the dialog, a click at 640, 360, the centre of the 1280 by 720 screen that
                // UnityEngine.Screen reports, returns to the menu at level 0. The kill counters
                // are back at 0.
                Assert.Contains("level 0 loaded", play.Do("wait 2", "mouse 640 360"));
                Assert.Equal(0, zombieDeath.NumOfZombiesKilled);
                Assert.Equal(0, zombieDeath.counterzombiedeath);
            }
        }

        [Fact]
        public void G5_LevelsTwoAndThreeCompleteOnTheirKillCount()
        {
            foreach (int level in new[] { 2, 3 })
                using (var play = new Play(level))
                {
                    Play.Object("ZombieDog").SetActive(false);
                    // The count is set two kills short of the goal, which is 16 for level two and
                    // 20 for level three. At one kill short the mission is still running, and the
                    // next kill completes it.
                    zombieDeath.NumOfZombiesKilled = level == 2 ? 14 : 18;
                    play.Do("kill", "wait 2");
                    Assert.False(GamePlayButtonsHandler.MissionCompleted);
                    play.Do("kill", "wait 2");
                    Assert.True(GamePlayButtonsHandler.MissionCompleted);
                    Assert.Equal("True", PlayerPrefs.GetString("Mission" + level + "Complete"));
                }
        }

        // Each mission's first completion gives its own bonus once; a replay gives the smaller reward.
        [Fact]
        public void G5_LevelsFourAndFiveRewardTheirFirstCompletionOnce()
        {
            int[] gold = new int[4];
            for (int run = 0; run < 4; run++)
            {
                // Runs 0 and 1 play level four, and runs 2 and 3 play level five. The reward flags
                // make runs 0 and 2 first completions and runs 1 and 3 replays.
                int level = run < 2 ? 4 : 5;
                using (var play = new Play(level))
                {
                    PlayerPrefs.SetInt("isMission4CompletedReward", run > 0 ? 1 : 0);
                    PlayerPrefs.SetInt("isMission5CompletedReward", run > 2 ? 1 : 0);
                    if (level == 4)
                    {
                        Play.Object("Zombies").SetActive(false);
                        // With the zombies off, level four completes once the player survives its
                        // 180 s.
                        play.Do("wait 180.5");
                    }
                    else
                    {
                        // The one kill brings the count from 92 to 93, which completes level five.
                        zombieDeath.NumOfZombiesKilled = 92;
                        play.Do("kill", "wait 2.5");
                    }
                    Assert.True(GamePlayButtonsHandler.MissionCompleted);
                    gold[run] = PlayerPrefs.GetInt("totalGameGold");
                    Assert.Equal(1, PlayerPrefs.GetInt("isMission" + level + "CompletedReward"));
                    Assert.Equal(0, PlayerPrefs.GetInt("isMission3CompletedReward"));
                }
            }
            // A first completion gives 2 gold more than a replay: 7 against 5 on level four, and 8
            // against 6 on level five.
            Assert.Equal(new[] { 7, 5, 8, 6 }, gold);
        }

        [Fact]
        public void G6_TheLevelTwoTimerCountsDownBlinksAndFailsAtZero()
        {
            using (var play = new Play(2))
            {
                Play.Object("Zombies").SetActive(false);
                play.Do("wait 0.1");
                Assert.Equal("02:00", Play.Text("Timer"));
                play.Do("wait 90.4");
                // At 90.5 s the timer shows 00:30, and the next three seconds sample its colour
                // once per second.
                Assert.Equal("00:30", Play.Text("Timer"));
                Text timer = Play.Object("Timer").GetComponent<Text>();
                var colours = Enumerable.Range(0, 3).Select(i => { play.Do("wait 1"); return timer.color; }).ToArray();
                // The first and third colours are equal and the second differs, so the timer
                // blinks, changing colour each second, in its last 30 s.
                Assert.Equal(colours[0], colours[2]);
                Assert.NotEqual(colours[0], colours[1]);
                play.Do("wait 27.5");
                // At 121 s the time is up and the fade runs for 2.5 s. The failed dialog waits for
                // the fade and shows by 123.6 s.
                Assert.True(Play.Shown("TimeUpMessage"));
                Assert.Equal(2.5f, Play.Object("GamePlay").GetComponent<FadingBehaviour>().duration);
                Assert.False(Play.Shown("MissionFailedDialog"));
                play.Do("wait 2.6");
                Assert.True(Play.Shown("MissionFailedDialog"));
                Assert.Equal(1, PlayerPrefs.GetInt("TotalPlayerKill"));
            }
        }

        [Fact]
        public void G7_PauseResumeRestartMenuAndEscape()
        {
            using (var play = new Play(1))
            {
                Transform zombie = Play.Object("FirstWaveZombie0").transform;
                string output = play.Do("wait 1", "click onGamePauseBtnClick");
                // Pausing shows the ad banner and exactly one pause tip, and it hides the HUD
                // buttons.
                Assert.Contains("ads: show banner", output);
                Assert.True(Play.Shown("PauseDialog"));
                Assert.Single(Host.Objects, o => o.name.StartsWith("PauseTip") && o.activeInHierarchy);
                Assert.False(Play.Shown("GUIButtons"));
                Vector3 at = zombie.position;
                play.Do("wait 2");
                // Two seconds of pause leave the zombie where it was; after resuming, it moves
                // again within a second.
                Assert.Equal(at, zombie.position);
                play.Do("click onGamePauseResumeBtnClick", "wait 1");
                Assert.False(Play.Shown("PauseDialog"));
                Assert.True(Play.Shown("GUIButtons"));
                Assert.NotEqual(at, zombie.position);

                play.Do("escape");
                Assert.True(GamePlayButtonsHandler.isPause);
                play.Do("escape");
                Assert.False(GamePlayButtonsHandler.isPause);
                Assert.Equal(1f, Time.timeScale);

                play.Do("kill", "kill", "click onGamePauseBtnClick");
                // Restarting from the pause dialog reloads level one, zeroes the kill count and
                // sets timeScale back to 1, even though the game was paused.
                Assert.Contains("level 1 loaded", play.Do("click onGamePauseRestartBtnClick"));
                Assert.Equal(0, zombieDeath.NumOfZombiesKilled);
                Assert.Equal(1f, Time.timeScale);
                Assert.Contains("level 0 loaded", play.Do("wait 0.1", "click onGamePauseBtnClick", "click onGamePauseMenuBtnClick"));
            }
        }

        [Fact]
        public void G7_EscapeDoesNotPauseOnceTheMissionIsOver()
        {
            using (var play = new Play(1))
            {
                play.Do(Play.Times(12, "kill"));
                // Six seconds after the twelfth kill the mission is over, and escape no longer
                // pauses.
                play.Do("wait 6", "escape");
                Assert.False(GamePlayButtonsHandler.isPause);
                Assert.False(Play.Shown("PauseDialog"));
            }
        }

        [Fact]
        public void G8_PowerUpsShowTheirCountsAndWork()
        {
            using (var play = new Play(1))
            {
                Play.Only("FirstWaveZombie0");
                // The one zombie is put 90 units away, so it stays far from the player while the
                // power-ups are checked.
                Play.Object("FirstWaveZombie0").transform.position = new Vector3(0, 0, 90);
                foreach (string item in new[] { "Medikit", "TimeSlow", "Dummy", "Scope" })
                {
                    PlayerPrefs.SetInt(item + "Purchase", 1);
                    PlayerPrefs.SetInt(item + "Counter", 2);
                }
                play.Do("wait 0.1");
                Assert.True(Play.Shown("MedikitButton"));
                Assert.Equal("+2", Play.Object("MedikitButton").GetComponentInChildren<Text>().text);

                play.Do("click OnMedikitClickBtn");
                // A medikit is not spent at full health. At 40 health it heals the player to 100
                // and uses one of the two charges.
                Assert.Equal(2, PlayerPrefs.GetInt("MedikitCounter"));
                GamePlayButtonsHandler.playerHitValueCount = 40;
                play.Do("click OnMedikitClickBtn");
                Assert.Equal(100, Health);
                Assert.Equal(1, PlayerPrefs.GetInt("MedikitCounter"));

                ZombiesAI zombie = Play.Object("FirstWaveZombie0").GetComponent<ZombiesAI>();
                play.Do("click OnTimeSlowClickBtn");
                // Each time-slow charge adds 20 s: one click shows 00:20, and the second shows
                // 00:40 and leaves no charges. The zombie's localSpeed is 1 while time is slowed.
                Assert.Equal("00:20", Play.Text("TimeSlowTimer"));
                Assert.Equal(1f, zombie.localSpeed);
                play.Do("click OnTimeSlowClickBtn");
                Assert.Equal("00:40", Play.Text("TimeSlowTimer"));
                Assert.Equal(0, PlayerPrefs.GetInt("TimeSlowCounter"));

                play.Do("click OnDummyClickBtn", "wait 0.1");
                Assert.True(Play.Shown("Decoy"));
                // The decoy becomes the zombie's navigation target; 21 s later the decoy is gone
                // and the target is the camera again.
                Assert.Equal(Play.Object("Decoy").transform.position, zombie.nav.destination);
                play.Do("wait 21");
                Assert.False(Play.Shown("Decoy"));
                Assert.Equal(Camera.main.transform.position, zombie.nav.destination);
                play.Do("wait 20");
                Assert.False(Play.Shown("TimeSlowTimer"));
                // 41 s after the slow began, its 40 s are over: the timer is hidden and localSpeed
                // is back to 2.
                Assert.Equal(2f, zombie.localSpeed);

                play.Do("click OnScopeClickBtn");
                Assert.True(Play.Object("Player").GetComponent<FPSPlayer>().zoomButton);
                play.Do("click OnScopeClickBtn");
                Assert.False(Play.Object("Player").GetComponent<FPSPlayer>().zoomButton);
            }
        }

        [Fact]
        public void G8_OnLevelFourTheDecoyStandsAtTheCurrentPosition()
        {
            using (var play = new Play(4))
            {
                PlayerPrefs.SetInt("DummyCounter", 1);
                play.Do(Play.Times(22, "kill"));
                // After the 22 kills that move level four to position two, the decoy appears as
                // DecoyP2 instead of Decoy.
                play.Do("click OnDummyClickBtn", "wait 0.1");
                Assert.True(Play.Shown("DecoyP2"));
                Assert.False(Play.Shown("Decoy"));
            }
        }

        [Fact]
        public void G9_TheHudShowsWeaponReloadAlertScreamsAndMusic()
        {
            using (var play = new Play(2))
            {
                Play.Object("Zombies").SetActive(false);
                // Mission 2 starts with the MP5, the only gun bought beside the pistol.
                PlayerPrefs.SetInt("currentweapon", 4);
                PlayerPrefs.SetInt("equippedMP5", 1);
                // The theme starts in the first 0.1 s, and the HUD shows the MP5 icon and the gun
                // changer.
                string output = play.Do("wait 0.1");
                Assert.Contains("sound LevelTheme", output);
                Assert.True(Play.Shown("MP5Icon"));
                Assert.False(Play.Shown("M1911Icon"));
                Assert.True(Play.Shown("GunChanger"));

                WeaponBehavior pistol = Play.Object("M1911").GetComponent<WeaponBehavior>();
                // An empty pistol shows ReloadText, which changes colour within 0.6 s, and sets
                // the reload float on the button's Animator to 0.2. Refilling the pistol hides the
                // text.
                pistol.bulletsLeft = 0;
                play.Do("wait 0.1");
                Assert.True(Play.Shown("ReloadText"));
                Text reload = Play.Object("ReloadText").GetComponent<Text>();
                Color before = reload.color;
                play.Do("wait 0.6");
                Assert.NotEqual(before, reload.color);
                Assert.Equal(0.2f, Play.Object("ReloadButton").GetComponent<Animator>().GetFloat("reload"));
                pistol.bulletsLeft = 30;
                play.Do("wait 0.1");
                Assert.False(Play.Shown("ReloadText"));

                // About 29.5 s in, the screams and the alert have played and AlertText reads
                // ALERT. The theme has started only once in that time, and 4 s later the alert
                // text is empty.
                output = play.Do("wait 29.3");
                Assert.Contains("sound Scream1", output);
                Assert.Contains("sound Scream2", output);
                Assert.Contains("sound Alert", output);
                Assert.Equal("ALERT", Play.Text("AlertText"));
                Assert.Equal(1, Play.Count(output, "sound LevelTheme"));
                play.Do("wait 4");
                Assert.Equal("", Play.Text("AlertText"));
            }
        }

        // Music off, by the setting or at the mission's end, stops the theme loop; on again starts one.
        [Fact]
        public void G9_LevelMusicStopsForGoodWhenOffOrTheMissionIsOver()
        {
            using (var play = new Play(1))
            {
                PlayerPrefs.SetString("MusicOn", "False");
                // The MusicOn setting is read while the level runs: off gives no theme, and on
                // again starts it within 0.1 s.
                Assert.Equal(0, Play.Count(play.Do("wait 1"), "sound LevelTheme"));
                PlayerPrefs.SetString("MusicOn", "True");
                Assert.Equal(1, Play.Count(play.Do("wait 0.1"), "sound LevelTheme"));
                play.Do(Play.Times(12, "kill"));
                // After the twelfth kill no theme plays for a minute, and the LevelMusic source is
                // disabled.
                Assert.Equal(0, Play.Count(play.Do("wait 60"), "sound LevelTheme"));
                Assert.False(Play.Object("LevelMusic").GetComponent<AudioSource>().enabled);
            }
        }

        [Fact]
        public void G10_TouchAreasAndJoystickDriveThePlayerUntilTheMissionEnds()
        {
            using (var play = new Play(1))
            {
                PlayerWeapons weapons = Play.Object("Weapons").GetComponent<PlayerWeapons>();
                FPSRigidBodyWalker walker = Play.Object("Player").GetComponent<FPSRigidBodyWalker>();
                FPSPlayer player = Play.Object("Player").GetComponent<FPSPlayer>();
                // Fingers held down on the switch, zoom and jump areas.
                Host.Touch(1024, 216);
                play.Do("wait 0.1");
                Assert.False(weapons.switchGun);
                PlayerPrefs.SetInt("equippedAK47", 1);
                Host.Touch(1024, 216);
                Host.Touch(1011, 72);
                Host.Touch(1190, 270);
                // A stick pushed diagonally, short of the rim, still walks.
                play.Do("joystick 0.7 -0.7");
                // The stick at 0.7 and -0.7, short of its rim, still gives full steps: inputX is 1
                // and inputY is -1.
                Assert.True(weapons.switchGun);
                Assert.True(player.zoomButton);
                Assert.True(walker.jumpButton);
                Assert.Equal(1, walker.inputX);
                Assert.Equal(-1, FPSRigidBodyWalker.inputY);
                // A tap lifts its finger: zoom and jump are off again.
                play.Do("touch 1011 72", "touch 1190 270");
                Assert.False(player.zoomButton);
                Assert.False(walker.jumpButton);
                Assert.True(weapons.switchGun);

                play.Do(Play.Times(12, "kill"));
                play.Do("wait 6");
                // Once the mission is over the touch areas stop working, and switchGun is false.
                Assert.False(weapons.switchGun);
            }
        }

        [Fact]
        public void G11_PickUpsAreTakenWithTheTouchButtonOrTheWorldButton()
        {
            using (var play = new Play(1))
            {
                play.Do("wait 0.1");
                Assert.True(Play.Shown("Button"));
                // The touch button and a click at the centre of the screen both send PickUpItem,
                // each from its own object.
                Assert.Contains("message PickUpItem sent up from PickUpWeapon", play.Do("touch 830 340"));
                Assert.Contains("message PickUpItem sent up from PickUpButton", play.Do("mouse 640 360"));
            }
        }

        [Fact]
        public void G12_GunsBoughtInTheMenuAreInTheLevel()
        {
            using (var play = new Play(1))
            {
                PlayerPrefs.SetInt("equippedMP5", 1);
                PlayerPrefs.SetInt("equippedAK47", 1);
                play.Do("wait 0.1");
                Assert.True(Play.Object("MP5").GetComponent<WeaponBehavior>().haveWeapon);
                Assert.True(Play.Object("AK47").GetComponent<WeaponBehavior>().haveWeapon);
                Assert.False(Play.Object("Sniper").GetComponent<WeaponBehavior>().haveWeapon);
            }
        }

        [Fact]
        public void G14_TheFadeRunsFromOpaqueToClearOverItsDuration()
        {
            using (var play = new Play(1))
            {
                play.Do(Play.Times(12, "kill"));
                play.Do("wait 1.6");
                Assert.True(Play.Object("GamePlay").GetComponent<FadingBehaviour>().enabled);
                // 1.6 s after the twelfth kill the fade is nearly opaque, half clear 1.5 s later,
                // and fully clear 1.6 s after that, so it falls from 1 to 0 over about 3 s.
                Assert.InRange(GUI.color.a, 0.95f, 1f);
                play.Do("wait 1.5");
                Assert.InRange(GUI.color.a, 0.45f, 0.55f);
                play.Do("wait 1.6");
                Assert.Equal(0f, GUI.color.a);
            }
        }
    }
}
