/*
 * Checks the title menu script: after one engine step its theme is playing, each view method shows
 * its own panel and buttons while hiding the rest, and the start method loads the first story
 * scene.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void MenuPlaysThemeSwitchesViewsAndStartsTheStory()
    {
        var menu = Add<StartingGame>();
        // A 120000-sample clip at 1000 samples per second lasts 120 seconds, so it cannot end
        // within the single step below.
        menu.ThemeSong.clip = AudioClip.Create("Theme", 120000, 1, 1000, false);
        // Both panels start hidden, so the asserts show that the view methods themselves turned
        // them on.
        menu.OpisIgre.SetActive(false);
        menu.GameCreators.SetActive(false);
        Engine.Step();
        Assert.True(menu.ThemeSong.isPlaying);

        menu.Opis();
        Assert.True(menu.OpisIgre.activeSelf && menu.ButtonNazaj.activeSelf && menu.ButtonLegende.activeSelf);
        Assert.False(menu.ButtonZacetek.activeSelf || menu.ButtonOpis.activeSelf);
        menu.Naslovna();
        Assert.True(menu.ButtonZacetek.activeSelf && menu.ButtonOpis.activeSelf);
        Assert.False(menu.OpisIgre.activeSelf || menu.ButtonNazaj.activeSelf);
        menu.gamecreators();
        Assert.True(menu.GameCreators.activeSelf && menu.ButtonNazaj2.activeSelf);
        Assert.False(menu.ButtonZacetek.activeSelf || menu.OpisIgre.activeSelf);

        menu.Scene2();
        Assert.Equal("PavlePrideNaPostajo", Scene);
    }
}
