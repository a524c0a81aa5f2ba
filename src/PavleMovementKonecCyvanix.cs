using UnityEngine;

/// <summary>
/// Walks right at 3 units per second until x reaches 10.25, then switches to idle.
/// </summary>
public class PavleMovementKonecCyvanix : MonoBehaviour
{

    public Rigidbody2D rb2d;
    private float moveX;
    private float speed;
    public Animator anim;

    // Start is called before the first frame update
    void Start()
    {
        speed = 3;

    }

    // Update is called once per frame
    void Update()
    {
        if (transform.position.x < 10.25f)
        {
            anim.SetBool("isPavleWalkRight", true);
            transform.Translate(Vector2.right * speed * Time.deltaTime);
        }
        else
        {
            anim.SetBool("isPavleWalkRight", false);
        }
    }
}
