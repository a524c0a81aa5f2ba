/*
 * Walks a character left to x = 2.2 while the linked dialogue's index is below 4. When the index
 * equals 4, it walks the character right until x = 11.5, switching animator flags for each walk.
 */
using UnityEngine;

public class SerifPrideNaScenoFenrotia : MonoBehaviour
{
    public Rigidbody2D rb2d;
    private float moveX;
    private float speed;
    public Animator anim;
    public PogovorZnackeFenrotia konec;
    void Start()
    {
        speed = 3f;
    }

    void Update()
    {
        if(konec.index < 4)
        {
        if (transform.position.x > 2.2f)
        {
            anim.SetBool("isSerifHojaDesno", true);
            transform.Translate(Vector2.left * speed * Time.deltaTime);
        }

        else
        {
            anim.SetBool("isSerifHojaDesno", false);
        }
        

        }
        // At index 5 or more, neither block runs, so the character stays where it is.
        if(konec.index == 4)
        {
            if (transform.position.x < 11.5f)
            {
                anim.SetBool("isSerifHojaLevo", true);
                transform.Translate(Vector2.right * speed * Time.deltaTime);
            }
            else
            {
                anim.SetBool("isSerifHojaLevo", false);
                
            }

        }
        


    }
}
