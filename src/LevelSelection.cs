/*
 * Drives a level select screen. Each level button stores its number in the static LevelNo, shows a
 * loading panel and, after five seconds, loads the single scene "lv-1". When
 * SceneSelection.sceneNo is 1, Start looks up objects named "2" to "10", and Update hides each one
 * once the PlayerPrefs key of the level before it is 1. The Unlock methods open a purchase panel
 * showing a price line and one matching unlock object, and Back closes it again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LevelSelection : MonoBehaviour {

    public GameObject loading;

    /// <summary>
    /// Holds the level picked on this screen; Start resets it to 0, so it stays 0 until a level
    /// button is pressed.
    /// </summary>
    public static int LevelNo;
    /// <summary>
    /// Found by name in Start only when sceneNo is 1; otherwise these stay null.
    /// </summary>
    GameObject l2;
    GameObject l3;
    GameObject l4;
    GameObject l5;
    GameObject l6;
    GameObject l7;
    GameObject l8;
    GameObject l9;
    GameObject l10;
    public AudioClip click;
    /// <summary>
    /// Object named "Click" found in Start; every click sound on this screen plays through its
    /// AudioSource.
    /// </summary>
    GameObject audioSource;

    public GameObject levelPanel;

    /// <summary>
    /// There is one of these per lockable level; each Unlock method shows its own, and Back hides
    /// them all.
    /// </summary>
    public GameObject unlock3;
    public GameObject unlock4;
    public GameObject unlock5;
    public GameObject unlock6;
    public GameObject unlock7;
    public GameObject unlock8;
    public GameObject unlock9;
    public GameObject unlock10;

    public GameObject levelPurchasePanel;

    public Text priceTag;

    void Start()
    {
        // Keeps scaled time at normal speed, so the wait in gameplay lasts five seconds.
        Time.timeScale = 1;
        // All four banners are hidden before three of them are shown again.
        AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
        AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
        AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
        AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
      
        AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
        AdsManager.Instance.ShowAdmobSmallBannerTopRight();
        AdsManager.Instance.ShowAdmobLergeBannerAtBottomRight_As_Small();

        LevelNo = 0;
        audioSource = GameObject.Find("Click");
        
        if (SceneSelection.sceneNo == 1)
        {
            // GameObject.Find returns only active objects, so each of these must be active when
            // the scene starts, or its field stays null.
            l2 = GameObject.Find("2");
            l3 = GameObject.Find("3");
            l4 = GameObject.Find("4");
            l5 = GameObject.Find("5");
            l6 = GameObject.Find("6");
            l7 = GameObject.Find("7");
            l8 = GameObject.Find("8");
            l9 = GameObject.Find("9");
            l10 = GameObject.Find("10");

            unlock3.SetActive(false);
            unlock4.SetActive(false);
            unlock5.SetActive(false);
            unlock6.SetActive(false);
            unlock7.SetActive(false);
            unlock8.SetActive(false);
            unlock9.SetActive(false);
            unlock10.SetActive(false);

         

            levelPurchasePanel.SetActive(false);


        }
    }

    void Update()
    {
        if(Input.GetKey(KeyCode.Escape))
        {
            // Escape returns to the "Startmenu" scene.
            Application.LoadLevel("Startmenu");
            audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        }
        // Checked every frame, so a level unlocked while this screen is open takes effect at once;
        // for example, "lv3" equal to 1 hides the object named "4". Nothing here shows a hidden
        // object again.
        if (SceneSelection.sceneNo == 1)
        {
            if (PlayerPrefs.GetInt("lv1") == 1)
            {
                l2.SetActive(false);
            }

            if (PlayerPrefs.GetInt("lv2") == 1)
            {
                l3.SetActive(false);
            }

            if (PlayerPrefs.GetInt("lv3") == 1)
            {
                l4.SetActive(false);
            }

            if (PlayerPrefs.GetInt("lv4") == 1)
            {
                l5.SetActive(false);
            }

            if (PlayerPrefs.GetInt("lv5") == 1)
            {
                l6.SetActive(false);
            }

            if (PlayerPrefs.GetInt("lv6") == 1)
            {
                l7.SetActive(false);
            }

            if (PlayerPrefs.GetInt("lv7") == 1)
            {
                l8.SetActive(false);
            }

            if (PlayerPrefs.GetInt("lv8") == 1)
            {
                l9.SetActive(false);
            }

            if (PlayerPrefs.GetInt("lv9") == 1)
            {
                l10.SetActive(false);
            }
        }
    }

    /// <summary>
    /// The ten level buttons run the same steps and differ only in the number stored in LevelNo.
    /// All of them load the same scene, so LevelNo is the only value here that tells the levels
    /// apart.
    /// </summary>
    public void lv1()
    {
        // The coroutine is started by its name as a string, so renaming gameplay breaks these
        // calls without a compile error.
        StartCoroutine("gameplay");
        loading.SetActive(true);
        levelPanel.SetActive(false);
        LevelNo = 1;
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }

    public void lv2()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        levelPanel.SetActive(false);
        LevelNo = 2;
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }

    public void lv3()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        levelPanel.SetActive(false);
        LevelNo = 3;
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }

    public void lv4()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        levelPanel.SetActive(false);
        LevelNo = 4;
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }

    public void lv5()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        levelPanel.SetActive(false);
        LevelNo = 5;
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }

    public void lv6()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        levelPanel.SetActive(false);
        LevelNo = 6;
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }

    public void lv7()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        levelPanel.SetActive(false);
        LevelNo = 7;
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }

    public void lv8()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        levelPanel.SetActive(false);
        LevelNo = 8;
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }

    public void lv9()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        levelPanel.SetActive(false);
        LevelNo = 9;
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }

    public void lv10()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        levelPanel.SetActive(false);
        LevelNo = 10;
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }

    public void back()
    {
        // Loads "Scenes", plays the click and asks AdsManager for the level complete ad.
        Application.LoadLevel("Scenes");
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelcomplete);
    }

    /// <summary>
    /// Swaps the banners for the large bottom left and right ones while the loading panel shows,
    /// then loads "lv-1" after five seconds of scaled time.
    /// </summary>
    IEnumerator gameplay()
    {
        AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
        AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
        AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();
        yield return new WaitForSeconds(5);
        Application.LoadLevel("lv-1");
    }

    /// <summary>
    /// Each Unlock method opens the purchase panel over the level list, writes its price line and
    /// shows its own unlock object. A second Unlock call without Back in between leaves the first
    /// object showing as well.
    /// </summary>
    public void Unlock3()
    {
        levelPurchasePanel.SetActive(true);
        levelPanel.SetActive(false);
        priceTag.text = "Unlock Level No 3 in $35";
        unlock3.SetActive(true);
    }
    public void Unlock4()
    {
        levelPurchasePanel.SetActive(true);
        levelPanel.SetActive(false);

        priceTag.text = "Unlock Level No 4 in $36";
        unlock4.SetActive(true);
    }
    public void Unlock5()
    {
        levelPurchasePanel.SetActive(true);
        levelPanel.SetActive(false);

        priceTag.text = "Unlock Level No 5 in $38";
        unlock5.SetActive(true);
    }
    public void Unlock6()
    {
        levelPurchasePanel.SetActive(true);
        levelPanel.SetActive(false);

        priceTag.text = "Unlock Level No 6 in $39";
        unlock6.SetActive(true);
    }
    public void Unlock7()
    {
        levelPurchasePanel.SetActive(true);
        levelPanel.SetActive(false);

        priceTag.text = "Unlock Level No 7 in $40";
        unlock7.SetActive(true);
    }
    public void Unlock8()
    {
        levelPurchasePanel.SetActive(true);
        levelPanel.SetActive(false);

        priceTag.text = "Unlock Level No 8 in $41";
        unlock8.SetActive(true);
    }
    public void Unlock9()
    {
        levelPurchasePanel.SetActive(true);
        levelPanel.SetActive(false);

        priceTag.text = "Unlock Level No 9 in $42";

        unlock9.SetActive(true);
    }
    public void Unlock10()
    {
        levelPurchasePanel.SetActive(true);
        levelPanel.SetActive(false);

        priceTag.text = "Unlock Level No 10 in $43";

        unlock10.SetActive(true);
    }

    /// <summary>
    /// Returns to the level list and hides every unlock object, whichever Unlock method opened the
    /// panel.
    /// </summary>
    public void Back()
    {
        levelPanel.SetActive(true);
        levelPurchasePanel.SetActive(false);
        unlock3.SetActive(false);
        unlock4.SetActive(false);
        unlock5.SetActive(false);
        unlock6.SetActive(false);
        unlock7.SetActive(false);
        unlock8.SetActive(false);
        unlock9.SetActive(false);
        unlock10.SetActive(false);
    }
}
