/*
 * Starts several ad networks when the object starts and preloads their interstitials; each public
 * method then shows one network's ad.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Heyzap;
using StartApp;

public class AdsScript : MonoBehaviour {
    // Use this for initialization
    void Start () {
        admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
        // Preloaded here so the first AdmobInter call has an interstitial ready.
        admob.Admob.Instance().loadInterstitial();

        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");

        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", 0);
        HZInterstitialAd.Fetch();
        StartAppWrapper.init();
        StartAppWrapper.loadAd();

    }

    // Update is called once per frame
    void Update () {
	
	}

    public void AdmobInter()
    {

        admob.Admob.Instance().showInterstitial();
        // Loads the next interstitial right after showing, since a shown one is used up; StartApp
        // and Applovin follow the same pattern.
        admob.Admob.Instance().loadInterstitial();

    }
    public void Unity()
    {
        Advertisement.Show();
    }

    public void Heyzap()
    {
       // Relies on the Fetch in Start; nothing fetches again after showing.
       HZInterstitialAd.Show();
    }

    public void StartApp()
    {
        StartAppWrapper.showAd();
        StartAppWrapper.loadAd();
    }

    public void Applovin()
    {
        AppLovin.ShowInterstitial();
        AppLovin.PreloadInterstitial();
    }
}
