/*
 * Walks this character right at 3 units per second with isWalkRight set while its x is below -2.
 * Once it gets there, it clears the flag and stops moving.
 */
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

public class DediPremikanjeCyvanix : MonoBehaviour
{

    public Rigidbody2D rb2d;
    float moveX;
    float speed;
    public Animator anim;



    void Start()
    {
        speed = 3f;
    }

    // Update is called once per frame
    void Update()

    {
        if (transform.position.x < -2.0f)
        {
            anim.SetBool("isWalkRight", true);
            transform.Translate(Vector2.right * speed * Time.deltaTime);

        }
        else
        {
            anim.SetBool("isWalkRight", false);

        }
    }
}
