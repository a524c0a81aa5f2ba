/*
 * Covers the second day: its dialogue scenes, the street game where Pavle catches falling letters
 * to spell a street name, the step-by-step search for the right house, and the badge talk.
 * Street() builds Pavle with BoundariesFenrotia tied to the camera and a letter manager holding 15
 * text boxes. Letter<T>() adds a tagged letter, and Catch() drops it on Pavle. HouseSearch() gives
 * Pavle four side sensors and a feet sensor and places a house, and Walk() presses one key every
 * 0.1 s.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Day2Tests : GameTest
{
    [Fact]
    public void NejcTalksThenTheInstructionsLeadToTheLetterGame()
    {
        var first = Add<PogovorManager1Fenrotia>();
        first.Pogovor = Hidden(6);
        first.GumbNadaljuj.SetActive(false);
        Converse(first, first.Pogovor);
        Assert.Equal("Mail1", Scene);

        Engine.Reset();
        var second = Add<PogovorManager2Fenrotia>();
        second.Pogovor = Hidden(3);
        second.navodilo.SetActive(false);
        Engine.Step();
        Assert.False(second.gumb.activeSelf);
        Converse(second, second.Pogovor, 1);
        // The gumb button stays hidden through the talk and shows 0.2 s after it ends. Pressing it
        // swaps the button for the instructions.
        Engine.Run(0.2f);
        Assert.True(second.gumb.activeSelf);
        second.PokaziNavodilo();
        Assert.True(second.navodilo.activeSelf);
        Assert.False(second.gumb.activeSelf);
        second.Igraj();
        Assert.Equal("PobiranjeCrkFenrotia", Scene);
    }

    [Fact]
    public void MarkoTalkSendsTheDogAndPavleOnToTheLastScene()
    {
        var marko = Add<MarkoFenrotia>();
        var talk = Add<PogovorPavleMarkoHandler>();
        talk.Pogovor = Hidden(6);
        talk.GumbNadaljuj.SetActive(false);
        var dog = Add<KuzaMovementFenrotia>();
        dog.kuzahodi = dog.kuzahodiDrugic = talk;
        var pavle = Add<PavleMovementHojaFenrotiaKuza>(-4);
        pavle.greVen = talk;

        // In the first second Pavle walks from -4 to -2 while Zvonec plays. Marko and the dog
        // appear only after about 5 s.
        Engine.Run(1);
        Assert.False(marko.marko.activeSelf || dog.kuza.activeSelf);
        Assert.Equal(-2, pavle.transform.position.x, 0.1f);
        Assert.True(pavle.Zvonec.isPlaying);
        Engine.Run(4.1f);
        Assert.True(marko.marko.activeSelf && dog.kuza.activeSelf);

        Converse(talk, talk.Pogovor.Take(5).ToArray(), 0.9f);
        Engine.Run(1.5f);
        Assert.Equal(-2.7f, dog.transform.position.x, 0.1f);
        Assert.Equal(-2, pavle.transform.position.x, 0.1f);
        Converse(talk, talk.Pogovor.Skip(5).ToArray(), 0);
        Engine.Run(4);
        Assert.Equal(-12, dog.transform.position.x, 0.1f);
        Assert.Equal("ZadnjaScenaFenrotia", Scene);
    }

    [Fact]
    public void LastTalkBarksThenNejcAndTheDogLeave()
    {
        var talk = Add<PogovorHandlerZadnjiFenrotia>();
        talk.Pogovor = Hidden(4);
        talk.GumbNadaljuj.SetActive(false);
        var nejc = Add<NejcMovementZadnjaFenrotia>();
        nejc.NejcZadnji = talk;
        var dog = Add<KuzaMovementZadnja>(2);
        dog.kuzaZadnji = talk;

        // By 5.1 s Lajanje is playing and the dog has walked from 2 to about -0.5. Nejc holds x 0
        // through three lines and leaves for -12 after the fourth.
        Engine.Run(5.1f);
        Assert.True(talk.Lajanje.isPlaying);
        Assert.Equal(-0.5f, dog.transform.position.x, 0.1f);
        Converse(talk, talk.Pogovor.Take(3).ToArray(), 0);
        Assert.Equal(0, nejc.transform.position.x);
        Converse(talk, talk.Pogovor.Skip(3).ToArray(), 0);
        Engine.Run(4.5f);
        Assert.Equal(-12, nejc.transform.position.x, 0.1f);
        Assert.Equal("TriZnackeFenrotia", Scene);
    }

    static PavleMovementUlicaFenrotia Street()
    {
        var camera = new GameObject("Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        camera.transform.position = new Vector3(0, 0, -10);
        var pavle = Add<PavleMovementUlicaFenrotia>(0, -3);
        pavle.gameObject.tag = "Policist";
        pavle.gameObject.AddComponent<BoxCollider2D>();
        // A 100-pixel sprite at 100 pixels per unit makes Pavle one unit wide.
        pavle.gameObject.AddComponent<SpriteRenderer>().sprite = Sprite.Create(new Texture2D(100, 100), new Rect(0, 0, 100, 100), Vector2.zero, 100);
        pavle.gameObject.AddComponent<BoundariesFenrotia>().MainCamera = camera;
        pavle.skriptaManager = Add<CrkeManagerHandlerFenrotia>();
        // There are fifteen boxes, though the name fills only the first twelve.
        pavle.skriptaManager.izpis = Enumerable.Range(0, 15).Select(_ => new GameObject("Box").AddComponent<Text>()).ToArray();
        Engine.Step();
        return pavle;
    }

    static GameObject Letter<T>(string tag) where T : MonoBehaviour, new()
    {
        var letter = Add<T>().gameObject;
        letter.tag = tag;
        letter.AddComponent<BoxCollider2D>();
        // T must have a public field named tekst; otherwise GetField returns null and the SetValue
        // call throws.
        typeof(T).GetField("tekst").SetValue(letter.GetComponent<T>(), new GameObject("Text").AddComponent<TextMeshPro>());
        return letter;
    }

    // The letter falls onto Pavle, then is sent back to the top.
    static void Catch(GameObject letter, PavleMovementUlicaFenrotia pavle)
    {
        letter.transform.position = pavle.transform.position;
        Engine.Step(0.02f);
        Engine.Step(0.02f);
    }

    [Fact]
    public void PavleWalksInsideTheScreenAndGreenLettersFillTheStreetName()
    {
        var pavle = Street();
        // Holding right moves Pavle 6 units a second, reaching x 3 after 0.5 s, until the screen
        // boundary stops him near 8.39.
        Engine.Axis("Horizontal", 1);
        Engine.KeyDown(KeyCode.RightArrow);
        Engine.Run(0.5f);
        Assert.Equal(3, pavle.transform.position.x, 0.1f);
        Assert.True(Walking(pavle, "IsHojaDesno"));
        Engine.Run(2);
        Assert.Equal(8.39f, pavle.transform.position.x, 0.05f);
        Engine.Axis("Horizontal", 0);
        Engine.KeyUp(KeyCode.RightArrow);
        Engine.Step();
        Assert.False(Walking(pavle, "IsHojaDesno"));

        var green = Letter<ZeleneCrkeFenrotia>("ZelenaCrka");
        green.GetComponent<ZeleneCrkeFenrotia>().skriptaManager = pavle.skriptaManager;
        Engine.Step();
        var boxes = pavle.skriptaManager.izpis;
        // The 1000 cap keeps the loop finite if the first twelve boxes never fill.
        for (int i = 0; i < 1000 && boxes.Take(12).Any(box => box.text == null); i++)
        {
            Catch(green, pavle);
        }
        // Boxes 12 to 14 stay null and string.Concat adds nothing for them, so the twelve caught
        // letters alone must spell the name. Green letters cost no lives.
        Assert.Equal("BOBROVAULICA", string.Concat(boxes.Select(box => box.text)));
        Assert.Equal(3, pavle.lives);
    }

    [Fact]
    public void ThirdRedLetterStopsTheGameAndRestartPlaysAgain()
    {
        var pavle = Street();
        var red = Letter<RdeceCrkeFenrotia>("RdecaCrka");
        Engine.Step();
        // Lives start at 3, so two red letters leave 1. The third shows the replay button and
        // freezes the letter in place.
        Catch(red, pavle);
        Catch(red, pavle);
        Assert.Equal("1", pavle.livesText.text);
        Assert.False(pavle.IgrajPonovno.activeSelf);
        Catch(red, pavle);
        Assert.True(pavle.IgrajPonovno.activeSelf);
        float height = red.transform.position.y;
        Engine.Run(1);
        Assert.Equal(height, red.transform.position.y);

        // Restart reloads the street scene, resets lives to 3, hides the button and lets the
        // letter fall again.
        pavle.Restart();
        Assert.Equal("PobiranjeCrkFenrotia", Scene);
        Assert.Equal("3", pavle.livesText.text);
        Assert.False(pavle.IgrajPonovno.activeSelf);
        Engine.Run(0.1f);
        Assert.True(red.transform.position.y < height);
    }

    [Fact]
    public void StreetNameTakesOnlyTheLettersItStillNeeds()
    {
        var manager = Street().skriptaManager;
        // Each letter fills the first empty box that needs it. B goes to box 0 and then box 2, X
        // is refused, the third B finds no B slot left, and A lands at 6.
        foreach (var letter in new[] { "B", "X", "B", "B", "A" })
        {
            manager.setCrka(letter);
        }
        Assert.Equal(new[] { "B", null, "B", null, null, null, "A", null }, manager.izpis.Take(8).Select(box => box.text));
        // deleteCrka sets every box to the empty string, and such boxes count as open again, so B
        // returns to box 0.
        manager.deleteCrka();
        Assert.All(manager.izpis, box => Assert.Equal("", box.text));
        manager.setCrka("B");
        Assert.Equal("B", manager.izpis[0].text);
    }

    static PavleHisaMovement HouseSearch(float houseX, float houseY)
    {
        new GameObject("Cloud") { tag = "oblak" };
        new GameObject("Cloud2") { tag = "oblakNavodilo" };
        var pavle = Add<PavleHisaMovement>();
        // Each sensor sits half a unit from Pavle's centre on its own side, is named for it, and
        // reports to Pavle through CheckCollisionHisa.
        foreach (var (side, x, y) in new[] { ("up", 0f, 0.5f), ("down", 0f, -0.5f), ("left", -0.5f, 0f), ("right", 0.5f, 0f) })
        {
            var sensor = Tagged("Untagged", x, y, 0.2f);
            sensor.name = side;
            sensor.transform.SetParent(pavle.transform);
            sensor.AddComponent<CheckCollisionHisa>().skripta = pavle;
        }
        var feet = Tagged("Untagged", 0, 0, 0.2f);
        feet.transform.SetParent(pavle.transform);
        feet.AddComponent<PravaHisaHandlerFenrotia>().skripta = pavle;
        // Houses are placed in multiples of 0.716, the distance Pavle moves per key press.
        Tagged("house", houseX, houseY, 0.3f);
        PlayerPrefs.SetInt("PoskusiFenrotiaScenaHisa", 1);
        Engine.Step();
        return pavle;
    }

    static void Walk(params KeyCode[] keys)
    {
        foreach (var key in keys)
        {
            Press(key);
            Engine.Run(0.1f);
        }
    }

    [Fact]
    public void RightStepsToTheRightHouseLeadToTheTalkBeforeIt()
    {
        var manager = Add<PogovorManagerFenrotia3>();
        manager.gumb2.SetActive(false);
        Engine.Step();
        // On start the manager shows gumb2 and saves attempt 1; gumbIgraj2 then loads the search.
        Assert.True(manager.gumb2.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("PoskusiFenrotiaScenaHisa"));
        manager.gumbIgraj2();
        Assert.Equal("IskanjePraveHiseFenrotia", Scene);

        Engine.Reset();
        var pavle = HouseSearch(21 * 0.716f, -6 * 0.716f);
        Assert.False(pavle.oblacek.activeSelf || pavle.oblacek2.activeSelf);
        var keys = new[] { KeyCode.None, KeyCode.UpArrow, KeyCode.DownArrow, KeyCode.LeftArrow, KeyCode.RightArrow };
        // Digits map 1 to up, 2 to down, 3 to left and 4 to right, and the space is dropped. The
        // route nets 25 right minus 4 left and 8 up minus 14 down, ending on the house at 21 steps
        // right and 6 down.
        Walk("4444111444444222222233222224444444444111114444422 33".Where(char.IsDigit).Select(step => keys[step - '0']).ToArray());
        Press(KeyCode.Space);
        Assert.Equal("PogovorPredHisoFenrotia", Scene);
    }

    [Fact]
    public void WallBlocksItsSideUntilPavleStepsAway()
    {
        var pavle = HouseSearch(10, 10);
        // A wall just above Pavle blocks the up step. After a step down and one back up he is at y
        // 0 again, and a right step moves the full 0.716.
        Tagged("ovira", 0, 0.8f, 0.5f);
        Walk(KeyCode.UpArrow);
        Assert.Equal(0, pavle.transform.position.y);
        Walk(KeyCode.DownArrow, KeyCode.UpArrow, KeyCode.RightArrow);
        Assert.Equal(0, pavle.transform.position.y, 0.001f);
        Assert.Equal(0.716f, pavle.transform.position.x, 0.001f);
    }

    [Theory]
    [InlineData(5f, false)]
    [InlineData(0.716f, true)]
    public void SpaceAnywhereButAfterTheRightStepsCountsAnAttemptAndReloads(float houseX, bool atHouse)
    {
        // Space one step from the start counts an attempt whether or not a house is there, and
        // only the cloud shown differs. The next step is blocked, and after 4 s the count is 2 and
        // the search reloads.
        var pavle = HouseSearch(houseX, 0);
        Walk(KeyCode.RightArrow);
        Press(KeyCode.Space);
        Assert.Equal(atHouse, pavle.oblacek2.activeSelf);
        Assert.Equal(!atHouse, pavle.oblacek.activeSelf);
        Walk(KeyCode.RightArrow);
        Assert.Equal(0.716f, pavle.transform.position.x, 0.001f);
        Engine.Run(4);
        Assert.Equal(2, PlayerPrefs.GetInt("PoskusiFenrotiaScenaHisa"));
        Assert.Equal("IskanjePraveHiseFenrotia", Scene);
    }

    static PogovorZnackeFenrotia BadgeTalk(int attempts)
    {
        PlayerPrefs.SetInt("PoskusiFenrotiaScenaHisa", attempts);
        var talk = Add<PogovorZnackeFenrotia>();
        talk.TriZnackeF = Hidden(5);
        talk.DveZnackiF = Hidden(5);
        talk.EnaZnackaF = Hidden(5);
        talk.Znacke3Glasovi = Voices(5);
        talk.Znacke2Glasovi = Voices(5);
        talk.Znacke1Glasovi = Voices(5);
        talk.GumbNadaljuj.SetActive(false);
        return talk;
    }

    [Fact]
    public void BadgeTalkAfterTheFirstTrySendsSheriffThenPavleOff()
    {
        var talk = BadgeTalk(1);
        var sheriff = Add<SerifPrideNaScenoFenrotia>(6);
        sheriff.konec = talk;
        var pavle = Add<PavleHodiZnackeFenrotia>();
        pavle.konec = talk;

        // With one attempt, four lines save day 2 and bring the sheriff from 6 to about 2.2. He
        // walks left 0.5 s later, and Pavle stays at 0 until the last line.
        Converse(talk, talk.TriZnackeF.Take(4).ToArray());
        Assert.Equal(2, PlayerPrefs.GetInt("KateriDan"));
        Assert.Equal(2.2f, sheriff.transform.position.x, 0.1f);
        Engine.Run(0.5f);
        Assert.True(Walking(sheriff, "isSerifHojaLevo"));
        Assert.Equal(0, pavle.transform.position.x);
        Converse(talk, talk.TriZnackeF.Skip(4).ToArray(), 0);
        Engine.Run(5.5f);
        Assert.Equal("Zakljucek_Torvetia8", Scene);
    }

    [Theory]
    [InlineData(2)]
    [InlineData(4)]
    public void MoreHouseAttemptsGiveFewerBadgeLines(int attempts)
    {
        var talk = BadgeTalk(attempts);
        // Two attempts select the two-badge lines and four select the one-badge lines. Either way
        // the index reaches 5 and no three-badge line shows.
        Converse(talk, attempts == 2 ? talk.DveZnackiF : talk.EnaZnackaF);
        Assert.Equal(5, talk.index);
        Assert.All(talk.TriZnackeF, line => Assert.False(line.activeSelf));
    }
}
