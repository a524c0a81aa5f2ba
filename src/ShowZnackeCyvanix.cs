/*
 * Shows a day's badges in two stages, using values set on the component rather than PlayerPrefs;
 * the flags PrviDan, DrugiDan and TretjiDan pick which attempt count is used. VelikeZnacke first
 * lights large badges from ZnackeTorvetia. Five seconds later, waiter lights the matching small
 * badges in ZnackeViewS, ZnackeViewK or ZnackeViewA, hides all large badges and clears the flag.
 * Fewer attempts earn more badges: 1 attempt gives three, 2 give two, and 3 or more give one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShowZnackeCyvanix : MonoBehaviour
{
    /// <summary>
    /// Attempt counts default to 1, the three-badge case; a value of 0 or below lights no badge at
    /// either stage.
    /// </summary>
    public int PoskusiTorvetia = 1;
    public int PoskusiFenrotia = 1;
    public int PoskusiCyvanix = 1;
    public GameObject[] ZnackeTorvetia;
    public GameObject[] ZnackeViewS;
    public GameObject[] ZnackeViewK;
    public GameObject[] ZnackeViewA;
    public bool PrviDan;
    public bool DrugiDan;
    public bool TretjiDan;
    /// <summary>
    /// Each set flag calls VelikeZnacke, so with two flags set, two waiters run. The first handles
    /// every set flag and clears it, so the second finds nothing left to repeat.
    /// </summary>
    void Start()
    {
        if (PrviDan == true)
        {
            VelikeZnacke(PoskusiTorvetia);
        }

        if (DrugiDan == true)
        {
            VelikeZnacke(PoskusiFenrotia);
        }

        if (TretjiDan == true)
        {
            VelikeZnacke(PoskusiCyvanix);
        }
    }
    /// <summary>
    /// ZnackeTorvetia needs five entries: slots 0–2 for one attempt, slots 3–4 for two, and slot 1
    /// alone for three or more.
    /// </summary>
    void VelikeZnacke(int poskusi)
    {
        if(poskusi == 1)
        {
            ZnackeTorvetia[0].gameObject.SetActive(true);
            ZnackeTorvetia[1].gameObject.SetActive(true);
            ZnackeTorvetia[2].gameObject.SetActive(true);
        }

        if(poskusi == 2)
        {
            ZnackeTorvetia[3].gameObject.SetActive(true);
            ZnackeTorvetia[4].gameObject.SetActive(true);
        }
        
        if(poskusi>=3)
        {
            ZnackeTorvetia[1].gameObject.SetActive(true);
        }
        StartCoroutine(waiter());
    }
    IEnumerator waiter()
    {
        yield return new WaitForSeconds(5f);
        if (PrviDan == true)
        {
            if (PoskusiTorvetia == 1)
            {
                ZnackeViewS[0].gameObject.SetActive(true);
                ZnackeViewS[1].gameObject.SetActive(true);
                ZnackeViewS[2].gameObject.SetActive(true);
            }

            if (PoskusiTorvetia == 2)
            {
                ZnackeViewS[0].gameObject.SetActive(true);
                ZnackeViewS[1].gameObject.SetActive(true);
            }

            if (PoskusiTorvetia >= 3)
            {
                ZnackeViewS[0].gameObject.SetActive(true);
            }
            // Every day hides the same ZnackeTorvetia set, since VelikeZnacke draws the large
            // badges from it for all three days.
            foreach (var znacka in ZnackeTorvetia)
            {
                znacka.gameObject.SetActive(false);
            }
            PrviDan = false;
        }

        if (DrugiDan == true)
        {
            if (PoskusiFenrotia == 1)
            {
                ZnackeViewK[0].gameObject.SetActive(true);
                ZnackeViewK[1].gameObject.SetActive(true);
                ZnackeViewK[2].gameObject.SetActive(true);
            }

            if (PoskusiFenrotia == 2)
            {
                ZnackeViewK[0].gameObject.SetActive(true);
                ZnackeViewK[1].gameObject.SetActive(true);
            }

            if (PoskusiFenrotia >= 3)
            {
                ZnackeViewK[0].gameObject.SetActive(true);
            }
            foreach (var znacka in ZnackeTorvetia)
            {
                znacka.gameObject.SetActive(false);
            }
            DrugiDan = false;
        }

        if (TretjiDan == true)
        {
            if (PoskusiCyvanix == 1)
            {
                ZnackeViewA[0].gameObject.SetActive(true);
                ZnackeViewA[1].gameObject.SetActive(true);
                ZnackeViewA[2].gameObject.SetActive(true);
            }

            if (PoskusiCyvanix == 2)
            {
                ZnackeViewA[0].gameObject.SetActive(true);
                ZnackeViewA[1].gameObject.SetActive(true);
            }

            if (PoskusiCyvanix >= 3)
            {
                ZnackeViewA[0].gameObject.SetActive(true);
            }
            foreach (var znacka in ZnackeTorvetia)
            {
                znacka.gameObject.SetActive(false);
            }
            TretjiDan = false;
        }
        
    }
}
