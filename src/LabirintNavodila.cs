/*
 * Skrij hides the instruction panel and the Play object together. Nothing here shows them again.
 */
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

public class LabirintNavodila : MonoBehaviour
{
    public GameObject Navodila;
    public GameObject Play;


    public void Skrij()
    {
        Navodila.gameObject.SetActive(false);
        Play.gameObject.SetActive(false);
    }


}
