/*
 * Patrols this body left and right at moveSpeed. Start aims it left, Update builds movement from
 * direction, and FixedUpdate writes it to the Rigidbody2D. A Rob trigger reverses it and updates
 * the jeWalkLeft and jeWalkRight flags. A Player touch shows gumbek2 for three seconds, after
 * which "DvorisceCyvanix" loads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


public class PremikanjePsaB : MonoBehaviour
{
    Texture2D myTexture;
    public GameObject canvas;
    public Sprite sprite;

    public float moveSpeed;

    public int directionX;
    public int directionY;

    public Rigidbody2D rb;

    public Vector2 speed;
    public Vector2 direction;
    public Vector2 movement;

    public bool collided;

    public Animator anim;

    public GameObject gumbek2;


    // Start is called before the first frame update
    void Start()
    {
        gumbek2.SetActive(false);
        directionX = -1;
        directionY = 0;
        direction = new Vector2(directionX, directionY);
        ProcessInputs();
    }

    /// <summary>
    /// Swaps directionX between -1 and 1, leaving 0 unchanged and directionY untouched. Example: 1
    /// becomes -1, giving movement (-moveSpeed, 0).
    /// </summary>
    public void zamenjajSmer()
    {
        if (directionX == -1)
        {
            directionX = 1;
        }
        else if (directionX == 1)
        {
            directionX = -1;
        }
        direction = new Vector2(directionX, directionY);
        ProcessInputs();
    }
    // Update is called once per frame
    void Update()
    {

        movement = new Vector2(moveSpeed * direction.x, moveSpeed * direction.y);

    }

    private void FixedUpdate()
    {
        // Reassigned on every physics step, so collisions do not change the patrol speed for long.
        rb.velocity = movement;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Rob")
        {
            zamenjajSmer();
        }

        else if (collision.gameObject.tag == "Player")
        {
            // Each Player touch starts its own three-second coroutine, and the earliest to finish
            // triggers the load.
            gumbek2.SetActive(true);
            StartCoroutine(Seenkrat());

        }
    }


    IEnumerator Seenkrat()
    {
        yield return new WaitForSeconds(3);
        
        gumbek2.SetActive(false);
        SceneManager.LoadScene("DvorisceCyvanix");
    }


    /// <summary>
    /// Reads no input. It sets the jeWalk flags from directionX, with 0 turning both off.
    /// </summary>
    void ProcessInputs()
    {
        if (directionX == 0)
        {
            anim.SetBool("jeWalkRight", false);
            anim.SetBool("jeWalkLeft", false);
        }


        if (directionX == 1)
        {
            anim.SetBool("jeWalkLeft", false);
            anim.SetBool("jeWalkRight", true);
        }

        if (directionX == -1)
        {
            anim.SetBool("jeWalkRight", false);
            anim.SetBool("jeWalkLeft", true);
        }

    }



}
