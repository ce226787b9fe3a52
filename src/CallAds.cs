/*
 * A test panel of immediate-mode GUI buttons that drives the AdMob Android plugin. It can
 * initialise with one of two IDs, create a phone or tablet banner at top-center or top-right, and
 * destroy, refresh, hide or show the banner. OnGUI runs on every GUI event, so each button's
 * action fires in the same pass that reports the click. Start also gives the cubo object the
 * nuevoMaterial material.
 */
using UnityEngine;
using Prime31;




public class CallAds : MonoBehaviourGUI
{

    public GameObject cubo;
    public Material nuevoMaterial;

    /// <summary>
    /// Passed to init by the "Init (ID Privitec)" button and used as the ad unit by the two
    /// top-right Privitec banner buttons.
    /// </summary>
    string ID_Privitec = "YOUR_ADMOB_PUBLISHER_ID";


    public bool iAds = true;

    void Start()
    {
        cubo.renderer.material = nuevoMaterial;
    }

    void OnGUI()
    {
        // The buttons from here to endColumn(true) are the init and banner-creation group; the
        // column helpers come from MonoBehaviourGUI.
        beginColumn();

        if (GUILayout.Button("Init (ID Privitec)"))
        {
            AdMobAndroid.init(ID_Privitec);
        }

        if (GUILayout.Button("Init (ID Demo)"))
        { 
            AdMobAndroid.init("YOUR_ADMOB_AD_UNIT_ID");
        }

        if (GUILayout.Button("Crear Banner 320x50 (celular) (ID demo)"))
        {
            AdMobAndroid.createBanner("YOUR_ADMOB_AD_UNIT_ID", AdMobAndroidAd.Banner, AdMobAdPlacement.TopCenter);
        }

        if (GUILayout.Button("Crear Banner 300x250 (Tablet) (ID demo)"))
        {
            AdMobAndroid.createBanner("YOUR_ADMOB_AD_UNIT_ID", AdMobAndroidAd.IABBanner, AdMobAdPlacement.TopCenter);
        }

        if (GUILayout.Button("Crear Banner 320x50 (celular) (ID Privitec)")) 
        {
            AdMobAndroid.createBanner(ID_Privitec, AdMobAndroidAd.Banner, AdMobAdPlacement.TopRight);
        }

        if (GUILayout.Button("Crear Banner 300x250 (Tablet) (ID Privitec)"))
        {
            AdMobAndroid.createBanner(ID_Privitec, AdMobAndroidAd.IABBanner, AdMobAdPlacement.TopRight);
        }


        // These two overloads take no ad unit ID, unlike the buttons above; their labels tie them
        // to a prior Init.
        if (GUILayout.Button("Crear Banner 320x50 (celular) (Init)"))
        {
            AdMobAndroid.createBanner(AdMobAndroidAd.Banner, AdMobAdPlacement.TopRight);
        }

        if (GUILayout.Button("Crear Banner 300x250 (Tablet) (Init)"))
        {
            AdMobAndroid.createBanner(AdMobAndroidAd.IABBanner, AdMobAdPlacement.TopRight);
        }

        endColumn(true);

        if (GUILayout.Button("Destruir Banner"))
        {
            AdMobAndroid.destroyBanner();
        }

        if (GUILayout.Button("Actualizar Banner"))
        {
            AdMobAndroid.refreshAd();
        }

        if (GUILayout.Button("Ocultar Banner"))
        {
            // true hides the current banner and false shows it again, matching the Ocultar and
            // Mostrar labels.
            AdMobAndroid.hideBanner(true);
        }

        if (GUILayout.Button("Mostrar Banner"))
        {
            AdMobAndroid.hideBanner(false);
        }

        endColumn();
    }  

}
