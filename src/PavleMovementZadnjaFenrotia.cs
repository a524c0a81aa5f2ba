/*
 * Walks the character left with its walking animation until it reaches x = 2, then stops the
 * animation; the position is still checked every frame.
 */
using UnityEngine;

public class PavleMovementZadnjaFenrotia : MonoBehaviour
{
    public Rigidbody2D rb2d;
    private float moveX;
    private float speed;
    public Animator anim;
    void Start()
    {
        speed = 3f;
    }

    void Update()
    {
        if (transform.position.x > 2f)
        {
            anim.SetBool("isPavleHojaLevoZadnja", true);
            transform.Translate(Vector2.left * speed * Time.deltaTime);
        }
        else
        {
            anim.SetBool("isPavleHojaLevoZadnja", false);
        }

    }
}
