/*
 * Runs a weapon shop screen. Selection buttons show one weapon panel at a time and record the pick
 * in the static gunCounter. Buy buttons spend from a working balance, tempGold, which Start reads
 * from the TotalScore preference. A successful buy writes the weapon's code, the new balance and
 * an unlock flag to PlayerPrefs, then swaps that weapon's lock, unlock and purchase buttons; Start
 * reads the flags back to restore the buttons on later visits. Every frame, Update credits any
 * cash pack flagged in PlayerPrefs and redraws the balance label from TotalScore.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GunSelection : MonoBehaviour {

    /// <summary>
    /// Each selection method shows one of these seven weapon panels and hides the other six.
    /// </summary>
    public GameObject pistolPanel;
    public GameObject m4GunPanel;
    public GameObject shotGunPanel;
    public GameObject m5GunPanel;
    public GameObject ak47GunPanel;
    public GameObject knifePanel;
    public GameObject katanaPanal;

    /// <summary>
    /// warningPanel is shown when a buy finds tempGold below the price, and purchasePanel is shown
    /// by PurchaseGold; internetWarningPanel is only ever hidden in this class.
    /// </summary>
    public GameObject warningPanel;
    public GameObject purchasePanel;
    public GameObject internetWarningPanel;
   
    /// <summary>
    /// Each weapon has a trio of buttons: while it is locked, its lock and purchase buttons show,
    /// and once it is unlocked only its unlock button shows.
    /// </summary>
    public GameObject m4GunPurchaseButton;
    public GameObject m5GunPurchaseButton;
    public GameObject shotGunPurchaseButton;
    public GameObject ak47GunPurchaseButton;

    public GameObject m4GunUnlockButton;
    public GameObject m4GunLockButton;

    public GameObject m5GunUnlockButton;
    public GameObject m5GunLockButton;

    public GameObject shotGunUnlockButton;
    public GameObject shotGunLockButton;

    public GameObject ak47UnlockButton;
    public GameObject ak47LockButton;

    /// <summary>
    /// Shown after a successful weapon buy; every selection method hides it again.
    /// </summary>
    public GameObject purchasedSuccessfullPanel;

    public GameObject freeGoldPanel;

    public Text totalCash;
    /// <summary>
    /// Working balance, copied from TotalScore in Start and then changed by buys and cash credits;
    /// each TotalScore write in this class stores this value, not a fresh read of the preference.
    /// </summary>
    int tempGold;

    /// <summary>
    /// Records the last panel picked: 1 pistol, 2 knife, 3 katana, 4 M4, 5 shotgun, 6 M5, 7 AK47;
    /// Start sets it to 1.
    /// </summary>
    public static int gunCounter = 0;

    /// <summary>
    /// Weapon codes saved on purchase are m4Gun 1, shotGun 2, m5Gun 3 and ak47Gun 4; each stays 0
    /// until its buy succeeds during the current visit.
    /// </summary>
    public static int m4Gun = 0;
    public static int shotGun = 0;
    public static int m5Gun = 0;
    public static int ak47Gun = 0;

    /// <summary>
    /// Set to 1 on a successful buy and saved under a key of the same name, which Start reads to
    /// show the weapon as unlocked.
    /// </summary>
    public static int m4GunPreference=0;
    public static int shotGunPreference=0;
    public static int m5GunPreference=0;
    public static int ak47GunPreference=0;

    public GameObject mainpurchasePanel;
    public GameObject mainPanel;

    /// <summary>
    /// Shown for three seconds by purchaseCash after a cash pack is credited.
    /// </summary>
    public GameObject purchasedSuccessfullPanel1;

    public GameObject purchaseCashPanel;
    public GameObject purchaseGunPanel;

    void Start()
    {
        // Scaled time must run, or the WaitForSeconds in purchaseCoroutine would never end.
        Time.timeScale = 1;
        AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
        AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
        AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
        AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
      
        // The statics are reset here, so their values describe only the current visit to this
        // scene, not earlier ones.
        m4GunPreference = 0;
        shotGunPreference = 0;
        m5GunPreference = 0;
        ak47GunPreference = 0;

        mainPanel.SetActive(true);
        mainpurchasePanel.SetActive(false);

        gunCounter = 1;
        m4Gun = 0;
        shotGun = 0;
        m5Gun = 0;
        ak47Gun = 0;

        pistolPanel.SetActive(true);

        m4GunPanel.SetActive(false);
        shotGunPanel.SetActive(false);
        m5GunPanel.SetActive(false);
        ak47GunPanel.SetActive(false);

        knifePanel.SetActive(false);
        katanaPanal.SetActive(false);

        purchasePanel.SetActive(false);

        warningPanel.SetActive(false);
        internetWarningPanel.SetActive(false);

        purchasedSuccessfullPanel.SetActive(false);

        freeGoldPanel.SetActive(false);

        // Adding an int to an empty string yields its decimal text, so the int.Parse below always
        // succeeds; a missing TotalScore key reads as 0.
        totalCash.text =  "" + PlayerPrefs.GetInt("TotalScore");
        tempGold = int.Parse(totalCash.text);


        // A weapon shows as unlocked if either its preference key or its GunN key is 1. The else
        // branch matches only a preference of exactly 0, so with any other stored value and GunN
        // not 1, the buttons keep their scene state.
        if (PlayerPrefs.GetInt("m4GunPreference") == 1 || PlayerPrefs.GetInt("Gun1") == 1)
        {
            m4GunLockButton.SetActive(false);
            m4GunUnlockButton.SetActive(true);
            m4GunPurchaseButton.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("m4GunPreference") == 0)
        {
            m4GunLockButton.SetActive(true);
            m4GunUnlockButton.SetActive(false);
            m4GunPurchaseButton.SetActive(true);
        }

        // Same rule for the shotgun, using Gun2.
        if (PlayerPrefs.GetInt("shotGunPreference") == 1 || PlayerPrefs.GetInt("Gun2") == 1)
        {
            shotGunLockButton.SetActive(false);
            shotGunUnlockButton.SetActive(true);
            shotGunPurchaseButton.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("shotGunPreference") == 0)
        {
            shotGunLockButton.SetActive(true);
            shotGunUnlockButton.SetActive(false);
            shotGunPurchaseButton.SetActive(true);
        }

        // Same rule for the M5, using Gun3.
        if (PlayerPrefs.GetInt("m5GunPreference") == 1 || PlayerPrefs.GetInt("Gun3") == 1)
        {
            m5GunLockButton.SetActive(false);
            m5GunUnlockButton.SetActive(true);
            m5GunPurchaseButton.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("m5GunPreference") == 0)
        {
            m5GunLockButton.SetActive(true);
            m5GunUnlockButton.SetActive(false);
            m5GunPurchaseButton.SetActive(true);
        }
        // Same rule for the AK47, using Gun4.
        if (PlayerPrefs.GetInt("ak47GunPreference") == 1|| PlayerPrefs.GetInt("Gun4") == 1)
        {
            ak47UnlockButton.SetActive(true);
            ak47LockButton.SetActive(false);
            ak47GunPurchaseButton.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("ak47GunPreference") == 0)
        {
            ak47UnlockButton.SetActive(false);
            ak47LockButton.SetActive(true);
            ak47GunPurchaseButton.SetActive(true);
        }
    }

    void Update()
    {
        // Credits are applied before the label is redrawn, so a pack bought this frame shows in
        // the same frame.
        purchaseCash();
        totalCash.text = "" + PlayerPrefs.GetInt("TotalScore");
    }

    /// <summary>
    /// Each pack flag is cleared in the same step that adds its amount, so it is credited only
    /// once. For example, tempGold 1200 with cash2 set becomes 9200, and TotalScore is written as
    /// 9200. Several flags set in one frame are all credited, and each starts its own coroutine.
    /// </summary>
    public void purchaseCash()
    {
        if(PlayerPrefs.GetInt("cash1")==1)
        {
            tempGold = tempGold + 3000;
            PlayerPrefs.SetInt("TotalScore",tempGold);
            PlayerPrefs.SetInt("cash1", 0);

            purchasedSuccessfullPanel1.SetActive(true);
            StartCoroutine(purchaseCoroutine());
        }

        if (PlayerPrefs.GetInt("cash2") == 1)
        {
            tempGold = tempGold + 8000;
            PlayerPrefs.SetInt("TotalScore", tempGold);
            PlayerPrefs.SetInt("cash2", 0);

            purchasedSuccessfullPanel1.SetActive(true);
            StartCoroutine(purchaseCoroutine());
        }

        if (PlayerPrefs.GetInt("cash3") == 1)
        {
            tempGold = tempGold + 15000;
            PlayerPrefs.SetInt("TotalScore", tempGold);
            PlayerPrefs.SetInt("cash3", 0);

            purchasedSuccessfullPanel1.SetActive(true);
            StartCoroutine(purchaseCoroutine());
        }
    }
       /// <summary>
       /// Hides the confirmation after three seconds of scaled time; when credits overlap, the
       /// first coroutine to finish hides the panel for all of them.
       /// </summary>
       IEnumerator purchaseCoroutine()
       {
           yield return new WaitForSeconds(3);
           purchasedSuccessfullPanel1.SetActive(false);

       }

    /// <summary>
    /// The seven selection methods differ only in the gunCounter value and the panel they show.
    /// Each also closes the purchase, warning, success and free gold panels, and none of them
    /// touches internetWarningPanel or the main panels.
    /// </summary>
    public void PistolButton()
    {
        gunCounter = 1;
        pistolPanel.SetActive(true);

        m4GunPanel.SetActive(false);
        shotGunPanel.SetActive(false);
        m5GunPanel.SetActive(false);
        ak47GunPanel.SetActive(false);

        knifePanel.SetActive(false);
        katanaPanal.SetActive(false);

        purchasePanel.SetActive(false);

        warningPanel.SetActive(false);
        purchasedSuccessfullPanel.SetActive(false);

        freeGoldPanel.SetActive(false);
    }

    public void KnifeButton()
    {
        gunCounter = 2;
        pistolPanel.SetActive(false);

        m4GunPanel.SetActive(false);
        shotGunPanel.SetActive(false);
        m5GunPanel.SetActive(false);
        ak47GunPanel.SetActive(false);

        knifePanel.SetActive(true);
        katanaPanal.SetActive(false);

        purchasePanel.SetActive(false);

        warningPanel.SetActive(false);
        purchasedSuccessfullPanel.SetActive(false);

        freeGoldPanel.SetActive(false);
    }

    public void KatanaButton()
    {
        gunCounter = 3;
        pistolPanel.SetActive(false);

        m4GunPanel.SetActive(false);
        shotGunPanel.SetActive(false);
        m5GunPanel.SetActive(false);
        ak47GunPanel.SetActive(false);

        knifePanel.SetActive(false);
        katanaPanal.SetActive(true);

        purchasePanel.SetActive(false);

        warningPanel.SetActive(false);
        purchasedSuccessfullPanel.SetActive(false);

        freeGoldPanel.SetActive(false);
    }

    public void M4GunButton()
    {
        gunCounter = 4;
        pistolPanel.SetActive(false);

        m4GunPanel.SetActive(true);
        shotGunPanel.SetActive(false);
        m5GunPanel.SetActive(false);
        ak47GunPanel.SetActive(false);

        knifePanel.SetActive(false);
        katanaPanal.SetActive(false);

        purchasePanel.SetActive(false);

        warningPanel.SetActive(false);
        purchasedSuccessfullPanel.SetActive(false);

        freeGoldPanel.SetActive(false);
    }

    public void ShotGunButton()
    {
        gunCounter = 5;
        pistolPanel.SetActive(false);

        m4GunPanel.SetActive(false);
        shotGunPanel.SetActive(true);
        m5GunPanel.SetActive(false);
        ak47GunPanel.SetActive(false);

        knifePanel.SetActive(false);
        katanaPanal.SetActive(false);

        purchasePanel.SetActive(false);

        warningPanel.SetActive(false);
        purchasedSuccessfullPanel.SetActive(false);

        freeGoldPanel.SetActive(false);
    }

    public void M5GunButton()
    {
        gunCounter = 6;
        pistolPanel.SetActive(false);

        m4GunPanel.SetActive(false);
        shotGunPanel.SetActive(false);
        m5GunPanel.SetActive(true);
        ak47GunPanel.SetActive(false);

        knifePanel.SetActive(false);
        katanaPanal.SetActive(false);

        purchasePanel.SetActive(false);

        warningPanel.SetActive(false);
        purchasedSuccessfullPanel.SetActive(false);

        freeGoldPanel.SetActive(false);
    }

    public void AK47GunButton()
    {
        gunCounter = 7;
        pistolPanel.SetActive(false);

        m4GunPanel.SetActive(false);
        shotGunPanel.SetActive(false);
        m5GunPanel.SetActive(false);
        ak47GunPanel.SetActive(true);

        knifePanel.SetActive(false);
        katanaPanal.SetActive(false);

        purchasePanel.SetActive(false);

        warningPanel.SetActive(false);
        purchasedSuccessfullPanel.SetActive(false);

        freeGoldPanel.SetActive(false);
    }

    /// <summary>
    /// The two checks are not linked by else, but the first branch leaves tempGold unchanged, so
    /// exactly one of them runs. With tempGold 499 the warning shows and all weapon panels hide;
    /// with 500 the second branch runs and the balance becomes 495, since 5 is subtracted.
    /// </summary>
    public void M4GunBuyButton()
    {
        if(tempGold< 500)
        {
            warningPanel.SetActive(true);
            pistolPanel.SetActive(false);

            m4GunPanel.SetActive(false);
            shotGunPanel.SetActive(false);
            m5GunPanel.SetActive(false);
            ak47GunPanel.SetActive(false);

            knifePanel.SetActive(false);
            katanaPanal.SetActive(false);

            purchasePanel.SetActive(false);

           
            purchasedSuccessfullPanel.SetActive(false);

            freeGoldPanel.SetActive(false);
        }
        if (tempGold >=500)
        {
            tempGold = tempGold - 5;
            m4Gun = 1;
            PlayerPrefs.SetInt("m4Gun", m4Gun);
            PlayerPrefs.Save();

            // The new balance passes through the static Gamecontroller.score before it is stored
            // as TotalScore.
            Gamecontroller.score = tempGold;
            PlayerPrefs.SetInt("TotalScore", Gamecontroller.score);
            PlayerPrefs.Save();

            m4GunLockButton.SetActive(false);
            m4GunUnlockButton.SetActive(true);
            m4GunPurchaseButton.SetActive(false);

            // Start checks this key on later visits to show the M4 as unlocked.
            m4GunPreference = 1;
            PlayerPrefs.SetInt("m4GunPreference", m4GunPreference);

            purchasedSuccessfullPanel.SetActive(true);

            // Logs Gamecontroller.gold to the console; nothing in this method changes it.
            print(Gamecontroller.gold);

        }
    }

    /// <summary>
    /// Same flow as M4GunBuyButton, with a 1000 threshold and code 2; the bonus block below runs
    /// afterwards whichever branch was taken.
    /// </summary>
    public void ShotGunBuyButton()
    {

        if (tempGold < 1000)
        {
            warningPanel.SetActive(true);
            pistolPanel.SetActive(false);

            m4GunPanel.SetActive(false);
            shotGunPanel.SetActive(false);
            m5GunPanel.SetActive(false);
            ak47GunPanel.SetActive(false);

            knifePanel.SetActive(false);
            katanaPanal.SetActive(false);

            purchasePanel.SetActive(false);


            purchasedSuccessfullPanel.SetActive(false);

            freeGoldPanel.SetActive(false);
        }
        if (tempGold >= 1000)
        {
            tempGold = tempGold - 5;
            shotGun = 2;
            PlayerPrefs.SetInt("shotGun", shotGun);
            PlayerPrefs.Save();

            Gamecontroller.score = tempGold;
            PlayerPrefs.SetInt("TotalScore", Gamecontroller.score);
            PlayerPrefs.Save();

            shotGunLockButton.SetActive(false);
            shotGunUnlockButton.SetActive(true);
            shotGunPurchaseButton.SetActive(false);

            shotGunPreference = 1;
            PlayerPrefs.SetInt("shotGunPreference", shotGunPreference);

            purchasedSuccessfullPanel.SetActive(true);

            print(Gamecontroller.gold);

        }

        // This runs on a press, whatever the purchase result, while "rv" is 1. The flag is cleared
        // here, so the 50 is added once, to the working balance that later writes build on.
        if (PlayerPrefs.GetInt("rv") ==1)
        {
            PlayerPrefs.SetInt("rv", 0);
            // For example, with tempGold 1200 and rv set, the buy leaves 1195 and this bonus
            // brings it to 1245, which is then saved as TotalScore.
            tempGold = tempGold + 50;
            Gamecontroller.score = tempGold;
            PlayerPrefs.SetInt("TotalScore", Gamecontroller.score);
            PlayerPrefs.Save();

            // Update also redraws this label from TotalScore on every frame.
            totalCash.text = "" + PlayerPrefs.GetInt("TotalScore");
           
        }
    }

    /// <summary>
    /// Same flow as M4GunBuyButton, with a 1500 threshold and code 3.
    /// </summary>
    public void M5GunBuyButton()
    {
        if (tempGold < 1500)
        {
            warningPanel.SetActive(true);
            pistolPanel.SetActive(false);

            m4GunPanel.SetActive(false);
            shotGunPanel.SetActive(false);
            m5GunPanel.SetActive(false);
            ak47GunPanel.SetActive(false);

            knifePanel.SetActive(false);
            katanaPanal.SetActive(false);

            purchasePanel.SetActive(false);


            purchasedSuccessfullPanel.SetActive(false);

            freeGoldPanel.SetActive(false);
        }
        if (tempGold >= 1500)
        {
            tempGold = tempGold - 5;
            m5Gun = 3;
            PlayerPrefs.SetInt("m5Gun", m5Gun);
            PlayerPrefs.Save();

            Gamecontroller.score = tempGold;
            PlayerPrefs.SetInt("TotalScore", Gamecontroller.score);
            PlayerPrefs.Save();

            m5GunLockButton.SetActive(false);
            m5GunUnlockButton.SetActive(true);
            m5GunPurchaseButton.SetActive(false);

            m5GunPreference = 1;
            PlayerPrefs.SetInt("m5GunPreference", m5GunPreference);

            purchasedSuccessfullPanel.SetActive(true);

            print(Gamecontroller.gold);

        }
    }

    /// <summary>
    /// Same flow as M4GunBuyButton, with a 2000 threshold and code 4.
    /// </summary>
    public void Ak47GunBuyButton()
    {
        if (tempGold < 2000)
        {
            warningPanel.SetActive(true);
            pistolPanel.SetActive(false);

            m4GunPanel.SetActive(false);
            shotGunPanel.SetActive(false);
            m5GunPanel.SetActive(false);
            ak47GunPanel.SetActive(false);

            knifePanel.SetActive(false);
            katanaPanal.SetActive(false);

            purchasePanel.SetActive(false);


            purchasedSuccessfullPanel.SetActive(false);

            freeGoldPanel.SetActive(false);
        }
        if (tempGold >= 2000)
        {
            tempGold = tempGold - 5;
            // Gamecontroller reads "ak47Gun" == 4 for the AK47; the unlock shown on later visits
            // comes from "ak47GunPreference".
            ak47Gun = 4;
            PlayerPrefs.SetInt("ak47Gun", ak47Gun);
            PlayerPrefs.Save();

            Gamecontroller.score = tempGold;
            PlayerPrefs.SetInt("TotalScore", Gamecontroller.score);
            PlayerPrefs.Save();

            ak47UnlockButton.SetActive(true);
            ak47LockButton.SetActive(false);
            ak47GunPurchaseButton.SetActive(false);

            ak47GunPreference = 1;
            PlayerPrefs.SetInt("ak47GunPreference", ak47GunPreference);

            purchasedSuccessfullPanel.SetActive(true);

            print(Gamecontroller.gold);

        }
    }

    public void OkButton()
    {
        // Reloading the current scene runs Start again, which resets the statics and reads the
        // balance and unlock buttons back from PlayerPrefs.
        Application.LoadLevel(Application.loadedLevel);
    }

    public void BackButton()
    {
        // Loads build index 1, then asks AdsManager for the level complete ad.
        Application.LoadLevel(1);
        AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelcomplete);
    }

    public void GoToMapButton()
    {
        // Loads build index 3 and leaves the ads as they are.
        Application.LoadLevel(3);

    }

    /// <summary>
    /// Hides the weapon, warning, purchase and internet panels and shows the free gold panel;
    /// gunCounter keeps its value.
    /// </summary>
    public void FreeGold()
    {
        purchasePanel.SetActive(false);
        warningPanel.SetActive(false);
        pistolPanel.SetActive(false);
        m4GunPanel.SetActive(false);
        shotGunPanel.SetActive(false);
        m5GunPanel.SetActive(false);
        ak47GunPanel.SetActive(false);
        knifePanel.SetActive(false);
        katanaPanal.SetActive(false);
        freeGoldPanel.SetActive(true);

        internetWarningPanel.SetActive(false);
    }

    /// <summary>
    /// Same as FreeGold, except that purchasePanel is shown instead of the free gold panel.
    /// </summary>
    public void PurchaseGold()
    {
        purchasePanel.SetActive(true);
        warningPanel.SetActive(false);
        pistolPanel.SetActive(false);
        m4GunPanel.SetActive(false);
        shotGunPanel.SetActive(false);
        m5GunPanel.SetActive(false);
        ak47GunPanel.SetActive(false);
        knifePanel.SetActive(false);
        katanaPanal.SetActive(false);

        freeGoldPanel.SetActive(false);

        internetWarningPanel.SetActive(false);
    }

    /// <summary>
    /// Purchasebtn and PurchaseBackbtn switch between the main panel and the purchase screen, each
    /// showing one and hiding the other.
    /// </summary>
    public void Purchasebtn()
    {
        mainPanel.SetActive(false);
        mainpurchasePanel.SetActive(true);
    }

    public void PurchaseBackbtn()
    {
        mainPanel.SetActive(true);
        mainpurchasePanel.SetActive(false);
    }

    /// <summary>
    /// Within the purchase screen, swaps the cash panel for the gun panel; nothing in this class
    /// switches back.
    /// </summary>
    public void PurchaseMore()
    {
        purchaseGunPanel.SetActive(true);
        purchaseCashPanel.SetActive(false);
    }
}
