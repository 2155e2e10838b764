/*
 * Places 35 tree copies at start on a square around the origin, each turned -90 degrees about X.
 */
using UnityEngine;

public class LvlGeneration : MonoBehaviour
{
    public Transform tree;
    public Transform Enemy;

    void Start()
    {
        int i = 0;
        for (; i < 35; i++)
        {
            Vector3 vector = new Vector3(Random.Range(997f, 1.705f), 1, Random.Range(994f, 1.25f));
            Quaternion quaternion = Quaternion.Euler(0f, Random.Range(0, 360), 90);
            // The integer overload of Random.Range excludes its maximum, so x and z fall from -25
            // to 24.
            vector = new Vector3(Random.Range(-25, 25), 0.5f, Random.Range(-25, 25));
            quaternion = Quaternion.Euler(-90f, 0f, 0f);
            Instantiate(tree, vector, quaternion);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
