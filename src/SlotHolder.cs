/*
 * Stores six slot objects and six strings, slot1Xran through slot6Xran, as public fields. It acts
 * on nothing itself, since Start and Update are empty.
 */
using UnityEngine;

public class SlotHolder : MonoBehaviour
{
    public GameObject slot1;
    public GameObject slot2;
    public GameObject slot3;
    public GameObject slot4;
    public GameObject slot5;
    public GameObject slot6;
    public string slot1Xran;
    public string slot2Xran;
    public string slot3Xran;
    public string slot4Xran;
    public string slot5Xran;
    public string slot6Xran;

    void Start()
    {
    }

    void Update()
    {
    }
}
