/*
 * Loads a top smart banner and an interstitial ad as soon as the component starts. jetzt_anzeigen
 * shows the interstitial only once it has loaded. It then starts loading a fresh one for the next
 * call and resets the "Werbung" PlayerPrefs counter to 0; Menue_Script raises that counter on
 * every scene change.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using System;

public class BannerWrapper : MonoBehaviour
{

    public BannerView bannerView;

    public int Zeit = 1;

    public InterstitialAd interstitial;



    void Start()
    {
        Interstitial_Load_jetzt();
        #region Banner
        string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
        bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Top);
        AdRequest request1 = new AdRequest.Builder().Build();
        bannerView.LoadAd(request1);
        bannerView.Show();
        #endregion
    }

    #region Interstitial

    public void Interstitial_Load_jetzt()
    {
        String adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
        interstitial = new InterstitialAd(adUnitId);
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }


    public void jetzt_anzeigen()
    {
        // If the ad is still loading, nothing happens and "Werbung" keeps its value, so the next
        // scene change tries again.
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
            // Replaces the shown ad with a newly requested one so that a later call has an ad to
            // show.
            Interstitial_Load_jetzt();
            PlayerPrefs.SetInt("Werbung", 0);
        }
    }

    #endregion

}
