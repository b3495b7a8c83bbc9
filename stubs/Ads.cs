// Stand-in for the ad plug-ins (the ads manager, the AdMob wrapper and Heyzap): not rebuilt. Each call
// prints one line and shows nothing.
using System;

public class AdsManager
{
    static AdsManager shared;
    public string admobIntertitialID;
    public string UnityAdsId;

    public static AdsManager SharedObject() { return shared ?? (shared = new AdsManager()); }

    public void Initialize() { Console.WriteLine("ads: initialize"); }
    public void ShowUnityADS() { Console.WriteLine("ads: show video ad"); }
    public void ShowAdmobInterstitial() { Console.WriteLine("ads: show interstitial"); }
    public void ShowBanner() { Console.WriteLine("ads: show banner"); }
    public void HideBanner() { Console.WriteLine("ads: hide banner"); }
    public void HideHeyzapInterstitial() { Console.WriteLine("ads: hide Heyzap interstitial"); }
}

public class AdMobCustom
{
    public static AdMobCustom instance = new AdMobCustom();
    public void HideInterstitial() { Console.WriteLine("ads: hide AdMob interstitial"); }
}

namespace Heyzap
{
    public static class HZInterstitialAd
    {
        public static void show() { Console.WriteLine("ads: show Heyzap interstitial"); }
    }
}
