/*
 * When this object is enabled, it requests a rewarded video and then builds a finishing-order
 * board from MainMenuScript.howManyPlayers and the placement flags on GameScript.instance. The
 * player count decides which rank rows are shown. Inside each shown row, one color pick object is
 * activated for the player who took that place. With 2 or 3 players, the last row is relabeled and
 * its crown is hidden. With 4 players, the loser flag fixes row 4, the first and second flags fill
 * rows 1 and 2, and row 3 goes to the one color left. Picks are only ever switched on here, so
 * they are expected to start inactive in the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameCompletedScreen : MonoBehaviour
{

    /// <summary>
    /// There is one pick per rank row and color, and the number in each name is the row it belongs
    /// to. Exactly one pick per shown row should end up active.
    /// </summary>
    public GameObject no1redPick,no2redPick, no3redPick, no4redPick, no1greenPick, no2greenPick, no3greenPick, no4greenPick, no1bluePick, no2bluePick, no3bluePick, no4bluePick, no1yellowPick, no2yellowPick, no3yellowPick, no4yellowPick;
    /// <summary>
    /// These are the row containers for ranks 1 to 4. Each case of the switch sets all four of them
    /// explicitly.
    /// </summary>
    public GameObject no1, no2, no3, no4;
    /// <summary>
    /// These are the labels of rows 2 to 4. Only the 2-player and 3-player cases write to them, and
    /// no4Text is not touched by this class.
    /// </summary>
    public Text no2Text, no3Text, no4Text;
    /// <summary>
    /// These are the crowns on rows 2 and 3. Each is hidden when its row is the last place for the
    /// current player count.
    /// </summary>
    public GameObject crown2, crown3;

    /// <summary>
    /// This runs on every activation and reads the GameScript flags at that moment. The game must
    /// therefore have set the placement flags before it enables this screen.
    /// </summary>
    private void OnEnable()
    {
        // The ad request comes before any board setup, and AdsManager.instance must already exist
        // or this method stops here.
        AdsManager.instance.ShowRewardedVideo();
        // Only 2, 3 and 4 have cases. Any other count leaves the rows as they were in the scene
        // and does nothing beyond the ad request.
        switch (MainMenuScript.howManyPlayers)
        {
            // Only red and green take part in a 2-player game. The winner goes in row 1 and the
            // other color in row 2. For example, with greenplayerFirst set, green is shown in row
            // 1 and red in row 2.
            case 2:
                {
                    Debug.Log("Hai");
                    no1.SetActive(true);
                    no2.SetActive(true);
                    no3.SetActive(false);
                    no4.SetActive(false);
                    // Row 2 is the last place in a 2-player game, so it gets the loser label and
                    // its crown is removed.
                    no2Text.text ="Looser";
                    crown2.SetActive(false);
                    // The two winner flags are tested independently. If neither is set, both rows
                    // stay empty, and if both are set, both colors appear in both rows.
                    if (GameScript.instance.redplayerFirst)
                    {
                        no1redPick.SetActive(true);
                        no2greenPick.SetActive(true);
                    }
                    if (GameScript.instance.greenplayerFirst)
                    {
                        no1greenPick.SetActive(true);
                        no2redPick.SetActive(true);
                    }
                    break;
                }//2 end
            // A 3-player game uses red, blue and yellow, with no green. The first-place flag picks
            // row 1. The second-place test then chooses between the remaining two colors, and the
            // else branch gives the other color row 2.
            case 3:
                {
                    no1.SetActive(true);
                    no2.SetActive(true);
                    no3.SetActive(true);
                    no4.SetActive(false);
                    // Row 3 is the last place with three players, so this row takes the loser
                    // label and loses its crown instead of row 2.
                    no3Text.text = "Looser";
                    crown3.SetActive(false);
                    if (GameScript.instance.redplayerFirst)
                    {
                        Debug.Log("Hai");
                        no1redPick.SetActive(true);
                        // Anything other than blue being second is read as yellow second. With red
                        // first and bluePlayerSecond false, the order becomes red, yellow, blue.
                        if (GameScript.instance.bluePlayerSecond)
                        {
                            no2bluePick.SetActive(true);
                            no3yellowPick.SetActive(true);
                        }
                        else
                        {
                            no2yellowPick.SetActive(true);
                            no3bluePick.SetActive(true);
                        }
                    }
                    if (GameScript.instance.blueplayerFirst)
                    {
                        no1bluePick.SetActive(true);
                        // For example, with blueplayerFirst set and redPlayerSecond false, the
                        // else branch gives the order blue, yellow, red.
                        if (GameScript.instance.redPlayerSecond)
                        {
                            no2redPick.SetActive(true);
                            no3yellowPick.SetActive(true);
                        }
                        else
                        {
                            no2yellowPick.SetActive(true);
                            no3redPick.SetActive(true);
                        }
                    }
                    if (GameScript.instance.yellowplayerFirst)
                    {
                        no1yellowPick.SetActive(true);
                        // For example, with yellow first and bluePlayerSecond false, red takes row
                        // 2 and blue takes row 3.
                        if (GameScript.instance.bluePlayerSecond)
                        {
                            no2bluePick.SetActive(true);
                            no3redPick.SetActive(true);
                        }
                        else
                        {
                            no2redPick.SetActive(true);
                            no3bluePick.SetActive(true);
                        }
                    }
                    break;
                } //3 end
            // Four players fill all four rows, and each pick follows from three flags. Row 4 comes
            // from the loser flag, row 1 from the first flag among the other three colors, and row
            // 2 from the second flag. Row 3 gets the remaining color. Unlike the 3-player case,
            // both second-place options are separate ifs with no else, so rows 2 and 3 stay empty
            // when neither matches.
            case 4:
                {
                    no1.SetActive(true);
                    no2.SetActive(true);
                    no3.SetActive(true);
                    no4.SetActive(true);
                    // For example, with redPlayerLooser, greenplayerFirst and bluePlayerSecond
                    // set, the board reads green, blue, yellow, red.
                    if (GameScript.instance.redPlayerLooser)
                    {

                        no4redPick.SetActive(true);
                        if (GameScript.instance.greenplayerFirst)
                        {
                            no1greenPick.SetActive(true);

                            if (GameScript.instance.yellowPlayerSecond)
                            {

                                no2yellowPick.SetActive(true);
                                no3bluePick.SetActive(true);
                            }
                            if (GameScript.instance.bluePlayerSecond)
                            {

                                no2bluePick.SetActive(true);
                                no3yellowPick.SetActive(true);
                            }
                        }
                        if (GameScript.instance.yellowplayerFirst)
                        {
                            no1yellowPick.SetActive(true);
                            if (GameScript.instance.greenPlayerSecond)
                            {

                                no2greenPick.SetActive(true);
                                no3bluePick.SetActive(true);
                            }
                            if (GameScript.instance.bluePlayerSecond)
                            {

                                no2bluePick.SetActive(true);
                                no3greenPick.SetActive(true);
                            }
                        }
                        if (GameScript.instance.blueplayerFirst)
                        {
                            no1bluePick.SetActive(true);
                            if (GameScript.instance.yellowPlayerSecond)
                            {

                                no2yellowPick.SetActive(true);
                                no3greenPick.SetActive(true);
                            }
                            if (GameScript.instance.greenPlayerSecond)
                            {

                                no2greenPick.SetActive(true);
                                no3yellowPick.SetActive(true);
                            }
                        }
                    }
                    // This block has the same layout as the red-loser block, with red now among
                    // the candidates for the top three. For example, with yellow first and blue
                    // second, red takes row 3.
                    if (GameScript.instance.greenPlayerLooser)
                    {
                        no4greenPick.SetActive(true);
                        if (GameScript.instance.redplayerFirst)
                        {
                            no1redPick.SetActive(true);

                            if (GameScript.instance.yellowPlayerSecond)
                            {

                                no2yellowPick.SetActive(true);
                                no3bluePick.SetActive(true);
                            }
                            if (GameScript.instance.bluePlayerSecond)
                            {

                                no2bluePick.SetActive(true);
                                no3yellowPick.SetActive(true);
                            }
                        }
                        if (GameScript.instance.yellowplayerFirst)
                        {
                            no1yellowPick.SetActive(true);
                            if (GameScript.instance.redPlayerSecond)
                            {

                                no2redPick.SetActive(true);
                                no3bluePick.SetActive(true);
                            }
                            if (GameScript.instance.bluePlayerSecond)
                            {

                                no2bluePick.SetActive(true);
                                no3redPick.SetActive(true);
                            }
                        }
                        if (GameScript.instance.blueplayerFirst)
                        {
                            no1bluePick.SetActive(true);
                            if (GameScript.instance.yellowPlayerSecond)
                            {

                                no2yellowPick.SetActive(true);
                                no3redPick.SetActive(true);
                            }
                            if (GameScript.instance.redPlayerSecond)
                            {

                                no2redPick.SetActive(true);
                                no3yellowPick.SetActive(true);
                            }
                        }
                    }
                    // Blue is last here, so red, yellow and green share rows 1 to 3. For example,
                    // with green first and red second, yellow fills row 3.
                    if (GameScript.instance.bluePlayerLooser)
                    {
                        no4bluePick.SetActive(true);
                        if (GameScript.instance.redplayerFirst)
                        {
                            no1redPick.SetActive(true);

                            if (GameScript.instance.yellowPlayerSecond)
                            {

                                no2yellowPick.SetActive(true);
                                no3greenPick.SetActive(true);
                            }
                            if (GameScript.instance.greenPlayerSecond)
                            {

                                no2greenPick.SetActive(true);
                                no3yellowPick.SetActive(true);
                            }
                        }
                        if (GameScript.instance.yellowplayerFirst)
                        {
                            no1yellowPick.SetActive(true);
                            if (GameScript.instance.redPlayerSecond)
                            {

                                no2redPick.SetActive(true);
                                no3greenPick.SetActive(true);
                            }
                            if (GameScript.instance.greenPlayerSecond)
                            {

                                no2greenPick.SetActive(true);
                                no3redPick.SetActive(true);
                            }
                        }
                        if (GameScript.instance.greenplayerFirst)
                        {
                            no1greenPick.SetActive(true);
                            if (GameScript.instance.yellowPlayerSecond)
                            {

                                no2yellowPick.SetActive(true);
                                no3redPick.SetActive(true);
                            }
                            if (GameScript.instance.redPlayerSecond)
                            {

                                no2redPick.SetActive(true);
                                no3yellowPick.SetActive(true);
                            }
                        }
                    }
                    // Yellow is last here. For example, with blueplayerFirst and greenPlayerSecond
                    // set, the board reads blue, green, red, yellow.
                    if (GameScript.instance.yellowPlayerLooser)
                    {
                        no4yellowPick.SetActive(true);
                        if (GameScript.instance.redplayerFirst)
                        {
                            no1redPick.SetActive(true);
                            if (GameScript.instance.bluePlayerSecond)
                            {
                                no2bluePick.SetActive(true);
                                no3greenPick.SetActive(true);
                            }
                            if (GameScript.instance.greenPlayerSecond)
                            {
                                no2greenPick.SetActive(true);
                                no3bluePick.SetActive(true);
                            }
                        }
                        if (GameScript.instance.blueplayerFirst)
                        {
                            no1bluePick.SetActive(true);
                            if (GameScript.instance.redPlayerSecond)
                            {
                                no2redPick.SetActive(true);
                                no3greenPick.SetActive(true);
                            }
                            if (GameScript.instance.greenPlayerSecond)
                            {
                                no2greenPick.SetActive(true);
                                no3redPick.SetActive(true);
                            }
                        }
                        if (GameScript.instance.greenplayerFirst)
                        {
                            no1greenPick.SetActive(true);
                            if (GameScript.instance.bluePlayerSecond)
                            {
                                no2bluePick.SetActive(true);
                                no3redPick.SetActive(true);
                            }
                            if (GameScript.instance.redPlayerSecond)
                            {
                                no2redPick.SetActive(true);
                                no3bluePick.SetActive(true);
                            }
                        }
                    }


                    // The 4-player case changes no label or crown, so row 4 keeps whatever text
                    // and crown state it has in the scene.
                    break;
                }
        }
 
    }
}
