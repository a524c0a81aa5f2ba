/*
 * Walks this character left at 2 units per second with isWalkLeft set until x reaches -1.2. Then
 * it clears the flag and loads "DediPavleChat_Cyvanix".
 */
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

public class HodiDedekA : MonoBehaviour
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
        if (transform.position.x > -1.2f)
        {
            anim.SetBool("isWalkLeft", true);
            transform.Translate(Vector2.left * speed * Time.deltaTime);

        }
        else
        {
            anim.SetBool("isWalkLeft", false);
            // Update calls this, so the load is requested as soon as the walk ends.
            Scene23();
        }
    }


    public void Scene23()
    {
        SceneManager.LoadScene("DediPavleChat_Cyvanix");

    }
}
