using UnityEngine;
using UnityEngine.UI;

public class TargetFollower : MonoBehaviour
{
    private Vector3 lastPosition = new Vector3(0f, 0f, 0f);
    public GameObject target;
    void Start()
    {
        // lastPosition is captured here and kept up to date below as the agent walks.
        lastPosition = transform.position;
    }

    private void Update()
    {
        GetComponent<UnityEngine.AI.NavMeshAgent>().destination = target.transform.position;
        // Speed is 5 beyond 6 units of the target and 2 within it.
        if (Vector3.Distance(transform.position, target.transform.position) > 6f)
        {
            GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 5;
            lastPosition = transform.position;
        }

        else
        {
            GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 2;
            lastPosition = transform.position;
        }
    }
}
