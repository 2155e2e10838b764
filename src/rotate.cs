/*
 * Rotates by x, y and z degrees each frame, unscaled by frame time.
 */
using UnityEngine;

public class rotate : MonoBehaviour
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
