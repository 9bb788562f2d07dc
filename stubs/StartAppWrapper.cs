// Stand-in for the StartApp ad SDK, which is not rebuilt here. loadAd only writes a line; a back
// press shows no ad, so onBackPressed returns false and the caller quits.
using System;

namespace StartApp
{
    public static class StartAppWrapper
    {
        public static void loadAd() => Console.WriteLine("ad: StartApp loadAd");

        public static bool onBackPressed(string gameObjectName)
        {
            Console.WriteLine("ad: StartApp onBackPressed, no ad shown");
            return false;
        }
    }
}
