/*
 * Player controller for the coin run. After 4 seconds it starts the run animation, and it jumps
 * with an upward impulse of 10 on each Jump press while skripta.end_game is false. It collects
 * Obstacle-tagged triggers into score and switches between the jump and run animations as it
 * leaves and touches Ground.
 */
using System.Collections;
using System.Collections.Generic;
 using UnityEngine.UI;
using UnityEngine;

public class policist : MonoBehaviour
{
    public float playerSpeed;
    public int score;
    public Text tekst;
    public Animator anim;
    public SpawnObstacles skripta;
    public AudioSource SoundCekin;


    void Start()
    {
        tekst.text = score.ToString();
        StartCoroutine(waiter());
    }
    IEnumerator waiter()
    {
        yield return new WaitForSeconds(4f);
        anim.SetBool("isRunRight", true);
    }


    // Update is called once per frame
    void Update()
    {
        Jump();
    }
    void Jump()
    {
        if (Input.GetButtonDown("Jump") && skripta.end_game == false)
        {
            gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 10), ForceMode2D.Impulse);

        }


    }

    void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Ground" && skripta.end_game == false)
        {
            anim.SetBool("isRunRight", false);
            anim.SetBool("isJump", true);
        }
    }

    void OnTriggerEnter2D(Collider2D collision )
    {
        // Collection is not gated by end_game, and score is the value SpawnObstacles adds to
        // uniceni to decide when the game ends.
        if (collision.gameObject.tag == "Obstacle")
        {
            Destroy(collision.gameObject);
            score += 1;
            SoundCekin.Play();
            tekst.text = score.ToString();
        }

        if (collision.gameObject.tag == "Ground" && skripta.end_game == false)
        {
            anim.SetBool("isJump", false);
            anim.SetBool("isRunRight", true);
        }
    }

}
