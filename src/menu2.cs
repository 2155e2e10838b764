using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Menu buttons that load sceneGame, or load sceneMenu for Exit instead of quitting.
/// </summary>
public class menu2 : MonoBehaviour
{
    public string sceneGame;
    public string sceneMenu;
    public GameObject panelLol;

    public void StartGame()
    {
        SceneManager.LoadScene(sceneGame);
    }
    public void Exit()
    {
        SceneManager.LoadScene(sceneMenu);
    }
}
