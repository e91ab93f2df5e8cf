/*
 * Hides or shows the dice button image and the dice image together by toggling both Image
 * components.
 */
using UnityEngine;
using UnityEngine.UI;

public class DiceVisbileOff : MonoBehaviour
{
    public Image dicebtnImg, diceImg;
    void Start()
    {

    }

    public void btnsOff()
    {
        dicebtnImg.enabled = false;
        diceImg.enabled = false;
    }

    public void btnOn() {
        dicebtnImg.enabled = true;
        diceImg.enabled = true;
    }
}
