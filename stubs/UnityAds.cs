// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): a placement is ready once Initialize
// has been called, and Show logs the placement shown.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool isInitialized;

        public static void Initialize(string gameId)
        {
            isInitialized = true;
            Debug.Log("Unity Ads initialised for " + gameId);
        }

        public static bool IsReady(string placementId)
        {
            return isInitialized;
        }

        public static void Show(string placementId)
        {
            Debug.Log("Unity Ads shown: " + placementId);
        }
    }
}
