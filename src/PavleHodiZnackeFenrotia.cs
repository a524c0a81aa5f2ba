/*
 * Walks the character left with its walking animation once the linked dialogue's index reaches 5.
 * When the character passes x = -14.3, it stops the animation and loads the closing scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PavleHodiZnackeFenrotia : MonoBehaviour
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
        // Until the referenced dialogue's index equals exactly 5, this component does nothing each
        // frame.
        if (konec.index == 5)
        {
            if (transform.position.x > -14.3f)
            {
                anim.SetBool("isPavleHodiLevoZnacke", true);
                transform.Translate(Vector2.left * speed * Time.deltaTime);
            }
            else
            {
                anim.SetBool("isPavleHodiLevoZnacke", false);
                Scene21();
            }
        }


    }
    public void Scene21()
    {
        SceneManager.LoadScene("Zakljucek_Torvetia8");

    }
}
