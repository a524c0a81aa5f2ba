/*
 * Moves the sheriff in two phases tied to ChatingZnackeS. Until endconversationznackeSSerif is
 * set, he walks left and stops at x 2.2. Once it is set, one line before the dialogue ends, he
 * walks right until x reaches 11.5. Each phase moves at 3 units per second and toggles its own
 * walk animation.
 */
using UnityEngine;

using UnityEngine.SceneManagement;



public class SerifZnackeMovementS : MonoBehaviour
{

    public Rigidbody2D rb2d;
    private float moveX; 
    private float speed;
   

 
    public ChatingZnackeS konec;

    // Animator
    public Animator anim;


   
    
    
    
    private void Start()
    {
       speed=3;
    }




    // Sprememba animacije
    void Update()
    {

       if(!konec.endconversationznackeSSerif){

        if (transform.position.x>2.2f)
        {
           
            anim.SetBool("isSerifWalkLeft", true);
           

            
            transform.Translate(Vector2.left*speed*Time.deltaTime);
            
        }



        else 
        {
            anim.SetBool("isSerifWalkLeft", false);

        }
        }


         // A separate check, so the switch to walking right takes effect in the same frame the
         // flag turns true.
         if(konec.endconversationznackeSSerif){

        if (transform.position.x<11.5f)
        {
            
           

            anim.SetBool("isSerifWalkRight", true);

            transform.Translate(Vector2.right*speed*Time.deltaTime);
        }

        else 
        {
            anim.SetBool("isSerifWalkRight", false);
        }

        }
        
    }

   
        

    
       
    
  
}
