/*
 * Walks the sheriff left at 3 units per second, with the walk animation on, until x is at or below
 * 4. It then turns the animation off and stays put.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class SerifMovement : MonoBehaviour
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

        

       

        if (transform.position.x>4f)
        {
            
            anim.SetBool("isSerifWalkLeft", true);
           
            transform.Translate(Vector2.left*speed*Time.deltaTime);
            
        }
        
        

       else 
        {
            anim.SetBool("isSerifWalkLeft", false);

           
        }
        
    }
    
    

}
