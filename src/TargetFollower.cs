using UnityEngine;
using UnityEngine.UI;

public class TargetFollower : MonoBehaviour
{
    private Vector3 startPosition = new Vector3(0f, 0f, 0f);
    public GameObject target;
    void Start()
    {
        // The spot the follower starts from; it walks freely from there, so nothing reads it.
        startPosition = transform.position;
    }

    private void Update()
    {
        GetComponent<UnityEngine.AI.NavMeshAgent>().destination = target.transform.position;
        // Speed is 5 beyond 6 units of the target and 2 within it.
        if (Vector3.Distance(transform.position, target.transform.position) > 6f)
        {
            GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 5;
        }

        else
        {
            GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 2;
        }
    }
}
