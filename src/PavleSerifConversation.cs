/*
 * Plays a six-line dialogue. After a 5-second delay, waiter shows panel Pogovor[index] and plays
 * its clip, waits until no clip is playing and then shows the continue button. Gumb hides the
 * panel, advances index and starts the next waiter. At index 6 KonecPogovora is set, which
 * SerifMovementZacetek waits for before walking off.
 */
using UnityEngine;
using System.Collections;




public class PavleSerifConversation : MonoBehaviour
{
    /// <summary>
    /// Needs at least six panels, one per line.
    /// </summary>
    public GameObject[] Pogovor;

    public int index;
   

    public GameObject GumbNadaljuj;

    public bool KonecPogovora;

     public AudioSource Serif1, Pavle2, Serif3, Serif4, Pavle5, Serif6;



    void Awake()
    {
       
        StartCoroutine(FirstWaiter());

        KonecPogovora=false;

    }

    /// <summary>
    /// Shows panel part only while index is below 6, and plays the clip matching index; at 6 no
    /// clip matches, so the call has no effect.
    /// </summary>
    void Talk(int part)
    {
         if (index < 6)
            {
                Pogovor[part].gameObject.SetActive(true);
            }
                if (index == 0)
                {
                   Serif1.Play();
                }
                if (index == 1)
                {
                    Pavle2.Play();
                }
                if (index == 2)
                {
                    Serif3.Play();
                }
                if (index == 3)
                {
                    Serif4.Play();
                }
                if (index == 4)
                {
                    Pavle5.Play();
                }
                if (index == 5)
                {
                    Serif6.Play();
                }
        
    }

    /// <summary>
    /// The index &lt; 6 guard means presses after the last line neither hide nor advance anything.
    /// </summary>
    void Quiet(int part)
    {
        if (index < 6)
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
        yield return new WaitForSeconds(5);

        StartCoroutine(waiter()); 

    }

    IEnumerator waiter()
    {
        
        Talk(index);

        // Each clip is waited on in turn; only the one that is playing causes a delay.
        yield return new WaitWhile(()=> Serif1.isPlaying==true);
        yield return new WaitWhile(()=> Pavle2.isPlaying==true);
        yield return new WaitWhile(()=> Serif3.isPlaying==true);
        yield return new WaitWhile(()=> Serif4.isPlaying==true);
        yield return new WaitWhile(()=> Pavle5.isPlaying==true);
        yield return new WaitWhile(()=> Serif6.isPlaying==true);
       

        if (index<6)
                {
                    GumbNadaljuj.gameObject.SetActive(true);
                }

                // After the sixth press index is 6, so this waiter flags the end instead of
                // showing the button.
                if(index==6){
                    KonecPogovora=true; //to je prilagojeno serifu ki gre v zaključek
                }

    }

    
}
