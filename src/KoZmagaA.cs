/*
 * Drives the maze runner once Zacni is called. Zacni sets the direction to right and raises
 * ali_zacni. After that, Update turns direction into movement and FixedUpdate writes it to the
 * Rigidbody2D. Triggers tagged PojtDol, PojtGor, PojtLevo and PojtDesno replace the direction. A
 * Stop trigger zeroes it and loads "PredDedijevoHiso_Cyvanix" two seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class KoZmagaA : MonoBehaviour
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

    /// <summary>
    /// Only Zacni sets this. Until then, Update and FixedUpdate leave the body alone.
    /// </summary>
    bool ali_zacni;


    // Start is called before the first frame update
    public void Start()
    {


    }
    public void Zacni()
    {
        directionX = 1;
        directionY = 0;
        direction = new Vector2(directionX, directionY);
        ali_zacni = true;


    }
    // Update is called once per frame
    public void Update()
    {
        if (ali_zacni == true)
        {
            // Example: moveSpeed 3 with direction (0, -1) gives a velocity of (0, -3). A new
            // direction reaches the body only after the next Update.
            movement = new Vector2(moveSpeed * direction.x, moveSpeed * direction.y);
        }

    }

    /// <summary>
    /// Each tag sets a fixed unit direction. A trigger whose tag matches none of them changes
    /// nothing.
    /// </summary>
    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "PojtDol")
        {
            directionX = 0;
            directionY = -1;
            direction = new Vector2(directionX, directionY);
        }


        if (collision.gameObject.tag == "PojtGor")
        {
            directionX = 0;
            directionY = 1;
            direction = new Vector2(directionX, directionY);
        }

        if (collision.gameObject.tag == "PojtLevo")
        {
            directionX = -1;
            directionY = 0;
            direction = new Vector2(directionX, directionY);
        }

        if (collision.gameObject.tag == "PojtDesno")
        {
            directionX = 1;
            directionY = 0;
            direction = new Vector2(directionX, directionY);
        }

        if (collision.gameObject.tag == "Stop")
        {
            directionX = 0;
            directionY = 0;
            direction = new Vector2(directionX, directionY);
            // movement becomes zero at the next Update, so the runner stands still while the
            // two-second wait runs.
            StartCoroutine(waiter());
        }


    }

public void FixedUpdate()
    {
        if (ali_zacni == true)
        {
            // The velocity is overwritten on every physics step while running, so collisions do
            // not change the speed for long.
            rb.velocity = movement;
        }

    }



    IEnumerator waiter()
    {
        yield return new WaitForSeconds(2);

        Scene25();


    }

    public void Scene25()
    {
        SceneManager.LoadScene("PredDedijevoHiso_Cyvanix");

    }



}
