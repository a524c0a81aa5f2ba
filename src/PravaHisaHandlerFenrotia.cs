using UnityEngine;

public class PravaHisaHandlerFenrotia : MonoBehaviour
{
    public PavleHisaMovement skripta;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /*
     * On trigger tell the movement script whether the player is touching the house
    */
       void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "house")
        {
            skripta.isTouchingHouse(true);

        }
    }
  void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "house")
        {
            skripta.isTouchingHouse(false);

        }
    }
}
