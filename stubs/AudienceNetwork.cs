// Stand-in for the rest of Facebook's Audience Network SDK: an ad loads at once through its load
// delegate; Show logs the ad and fires its impression delegate, and an interstitial's Show ends with
// its close delegate, as when the person closes it.
using System;
using UnityEngine;
using AudienceNetwork.Utility;

namespace AudienceNetwork
{
    public class AdView : IDisposable
    {
        string placementId;
        AdSize size;
        public FBAdViewBridgeCallback AdViewDidLoad;
        public FBAdViewBridgeErrorCallback AdViewDidFailWithError;
        public FBAdViewBridgeCallback AdViewWillLogImpression;
        public FBAdViewBridgeCallback AdViewDidClick;

        public AdView(string placementId, AdSize size)
        {
            this.placementId = placementId;
            this.size = size;
        }

        public void Register(GameObject gameObject)
        {
        }

        /// <summary>
        /// Calls the load delegate synchronously, with no request and never the error delegate; the
        /// SDK loads over the network and reports through either delegate later.
        /// </summary>
        public void LoadAd()
        {
            AdViewDidLoad?.Invoke();
        }

        public void Show(AdPosition position)
        {
            IAdUtilityBridge screen = AdUtilityBridge.Instance;
            double height = new[] { 50, 90, 250 }[(int)size];
            double y = position == AdPosition.BOTTOM ? screen.height() - height : 0;
            Debug.Log("Banner " + placementId + " shown at " + position + ": x 0, y " + y + ", " + screen.width() + " x " + height);
            AdViewWillLogImpression?.Invoke();
        }

        public void Dispose()
        {
            Debug.Log("Banner " + placementId + " disposed");
        }

        public static implicit operator bool(AdView adView)
        {
            return !(adView is null);
        }
    }

    public class InterstitialAd : IDisposable
    {
        string placementId;
        public FBInterstitialAdBridgeCallback InterstitialAdDidLoad;
        public FBInterstitialAdBridgeErrorCallback InterstitialAdDidFailWithError;
        public FBInterstitialAdBridgeCallback InterstitialAdWillLogImpression;
        public FBInterstitialAdBridgeCallback InterstitialAdDidClick;
        public FBInterstitialAdBridgeCallback interstitialAdDidClose;

        public InterstitialAd(string placementId)
        {
            this.placementId = placementId;
        }

        public void Register(GameObject gameObject)
        {
        }

        public void LoadAd()
        {
            InterstitialAdDidLoad?.Invoke();
        }

        public void Show()
        {
            Debug.Log("Interstitial " + placementId + " shown");
            InterstitialAdWillLogImpression?.Invoke();
            interstitialAdDidClose?.Invoke();
        }

        /// <summary>
        /// Only logs, where the SDK releases the native ad.
        /// </summary>
        public void Dispose()
        {
            Debug.Log("Interstitial " + placementId + " disposed");
        }

        public static implicit operator bool(InterstitialAd interstitialAd)
        {
            return !(interstitialAd is null);
        }
    }
}

namespace AudienceNetwork.Utility
{
    internal interface IAdUtilityBridge
    {
        double deviceWidth();
        double deviceHeight();
        double width();
        double height();
    }

    internal class AdUtilityBridgeAndroid : AdUtilityBridge
    {
    }
}
