// Stand-in for the Prime31 AdMob plug-in for Android: no ad service is reached and nothing is
// shown. It keeps the current banner's state and logs what each call did. Not Prime31's code.
using UnityEngine;

namespace Prime31
{
    public enum AdMobAndroidAd { Banner, IABBanner }

    public enum AdMobAdPlacement { TopCenter, TopRight }

    public static class AdMobAndroid
    {
        static string publisherId;
        static string banner;
        static bool hidden;

        public static void init(string publisherId)
        {
            AdMobAndroid.publisherId = publisherId;
            Debug.Log("[AdMobAndroid] init: " + publisherId);
        }

        public static void createBanner(string adUnitId, AdMobAndroidAd type, AdMobAdPlacement placement)
        {
            banner = type + " " + placement + " (" + adUnitId + ")";
            hidden = false;
            Debug.Log("[AdMobAndroid] banner created: " + banner);
        }

        // Uses the id given to init.
        public static void createBanner(AdMobAndroidAd type, AdMobAdPlacement placement)
        {
            if (publisherId == null)
            {
                Debug.Log("[AdMobAndroid] error: createBanner without an id needs init first; no banner created");
                return;
            }
            createBanner(publisherId, type, placement);
        }

        public static void destroyBanner()
        {
            Debug.Log(banner == null ? "[AdMobAndroid] no banner to destroy" : "[AdMobAndroid] banner destroyed: " + banner);
            banner = null;
        }

        public static void refreshAd()
        {
            Debug.Log(banner == null ? "[AdMobAndroid] no banner to refresh" : "[AdMobAndroid] banner refreshed: " + banner);
        }

        public static void hideBanner(bool hide)
        {
            if (banner == null)
            {
                Debug.Log("[AdMobAndroid] no banner to " + (hide ? "hide" : "show"));
                return;
            }
            hidden = hide;
            Debug.Log("[AdMobAndroid] banner " + (hidden ? "hidden: " : "shown: ") + banner);
        }
    }

    // Lays the test buttons out in columns on a device; nothing is laid out here.
    public class MonoBehaviourGUI : MonoBehaviour
    {
        protected void beginColumn()
        {
        }

        protected void endColumn(bool hasSecondColumn = false)
        {
        }
    }
}
