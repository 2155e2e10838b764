/*
 * Lets the player carry the copyo object. A Player-tagged touch attaches it one unit in front of
 * the player until Otpustit is called. Any object listed in targetObjects that enters the trigger
 * is destroyed and the off clip is played.
 */
using UnityEngine;

public class copyoTest : MonoBehaviour
{
    public GameObject copyo;
    public bool isDerzyt;
    public GameObject Player;
    public GameObject Self;
    public AudioClip off;
    public GameObject[] targetObjects = new GameObject[1];


    // Update is called once per frame
    void Update()
    {
        // The trigger follows copyo each frame. It uses copyo's position from before this frame's
        // move, so it trails by one frame while copyo is carried.
        transform.position = copyo.transform.position;
        if (isDerzyt)
        {
            copyo.transform.position = Player.transform.position + Player.transform.forward;
            // While carried, copyo is kinematic so physics does not pull it away from the player,
            // and it is held at a fixed -90 X rotation.
            copyo.GetComponent<Rigidbody>().isKinematic = true;
            copyo.transform.rotation = Quaternion.Euler(-90, 0f, 0f);
        }

        else
        {
            copyo.GetComponent<Rigidbody>().isKinematic = false;
        }

    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            isDerzyt = true;
        }
        for (int i = 0; i < targetObjects.Length; i++)
        {
            if (other.gameObject == targetObjects[i])
            {
                GetComponent<AudioSource>().PlayOneShot(off);
                Destroy(other.gameObject);
            }
        }
        
    }
    public void Otpustit()
    {
        isDerzyt = false;
    }
}
