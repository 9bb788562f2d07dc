// Stand-in for the game's ad services (interstitial, native and splash ads), which are not rebuilt
// here: each request only writes one line naming it, such as "ad: ShowInterstitial".
using System;
using System.Runtime.CompilerServices;

public class AdsManager
{
    public static AdsManager Instance { get; } = new AdsManager();

    static void Request([CallerMemberName] string name = null) => Console.WriteLine("ad: " + name);

    public void ShowInterstitial() => Request();
    public void ShowHeyzapAdmobUnityStartapp() => Request();
    public void ShowStartappSplash() => Request();
    public void ShownativeaddLargeBottomRight() => Request();
    public void ShownativeaddLargeTopLeft() => Request();
    public void ShownativeaddLargeTopRight() => Request();
    public void ShownativeaddsmallTopLeft() => Request();
    public void ShownativeaddsmallTopRight() => Request();
    public void DestroyNativeLargeTopLeft() => Request();
    public void DestroyNativeLargeTopRight() => Request();
    public void DestroyNativeLargeBottomRight() => Request();
}
