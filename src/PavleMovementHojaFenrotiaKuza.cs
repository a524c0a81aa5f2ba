/*
 * Walks the character right into the scene until x = -2 and then plays a sound. Once the
 * conversation handler's index reaches 6, it walks the character left and loads the next scene at
 * x = -12.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PavleMovementHojaFenrotiaKuza : MonoBehaviour
{
    public Rigidbody2D rb2d;
    private float moveX;
    private float speed;
    public Animator anim;
    public PogovorPavleMarkoHandler greVen;

    /// <summary>
    /// This is true during the entry walk and cleared on arrival, so the arrival sound plays only
    /// once.
    /// </summary>
    public bool greNot = true;

    public AudioSource Zvonec;

    void Start()
    {
        speed = 3f;
    }

    void Update()
    {
          if(greNot)
          {
              if (transform.position.x < -2f)
              {
                  anim.SetBool("isPavleHojaDesno", true);
                  transform.Translate(Vector2.right * speed * Time.deltaTime);
              }
              else 
              {
                  anim.SetBool("isPavleHojaDesno", false);
                  greNot = false;
                  Zvonec.Play();
              }
          }



        // This is not tied to greNot, so this walk can run in the same frame as the entry walk.
        if(greVen.index == 6)
        {
            if (transform.position.x > -12f)
            {
                anim.SetBool("isPavleHojaLevo", true);
                transform.Translate(Vector2.left * speed * Time.deltaTime);
            }
            else
            {
                anim.SetBool("isPavleHojaLevo", false);
                Scene19();
            }
        }


    }
      public void Scene19()
    {
        SceneManager.LoadScene("ZadnjaScenaFenrotia");

    }
}
