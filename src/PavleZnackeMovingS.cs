/*
 * Stands still until ChatingZnackeS sets endconversationznackeS. It then walks the character left
 * at 3 units per second with the walk animation until x is at or below -14.3, stops the animation
 * and loads "Zakljucek_Torvetia8".
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class PavleZnackeMovingS : MonoBehaviour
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

    

        if(konec.endconversationznackeS==true){

        if (transform.position.x>-14.3f)
        {
           
            anim.SetBool("isPavleWalkLeft", true);
           

            
            transform.Translate(Vector2.left*speed*Time.deltaTime);
            
        }

        else 
        {
            anim.SetBool("isPavleWalkLeft", false);

            // Called on every frame past the limit until the load takes effect.
            Scene11();
        }

        }
        
    }

    public void Scene11()
    {
            SceneManager.LoadScene("Zakljucek_Torvetia8");
    }
    
  
}
