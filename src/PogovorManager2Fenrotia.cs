/*
 * Runs a three-bubble conversation one second after the object wakes. Each bubble plays its voice
 * clip, and a continue button appears once the clips are silent. After the third bubble is
 * dismissed, index is 3 and waiter reveals a separate button. PokaziNavodilo swaps that button for
 * the instructions object, and Igraj loads the letter-catching scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


public class PogovorManager2Fenrotia : MonoBehaviour
{
    public GameObject[] Pogovor;
    private int index;//index 0 zagotovo prvi index!!!!
    public GameObject gumb;
    public GameObject navodilo;
    public GameObject GumbNadaljuj;


    public AudioSource Pavle6;
    public AudioSource Nejc7;
    public AudioSource Pavle8;

    // Start is called before the first frame update
    void Start()
    {
        // Start runs after Awake, but the first waiter is delayed one second, so this button is
        // hidden before waiter can show it.
        gumb.gameObject.SetActive(false);
    }
    void Awake()
    {

        StartCoroutine(FirstWaiter());

    }

    void Talk(int part)
    {

        if (index < 3)
        {
            Pogovor[part].gameObject.SetActive(true);
            if (index == 0)
            {
                Pavle6.Play();
            }
            if (index == 1)
            {
                Nejc7.Play();


            }
            if (index == 2)
            {
                Pavle8.Play();


            }


        }



    }
    void Quiet(int part)
    {

        if (index < 3)
        {
            Pogovor[part].gameObject.SetActive(false);
            index++;
            StartCoroutine(waiter());
        }


    }

    public void Gumb()
    {
        Quiet(index);
        GumbNadaljuj.gameObject.SetActive(false);
    }



    IEnumerator FirstWaiter()
    {

        yield return new WaitForSeconds(1);

        StartCoroutine(waiter());

    }


    IEnumerator waiter()
    {


        Talk(index);
        yield return new WaitWhile(() => Pavle6.isPlaying);
        yield return new WaitWhile(() => Nejc7.isPlaying);
        yield return new WaitWhile(() => Pavle8.isPlaying);



        if (index < 3)
        {


            GumbNadaljuj.gameObject.SetActive(true);


        }
        
        // This is reached from the waiter started by the last Quiet: Talk does nothing for index
        // 3, the waits pass at once, and this final button appears.
        if (index == 3)
        {
            gumb.gameObject.SetActive(true);
        }

    }
    public void PokaziNavodilo()
    {
        navodilo.gameObject.SetActive(true);
        gumb.gameObject.SetActive(false);
    }
    public void Igraj()

    {

        SceneManager.LoadScene("PobiranjeCrkFenrotia");


    }
}
