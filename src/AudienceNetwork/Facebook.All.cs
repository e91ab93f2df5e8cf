/*
 * Declares the shared types of an ad bridge: enums for banner placement and size, callback
 * delegates for four ad formats, a settings interface and an enum of native ad kinds. Each format
 * gets a public callback with no arguments, a public error callback taking a message string, and
 * internal counterparts of both that also take an int uniqueId first.
 */
namespace AudienceNetwork {
    /// <summary>
    /// Each member has an explicit integer value, starting at 0.
    /// </summary>
    public enum AdPosition {
        CUSTOM = 0,
        TOP = 1,
        BOTTOM = 2,
    };

    public enum AdSize {
        BANNER_HEIGHT_50 = 0,
        BANNER_HEIGHT_90 = 1,
        RECTANGLE_HEIGHT_250 = 2,
    };

    public delegate void FBAdViewBridgeCallback();
    public delegate void FBAdViewBridgeErrorCallback(string error);
    /// <summary>
    /// Same shape as the public delegates above, with an int uniqueId added before the other
    /// arguments.
    /// </summary>
    internal delegate void FBAdViewBridgeErrorExternalCallback(int uniqueId, string error);
    internal delegate void FBAdViewBridgeExternalCallback(int uniqueId);

    public delegate void FBInterstitialAdBridgeCallback();
    public delegate void FBInterstitialAdBridgeErrorCallback(string error);
    internal delegate void FBInterstitialAdBridgeErrorExternalCallback(
        int uniqueId,
        string error
    );
    internal delegate void FBInterstitialAdBridgeExternalCallback(int uniqueId);

    public delegate void FBNativeAdBridgeCallback();
    public delegate void FBNativeAdBridgeErrorCallback(string error);
    internal delegate void FBNativeAdBridgeErrorExternalCallback(int uniqueId, string error);
    internal delegate void FBNativeAdBridgeExternalCallback(int uniqueId);

    public delegate void FBRewardedVideoAdBridgeCallback();
    public delegate void FBRewardedVideoAdBridgeErrorCallback(string error);
    internal delegate void FBRewardedVideoAdBridgeErrorExternalCallback(
        int uniqueId,
        string error
    );
    internal delegate void FBRewardedVideoAdBridgeExternalCallback(
        int uniqueId
    );

    /// <summary>
    /// Three settings calls, each taking one value and returning nothing.
    /// </summary>
    internal interface IAdSettingsBridge {
        void addTestDevice(string deviceID);
        void setUrlPrefix(string urlPrefix);
        void setIsChildDirected(bool childDirected);
    }

    internal enum NativeAdType {
        NativeAd = 0,
        NativeBannerAd = 1,
    };
}
