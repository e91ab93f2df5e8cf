/*
 * Keeps one ad controller alive across scenes: it loads Facebook Audience Network banner and
 * interstitial ads at startup and shows Unity Ads placements on request. Scene scripts reach it
 * through AdsManager.instance. Load callbacks set private loaded flags, and the Show methods read
 * them. Asking to show an ad that has not loaded starts a new load instead. ShowBanner tries
 * Facebook first and falls back to the Unity banner, while ShowInterstitial uses Facebook only.
 */
using AudienceNetwork;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class AdsManager : MonoBehaviour
{
    
    /// <summary>
    /// Null until the first AdsManager runs Awake.
    /// </summary>
    public static AdsManager instance = null;

    string gameId = "YOUR_UNITY_GAME_ID";
    string fbBannerId = "YOUR_FB_BANNER_PLACEMENT_ID";
    string fbIntersId = "YOUR_FB_INTERSTITIAL_PLACEMENT_ID";

    string unityVideoAd = "video";
    string unityRewardvideoAd = "rewardedVideo";
    string unityBannerAd = "bannerad";

    [HideInInspector]
    public bool IsUnityRewardVideoAvaliable = false;
    [HideInInspector]
    public bool IsUnityBannerAvaliable = false;
    [HideInInspector]
    public bool IsUnityVideoAvalaible = false;

    private AdView adView;
    private AdPosition currentAdViewPosition;
    private InterstitialAd interstitialAd;
    [HideInInspector]
    public bool IsFacebookBannerAvaliable = false;
    [HideInInspector]
    public bool IsFacebookInterstitialAvaliable = false;

    bool isInterstitialLoaded = false;
    bool isBannerLoaded = false;
    bool didClose = false;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            // A later copy, such as one in a reloaded scene, destroys its whole GameObject and
            // returns before DontDestroyOnLoad, so the first instance stays in place.
            Destroy(this.gameObject);
            return;
        }
        DontDestroyOnLoad(this.gameObject);
    }

    #region Mono Behaviour Methods
    private void Start()
    {

        // Initialization must come before IsReady. The availability flags are read once here and
        // refreshed only by the matching Show calls, so right after startup they may still be
        // false.
        Advertisement.Initialize(gameId);

        fbLoadBanner();
        LoadInterstitial();

        IsUnityVideoAvalaible = Advertisement.IsReady(unityVideoAd);
        IsUnityBannerAvaliable = Advertisement.IsReady(unityBannerAd);
        IsUnityRewardVideoAvaliable = Advertisement.IsReady(unityRewardvideoAd);
    }

    #endregion

    #region Unity Ads

    public void ShowRewardedVideo()
    {
        IsUnityRewardVideoAvaliable = Advertisement.IsReady(unityRewardvideoAd);
        if (Advertisement.IsReady(unityRewardvideoAd))
        {
            Advertisement.Show(unityRewardvideoAd);
        }
    }

    /// <summary>
    /// Returns whether the Unity banner was shown, which lets ShowBanner report when neither
    /// network had one.
    /// </summary>
    public bool UnityShowBannerAd()
    {
        IsUnityBannerAvaliable = Advertisement.IsReady(unityBannerAd);
        if (Advertisement.IsReady(unityBannerAd))
        {
            Advertisement.Show(unityBannerAd);
            return true;
        }
        return false;
    }

    public void ShowVideoAd()
    {
        IsUnityVideoAvalaible = Advertisement.IsReady(unityVideoAd);
        
        if (Advertisement.IsReady(unityVideoAd))
        {
            Advertisement.Show(unityVideoAd);
        }
    }

    #endregion

    #region FaceBook Ads

    public void fbLoadBanner()
    {
        // Any previous banner view is disposed before a new one replaces it, so each call swaps
        // the view rather than adding another.
        if (this.adView)
        {
            this.adView.Dispose();
        }
        this.adView = new AdView(fbBannerId, AdSize.BANNER_HEIGHT_50);
        this.adView.Register(this.gameObject);
        // Set delegates to get notified on results.
        
        this.adView.AdViewDidLoad = (delegate ()
        {
            Debug.Log("Banner loaded.");

            // Only this callback sets the flag, which ShowFbBanner reads. A failed load leaves it
            // unchanged.
            this.isBannerLoaded = true;
        });

        this.adView.AdViewDidFailWithError = (delegate (string error)
        {
            Debug.Log("Banner failed to load with error: " + error);
        });

        this.adView.AdViewWillLogImpression = (delegate ()
        {
            Debug.Log("Banner logged impression.");
        });

        this.adView.AdViewDidClick = (delegate ()
        {
            Debug.Log("Banner clicked.");
        });
        this.adView.LoadAd();
    }

    /// <summary>
    /// Returns false only when no AdView exists yet, after starting a load. When a view exists it
    /// returns true even if it only started a reload, so ShowBanner falls back to Unity only in the
    /// first case.
    /// </summary>
    public bool ShowFbBanner()
    {
        if (adView == null)
        {
            /// By This loads banner when not in catache
            fbLoadBanner();
            return false;
        }
        else
        {
            if (isBannerLoaded)
            {
                Debug.Log("FB Banner called!");
                adView.Show(AdPosition.BOTTOM);
            }
            else
            {
                Debug.Log("FB Banner called failed and loaded");
                fbLoadBanner();
            }
        }
        return true;
    }

    public void LoadInterstitial()
    {
        if (this.interstitialAd)
        {
            this.interstitialAd.Dispose();
        }
        this.interstitialAd = new InterstitialAd(fbIntersId);
        this.interstitialAd.Register(this.gameObject);
        this.interstitialAd.InterstitialAdDidLoad = (delegate ()
        {
            Debug.Log("Interstitial ad loaded.");
            // Cleared again after each show in ShowFaceBookIntersetialAd, so one load allows one
            // show.
            this.isInterstitialLoaded = true;
        });
        this.interstitialAd.InterstitialAdDidFailWithError = (delegate (string error)
        {
            Debug.Log("Interstitial ad failed to load with error: " + error);
        });
        this.interstitialAd.InterstitialAdWillLogImpression = (delegate ()
        {
            Debug.Log("Interstitial ad logged impression.");
        });
        this.interstitialAd.InterstitialAdDidClick = (delegate ()
        {
            Debug.Log("Interstitial ad clicked.");
        });
        // On close the ad is disposed. Because the loaded flag was cleared when it was shown, the
        // next show request starts a new load instead of showing.
        this.interstitialAd.interstitialAdDidClose = (delegate ()
        {
            Debug.Log("Interstitial ad did close.");
            if (this.interstitialAd != null)
            {
                this.interstitialAd.Dispose();
            }
        });
        this.interstitialAd.LoadAd();
        
    }

    /// <summary>
    /// Returns true only when a loaded interstitial was shown; otherwise it starts a load and
    /// returns false, so a later request can succeed.
    /// </summary>
    public bool ShowFaceBookIntersetialAd()
    {

        if (interstitialAd == null)
        {
            LoadInterstitial();
            return false;
        }
        else
        {
            if (isInterstitialLoaded)
            {
                Debug.Log("FB Interstitial called!");
                this.interstitialAd.Show();
                this.isInterstitialLoaded = false;
            }
            else
            {
                LoadInterstitial();
                Debug.Log("FB Interstitial called failed and loading!");
                return false;
            }
        }
        return true;
    }

    #endregion

    /// <summary>
    /// Example: with no Facebook AdView, ShowFbBanner starts a load and returns false, so the Unity
    /// banner is tried; if that is not ready either, the miss is logged.
    /// </summary>
    public void ShowBanner()
    {
        if (!ShowFbBanner())
            if (!UnityShowBannerAd()) { Debug.Log("No Banner Available"); }
    }

    public void ShowInterstitial()
    {
        if (!ShowFaceBookIntersetialAd())
            Debug.Log("No Interstitial Available");
    }
}
