/*
 * Checks the scripted camera moves of levels two to five and the intro of level three by feeding a
 * Play kills, waits and clicks and then reading the main camera's position and yaw and the static
 * flags of the camera scripts. A scripted walk shows in FPSRigidBodyWalker.inputY, which is 1
 * while the camera is driven forward and 0 once it stops. SmoothMouseLook is off during a scripted
 * turn and is switched on again afterwards.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class CameraTests
    {
        static Transform Camera { get { return UnityEngine.Camera.main.transform; } }
        /// <summary>
        /// Yaw in degrees from eulerAngles, so a turn to the west is asserted as 270 rather than
        /// -90.
        /// </summary>
        static float Facing { get { return Camera.eulerAngles.y; } }

        [Fact]
        public void G13_LevelTwoTurnsWalksWestAndTurnsAfterTheFirstWave()
        {
            using (var play = new Play(2))
            {
                play.Do(Play.Times(8, "kill"));
                play.Do("wait 5.5");
                // Precision 0 rounds both sides to whole degrees, so a yaw of 269.6 still passes
                // as 270.
                Assert.Equal(270f, Facing, 0);
                Assert.False(Camera.GetComponent<SmoothMouseLook>().enabled);
                Assert.Equal(1, FPSRigidBodyWalker.inputY);
                Assert.True(Camera.position.x < 0);
                play.Do("wait 4");
                // Four seconds later the walk has ended about 7 units west of the origin; the band
                // allows for the size of a frame step.
                Assert.InRange(Camera.position.x, -7.2f, -6.9f);
                Assert.Equal(0, FPSRigidBodyWalker.inputY);
                Assert.Equal(0f, Facing, 0);
                Assert.True(Camera.GetComponent<SmoothMouseLook>().enabled);
                Assert.True(Play.Shown("SecondWave"));
                Assert.True(camRotateScript.firstPositionChanged);
            }
        }

        [Fact]
        public void G13_LevelFourWalksToPositionTwoAndThenThree()
        {
            using (var play = new Play(4))
            {
                play.Do(Play.Times(22, "kill"));
                play.Do("wait 8");
                // By then the camera has walked to position two, about 10 units along z, and faces
                // 90 degrees.
                Assert.InRange(Camera.position.z, 10f, 10.2f);
                Assert.Equal(90f, Facing, 0);
                Assert.True(Play.Shown("SecondPositionWave"));
                Assert.True(camRotateScript.L4P2Moved);

                play.Do(Play.Times(10, "kill"));
                play.Do("wait 8");
                Assert.InRange(Camera.position.z, 20f, 20.2f);
                Assert.Equal(90f, Facing, 0);
                Assert.True(Play.Shown("ThirdPositionWave"));
                Assert.True(camRotateScript1.L4P3Moved);
                // Reaching position three clears the position-two flag, so only the latest
                // position reads as moved.
                Assert.False(camRotateScript.L4P2Moved);
                Assert.Equal(0, FPSRigidBodyWalker.inputY);
            }
        }

        [Fact]
        public void G13_LevelFiveWalksThreeLegsForEachPart()
        {
            using (var play = new Play(5))
            {
                play.Do(Play.Times(21, "kill"));
                play.Do("wait 15");
                // Three legs end the first part about 8 units down the z axis, and the 15 s wait
                // covers all of its turns and walks.
                Assert.InRange(Camera.position.x, 0f, 0.2f);
                Assert.InRange(Camera.position.z, -8.2f, -8f);
                Assert.True(Play.Shown("SecondPositionWave"));
                Assert.True(L5CameraRotateScript.secondPosition);

                play.Do(Play.Times(20, "kill"));
                play.Do("wait 15");
                Assert.InRange(Camera.position.x, -0.2f, 0f);
                Assert.InRange(Camera.position.z, 0f, 0.2f);
                Assert.True(Play.Shown("ThirdPositionWave"));
                Assert.True(L5CameraRotateScript.thirdPosition);
                Assert.True(Camera.GetComponent<SmoothMouseLook>().enabled);
            }
        }

        [Fact]
        public void G13_ARestartMidWayStartsTheCameraMovesAfresh()
        {
            using (var play = new Play(5))
            {
                // Restarted while turning, then while walking.
                foreach (string wait in new[] { "wait 6.2", "wait 7" })
                {
                    play.Do(Play.Times(21, "kill"));
                    play.Do(wait, "click onGamePauseBtnClick", "click onGamePauseRestartBtnClick", "wait 3");
                    // The camera is exactly at the origin three seconds after the restart, so
                    // nothing of the interrupted move carries over.
                    Assert.Equal(Vector3.zero, Camera.position);
                }
            }
            using (var play = new Play(2))
            {
                play.Do(Play.Times(8, "kill"));
                // At 7.8 s the camera is in the middle of the walk west. After the restart the
                // wave is played again, and the walk must end where an unbroken run ends (compare
                // the first test).
                play.Do("wait 7.8", "click onGamePauseBtnClick", "click onGamePauseRestartBtnClick");
                play.Do(Play.Times(8, "kill"));
                play.Do("wait 9.5");
                Assert.InRange(Camera.position.x, -7.2f, -6.9f);
                Assert.Equal(0f, Camera.position.z, 1);
                Assert.Equal(0f, Facing, 0);
            }
            using (var play = new Play(4))
            {
                play.Do(Play.Times(22, "kill"));
                play.Do("wait 8");
                play.Do(Play.Times(10, "kill"));
                play.Do("wait 7.2", "click onGamePauseBtnClick", "click onGamePauseRestartBtnClick", "wait 3");
                // A restart during level four's second walk must not leave the camera at the 90
                // degrees of position two.
                Assert.Equal(0f, Facing, 0);
            }
            using (var play = new Play(3))
            {
                play.Do("wait 2.6");
                Vector3 stop = Camera.position;
                play.Do("click onGamePauseBtnClick", "click onGamePauseRestartBtnClick", "wait 4");
                // The position reached 2.6 s into the intro must match, within 0.05, where the
                // replayed intro leaves the camera four seconds after the restart.
                Assert.True(Vector3.Distance(stop, Camera.position) < 0.05f);
            }
        }

        [Fact]
        public void G13_TheIntroTurnsWalksAndTurnsBack()
        {
            using (var play = new Play(3))
            {
                play.Do("wait 1");
                // One second in, the intro has turned the camera partway but has not yet moved it.
                Assert.InRange(Facing, 10f, 45f);
                Assert.Equal(Vector3.zero, Camera.position);
                play.Do("wait 1");
                Assert.Equal(1, FPSRigidBodyWalker.inputY);
                play.Do("wait 0.7");
                Assert.Equal(0, FPSRigidBodyWalker.inputY);
                // When the walk ends, CameraMovementScript is disabled and no longer moves the
                // camera.
                Assert.False(Camera.GetComponent<CameraMovementScript>().enabled);
                play.Do("wait 0.8");
                Vector3 stop = Camera.position;
                float facing = Facing;
                Assert.True(stop.z > 1);
                Assert.True(Camera.GetComponent<SmoothMouseLook>().enabled);
                // Once mouse look is handed back, the player's look stays his, and the turn is over.
                SmoothMouseLook.rotationX = 30f;
                play.Do("wait 3");
                Assert.Equal(30f, SmoothMouseLook.rotationX);
                Assert.Equal(stop, Camera.position);
                Assert.Equal(facing, Facing);
            }
        }
    }
}
