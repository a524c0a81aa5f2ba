/*
 * Player-controlled movement. ProcessInputs reads the raw axes every frame and sets four walk
 * flags, and FixedUpdate turns the stored direction into velocity while CanMovePavle is true. Each
 * Pickup touched is destroyed and plays a sound, and the sixth one destroys the first object
 * tagged Stopper. Entering Hisa shows the "konc" button and loads "Znacke_Aljaa" two seconds
 * later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PavleNaokolA : MonoBehaviour
{
    Texture2D myTexture;
    public GameObject canvas;
    public Sprite sprite;

    public float moveSpeed;

    public Rigidbody2D rb;

    Vector2 moveDirection;
    int score = 0;
    public Animator anim;

    public GameObject gumbek1;
    public bool CanMovePavle;
    public GameObject gumbek2;

    public AudioSource PobranKljuc;


    // Start is called before the first frame update
    void Start()
    {
        // FindWithTag only finds active objects, so the "konc" object must be active at Start. It
        // stays hidden until the Hisa trigger is entered.
        gumbek1 = GameObject.FindWithTag("konc");
        gumbek1.SetActive(false);
        CanMovePavle = true;

    }

    // Update is called once per frame
    void Update()
    {
        ProcessInputs();


        // Once gumbek2 is shown, CanMovePavle stays false because only Start sets it true, and the
        // body stops.
        if (gumbek2.active == true)
        {
            CanMovePavle = false;
            rb.velocity = Vector2.zero;
        }
    }

    void ProcessInputs()
    {
        // For keyboard input GetAxisRaw returns exactly -1, 0 or 1, which is what the equality
        // checks below test.
        float moveX = Input.GetAxisRaw("Horizontal");
        float moveY = Input.GetAxisRaw("Vertical");
        moveDirection = new Vector2(moveX, moveY);


        // Example: holding right and up sets isWalkRight and isWalkUp. Releasing right clears both
        // horizontal flags and leaves isWalkUp on.
        if (moveX == 0)
        {
            anim.SetBool("isWalkRight", false);
            anim.SetBool("isWalkLeft", false);
        }

        if (moveY == 0)
        {
            anim.SetBool("isWalkUp", false);
            anim.SetBool("isWalkDown", false);
        }


        if (moveX == 1)
        {
            anim.SetBool("isWalkLeft", false);
            anim.SetBool("isWalkRight", true);
        }

        if (moveX == -1)
        {
            anim.SetBool("isWalkRight", false);
            anim.SetBool("isWalkLeft", true);
        }


        if (moveY == 1)
        {
            anim.SetBool("isWalkDown", false);
            anim.SetBool("isWalkUp", true);
        }

        if (moveY == -1)
        {
            anim.SetBool("isWalkUp", false);
            anim.SetBool("isWalkDown", true);
        }

    }


    void Move()
    {
            // The direction is not normalised, so diagonal input moves at about 1.41 times
            // moveSpeed.
            rb.velocity = new Vector2(moveDirection.x * moveSpeed, moveDirection.y * moveSpeed);
    }

     private void FixedUpdate()
    {
        if (CanMovePavle == true)
        {
            Move();
        }
    }


    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.tag == "Pickup")
        {
            Destroy(collision.gameObject);
            score++;
            PobranKljuc.Play();

            // Exactly six pickups are needed. Indexing [0] requires at least one Stopper to exist,
            // otherwise it throws.
            if (score == 6)
            {

                Destroy(GameObject.FindGameObjectsWithTag("Stopper")[0]);
            }

        }


        else if(collision.gameObject.tag == "Hisa")
        {
            gumbek1.gameObject.SetActive(true);
            // Waits two seconds and then loads the next scene.
            StartCoroutine(waiter());


        }
    }



    IEnumerator waiter()
    {
        yield return new WaitForSeconds(2);
        Scene27(); 
    }



    public void Scene27()
    {
        SceneManager.LoadScene("Znacke_Aljaa");

    }



}
