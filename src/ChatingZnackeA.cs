/*
 * Runs a five-line voiced dialogue chosen by the stored PoskusiCyvanix count: 1 uses TriZnackeA
 * with the Znacke3 clips, 2 uses DveZnackiA with Znacke2, and 3 or more uses EnaZnackaA with
 * Znacke1. Awake starts FirstWaiter, which waits 5 seconds and then starts waiter. waiter shows
 * and voices line index, waits for the clip to end and shows GumbNadaljuj. Gumb hides that line
 * through Mute, which advances index and restarts waiter, until index reaches 5, the value the
 * movement scripts watch.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Day-three dialogue. PoskusiCyvanix picks the three-, two- or one-badge version. Each of the five
/// lines is shown and voiced, then the continue button appears.
/// </summary>
public class ChatingZnackeA : MonoBehaviour
{
    /// <summary>
    /// Each of the three line arrays must hold at least five objects, since Conversation and Mute
    /// index them with 0 to 4.
    /// </summary>
    public GameObject[] TriZnackeA;
    public GameObject[] DveZnackiA;
    public GameObject[] EnaZnackaA;
    /// <summary>
    /// Position in the dialogue, shared with the movement scripts; it only grows, by one per Mute
    /// call, and 5 means finished.
    /// </summary>
    public int index;
    public int SteviloPoskusovDedkovaHisa;
    public GameObject GumbNadaljuj;
    public AudioSource Znacke3Serif1;
    public AudioSource Znacke3Serif2;
    public AudioSource Znacke3Pavle3;
    public AudioSource Znacke3Serif4;
    public AudioSource Znacke3Pavle5;
    public AudioSource Znacke2Serif1;
    public AudioSource Znacke2Serif2;
    public AudioSource Znacke2Pavle3;
    public AudioSource Znacke2Serif4;
    public AudioSource Znacke2Pavle5;
    public AudioSource Znacke1Serif1;
    public AudioSource Znacke1Serif2;
    public AudioSource Znacke1Pavle3;
    public AudioSource Znacke1Serif4;
    public AudioSource Znacke1Pavle5;
    
    void Awake()
    {
        // GetInt returns 0 for a missing key. For any value below 1, no branch in Conversation or
        // Mute matches, so nothing is shown or voiced, yet the button still appears and still
        // advances index.
        SteviloPoskusovDedkovaHisa = PlayerPrefs.GetInt("PoskusiCyvanix");
        // Sets day three, so the badge scene reads PoskusiCyvanix.
        PlayerPrefs.SetInt("KateriDan",3);
        StartCoroutine(FirstWaiter());
    }
    void Conversation(int part)
    {
        if (SteviloPoskusovDedkovaHisa == 1)
        {
            TriZnackeA[part].gameObject.SetActive(true);
            if (index == 0)
                Znacke3Serif1.Play();
            if (index == 1)
                Znacke3Serif2.Play();
            if (index == 2)
                Znacke3Pavle3.Play();
            if (index == 3)
                Znacke3Serif4.Play();
            if (index == 4)
                Znacke3Pavle5.Play();
        }

        if (SteviloPoskusovDedkovaHisa == 2)
        {
            DveZnackiA[part].gameObject.SetActive(true);
            if (index == 0)
                Znacke2Serif1.Play();
            if (index == 1)
                Znacke2Serif2.Play();
            if (index == 2)
                Znacke2Pavle3.Play();
            if (index == 3)
                Znacke2Serif4.Play();
            if (index == 4)
                Znacke2Pavle5.Play();
        }

        if (SteviloPoskusovDedkovaHisa >= 3)
        {
            EnaZnackaA[part].gameObject.SetActive(true);
            if (index == 0)
                Znacke1Serif1.Play();
            if (index == 1)
                Znacke1Serif2.Play();
            if (index == 2)
                Znacke1Pavle3.Play();
            if (index == 3)
                Znacke1Serif4.Play();
            if (index == 4)
                Znacke1Pavle5.Play();
        }    
        
        
    }
    /// <summary>
    /// index is advanced before waiter restarts, so the new waiter shows the next line rather than
    /// repeating this one.
    /// </summary>
    void Mute(int part)
    {
        if (SteviloPoskusovDedkovaHisa == 1)
        {
            TriZnackeA[part].gameObject.SetActive(false);
        }

        if (SteviloPoskusovDedkovaHisa == 2)
        {
            DveZnackiA[part].gameObject.SetActive(false);
        }

        if (SteviloPoskusovDedkovaHisa >= 3)
        {
            EnaZnackaA[part].gameObject.SetActive(false);

        }
        index += 1;
        StartCoroutine(waiter());
    }
    public void Gumb()
    {
        // Mute starts a new waiter, which suspends at its first yield before it can show the
        // button again, so hiding the button on the next line does not undo that.
        Mute(index);
        GumbNadaljuj.gameObject.SetActive(false);
    }
    IEnumerator FirstWaiter()
    {
        yield return new WaitForSeconds(5f);
        StartCoroutine(waiter());
    }
    IEnumerator waiter()
    {
        if (index < 5)
            Conversation(index);
        // Waiting on all fifteen clips in turn comes down to waiting for the one clip Conversation
        // just started.
        yield return new WaitWhile(() => Znacke3Serif1.isPlaying == true);
        yield return new WaitWhile(() => Znacke3Serif2.isPlaying == true);
        yield return new WaitWhile(() => Znacke3Pavle3.isPlaying == true);
        yield return new WaitWhile(() => Znacke3Serif4.isPlaying == true);
        yield return new WaitWhile(() => Znacke3Pavle5.isPlaying == true);
        yield return new WaitWhile(() => Znacke2Serif1.isPlaying == true);
        yield return new WaitWhile(() => Znacke2Serif2.isPlaying == true);
        yield return new WaitWhile(() => Znacke2Pavle3.isPlaying == true);
        yield return new WaitWhile(() => Znacke2Serif4.isPlaying == true);
        yield return new WaitWhile(() => Znacke2Pavle5.isPlaying == true);
        yield return new WaitWhile(() => Znacke1Serif1.isPlaying == true);
        yield return new WaitWhile(() => Znacke1Serif2.isPlaying == true);
        yield return new WaitWhile(() => Znacke1Pavle3.isPlaying == true);
        yield return new WaitWhile(() => Znacke1Serif4.isPlaying == true);
        yield return new WaitWhile(() => Znacke1Pavle5.isPlaying == true);

        // When Gumb has moved index to 5, this waiter skips both the line and the button, so the
        // dialogue ends.
        if (index < 5)
        {
            GumbNadaljuj.gameObject.SetActive(true);
        }
    }
}
