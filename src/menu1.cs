/*
 * Menu buttons that load the scene named in sceneGame, quit the application, or show and hide
 * panelLol.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class menu1 : MonoBehaviour
{
    public string sceneGame;

    public void StartGame()
    {
        SceneManager.LoadScene(sceneGame);
    }
    public void Exit()
    {
        Application.Quit();
    }
    public void Sett()
    {
        panelLol.active = !panelLol.active;
    }

    public GameObject panelLol;
}
