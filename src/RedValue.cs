using UnityEngine;

public class RedValue : MonoBehaviour
{
    /// <summary>
    /// Clears the GameVsComputer presence flag for the red token whose name appears in the entering
    /// collider's name.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.name.Contains("Red Player I"))
        {
            GameVsComputer.instance.red1present = 0;
        }
        if (other.name.Contains("Red Player II"))
        {
            GameVsComputer.instance.red2present = 0;
        }
        if (other.name.Contains("Red Player III"))
        {
            GameVsComputer.instance.red3present = 0;
        }
        if (other.name.Contains("Red Player IV"))
        {
            GameVsComputer.instance.red4present = 0;
        }
    }
}
