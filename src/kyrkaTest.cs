/*
 * Lets the player carry the copyo object, turned to match the player. A Player-tagged touch starts
 * carrying it until Otpustit is called. Each Ruda-tagged object entering the trigger is destroyed,
 * adds 1 to the player's raydu and plays dobych.
 */
using UnityEngine;
using UnityEngine.UI;

public class kyrkaTest : MonoBehaviour
{
    public GameObject copyo;
    public bool isDerzyt;
    public GameObject Player;
    public GameObject Self;
    public Sprite RudaSprite;
    public AudioClip dobych;
    public GameObject[] targetObjects = new GameObject[1];


    // Update is called once per frame
    void Update()
    {
        // The trigger copies copyo's position from before this frame's move, so it trails by one
        // frame while copyo is carried.
        transform.position = copyo.transform.position;
        if (isDerzyt)
        {
            copyo.transform.position = Player.transform.position + Player.transform.forward;
            copyo.transform.rotation = Player.transform.rotation;
            // The kinematic setting keeps physics from pulling the carried object away from the
            // player.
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
        if (other.gameObject.tag == "Ruda")
        {
            Destroy(other.gameObject);
            Player.GetComponent<playermove2>().AddRuda(1);
            GetComponent<AudioSource>().PlayOneShot(dobych);

        }


    }
    public void Otpustit()
    {
        isDerzyt = false;
    }

}
