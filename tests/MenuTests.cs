/*
 * Tests the splash and the main menu by calling click handlers and then sending Update, since the
 * player count and the six count objects are expected to change on that frame. Menu sets the six
 * objects before Start and runs one Update, leaving x at 2. URL and share tests read the log lines
 * of the stub Application and Android classes; clicks that play a sound first need NewSound.
 */
using System.Diagnostics;
using UnityEngine;
using Xunit;

public class MenuTests
{
    static MainMenuScript Menu()
    {
        MainMenuScript menu = Engine.Add<MainMenuScript>("Main Menu");
        menu.p2h = new GameObject("p2h");
        menu.p2n = new GameObject("p2n");
        menu.p3h = new GameObject("p3h");
        menu.p3n = new GameObject("p3n");
        menu.p4h = new GameObject("p4h");
        menu.p4n = new GameObject("p4n");
        menu.gameObject.SendMessage("Start");
        menu.gameObject.SendMessage("Update");
        return menu;
    }

    [Fact]
    public void SplashLoadsMainMenuAfterTwoSeconds()
    {
        Stopwatch clock = Stopwatch.StartNew();
        string log = Engine.Log(() => Engine.Add<LoadtoMainMenu>("Splash").gameObject.SendMessage("Start"));
        // The splash's Start is expected to block about two seconds before loading the menu; 1.9
        // leaves slack for timer resolution.
        Assert.True(clock.Elapsed.TotalSeconds >= 1.9);
        Assert.Contains("LoadScene Main Menu", log);
    }

    [Fact]
    public void PlayerCountFollowsTheChoice()
    {
        MainMenuScript menu = Menu();
        Assert.Equal(2, MainMenuScript.x);
        menu.Pl3DisActiveClick();
        menu.gameObject.SendMessage("Update");
        Assert.Equal(3, MainMenuScript.x);
        // In order p2h, p2n, p3h, p3n, p4h, p4n: choosing 3 shows p3h and p2n and hides p2h and
        // p3n, with the 4 pair as it was.
        Assert.Equal(new[] { false, true, true, false, false, true },
            new[] { menu.p2h.activeSelf, menu.p2n.activeSelf, menu.p3h.activeSelf, menu.p3n.activeSelf, menu.p4h.activeSelf, menu.p4n.activeSelf });
        menu.Pl4DisActiveClick();
        menu.gameObject.SendMessage("Update");
        Assert.Equal(4, MainMenuScript.x);
        menu.Pl2DisActiveClick();
        menu.gameObject.SendMessage("Update");
        Assert.Equal(2, MainMenuScript.x);
        // Going back from 4 to 2 hides p4h again.
        Assert.False(menu.p4h.activeSelf);
    }

    [Fact]
    public void UpdateLetsTheLowestShownCountWinAndKeepsXWhenNoneIsShown()
    {
        MainMenuScript menu = Menu();
        // With p2h and p4h both shown, Update is expected to keep the lower count, 2, and hide
        // p4h.
        menu.p4h.SetActive(true);
        menu.gameObject.SendMessage("Update");
        Assert.Equal(2, MainMenuScript.x);
        Assert.False(menu.p4h.activeSelf);
        menu.Pl3DisActiveClick();
        menu.gameObject.SendMessage("Update");
        // Pl3ActiveClick after choosing 3 is expected to leave x at 3.
        menu.Pl3ActiveClick();
        menu.gameObject.SendMessage("Update");
        Assert.Equal(3, MainMenuScript.x);
    }

    [Fact]
    public void StartClickLoadsLudoWithTheChosenCount()
    {
        Engine.NewSound();
        MainMenuScript menu = Menu();
        menu.Pl4DisActiveClick();
        menu.gameObject.SendMessage("Update");
        string log = Engine.Log(menu.OnStartClick);
        // The start click is expected to copy x, here 4, into howManyPlayers before loading Ludo.
        Assert.Equal(4, MainMenuScript.howManyPlayers);
        Assert.Contains("AudioSource.Play", log);
        Assert.Contains("LoadScene Ludo", log);
    }

    [Fact]
    public void ComputerGameLoadsLudoVScomForTwo()
    {
        Engine.NewSound();
        // Preset to 4 so the assertion proves the computer game sets 2 itself.
        MainMenuScript.howManyPlayers = 4;
        string log = Engine.Log(Menu().comp_twoPlayers);
        Assert.Equal(2, MainMenuScript.howManyPlayers);
        Assert.Contains("AudioSource.Play", log);
        Assert.Contains("LoadScene LudoVScom", log);
    }

    [Fact]
    public void QuitButtonQuitsAndEscapeQuitsOnTheSecondPress()
    {
        Engine.NewSound();
        MainMenuScript menu = Menu();
        string button = Engine.Log(menu.quit);
        Assert.Contains("AudioSource.Play", button);
        Assert.Contains("Application.Quit", button);
        // keyDown stays Escape across both Updates, so the first press is expected not to quit and
        // the second to quit; it is cleared so no later test sees it.
        Input.keyDown = KeyCode.Escape;
        string first = Engine.Log(() => menu.gameObject.SendMessage("Update"));
        string second = Engine.Log(() => menu.gameObject.SendMessage("Update"));
        Input.keyDown = KeyCode.None;
        Assert.DoesNotContain("Application.Quit", first);
        Assert.Contains("Application.Quit", second);
    }

    [Fact]
    public void LocalPlayerPanelIsHiddenShownAndHidden()
    {
        MenuManager manager = Engine.Add<MenuManager>("Menu Manager");
        manager.localPlayerPanel = new GameObject("Local Player Panel");
        manager.gameObject.SendMessage("Start");
        Assert.False(manager.localPlayerPanel.activeSelf);
        manager.LocalPlayerPanelOpen();
        Assert.True(manager.localPlayerPanel.activeSelf);
        manager.LocalPlayerPanelClose();
        Assert.False(manager.localPlayerPanel.activeSelf);
    }

    [Fact]
    public void MoreGamesAndRateOpenTheirUrls()
    {
        MenuManager manager = Engine.Add<MenuManager>("Menu Manager");
        // Each button is expected to open its own address through the stub's logging OpenURL.
        Assert.Contains("Application.OpenURL http://links.example/more-games", Engine.Log(manager.MoreGames));
        Assert.Contains("Application.OpenURL http://links.example/ludo-game", Engine.Log(manager.RatethisGame));
    }

    [Fact]
    public void ShareStartsASendIntentFromTheCurrentActivity()
    {
        // The stub logs each Android call as class.method(arguments), and GetStatic of a string
        // gives back the field name, so the intent shows up as these lines.
        string log = Engine.Log(Engine.Add<MenuManager>("Menu Manager").shareText);
        Assert.Contains("android.content.Intent.setAction(ACTION_SEND)", log);
        Assert.Contains("android.content.Intent.setType(text/plain)", log);
        Assert.Contains("android.content.Intent.putExtra(EXTRA_SUBJECT, LUDO Great CLUB)", log);
        Assert.Contains("android.content.Intent.putExtra(EXTRA_TEXT, Please check out New Ludo game", log);
        Assert.Contains("UnityPlayer.currentActivity", log);
        // GetStatic of an object returns a new stub named after the field, so startActivity is
        // logged on currentActivity.
        Assert.Contains("currentActivity.startActivity(android.content.Intent)", log);
    }
}
