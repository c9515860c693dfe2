// Stand-in for the ad service (banners, native banners, interstitials). The service is not
// rebuilt: each call only writes itself and its arguments to the console.
using System;

public static class ADManager
{
    static void Call(string call)
    {
        Console.WriteLine("ADManager." + call);
    }

    public static void ShowBanner(int position) { Call("ShowBanner(" + position + ")"); }

    public static void ShowNativeBanner_Small(int width, int height, int position, string id) { Call("ShowNativeBanner_Small(" + width + ", " + height + ", " + position + ", " + id + ")"); }

    public static void ShowNativeBanner_Small2(int width, int height, int position, string id) { Call("ShowNativeBanner_Small2(" + width + ", " + height + ", " + position + ", " + id + ")"); }

    public static void ShowNativeBanner_Large(int width, int height, int position, string id) { Call("ShowNativeBanner_Large(" + width + ", " + height + ", " + position + ", " + id + ")"); }

    public static void ShowNativeBanner_Large2(int width, int height, int position, string id) { Call("ShowNativeBanner_Large2(" + width + ", " + height + ", " + position + ", " + id + ")"); }

    public static void HideNativeBanner(string id) { Call("HideNativeBanner(" + id + ")"); }

    public static void ShowInterstitial() { Call("ShowInterstitial()"); }

    public static void BackPress() { Call("BackPress()"); }

    public static void Paused() { Call("Paused()"); }

    public static void Failed() { Call("Failed()"); }
}
