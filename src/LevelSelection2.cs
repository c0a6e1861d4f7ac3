/*
 * Drives the level-selection screen for levels 21 to 30, used when SceneSelection.sceneNo is 3.
 * Start resets the banner layout and LevelSelection.LevelNo, finds the objects named "22" to "30",
 * and hides the unlock objects and the purchase panel. Each frame, Update hides the object for
 * level N+1 once the PlayerPrefs key "lvN" holds 1. A lvNN button stores its number in the static
 * LevelSelection.LevelNo, shows the loading screen and starts a coroutine that loads "lv-1" after
 * five seconds. The UnlockNN buttons show a priced purchase panel, and Back2 returns to the level
 * panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class LevelSelection2 : MonoBehaviour
{

    /// <summary>
    /// Shown by each lvNN handler while gameplay waits before the scene load.
    /// </summary>
    public GameObject loading;
    GameObject l21;
    /// <summary>
    /// Filled by name in Start only when sceneNo is 3. Update deactivates l22 to l30 as the flag of
    /// each previous level is set.
    /// </summary>
    GameObject l22;
    GameObject l23;
    GameObject l24;
    GameObject l25;
    GameObject l26;
    GameObject l27;
    GameObject l28;
    GameObject l29;
    GameObject l30;

    public AudioClip click;

    /// <summary>
    /// Found by the name "Click" in Start; each handler plays the click clip through the
    /// AudioSource on this object.
    /// </summary>
    GameObject audioSource;

    public GameObject levelPanel;

    //Unlock...
    public GameObject unlock22;
    public GameObject unlock23;
    public GameObject unlock24;
    public GameObject unlock25;
    public GameObject unlock26;
    public GameObject unlock27;
    public GameObject unlock28;
    public GameObject unlock29;
    public GameObject unlock30;

    /// <summary>
    /// Shown instead of levelPanel by the UnlockNN handlers and hidden by Back2.
    /// </summary>
    public GameObject levelPurchasePanel;
    /// <summary>
    /// Overwritten with a level-specific price message by each UnlockNN handler.
    /// </summary>
    public Text priceTag;

    /// <summary>
    /// Sets timeScale to 1 so the WaitForSeconds in gameplay, which counts scaled time, can finish
    /// even if timeScale held 0 before.
    /// </summary>
    void Start()
    {
        Time.timeScale = 1;
        // All four banners are hidden and then the two small top banners and the bottom-right one
        // are shown, giving one fixed banner layout on entry.
        AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
        AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
        AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
        AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
        AdsManager.Instance.ShowAdmobSmallBannerTopLeft();  // สำหรับ small banner admob 
        AdsManager.Instance.ShowAdmobSmallBannerTopRight();  // สำหรับ small banner admob
        AdsManager.Instance.ShowAdmobLergeBannerAtBottomRight_As_Small();

        // 0 marks that no level has been chosen; a lvNN handler replaces it before the level scene
        // is loaded.
        LevelSelection.LevelNo = 0;
      
        audioSource = GameObject.Find("Click");


        // Only mode 3 looks up the numbered objects and resets the panels. The lookups need the
        // objects to be active, because GameObject.Find skips inactive ones.
        if (SceneSelection.sceneNo == 3)
        {
            l22 = GameObject.Find("22");
            l23 = GameObject.Find("23");
            l24 = GameObject.Find("24");
            l25 = GameObject.Find("25");
            l26 = GameObject.Find("26");
            l27 = GameObject.Find("27");
            l28 = GameObject.Find("28");
            l29 = GameObject.Find("29");
            l30 = GameObject.Find("30");

            unlock22.SetActive(false);
            unlock23.SetActive(false);
            unlock24.SetActive(false);
            unlock25.SetActive(false);
            unlock26.SetActive(false);
            unlock27.SetActive(false);
            unlock28.SetActive(false);
            unlock29.SetActive(false);
            unlock30.SetActive(false);
            levelPurchasePanel.SetActive(false);

        }


    }

    /// <summary>
    /// Escape is read with GetKey, so the load and the click are requested on every frame the key
    /// stays held.
    /// </summary>
    void Update()
    {
        if (Input.GetKey(KeyCode.Escape) == true)
        {

            Application.LoadLevel("Startmenu");
            audioSource.GetComponent<AudioSource>().PlayOneShot(click);

        }
        // The same mode check guards Update, so the lNN fields are only touched in the mode where
        // Start looked them up.
        if (SceneSelection.sceneNo == 3)
        {
            // The flag of level N hides the object of level N+1: "lv21" hides l22, and so on up to
            // "lv29" hiding l30. Unsaved keys read as 0. Because the checks run every frame, this
            // branch prints "getCheck" on each frame while "lv21" is 1.
            if (PlayerPrefs.GetInt("lv21") == 1)
            {
                print("getCheck");
                l22.SetActive(false);
            }
            if (PlayerPrefs.GetInt("lv22") == 1)
            {
                l23.SetActive(false);
            }
            if (PlayerPrefs.GetInt("lv23") == 1)
            {
                l24.SetActive(false);
            }
            if (PlayerPrefs.GetInt("lv24") == 1)
            {
                l25.SetActive(false);
            }
            if (PlayerPrefs.GetInt("lv25") == 1)
            {
                l26.SetActive(false);
            }
            if (PlayerPrefs.GetInt("lv26") == 1)
            {
                l27.SetActive(false);
            }
            if (PlayerPrefs.GetInt("lv27") == 1)
            {
                l28.SetActive(false);
            }
            if (PlayerPrefs.GetInt("lv28") == 1)
            {
                l29.SetActive(false);
            }
            if (PlayerPrefs.GetInt("lv29") == 1)
            {
                l30.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Starts the coroutine, swaps the panel for the loading screen, and stores 21 in the static
    /// LevelSelection.LevelNo, which still holds it when "lv-1" loads.
    /// </summary>
    public void lv21()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        levelPanel.SetActive(false);
        LevelSelection.LevelNo = 21;
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }
    /// <summary>
    /// Identical to lv21 except for the stored number; lv23 through lv30 follow the same pattern.
    /// </summary>
    public void lv22()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        levelPanel.SetActive(false);
        LevelSelection.LevelNo = 22;
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }
    public void lv23()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        levelPanel.SetActive(false);
        LevelSelection.LevelNo = 23;
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }
    public void lv24()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        levelPanel.SetActive(false);
        LevelSelection.LevelNo = 24;
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }
    public void lv25()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        levelPanel.SetActive(false);
        LevelSelection.LevelNo = 25;
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }
    public void lv26()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        levelPanel.SetActive(false);
        LevelSelection.LevelNo = 26;
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }
    public void lv27()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        levelPanel.SetActive(false);
        LevelSelection.LevelNo = 27;
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }
    public void lv28()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        levelPanel.SetActive(false);
        LevelSelection.LevelNo = 28;
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }
    public void lv29()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        levelPanel.SetActive(false);
        LevelSelection.LevelNo = 29;
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }
    public void lv30()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        levelPanel.SetActive(false);
        LevelSelection.LevelNo = 30;
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }
    /// <summary>
    /// Goes back to the "Scenes" scene and requests the levelcomplete-type ad from AdsManager.
    /// </summary>
    public void back()
    {

        Application.LoadLevel("Scenes");
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelcomplete);
    }


    /// <summary>
    /// Invoked through StartCoroutine with the string "gameplay", so the name must match. The
    /// bottom-right banner is hidden and then reshown after the bottom-left one. After five seconds
    /// of scaled time, every level loads the same "lv-1" scene.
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
    /// Replaces levelPanel with the purchase panel, sets the price, and shows only unlock22. Prices
    /// go up by one per level: $53 for 22, $54 for 23, through $61 for 30.
    /// </summary>
    public void Unlock22()
    {
        levelPurchasePanel.SetActive(true);
        levelPanel.SetActive(false);
        priceTag.text = "Unlock Level No 22 in $53";
        unlock22.SetActive(true);

    }
    public void Unlock23()
    {
        levelPurchasePanel.SetActive(true);
        levelPanel.SetActive(false);
        priceTag.text = "Unlock Level No 23 in $54";
        unlock23.SetActive(true);

    }
    public void Unlock24()
    {
        levelPurchasePanel.SetActive(true);
        levelPanel.SetActive(false);
        priceTag.text = "Unlock Level No 24 in $55";
        unlock24.SetActive(true);

    }
    public void Unlock25()
    {
        levelPurchasePanel.SetActive(true);
        levelPanel.SetActive(false);
        priceTag.text = "Unlock Level No 25 in $56";
        unlock25.SetActive(true);

    }
    public void Unlock26()
    {
        levelPurchasePanel.SetActive(true);
        levelPanel.SetActive(false);
        priceTag.text = "Unlock Level No 26 in $57";
        unlock26.SetActive(true);

    }
    public void Unlock27()
    {
        levelPurchasePanel.SetActive(true);
        levelPanel.SetActive(false);
        priceTag.text = "Unlock Level No 27 in $58";
        unlock27.SetActive(true);


    }
    public void Unlock28()
    {
        levelPurchasePanel.SetActive(true);
        levelPanel.SetActive(false);
        priceTag.text = "Unlock Level No 28 in $59";
        unlock28.SetActive(true);

    }
    public void Unlock29()
    {
        levelPurchasePanel.SetActive(true);
        levelPanel.SetActive(false);
        priceTag.text = "Unlock Level No 29 in $60";
        unlock29.SetActive(true);

    }
    public void Unlock30()
    {
        levelPurchasePanel.SetActive(true);
        levelPanel.SetActive(false);
        priceTag.text = "Unlock Level No 30 in $61";
        unlock30.SetActive(true);

    }

    /// <summary>
    /// Reverses any UnlockNN call by restoring levelPanel and hiding the purchase panel and all
    /// nine unlock objects, since none is tracked individually.
    /// </summary>
    public void Back2()
    {
        levelPanel.SetActive(true);
        levelPurchasePanel.SetActive(false);
        unlock22.SetActive(false);
        unlock23.SetActive(false);
        unlock24.SetActive(false);
        unlock25.SetActive(false);
        unlock26.SetActive(false);
        unlock27.SetActive(false);
        unlock28.SetActive(false);
        unlock29.SetActive(false);
        unlock30.SetActive(false);
    }

}
