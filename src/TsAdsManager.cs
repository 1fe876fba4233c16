/*
 * Sets up ads once per run and offers static helpers that any scene can call. Start, guarded by
 * the static FirstTimeFlag, copies the inspector's Android Unity ID and package name into static
 * fields. It then shows an AdMob banner at the top, initializes Unity Ads and preloads AdMob and
 * Audience Network interstitials. Each interstitial helper loads the next ad right after showing
 * one, and ShowUnityAd falls back to the AdMob interstitial when the video placement is not ready.
 */
#region
#define CACHE_INTERSTITIAL_AD
#define CACHE_VIDEO_AD
#endregion Statements

#region
using UnityEngine;
using EasyMobile;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;
#endregion Statements

public class TsAdsManager : MonoBehaviour
{

    #region Public_Members

    public static bool FirstTimeFlag = false;

    [Header("Google Ad Id's")]
    public string PSUnityID = string.Empty;
	[Space(20f)]
    public string GooglePackage = string.Empty;

    [Header("Apple Ad Id's")]
    public string APUnityID = string.Empty;

    public static BannerView banner;
    public static InterstitialAd interstitial;

    

    #endregion Public_Members

    #region Private_Members

    static string IOSUnityIDLoc;
    static string GooglePackageLoc;
    static string AndroidUnityIDLoc = null;

    #endregion Private_Members

    #region MonoBehaviour_Methods

    void Start()
    {

        // FirstTimeFlag is static, so it stays set across scene loads and later instances of this
        // component skip setup.
        if (!FirstTimeFlag)
        {
            FirstTimeFlag = true;

            AndroidUnityIDLoc = PSUnityID;

            GooglePackageLoc = GooglePackage;

            ShowBannerFirstTime();

            InitializeUnityAds();
            Advertising.LoadInterstitialAd(InterstitialAdNetwork.AdMob, AdPlacement.Default);
            Advertising.LoadInterstitialAd(InterstitialAdNetwork.AudienceNetwork, AdPlacement.Default);

            Analytics.init();
        }
    }

    #endregion MonoBehaviour_Methods

    #region PRIVATE_METHODS

    public void InitializeUnityAds()
    {
        if (Advertisement.isSupported)
        {
            // The second argument turns test mode off.
            Advertisement.Initialize(AndroidUnityIDLoc, false);
        }
    }

    public static void ShowUnityAd()
    {
        if (Advertisement.IsReady("video"))
        {
            Advertisement.Show("video");
        }
        else
        {
            ShowAdmobInterstitial();
        }
    }

    public static void ShowBannerFirstTime()
    {
        // EasyMobile's runtime must be initialized before the banner call, so it is started here
        // if needed.
        if (!RuntimeManager.IsInitialized())
        {
            RuntimeManager.Init();
        }
        Advertising.ShowBannerAd(BannerAdNetwork.AdMob, BannerAdPosition.Top, BannerAdSize.SmartBanner);
    }

    public static void ShowAdmobInterstitial()
    {
        Advertising.ShowInterstitialAd(InterstitialAdNetwork.AdMob, AdPlacement.Default);
        Advertising.LoadInterstitialAd(InterstitialAdNetwork.AdMob, AdPlacement.Default);
    }

    public static void ShowBanner()
    {
        Advertising.ShowBannerAd(BannerAdNetwork.AdMob, BannerAdPosition.Top, BannerAdSize.SmartBanner);
    }

    public static void HideBanner()
    {
        Advertising.HideBannerAd(BannerAdNetwork.AdMob, AdPlacement.Default);
    }

    public static void ShowFb()
    {
        Advertising.ShowInterstitialAd(InterstitialAdNetwork.AudienceNetwork, AdPlacement.Default);
        Advertising.LoadInterstitialAd(InterstitialAdNetwork.AudienceNetwork, AdPlacement.Default);
    }

    /// <summary>
    /// Does nothing while GameManager's exit dialog flag is set. The package name comes from the
    /// static copy made in Start, so Start must have run first.
    /// </summary>
    public static void RateUs()
    {
        if (!GameManager.Instance.b_ExitDialogEnable)
        {
            Application.OpenURL("market://details?id=" + GooglePackageLoc);
        }
    }

    public static void LoadMoreFun()
    {

    }

    #endregion PRIVATE_METHODS
}
