using UnityEngine;

public class VsComputerAds : MonoBehaviour
{
    private void Start()
    {
        // Same banner request as the other scenes; requires AdsManager.instance set.
        AdsManager.instance.ShowBanner();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
