/*
 * Awake stores each new instance in the static field, so the last one awakened wins; the twelve
 * flags record first, second and loser per colour.
 */
using UnityEngine;

public class GameScript : MonoBehaviour
{
    public static GameScript instance;

    public bool redplayerFirst, greenplayerFirst, blueplayerFirst, yellowplayerFirst;
    public bool redPlayerSecond, greenPlayerSecond, bluePlayerSecond, yellowPlayerSecond;
    public bool redPlayerLooser, greenPlayerLooser, bluePlayerLooser, yellowPlayerLooser;

    void Awake()
    {
        instance = this;
    }
}
