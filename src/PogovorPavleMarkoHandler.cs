/*
 * Plays a six-line conversation starting 6 seconds after the object wakes, each bubble paired with
 * one voice clip by index. Once the clips stop, the continue button appears; pressing it hides the
 * current bubble, advances index and starts the next line. Index stays at 6 after the last line,
 * which PavleMovementHojaFenrotiaKuza watches to walk the character out.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class PogovorPavleMarkoHandler : MonoBehaviour
{
    public GameObject[] Pogovor;
    /// <summary>
    /// Other components read this to follow progress. It must start at 0, and Pogovor needs six
    /// entries for indices 0 to 5.
    /// </summary>
    public int index;//index 0 zagotovo prvi index!!!!
    public GameObject GumbNadaljuj;
    public AudioSource Marko1;
    public AudioSource Pavle2;
    public AudioSource Pavle3;
    public AudioSource Marko4;
    public AudioSource Pavle5;
    public AudioSource Marko6;
       void Awake()
    {

        StartCoroutine(FirstWaiter());

    }

   void Talk(int part)
   {

       if (index < 6)
      {
          Pogovor[part].gameObject.SetActive(true);
          if (index == 0)
          {
              Marko1.Play();
          }
          if (index == 1)
          {
              Pavle2.Play();


          }
          if (index == 2)
          {
              Pavle3.Play();


          }
          if (index == 3)
          {
              Marko4.Play();
          }
          if (index == 4)
          {
             Pavle5.Play();
          }
          if (index == 5)
          {
             Marko6.Play();
          }

      }



   }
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
        
        yield return new WaitForSeconds(6);

        StartCoroutine(waiter());
    }
    
   
   IEnumerator waiter()
   {


          Talk(index);
          yield return new WaitWhile(() => Marko1.isPlaying);
          yield return new WaitWhile(() => Pavle2.isPlaying);
          yield return new WaitWhile(() => Pavle3.isPlaying);
          yield return new WaitWhile(() => Marko4.isPlaying);
          yield return new WaitWhile(() => Pavle5.isPlaying);
          yield return new WaitWhile(() => Marko6.isPlaying);       
        
          
          // At index 6, Talk shows nothing and the button stays hidden, which ends the
          // conversation.
          if (index < 6)
          {

              GumbNadaljuj.gameObject.SetActive(true);


          }

    }
}
