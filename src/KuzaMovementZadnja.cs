/*
 * Walks this object left at 3 units per second until x reaches -0.5. Once the dialogue handler's
 * index is 4, it walks on to x -12 and loads "TriZnackeFenrotia". isKuzaHojaLevoZadnja is on while
 * it walks and off when it stops.
 */
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

public class KuzaMovementZadnja : MonoBehaviour
{
    public Rigidbody2D rb2d;
    float moveX;
    float speed;
    public Animator anim;

    public PogovorHandlerZadnjiFenrotia kuzaZadnji;


    void Start()
    {
        speed = 3f;

    }

    // Update is called once per frame
    void Update()
    {
        if (transform.position.x > -0.5f)
        {
            anim.SetBool("isKuzaHojaLevoZadnja", true);
            transform.Translate(Vector2.left * speed * Time.deltaTime);

        }
        else
        {
            anim.SetBool("isKuzaHojaLevoZadnja", false);
           
        }



        if (kuzaZadnji.index == 4)
        {
         
            if (transform.position.x > -12f)
            {
                anim.SetBool("isKuzaHojaLevoZadnja", true);
                transform.Translate(Vector2.left * speed * Time.deltaTime);

            }
            else
            {
                anim.SetBool("isKuzaHojaLevoZadnja", false);
                // After arrival this runs from Update on every frame until the new scene replaces
                // this one.
                Scene20();
            }
        }
    }

    public void Scene20()
    {
        SceneManager.LoadScene("TriZnackeFenrotia");

    }

}
