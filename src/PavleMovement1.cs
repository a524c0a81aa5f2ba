/*
 * Walks the character left at 3 units per second, with the walk animation on, while x is above 0.
 * It then turns the animation off and loads "PavleSSerifom_PrvaScena".
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class PavleMovement1 : MonoBehaviour
{

    public Rigidbody2D rb2d;
    private float moveX; //vnos gibanja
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

        // Movement uses Translate, not the Rigidbody2D. Every frame at or left of 0 calls Scene3
        // until the scene actually changes.
        if (transform.position.x>0)
        {
            
            anim.SetBool("isPavleWalkLeftTorvetia1", true);
           
            transform.Translate(Vector2.left*speed*Time.deltaTime);
            
        }
        
        

        
        else 
        {
            
            anim.SetBool("isPavleWalkLeftTorvetia1", false);

            Scene3();
        }
        
    }

    public void Scene3()
    {
            SceneManager.LoadScene("PavleSSerifom_PrvaScena");
    }
    

}
