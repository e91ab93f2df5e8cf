// Host program: plays the Unity engine's part for the opening of the game, the splash scene and the
// main menu. Each argument is one click of the menu, followed by one Update frame.
using System;
using UnityEngine;

class Program
{
    static void Main(string[] args)
    {
        // The stub's AddComponent runs Awake and OnEnable at once on these active objects, but
        // nothing sends Start, so the host sends it below, ads and sound first.
        GameObject ads = new GameObject("Ads Manager");
        ads.AddComponent<AdsManager>();
        GameObject sound = new GameObject("Sound Manager");
        // The AudioSource goes on before SoundManagerScript, whose Awake looks it up on the same
        // object.
        sound.AddComponent<AudioSource>();
        sound.AddComponent<SoundManagerScript>();
        GameObject splash = new GameObject("Splash");
        splash.AddComponent<LoadtoMainMenu>();
        ads.SendMessage("Start");
        sound.SendMessage("Start");
        Debug.Log("Splash shown, waiting two seconds");
        // SendMessage runs Start synchronously, so the menu below is built only after the splash's
        // Start returns, which MenuTests expects to take about two seconds.
        splash.SendMessage("Start");

        GameObject menu = new GameObject("Main Menu");
        MainMenuScript script = menu.AddComponent<MainMenuScript>();
        // The six count objects are set before the first Update, which switches them on and off;
        // MenuTests reads their activeSelf after each Update.
        script.p2h = new GameObject("p2h");
        script.p2n = new GameObject("p2n");
        script.p3h = new GameObject("p3h");
        script.p3n = new GameObject("p3n");
        script.p4h = new GameObject("p4h");
        script.p4n = new GameObject("p4n");
        MenuManager manager = menu.AddComponent<MenuManager>();
        manager.localPlayerPanel = new GameObject("Local Player Panel");
        menu.AddComponent<MainMenuAds>();
        menu.SendMessage("Start");
        menu.SendMessage("Update");
        Debug.Log("Players: " + MainMenuScript.x);

        foreach (string arg in args)
        {
            switch (arg)
            {
                case "2":
                    Choose(script.p2n, script.Pl2DisActiveClick, script.Pl2ActiveClick);
                    break;
                case "3":
                    Choose(script.p3n, script.Pl3DisActiveClick, script.Pl3ActiveClick);
                    break;
                case "4":
                    Choose(script.p4n, script.Pl4DisActiveClick, script.Pl4ActiveClick);
                    break;
                case "start":
                    script.OnStartClick();
                    break;
                case "computer":
                    script.comp_twoPlayers();
                    break;
                case "quit":
                    script.quit();
                    break;
                case "escape":
                    // The key counts as pressed for one Update only, because the loop resets it to
                    // None after that frame; MenuTests expects a second Escape frame to quit.
                    Input.keyDown = KeyCode.Escape;
                    break;
                case "local":
                    manager.LocalPlayerPanelOpen();
                    break;
                case "close":
                    manager.LocalPlayerPanelClose();
                    break;
                case "more":
                    manager.MoreGames();
                    break;
                case "rate":
                    manager.RatethisGame();
                    break;
                case "share":
                    manager.shareText();
                    break;
                default:
                    Debug.Log("Unknown click: " + arg);
                    // An unknown argument skips the Update and the key reset.
                    continue;
            }
            menu.SendMessage("Update");
            Input.keyDown = KeyCode.None;
            Debug.Log("Players: " + MainMenuScript.x + ", local player panel shown: " + manager.localPlayerPanel.activeSelf);
        }
    }

    /// <summary>
    /// Picks the click by whether the count's n object is shown: from the start state x is 2 and
    /// p3n is shown, so "3" calls Pl3DisActiveClick, and after Update x is 3 with p3n hidden; a
    /// second "3" then calls Pl3ActiveClick, which MenuTests expects to leave x at 3.
    /// </summary>
    static void Choose(GameObject n, Action disActiveClick, Action activeClick)
    {
        if (n.activeSelf)
        {
            disActiveClick();
        }
        else
        {
            activeClick();
        }
    }
}
