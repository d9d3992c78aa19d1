// Stand-in for the ad SDK (AppodealAds.Unity.Api.Appodeal): no ads are shown; each call is only
// written to the engine's log.
using UnityEngine;

namespace AppodealAds.Unity.Api
{
    public static class Appodeal
    {
        public static void disableLocationPermissionCheck() { Debug.Log("Appodeal.disableLocationPermissionCheck()"); }
        public static void initialize(string appKey) { Debug.Log("Appodeal.initialize(" + appKey + ")"); }
        public static void show(int adTypes) { Debug.Log("Appodeal.show(" + adTypes + ")"); }
        public static void hide(int adTypes) { Debug.Log("Appodeal.hide(" + adTypes + ")"); }
    }
}
