using UnityEngine;

public class GameCanvasPopUpManager : MonoBehaviour
{
    public GameObject confirmScreen;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ExitMethod()
    {
        SoundManagerScript.buttonAudioSource.Play();
        // Freezes scaled time so play stops while the popup is open; whatever closes the popup has
        // to set it back above zero.
        Time.timeScale = 0;
        confirmScreen.SetActive(true);
    }
}
