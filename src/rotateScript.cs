/*
 * Turns by x, y and z degrees every frame, so the speed depends on frame rate.
 */
using UnityEngine;

public class rotateScript : MonoBehaviour
{
    public float x;
    public float y;
    public float z;

    void Start()
    {

    }

    void Update()
    {
        this.transform.Rotate(x, y, z);
    }
}
