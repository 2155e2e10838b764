/*
 * Drag-and-drop inventory of nine Image slots that stores items as sprites. DragItem lifts a
 * slot's sprite into a buffer image that follows the mouse, and ItemDetect records the slot under
 * the pointer. Releasing the left button drops the buffered sprite into that slot, or swaps the
 * two if the slot is filled. Holding Q over a slot showing food1 eats it.
 */
using UnityEngine;
using UnityEngine.UI;

public class inventory : MonoBehaviour
{
    public GameObject[] items = new GameObject[9];

    public Sprite food1;
    public Sprite sword;
    public Sprite shield;

    public GameObject inventoryPanel;
    public GameObject spriteBuffer;
    public GameObject currentItem;

    public GameObject whatEat;

    private void Start()
    {
        Cursor.visible = true;
        // Start fills the first slot with food1 and the second with sword, so items needs at least
        // two entries with Image components.
        items[0].GetComponent<Image>().sprite = food1;
        items[1].GetComponent<Image>().sprite = sword;
    }

    private void Update()
    {
        // The dragged sprite is drawn 25 pixels above the cursor.
        spriteBuffer.transform.position = Input.mousePosition + new Vector3(0f, 25f, 0f);

        if (Input.GetMouseButtonUp(0))
        {
            if (currentItem.GetComponent<Image>().sprite == null)
            {
                currentItem.GetComponent<Image>().sprite = spriteBuffer.GetComponent<Image>().sprite;
                spriteBuffer.GetComponent<Image>().sprite = null;
                spriteBuffer.active = false;
            }

            else
            {
                // In a swap the slot takes the dragged sprite and the buffer keeps the slot's old
                // sprite, now hidden.
                Sprite tempSprite = currentItem.GetComponent<Image>().sprite;
                currentItem.GetComponent<Image>().sprite = spriteBuffer.GetComponent<Image>().sprite;
                spriteBuffer.GetComponent<Image>().sprite = tempSprite;
                spriteBuffer.active = false;
            }

        }

        // GetKey is true on every frame Q is held, but clearing the slot stops a second bite. This
        // needs playermove2 on this same GameObject.
        if (Input.GetKey(KeyCode.Q) && currentItem.GetComponent<Image>().sprite == food1)
        {
            currentItem.GetComponent<Image>().sprite = null;
            GetComponent<playermove2>().pokorm(0.2f);
        }
    }

    public void DragItem(GameObject slot)
    {
        if(currentItem.GetComponent<Image>() != null)
        {
            spriteBuffer.GetComponent<Image>().sprite = slot.GetComponent<Image>().sprite;
            spriteBuffer.active = true;
            slot.GetComponent<Image>().sprite = null;
        }
 
    }

    public void AddItem(Sprite itemImage)
    {
        // Puts the sprite in the first slot with no sprite. If all nine are filled, nothing
        // changes.
        foreach (GameObject item in items)
        {
            if(item.GetComponent<Image>().sprite == null)
            {
                item.GetComponent<Image>().sprite = itemImage;
                break;
            }
            else
            {
                continue;
            }
        }
    }

    public void ItemDetect(GameObject thisItem)
    {
        // The slot chosen here is the one the next mouse release and Q press act on.
        currentItem = thisItem;
        Debug.Log(currentItem);
    }
}
