/*
 * Runs a six-bubble conversation, indexed 0 to 5, starting 5 seconds after the object wakes. Talk
 * shows the bubble at index and plays its voice clip. waiter then waits until no clip is playing
 * and shows the continue button, whose Gumb handler hides the bubble, advances index and starts
 * the next waiter. When index reaches 6, the next scene loads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


public class PogovorManager1Fenrotia : MonoBehaviour
{
    public GameObject[] Pogovor;
    public int index;//index 0 zagotovo prvi index!!!!
    public GameObject GumbNadaljuj;


    public AudioSource Pavle1;
    public AudioSource Nejc2;
    public AudioSource Pavle3;
    public AudioSource Nejc4;
    public AudioSource Pavle5;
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
              Pavle1.Play();
          }
          if (index == 1)
          {
              Nejc2.Play();


          }
          if (index == 2)
          {
              Pavle3.Play();


          }    
          if (index == 3)
          {
              Nejc4.Play();


          }    
          // Index 4 has no voice clip, so its bubble shows and the continue button appears as soon
          // as the other clips are silent.
          if (index == 5)
          {
              Pavle5.Play();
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
      // This is checked after the increment, so pressing continue on the last bubble (index 5
      // becoming 6) loads the scene at once.
      if (index == 6)
      {
          Scene14();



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
          yield return new WaitWhile(() => Pavle1.isPlaying);
          yield return new WaitWhile(() => Nejc2.isPlaying);
          yield return new WaitWhile(() => Pavle3.isPlaying);

          yield return new WaitWhile(() => Nejc4.isPlaying);
          yield return new WaitWhile(() => Pavle5.isPlaying);
       
        
          
          if (index < 6)
          {

              GumbNadaljuj.gameObject.SetActive(true);


          }

    }
    	// Function to transition to the next scene after completing level
	public void Scene14()
	{
		SceneManager.LoadScene("Mail1");

	}
}
