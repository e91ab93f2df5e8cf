/*
 * Main menu helper that hides the local player panel at start and toggles it from buttons. It also
 * opens fixed links in the browser and shares subject and body as text through an Android send
 * intent.
 */
using UnityEngine;

public class MenuManager : MonoBehaviour
{
    public GameObject localPlayerPanel;
    /// <summary>
    /// Used as the subject and text extras of the share intent.
    /// </summary>
    string subject = "LUDO Great CLUB";
    string body = "Please check out New Ludo game :  http://links.example/ludo-game ";


    void Start()
    {
        localPlayerPanel.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void LocalPlayerPanelOpen()
    {
        localPlayerPanel.SetActive(true);
    }

    public void LocalPlayerPanelClose()
    {
        localPlayerPanel.SetActive(false);
    }
    public void MoreGames()
    {
        Application.OpenURL("http://links.example/more-games");
    }
    public void RatethisGame()
    {
        Application.OpenURL("http://links.example/ludo-game");
    }
    /// <summary>
    /// Builds an ACTION_SEND intent of type text/plain with the subject and text extras, then
    /// starts it from Unity's current activity. This goes through the Android Java bridge, so it
    /// needs an Android player.
    /// </summary>
    public void shareText()
    {
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        // setAction and putExtra return the intent itself, which is why each call is typed to
        // return an AndroidJavaObject.
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call("startActivity", intentObject);
    }
}
