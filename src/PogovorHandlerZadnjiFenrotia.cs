/*
 * Plays a four-line conversation. After 5 seconds a bark sound plays and the first bubble opens
 * with its voice clip. Each line's continue button appears once the clips finish; pressing it
 * hides the bubble, advances index and starts the next line. After the fourth line index is 4 and
 * the sequence stops.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class PogovorHandlerZadnjiFenrotia : MonoBehaviour
{
    public GameObject[] Pogovor;
    /// <summary>
    /// Both the bubble shown and the voice clip chosen in Talk follow this index, so Pogovor needs
    /// at least four entries.
    /// </summary>
    public int index;//index 0 zagotovo prvi index!!!!
    public GameObject GumbNadaljuj;
    public AudioSource Nejc1;
    public AudioSource Pavle2;
    public AudioSource Nejc3;
    public AudioSource Pavle4;
    public AudioSource Lajanje;

       void Awake()
    {
        StartCoroutine(FirstWaiter());

    }

   void Talk(int part)
   {

       if (index < 4)
      {
          Pogovor[part].gameObject.SetActive(true);
          if (index == 0)
          {
              Nejc1.Play();
          }
          if (index == 1)
          {
              Pavle2.Play();


          }
          if (index == 2)
          {
              Nejc3.Play();


          }
          if (index == 3)
          {
              Pavle4.Play();
          }

      }



   }
   void Quiet(int part)
   {

       if (index < 4)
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
        Lajez();
    }

    public void Lajez()
    {
       Lajanje.Play();
        
    }

   
   IEnumerator waiter()
   {


          Talk(index);
          // The waits run in order, so the continue button appears only after none of the four
          // clips is playing.
          yield return new WaitWhile(() => Nejc1.isPlaying);
          yield return new WaitWhile(() => Pavle2.isPlaying);
          yield return new WaitWhile(() => Nejc3.isPlaying);
          yield return new WaitWhile(() => Pavle4.isPlaying);

        
          
          if (index < 4)
          {

              GumbNadaljuj.gameObject.SetActive(true);


          }

    }
   
}
