/*
 * Plays the booox clip through this object's AudioSource on every collision it receives.
 */
using UnityEngine;
using UnityEngine.UI;

public class boxScript : MonoBehaviour
{
    public AudioClip booox;

    private void OnCollisionEnter(Collision other)
    {
        if(other.gameObject != null)
        {
            GetComponent<AudioSource>().PlayOneShot(booox);
        }
    }
}
