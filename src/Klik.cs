/*
 * Lets the player build a move list for a maze. Each arrow button calls Neki, which appends its
 * payload to algoritem and draws a sprite of that name, loaded from Resources, in rows of icons
 * under canvas. Pojdi compares the list with resitev. On a match it starts the KoZmagaA runner,
 * swaps the sounds, hides the editing buttons and saves the attempt count. Otherwise it counts a
 * failed attempt and shows the retry button. Zbrisi and ZbrisiKorak destroy icons and trim entries
 * from the end of algoritem.
 */
using System.Linq;
using UnityEngine;
using System.IO;
using System;

public class Klik : MonoBehaviour
{
    Texture2D myTexture;
    public GameObject canvas;
    public Sprite sprite;
    public string[] algoritem;
    /// <summary>
    /// This is the only accepted answer: exactly these four moves in this order.
    /// </summary>
    public string[] resitev = { "Levo", "Desno", "Gor", "Dol" };

    public KoZmagaA skripta;

    public GameObject gumbek1;
    public GameObject gumbek2;
    public GameObject gumbPojdi;
    public GameObject gumbZbrisi;

    public GameObject Gor, Dol, Levo, Desno;
    public GameObject DodatnaNavodila;

    /// <summary>
    /// Every wrong submission increments this, so the saved value counts all tries including the
    /// successful one.
    /// </summary>
    public int PoskusiLabirint = 1;

    public AudioSource LabirintPrav, LabirintSirene, LabirintNarobe;

    // Start is called before the first frame update



    public void Start()
    {
        LabirintSirene.Play();

       
        // FindWithTag only finds active objects, so both tagged buttons must be active when Start
        // runs. Start then hides them.
        gumbek1 = GameObject.FindWithTag("Gumbek");
        gumbek1.SetActive(false);

        gumbek2 = GameObject.FindWithTag("Uspelo");
        gumbek2.SetActive(false);
    }



    public void Neki(string Payload)
    {

        // Grows the array by one so that the new move lands at the end.
        System.Array.Resize(ref algoritem, algoritem.Length + 1);
        algoritem[algoritem.Length - 1] = Payload;

        // The icon's position comes from the current icon count: 19 icons per row, 1 unit apart,
        // on rows at y -2.5, -3.7 and -4.9. Example: with 20 icons already placed, the new one
        // goes to x = -5.5 + 20 - 19 = -4.5 on the second row. From 57 icons on, the start values
        // (-5.5, -2.5) are used.
        int steviloStiki = canvas.transform.childCount;
        float xkord = -5.5f;
        float ykord = -2.5f;

        if (steviloStiki < 19)
        {
            xkord = xkord + steviloStiki;
        }

        else if (18 < steviloStiki && steviloStiki < 38)
        {
            xkord = xkord + steviloStiki - 19;
            ykord = -3.7f;
        }

        else if (steviloStiki < 57)
        {
            xkord = xkord + steviloStiki - 38;
            ykord = -4.9f;
        }




        GameObject obj = new GameObject("arrow" + Payload);

        // Payload doubles as the Resources path. If no texture is found, myTexture is null and
        // reading its width below throws.
        myTexture = Resources.Load(Payload) as Texture2D;

        obj.AddComponent<RectTransform>().transform.SetParent(canvas.transform);
        obj.transform.SetParent(canvas.transform);
        obj.transform.localScale = new Vector3(0.2f, 0.2f, 1);
        obj.transform.position = new Vector3(xkord, ykord, 1);
        // The pivot is the centre and the scale is 100 pixels per unit.
        sprite = Sprite.Create(myTexture, new Rect(0, 0, myTexture.width, myTexture.height),
                    new Vector3(0.5f, 0.5f, 1), 100f);

        var renderer = obj.AddComponent<SpriteRenderer>();
        renderer.sprite = sprite;
    }





    public void Pojdi()
    {
        // SequenceEqual requires the same length and the same order, so an extra or missing move
        // fails.
        if (resitev.SequenceEqual(algoritem))
        {

            skripta.Zacni();
            LabirintSirene.Stop();
            LabirintPrav.Play();

            gumbek2.SetActive(true);

            gumbPojdi.SetActive(false);
            gumbZbrisi.SetActive(false);

            Gor.SetActive(false);
            Dol.SetActive(false);
            Levo.SetActive(false);
            Desno.SetActive(false);

            DodatnaNavodila.SetActive(false);

            PlayerPrefs.SetInt("PoskusiCyvanix", PoskusiLabirint);
        }

        else
        {
            PoskusiLabirint++;
            LabirintSirene.Stop();
            LabirintNarobe.Play();

            gumbek1.SetActive(true);

        }
    }



    /// <summary>
    /// Restores the siren, clears every move and hides the retry button.
    /// </summary>
    public void PoskusiSeEnkrat()
    {
        LabirintSirene.Play();
        LabirintNarobe.Stop();


        Zbrisi();
        gumbek1.SetActive(false);
    }


    public void Zbrisi()
    {
        // Each child destroyed also trims one entry from the end of algoritem.
        foreach (Transform child in canvas.transform)
        {
            Destroy((child.gameObject));
            algoritem = algoritem.Take(algoritem.Count() - 1).ToArray();
        }
    }

    public void ZbrisiKorak()
    {
         int steviloStiki = canvas.transform.childCount;

        // Only the newest icon goes. The last entry is trimmed even when there are no icons, and
        // Take on an empty array leaves it empty.
        if (steviloStiki > 0)
        {
            Destroy(canvas.transform.GetChild(steviloStiki - 1).gameObject);
        }

        algoritem = algoritem.Take(algoritem.Count() - 1).ToArray();

    }


}
