// Stand-ins for the ad and analytics services: EasyMobile's Advertising and RuntimeManager, the
// Google Mobile Ads types, Unity Ads (UnityEngine.Advertisements) and the Analytics class. They show
// nothing and reach no server: each prints what would be shown, loaded or logged.
using Stubs;

namespace EasyMobile
{
    public enum InterstitialAdNetwork { AdMob, AudienceNetwork }

    public enum BannerAdNetwork { AdMob }

    public enum BannerAdPosition { Top }

    public enum BannerAdSize { SmartBanner }

    public enum AdPlacement { Default }

    public static class Advertising
    {
        public static void LoadInterstitialAd(InterstitialAdNetwork network, AdPlacement placement) =>
            Engine.Print("ad " + network + " interstitial loaded");

        public static void ShowInterstitialAd(InterstitialAdNetwork network, AdPlacement placement) =>
            Engine.Print("ad " + network + " interstitial shown");

        public static void ShowBannerAd(BannerAdNetwork network, BannerAdPosition position, BannerAdSize size) =>
            Engine.Print("ad " + network + " banner shown at " + position);

        public static void HideBannerAd(BannerAdNetwork network, AdPlacement placement) =>
            Engine.Print("ad " + network + " banner hidden");
    }

    public static class RuntimeManager
    {
        internal static bool initialized;

        public static bool IsInitialized() => initialized;

        public static void Init() => initialized = true;
    }
}

namespace GoogleMobileAds.Api
{
    public class BannerView
    {
    }

    public class InterstitialAd
    {
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        internal static bool ready;

        public static bool isSupported => true;

        /// <summary>Ready once given a non-empty game id.</summary>
        public static void Initialize(string gameId, bool testMode)
        {
            ready = !string.IsNullOrEmpty(gameId);
            Engine.Print("ad Unity Ads started with game id " + gameId);
        }

        public static bool IsReady(string placementId) => ready;

        public static void Show(string placementId) => Engine.Print("ad Unity Ads " + placementId + " shown");
    }
}

public static class Analytics
{
    public static void init() => Engine.Print("analytics started");

    public static void LogEvent(string category, string action, int value) =>
        Engine.Print("analytics " + category + " / " + action + " / " + value);
}
