/*
 * Walks a character left with its walking animation until it reaches x = -1, then stops the
 * animation and loads the conversation scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PrihodNejc : MonoBehaviour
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
        // Translate moves the character 3 units per second, so starting from x = 5 the walk takes
        // about 2 seconds.
        if (transform.position.x > -1f)
        {
            anim.SetBool("IsOtrokLevo", true);
            transform.Translate(Vector2.left * speed * Time.deltaTime);
        }
        else
        {
            anim.SetBool("IsOtrokLevo", false);
            Scene13();

        }

    }

    	// Function to transition to the next scene after completing level
	public void Scene13()
	{
		SceneManager.LoadScene("PogovorPavleNejc1");

	}
}
