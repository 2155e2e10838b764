/*
 * Holds nine item names and nine slot images, with no behavior of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerInventory : MonoBehaviour
{

    public string[] items = new string[9];
    public Image[] slots = new Image[9];

}
