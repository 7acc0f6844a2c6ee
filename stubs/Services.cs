// Stand-ins: the Dalmevan Chinese SDK's ads (no ad network, no display rules kept) and the real-name
// authentication server.
using System;
using System.Collections.Generic;

public static class DalmevanChinese {
    public static bool AdsLoaded;
    public static bool BannerShown;
    private static Action<bool> closeAd;

    public static void SetInterstitialAdsDisplayConditions(int a, int b, int c, int d)
    {
    }

    public static void ShowBanner(string placement)
    {
        BannerShown = true;
    }

    public static void HideBanner()
    {
        BannerShown = false;
    }

    public static bool IsInterstitialAvailable()
    {
        return AdsLoaded;
    }

    public static bool IsRewardedVideoAvailable()
    {
        return AdsLoaded;
    }

    public static void ShowInterstitial(Action onClosed, Action onNotShown, bool b, string placement)
    {
        closeAd = _ => onClosed();
    }

    public static void ShowRewardedVideo(Action<bool> onClosed, Action onNotShown, string placement)
    {
        closeAd = onClosed;
    }

    public static void CloseAd(bool finished)
    {
        closeAd?.Invoke(finished);
        closeAd = null;
    }
}

public static class RealNameService {
    public static readonly Dictionary<string, string> Names = new();

    public static void Check(string name, string idCode, Action<bool> onResult)
    {
        onResult(Names.TryGetValue(idCode, out var registered) && registered == name);
    }
}
