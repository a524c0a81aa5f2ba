/*
 * Holds the sheriff still until PavleSerifConversation sets KonecPogovora. He then walks right at
 * 3 units per second with the walk animation until x reaches 13, stops the animation and loads
 * "PrihodBabice_Torvetia1".
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class SerifMovementZacetek : MonoBehaviour
{

    public Rigidbody2D rb2d;
    private float moveX; 
    private float speed;

    public PavleSerifConversation konecpogovora;


    // Animator
    public Animator anim;


   
    
    
    
    private void Start()
    {
       speed=3;
    }




    // Sprememba animacije
    void Update()
    {

        if(konecpogovora.KonecPogovora){

        if (transform.position.x<13)
        {
           
            anim.SetBool("isSerifWalkRightTorvetia2", true);
           

            
            transform.Translate(Vector2.right*speed*Time.deltaTime);
            
        }

        else 
        {
            anim.SetBool("isSerifWalkRightTorvetia2", false);

            // Called on each frame past 13 until the scene load takes effect.
            Scene4();
        }

        }
        
    }

    public void Scene4()
    {
            SceneManager.LoadScene("PrihodBabice_Torvetia1");
    }
    

}
