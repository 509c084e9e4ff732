// Stand-ins for the ad networks: AdMob (GoogleMobileAds.Api), Unity Ads (UnityEngine.Advertisements)
// and Vungle. An ad is ready once loaded or initialised, unless ADS_NO_FILL (a comma list of admob,
// unity, vungle) names its network; a shown interstitial is used up; a shown video is watched to the
// end at once and raises the events the game listens to.
using System;
using System.Collections.Generic;
using System.Linq;

static class AdNetworks
{
    internal static bool Fill(string network) =>
        !(Environment.GetEnvironmentVariable("ADS_NO_FILL") ?? string.Empty).Split(',').Contains(network);
}

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class Reward : EventArgs
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

        public void LoadAd(AdRequest request)
        {
            // Fill is decided at once, so IsLoaded is true as soon as LoadAd returns; the AdMob
            // SDK loads in the background and IsLoaded turns true later.
            loaded = AdNetworks.Fill("admob");
            Console.WriteLine("[AdMob] interstitial " + adUnitId + (loaded ? " loaded" : " no fill"));
        }

        public bool IsLoaded() => loaded;

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Console.WriteLine("[AdMob] interstitial " + adUnitId + " shown");
        }
    }

    public class RewardBasedVideoAd
    {
        static RewardBasedVideoAd instance;
        string adUnitId;
        bool loaded;
        public static RewardBasedVideoAd Instance => instance ??= new RewardBasedVideoAd();
        public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdStarted, OnAdClosed;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<Reward> OnAdRewarded;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            this.adUnitId = adUnitId;
            loaded = AdNetworks.Fill("admob");
            Console.WriteLine("[AdMob] rewarded video " + adUnitId + (loaded ? " loaded" : " no fill"));
            // The load events are raised inside LoadAd, before it returns, not later as in the
            // AdMob SDK.
            if (loaded) OnAdLoaded?.Invoke(this, EventArgs.Empty);
            else OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "No fill" });
        }

        public bool IsLoaded() => loaded;

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Console.WriteLine("[AdMob] rewarded video " + adUnitId + " shown and watched to the end");
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            OnAdStarted?.Invoke(this, EventArgs.Empty);
            OnAdRewarded?.Invoke(this, new Reward());
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static bool initialized;
        /// <summary>
        /// Always true here on any platform; Unity Ads answers true only on platforms it supports.
        /// </summary>
        public static bool isSupported => true;

        public static void Initialize(string gameId, bool testMode)
        {
            initialized = true;
            Console.WriteLine("[UnityAds] initialised " + gameId);
        }

        public static bool IsReady(string placementId) => initialized && AdNetworks.Fill("unity");

        public static void Show(string placementId, ShowOptions options)
        {
            Console.WriteLine("[UnityAds] " + placementId + " shown and watched to the end");
            // Reports Finished at once, even when IsReady is false; Unity Ads calls back after the
            // player closes the ad.
            options?.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}

public class AdFinishedEventArgs
{
    public double TimeWatched, TotalDuration;
    public bool IsCompletedView;
}

public static class Vungle
{
    static bool initialized;
    public static event Action<AdFinishedEventArgs> onAdFinishedEvent;

    public static void init(string androidAppId, string iosAppId, string windowsAppId)
    {
        initialized = true;
        Console.WriteLine("[Vungle] initialised " + androidAppId);
    }

    public static bool isAdvertAvailable() => initialized && AdNetworks.Fill("vungle");

    public static void playAdWithOptions(Dictionary<string, object> options)
    {
        Console.WriteLine("[Vungle] ad shown and watched to the end, " + string.Join(", ", options.Select(o => o.Key + "=" + o.Value)));
        onAdFinishedEvent?.Invoke(new AdFinishedEventArgs { TimeWatched = 1, TotalDuration = 1, IsCompletedView = true });
    }
}
