using UnityEngine;

public class MainMenuAds : MonoBehaviour
{
    private void Start()
    {
        // Needs AdsManager.instance to be set before this Start runs.
        AdsManager.instance.ShowBanner();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
