/*
 * Lets the player carry the copyo object, turned to match the player, from a Player-tagged touch
 * until Otpustit is called. Each Tree-tagged object entering the trigger is destroyed with the
 * crack sound and adds 1 to the player's Derevo count.
 */
using UnityEngine;

public class toporTest : MonoBehaviour
{
    public GameObject copyo;
    public bool isDerzyt;
    public GameObject Player;
    public GameObject Self;
    public AudioClip crack;
    public GameObject[] targetObjects = new GameObject[1];


    // Update is called once per frame
    void Update()
    {
        // The trigger takes copyo's position before this frame's move, so while copyo is carried
        // it trails by one frame.
        transform.position = copyo.transform.position;
        if (isDerzyt)
        {
            copyo.transform.position = Player.transform.position + Player.transform.forward;
            copyo.transform.rotation = Player.transform.rotation;
            copyo.GetComponent<Rigidbody>().isKinematic = true;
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
        if (other.gameObject.tag == "Tree")
        {
            GetComponent<AudioSource>().PlayOneShot(crack);
            Destroy(other.gameObject);
            Player.GetComponent<playermove2>().Derevo(1);

        }


    }
    public void Otpustit()
    {
        isDerzyt = false;
    }

}
