/*
 * Drives the title menu by toggling objects. Start plays ThemeSong, and Opis swaps the start and
 * description buttons for the description text with back and legend buttons. gamecreators shows
 * only the creators panel and its own back button, Naslovna restores the title buttons, and Scene2
 * loads PavlePrideNaPostajo.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartingGame : MonoBehaviour
{
    public GameObject OpisIgre;
    public GameObject ButtonZacetek;
    public GameObject ButtonOpis;
    public GameObject ButtonNazaj;
    public GameObject ButtonLegende;
    public GameObject ButtonNazaj2;
    public GameObject GameCreators;
    public AudioSource ThemeSong;

    public void Start()
    {
        ThemeSong.Play();
    }
    public void Opis()
    {
        OpisIgre.gameObject.SetActive(true);
        ButtonZacetek.gameObject.SetActive(false);
        ButtonOpis.gameObject.SetActive(false);
        ButtonNazaj.gameObject.SetActive(true);
        ButtonLegende.gameObject.SetActive(true);
        ButtonNazaj2.gameObject.SetActive(false);
        GameCreators.gameObject.SetActive(false);

    }

    public void gamecreators()
    {
        GameCreators.gameObject.SetActive(true);
        ButtonNazaj2.gameObject.SetActive(true);
        OpisIgre.gameObject.SetActive(false);
        ButtonZacetek.gameObject.SetActive(false);
        ButtonOpis.gameObject.SetActive(false);
        ButtonNazaj.gameObject.SetActive(false);
        ButtonLegende.gameObject.SetActive(false);


    }
    /// <summary>
    /// Leaves GameCreators and ButtonNazaj2 as they are; Opis is the method here that hides those
    /// two.
    /// </summary>
    public void Naslovna()
    {
        OpisIgre.gameObject.SetActive(false);
        ButtonNazaj.gameObject.SetActive(false);
        ButtonLegende.gameObject.SetActive(false);
        ButtonZacetek.gameObject.SetActive(true);
        ButtonOpis.gameObject.SetActive(true);
    }

    public void Scene2()
    {

        SceneManager.LoadScene("PavlePrideNaPostajo");

    }
}
