/*
 * Checks the ads manager only through the lines Debug.Log prints, captured by Engine.Log, and
 * through the static state of the stub SDKs. NewAds clears the singleton and sets the Unity Ads
 * flag so every test starts fresh, while StartedAds also sends the Start that the stub engine
 * never calls itself.
 */
using AudienceNetwork.Utility;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdsTests
{
    static AdsManager StartedAds()
    {
        AdsManager ads = Engine.NewAds(false);
        ads.gameObject.SendMessage("Start");
        return ads;
    }

    [Fact]
    public void AdsManagerStartsAndSurvivesSceneLoads()
    {
        AdsManager ads = null;
        string log = Engine.Log(() => ads = StartedAds());
        Assert.Same(ads, AdsManager.instance);
        Assert.Contains("DontDestroyOnLoad Ads Manager", log);
        Assert.True(Advertisement.isInitialized);
        Assert.Contains("Banner loaded.", log);
        Assert.Contains("Interstitial ad loaded.", log);
        Assert.True(ads.IsUnityVideoAvalaible && ads.IsUnityBannerAvaliable && ads.IsUnityRewardVideoAvaliable);

        // A second manager, as a scene reload would add, is expected to destroy itself, leave the
        // first as the instance and load no ads.
        string reloaded = Engine.Log(() => Engine.Add<AdsManager>("Ads Manager").gameObject.SendMessage("Start"));
        Assert.Same(ads, AdsManager.instance);
        Assert.Contains("Destroy Ads Manager", reloaded);
        Assert.DoesNotContain("loaded", reloaded);
    }

    [Fact]
    public void EachSceneShowsTheFacebookBannerAtTheBottom()
    {
        StartedAds();
        string log = Engine.Log(() =>
        {
            Engine.Add<MainMenuAds>("Main Menu Ads").gameObject.SendMessage("Start");
            Engine.Add<LudoAds>("Ludo Ads").gameObject.SendMessage("Start");
            Engine.Add<VsComputerAds>("Vs Computer Ads").gameObject.SendMessage("Start");
        });
        // Splitting on the expected line gives one more part than it has matches, so 3 means each
        // scene showed it once; y 571 is the bridge height 621 less the banner's 50.
        Assert.Equal(3, log.Split("Banner YOUR_FB_BANNER_PLACEMENT_ID shown at BOTTOM: x 0, y 571, 1104 x 50").Length - 1);
        Assert.DoesNotContain("Unity Ads shown", log);
    }

    [Fact]
    public void BannerBeforeStartTriesUnityThenReportsNone()
    {
        // Without Start, the call is expected to fall back to Unity's banner when Unity Ads is
        // ready and otherwise to report none.
        Assert.Contains("No Banner Available", Engine.Log(Engine.NewAds(false).ShowBanner));
        string log = Engine.Log(Engine.NewAds(true).ShowBanner);
        Assert.Contains("Unity Ads shown: bannerad", log);
        Assert.DoesNotContain("No Banner Available", log);
    }

    [Fact]
    public void InterstitialLoadsWhenMissingThenShowsOnceAndIsDisposed()
    {
        AdsManager ads = Engine.NewAds(false);
        // The first call finds no interstitial and loads one, which the stub does at once, yet
        // still reports none; only the next call shows it, and the stub's immediate close is
        // expected to end in disposal.
        string missing = Engine.Log(ads.ShowInterstitial);
        Assert.Contains("Interstitial ad loaded.", missing);
        Assert.Contains("No Interstitial Available", missing);
        string shown = Engine.Log(ads.ShowInterstitial);
        Assert.Contains("Interstitial YOUR_FB_INTERSTITIAL_PLACEMENT_ID shown", shown);
        Assert.Contains("Interstitial ad did close.", shown);
        Assert.Contains("Interstitial YOUR_FB_INTERSTITIAL_PLACEMENT_ID disposed", shown);
    }

    [Fact]
    public void InterstitialAfterAShowReloadsThenShowsAgain()
    {
        AdsManager ads = StartedAds();
        Assert.Contains("shown", Engine.Log(ads.ShowInterstitial));
        // After a show, the next call is expected to reload rather than show.
        string next = Engine.Log(ads.ShowInterstitial);
        Assert.DoesNotContain("shown", next);
        Assert.Contains("Interstitial ad loaded.", next);
        Assert.Contains("No Interstitial Available", next);
        Assert.Contains("shown", Engine.Log(ads.ShowInterstitial));
    }

    [Fact]
    public void VideosShowOnlyWhenReady()
    {
        AdsManager ads = Engine.NewAds(false);
        Assert.DoesNotContain("Unity Ads shown", Engine.Log(() => { ads.ShowRewardedVideo(); ads.ShowVideoAd(); }));
        // Setting the flag directly makes the stub's IsReady true without Initialize.
        Advertisement.isInitialized = true;
        Assert.Contains("Unity Ads shown: rewardedVideo", Engine.Log(ads.ShowRewardedVideo));
        Assert.Contains("Unity Ads shown: video", Engine.Log(ads.ShowVideoAd));
    }

    [Fact]
    public void AdLayoutMetricsComeFromTheAndroidBridge()
    {
        IAdUtilityBridge bridge = AdUtilityBridge.Instance;
        Assert.IsType<AdUtilityBridgeAndroid>(bridge);
        Assert.Equal(new[] { 2208.0, 1242, 1104, 621 }, new[] { bridge.deviceWidth(), bridge.deviceHeight(), bridge.width(), bridge.height() });
    }
}
