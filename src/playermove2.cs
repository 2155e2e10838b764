/*
 * First-person player controller and resource store. While isActive is true, it moves and turns
 * from input, casts a ray from head to grab and lock blocks, and drains hunger. It also saves
 * health and hunger to PlayerPrefs to drive the bars and ends the game at zero. Other scripts call
 * its public methods to feed, heal and add resources, and buttons call Craft and the Spawn
 * methods, which spend counts and refresh the matching Text labels.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class playermove2 : MonoBehaviour
{
    public float speed;
    public GameObject self;
    public GameObject sun;
    public GameObject pauseMenu;
    public float rotatespeed;
    public float sensivity;
    private float headX;
    private float headY;
    public float health;
    public float hunger;
    public float silaBega = 100f;
    public AudioSource moveSound;
    public GameObject head;
    public Scrollbar healthBar;
    public Scrollbar eatBar;
    public GameObject gameOverScreen;
    public GameObject inventoryScreen;
    public Transform block;
    public Transform blockKrysha;
    public int kolvoBlockDereva;
    public Text kolvoBlockDerevaText;
    public int kolvoBlockKryshy;
    public Text kolvoBlockKryshyText;
    public Transform blockKyrpych;
    public int kolvoBlockKyrpych;
    public Text kolvoBlockKyrpychText;
    public Transform blockKamen;
    public int kolvoBlockKamen;
    public Text kolvoBlockKamenText;
    public GameObject Anim;
    public int raydu;
    public Text RyduText;
    public int kolvoSemen;
    public Text kolvoSemenText;
    public GameObject[] VS = new GameObject[1];
    public bool isActive;
    public bool isLocked;
    public Transform ArbuzNeVyrozshyi;
    private bool isTake;

    void Start()
    {
        // Uses the keys health and eat, the same ones Update writes every frame and reads back for
        // the bars.
        PlayerPrefs.SetFloat("health", health);
        PlayerPrefs.SetFloat("eat", hunger);
        kolvoBlockDerevaText.text = Convert.ToString(kolvoBlockDereva);
        kolvoBlockKryshyText.text = Convert.ToString(kolvoBlockKryshy);
        kolvoBlockKyrpychText.text = Convert.ToString(kolvoBlockKyrpych);
        kolvoBlockKamenText.text = Convert.ToString(kolvoBlockKamen);
    }

    void Awake()
    {
        int i = 0;
        for (; i > 90; i++)
        {
            transform.Translate(1, 0, 0);
        }
    }

    /// <summary>
    /// The check happens before adding, so hunger can pass 100: at 95, pokorm(25) gives 120.
    /// </summary>
    public void pokorm(float howMuchEatPlus)
    {
        if (hunger < 100f)
        {
            hunger += howMuchEatPlus;
        }
    }

    public void Derevo(int howMany)
    {
        kolvoBlockDereva += howMany;
        kolvoBlockDerevaText.text = Convert.ToString(kolvoBlockDereva);
    }

    public void AddRuda(int howMany)
    {
        raydu += howMany;
        RyduText.text = Convert.ToString(raydu);
    }

    /// <summary>
    /// Like pokorm, this can push health past 100: at 90, Vostov(45) gives 135.
    /// </summary>
    public void Vostov(int howMany)
    {
        if (health < 100f)
        {
            health += howMany;
        }
    }

    public void PlusSemena(int howMany)
    {
        kolvoSemen += howMany;
        kolvoSemenText.text = Convert.ToString(kolvoSemen);
    }

    /// <summary>
    /// Spends one seed to place ArbuzNeVyrozshyi one unit along x and three up from the player.
    /// With no seeds it does nothing.
    /// </summary>
    public void PosaditSemeno()
    {
        if (kolvoSemen > 0)
        {
            kolvoSemen--;
            Instantiate(ArbuzNeVyrozshyi, transform.position + new Vector3(1f, 3f, 0f), transform.rotation);
            kolvoSemenText.text = Convert.ToString(kolvoSemen);
        }

    }

    /// <summary>
    /// Krysha costs 1 raydu and Kyrpych costs 2. With too little raydu, or any other name, nothing
    /// changes. With raydu 3, crafting Kyrpych adds one Kyrpych and leaves raydu at 1.
    /// </summary>
    public void Craft(string what)
    {
        if (what == "Krysha" && raydu >= 1)
        {
            kolvoBlockKryshy++;
            raydu--;
            kolvoBlockKryshyText.text = Convert.ToString(kolvoBlockKryshy);
            RyduText.text = Convert.ToString(raydu);
        }

        else if (what == "Kyrpych" && raydu >= 2)
        {
            kolvoBlockKyrpych++;
            raydu -= 2;
            kolvoBlockKyrpychText.text = Convert.ToString(kolvoBlockKyrpych);
            RyduText.text = Convert.ToString(raydu);
        }
    }

    void Update()
    {
        // All per-frame work, including the hunger drain and the game-over check, runs only while
        // isActive is true.
        if (isActive)
        {
            PlayerPrefs.SetFloat("health", health);
            PlayerPrefs.SetFloat("eat", hunger);
            // Ray normalizes its direction, so the reach comes only from the distance passed to
            // Raycast.
            Ray r = new Ray(head.transform.position, head.transform.TransformDirection(Vector3.forward) * 2);
            Debug.DrawRay(head.transform.position, head.transform.TransformDirection(Vector3.forward) * 2, Color.yellow);
            RaycastHit hit;
            Physics.Raycast(r, out hit, 2);
            float v = Input.GetAxis("Vertical");
            float h = Input.GetAxis("Horizontal");
            // Strafing uses rotatespeed and forward motion uses speed, both scaled by frame time
            // and applied in local space.
            transform.Translate(h * rotatespeed * Time.deltaTime, 0, v * speed * Time.deltaTime);
            float mX = Input.GetAxis("Mouse X") * sensivity;
            float mY = Input.GetAxis("Mouse Y") * sensivity;
            headX += mX;
            headY += mY;
            // Mouse X turns the whole body. The head also pitches by the accumulated Mouse Y,
            // which is negated so moving the mouse up looks up.
            transform.rotation = Quaternion.Euler(0, headX, 0);
            head.transform.rotation = Quaternion.Euler(-headY, headX, 0);
            Debug.DrawRay(head.transform.position, head.transform.forward);
            // hit keeps the result of this 10-unit cast, replacing the 2-unit result above.
            Physics.Raycast(r, out hit, 10f);

            if (hit.collider && hit.collider.tag == "block")
            {
                if (Input.GetKey(KeyCode.E))
                {
                    // Holding E pulls the looked-at block to two units in front of the head.
                    hit.collider.gameObject.transform.position = head.transform.position + head.transform.forward * 2f;
                    hit.collider.gameObject.GetComponent<Rigidbody>().isKinematic = true;
                }

                else
                {
                    hit.collider.gameObject.GetComponent<Rigidbody>().isKinematic = false;
                }


                if (isTake)
                {
                    hit.collider.gameObject.transform.position = head.transform.position + head.transform.forward * 2f;
                    hit.collider.gameObject.GetComponent<Rigidbody>().isKinematic = true;
                }

                else
                {
                    hit.collider.gameObject.GetComponent<Rigidbody>().isKinematic = false;
                }

                // This assignment is the one that stands for the frame, so a block under the
                // crosshair stays kinematic only while isLocked is true.
                hit.collider.gameObject.GetComponent<Rigidbody>().isKinematic = isLocked;
                // F toggles isLocked. Both checks see the kinematic state just set from isLocked,
                // so only one of them fires per press.
                if (Input.GetKeyDown(KeyCode.F) && hit.collider.gameObject.GetComponent<Rigidbody>().isKinematic == true)
                {
                    isLocked = false;
                }
                if (Input.GetKeyDown(KeyCode.F) && hit.collider.gameObject.GetComponent<Rigidbody>().isKinematic == false)
                {
                    isLocked = true;
                }
            }

            // Hunger drains 0.5 per second, so a full 100 lasts 200 seconds without food.
            hunger -= 0.5f * Time.deltaTime;

            // The bars show the values saved at the top of this frame, before this frame's drain.
            healthBar.size = PlayerPrefs.GetFloat("health") / 100f;
            eatBar.size = PlayerPrefs.GetFloat("eat") / 100f;

            // At zero hunger or health, the game-over screen is shown and both the sun and this
            // player object are destroyed.
            if (hunger <= 0f || health <= 0f)
            {
                gameOverScreen.active = true;
                Destroy(sun);
                Destroy(self);
                Cursor.visible = true;
            }
            else
            {
                gameOverScreen.active = false;
                Cursor.visible = true;
            }

            // The move sound starts once when either axis is nonzero and stops when both are zero.
            if (Input.GetAxis("Horizontal") != 0 || Input.GetAxis("Vertical") != 0)
            {
                if (!moveSound.isPlaying)
                {
                    moveSound.Play();
                }
            }
            else
            {
                moveSound.Stop();
            }

            // E is also read here: pressing it toggles the inventory screen, as well as grabbing a
            // block while it is held.
            if (Input.GetKeyDown(KeyCode.E))
            {
                inventoryScreen.active = !inventoryScreen.active;
                Cursor.visible = true;
            }

            kolvoBlockDerevaText.text = Convert.ToString(kolvoBlockDereva);
            kolvoBlockKyrpychText.text = Convert.ToString(kolvoBlockKyrpych);
        }
    }
    /// <summary>
    /// Each Spawn method places one block from its count beside the player and lowers the count by
    /// one. At zero it does nothing.
    /// </summary>
    public void SpawnWoodBlock()
    {
        if (kolvoBlockDereva != 0)
        {
            Instantiate(block, transform.position + new Vector3(1f, 0f, 0f), transform.rotation);
            kolvoBlockDereva--;
            kolvoBlockDerevaText.text = Convert.ToString(kolvoBlockDereva);
        }
    }

    public void SpawnRoofBlock()
    {
        if (kolvoBlockKryshy != 0)
        {
            Instantiate(blockKrysha, transform.position + new Vector3(1f, 0f, 0f), transform.rotation);
            kolvoBlockKryshy--;
            kolvoBlockKryshyText.text = Convert.ToString(kolvoBlockKryshy);
        }
    }

    public void SpawnBrickBlock()
    {
        if (kolvoBlockKyrpych != 0)
        {
            // Kyrpych blocks appear three units higher than the other kinds.
            Instantiate(blockKyrpych, transform.position + new Vector3(1f, 3f, 0f), transform.rotation);
            kolvoBlockKyrpych--;
            kolvoBlockKyrpychText.text = Convert.ToString(kolvoBlockKyrpych);
        }
    }

    public void SpawnStoneBlock()
    {
        if (kolvoBlockKamen != 0)
        {
            Instantiate(blockKamen, transform.position + new Vector3(1f, 0f, 0f), transform.rotation);
            kolvoBlockKamen--;
            kolvoBlockKamenText.text = Convert.ToString(kolvoBlockKamen);
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        // An AI-tagged trigger costs 15 health and pushes the player back. This is separate from
        // EnemyChaser's own 45 damage.
        if (other.gameObject.tag == "AI")
        {
            health -= 15;
            // The push is 500 force units along the player's backward direction.
            GetComponent<Rigidbody>().AddForce(-transform.forward * 500);
        }
    }
}
