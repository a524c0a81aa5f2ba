/*
 * Exercises the first day's scenes end to end. Each test builds its game objects with GameTest
 * helpers, drives time, clicks, buttons and dialogue through Engine, and checks what is active,
 * where things stand, what PlayerPrefs holds and which scene loads. The face game is built by
 * FaceGame() and answered through Answer(), which times each click to come after the choices
 * appear. The coin run is assembled by CoinRun(), which wires the spawner, runner, catching border
 * and start button to each other before any test drives them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Day1Tests : GameTest
{
    [Fact]
    public void SheriffTalksSixVoicedLinesThenWalksOffToGrandma()
    {
        var talk = Add<PavleSerifConversation>();
        talk.Pogovor = Hidden(6);
        talk.GumbNadaljuj.SetActive(false);
        var sheriff = Add<SerifMovementZacetek>(8);
        sheriff.konecpogovora = talk;

        // The first line has not appeared at 4.9 s, but Serif1 is playing by 5.1 s while the
        // continue button stays hidden.
        Engine.Run(4.9f);
        Assert.False(talk.Pogovor[0].activeSelf);
        Engine.Run(0.2f);
        Assert.True(talk.Serif1.isPlaying);
        Assert.False(talk.GumbNadaljuj.activeSelf);
        // The sheriff holds x 8 through the whole talk and starts walking half a second after it.
        // The grandmother's scene follows 2 s after the last line.
        Converse(talk, talk.Pogovor, 0);
        Assert.Equal(8, sheriff.transform.position.x);

        Engine.Run(0.5f);
        Assert.True(Walking(sheriff, "isSerifWalkRightTorvetia2"));
        Engine.Run(1.5f);
        Assert.Equal("PrihodBabice_Torvetia1", Scene);
    }

    [Fact]
    public void PolicemanSetsTheHandbagDownAndItGoesAfterTheNinthLine()
    {
        var talk = Add<ChatingSceneWithHandbag>();
        talk.Pogovor = Hidden(9);
        talk.Glasovi = Voices(9);
        talk.GumbNadaljuj.SetActive(false);
        var policeman = Add<PolicistMovementWithHandbag>(6);
        policeman.Handbags = Hidden(2);
        policeman.Handbags[0].SetActive(true);
        policeman.indekss = talk;

        // By 2 s the first handbag has been swapped for the second and the policeman stands still.
        // The second bag stays through eight lines and goes only after the ninth.
        Engine.Run(2);
        Assert.False(policeman.Handbags[0].activeSelf || Walking(policeman, "isPolicistWalkLeftTorvetia8"));
        Assert.True(policeman.Handbags[1].activeSelf);
        Converse(talk, talk.Pogovor.Take(8).ToArray(), 3);
        Assert.True(policeman.Handbags[1].activeSelf);
        Converse(talk, talk.Pogovor.Skip(8).ToArray(), 0);
        Assert.False(policeman.Handbags[1].activeSelf);
    }

    [Fact]
    public void SpriteFadesOutInOneSecond()
    {
        var fade = Add<FadeInFadeOutHandler>();
        fade.gameObject.AddComponent<SpriteRenderer>();
        // Alpha falls steadily, near 0.5 at half a second and exactly 0 once the full second has
        // passed.
        Engine.Run(0.5f);
        Assert.InRange(fade.spriteToFade.color.a, 0.4f, 0.6f);
        Engine.Run(0.6f);
        Assert.Equal(0, fade.spriteToFade.color.a);
    }

    static GameManagerHandler FaceGame()
    {
        new GameObject("Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        var game = Add<GameManagerHandler>();
        // Six parts of three choices each; only the clickable set gets colliders, and the view
        // copies have none.
        game.body_parts = Enumerable.Range(0, 6).Select(_ => Choices(true)).ToArray();
        game.body_parts_view = Enumerable.Range(0, 6).Select(_ => Choices(false)).ToArray();
        game.questions = Enumerable.Range(0, 6).Select(_ => new GameObject("question").AddComponent<SpriteRenderer>().gameObject).ToArray();
        game.checking = new bool[6];
        game.right_wrong = new[] { new GameObject("right"), new GameObject("wrong") };
        Engine.Step();
        game.GameStart();
        return game;
    }

    static GameObject Choices(bool clickable)
    {
        var part = new GameObject("part");
        for (int k = 0; k < 3; k++)
        {
            var choice = new GameObject(k.ToString());
            choice.transform.SetParent(part.transform);
            // Choices 0, 1 and 2 sit at world x -3, 0 and 3.
            choice.transform.position = new Vector3(k * 3 - 3, 0, 0);
            choice.AddComponent<SpriteRenderer>();
            if (clickable)
            {
                choice.AddComponent<BoxCollider2D>();
            }
        }
        return part;
    }

    // The choices fade in 3 s after each question; the player clicks one on the screen.
    static void Answer(params int[] choices)
    {
        foreach (int k in choices)
        {
            // The 3.1 s wait lets the choices finish fading in, and the step after the click lets
            // the game handle it before the next question.
            Engine.Run(3.1f);
            // Each world unit is taken as 108 pixels from the centre of the 1920 by 1080 screen.
            // So choice 2, at x 3, is clicked at pixel 960 + 3 × 108 = 1284.
            Engine.Click(new Vector3(960 + (k * 3 - 3) * 108, 540, 0));
            Engine.Step();
        }
    }

    [Fact]
    public void RightFaceIsSavedWithItsAttemptsAndLeadsOn()
    {
        var game = FaceGame();
        Engine.Run(1);
        Assert.False(game.body_parts[0].transform.GetChild(0).gameObject.activeSelf);
        // The sequence 0, 1, 2, 2, 0, 2 is the right face. The last part's view shows choice 2
        // only, the right mark appears and one attempt is saved.
        Answer(0, 1, 2, 2, 0, 2);
        Assert.True(game.body_parts_view[5].transform.GetChild(2).gameObject.activeSelf);
        Assert.False(game.body_parts_view[5].transform.GetChild(0).gameObject.activeSelf);
        Assert.True(game.right_wrong[0].activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("PoskusiTorvetia"));
        Engine.Run(5.1f);
        Assert.Equal("Babica_Torvetia4", Scene);

        var face = Add<ObrazHandler>();
        face.elementi = new[] { new GameObject("a"), new GameObject("b") };
        face.MakeInvisible();
        face.MakeVisible(1);
        Assert.False(face.elementi[0].activeSelf);
        Assert.True(face.elementi[1].activeSelf);
    }

    [Fact]
    public void WrongFaceSavesNothingAndRestartStartsAFreshAttempt()
    {
        var game = FaceGame();
        // Changing only the last answer to 1 marks the face wrong. No attempt is saved and no
        // scene loads after 5.1 s.
        Answer(0, 1, 2, 2, 0, 1);
        Assert.True(game.right_wrong[1].activeSelf);
        Assert.False(game.right_wrong[0].activeSelf);
        Engine.Run(5.1f);
        Assert.Equal(0, PlayerPrefs.GetInt("PoskusiTorvetia"));
        Assert.Null(Scene);

        game.Restart();
        Assert.False(game.right_wrong[1].activeSelf);
        Answer(1, 1, 2, 2, 0, 2);
        Assert.True(game.right_wrong[1].activeSelf);
        Assert.False(game.right_wrong[0].activeSelf);

        game.Restart();
        Answer(0, 1, 2, 2, 0, 2);
        Assert.True(game.right_wrong[0].activeSelf);
        // Two wrong tries and one right one save 3, so wrong tries are counted even though only a
        // right face writes the count.
        Assert.Equal(3, PlayerPrefs.GetInt("PoskusiTorvetia"));
        Engine.Run(5.1f);
        Assert.Equal("Babica_Torvetia4", Scene);
    }

    static (SpawnObstacles, policist, Border, GameStart) CoinRun(float height)
    {
        // Coins are half-unit obstacles with bodies, registered through Engine.Prefab. The spawner
        // gets the coin, an x range of -4 to 4 and 0.05 s between spawns.
        var coin = Tagged("Obstacle", size: 0.5f);
        coin.AddComponent<Rigidbody2D>();
        Engine.Prefab(coin);
        var spawner = Add<SpawnObstacles>(0, height);
        spawner.obstacle = coin;
        spawner.minX = -4;
        spawner.maxX = 4;
        spawner.timeBetweenSpawn = 0.05f;
        spawner.gameOverPanel.SetActive(false);
        var runner = spawner.rezultat = Add<policist>();
        runner.skripta = spawner;
        runner.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(2, 2);
        Body(runner);
        // A 40-unit-wide border at y -10 collects in uniceni the coins the runner does not catch.
        var border = spawner.stevilounicenih = Add<Border>(0, -10);
        border.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(40, 1);
        var start = Add<GameStart>();
        start.skripta = spawner;
        start.gameStartPanel = spawner.gameStartPanel;
        return (spawner, runner, border, start);
    }

    [Fact]
    public void CoinRunCountsCaughtAndMissedCoinsUpToAHundred()
    {
        var (spawner, runner, border, start) = CoinRun(6);
        var background = Add<LoopingBackground>();
        background.backgroundRenderer = background.gameObject.AddComponent<SpriteRenderer>();
        background.backgroundSpeed = 0.1f;
        background.skripta = spawner;
        var over = Add<GameOver>();
        over.gameOverPanel = spawner.gameOverPanel;
        over.rezultat = runner;

        // Nothing spawns and the background does not scroll until Zacniigro is called. After 9 s,
        // caught plus missed coins add up to the 100 spawned.
        Engine.Run(1);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Obstacle"));
        Assert.Equal(0, background.backgroundRenderer.material.mainTextureOffset.x);
        start.Zacniigro();
        Engine.Run(9);
        Assert.True(background.backgroundRenderer.material.mainTextureOffset.x > 0.5f);
        Assert.True(runner.score > 0 && border.uniceni > 0);
        Assert.Equal(100, runner.score + border.uniceni);
        Assert.Equal(100, spawner.stevilozlatnikov);
        Assert.True(spawner.gameOverPanel.activeSelf);
        Assert.Equal(runner.score.ToString(), runner.tekst.text);
        Assert.Equal(runner.score.ToString(), over.koncnirezultat.text);
        // 5.1 s after the panel shows, the caught count is saved and the next scene loads.
        Engine.Run(5.1f);
        Assert.Equal(runner.score, PlayerPrefs.GetInt("SteviloPobranihZlatnikov"));
        Assert.Equal("Babica_Torvetia6", Scene);
    }

    [Fact]
    public void CoinRunWaitsForTheStartAndEndsOnlyAtAHundred()
    {
        // A spawn height of 100 keeps coins from reaching the runner, so the counts are set by
        // hand. 60 caught plus 39 missed keeps the game going, and plus 40 ends it.
        var (spawner, runner, border, start) = CoinRun(100);
        // A jump before the start leaves the runner at y 0; after the start, the same button gives
        // an upward velocity.
        Engine.ButtonDown("Jump");
        Engine.Run(1);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Obstacle"));
        Assert.Equal(0, runner.transform.position.y);

        start.Zacniigro();
        Engine.ButtonDown("Jump");
        Engine.Step();
        Assert.NotEmpty(GameObject.FindGameObjectsWithTag("Obstacle"));
        Assert.True(runner.GetComponent<Rigidbody2D>().velocity.y > 0);
        runner.score = 60;
        border.uniceni = 39;
        Engine.Run(0.2f);
        Assert.False(spawner.gameOverPanel.activeSelf);
        border.uniceni = 40;
        Engine.Run(0.2f);
        Assert.True(spawner.gameOverPanel.activeSelf);
    }

    static ChatingZnackeS BadgeTalk(int attempts)
    {
        PlayerPrefs.SetInt("PoskusiTorvetia", attempts);
        var talk = Add<ChatingZnackeS>();
        talk.TriZnackeS = Hidden(5);
        talk.DveZnackiS = Hidden(6);
        talk.EnaZnackaS = Hidden(5);
        talk.GumbNadaljuj.SetActive(false);
        return talk;
    }

    [Fact]
    public void BadgeTalkAfterOneAttemptSendsSheriffThenPavleOff()
    {
        var talk = BadgeTalk(1);
        var sheriff = Add<SerifZnackeMovementS>(6);
        sheriff.konec = talk;
        var pavle = Add<PavleZnackeMovingS>();
        pavle.konec = talk;

        // With one attempt the three-badge talk runs. After four lines, day 1 is saved and the
        // sheriff has walked from 6 to about 2.2, while Pavle waits at 0 until the last line.
        Converse(talk, talk.TriZnackeS.Take(4).ToArray());
        Assert.Equal(1, PlayerPrefs.GetInt("KateriDan"));
        Assert.Equal(2.2f, sheriff.transform.position.x, 0.1f);
        Engine.Run(0.5f);
        Assert.True(Walking(sheriff, "isSerifWalkRight"));
        Assert.Equal(0, pavle.transform.position.x);
        Converse(talk, talk.TriZnackeS.Skip(4).ToArray(), 0);
        Engine.Run(5.5f);
        Assert.Equal("Zakljucek_Torvetia8", Scene);
        Assert.Empty(errors.ToString());
    }

    [Theory]
    [InlineData(2)]
    [InlineData(3)]
    public void MoreAttemptsGiveFewerBadgeLines(int attempts)
    {
        var talk = BadgeTalk(attempts);
        // Two attempts use the six-line two-badge talk and three use the five-line one-badge talk.
        // Either way the talk ends without logging errors and no three-badge line shows.
        Converse(talk, attempts == 2 ? talk.DveZnackiS : talk.EnaZnackaS);
        Assert.True(talk.endconversationznackeS);
        Assert.Empty(errors.ToString());
        Assert.All(talk.TriZnackeS, line => Assert.False(line.activeSelf));
    }
}
