using UnityEngine;

public class RedValue : MonoBehaviour
{
    /// <summary>
    /// Clears the GameVsComputer presence flag for the red token whose name ends the entering
    /// collider's name.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.name.EndsWith("Red Player I"))
        {
            GameVsComputer.instance.red1present = 0;
        }
        if (other.name.EndsWith("Red Player II"))
        {
            GameVsComputer.instance.red2present = 0;
        }
        if (other.name.EndsWith("Red Player III"))
        {
            GameVsComputer.instance.red3present = 0;
        }
        if (other.name.EndsWith("Red Player IV"))
        {
            GameVsComputer.instance.red4present = 0;
        }
    }
}
