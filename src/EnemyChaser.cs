/*
 * Enemy that walks on a NavMesh toward target whenever it is within 20 units. Each hit from an
 * object tagged copyo1lvl costs it 5 health and pushes it back, and at zero health it drops an eat
 * prefab and destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyChaser : MonoBehaviour
{
    public GameObject target;
    public GameObject self;
    public Transform eat;
    public float health;
    public Scrollbar healthBar;

    private void Update()
    {
        // Beyond 20 units the destination is left as it was, so the agent keeps heading to the
        // last point it was given.
        if (Vector3.Distance(transform.position, target.transform.position) < 20)
        {
            GetComponent<UnityEngine.AI.NavMeshAgent>().destination = target.transform.position;
        }
        // Health 100 fills the bar, and health 40 shows 0.4.
        healthBar.size = health / 100f;
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "copyo1lvl")
        {
            health -= 5;
            GetComponent<Rigidbody>().AddForce(-transform.forward * 50);
            // Starting from 100, the twentieth hit brings health to 0.
            if (health <= 0)
            {
                Instantiate(eat, transform.position + new Vector3(0f, 2f, 0f), transform.rotation);
                Destroy(self);
            }

        }

        if (other.gameObject == target)
        {
            // Costs the target's playermove2 health 45.
            target.GetComponent<playermove2>().health -= 45;
            // After damaging the target, the enemy is dropped 5 units straight down.
            transform.position -= new Vector3(0f, 5f, 0f);
        }

    }
}
