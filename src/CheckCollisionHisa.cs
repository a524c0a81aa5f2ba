using UnityEngine;

public class CheckCollisionHisa : MonoBehaviour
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

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "ovira")
        {
            skripta.setAllowTable(gameObject.name, false);
        }
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "ovira")
        {
            skripta.setAllowTable(gameObject.name, true);
        }
    }
}
