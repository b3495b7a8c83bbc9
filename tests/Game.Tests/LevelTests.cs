using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class LevelTests
    {
        [Fact]
        public void G3_AKillIsScoredWithCashAndKillCount()
        {
            using (var play = new Play(1))
            {
                play.Do("wait 0.1", "kill", "wait 0.1");
                Assert.Equal(10, zombieDeath.counterzombiedeath);
                Assert.Equal(1, zombieDeath.NumOfZombiesKilled);
                Assert.Equal(10, PlayerPrefs.GetInt("totalGameCash"));
                Assert.Equal(1, PlayerPrefs.GetInt("TotalZombiesKill"));
            }
        }
    }
}
