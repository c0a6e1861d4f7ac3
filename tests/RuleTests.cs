/*
 * Checks the edge cases the job tests rely on, each from a cleared game: time stopped by an
 * earlier screen, a score just below a weapon's price, a dead player, the static fail flag, the
 * escape key and the weapon key values.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The rules and error paths that the jobs rest on.
public class RuleTests : GameTest
{
    [Fact]
    public void TimeStoppedByAnEarlierScreenIsStartedAgain()
    {
        // A timeScale of 0 left by an earlier screen must not reach the level: after loading lv-1
        // and restarting, it reads 1.
        Time.timeScale = 0;
        SceneSelection.sceneNo = 1;
        Open("lvlselection");
        Do("lv2");
        Do("wait 5.1");
        Assert.Equal("lv-1", Scene);
        Do("pausebtn");
        Do("restart");
        Assert.Equal(1, Time.timeScale);
    }

    [Theory]
    [InlineData("M4GunBuyButton", 500, "m4Gun")]
    [InlineData("ShotGunBuyButton", 1000, "shotGun")]
    [InlineData("M5GunBuyButton", 1500, "m5Gun")]
    [InlineData("Ak47GunBuyButton", 2000, "ak47Gun")]
    public void OneShortOfItsPriceABuyButtonOnlyWarns(string buy, int price, string key)
    {
        // At price - 1, such as 499 for the M4, the button only shows the warning, saves no key
        // and keeps the score; at exactly the price it buys.
        PlayerPrefs.SetInt("TotalScore", price - 1);
        Open("GunSelection");
        Do(buy);
        Assert.True(Shown("warningPanel"));
        Assert.False(Shown("pistolPanel"));
        Assert.False(Shown("purchasedSuccessfullPanel"));
        Assert.False(PlayerPrefs.HasKey(key));
        Assert.Equal(price - 1, TotalScore);

        PlayerPrefs.SetInt("TotalScore", price);
        Open("GunSelection");
        Do(buy);
        Assert.True(Shown("purchasedSuccessfullPanel"));
        Assert.True(PlayerPrefs.HasKey(key));
    }

    [Fact]
    public void ADeadPlayerDoesNotClearTheLevel()
    {
        LevelSelection.LevelNo = 1;
        Open("lv-1");
        // After the player dies, three kills bring no clear, no gold and no lv1 key.
        Do("die");
        Do("kill");
        Do("kill");
        Do("kill");
        Assert.False(Shown("cleared"));
        Assert.Equal(0, PlayerPrefs.GetInt("gold"));
        Assert.False(PlayerPrefs.HasKey("lv1"));
    }

    [Fact]
    public void TheFailFlagFailsALevelOnce()
    {
        // The flag set before loading does nothing until a death, which shows failed and resets
        // the flag; setting it again later does not show the panel again.
        Gamecontroller.lvlfailled = true;
        LevelSelection.LevelNo = 1;
        Open("lv-1");
        Assert.False(Shown("failed"));
        Do("die");
        Assert.True(Shown("failed"));
        Assert.False(Gamecontroller.lvlfailled);
        GameObject.Find("failed").SetActive(false);
        Gamecontroller.lvlfailled = true;
        Frame();
        Assert.False(Shown("failed"));
    }

    [Fact]
    public void EscapeOpensTheExitPanelOrLeavesTheLevelSelection()
    {
        Open("Startmenu");
        // Escape opens the exit panel but, unlike the exit button, sets no ad type; in each mode's
        // level selection it returns to Startmenu.
        Switches("esc", "exitPanel", "buttons");
        Assert.Null(AdsManager.AdType);

        string[] scenes = { "lvlselection", "lvlselection 1", "lvlselection 2" };
        for (int mode = 1; mode <= 3; mode++)
        {
            SceneSelection.sceneNo = mode;
            Open(scenes[mode - 1]);
            Do("esc");
            Assert.Equal("Startmenu", Scene);
        }
    }

    [Fact]
    public void EachWeaponKeyNeedsItsOwnValue()
    {
        // All four keys at 1 arm only the M4, because each weapon needs its own value, 1 to 4, as
        // in LevelSetUp.
        string[] keys = { "m4Gun", "shotGun", "m5Gun", "ak47Gun" };
        foreach (var key in keys)
        {
            PlayerPrefs.SetInt(key, 1);
        }
        LevelSelection.LevelNo = 1;
        Open("lv-1");
        Assert.Equal(new[] { true, false, false, false }, keys.Select(k => GameObject.Find(k).GetComponent<WeaponBehavior>().haveWeapon));
    }
}
