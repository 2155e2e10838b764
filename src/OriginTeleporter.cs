/*
 * Moves any Player-tagged collider that enters this trigger to (0, 2, 0). Start and Update do
 * nothing.
 */
using UnityEngine;

public class OriginTeleporter : MonoBehaviour
{
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            other.gameObject.transform.position = new Vector3(0f, 2f, 0f);
        }
    }

 }
