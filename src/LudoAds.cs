using UnityEngine;



public class LudoAds : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Relies on an AdsManager whose Awake has already set instance.
        AdsManager.instance.ShowBanner();
    }

    // Update is called once per frame
    void Update()
    {

    }

}
