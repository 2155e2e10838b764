/*
 * Flips the given panel between active and inactive on each call.
 */
using UnityEngine;

public class ComputerPowerToggle : MonoBehaviour
{
    public void ComputerOnOff(GameObject ComputerPanel)
    {
        ComputerPanel.active = !ComputerPanel.active;
    }
}
