/*
 * Plays a six-line dialogue one line at a time. Five seconds after Awake, a coroutine shows the
 * bubble at index, plays its clip, waits until none of the six clips is playing, and then shows
 * the continue button. Gumb hides the current bubble, advances index and starts the next line.
 * When index reaches 6, "LabirintA" loads. index is the position that Talk, Quiet and the
 * coroutine all read, and chating needs at least six entries.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

public class ChatingDediPavle1 : MonoBehaviour
{
    public GameObject[] chating;
    public int index;
    public GameObject GumbNadaljuj;

    public AudioSource Pavle1, Ivan2, Ivan3, Pavle4, Ivan5, Pavle6;


    private void Awake()
    {
        StartCoroutine(FirstWaiter());
                
    }

    void Talk(int part)
    {
        // Callers always pass index as part, so the bubble and the clip chosen here match.
        if (index < 6)
        {
            chating[part].gameObject.SetActive(true);


            if (index == 0)
            {
                Pavle1.Play();
            }
            if (index == 1)
            {
                Ivan2.Play();
            }
            if (index == 2)
            {
                Ivan3.Play();
            }
            if (index == 3)
            {
                Pavle4.Play();
            }
            if (index == 4)
            {
                Ivan5.Play();
            }
            if (index == 5)
            {
                Pavle6.Play();
            }

            
        }
    }


    void Quiet(int part)
    {

        if (index < 6)
        {
            chating[part].gameObject.SetActive(false);
            index++;
            StartCoroutine(waiter());
            
        }


        // This is checked after the increment. On the sixth line, Gumb raises index to 6, so the
        // new waiter shows nothing and the scene loads at once.
        if (index == 6)
        {
            Scene24();
        }

    }


    public void Gumb()
    {
        Quiet(index);
        // The button stays hidden until waiter re-shows it, which happens after the next clip
        // ends.
        GumbNadaljuj.gameObject.SetActive(false);
    }



    IEnumerator FirstWaiter()
    {

        yield return new WaitForSeconds(5);
        StartCoroutine(waiter());
    }

    IEnumerator waiter()
    {
        Talk(index);

        // The waits run in order. Normally only the clip just started is playing, so the other
        // waits pass at once.
        yield return new WaitWhile(() => Pavle1.isPlaying);
        yield return new WaitWhile(() => Ivan2.isPlaying);
        yield return new WaitWhile(() => Ivan3.isPlaying);
        yield return new WaitWhile(() => Pavle4.isPlaying);
        yield return new WaitWhile(() => Ivan5.isPlaying);
        yield return new WaitWhile(() => Pavle6.isPlaying);


        if(index < 6)
        {
            GumbNadaljuj.gameObject.SetActive(true);
        }
    }




    public void Scene24()
    {
        SceneManager.LoadScene("LabirintA");

    }

}
