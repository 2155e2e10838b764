/*
 * Main-menu buttons: start the game scene, quit, show or hide the settings panel, and open a web
 * page in the browser.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class menu : MonoBehaviour
{
    public void StartGame()
    {
        SceneManager.LoadScene("game"); 
    }
    public void Exit()
    {
        // Application.Quit has no effect when running inside the Unity editor.
        Application.Quit();
    }

    public GameObject settings;
    public void SettingsView()
    {
        settings.active = !settings.active;
    }

    public void OpenChannel()
    {
        Application.OpenURL("https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID");
    }
}
