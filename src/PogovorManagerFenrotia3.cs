/*
 * Shows the play button and resets the stored attempt counter to 1; the button loads the
 * house-finding scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PogovorManagerFenrotia3 : MonoBehaviour
{
    //---------------------------GUMBI-------------------------------------------
    
    public GameObject gumb2;
    public int poskusiFenrotiaScenaHisa;

    // Start is called before the first frame update
    void Start()
    {
     

        gumb2.gameObject.SetActive(true);
        // Each failed try in the house-finding scene adds one to this stored count.
        PlayerPrefs.SetInt("PoskusiFenrotiaScenaHisa",1);
    }

  

    public void gumbIgraj2()
    {

        Scene17();


    }
      public void Scene17()
    {
        SceneManager.LoadScene("IskanjePraveHiseFenrotia");

    }
}
