/*
 * Tests the in-game scripts by building their objects by hand and sending Start, Update and
 * OnTriggerEnter as the engine would. Results assembles a results screen with every public field
 * filled by reflection and reads back which rank markers it switched on; Token builds a
 * two-waypoint path with a fixed frame time.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    /// <summary>
    /// Public instance fields declared on the screen itself; those typed Text get a Text component,
    /// every other one a GameObject, and names ending in Pick are the rank markers.
    /// </summary>
    static readonly FieldInfo[] ScreenFields = typeof(GameCompletedScreen).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);

    static GameCompletedScreen Results(int players, params string[] flags)
    {
        // Unity Ads is marked ready because the screen is expected to ask for the rewarded video.
        Engine.NewAds(true);
        MainMenuScript.howManyPlayers = players;
        GameScript game = Engine.Add<GameScript>("Game");
        foreach (string flag in flags)
        {
            // Each flag must be an exact GameScript field name; an unknown one makes GetField
            // return null and SetValue throw.
            typeof(GameScript).GetField(flag).SetValue(game, true);
        }
        GameObject screenObject = new GameObject("Game Completed Screen");
        // The screen stays inactive while its fields are filled, so AddComponent sends no Awake or
        // OnEnable yet; SetActive(true) at the end sends OnEnable once every field is set.
        screenObject.SetActive(false);
        GameCompletedScreen screen = screenObject.AddComponent<GameCompletedScreen>();
        foreach (FieldInfo field in ScreenFields)
        {
            GameObject part = new GameObject(field.Name);
            // Markers start hidden and everything else shown, so a marker active afterwards was
            // switched on by the screen.
            part.SetActive(!field.Name.EndsWith("Pick"));
            field.SetValue(screen, field.FieldType == typeof(Text) ? part.AddComponent<Text>() : part);
        }
        screenObject.SetActive(true);
        return screen;
    }

    /// <summary>
    /// Sorting the active marker names puts no1 before no2 and so on, giving for example
    /// "no1greenPick no2redPick" in rank order.
    /// </summary>
    static string Markers(GameCompletedScreen screen)
    {
        return string.Join(" ", ScreenFields
            .Where(field => field.Name.EndsWith("Pick") && ((GameObject)field.GetValue(screen)).activeSelf)
            .Select(field => field.Name).OrderBy(name => name));
    }

    [Fact]
    public void ResultsScreenAsksForTheVideoAndPlacesTwoPlayers()
    {
        GameCompletedScreen screen = null;
        string log = Engine.Log(() => screen = Results(2, "greenplayerFirst"));
        Assert.Contains("Unity Ads shown: rewardedVideo", log);
        Assert.Equal("no1greenPick no2redPick", Markers(screen));
        Assert.Equal("Looser", screen.no2Text.text);
        Assert.False(screen.crown2.activeSelf || screen.no3.activeSelf || screen.no4.activeSelf);
    }

    [Fact]
    public void ResultsScreenPlacesFourPlayersWithEachColourLast()
    {
        // Each case names the loser, the winner and the second; the fourth colour, yellow in the
        // first case, is expected third.
        Assert.Equal("no1greenPick no2bluePick no3yellowPick no4redPick", Markers(Results(4, "redPlayerLooser", "greenplayerFirst", "bluePlayerSecond")));
        Assert.Equal("no1redPick no2yellowPick no3bluePick no4greenPick", Markers(Results(4, "greenPlayerLooser", "redplayerFirst", "yellowPlayerSecond")));
        Assert.Equal("no1yellowPick no2greenPick no3redPick no4bluePick", Markers(Results(4, "bluePlayerLooser", "yellowplayerFirst", "greenPlayerSecond")));
        Assert.Equal("no1bluePick no2redPick no3greenPick no4yellowPick", Markers(Results(4, "yellowPlayerLooser", "blueplayerFirst", "redPlayerSecond")));
    }

    [Fact]
    public void ResultsScreenFindsThreePlayersSecondByElimination()
    {
        // Only the winner is set, yet yellow is expected second and blue third, labelled Looser.
        GameCompletedScreen screen = Results(3, "redplayerFirst");
        Assert.Equal("no1redPick no2yellowPick no3bluePick", Markers(screen));
        Assert.Equal("Looser", screen.no3Text.text);
        Assert.False(screen.crown3.activeSelf || screen.no4.activeSelf);
    }

    [Fact]
    public void ExitPopupFreezesTimeAndShowsTheConfirmScreen()
    {
        Engine.NewSound();
        GameCanvasPopUpManager popUp = Engine.Add<GameCanvasPopUpManager>("Game Canvas");
        popUp.confirmScreen = new GameObject("Confirm Screen");
        popUp.confirmScreen.SetActive(false);
        string log = Engine.Log(popUp.ExitMethod);
        Assert.Contains("AudioSource.Play", log);
        Assert.Equal(0, Time.timeScale);
        Assert.True(popUp.confirmScreen.activeSelf);
        // timeScale is static, so it is put back for later tests.
        Time.timeScale = 1;
    }

    [Fact]
    public void DiceImagesTurnOffAndOn()
    {
        DiceVisbileOff dice = Engine.Add<DiceVisbileOff>("Dice");
        dice.dicebtnImg = Engine.Add<Image>("Dice Button");
        dice.diceImg = Engine.Add<Image>("Dice Image");
        dice.btnsOff();
        Assert.False(dice.dicebtnImg.enabled || dice.diceImg.enabled);
        dice.btnOn();
        Assert.True(dice.dicebtnImg.enabled && dice.diceImg.enabled);
    }

    /// <summary>
    /// The token starts off the path at (5,5); deltaTime is set after Start, and the assertions
    /// below expect 0.5 units of travel per frame with it.
    /// </summary>
    static FollowThePath Token()
    {
        FollowThePath token = Engine.Add<FollowThePath>("Token");
        token.transform.position = new Vector3(5, 5, 0);
        token.waypoints = new[] { new GameObject("Start").transform, new GameObject("End").transform };
        token.waypoints[1].position = new Vector3(1, 0, 0);
        token.gameObject.SendMessage("Start");
        Time.deltaTime = 0.5f;
        return token;
    }

    [Fact]
    public void TokenSnapsToItsWaypointThenMovesAlongThePath()
    {
        FollowThePath token = Token();
        // The stub's == is approximate, so this holds for any position within about 1e-5 of the
        // origin.
        Assert.True(token.transform.position == new Vector3(0, 0, 0));
        token.gameObject.SendMessage("Update");
        Assert.Equal(0, token.waypointIndex);
        token.moveAllowed = true;
        // Two frames give x 0.5 with index 1, so one of them is spent on waypoint 0, where the
        // token already is; the third reaches (1,0,0) and index 2.
        token.gameObject.SendMessage("Update");
        token.gameObject.SendMessage("Update");
        Assert.Equal(0.5f, token.transform.position.x);
        Assert.Equal(1, token.waypointIndex);
        token.gameObject.SendMessage("Update");
        Assert.Equal(1f, token.transform.position.x);
        Assert.Equal(2, token.waypointIndex);
    }

    [Fact]
    public void TokenStaysPutAfterItsLastWaypoint()
    {
        FollowThePath token = Token();
        token.moveAllowed = true;
        for (int frame = 0; frame < 5; frame++)
        {
            token.gameObject.SendMessage("Update");
        }
        // The index stops at 2, the waypoint count, and further frames leave the token on the last
        // waypoint.
        Assert.Equal(2, token.waypointIndex);
        Assert.True(token.transform.position == new Vector3(1, 0, 0));
    }

    [Fact]
    public void RedTokenClearsOnlyItsOwnPresenceFlag()
    {
        GameVsComputer game = Engine.Add<GameVsComputer>("Game Vs Computer");
        RedValue red = Engine.Add<RedValue>("Red Home");
        foreach (string token in new[] { "Red Player II", "Red Player IV" })
        {
            // All four flags are reset to 1 each round so only the collider's own flag can drop to
            // 0; the Collider is the SendMessage value handed to OnTriggerEnter.
            game.red1present = game.red2present = game.red3present = game.red4present = 1;
            red.gameObject.SendMessage("OnTriggerEnter", Engine.Add<Collider>(token));
            int[] flags = { game.red1present, game.red2present, game.red3present, game.red4present };
            Assert.Equal(token == "Red Player II" ? new[] { 1, 0, 1, 1 } : new[] { 1, 1, 1, 0 }, flags);
        }
    }
}
