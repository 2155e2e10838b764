using UnityEngine;

/// <summary>
/// Moves any Player-tagged collider that enters this trigger to one fixed spawn point. Start and
/// Update do nothing.
/// </summary>
public class SpawnPointTeleporter : MonoBehaviour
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
            other.gameObject.transform.position = new Vector3(-1.598404f, -12.27f, 16.95579f);
        }
    }

 }
