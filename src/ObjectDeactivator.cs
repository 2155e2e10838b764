/*
 * Hides the given object by deactivating it, and calling again changes nothing.
 */
using UnityEngine;

public class ObjectDeactivator : MonoBehaviour
{
    public void Deactivate(GameObject objectToHide)
    {
        objectToHide.active = false;
    }
}
