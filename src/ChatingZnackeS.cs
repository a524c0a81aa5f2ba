/*
 * Runs a button-paced dialogue whose branch depends on the attempt count that PlayerPrefs holds
 * under "PoskusiTorvetia": 1 uses TriZnackeS with the Znacke3 clips, 2 uses DveZnackiS with the
 * Znacke2 clips, and 3 or more uses EnaZnackaS with the Znacke1 clips. Awake writes "KateriDan" as
 * 1, sets maks to the branch length and starts a 5-second delay. Each step, waiter shows the
 * current line, waits until no clip is playing and then shows GumbNadaljuj. Pressing it calls
 * Gumb, which hides the line through Mute, advances index and starts the next waiter. The two end
 * flags set in Mute are polled by the walking scripts.
 */
using UnityEngine;
using System.Collections;


public class ChatingZnackeS : MonoBehaviour
{
    /// <summary>
    /// Each array holds one panel per line of its branch, indexed by part in Conversation and Mute,
    /// so it needs as many entries as that branch has lines.
    /// </summary>
    public GameObject[] TriZnackeS;
    public GameObject[] DveZnackiS;
    public GameObject[] EnaZnackaS;
 
    
    /// <summary>
    /// Zero-based number of the current line; only Mute advances it, and waiter compares it with
    /// maks to decide whether to show another line.
    /// </summary>
    public int index;
    public int SteviloPoskusovObrazi;

    public GameObject GumbNadaljuj;
    /// <summary>
    /// Line count of the chosen branch: 6 for attempt count 2, otherwise 5.
    /// </summary>
    public int maks;
    /// <summary>
    /// Becomes true once index reaches maks; PavleZnackeMovingS starts walking off when it sees it.
    /// </summary>
    public bool endconversationznackeS;
    /// <summary>
    /// Becomes true at index maks-1, as the last line is about to show; SerifZnackeMovementS
    /// switches to walking right on it.
    /// </summary>
    public bool endconversationznackeSSerif;

    public AudioSource Znacke3Serif1, Znacke3Serif2, Znacke3Pavle3, Znacke3Serif4, Znacke3Pavle5;

    public AudioSource Znacke2Serif1, Znacke2Serif2, Znacke2Pavle3, Znacke2Serif4, Znacke2Pavle5, Znacke2Pavle6;

    public AudioSource Znacke1Serif1, Znacke1Serif2, Znacke1Pavle3, Znacke1Serif4, Znacke1Pavle5;

    void Awake()
    {
        // Reads 0 when the key has never been saved.
        SteviloPoskusovObrazi= PlayerPrefs.GetInt("PoskusiTorvetia", 0);
        
        PlayerPrefs.SetInt("KateriDan", 1); //mora biti tak da je na 1 takole se razume da je to za sabino krojačico

        StartCoroutine(FirstWaiter());

        // Only count 2 gets the six-line branch; any other value, 0 included, keeps five lines.
        if(SteviloPoskusovObrazi==2){
           maks=6;
        }

        if(SteviloPoskusovObrazi!=2){
           maks=5;
        }
       
     
    }

    /// <summary>
    /// Activates panel part of the branch picked by the attempt count and plays the clip that
    /// matches index. Callers pass index as part, so the two always agree. With a count of 0 no
    /// branch matches, so nothing is shown or played.
    /// </summary>
    void Conversation(int part)
    {
        if(SteviloPoskusovObrazi==1){
                   
                    TriZnackeS[part].gameObject.SetActive(true);
                 
                    

                    if (index == 0)
                    {
                        Znacke3Serif1.Play();
                    }
                    if (index == 1)
                    {
                        Znacke3Serif2.Play();
                    }
                    if (index == 2)
                    {
                        Znacke3Pavle3.Play();
                    }
                    if (index == 3)
                    {
                        Znacke3Serif4.Play();
                    }
                    if (index == 4)
                    {
                        Znacke3Pavle5.Play();
                    }

        
        }

        if(SteviloPoskusovObrazi==2){
                   
                    DveZnackiS[part].gameObject.SetActive(true);
           
                    if (index == 0)
                    {
                        Znacke2Serif1.Play();
                    }
                    if (index == 1)
                    {
                        Znacke2Serif2.Play();
                    }
                    if (index == 2)
                    {
                        Znacke2Pavle3.Play();
                    }
                    if (index == 3)
                    {
                        Znacke2Serif4.Play();
                    }
                    if (index == 4)
                    {
                        Znacke2Pavle5.Play();
                    }
                    if (index == 5)
                    {
                        Znacke2Pavle6.Play();
                    }


        }

        // All counts of 3 and above share this branch.
        if(SteviloPoskusovObrazi>=3){
                    
                    EnaZnackaS[part].gameObject.SetActive(true);
             
                     if (index == 0)
                    {
                       Znacke1Serif1.Play();
                    }
                    if (index == 1)
                    {
                        Znacke1Serif2.Play();
                    }
                    if (index == 2)
                    {
                        Znacke1Pavle3.Play();
                    }
                    if (index == 3)
                    {
                        Znacke1Serif4.Play();
                    }
                    if (index == 4)
                    {
                        Znacke1Pavle5.Play();
                    }

                    

        
        }

        
    }

    /// <summary>
    /// Hides the current panel, then advances index. With maks 5: the fourth press makes index 4
    /// and sets the sheriff flag, and the fifth makes index 5 and sets the end flag. The waiter
    /// started afterwards then skips Conversation and keeps the button hidden.
    /// </summary>
    void Mute(int part)
    {
        if(SteviloPoskusovObrazi==1){
        TriZnackeS[part].gameObject.SetActive(false);
        }
        
        if(SteviloPoskusovObrazi==2){
        DveZnackiS[part].gameObject.SetActive(false);
        }
        
        if(SteviloPoskusovObrazi>=3){
        EnaZnackaS[part].gameObject.SetActive(false);
        }

        
        index++;

        if(index==maks-1){
            endconversationznackeSSerif=true;
        }


        if(index==maks){
            endconversationznackeS=true; //to je tam kjer se konča pogovor
        }

        StartCoroutine(waiter());
    }

    /// <summary>
    /// Hides the button right away so the same line can't be advanced twice before waiter shows it
    /// again.
    /// </summary>
    public void Gumb()
    {
        Mute(index);
        GumbNadaljuj.gameObject.SetActive(false);
    }   

    /// <summary>
    /// Holds the first line back for 5 seconds after Awake.
    /// </summary>
    IEnumerator FirstWaiter()
    {
        yield return new WaitForSeconds(5);

        StartCoroutine(waiter()); 
    }

    IEnumerator waiter()
    {
        

        if(index<maks){
            Conversation(index);
        }

        // Every clip is waited on in turn. Clips that are not playing pass at once, so in effect
        // this waits for whichever clip is playing.
        yield return new WaitWhile(()=> Znacke3Serif1.isPlaying==true);
        yield return new WaitWhile(()=> Znacke3Serif2.isPlaying==true);
        yield return new WaitWhile(()=> Znacke3Pavle3.isPlaying==true);
        yield return new WaitWhile(()=> Znacke3Serif4.isPlaying==true);
        yield return new WaitWhile(()=> Znacke3Pavle5.isPlaying==true);

        yield return new WaitWhile(()=> Znacke2Serif1.isPlaying==true);
        yield return new WaitWhile(()=> Znacke2Serif2.isPlaying==true);
        yield return new WaitWhile(()=> Znacke2Pavle3.isPlaying==true);
        yield return new WaitWhile(()=> Znacke2Serif4.isPlaying==true);
        yield return new WaitWhile(()=> Znacke2Pavle5.isPlaying==true);
        yield return new WaitWhile(()=> Znacke2Pavle6.isPlaying==true);

        yield return new WaitWhile(()=> Znacke1Serif1.isPlaying==true);
        yield return new WaitWhile(()=> Znacke1Serif2.isPlaying==true);
        yield return new WaitWhile(()=> Znacke1Pavle3.isPlaying==true);
        yield return new WaitWhile(()=> Znacke1Serif4.isPlaying==true);
        yield return new WaitWhile(()=> Znacke1Pavle5.isPlaying==true);




        // Once index has reached maks the button stays hidden, which ends the dialogue.
        if(index<maks){
            GumbNadaljuj.gameObject.SetActive(true);
        }
        
    }

}
