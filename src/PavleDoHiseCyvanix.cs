/*
 * Walks this character left at 2 units per second with isPavleWalkLeft set until x reaches -2.
 * Then it clears the flag.
 */
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

public class PavleDoHiseCyvanix : MonoBehaviour
{

    public Rigidbody2D rb2d;
    float moveX;
    float speed;
    public Animator anim;


    void Start()
    {
        speed = 2f;

    }

    // Update is called once per frame
    void Update()
    {
        if (transform.position.x > -2.0f)
        {
            anim.SetBool("isPavleWalkLeft", true);
            transform.Translate(Vector2.left * speed * Time.deltaTime);

        }
        else
        {
            anim.SetBool("isPavleWalkLeft", false);

        }
    }
}
