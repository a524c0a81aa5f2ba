/*
 * Runs a six-question face-building quiz. For the current index, Game fades in that question and
 * its clickable options and plays the spoken prompt. Update raycasts each left click: a hit on an
 * option records in checking whether it was the expected one and reveals the chosen part on the
 * face. It then hides the options and question, advances index and calls Game again. After the
 * sixth answer Everythingcorrect shows the result. A win saves the attempt count and loads the
 * next scene after five seconds, while Restart replays the quiz with the count raised.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class GameManagerHandler : MonoBehaviour
{
    /// <summary>
    /// Starts at 1 and rises with each Restart. It is saved under "PoskusiTorvetia" on a win, and
    /// ChatingZnackeS reads it to pick its branch.
    /// </summary>
    public int SteviloPoskusovObrazi = 1;
    
    public GameObject gameStartPanel;
    /// <summary>
    /// One parent per question; its children are the clickable options, and the answer checks
    /// expect them to be named "0", "1" and "2".
    /// </summary>
    public GameObject[] body_parts;
    /// <summary>
    /// One parent per question; its children are face sprites matched by name to the clicked
    /// option. A child with children of its own holds head-shape variants named "a", "b" and "c".
    /// </summary>
    public GameObject[] body_parts_view;
    public GameObject[] questions;
    /// <summary>
    /// One flag per question, set true only by the expected click; a win requires every flag to be
    /// true.
    /// </summary>
    public bool[] checking;
    /// <summary>
    /// Entry 0 is the correct marker and entry 1 the wrong marker.
    /// </summary>
    public GameObject[] right_wrong;

    public AudioSource Obraz,Oci,Lasje,Brada,Usesa,Pokrivalo;
    public AudioSource Prav, Narobe, SoundPrav, SoundNarobe, Sound;
    /// <summary>
    /// The head shape picked on the first question; it selects the matching variant whenever a part
    /// with variants is revealed.
    /// </summary>
    string head_type;
    /// <summary>
    /// The current question, 0 to 5; at 6 Game shows nothing more.
    /// </summary>
    int index;

    void Awake()
    {
        // Restart calls Awake again, so this also resets visibility and replays the background
        // sound on every new round.
        MakeAllBodyPartsClickInvisible();
        MakeAllBodyPartsViewInvisible();
        MakeAllQuestionsInvisible();
        right_wrong[0].SetActive(false);
        right_wrong[1].SetActive(false);
     

        Sound.Play();
    }

    public void GameStart()
    {
        gameStartPanel.SetActive(false);
        // Default shape until the first answer overrides it.
        head_type = "a";
        Game();
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetMouseButtonDown(0))
        {
            Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            Vector2 mousePos2D = new Vector2(mousePos.x, mousePos.y);

            // A ray with zero direction works as a point test, so it hits only the collider under
            // the cursor.
            RaycastHit2D hit = Physics2D.Raycast(mousePos2D, Vector2.zero);
            if(hit.collider)
            {
                // On the first question the clicked option also sets the head shape: "0" gives
                // "a", "1" gives "b" and "2" gives "c".
                if(index == 0)
                {
                    if(hit.collider.gameObject.name == "0")
                    {
                        head_type = "a";
                    }
                    else if(hit.collider.gameObject.name == "1")
                    {
                        head_type = "b";
                    }
                    else if(hit.collider.gameObject.name == "2")
                    {
                        head_type = "c";
                    }
                }

                // Expected answers per question: 0 needs "0", 1 needs "1", 2 needs "2", 3 needs
                // "2", 4 needs "0" and 5 needs "2".
                if(index == 0 && hit.collider.gameObject.name == "0")
                {
                    checking[index] = true;
                }
                if(index == 1 && hit.collider.gameObject.name == "1")
                {
                    checking[index] = true;
                }
                if(index == 2 && hit.collider.gameObject.name == "2")
                {
                    checking[index] = true;
                }

                 if(index == 3 && hit.collider.gameObject.name == "2")
                {
                    checking[index] = true;
                }

                if(index == 4 && hit.collider.gameObject.name == "0")
                {
                    checking[index] = true;
                }

                 if(index == 5 && hit.collider.gameObject.name == "2")
                {
                    checking[index] = true;
                }
                
                // Runs before index++ because MakeVisibleBodyPartView uses index to choose the
                // face layer.
                MakeVisibleBodyPartView(hit.collider.gameObject.name);
                MakeAllBodyPartsClickInvisible();
                MakeAllQuestionsInvisible();
                index++;
                Game();
            }
        }
    }

    /// <summary>
    /// Waits delay seconds, activates the object, then raises alpha from 0 to 1 over duration,
    /// keeping the material's RGB.
    /// </summary>
    IEnumerator fadeIn(SpriteRenderer MyRenderer, float duration, float delay)
    {
        yield return new WaitForSeconds(delay);
        MyRenderer.gameObject.SetActive(true);

        float counter = 0;
        Color spriteColor = MyRenderer.material.color;

        // Set Alpha
        while (counter < duration)
        {
            counter += Time.deltaTime;
            float alpha = Mathf.Lerp(0, 1, counter / duration);
            MyRenderer.color = new Color(spriteColor.r, spriteColor.g, spriteColor.b, alpha);
            yield return null;
        }
    }

    /// <summary>
    /// The same lerp as fadeIn in reverse, from 1 to 0, with no delay.
    /// </summary>
    IEnumerator fadeOut(SpriteRenderer MyRenderer, float duration)
    {
        float counter = 0;
        Color spriteColor = MyRenderer.material.color;

        // Set Alpha
        while (counter < duration)
        {
            counter += Time.deltaTime;
            float alpha = Mathf.Lerp(1, 0, counter / duration);
            MyRenderer.color = new Color(spriteColor.r, spriteColor.g, spriteColor.b, alpha);
            yield return null;
        }
    }

    void MakeAllQuestionsInvisible()
    {
        foreach(GameObject question in questions)
        {
            question.SetActive(false);
        }
    }

    /// <summary>
    /// Hides the option children rather than their parents, so MakeVisibleBodyPartClick can show
    /// them again one child at a time.
    /// </summary>
    void MakeAllBodyPartsClickInvisible()
    {
        foreach(GameObject body_part in body_parts)
        {
            foreach(Transform body_part_view in body_part.transform)
            {
                body_part_view.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// A child that has variants stays active and only its variants are hidden; a childless child
    /// is hidden itself.
    /// </summary>
    void MakeAllBodyPartsViewInvisible()
    {
        foreach(GameObject body in body_parts_view)
        {
            foreach(Transform body_part in body.transform)
            {
                if(body_part.childCount > 0)
                {
                    foreach(Transform body_hat in body_part)
                    {
                        body_hat.gameObject.SetActive(false);
                    }
                    continue;
                }
                body_part.gameObject.SetActive(false);
            }
        }
    }

    void MakeVisibleQuestion(int part)
    {
        questions[part].SetActive(true);
    }

    void MakeVisibleBodyPartClick(int part)
    {
        foreach(Transform body_part_view in body_parts[part].transform)
        {
            body_part_view.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Activates the child of the current layer whose name matches the click, and if it has
    /// variants, the one named head_type. Example: clicking "1" on question 0 sets head_type to
    /// "b", so child "1" and its variant "b" both show.
    /// </summary>
    void MakeVisibleBodyPartView(string name)
    {
        if(index < 6)
        {
            foreach(Transform part in body_parts_view[index].transform)
            {
                if(part.gameObject.name == name)
                {
                    if(part.childCount > 0)
                    {
                        part.gameObject.SetActive(true);
                        foreach(Transform head in part)
                        {
                            if(head.name == head_type)
                            {
                                head.gameObject.SetActive(true);
                            }
                        }
                        continue;
                    }
                    part.gameObject.SetActive(true);
                }
            }
            // The sixth answer starts scoring as soon as its part is shown.
            if(index == 5)
            {
                Everythingcorrect();
            }
        }
    }
  
     /// <summary>
     /// Every option of the question waits 3 seconds, then fades in over 1 second; each child needs
     /// a SpriteRenderer.
     /// </summary>
     void MakeVisibleBodyPartClickFadeIn(int part)
    {
         foreach(Transform body_part in body_parts[part].transform)
         {
           SpriteRenderer renderer = body_part.gameObject.GetComponent<SpriteRenderer>();
           StartCoroutine(fadeIn(renderer, 1, 3)); 
         }
      

     }

     /// <summary>
     /// The question fades in over 2 seconds with no delay.
     /// </summary>
     void MakeVisibleQuestionFadeIn(int part)
     {
         SpriteRenderer renderer = questions[part].GetComponent<SpriteRenderer>();
         StartCoroutine(fadeIn(renderer, 2, 0));  
     }
   
    /// <summary>
    /// Plays the prompt clip that matches index; at index 6 or above it does nothing.
    /// </summary>
    void Game()
    {

        if(index < 6)
        {
            MakeVisibleBodyPartClickFadeIn(index);
            MakeVisibleQuestionFadeIn(index);

            if (index == 0){
                Obraz.Play();
         }
         if (index == 1){
                Oci.Play();
         }
         if (index == 2){
                Lasje.Play();
         }
         if (index == 3){
                Brada.Play();
         }
         if (index == 4){
                Usesa.Play();
         }
         if (index == 5){
                Pokrivalo.Play();
         }
        }
    }

   

    /// <summary>
    /// Each false flag shows the wrong marker and restarts the wrong-answer clips, so several
    /// misses restart them several times. Only when all flags are true is the correct marker shown
    /// and progress saved.
    /// </summary>
    void Everythingcorrect()
    { 
        
        bool win = true;
        foreach(bool correct in checking)
        {
            if(!correct)
            {
                right_wrong[1].SetActive(true);

                Narobe.Play();
                SoundNarobe.Play();

                win = false;
            }
        }
        if(win)
        {
            right_wrong[0].SetActive(true);

            Prav.Play();
            SoundPrav.Play();

            // Saves the attempt count for ChatingZnackeS.
            PlayerPrefs.SetInt("PoskusiTorvetia", SteviloPoskusovObrazi); //PoskusiTorvetia

            StartCoroutine(BeforeNextSceenWaiter());

        }
    }

    /// <summary>
    /// Resets index and answers, raises the attempt count, reruns Awake to hide everything,
    /// including the result markers, and then restarts from question 0.
    /// </summary>
    public void Restart()
    {
        index = 0;
        SteviloPoskusovObrazi++;
        checking = new bool[checking.Length];
        Awake();
        GameStart();
    }

    /// <summary>
    /// Gives the result five seconds to play before the scene changes.
    /// </summary>
    IEnumerator BeforeNextSceenWaiter()
    {
         yield return new WaitForSeconds(5);
        
         Scene7();
    }

    public void Scene7()
    {
            SceneManager.LoadScene("Babica_Torvetia4");
    }

}
