//This scripted used for Splash Scene Script , to goto main menu scene.
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class LoadtoMainMenu : MonoBehaviour
{


    void Start()
    {
        StartCoroutine(LoadMainMenuAfterDelay());
    }

    void Update()
    {

    }
    IEnumerator LoadMainMenuAfterDelay()
    {
        // Loads "Main Menu" two seconds after Start.
        yield return new WaitForSeconds(2.0f);
        SceneManager.LoadScene("Main Menu");
    }
}
