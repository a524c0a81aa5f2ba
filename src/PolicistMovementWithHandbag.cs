/*
 * While updateOn is true, walks the policeman left at 3 units per second with his walk animation
 * until x reaches 2. There it hides Handbags[0], shows Handbags[1] and stops the animation. Once
 * the ChatingSceneWithHandbag index reaches 9 or more, he freezes and Handbags[1] is hidden.
 */
using UnityEngine;

public class PolicistMovementWithHandbag : MonoBehaviour
{
    

    public Rigidbody2D rb2d;
    private float moveX; //vnos gibanja
    private float speed;

    public bool updateOn=true;
  
    // Animator
    public Animator anim;

    public GameObject[] Handbags;

   

    public ChatingSceneWithHandbag indekss;

    // Use this for initialization
    void Start()
    {

    speed=3;
        
    }




    void Update()
    {

       



        if(updateOn==true){


        if (transform.position.x>2)
        {
            
            anim.SetBool("isPolicistWalkLeftTorvetia8", true);
           
            transform.Translate(Vector2.left*speed*Time.deltaTime);
            
        }
        
        

       else 
        {
            Handbags[0].SetActive(false);

            anim.SetBool("isPolicistWalkLeftTorvetia8", false);

            Handbags[1].SetActive(true);

        }

        }



        // Checked every frame whatever updateOn is, so the stop also happens mid-walk.
        if(indekss.index>=9 ) {
            updateOn=false;
            Handbags[1].SetActive(false);
        }
        
    }

}
