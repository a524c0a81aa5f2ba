using System.Collections;
using UnityEngine;

/// <summary>
/// A voiced talk. After a first wait each line is shown and voiced; once its voice ends the
/// continue button appears, and Gumb closes the line and goes on with the next. index counts the
/// closed lines, so it equals the number of lines when the talk is over.
/// </summary>
public class GlasovniPogovor : MonoBehaviour
{
    public GameObject[] Pogovor;
    public AudioSource[] Glasovi;
    public int index;
    public GameObject GumbNadaljuj;

    protected virtual void Awake()
    {
        StartCoroutine(FirstWaiter());
    }

    public void Gumb()
    {
        Pogovor[index].SetActive(false);
        index++;
        GumbNadaljuj.SetActive(false);
        StartCoroutine(waiter());
    }

    IEnumerator FirstWaiter()
    {
        yield return new WaitForSeconds(5);
        StartCoroutine(waiter());
    }

    IEnumerator waiter()
    {
        if (index < Pogovor.Length)
        {
            int part = index;
            Pogovor[part].SetActive(true);
            Glasovi[part].Play();
            yield return new WaitWhile(() => Glasovi[part].isPlaying);
            GumbNadaljuj.SetActive(true);
        }
    }
}
