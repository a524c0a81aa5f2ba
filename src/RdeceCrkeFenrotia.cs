/*
 * Makes a letter fall at a fixed speed. After it drops below y = -5, it respawns at a random spot
 * above the screen with a new random letter. Touching a Policist-tagged collider also respawns it
 * but keeps the current letter.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class RdeceCrkeFenrotia : MonoBehaviour
{

    public float fallSpeed = 4f;
    public float FallDistance = 5f;
    public TextMeshPro tekst; //TMP je !!!
    public string crka;
    Vector3 pozicija;
    // Start is called before the first frame update
    public void Start()
    {

      

        // The spawn area is x in -8..8 and y in 10..15, so at 4 units per second a letter spawned
        // at y = 10 takes about 3.75 seconds to fall past -5.
        gameObject.transform.position = new Vector3(UnityEngine.Random.Range(-8f, 8f), UnityEngine.Random.Range(10f, 15f), 0);
    }
        
    // Update is called once per frame
    public void Update()
    {
        transform.Translate(Vector3.down * fallSpeed * Time.deltaTime);
        if (transform.position.y < -5)
        {
            transform.position = new Vector3(UnityEngine.Random.Range(-8f, 8f), UnityEngine.Random.Range(10f, 15f), 0);
            List<string> abeceda = new List<string>() { "A", "B", "C", "D", "E", "F", "G" ,"H", "I", "J","K","L","M","N", "O", "P","R","S","T","U","V","Z"};
            crka = abeceda[UnityEngine.Random.Range(0, abeceda.Count)];
                tekst.text = crka;
                
                  
        }
    }

    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Policist"))
        {
            transform.position = new Vector3(UnityEngine.Random.Range(-8f, 8f), UnityEngine.Random.Range(10f, 15f), 0);
        }
        
       
    }
}
