/*
 * Menu controller for picking 2, 3 or 4 players and starting a game. Each count has a pair of
 * objects (p2h/p2n, p3h/p3n, p4h/p4n); clicks switch which one of a pair is active, and Update
 * then forces a single h object on and stores its count in the static x. OnStartClick copies x
 * into the static howManyPlayers and loads "Ludo", while the computer button always uses 2 and
 * loads "LudoVScom". Pressing Escape twice quits.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class MainMenuScript : MonoBehaviour
{

    public GameObject p2h, p2n, p3h, p3n, p4h, p4n;
    public Button startBtn;
    /// <summary>
    /// Counts Escape presses and is only reset in Start, so any two presses in this scene quit,
    /// however far apart they are.
    /// </summary>
    int twotimes;
    /// <summary>
    /// Static, so the values outlast the scene load that reads them.
    /// </summary>
    public static int howManyPlayers, x, comhowManyPlayers;
    /// <summary>
    /// Starts with p2h active, so the two-player choice is the default; the other objects are
    /// settled by Update on the first frame.
    /// </summary>
    void Start()
    {    
        p2h.SetActive(true);    
        p3h.SetActive(false);
        p4h.SetActive(false);
      twotimes=0;
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            twotimes++;
            if(twotimes==2)
            {
                Application.Quit();
            }
        }

        // Blocks run in order, and each active block turns off the later h objects. If p2h and p3h
        // are both active, the first block sets x = 2 and hides p3h, so the first active one wins.
        if (p2h.activeSelf == true)
        {
            p2n.SetActive(false);
            p3h.SetActive(false);
            p3n.SetActive(true);
            p4h.SetActive(false);
            p4n.SetActive(true);
            x = 2;
        }
        if (p3h.activeSelf == true)
        {
            p3n.SetActive(false);
            p2h.SetActive(false);
            p2n.SetActive(true);
            p4h.SetActive(false);
            p4n.SetActive(true);
            x = 3;
        }
        if (p4h.activeSelf == true)
        {
            p4n.SetActive(false);
            p2h.SetActive(false);
            p2n.SetActive(true);
            p3h.SetActive(false);
            p3n.SetActive(true);
            x = 4;
        }
    }
    /// <summary>
    /// Only hides p2h, so if no h object is left active, Update changes nothing and x keeps its
    /// last value.
    /// </summary>
    public void Pl2ActiveClick()
    {
        p2n.SetActive(true);
        p2h.SetActive(false);
    }
    public void Pl2DisActiveClick()
    {
        if (p2n.activeSelf == true)
        {
            p2h.SetActive(true);
            p2n.SetActive(false);
        }
    }
    public void Pl3ActiveClick()
    {
        p3n.SetActive(true);
        p3h.SetActive(false);
    }
    public void Pl3DisActiveClick()
    {
        if (p3n.activeSelf == true)
        {
            p3h.SetActive(true);
            // p2h is turned off here because otherwise the p2h block in Update would run first and
            // override this choice.
            p2h.SetActive(false);
            p3n.SetActive(false);
        }
    }
    public void Pl4ActiveClick()
    {
        p4n.SetActive(true);
        p2h.SetActive(false);
        p3h.SetActive(false);
        p4h.SetActive(false);
    }
    /// <summary>
    /// Clears p2h and p3h for the same reason, so p4h survives Update's order.
    /// </summary>
    public void Pl4DisActiveClick()
    {
        if (p4n.activeSelf == true)
        {
            p2h.SetActive(false);
            p3h.SetActive(false);
            p4h.SetActive(true);
            p4n.SetActive(false);
        }
    }
    public void OnStartClick()
    {

        SoundManagerScript.buttonAudioSource.Play();
        howManyPlayers = x;
        SceneManager.LoadScene("Ludo");
    }
    /// <summary>
    /// Ignores x; computer mode always uses two players.
    /// </summary>
    public void comp_twoPlayers()
    {
        SoundManagerScript.buttonAudioSource.Play();
        howManyPlayers = 2;
        SceneManager.LoadScene("LudoVScom");
    }

    public void quit()
    {
        SoundManagerScript.buttonAudioSource.Play();
        Application.Quit();
    }
}
