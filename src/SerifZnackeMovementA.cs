/*
 * Moves the character by the ChatingZnackeA index on konec. While the dialogue runs (index below
 * 5) he walks left until x is at most 2.2, and after it (index 5) he walks right until x reaches
 * 11.5. The matching walk flag is on only while he moves.
 */
using UnityEngine;

public class SerifZnackeMovementA : MonoBehaviour
{
    public Rigidbody2D rb2d;
    private float moveX;
    private float speed;
    public Animator anim;
    public ChatingZnackeA konec;
    // Start is called before the first frame update
    void Start()
    {
        speed = 3;
    }

    // Update is called once per frame
    void Update()
    {
        if (konec.index < 5)
        {
            if (transform.position.x > 2.2f)
            {
                anim.SetBool("isSerifWalkLeft", true);
                transform.Translate(Vector2.left * speed * Time.deltaTime);
            }
            else
            {
                anim.SetBool("isSerifWalkLeft", false);
            }
        }

        // Any index above 5 matches neither branch, leaving him where he is.
        if (konec.index == 5)
        {
            if (transform.position.x < 11.5f)
            {
                anim.SetBool("isSerifWalkRight", true);
                transform.Translate(Vector2.right * speed * Time.deltaTime);
            }
            else
            {
                anim.SetBool("isSerifWalkRight", false);
            }
        }
    }
}
