/*
 * Places 50 tree copies at start in a narrow strip at height -13, each with a random yaw and a
 * 90-degree roll.
 */
using UnityEngine;

public class LvlGeneration1 : MonoBehaviour
{
    public Transform tree;
    public Transform Enemy;

    void Start()
    {
        int i = 0;
        for (; i < 50; i++)
        {
            Vector3 vector = new Vector3(Random.Range(-47.633f, -24.32038f), -13, Random.Range(47.04182f, 48.46681f));
            Quaternion quaternion = Quaternion.Euler(0f, Random.Range(0, 360), 90);
            Instantiate(tree, vector, quaternion);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
