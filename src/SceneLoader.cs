/*
 * Logs the time, waits 6.3 seconds, logs again and then loads the scene named game.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SceneLoader : MonoBehaviour
{
    IEnumerator Start()
    {
        Debug.Log("Starting " + Time.time);
        // Start resumes only after WaitAndPrint has finished its wait.
        yield return StartCoroutine("WaitAndPrint");
        Debug.Log("Done  " + Time.time);
        SceneManager.LoadScene("game");
    }

    IEnumerator WaitAndPrint()
    {
        // suspend execution for 6.3 seconds
        yield return new WaitForSeconds(6.3f);
    }
}
