/*
 * Shows kuza five seconds after Start and walks this object left at 3 units per second in two
 * stages. While the first handler's index is 5, it walks to x -2.7. While the second handler's
 * index is 6, it walks on to x -12. isKuzaHojaDesno is on while it moves and off on arrival.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

public class KuzaMovementFenrotia : MonoBehaviour
{
    public GameObject kuza;
    public Rigidbody2D rb2d;
    float moveX;
    float speed;
    public Animator anim;

    public PogovorPavleMarkoHandler kuzahodi;
    public PogovorPavleMarkoHandler kuzahodiDrugic;


    public void Start()
    {
        // kuza is hidden straight away so that FirstWaiter can reveal it after the delay.
        kuza.gameObject.SetActive(false);
        PojaviKuza();
        speed = 3f;

    }

    IEnumerator FirstWaiter()
    {

        yield return new WaitForSeconds(5);
        kuza.gameObject.SetActive(true);

    }

    public void PojaviKuza()
    {
        StartCoroutine(FirstWaiter());
    }

    // Update is called once per frame
    void Update()
    {
        // Both handlers' indexes are read every frame, so a stage starts in the frame its dialogue
        // reaches that line and stops if the index moves on.
        if (kuzahodi.index == 5)
        {
            if (transform.position.x > -2.7f)
            {
                anim.SetBool("isKuzaHojaDesno", true);
                transform.Translate(Vector2.left * speed * Time.deltaTime);

            }
            else
            {
                anim.SetBool("isKuzaHojaDesno", false);

            }
        }



        if (kuzahodiDrugic.index == 6)
        {
            if (transform.position.x > -12f)
            {
                anim.SetBool("isKuzaHojaDesno", true);
                transform.Translate(Vector2.left * speed * Time.deltaTime);

            }
            else
            {
                anim.SetBool("isKuzaHojaDesno", false);

            }
        }
    }
}
