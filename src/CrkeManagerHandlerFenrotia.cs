/*
 * Fills in a word letter by letter. setCrka puts a pressed letter into the first unused matching
 * slot of imeUlice, copies it into crke and the izpis label at that slot, and marks the slot used
 * with "0". deleteCrka blanks 15 labels and calls Start to rebuild both arrays.
 */
using UnityEngine;
using UnityEngine.UI;


public class CrkeManagerHandlerFenrotia : MonoBehaviour
{

    public string[] crke;
    public string[] imeUlice;
    int i = 0;
    public Text[] izpis;

    // Start is called before the first frame update
    public void Start()
    {
        crke = new string[] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        imeUlice = new string[] { "B", "O", "B", "R", "O", "V", "A", "U", "L", "I", "C", "A"};

     
        i = 0;
    }

    // Update is called once per frame
    public void Update()
    {
        
    }


    /// <summary>
    /// Example: the first "B" fills slot 0 and a second "B" fills slot 2. A letter not in the word
    /// changes nothing.
    /// </summary>
    public void setCrka(string crka)
    {

        for (int k = 0; k < imeUlice.Length; k++)
        {
            if (crka == imeUlice[k])
            {
                crke[k] = crka;
                izpis[k].text = crka;
                imeUlice[k] = "0";
         
                return;
            }

            i++;
        }
    }


    public void deleteCrka()
    {

        for (int k = 0; k < 15; k++)
        {
            izpis[k].text = "";
        }

        Start();

    }
}
