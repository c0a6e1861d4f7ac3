// The engine player's part that the scene files would play: the build list, and what each scene
// holds. Scene files are not written; this fills each scene with its scripts and their objects.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Water;

/// <summary>
/// Install hands Build to SceneManager, and Build then makes the named scene's scripts through Add.
/// </summary>
public static class SceneBuilder
{
    /// <summary>
    /// Scene indexes follow this order, so Player.Main's LoadLevel(0) opens Loading, and LoadLevel
    /// by name looks the name up here. Index 7, lv-1, is the one scene that holds the levels.
    /// </summary>
    public static readonly string[] buildList = { "Loading", "Startmenu", "GunSelection", "Scenes", "lvlselection", "lvlselection 1", "lvlselection 2", "lv-1" };

    // The enemies of levels 1 to 30, as Gamecontroller counts them.
    static readonly int[] enemies = { 3, 4, 4, 4, 5, 6, 7, 7, 8, 12, 3, 4, 4, 4, 5, 5, 6, 9, 9, 11, 3, 4, 4, 5, 6, 5, 6, 7, 9, 11 };

    public static void Install()
    {
        // Player.Main calls this before its first LoadLevel, so even the first scene load goes
        // through Build.
        SceneManager.buildList = buildList;
        SceneManager.buildScene = Build;
    }

    public static void Build(string scene)
    {
        new GameObject("Click").AddComponent<AudioSource>();
        switch (scene)
        {
            case "Loading":
                Add<Loading>();
                break;
            case "Startmenu":
                // Add fills every empty GameObject field with a new active object, so panels that
                // should start hidden are turned off here. No script has awoken yet, so no
                // OnDisable is sent.
                Add<Menu>().exitPanel.SetActive(false);
                break;
            case "Scenes":
                var modes = Add<SceneSelection>();
                modes.scenePanel.SetActive(false);
                modes.InformationPanel1.SetActive(false);
                modes.InformationPanel2.SetActive(false);
                modes.InformationPanel3.SetActive(false);
                break;
            case "lvlselection":
                // Locks(2) makes objects named 2 to 10; the other two level lists use 12 to 20 and
                // 22 to 30.
                Locks(2);
                Add<LevelSelection>().loading.SetActive(false);
                break;
            case "lvlselection 1":
                Locks(12);
                Add<LevelSelection1>().loading.SetActive(false);
                break;
            case "lvlselection 2":
                Locks(22);
                Add<LevelSelection2>().loading.SetActive(false);
                break;
            case "GunSelection":
                Add<InappPurchases>();
                var shop = Add<GunSelection>();
                shop.purchasedSuccessfullPanel1.SetActive(false);
                shop.purchaseGunPanel.SetActive(false);
                break;
            case "lv-1":
                Level();
                break;
        }
    }

    // The level locks "first" to "first + 8", and the store that unlocks them.
    static void Locks(int first)
    {
        for (int i = first; i < first + 9; i++)
        {
            new GameObject(i.ToString());
        }
        Add<InappPurchases>();
    }

    static void Level()
    {
        var game = Add<Gamecontroller>();
        game.playerTag.tag = "Player";
        for (int i = 0; i < enemies.Length; i++)
        {
            // Fields lv1 to lv30 are read by name, one for each entry of enemies. For example,
            // entry 9 fills lv10 with 12 enemies. The fields must be public, since GetField
            // without flags finds only public ones.
            var level = (GameObject)typeof(Gamecontroller).GetField("lv" + (i + 1)).GetValue(game);
            for (int e = 0; e < enemies[i]; e++)
            {
                var enemy = new GameObject("enemy");
                enemy.tag = "Enemy";
                enemy.transform.parent = level.transform;
            }
            // The enemies are children of their level, so turning the level off hides them from
            // FindGameObjectWithTag and FindObjectsOfType until that level is turned on.
            level.SetActive(false);
        }
        foreach (var weapon in new[] { game.m4Gun, game.shotGun, game.m5Gun, game.ak47Gun })
        {
            weapon.AddComponent<WeaponBehavior>();
        }

        var water = new GameObject("water");
        var material = new Material();
        material.SetVector("WaveSpeed", new Vector4(1, 0.5f, -1, -0.5f));
        material.SetFloat("_WaveScale", 0.1f);
        water.AddComponent<Renderer>().sharedMaterial = material;
        water.AddComponent<WaterBasic>();
        water.AddComponent<GerstnerDisplace>();

        var animal = new GameObject("animal");
        // Engine.Step moves objects only through a Rigidbody's velocity.
        animal.AddComponent<Rigidbody>();
        var patrol = animal.AddComponent<WayPoint>();
        patrol.Speed = 2;
        patrol.Waypooints = new[] { new GameObject("waypoint1").transform, new GameObject("waypoint2").transform };
        patrol.Waypooints[0].position = new Vector3(0, 0, 10);
        patrol.Waypooints[1].position = new Vector3(10, 0, 0);
    }

    // A script on its own object. Each GameObject or component field, public or [SerializeField],
    // that is empty gets a new object named after the field, holding that component.
    public static T Add<T>() where T : MonoBehaviour
    {
        var script = new GameObject(typeof(T).Name).AddComponent<T>();
        // Private fields of a base class are not returned by GetFields, so they stay empty.
        foreach (var field in typeof(T).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
        {
            if ((field.IsPublic || field.IsDefined(typeof(SerializeField), false)) && field.GetValue(script) == null)
            {
                if (field.FieldType == typeof(GameObject))
                {
                    field.SetValue(script, new GameObject(field.Name));
                }
                else if (typeof(Component).IsAssignableFrom(field.FieldType))
                {
                    // A component field gets a new root object named after the field. For example,
                    // a field title of type Text gets an object named title holding a new Text,
                    // and that object is not a child of the script's object. Fields of other types
                    // are left as they are.
                    field.SetValue(script, new GameObject(field.Name).AddComponent(field.FieldType));
                }
            }
        }
        return script;
    }
}
