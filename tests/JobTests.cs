/*
 * Drives the game's scenes end to end through GameTest's helpers. Each test seeds PlayerPrefs or
 * the statics LevelSelection.LevelNo and SceneSelection.sceneNo, opens a scene by name and feeds
 * the player lines such as a button name, "wait N", "kill" or "die". It then checks the loaded
 * scene, which objects are shown, their texts and the values the game saved. Every frame advances
 * time by 0.1, so pairs such as 6.9 then 0.2, or 4.9 then 0.2, land just before and just after a
 * timed switch. The later tests build bare GameObjects to check the water, mesh, ad queue and
 * waypoint scripts on their own.
 */
using System;
using System.Linq;
using System.Reflection;
using AudienceNetwork;
using OnePF;
using UnityEngine;
using UnityStandardAssets.Water;
using Xunit;

// One test a job of the game, run through the player's scenes as the program joins them.
public class JobTests : GameTest
{
    [Fact]
    public void LoadingOpensTheStartMenuAfterSevenSeconds()
    {
        // Build index 0 is opened by number; it reads Loading until the seven-second mark and
        // Startmenu after it.
        Application.LoadLevel(0);
        Frame();
        Do("wait 6.9");
        Assert.Equal("Loading", Scene);
        Do("wait 0.2");
        Assert.Equal("Startmenu", Scene);
    }

    [Fact]
    public void StartMenu()
    {
        Open("Startmenu");
        // Opening the exit panel also sets the pending interstitial type to levelcomplete and
        // raises that type's flag.
        Switches("exited", "exitPanel", "buttons");
        Assert.Equal(AdsTypeAndDefaultSetting.levelcomplete, AdsManager.AdType);
        Assert.True(AdsTypeAndDefaultSetting.islevelcomplete);
        Switches("no", "buttons", "exitPanel");

        // Each of the three buttons writes an address to the console; counting distinct https
        // lines requires three different addresses, so two buttons sharing one would fail.
        var addresses = Output(() => { Do("rate"); Do("More"); Do("Privacy"); }).Split('\n', StringSplitOptions.RemoveEmptyEntries);
        Assert.Equal(3, addresses.Distinct().Count(a => a.StartsWith("https://")));

        // yes is called on the Menu script directly, and the quitting event firing stands as proof
        // that the game asked to quit.
        bool quit = false;
        Application.quitting += () => quit = true;
        Script<Menu>().yes();
        Assert.True(quit);

        Do("play");
        Assert.Equal("Scenes", Scene);
        // Startmenu is opened again because play has already left it.
        Open("Startmenu");
        Do("Store");
        Assert.Equal("GunSelection", Scene);
    }

    [Fact]
    public void ModeSelectionOpensEachModesLevels()
    {
        // Mode N's levels are in scenes[N - 1], so mode 2 leads to "lvlselection 1".
        string[] scenes = { "lvlselection", "lvlselection 1", "lvlselection 2" };
        for (int mode = 1; mode <= 3; mode++)
        {
            Open("Scenes");
            // Scenes is reopened for each mode, so its warning is dismissed on every pass before a
            // mode button is pressed.
            Do("WarningOk");
            Switches("Mode" + mode, "InformationPanel" + mode, "scenePanel");
            // The mode button stores its number in SceneSelection.sceneNo, the value the level
            // selection tests seed before opening a selection scene.
            Assert.Equal(mode, SceneSelection.sceneNo);
            Do("GameObjectiveOk" + mode);
            Assert.Equal(scenes[mode - 1], Scene);
        }
        Open("Scenes");
        Do("back");
        Assert.Equal("Startmenu", Scene);
    }

    // Level "done" is saved as cleared: its next level's lock hides, and that level is played.
    [Theory]
    [InlineData(1, "lvlselection", 1, "$35", "Back")]
    [InlineData(2, "lvlselection 1", 11, "$45", "Back1")]
    [InlineData(3, "lvlselection 2", 22, "$55", "Back2")]
    public void LevelSelectionOfEachMode(int mode, string scene, int done, string price, string back)
    {
        // Saving lv<done> as 1 marks that level cleared: with done = 11 in mode 2, lock object
        // "12" hides and "13" stays shown.
        PlayerPrefs.SetInt("lv" + done, 1);
        SceneSelection.sceneNo = mode;
        Open(scene);
        Assert.False(Shown("levelPurchasePanel"));
        Assert.False(Shown((done + 1).ToString()));
        Assert.True(Shown((done + 2).ToString()));

        // Pressing a locked level's unlock button swaps levelPanel for the purchase panel; for
        // done = 11 the tag reads "Unlock Level No 13 in $45", each mode having its own price.
        Do("Unlock" + (done + 2));
        Assert.True(Shown("levelPurchasePanel"));
        Assert.True(Shown("unlock" + (done + 2)));
        Assert.False(Shown("levelPanel"));
        Assert.Equal("Unlock Level No " + (done + 2) + " in " + price, Text("priceTag"));
        // Each mode's back button has its own name: Back, Back1 or Back2.
        Do(back);
        Assert.False(Shown("levelPurchasePanel"));
        Assert.False(Shown("unlock" + (done + 2)));
        Assert.True(Shown("levelPanel"));

        // Pressing the next level shows the loading panel and stores that level in
        // LevelSelection.LevelNo; the switch comes five seconds later, into lv-1, the scene that
        // holds every level.
        Do("lv" + (done + 1));
        Assert.True(Shown("loading"));
        Assert.False(Shown("levelPanel"));
        Assert.Equal(done + 1, LevelSelection.LevelNo);
        Do("wait 4.9");
        Assert.Equal(scene, Scene);
        Do("wait 0.2");
        Assert.Equal("lv-1", Scene);
    }

    [Fact]
    public void LevelSetUp()
    {
        // LevelNo 11 picks the eleventh level inside lv-1; each weapon key gets the value the game
        // needs for that weapon: m4Gun 1, shotGun 2, m5Gun 3, ak47Gun 4.
        LevelSelection.LevelNo = 11;
        PlayerPrefs.SetInt("m4Gun", 1);
        PlayerPrefs.SetInt("shotGun", 2);
        PlayerPrefs.SetInt("m5Gun", 3);
        PlayerPrefs.SetInt("ak47Gun", 4);
        PlayerPrefs.SetInt("gold", 120);
        PlayerPrefs.SetInt("TotalScore", 900);
        Open("lv-1");
        var game = Script<Gamecontroller>();
        Assert.Equal(new Vector3(-3615.723f, 3821.95f, 4540.292f), game.playerTag.transform.position);
        Assert.Equal(0, game.playerTag.transform.rotation.eulerAngles.y);
        // Only one of the thirty level objects, lv11, is shown.
        for (int level = 1; level <= 30; level++)
        {
            Assert.Equal(level == 11, Shown("lv" + level));
        }
        // Level 11 uses map2, with map1 and map3 hidden.
        Assert.Equal(new[] { false, true, false }, new[] { Shown("map1"), Shown("map2"), Shown("map3") });
        Assert.All(new[] { game.m4Gun, game.shotGun, game.m5Gun, game.ak47Gun }, g => Assert.True(g.GetComponent<WeaponBehavior>().haveWeapon));
        // The counter text has two spaces before the slash, and the expected string keeps them.
        Assert.Equal("3  / 3", Text("remaining_enemy"));
        Assert.Equal("120", Text("totalGold"));
        Assert.Equal("900", Text("totalScore"));
    }

    [Fact]
    public void PlayingALevelOut()
    {
        LevelSelection.LevelNo = 1;
        Open("lv-1");
        // Each kill adds 100 to TotalScore; the third kill of level 1 clears it, so the total is
        // 300.
        Do("kill");
        Assert.Equal(100, TotalScore);
        Assert.False(Shown("cleared"));
        Do("kill");
        Do("kill");
        Assert.Equal(300, TotalScore);
        Assert.True(Shown("cleared"));
        // Clearing pays 50 gold, saves lv1 as 1 and stops time with timeScale 0.
        Assert.Equal(50, PlayerPrefs.GetInt("gold"));
        Assert.Equal(1, PlayerPrefs.GetInt("lv1"));
        Assert.Equal(0, Time.timeScale);
        // A further second after the clear pays no gold again.
        Do("wait 1");
        Assert.Equal(50, PlayerPrefs.GetInt("gold"));
        SceneSelection.sceneNo = 1;
        Open("lvlselection");
        // Lock object "2" is hidden in mode 1's selection because lv1 was saved.
        Assert.False(Shown("2"));

        LevelSelection.LevelNo = 2;
        Open("lv-1");
        // Dying in level 2 shows the failed panel instead of the cleared one and also stops time.
        Do("die");
        Assert.True(Shown("failed"));
        Assert.False(Shown("cleared"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void PauseAndAfterTheLevel()
    {
        // hud names the objects the pause hides and the resume shows again.
        string[] hud = { "G11", "G22", "G33", "G44", "G55", "scoreImage" };
        LevelSelection.LevelNo = 1;
        Open("lv-1");
        var game = Script<Gamecontroller>();
        Do("pausebtn");
        Assert.True(Shown("paused"));
        Assert.DoesNotContain(hud, Shown);
        // game.rs is disabled while paused and enabled again on resume, together with timeScale 0
        // and 1.
        Assert.False(game.rs.enabled);
        Assert.Equal(0, Time.timeScale);
        Do("resume");
        Assert.False(Shown("paused"));
        Assert.All(hud, h => Assert.True(Shown(h)));
        Assert.True(game.rs.enabled);
        Assert.Equal(1, Time.timeScale);

        // restart builds a new Gamecontroller, and because LevelNo is static, level 1 is set up
        // again.
        Do("restart");
        Assert.NotSame(game, Script<Gamecontroller>());
        Assert.True(Shown("lv1"));
        Do("next");
        Assert.Equal("Scenes", Scene);
        Open("lv-1");
        Do("scene");
        Assert.Equal("Scenes", Scene);
        Open("lv-1");
        // home leads to Loading, not Startmenu.
        Do("home");
        Assert.Equal("Loading", Scene);
    }

    [Fact]
    public void WeaponShopScreens()
    {
        string[] buttons = { "PistolButton", "KnifeButton", "KatanaButton", "M4GunButton", "ShotGunButton", "M5GunButton", "AK47GunButton" };
        // panels[i] is the panel that buttons[i] opens.
        string[] panels = { "pistolPanel", "knifePanel", "katanaPanal", "m4GunPanel", "shotGunPanel", "m5GunPanel", "ak47GunPanel" };
        Open("GunSelection");
        for (int i = 0; i < buttons.Length; i++)
        {
            Do(buttons[i]);
            // Each button shows its own panel and hides the other six.
            Assert.Equal(panels.Select(p => p == panels[i]), panels.Select(Shown));
        }
        // FreeGold shows its panel and hides all seven weapon panels.
        Do("FreeGold");
        Assert.True(Shown("freeGoldPanel"));
        Assert.DoesNotContain(panels, Shown);
        Switches("PurchaseGold", "purchasePanel", "freeGoldPanel");
        Switches("Purchasebtn", "mainpurchasePanel", "mainPanel");
        Switches("PurchaseMore", "purchaseGunPanel", "purchaseCashPanel");
        Switches("PurchaseBackbtn", "mainPanel", "mainpurchasePanel");

        Do("BackButton");
        Assert.Equal("Startmenu", Scene);
        Open("GunSelection");
        // GoToMapButton leads to the mode selection scene, Scenes.
        Do("GoToMapButton");
        Assert.Equal("Scenes", Scene);
    }

    [Fact]
    public void BuyingEachWeapon()
    {
        string[] buys = { "M4GunBuyButton", "ShotGunBuyButton", "M5GunBuyButton", "Ak47GunBuyButton" };
        string[] keys = { "m4Gun", "shotGun", "m5Gun", "ak47Gun" };
        string[] unlocked = { "m4GunUnlockButton", "shotGunUnlockButton", "m5GunUnlockButton", "ak47UnlockButton" };
        string[] locked = { "m4GunLockButton", "shotGunLockButton", "m5GunLockButton", "ak47LockButton" };
        PlayerPrefs.SetInt("TotalScore", 5000);
        Open("GunSelection");
        for (int i = 0; i < buys.Length; i++)
        {
            Do(buys[i]);
            // TotalScore drops by 5 for each buy: 4995 after the first and 4980 after the fourth.
            Assert.Equal(5000 - 5 * (i + 1), TotalScore);
            // Weapon i's key is saved as i + 1, the value lv-1 needs to arm that weapon, and its
            // Preference key as 1.
            Assert.Equal(i + 1, PlayerPrefs.GetInt(keys[i]));
            Assert.Equal(1, PlayerPrefs.GetInt(keys[i] + "Preference"));
            Assert.True(Shown("purchasedSuccessfullPanel"));
            Assert.True(Shown(unlocked[i]));
        }
        // Reopening the shop rebuilds the buttons from PlayerPrefs, so all four stay unlocked.
        Open("GunSelection");
        Assert.All(unlocked, b => Assert.True(Shown(b)));
        Assert.DoesNotContain(locked, Shown);

        LevelSelection.LevelNo = 1;
        Open("lv-1");
        Assert.All(keys, k => Assert.True(GameObject.Find(k).GetComponent<WeaponBehavior>().haveWeapon));
    }

    [Fact]
    public void TheShotgunButtonPaysARewardOnce()
    {
        PlayerPrefs.SetInt("TotalScore", 900);
        // With rv set, two presses end at 900 + 50 = 950: one reward of 50, not two.
        PlayerPrefs.SetInt("rv", 1);
        Open("GunSelection");
        Do("ShotGunBuyButton");
        Do("ShotGunBuyButton");
        Assert.Equal(950, TotalScore);
    }

    [Theory]
    [InlineData("cash1", 3000)]
    [InlineData("cash2", 8000)]
    [InlineData("cash3", 15000)]
    public void GoldPackIsCreditedOnce(string pack, int gold)
    {
        PlayerPrefs.SetInt("TotalScore", 100);
        // A saved pack key is credited when GunSelection opens; cash1 takes 100 to 3100, which
        // totalCash also shows.
        PlayerPrefs.SetInt(pack, 1);
        Open("GunSelection");
        Assert.Equal(100 + gold, TotalScore);
        Assert.Equal((100 + gold).ToString(), Text("totalCash"));
        Assert.True(Shown("purchasedSuccessfullPanel1"));
        // The success panel stays up three seconds: it still shows 2.9 after opening and is gone
        // 0.1 later, and the pack is not credited a second time.
        Do("wait 2.9");
        Assert.Equal(100 + gold, TotalScore);
        Assert.True(Shown("purchasedSuccessfullPanel1"));
        Do("wait 0.1");
        Assert.False(Shown("purchasedSuccessfullPanel1"));
    }

    [Fact]
    public void AnUnpaidPurchaseGrantsNothing()
    {
        Open("GunSelection");
        // Without payNextPurchase the purchase reports purchasefailed; the frames after that show
        // qs but save no cash1 key and no score.
        Do("PurchaseCash1");
        Assert.Equal("purchasefailed", Text("con"));
        Frame();
        Assert.Equal("qs", Text("con"));
        Frame();
        Assert.False(PlayerPrefs.HasKey("cash1"));
        Assert.Equal(0, TotalScore);
    }

    [Theory]
    [InlineData("GunSelection", 0, "PurchaseCash1", "cash1")]
    [InlineData("GunSelection", 0, "Purchasegun1", "Gun1")]
    [InlineData("lvlselection", 1, "Level3", "lv2")]
    [InlineData("lvlselection", 1, "Level10", "lv9")]
    [InlineData("lvlselection 2", 3, "Level28", "lv27")]
    public void APaidPurchaseSavesItsKeyAndIsConsumed(string scene, int mode, string button, string key)
    {
        SceneSelection.sceneNo = mode;
        Open(scene);
        // payNextPurchase lets the next purchase succeed: con reads purchased, then qs and then
        // consumed on the next two frames, and the key is saved at once. A level button saves the
        // previous level's key (Level3 saves lv2), which marks that level cleared and so unlocks
        // the one bought.
        OpenIAB.payNextPurchase();
        Do(button);
        Assert.Equal("purchased", Text("con"));
        Assert.Equal(1, PlayerPrefs.GetInt(key));
        Frame();
        Assert.Equal("qs", Text("con"));
        Frame();
        Assert.Equal("consumed", Text("con"));
    }

    // The banners top-left, top-right, bottom-left and bottom-right, 1 where shown.
    static string Banners()
    {
        // Each flag becomes one digit, so "1101" means both top banners and the bottom-right one
        // are shown.
        var ads = AdsManager.Instance;
        return string.Concat(new[] { ads.smallBannerTopLeft, ads.smallBannerTopRight, ads.largeBannerBottomLeft, ads.largeBannerBottomRight }.Select(b => b ? 1 : 0));
    }

    [Fact]
    public void EachScreenShowsItsBanners()
    {
        Open("Startmenu");
        Assert.Equal("1110", Banners());
        Open("Scenes");
        Assert.Equal("1101", Banners());
        SceneSelection.sceneNo = 1;
        Open("lvlselection");
        Assert.Equal("1101", Banners());
        // Pressing lv1 shows the loading panel, and with it all four banners, before lv-1 loads.
        Do("lv1");
        Assert.Equal("1111", Banners());
        Open("GunSelection");
        Assert.Equal("0000", Banners());
        Open("lv-1");
        Assert.Equal("0000", Banners());
        // In play there are no banners; pausing shows the start menu's set, 1110, and resuming
        // hides them.
        Do("pausebtn");
        Assert.Equal("1110", Banners());
        Do("resume");
        Assert.Equal("0000", Banners());
    }

    // Each interstitial type raises only its own flag; levelFailed is in neither check.
    [Theory]
    [InlineData("levelcomplete")]
    [InlineData("levelFailed")]
    [InlineData("Pause")]
    [InlineData("Quit")]
    [InlineData("SettingBack")]
    [InlineData("LevelSelectionBack")]
    [InlineData("EnvironmentSelectionBack")]
    [InlineData("GarageSelectionBack")]
    public void AnInterstitialRaisesTheFlagOfItsType(string type)
    {
        var settings = typeof(AdsTypeAndDefaultSetting);
        // raised returns the names of the settings class's public bool fields that are currently
        // true.
        Func<string[]> raised = () => settings.GetFields().Where(f => f.FieldType == typeof(bool) && (bool)f.GetValue(null)).Select(f => f.Name).ToArray();
        // The type's string is read from the static field named by type and passed to the ad call,
        // which must raise "is" + type alone and leave the PlayerPrefs key at None.
        AdsManager.Instance.ShowLevelPauseCompleteQuitAds((string)settings.GetField(type).GetValue(null));
        Assert.Equal(new[] { "is" + type }, raised());
        Assert.Equal("None", PlayerPrefs.GetString(AdsTypeAndDefaultSetting.playerprefkey));

        // Resetting the defaults and running both checks keeps the one raised flag, except for
        // levelFailed, which ends with no flag raised.
        AdsTypeAndDefaultSetting.ClassDefaultSetting();
        AdsTypeAndDefaultSetting.PauseCompleteAndQuitCheck();
        AdsTypeAndDefaultSetting.BackPressCheck();
        Assert.Equal(type == "levelFailed" ? new string[0] : new[] { "is" + type }, raised());
    }

    [Fact]
    public void AdHandlerRunsQueuedActionsOnTheNextUpdate()
    {
        var handler = new GameObject("ads").AddComponent<AdHandler>();
        // A first frame runs the new handler before anything is queued.
        Frame();
        string done = "";
        // Queued actions wait for the next frame, run in queue order ("a" then "b"), and run only
        // once.
        handler.executeOnMainThread(() => done += "a");
        handler.executeOnMainThread(() => done += "b");
        Assert.Equal("", done);
        Frame();
        Assert.Equal("ab", done);
        Frame();
        Assert.Equal("ab", done);

        // An ad callback queues from its own thread while the frames run.
        int count = 0;
        // Five million increments are queued from another thread while frames run; one more frame
        // after the thread ends runs whatever it queued last, so all five million must have run
        // exactly once.
        var callbacks = new System.Threading.Thread(() =>
        {
            for (int i = 0; i < 5000000; i++)
            {
                handler.executeOnMainThread(() => count++);
            }
        });
        callbacks.Start();
        while (callbacks.IsAlive)
        {
            Frame();
        }
        Frame();
        Assert.Equal(5000000, count);
        // removeFromParent destroys the handler, so the destroyed object then converts to false.
        handler.removeFromParent();
        Assert.False(handler);
    }

    [Fact]
    public void WaterSurfaceOffsetWrapsIntoOne()
    {
        var water = new GameObject("water");
        var material = new Material();
        // At time 2 with _WaveScale 0.5, each offset component comes out as 0.05 times its
        // WaveSpeed, wrapped into [0, 1): 1 gives 0.05, 2 gives 0.1, -1 gives -0.05 and so 0.95,
        // and 30 gives 1.5 and so 0.5.
        material.SetVector("WaveSpeed", new Vector4(1, 2, -1, 30));
        material.SetFloat("_WaveScale", 0.5f);
        water.AddComponent<Renderer>().sharedMaterial = material;
        water.AddComponent<WaterBasic>();
        Frame();
        Do("wait 1.9");
        // The opening frame plus 1.9 seconds of waiting gives a time of 2.
        Assert.Equal(2, Time.time, 4);
        var offset = material.GetVector("_WaveOffset");
        Assert.Equal(new[] { 0.05f, 0.1f, 0.95f, 0.5f }, new[] { offset.x, offset.y, offset.z, offset.w }, (a, b) => Math.Abs(a - b) < 1e-4);

        // Update is private and is called by reflection: once with no Renderer, then with a
        // Renderer that has no material; neither call may throw.
        var bare = new GameObject("bare").AddComponent<WaterBasic>();
        var update = typeof(WaterBasic).GetMethod("Update", BindingFlags.Instance | BindingFlags.NonPublic);
        update.Invoke(bare, null);
        bare.gameObject.AddComponent<Renderer>();
        update.Invoke(bare, null);
    }

    [Fact]
    public void DisplacementFollowsTheComponentsEnabling()
    {
        var water = new GameObject("water");
        var displace = water.AddComponent<GerstnerDisplace>();
        Frame();
        // Enabling the component turns on the ON keyword and turns off OFF, and disabling swaps
        // them; keywords are global, so they are read from Shader.
        Assert.True(Shader.IsKeywordEnabled("WATER_VERTEX_DISPLACEMENT_ON"));
        Assert.False(Shader.IsKeywordEnabled("WATER_VERTEX_DISPLACEMENT_OFF"));
        // The private waterBase field, declared on the Displace base type, must be the WaterBase
        // that GetComponent finds on the same object.
        Assert.Same(water.GetComponent<WaterBase>(), typeof(Displace).GetField("waterBase", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(displace));
        displace.enabled = false;
        Assert.True(Shader.IsKeywordEnabled("WATER_VERTEX_DISPLACEMENT_OFF"));
        Assert.False(Shader.IsKeywordEnabled("WATER_VERTEX_DISPLACEMENT_ON"));
        displace.enabled = true;
        Assert.True(Shader.IsKeywordEnabled("WATER_VERTEX_DISPLACEMENT_ON"));
        Assert.False(Shader.IsKeywordEnabled("WATER_VERTEX_DISPLACEMENT_OFF"));
    }

    [Fact]
    public void MeshEditsReachTheMeshOnlyOnUpdate()
    {
        var mesh = new Mesh();
        mesh.vertices = new[] { Vector3.zero };
        mesh.normals = new[] { Vector3.zero };
        // MeshContainer edits its own copies of the arrays, and the mesh keeps its old data until
        // Update writes them back.
        var edit = new MeshContainer(mesh);
        edit.vertices[0] = new Vector3(1, 2, 3);
        edit.normals[0] = new Vector3(0, 1, 0);
        Assert.Equal(Vector3.zero, mesh.vertices[0]);
        Assert.Equal(Vector3.zero, mesh.normals[0]);
        edit.Update();
        Assert.Equal(new Vector3(1, 2, 3), mesh.vertices[0]);
        Assert.Equal(new Vector3(0, 1, 0), mesh.normals[0]);
    }

    [Fact]
    public void WaypointPatrol()
    {
        var animal = new GameObject("animal");
        var body = animal.AddComponent<Rigidbody>();
        var patrol = animal.AddComponent<WayPoint>();
        patrol.Speed = 10;
        patrol.Waypooints = new[] { new GameObject("a").transform, new GameObject("b").transform };
        patrol.Waypooints[0].position = new Vector3(5, 0, 0);
        patrol.Waypooints[1].position = new Vector3(5, 0, 5);
        // After the first frame at Speed 10 toward (5, 0, 0) from the origin, velocity is (10, 0,
        // 0), the body has moved 10 × 0.1 = 1 along x, and the heading is 90 degrees.
        Frame();
        Assert.Equal(new Vector3(10, 0, 0), body.velocity);
        Assert.Equal(1, animal.transform.position.x, 4);
        Assert.Equal(90, animal.transform.rotation.eulerAngles.y, 2);

        // Frames run until curwayPoint reaches 2, one past the last waypoint, with a cap of 100 so
        // that a stuck patrol fails the assert instead of looping; the next frame wraps it back to
        // 0.
        for (int i = 0; i < 100 && patrol.curwayPoint < 2; i++)
        {
            Frame();
        }
        Assert.Equal(2, patrol.curwayPoint);
        Frame();
        Assert.Equal(0, patrol.curwayPoint);

        // With doPatrol off and the index past the end, one frame settles the body, and after that
        // its velocity is zero and its position stays where it was.
        patrol.doPatrol = false;
        patrol.curwayPoint = 2;
        Frame();
        var stop = animal.transform.position;
        Frame();
        Assert.Equal(Vector3.zero, body.velocity);
        Assert.Equal(stop, animal.transform.position);
    }
}
