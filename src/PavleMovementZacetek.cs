/*
 * Walks the character right at 3 units per second, with the walk animation on, until x reaches -2,
 * then turns the animation off.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class PavleMovementZacetek : MonoBehaviour
{

    public Rigidbody2D rb2d;
    private float moveX; 
    private float speed;

 


    // Animator
    public Animator anim;


   
    
    
    
    private void Start()
    {
       speed=3;
    }




    // Sprememba animacije
    void Update()
    {

        // The test runs before the step, so the final move can overshoot -2 slightly.
        if (transform.position.x<-2f)
        {
           
            anim.SetBool("isPavleWalkRightTorvetia2", true);
           

            
            transform.Translate(Vector2.right*speed*Time.deltaTime);
           
            
        }

        else 
        {
            anim.SetBool("isPavleWalkRightTorvetia2", false);

        }
        
    }
    
  
}
