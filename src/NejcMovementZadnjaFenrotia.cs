/*
 * Stays still until the shared dialogue handler's index is 4. Then it walks left at 3 units per
 * second to x -12, with isNejcHojaLevoZadnja on while moving.
 */
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

public class NejcMovementZadnjaFenrotia : MonoBehaviour
{
    public Rigidbody2D rb2d;
    float moveX;
    float speed;
    public Animator anim;

    public PogovorHandlerZadnjiFenrotia NejcZadnji;


    void Start()
    {
        speed = 3f;

    }

    // Update is called once per frame
    void Update()
    {
        // The check needs exactly 4, so if the dialogue moves past that line, the walk stops where
        // it is.
        if (NejcZadnji.index == 4)
        {
            if (transform.position.x > -12f)
            {
                anim.SetBool("isNejcHojaLevoZadnja", true);
                transform.Translate(Vector2.left * speed * Time.deltaTime);
            }
            else
            {
                anim.SetBool("isNejcHojaLevoZadnja", false);
            }
        }
        
    }
}
