/*
 * Shows the badges earned on the day stored under KateriDan, which is read in Awake so Start can
 * use it. Start loads that day's attempt count and the earlier days' counts from PlayerPrefs, then
 * calls VelikeZnacke, which lights large badges and starts waiter. waiter restores earlier days'
 * small badges, waits 5 seconds, plays PrenosZnack, lights the current day's small badges and
 * hides the large ones. A 3-second timer then loads the next scene, and on day 3 the lit small
 * badges are first counted and stored as SestevekZnackKoncni.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ShowZnackeTorvetia : MonoBehaviour
{
    public int PoskusiTorvetia;
    public int PoskusiFenrotia;
    public int PoskusiCyvanix;
    public int SestevekZnack;
    public int Dan;
    public AudioSource PrenosZnack;
    public GameObject[] ZnackeTorvetia;
    /// <summary>
    /// ZnackeView is laid out by day: slots 0–2 for Torvetia, 3–5 for Fenrotia and 6–8 for Cyvanix,
    /// so day 3 needs nine entries.
    /// </summary>
    public GameObject[] ZnackeView;
    void Awake()
    {
        Dan = PlayerPrefs.GetInt("KateriDan");
    }
    void Start()
    {
        // A KateriDan value other than 1, 2 or 3 lights nothing, and this component then never
        // loads another scene; GetInt gives 0 for a missing key.
        if (Dan == 1)
        {
            PoskusiTorvetia = PlayerPrefs.GetInt("PoskusiTorvetia");
            VelikeZnacke(PoskusiTorvetia);
        }

        if (Dan == 2)
        {
            PoskusiTorvetia = PlayerPrefs.GetInt("PoskusiTorvetia");
            // Fenrotia's count is read from the key PoskusiFenrotiaScenaHisa, not from a key
            // matching its field name.
            PoskusiFenrotia = PlayerPrefs.GetInt("PoskusiFenrotiaScenaHisa");
            VelikeZnacke(PoskusiFenrotia);
        }

        if (Dan == 3)
        {
            PoskusiTorvetia = PlayerPrefs.GetInt("PoskusiTorvetia");
            PoskusiFenrotia = PlayerPrefs.GetInt("PoskusiFenrotiaScenaHisa");
            PoskusiCyvanix = PlayerPrefs.GetInt("PoskusiCyvanix");
            VelikeZnacke(PoskusiCyvanix);
        }
    }
    /// <summary>
    /// Attempts map to badges inversely: 1 lights slots 0–2, 2 lights slots 3–4, and 3 or more
    /// lights slot 1. A value of 0 or below lights none, though waiter still runs.
    /// </summary>
    void VelikeZnacke(int poskusi)
    {
        if (poskusi == 1)
        {
            ZnackeTorvetia[0].gameObject.SetActive(true);
            ZnackeTorvetia[1].gameObject.SetActive(true);
            ZnackeTorvetia[2].gameObject.SetActive(true);
        }

        if (poskusi == 2)
        {
            ZnackeTorvetia[3].gameObject.SetActive(true);
            ZnackeTorvetia[4].gameObject.SetActive(true);
        }

        if (poskusi >= 3)
        {
            ZnackeTorvetia[1].gameObject.SetActive(true);
        }    
        StartCoroutine(waiter());
    }
    /// <summary>
    /// Relights day one's slots 0–2 for a later day by the same rule: 1 attempt gives three badges,
    /// 2 give two, and 3 or more give one.
    /// </summary>
    public void PrveOstanejo()
    {
        if (PoskusiTorvetia == 1)
        {
            ZnackeView[0].gameObject.SetActive(true);
            ZnackeView[1].gameObject.SetActive(true);
            ZnackeView[2].gameObject.SetActive(true);
        }

        if (PoskusiTorvetia == 2)
        {
            ZnackeView[0].gameObject.SetActive(true);
            ZnackeView[1].gameObject.SetActive(true);
        }

        if (PoskusiTorvetia >= 3)
        {
            ZnackeView[0].gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Does the same for the second day, using slots 3–5 and PoskusiFenrotia.
    /// </summary>
    public void DrugeOstanejo()
    {
        if (PoskusiFenrotia == 1)
        {
            ZnackeView[3].gameObject.SetActive(true);
            ZnackeView[4].gameObject.SetActive(true);
            ZnackeView[5].gameObject.SetActive(true);
        }

        if (PoskusiFenrotia == 2)
        {
            ZnackeView[3].gameObject.SetActive(true);
            ZnackeView[4].gameObject.SetActive(true);
        }

        if (PoskusiFenrotia >= 3)
        {
            ZnackeView[3].gameObject.SetActive(true);
        }

    }

    IEnumerator waiter()
    {
        // Earlier days are shown at once, before the 5-second wait, so only the current day's
        // badges appear with the sound.
        if (Dan == 2)
        {
            PrveOstanejo();
            
        }

        if (Dan == 3)
        {
            PrveOstanejo();
            DrugeOstanejo();
        }

        yield return new WaitForSeconds(5f);
        PrenosZnack.Play();

        if (Dan == 1)
        {
            if (PoskusiTorvetia == 1)
            {
                ZnackeView[0].gameObject.SetActive(true);
                ZnackeView[1].gameObject.SetActive(true);
                ZnackeView[2].gameObject.SetActive(true);
            }

            if (PoskusiTorvetia == 2)
            {
                ZnackeView[0].gameObject.SetActive(true);
                ZnackeView[1].gameObject.SetActive(true);
            }

            if (PoskusiTorvetia >= 3)
            {
                ZnackeView[0].gameObject.SetActive(true);
            }
            StartCoroutine(NextWaiter());
        }
        if (Dan == 2)
        {
            if (PoskusiFenrotia == 1)
            {
                ZnackeView[3].gameObject.SetActive(true);
                ZnackeView[4].gameObject.SetActive(true);
                ZnackeView[5].gameObject.SetActive(true);
            }

            if (PoskusiFenrotia == 2)
            {
                ZnackeView[3].gameObject.SetActive(true);
                ZnackeView[4].gameObject.SetActive(true);
            }

            if (PoskusiFenrotia >= 3)
            {
                ZnackeView[3].gameObject.SetActive(true);
            }
            StartCoroutine(Next2Waiter());
        }
        
        if (Dan == 3)
        {
            if (PoskusiCyvanix == 1)
            {
                ZnackeView[6].gameObject.SetActive(true);
                ZnackeView[7].gameObject.SetActive(true);
                ZnackeView[8].gameObject.SetActive(true);
            }

            if (PoskusiCyvanix == 2)
            {
                ZnackeView[6].gameObject.SetActive(true);
                ZnackeView[7].gameObject.SetActive(true);
            }

            if (PoskusiCyvanix >= 3)
            {
                ZnackeView[6].gameObject.SetActive(true);
            }
            StartCoroutine(Next3Waiter());
        }

            // Runs after a Next coroutine has been started. Each of those suspends at its first
            // yield, so the large badges are hidden before any scene load.
            foreach (var znacka in ZnackeTorvetia)
            {
                znacka.gameObject.SetActive(false);
            }
    }
    IEnumerator NextWaiter()
    {

        yield return new WaitForSeconds(3f);
        Scene12();
    }

    IEnumerator Next2Waiter()
    {

        yield return new WaitForSeconds(3f);
        Scene22();
    }

    IEnumerator Next3Waiter()
    {
        // Counts lit entries across all nine slots, so the result is the total over three days;
        // for example, counts 1, 2 and 3 give 3 + 2 + 1 = 6. SestevekZnack is not reset here, so
        // the count adds to its starting value.
        foreach (var znacka in ZnackeView)
        {
            if (znacka.active == true)
            {
                SestevekZnack++;
            }
        }
        yield return new WaitForSeconds(3f);
        PlayerPrefs.SetInt("SestevekZnackKoncni", SestevekZnack);
        Scene28();

    }

    public void Scene12()
    {

        SceneManager.LoadScene("NejcPrihod");

    }

    public void Scene22()
    {

        SceneManager.LoadScene("PrihodDedkec_Cyvanix");

    }


    public void Scene28()
    {

        SceneManager.LoadScene("PodelitevNazivaKonec");

    }
}
