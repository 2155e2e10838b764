/*
 * Object that grows slowly up to scale 2 and can be eaten once every axis is above 1. When the
 * player touches it, it adds hunger, health and seeds, then destroys Self.
 */
using UnityEngine;
using UnityEngine.UI;

public class arbuzScript : MonoBehaviour
{
    public GameObject sun;
    public GameObject Self;
    public GameObject Player;


    // Start is called before the first frame update
    void Start()
    {
        // The lookup by name replaces any inspector assignment, so the objects must be named
        // exactly Player and sun.
        Player = GameObject.Find("Player");
        sun = GameObject.Find("sun");
    }

    // Update is called once per frame
    void Update()
    {
        if (transform.localScale.x < 2 && transform.localScale.y < 2 && transform.localScale.z < 2)
        {
            // The scale grows 0.005 per second on each axis, so going from 1 to 2 takes 200
            // seconds.
            transform.localScale += new Vector3(0.005f * Time.deltaTime, 0.005f * Time.deltaTime, 0.005f * Time.deltaTime);
        }

    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject == Player && transform.localScale.x > 1 && transform.localScale.y > 1 && transform.localScale.z > 1)
        {
            // One bite gives 10 hunger, 45 health and 2 seeds.
            Player.GetComponent<playermove2>().pokorm(10);
            Player.GetComponent<playermove2>().Vostov(45);
            Player.GetComponent<playermove2>().PlusSemena(2);
            Destroy(Self);
        }
    }
}
