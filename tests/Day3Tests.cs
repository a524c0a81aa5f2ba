/*
 * Covers the third day: grandpa's talks, the maze, the yard and the badge talk. In the maze the
 * player builds a program of arrow steps that a runner then follows; in the yard Pavle collects
 * keys while dogs pace nearby. Maze() lays turn marks for the solution and tags the try-again and
 * done objects, and Yard() builds Pavle with a body and a hidden message. Tests drive these
 * through their public button methods and check positions, active objects, saved attempts and the
 * next scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Day3Tests : GameTest
{
    [Fact]
    public void GrandpaTalksLeadToTheMazeAndThenTheYard()
    {
        var talk = Add<ChatingDediPavle1>();
        talk.chating = Hidden(6);
        talk.GumbNadaljuj.SetActive(false);
        Converse(talk, talk.chating);
        Assert.Equal("LabirintA", Scene);

        Engine.Reset();
        var second = Add<PogovorcekCyvanix>();
        second.chating = Hidden(6);
        second.GumbNadaljuj.SetActive(false);
        Converse(second, second.chating, 8);
        Assert.Equal("DvorisceCyvanix", Scene);
    }

    // A maze whose turn marks lead the runner right, down, right to Stop.
    static Klik Maze()
    {
        new GameObject("TryAgain") { tag = "Gumbek" };
        new GameObject("Done") { tag = "Uspelo" };
        var klik = Add<Klik>();
        klik.resitev = new[] { "Desno", "Dol", "Desno" };
        klik.algoritem = new string[0];
        var runner = klik.skripta = Add<KoZmagaA>();
        runner.rb = Body(runner);
        runner.moveSpeed = 3;
        runner.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(0.2f, 0.2f);
        Tagged("PojtDol", 3, 0);
        Tagged("PojtDesno", 2.4f, -3);
        Tagged("Stop", 6, -2.4f);
        Engine.Step();
        return klik;
    }

    [Fact]
    public void RightProgramRunsTheMazeToGrandpasHouse()
    {
        var instructions = Add<LabirintNavodila>();
        instructions.Skrij();
        Assert.False(instructions.Navodila.activeSelf || instructions.Play.activeSelf);
        var klik = Maze();
        Assert.False(klik.gumbek1.activeSelf || klik.gumbek2.activeSelf);
        foreach (var step in klik.resitev)
        {
            klik.Neki(step);
        }
        // Each step adds one arrow to the canvas; the third arrow's sprite is 100 pixels wide.
        Assert.Equal(3, klik.canvas.transform.childCount);
        Assert.Equal(100, klik.canvas.transform.GetChild(2).GetComponent<SpriteRenderer>().sprite.rect.width);

        // A right program shows gumbek2, hides gumbPojdi and Gor, and saves attempt 1. At speed 3
        // the runner reaches about (5.4, -2.4) within 3 s, and the next scene loads 2 s later.
        klik.Pojdi();
        Assert.True(klik.gumbek2.activeSelf);
        Assert.False(klik.gumbPojdi.activeSelf || klik.Gor.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("PoskusiCyvanix"));
        Engine.Run(3);
        Assert.Equal(5.4f, klik.skripta.transform.position.x, 0.1f);
        Assert.Equal(-2.4f, klik.skripta.transform.position.y, 0.1f);
        Assert.Null(Scene);
        Engine.Run(2);
        Assert.Equal("PredDedijevoHiso_Cyvanix", Scene);
    }

    [Fact]
    public void WrongProgramCountsAnAttemptAndTryingAgainClearsIt()
    {
        var klik = Maze();
        klik.Neki("Gor");
        // A wrong program shows gumbek1, starts LabirintNarobe playing and raises PoskusiLabirint
        // to 2 without moving the runner.
        klik.Pojdi();
        Assert.True(klik.gumbek1.activeSelf);
        Assert.True(klik.LabirintNarobe.isPlaying);
        Assert.Equal(2, klik.PoskusiLabirint);
        Engine.Run(1);
        Assert.Equal(0, klik.skripta.transform.position.x);

        // PoskusiSeEnkrat clears the arrows and the program, and the following step lets the
        // removal take effect. The right run afterwards saves 2, the count reached by then.
        klik.PoskusiSeEnkrat();
        Engine.Step();
        Assert.False(klik.gumbek1.activeSelf);
        Assert.Equal(0, klik.canvas.transform.childCount);
        Assert.Empty(klik.algoritem);
        foreach (var step in klik.resitev)
        {
            klik.Neki(step);
        }
        klik.Pojdi();
        Assert.Equal(2, PlayerPrefs.GetInt("PoskusiCyvanix"));
    }

    [Fact]
    public void StepsAreDrawnInRowsAndErasedFromTheEnd()
    {
        var klik = Maze();
        for (int i = 0; i < 20; i++)
        {
            klik.Neki(i == 19 ? "Levo" : "Gor");
        }
        var canvas = klik.canvas.transform;
        // Arrows run 1 unit apart from x -5.5 at y -2.5, so the 19th sits at 12.5. The 20th wraps
        // back to x -5.5 on a row 1.2 lower.
        Assert.Equal(new Vector3(12.5f, -2.5f, 1).ToString(), canvas.GetChild(18).position.ToString());
        Assert.Equal(new Vector3(-5.5f, -3.7f, 1).ToString(), canvas.GetChild(19).position.ToString());

        // ZbrisiKorak drops only the last step and its arrow, leaving 19 Gor steps; Zbrisi removes
        // them all.
        klik.ZbrisiKorak();
        Engine.Step();
        Assert.Equal(19, canvas.childCount);
        Assert.Equal(Enumerable.Repeat("Gor", 19), klik.algoritem);
        Assert.Equal("arrowGor", canvas.GetChild(18).name);
        klik.Zbrisi();
        Engine.Step();
        Assert.Equal(0, canvas.childCount);
        Assert.Empty(klik.algoritem);
    }

    static PavleNaokolA Yard(float y)
    {
        new GameObject("Message") { tag = "konc" };
        var pavle = Add<PavleNaokolA>(0, y);
        pavle.gameObject.tag = "Player";
        pavle.gameObject.AddComponent<BoxCollider2D>();
        pavle.rb = Body(pavle);
        pavle.moveSpeed = 4;
        pavle.gumbek2.SetActive(false);
        return pavle;
    }

    [Fact]
    public void SixKeysOpenTheWayToTheHouse()
    {
        var pavle = Yard(0);
        // Keys lie at x 1 to 6 along Pavle's path, with a stopper above and the house at x 10.
        var keys = Enumerable.Range(1, 6).Select(x => Tagged("Pickup", x, 0, 0.3f)).ToArray();
        var stopper = Tagged("Stopper", 0, 5);
        Tagged("Hisa", 10, 0);
        Engine.Step();
        Assert.False(pavle.gumbek1.activeSelf);

        Engine.Axis("Horizontal", 1);
        Engine.Run(1.2f);
        Assert.True(Walking(pavle, "isWalkRight"));
        // At 4 units a second Pavle reaches about x 4.8 in 1.2 s, so keys 1 to 4 are gone while
        // key 6 remains. A taken key tests false.
        Assert.True(keys.Take(4).All(key => !key) && keys.Skip(5).All(key => key));
        Assert.True(stopper);
        // The stopper goes about 0.5 s later, once the sixth key is taken. The message shows near
        // the house, and the badge scene follows 2 s after.
        Engine.Run(0.5f);
        Assert.False(stopper);
        Engine.Run(0.6f);
        Assert.True(pavle.gumbek1.activeSelf);
        Engine.Run(2);
        Assert.Equal("Znacke_Aljaa", Scene);
    }

    [Fact]
    public void DogsPaceBetweenTheEdgesAndStopPavleWhenTheyReachHim()
    {
        var pavle = Yard(5);
        var message = pavle.gumbek2;
        var dogA = Add<PremikanjePsaA>();
        dogA.rb = Body(dogA);
        dogA.gameObject.AddComponent<BoxCollider2D>();
        dogA.gumbek2 = message;
        var dogB = Add<PremikanjePsaB>(0, -3);
        dogB.rb = Body(dogB);
        dogB.gameObject.AddComponent<BoxCollider2D>();
        dogB.gumbek2 = message;
        dogA.moveSpeed = dogB.moveSpeed = 2;
        // Two edges 6 units wide at x -5 and 5 turn the dogs around; dog A starts at 0 and dog B
        // at -3.
        Tagged("Rob", -5, -1.5f, 6);
        Tagged("Rob", 5, -1.5f, 6);

        Engine.Run(0.5f);
        Assert.True(Walking(dogA, "isWalkLeft") && Walking(dogB, "jeWalkLeft"));
        Engine.Run(1);
        Assert.True(Walking(dogA, "isWalkRight") && Walking(dogB, "jeWalkRight"));
        Assert.False(message.activeSelf);
        Engine.Run(1.5f);
        Assert.True(Walking(dogA, "isWalkLeft") && dogA.transform.position.x < 1.5f);

        Engine.Axis("Horizontal", 1);
        // Putting Pavle on dog A shows the message within 0.1 s and stops him although right is
        // still held. 3 s later the message hides and the yard reloads.
        pavle.transform.position = dogA.transform.position;
        Engine.Run(0.1f);
        Assert.True(message.activeSelf);
        Engine.Run(1);
        Assert.Equal(0, pavle.rb.velocity.x);
        Engine.Run(2);
        Assert.False(message.activeSelf);
        Assert.Equal("DvorisceCyvanix", Scene);
    }

    static ChatingZnackeA BadgeTalk(int attempts)
    {
        PlayerPrefs.SetInt("PoskusiCyvanix", attempts);
        var talk = Add<ChatingZnackeA>();
        talk.TriZnackeA = Hidden(5);
        talk.DveZnackiA = Hidden(5);
        talk.EnaZnackaA = Hidden(5);
        talk.GumbNadaljuj.SetActive(false);
        return talk;
    }

    [Fact]
    public void BadgeTalkAfterTheMazeSendsSheriffAndPavleOff()
    {
        var talk = BadgeTalk(1);
        var sheriff = Add<SerifZnackeMovementA>(6);
        sheriff.konec = talk;
        var pavle = Add<PavleZnackeMovingA>();
        pavle.konec = talk;

        // Four lines save day 3 and bring the sheriff to about 2.2, while Pavle holds 0. After the
        // last line both walk off and the closing scene loads.
        Converse(talk, talk.TriZnackeA.Take(4).ToArray());
        Assert.Equal(3, PlayerPrefs.GetInt("KateriDan"));
        Assert.Equal(2.2f, sheriff.transform.position.x, 0.1f);
        Assert.Equal(0, pavle.transform.position.x);
        Converse(talk, talk.TriZnackeA.Skip(4).ToArray(), 0);
        Engine.Run(0.5f);
        Assert.True(Walking(sheriff, "isSerifWalkRight") && Walking(pavle, "isPavleWalkLeft"));
        Engine.Run(5);
        Assert.Equal("Zakljucek_Torvetia8", Scene);
        Assert.Empty(errors.ToString());
    }

    [Theory]
    [InlineData(2)]
    [InlineData(3)]
    public void MoreMazeAttemptsGiveFewerBadgeLines(int attempts)
    {
        var talk = BadgeTalk(attempts);
        // Two attempts select the two-badge lines and three select the one-badge lines; both reach
        // index 5 without errors.
        Converse(talk, attempts == 2 ? talk.DveZnackiA : talk.EnaZnackaA);
        Assert.Equal(5, talk.index);
        Assert.All(talk.TriZnackeA, line => Assert.False(line.activeSelf));
        Assert.Empty(errors.ToString());
    }
}
