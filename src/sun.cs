/*
 * Day counter driven by rotation. It turns 5 degrees per second about Y, and each time its
 * rotation's x component goes negative it counts a day, resets its rotation and spawns ten Enemy
 * copies. After seven days it shows good and destroys the player and itself.
 */
using UnityEngine;

public class sun : MonoBehaviour
{
    public Transform Enemy;
    public int daysSurvived;
    public GameObject player;
    public GameObject self;
    public GameObject good;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

        transform.Rotate(0, 5 * Time.deltaTime, 0);
        if (transform.rotation.x < 0f)
        {
            int i = 0;
            daysSurvived++;
            transform.rotation = Quaternion.Euler(180f, transform.rotation.y, transform.rotation.z);
            for(; i < 10; i++)
            {
                Vector3 vector = new Vector3(Random.Range(997f, 1.705f), -13, Random.Range(994f, 1.25f));
                Quaternion quaternion = Quaternion.Euler(0f, Random.Range(0, 360), 90);
                // Integer Random.Range excludes the maximum, so enemies land with x and z from -25
                // to 24, at height 0.5.
                vector = new Vector3(Random.Range(-25, 25), 0.5f, Random.Range(-25, 25));
                quaternion = Quaternion.Euler(0f, 0f, 0f);
                Instantiate(Enemy, vector, quaternion);
            }
        }

        if (daysSurvived >= 7)
        {
            good.active = true;
            Destroy(player);
            Destroy(self);
        }
    }
    private void OnGUI()
    {
        // Draws the day count on each GUI event in a fixed box at the top-left of the screen.
        GUI.Box(new Rect(10, 10, 200, 50), "Days completed: " + daysSurvived.ToString());
    }
}
