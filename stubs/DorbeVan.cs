// Stand-in for the DorbeVan ad service: shows no ad and reaches no network; each call prints one line.
using UnityEngine;

public static class DorbeVan
{
    public enum TeldetixAdPostion { AD_POSTION_BOTTOM }

    public static void ShowAddBanner(TeldetixAdPostion position) => Engine.Print("ad: banner requested at " + position + " (stand-in, no ad shown)");
    public static void HideAddBanner() => Engine.Print("ad: banner hidden (stand-in)");
    public static void ShowInterstitial() => Engine.Print("ad: interstitial requested (stand-in, no ad shown)");
}
