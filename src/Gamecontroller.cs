/*
 * Sets up and runs one mission level in a Unity scene. Awake reads the static level number chosen
 * elsewhere, moves the player object to that level's start, turns on the matching level object and
 * one of three map objects, and records how many enemies the level begins with. Start unfreezes
 * time, hides banners, grants weapons recorded in PlayerPrefs and hides the result panels. Each
 * frame Update counts objects tagged "Enemy", turns drops in that count into saved score, and
 * opens the fail or clear screen. The pause, complete and fail paths freeze Time.timeScale and
 * hide the same set of HUD objects, and resume restores them.
 */
using UnityEngine;
using UnityEngine.UI;

public class Gamecontroller : MonoBehaviour {

	//Levels
	public GameObject lv1,lv2,lv3,lv4,lv5,lv6,lv7,lv8,lv9,lv10,lv11,lv12,lv13,lv14,lv15,lv16,lv17,lv18,lv19,lv20,lv21,
                    lv22,lv23,lv24,lv25,lv26,lv27,lv28,lv29,lv30,player2,playerTag;

    //UI elements
	public Image healthbar;
	public Text remaining_enemy;
    public GameObject cleared,paused,failed ;
    public GameObject scoreImage;
    public static bool lvlfailled;

	/// <summary>
	/// Refilled every frame by a tag search. FindGameObjectsWithTag returns an empty array, not
	/// null, when nothing matches, so Length is safe to read and drives the clear check, the kill
	/// count and the counter text.
	/// </summary>
	GameObject[] enemies;

	/// <summary>
	/// Set in Update just before GameComplete is called, so completion runs at most once per scene
	/// load even though the zero-enemy condition stays true on later frames.
	/// </summary>
	public bool clear;

	/// <summary>
	/// Starting enemy count for the chosen level, assigned in Awake. It stays 0 when LevelNo
	/// matches none of the thirty branches. It is used only as the denominator of the
	/// remaining-enemy text and as the first kill baseline.
	/// </summary>
	private int totalenemy;

    public RadarSystem rs;
    public GameObject G11,G22,G33,G44,G55;

	int counter;
	public AudioClip click;
	GameObject audioSource;
	/// <summary>
	/// Raised by GameComplete. While it is true, Update writes the unlock key for the current level
	/// on every frame.
	/// </summary>
	bool checklvl;
	bool failShown;
	
	public Text  totalScore;
	int temp;
	public Text totalGold;
	/// <summary>
	/// Both statics are reloaded from PlayerPrefs right before each change, so the saved keys
	/// "gold" and "TotalScore" hold the real totals and these fields only mirror the last value
	/// written.
	/// </summary>
	public static int gold;
	public static int score;
	public GameObject map1,map2,map3;

    public GameObject m4Gun, shotGun, ak47Gun, m5Gun;
      
    /// <summary>
    /// Filled only in Start, and only for weapons whose saved preference matches the value checked
    /// there, so any of these can still be null afterwards.
    /// </summary>
    WeaponBehavior m4gun, m5gun, shotgun, ak47gun;

    /// <summary>
    /// Kill-counting baseline. It starts equal to totalenemy and is only ever lowered by
    /// PlayerScore, to the live enemy count.
    /// </summary>
    int temptotalEnemy;
    bool ad=true;
	void Awake()
	{
		//Spawning the player at the defined position for specific level
		player2 = GameObject.FindGameObjectWithTag ("Player");

		// Each level has its own if block. The blocks are not chained with else, but LevelNo can
		// match at most one of them. Levels 1 to 10 enable map1, 11 to 20 map2, and 21 to 30 map3.
		// Each block starts from this controller's own Euler angles and replaces only y, so the
		// player keeps this object's x and z tilt.
		if (LevelSelection.LevelNo == 1) 
		{
			// The object assigned to playerTag is the one moved and rotated here, not the object
			// found by the "Player" tag above.
			playerTag.transform.position = new Vector3 (703.88f, 405.69f, -2071.23f);
			Vector3 rotation1 = transform.rotation.eulerAngles;
			rotation1.y = 167.23f;
			playerTag.transform.rotation = Quaternion.Euler (rotation1);
			lv1.SetActive (true);
			map1.SetActive (true);
			map2.SetActive (false);
			map3.SetActive (false);
			// This count needs to match the enemies that lv1 actually activates. If only 2 objects
			// are tagged Enemy, the first PlayerScore sees 2 < 3 and awards 100 for a kill that
			// never happened.
			totalenemy = 3;
		}
		
		if (LevelSelection.LevelNo == 2) 
		{
			playerTag.transform.position = new Vector3 (703.88f, 405.69f, -2071.23f);
			Vector3 rotation2 = transform.rotation.eulerAngles;
			rotation2.y = 167.23f;
			playerTag.transform.rotation = Quaternion.Euler (rotation2);
			lv2.SetActive (true);
			map1.SetActive (true);
			map2.SetActive (false);
			map3.SetActive (false);
			totalenemy = 4;
		}

		if (LevelSelection.LevelNo == 3) 
		{
			playerTag.transform.position = new Vector3 (707.02f, 402.49f ,-2088.33f);
			Vector3 rotation3 = transform.rotation.eulerAngles;
			rotation3.y = 167.23f;
			playerTag.transform.rotation = Quaternion.Euler (rotation3);
			lv3.SetActive (true);
			map1.SetActive (true);
			map2.SetActive (false);
			map3.SetActive (false);
			totalenemy =4;
		}
		
		if (LevelSelection.LevelNo == 4) 
		{
			playerTag.transform.position = new Vector3 (673.65f, 402.49f ,-2096.35f);
			Vector3 rotation4 = transform.rotation.eulerAngles;
			rotation4.y = 167.23f;
			playerTag.transform.rotation = Quaternion.Euler (rotation4);
			lv4.SetActive (true);
			map1.SetActive (true);
			map2.SetActive (false);
			map3.SetActive (false);
			totalenemy =4;
		}
		
		if (LevelSelection.LevelNo == 5) 
		{
			playerTag.transform.position = new Vector3 (649.17f, 402.49f ,-2097.32f);
			Vector3 rotation5 = transform.rotation.eulerAngles;
			rotation5.y = 167.23f;
			playerTag.transform.rotation = Quaternion.Euler (rotation5);
			lv5.SetActive (true);
			map1.SetActive (true);
			map2.SetActive (false);
			map3.SetActive (false);
			totalenemy =5;
		}
		
		if (LevelSelection.LevelNo == 6) 
		{
			playerTag.transform.position = new Vector3 (649.17f, 402.49f ,-2097.32f);
			Vector3 rotation6 = transform.rotation.eulerAngles;
			rotation6.y = 167.23f;
			playerTag.transform.rotation = Quaternion.Euler (rotation6);
			lv6.SetActive (true);
			map1.SetActive (true);
			map2.SetActive (false);
			map3.SetActive (false);
			totalenemy =6;
		}
		
		if (LevelSelection.LevelNo == 7) 
		{
			playerTag.transform.position = new Vector3 (651.7f, 408.27f ,- 2040.13f);
			Vector3 rotation7 = transform.rotation.eulerAngles;
			rotation7.y = 167.23f;
			playerTag.transform.rotation = Quaternion.Euler (rotation7);
			lv7.SetActive (true);
			map1.SetActive (true);
			map2.SetActive (false);
			map3.SetActive (false);
			totalenemy =7;
		}
		
		if (LevelSelection.LevelNo == 8) 
		{
			playerTag.transform.position = new Vector3 (672.41f, 408.27f ,-2035.74f);
			Vector3 rotation8 = transform.rotation.eulerAngles;
			rotation8.y = 167.23f;
			playerTag.transform.rotation = Quaternion.Euler (rotation8);
			lv8.SetActive (true);
			map1.SetActive (true);
			map2.SetActive (false);
			map3.SetActive (false);
			totalenemy =7;
		}
		
		if (LevelSelection.LevelNo == 9) 
		{
			playerTag.transform.position = new Vector3 (672.41f, 408.27f ,-2035.74f);
			Vector3 rotation9 = transform.rotation.eulerAngles;
			rotation9.y = 167.23f;
			playerTag.transform.rotation = Quaternion.Euler (rotation9);
			lv9.SetActive (true);
			map1.SetActive (true);
			map2.SetActive (false);
			map3.SetActive (false);
			totalenemy =8;
		}
		
		if (LevelSelection.LevelNo == 10) 
		{
			playerTag.transform.position = new Vector3 (708.59f, 403.75f ,-2081.81f);
			Vector3 rotation10 = transform.rotation.eulerAngles;
			rotation10.y = 167.23f;
			playerTag.transform.rotation = Quaternion.Euler (rotation10);
			lv10.SetActive (true);
			map1.SetActive (true);
			map2.SetActive (false);
			map3.SetActive (false);
			totalenemy =12;
		}

		if (LevelSelection.LevelNo == 11) 
		{
			// The map2 levels face y = 0 instead of 167.23, and most of them share start points
			// with their neighbours.
			playerTag.transform.position = new Vector3 (	-3615.723f, 3821.95f, 4540.292f);
			Vector3 rotation11 = transform.rotation.eulerAngles;

			rotation11.y = 0;
			
			playerTag.transform.rotation = Quaternion.Euler (rotation11);
			lv11.SetActive (true);
			map1.SetActive (false);
			map2.SetActive (true);
			map3.SetActive (false);
			totalenemy =3;
		}

		if (LevelSelection.LevelNo == 12) 
		{
			playerTag.transform.position = new Vector3 (	-3615.723f, 3821.95f, 4540.292f);
			Vector3 rotation12 = transform.rotation.eulerAngles;
			rotation12.y = 0;
			playerTag.transform.rotation = Quaternion.Euler (rotation12);
			lv12.SetActive (true);
			map1.SetActive (false);
			map2.SetActive (true);
			map3.SetActive (false);
			totalenemy =4;
		}
		
		if (LevelSelection.LevelNo == 13) 
		{
			playerTag.transform.position = new Vector3 (	-3615.723f, 3821.95f, 4540.292f);
			Vector3 rotation13 = transform.rotation.eulerAngles;
			rotation13.y = 0;
			playerTag.transform.rotation = Quaternion.Euler (rotation13);
			lv13.SetActive (true);
			map1.SetActive (false);
			map2.SetActive (true);
			map3.SetActive (false);
			totalenemy =4;
		}
		
		if (LevelSelection.LevelNo == 14) 
		{
			playerTag.transform.position = new Vector3 (	-3615.471f, 3818.18f, 4562.25f);
			Vector3 rotation14 = transform.rotation.eulerAngles;
			rotation14.y = 0;
			playerTag.transform.rotation = Quaternion.Euler (rotation14);
			lv14.SetActive (true);
			map1.SetActive (false);
			map2.SetActive (true);
			map3.SetActive (false);
			totalenemy =4;
		}
		
		if (LevelSelection.LevelNo == 15) 
		{
			playerTag.transform.position = new Vector3 (	-3615.471f, 3818.18f, 4562.25f);
			Vector3 rotation15 = transform.rotation.eulerAngles;
			rotation15.y = 0;
			playerTag.transform.rotation = Quaternion.Euler (rotation15);
			lv15.SetActive (true);
			map1.SetActive (false);
			map2.SetActive (true);
			map3.SetActive (false);
			totalenemy =5;
		}
		
		if (LevelSelection.LevelNo == 16) 
		{
			playerTag.transform.position = new Vector3 (	-3585.25f, 3814.266f, 4562.25f);
			Vector3 rotation16 = transform.rotation.eulerAngles;
			rotation16.y = 0;
			playerTag.transform.rotation = Quaternion.Euler (rotation16);
			lv16.SetActive (true);
			map1.SetActive (false);
			map2.SetActive (true);
			map3.SetActive (false);
			totalenemy =5;
		}
		
		if (LevelSelection.LevelNo == 17) 
		{
			playerTag.transform.position = new Vector3 (	-3574.02f, 3814.31f, 4565.45f);
			Vector3 rotation17 = transform.rotation.eulerAngles;
			rotation17.y = 0;
			playerTag.transform.rotation = Quaternion.Euler (rotation17);
			lv17.SetActive (true);
			map1.SetActive (false);
			map2.SetActive (true);
			map3.SetActive (false);
			totalenemy =6;
		}
		
		if (LevelSelection.LevelNo == 18) 
		{
			playerTag.transform.position = new Vector3 (	-3574.02f, 3814.31f, 4565.45f);
			Vector3 rotation18 = transform.rotation.eulerAngles;
			rotation18.y = 0;
			playerTag.transform.rotation = Quaternion.Euler (rotation18);
			lv18.SetActive (true);
			map1.SetActive (false);
			map2.SetActive (true);
			map3.SetActive (false);
			totalenemy =9;
		}
		
		if (LevelSelection.LevelNo == 19) 
		{
			playerTag.transform.position = new Vector3 (	-3586.47f, 3814.31f, 4565.45f);
			Vector3 rotation19 = transform.rotation.eulerAngles;
			rotation19.y = 0;
			playerTag.transform.rotation = Quaternion.Euler (rotation19);
			lv19.SetActive (true);
			map1.SetActive (false);
			map2.SetActive (true);
			map3.SetActive (false);
			totalenemy =9;
		}
		
		if (LevelSelection.LevelNo == 20) 
		{
			playerTag.transform.position = new Vector3 (	-3562.64f, 3814.31f, 4565.45f);
			Vector3 rotation20 = transform.rotation.eulerAngles;
			rotation20.y = 0;
			playerTag.transform.rotation = Quaternion.Euler (rotation20);
			lv20.SetActive (true);
			map1.SetActive (false);
			map2.SetActive (true);
			map3.SetActive (false);
			totalenemy =11;
		}
		
		// The map3 levels use their own start points and three facing angles: 167.23, 186.327 and
		// 159.593.
		if (LevelSelection.LevelNo == 21) 
		{
			playerTag.transform.position = new Vector3 (	-3845.411f, 3692.517f, 4836.15f);
			Vector3 rotation21 = transform.rotation.eulerAngles;
			
			rotation21.y = 167.23f;
			
			playerTag.transform.rotation = Quaternion.Euler (rotation21);
			lv21.SetActive (true);
			map1.SetActive (false);
			map2.SetActive (false);
			map3.SetActive (true);
			totalenemy =3;
		}

		if (LevelSelection.LevelNo == 22) 
		{
			playerTag.transform.position = new Vector3 (-3843.21f, 3692.517f, 4826.44f);
			Vector3 rotation22 = transform.rotation.eulerAngles;
			rotation22.y = 167.23f;
			playerTag.transform.rotation = Quaternion.Euler (rotation22);
			lv22.SetActive (true);
			map1.SetActive (false);
			map2.SetActive (false);
			map3.SetActive (true);
			totalenemy =4;
		}
		
		if (LevelSelection.LevelNo == 23) 
		{
			playerTag.transform.position = new Vector3 (-3845.88f, 3692.517f, 4809.67f);
			Vector3 rotation23 = transform.rotation.eulerAngles;
			rotation23.y = 186.327f;
			playerTag.transform.rotation = Quaternion.Euler (rotation23);
			lv23.SetActive (true);
			map1.SetActive (false);
			map2.SetActive (false);
			map3.SetActive (true);
			totalenemy =4;
		}
		
		if (LevelSelection.LevelNo == 24) 
		{
			playerTag.transform.position = new Vector3 (-3845.59f, 3697.004f, 4755.67f);
			Vector3 rotation24 = transform.rotation.eulerAngles;
			rotation24.y = 186.327f;
			playerTag.transform.rotation = Quaternion.Euler (rotation24);
			lv24.SetActive (true);
			map1.SetActive (false);
			map2.SetActive (false);
			map3.SetActive (true);
			totalenemy =5;
		}
		
		if (LevelSelection.LevelNo == 25) 
		{
			playerTag.transform.position = new Vector3 (-3829.92f, 3697.004f, 4767.6f);
			Vector3 rotation25 = transform.rotation.eulerAngles;
			rotation25.y = 186.327f;
			playerTag.transform.rotation = Quaternion.Euler (rotation25);
			lv25.SetActive (true);
			map1.SetActive (false);
			map2.SetActive (false);
			map3.SetActive (true);
			totalenemy =6;
		}
		
		if (LevelSelection.LevelNo == 26) 
		{
			playerTag.transform.position = new Vector3 (-3880.35f, 3697.004f, 4765.44f);
			Vector3 rotation26 = transform.rotation.eulerAngles;
			rotation26.y = 186.327f;
			playerTag.transform.rotation = Quaternion.Euler (rotation26);
			lv26.SetActive (true);
			map1.SetActive (false);
			map2.SetActive (false);
			map3.SetActive (true);
			totalenemy =5;
		}
		
		if (LevelSelection.LevelNo == 27) 
		{
			playerTag.transform.position = new Vector3 (-3880.35f, 3697.004f, 4765.44f);
			Vector3 rotation27 = transform.rotation.eulerAngles;
			rotation27.y = 186.327f;
			playerTag.transform.rotation = Quaternion.Euler (rotation27);
			lv27.SetActive (true);
			map1.SetActive (false);
			map2.SetActive (false);
			map3.SetActive (true);
			totalenemy =6;
		}
		
		if (LevelSelection.LevelNo == 28) 
		{
			playerTag.transform.position = new Vector3 (-3880.52f, 3697.004f, 4763.95f);
			Vector3 rotation28 = transform.rotation.eulerAngles;
			rotation28.y = 186.327f;
			playerTag.transform.rotation = Quaternion.Euler (rotation28);
			lv28.SetActive (true);
			map1.SetActive (false);
			map2.SetActive (false);
			map3.SetActive (true);
			totalenemy =7;
		}
		
		if (LevelSelection.LevelNo == 29) 
		{
			playerTag.transform.position = new Vector3 (-3900.67f, 3697.004f, 4770.34f);
			Vector3 rotation29 = transform.rotation.eulerAngles;
			rotation29.y = 159.593f;
			playerTag.transform.rotation = Quaternion.Euler (rotation29);
			lv29.SetActive (true);
			map1.SetActive (false);
			map2.SetActive (false);
			map3.SetActive (true);
			totalenemy =9;
		}
		
		if (LevelSelection.LevelNo == 30) 
		{
			playerTag.transform.position = new Vector3 (-3900.67f, 3697.004f, 4770.34f);
			Vector3 rotation30 = transform.rotation.eulerAngles;
			rotation30.y = 159.593f;
			playerTag.transform.rotation = Quaternion.Euler (rotation30);
			lv30.SetActive (true);
			map1.SetActive (false);
			map2.SetActive (false);
			map3.SetActive (true);
			totalenemy =11;
		}
        // Copied after the level branches, so the kill baseline starts at the level's enemy count.
        // It stays 0 if no branch matched, and then PlayerScore never awards anything.
        temptotalEnemy = totalenemy;

        print(temptotalEnemy);
	}

	// Use this for initialization
	void Start () {
		// Time.timeScale is global and outlives scene loads. GameComplete, pausebtn and
		// GameFailFun leave it at 0, and the scene-loading buttons do not restore it, so without
		// this reset a reloaded level would start frozen.
		Time.timeScale = 1;
		
		// All four banners are hidden at the start of play. pausebtn, GameComplete and GameFailFun
		// show three of them again.
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
        // Each weapon checks its own stored value: 1, 2, 3 and 4 in this order. GetInt returns 0
        // for a missing key, so an unsaved or different value leaves haveWeapon as set in the
        // scene.
        if (PlayerPrefs.GetInt("m4Gun") == 1)
        {
            m4gun = m4Gun.GetComponent<WeaponBehavior>();
            m4gun.haveWeapon = true;
        }
        if (PlayerPrefs.GetInt("shotGun") == 2)
        {
            shotgun = shotGun.GetComponent<WeaponBehavior>();
            shotgun.haveWeapon = true;
        }
        if (PlayerPrefs.GetInt("m5Gun") == 3)
        {
            m5gun = m5Gun.GetComponent<WeaponBehavior>();
            m5gun.haveWeapon = true;
        }

        if (PlayerPrefs.GetInt("ak47Gun") == 4)
        {
            ak47gun = ak47Gun.GetComponent<WeaponBehavior>();
            ak47gun.haveWeapon = true;
        }


		// These flags are reset per scene load because lvlfailled is static and would otherwise
		// keep the previous attempt's value.
		failShown = false;
		
		checklvl = false;
		lvlfailled = false;
		
        // The click sound is played through the AudioSource on the object named "Click", found
        // once here and used by every button handler that plays the click.
        audioSource = GameObject.Find("Click");


        

        // All three result panels start hidden. Each is shown only by pausebtn, GameComplete or
        // GameFailFun.
        failed.gameObject.SetActive(false);
        cleared.gameObject.SetActive(false);
		paused.gameObject.SetActive(false);
		clear = false;
		

		// Concatenating with "" turns the stored int into text. A key never saved shows as 0.
		totalGold.text = "" + PlayerPrefs.GetInt ("gold");
		
		totalScore.text = "" + PlayerPrefs.GetInt ("TotalScore");
	}
	
	// Update is called once per frame
	void Update () {

		//Enemies currently in the scene, found by tag
        enemies = GameObject.FindGameObjectsWithTag("Enemy");


        // lvlfailled is static and is raised from outside this class. failShown and the reset inside
        // GameFailFun keep the fail screen from being rebuilt every frame.
        if (lvlfailled && !failShown)
        {
            GameFailFun();

        }
        // The health bar must still be above zero, so a frame where the last enemy dies and the
        // bar is already empty does not count as a clear. For example, fillAmount 0.3 with 0
        // enemies completes the level, while fillAmount 0 with 0 enemies does nothing here.
        if (!clear && enemies.Length <= 0 && healthbar.fillAmount > 0)
        {
            // The flag is raised before the call so that a later frame cannot re-enter
            // GameComplete while the cleared panel is up.
            clear = true;
            GameComplete();
        }

		// Each branch shown stores 1 under "lv" plus the level number just finished. Because
		// checklvl is never cleared in this component, the same key is rewritten on every frame
		// until the scene changes.
		if (checklvl == true) {

			if (LevelSelection.LevelNo == 1) {
				PlayerPrefs.SetInt ("lv1", 1);
			}
			if (LevelSelection.LevelNo == 2) {
				PlayerPrefs.SetInt ("lv2", 1);
			}
			if (LevelSelection.LevelNo == 3) {
				PlayerPrefs.SetInt ("lv3", 1);
			}
			
			if (LevelSelection.LevelNo == 4) {
				PlayerPrefs.SetInt ("lv4", 1);
			}
			if (LevelSelection.LevelNo == 5) {
				PlayerPrefs.SetInt ("lv5", 1);
			}
			
			if (LevelSelection.LevelNo == 6) {
				PlayerPrefs.SetInt ("lv6", 1);
			}
			
			if (LevelSelection.LevelNo == 7) {
				PlayerPrefs.SetInt ("lv7", 1);
			}
			
			if (LevelSelection.LevelNo == 8) {
				PlayerPrefs.SetInt ("lv8", 1);
			}
			
			if (LevelSelection.LevelNo == 9) {
				PlayerPrefs.SetInt ("lv9", 1);
			}
			
			if (LevelSelection.LevelNo == 11) {
				PlayerPrefs.SetInt ("lv11", 1);
			}
			
			if (LevelSelection.LevelNo == 12) {
				PlayerPrefs.SetInt ("lv12", 1);
			}
			
			if (LevelSelection.LevelNo == 13) {
				PlayerPrefs.SetInt ("lv13", 1);
			}
			
			if (LevelSelection.LevelNo == 14) {
				PlayerPrefs.SetInt ("lv14", 1);
			}
			
			if (LevelSelection.LevelNo == 15) {
				PlayerPrefs.SetInt ("lv15", 1);
			}
			
			if (LevelSelection.LevelNo == 16) {
				PlayerPrefs.SetInt ("lv16", 1);
			}
			
			if (LevelSelection.LevelNo == 17) {
				PlayerPrefs.SetInt ("lv17", 1);
			}
			
			if (LevelSelection.LevelNo == 18) {
				PlayerPrefs.SetInt ("lv18", 1);
			}
			
			if (LevelSelection.LevelNo == 19) {
				PlayerPrefs.SetInt ("lv19", 1);
			}
			
			if (LevelSelection.LevelNo == 21) {
				PlayerPrefs.SetInt ("lv21", 1);
			}
			
			if (LevelSelection.LevelNo == 22) {
				PlayerPrefs.SetInt ("lv22", 1);
			}
			
			if (LevelSelection.LevelNo == 23) {
				PlayerPrefs.SetInt ("lv23", 1);
			}
			
			if (LevelSelection.LevelNo == 24) {
				PlayerPrefs.SetInt ("lv24", 1);
			}
			
			if (LevelSelection.LevelNo == 25) {
				PlayerPrefs.SetInt ("lv25", 1);
			}
			
			if (LevelSelection.LevelNo == 26) {
				PlayerPrefs.SetInt ("lv26", 1);
			}
			
			if (LevelSelection.LevelNo == 27) {
				PlayerPrefs.SetInt ("lv27", 1);
			}
			
			if (LevelSelection.LevelNo == 28) {
				PlayerPrefs.SetInt ("lv28", 1);
			}
			
			if (LevelSelection.LevelNo == 29) {
				PlayerPrefs.SetInt ("lv29", 1);
			}
		}

		// This runs after the clear check in the same frame. When the last enemy dies,
		// GameComplete fires first and the final 100 points are still added here, because Update
		// keeps running while timeScale is 0.
		PlayerScore();

		// The gold and score texts are refreshed from PlayerPrefs every frame, so they show
		// changes written elsewhere as well as those from this component.
		totalGold.text = "" + PlayerPrefs.GetInt ("gold");
        
        
		totalScore.text = "" + PlayerPrefs.GetInt ("TotalScore");

        // For example, with 2 enemies left of 5 the text reads "2  / 5". The first number is the
        // live tag count, not a count of kills.
        remaining_enemy.text = enemies.Length + "  / " + totalenemy.ToString();
        	
	}

	/// <summary>
	/// The baseline only moves down, so a rise in the enemy count earns nothing and is not
	/// remembered. With a baseline of 3, a count of 4 awards nothing and leaves the baseline at 3,
	/// and a later count of 2 awards 100.
	/// </summary>
	public void PlayerScore()
	{
		// Awards 100 per kill by comparing the live "Enemy" count with the last count seen. Two
		// kills in one frame drop the count by 2 and add 200. Example: 5 enemies last frame, 3
		// now, gives +200 and the baseline becomes 3.
		if (enemies.Length < temptotalEnemy)
		{
			int kills = temptotalEnemy - enemies.Length;
			temptotalEnemy = enemies.Length;
			 // The saved total is read fresh before adding, so score earned in other levels
			 // carries over. For example, 1200 saved plus 2 kills stores 1400.
			 score = PlayerPrefs.GetInt("TotalScore");
			score = score + 100 * kills;
            PlayerPrefs.SetInt ("TotalScore", score);
		   
		   // This repeats Update's own refresh of the same text, so the new total shows even when
		   // PlayerScore is called from elsewhere.
		   totalScore.text = "" + PlayerPrefs.GetInt ("TotalScore");	
		}
	}


    
    /// <summary>
    /// Called from Update once the clear condition holds. It raises checklvl so Update saves the
    /// unlock key, shows the cleared panel, hides the HUD objects, disables rs, adds gold and
    /// freezes time.
    /// </summary>
    public void GameComplete()
	{
		checklvl = true;
		cleared.gameObject.SetActive(true);
        // This hide list is the same one used in pausebtn and GameFailFun, and resume turns back
        // on the same objects.
        G11.gameObject.SetActive(false);
        G22.gameObject.SetActive(false);
        rs.enabled = false;
        G33.gameObject.SetActive(false);
        G44.gameObject.SetActive(false);
        G55.gameObject.SetActive(false);
        scoreImage.SetActive(false);
        

        gold = PlayerPrefs.GetInt("gold");
        // A flat 50 gold per clear, added to the saved total. For example, 120 saved becomes 170.
        gold = gold + 50;
        
        PlayerPrefs.SetInt("gold", gold);
        
        totalGold.text = "" + PlayerPrefs.GetInt("gold");

        // Freezing time stops time-scaled gameplay, but Update still runs each frame, which keeps
        // the unlock write and the text refresh going under the cleared panel.
        Time.timeScale = 0;
       

        
		// These ad calls match those in pausebtn and GameFailFun, and they are undone by the hide
		// calls in Start and resume.
		AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
		AdsManager.Instance.ShowAdmobSmallBannerTopRight();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();	
		AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelcomplete);
		
	}

	/// <summary>
	/// Plays the click, then loads the scene named "Scenes" by name. Time.timeScale is left as it
	/// was, so a scene loaded this way starts with whatever scale was in effect.
	/// </summary>
	public void next()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.LoadLevel("Scenes");
   
       
	}
	/// <summary>
	/// Reverses pausebtn step by step: hides the paused panel, turns the HUD objects and rs back
	/// on, sets timeScale to 1 and hides all four banners.
	/// </summary>
	public void resume()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		paused.gameObject.SetActive(false);

        G11.gameObject.SetActive(true);
        G22.gameObject.SetActive(true);
        rs.enabled = true;
        G33.gameObject.SetActive(true);
        G44.gameObject.SetActive(true);
        G55.gameObject.SetActive(true);
        scoreImage.SetActive(true);

        Time.timeScale = 1;
		
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
	}

  
    /// <summary>
    /// Reloads the current scene by index, so Awake and Start run again. That repositions the
    /// player, resets the flags and restores timeScale. Unlike the other buttons, it plays no
    /// click.
    /// </summary>
    public void restart()
    {
      
      
                Application.LoadLevel(Application.loadedLevel);
      
    }
	/// <summary>
	/// Same load as next: the click plays, then "Scenes" loads by name.
	/// </summary>
	public void scene()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
            Application.LoadLevel("Scenes");
      	}

	/// <summary>
	/// Loads build index 0, the first scene in the build settings.
	/// </summary>
	public void home()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		 Application.LoadLevel(0);
      } 

	/// <summary>
	/// Opens an external page with Application.OpenURL, then plays the click. Nothing in this
	/// component pauses or unloads the game around that call.
	/// </summary>
	public void rate()
	{
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.missiongame");
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
	}

	/// <summary>
	/// Uses the same hiding, freezing and ad steps as GameComplete, but grants no gold and does not
	/// raise checklvl. resume is its exact inverse.
	/// </summary>
	public void pausebtn()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		paused.gameObject.SetActive(true);

        G11.gameObject.SetActive(false);
        G22.gameObject.SetActive(false);
        rs.enabled = false;
        G33.gameObject.SetActive(false);
        G44.gameObject.SetActive(false);
        G55.gameObject.SetActive(false);
        scoreImage.SetActive(false);

        Time.timeScale = 0;
		
		AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
		AdsManager.Instance.ShowAdmobSmallBannerTopRight();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();	
		AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelcomplete);
		
	}

	/// <summary>
	/// This runs once per failure. failShown blocks further calls from Update, and lvlfailled is
	/// cleared so the static flag does not carry into the next scene load. Start also clears it.
	/// </summary>
	public void GameFailFun()
	{
        failed.gameObject.SetActive(true);
         Time.timeScale = 0;
        G11.gameObject.SetActive(false);
        G22.gameObject.SetActive(false);
        rs.enabled = false;
        G33.gameObject.SetActive(false);
        G44.gameObject.SetActive(false);
        G55.gameObject.SetActive(false);
        scoreImage.SetActive(false);
       

        Time.timeScale = 0;
		// Because Start resets failShown, a restart or reload lets the fail screen appear again on
		// the next failure.
		failShown = true;
		lvlfailled = false;

        AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
		AdsManager.Instance.ShowAdmobSmallBannerTopRight();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();	
		AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelcomplete);
		
    }

	
}
