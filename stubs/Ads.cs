// Stand-in for the ad service: shows no ads, only records what the game asked of it.
using UnityEngine;

public class Ads
{
    public static Ads Instance = new Ads();

    public void ShowInterstitial() => Engine.events.Add("Ads.ShowInterstitial()");
    public void DestroyBanner() => Engine.events.Add("Ads.DestroyBanner()");
    public void RequestBanner() => Engine.events.Add("Ads.RequestBanner()");
    public void ShowBaner() => Engine.events.Add("Ads.ShowBaner()");
}
