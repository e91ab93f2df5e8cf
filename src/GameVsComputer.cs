/*
 * Awake publishes the last awakened instance statically, with one presence value per red token.
 */
using UnityEngine;

public class GameVsComputer : MonoBehaviour
{
    public static GameVsComputer instance;

    public int red1present, red2present, red3present, red4present;

    void Awake()
    {
        instance = this;
    }
}
