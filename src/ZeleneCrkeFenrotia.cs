using TMPro;
using UnityEngine;

/// <summary>
/// A green letter. Falls like the red ones and comes back at the top with a letter of the street
/// name. One caught by the player is handed to the manager, which fills it into its box.
/// </summary>
public class ZeleneCrkeFenrotia : MonoBehaviour
{
    public float fallSpeed = 4f;
    public TextMeshPro tekst;
    public string crka;
    public CrkeManagerHandlerFenrotia skriptaManager;

    public void Start()
    {
        NaVrh();
    }

    public void Update()
    {
        transform.Translate(Vector3.down * fallSpeed * Time.deltaTime);
        if (transform.position.y < -5)
        {
            NaVrh();
        }
    }

    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Policist"))
        {
            skriptaManager.setCrka(crka);
            NaVrh();
        }
    }

    // Back to the top, with a letter of BOBROVA ULICA.
    void NaVrh()
    {
        string imeUlice = "BOBROVAULICA";
        transform.position = new Vector3(Random.Range(-8f, 8f), Random.Range(10f, 15f), 0);
        crka = imeUlice[Random.Range(0, imeUlice.Length)].ToString();
        tekst.text = crka;
    }
}
