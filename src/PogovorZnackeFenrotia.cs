using UnityEngine;

/// <summary>
/// Day-two badge talk. PoskusiFenrotiaScenaHisa picks the three-, two- or one-badge lines (1, 2, 3
/// or more attempts). Sets day two for the badge scene. The sheriff leaves at index 4, Pavle at 5.
/// </summary>
public class PogovorZnackeFenrotia : GlasovniPogovor
{
    public GameObject[] TriZnackeF;
    public GameObject[] DveZnackiF;
    public GameObject[] EnaZnackaF;
    public AudioSource[] Znacke3Glasovi;
    public AudioSource[] Znacke2Glasovi;
    public AudioSource[] Znacke1Glasovi;
    public int SteviloPoskusovHisa;

    protected override void Awake()
    {
        SteviloPoskusovHisa = PlayerPrefs.GetInt("PoskusiFenrotiaScenaHisa");
        PlayerPrefs.SetInt("KateriDan", 2);
        if (SteviloPoskusovHisa == 1)
        {
            Pogovor = TriZnackeF;
            Glasovi = Znacke3Glasovi;
        }
        if (SteviloPoskusovHisa == 2)
        {
            Pogovor = DveZnackiF;
            Glasovi = Znacke2Glasovi;
        }
        if (SteviloPoskusovHisa >= 3)
        {
            Pogovor = EnaZnackaF;
            Glasovi = Znacke1Glasovi;
        }
        base.Awake();
    }
}
