/*
 * While gameOverPanel is active, each frame stops the run and jump animations, shows rezultat's
 * score and starts a coroutine. After 5 seconds that coroutine saves the score under
 * "SteviloPobranihZlatnikov" and loads "Babica_Torvetia6".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

public class GameOver : MonoBehaviour
{

    public GameObject gameOverPanel;

    public policist rezultat;

    public Text koncnirezultat;
    public Animator anim;
    
    // Update is called once per frame
    void Update()
    {
        if(gameOverPanel.active==true)
        {
            anim.SetBool("isRunRight", false);
            anim.SetBool("isJump", false);
            koncnirezultat.text = rezultat.score.ToString();
            StartCoroutine(waiter());

        }
    }

     IEnumerator waiter()
     {
         yield return new WaitForSeconds(5);

         PlayerPrefs.SetInt("SteviloPobranihZlatnikov", rezultat.score);

         Scene9();

     }

    public void Scene9()
    {
        SceneManager.LoadScene("Babica_Torvetia6");

    }
}
