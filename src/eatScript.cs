using UnityEngine;
using UnityEngine.UI;

public class eatScript : MonoBehaviour
{
    public GameObject Player;
    public GameObject Self;
    public float howMuchHealthPlus;
    public Sprite FoodSprite;


    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }


    private void OnTriggerEnter(Collider other)
    {
        // Only the assigned Player triggers this. It adds 25 hunger, 10 health and 5 seeds.
        if (other.gameObject == Player)
        {

            Player.GetComponent<playermove2>().pokorm(25);
            Player.GetComponent<playermove2>().Vostov(10);
            Player.GetComponent<playermove2>().PlusSemena(5);
            // Destroying Self keeps the food from being eaten twice.
            Destroy(Self);
        }
    }
}
