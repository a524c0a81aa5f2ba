/*
 * Hides marko when Start runs and reactivates it five seconds later from a coroutine, logging a
 * message at that moment.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

public class MarkoFenrotia : MonoBehaviour
{
    public GameObject marko;

    public void Start()
    {
        marko.gameObject.SetActive(false);
        PojaviMarko();
    }

    IEnumerator FirstWaiter()
    {

        yield return new WaitForSeconds(5);
        Debug.Log("bal");
        marko.gameObject.SetActive(true);

    }

    public void PojaviMarko()
    {
        StartCoroutine(FirstWaiter());
    }





}
