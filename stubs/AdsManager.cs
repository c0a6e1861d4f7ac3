// Stand-in for the ad network's AdsManager, not its code: no ad is fetched or drawn. It keeps which
// of the four banners would show, and each interstitial closes at once.
using UnityEngine;

public class AdsManager
{
    static AdsManager instance;
    public static string AdType;

    public bool smallBannerTopLeft;
    public bool smallBannerTopRight;
    public bool largeBannerBottomLeft;
    public bool largeBannerBottomRight;

    public static AdsManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new AdsManager();
                AdsTypeAndDefaultSetting.ClassDefaultSetting();
            }
            return instance;
        }
    }

    public void ShowAdmobSmallBannerTopLeft()
    {
        smallBannerTopLeft = true;
    }

    public void HideAdmobSmallBannerAtTopLeft()
    {
        smallBannerTopLeft = false;
    }

    public void ShowAdmobSmallBannerTopRight()
    {
        smallBannerTopRight = true;
    }

    public void HideAdmobSmallBannerAtTopRight()
    {
        smallBannerTopRight = false;
    }

    public void ShowAdmobLargeBannerAtBottomLeft()
    {
        largeBannerBottomLeft = true;
    }

    public void HideAdmobLargeBannerAtBottomLeft()
    {
        largeBannerBottomLeft = false;
    }

    public void ShowAdmobLargeBannerAtBottomRight()
    {
        largeBannerBottomRight = true;
    }

    public void ShowAdmobLergeBannerAtBottomRight_As_Small()
    {
        largeBannerBottomRight = true;
    }

    public void HideAdmobLargeBannerAtBottomRight()
    {
        largeBannerBottomRight = false;
    }

    public void ShowLevelPauseCompleteQuitAds(string type)
    {
        AdType = type;
        PlayerPrefs.SetString(AdsTypeAndDefaultSetting.playerprefkey, type);
        AdsTypeAndDefaultSetting.AdsClosedEvent();
    }
}
