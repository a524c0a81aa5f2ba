/*
 * Keeps the obstacle run paused behind a start panel. Start sets end_game on SpawnObstacles and
 * clears the run and jump animations. Zacniigro hides the panel and clears end_game so play
 * begins.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class GameStart : MonoBehaviour
{

    public GameObject gameStartPanel;
    public Animator anim;

     public SpawnObstacles skripta;


    // Use this for initialization
    void Start()
    {
        skripta.end_game=true;
        anim.SetBool("isRunRight", false);
        anim.SetBool("isJump", false);
    }

    public void Zacniigro()
    {
        gameStartPanel.SetActive(false);

        skripta.end_game=false;
    }

    

    /// <summary>
    /// Does what Zacniigro does after a 4-second wait, clearing the animations first.
    /// </summary>
    IEnumerator waiter()
    {
        anim.SetBool("isRunRight", false);
        anim.SetBool("isJump", false);


         yield return new WaitForSeconds(4);
         gameStartPanel.SetActive(false);

         skripta.end_game=false;

     }

}
