using UnityEngine;

/// <summary>
/// The closing talk. Reads the badge total of the three days and shows the title it earns:
/// Nazivi[0] for 7–9 badges, Nazivi[1] for 5–6 and Nazivi[2] for 3–4. The sheriff walks off at
/// index 5.
/// </summary>
public class PogovorKonecNaziviHandler : GlasovniPogovor
{
    public GameObject[] Nazivi;
    public int SestevekZnack;

    protected override void Awake()
    {
        SestevekZnack = PlayerPrefs.GetInt("SestevekZnackKoncni");
        if (SestevekZnack >= 7)
        {
            Nazivi[0].SetActive(true);
        }
        if (SestevekZnack >= 5 && SestevekZnack < 7)
        {
            Nazivi[1].SetActive(true);
        }
        if (SestevekZnack >= 3 && SestevekZnack < 5)
        {
            Nazivi[2].SetActive(true);
        }
        base.Awake();
    }
}
