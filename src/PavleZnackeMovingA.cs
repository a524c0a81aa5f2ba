/*
 * Keeps the character still until the ChatingZnackeA dialogue referenced by konec ends at index 5.
 * It then walks him left at 3 units per second and loads Zakljucek_Torvetia8 once x is at or below
 * -14.3.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PavleZnackeMovingA : MonoBehaviour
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
        // index equals 5 only after Gumb has hidden the fifth line.
        if (konec.index == 5)
        {
            if (transform.position.x > -14.3f)
            {
                anim.SetBool("isPavleWalkLeft", true);
                transform.Translate(Vector2.left * speed * Time.deltaTime);
            }
            else
            {
                anim.SetBool("isPavleWalkLeft", false);
                Scene28();
            }
        }
    }

    public void Scene28()
    {

        SceneManager.LoadScene("Zakljucek_Torvetia8");

    }
    
}
