using UnityEngine;
using UnityEngine.UI;

public class treeScript : MonoBehaviour
{

    public float health;
    public Scrollbar healthBar;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Health 100 fills the bar. For example, 40 gives a size of 0.4.
        healthBar.size = health / 100f;
    }
    public void Ouch(float healthMinus)
    {
        // There is no lower bound, so health can go below zero.
        health -= healthMinus;
    }
}
