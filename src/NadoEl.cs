/*
 * Button handlers that ask the player's playermove2 to craft Kyrpych or Krysha.
 */
using UnityEngine;

public class NadoEl : MonoBehaviour
{
    public GameObject player;

    public void CraftKyrpych()
    {
        player.GetComponent<playermove2>().Craft("Kyrpych");
    }
    public void CraftKrysha()
    {
        player.GetComponent<playermove2>().Craft("Krysha");
    }
}
