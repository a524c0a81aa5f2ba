/*
 * Tests the badge screens and the closing talk. Each case saves day and attempt counts in
 * PlayerPrefs, adds the component with hidden badge objects and steps the engine once so the
 * component sees them. It then checks which badges, titles, saved totals and next scenes result.
 * Shown() turns a badge array into the indices of its active objects, and every badge assertion
 * compares those indices.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BadgeTests : GameTest
{
    static ShowZnackeTorvetia Badges(int day, int torvetia, int fenrotia = 0, int cyvanix = 0)
    {
        PlayerPrefs.SetInt("KateriDan", day);
        PlayerPrefs.SetInt("PoskusiTorvetia", torvetia);
        PlayerPrefs.SetInt("PoskusiFenrotiaScenaHisa", fenrotia);
        PlayerPrefs.SetInt("PoskusiCyvanix", cyvanix);
        var show = Add<ShowZnackeTorvetia>();
        show.ZnackeTorvetia = Hidden(5);
        show.ZnackeView = Hidden(9);
        Engine.Step();
        return show;
    }

    static int[] Shown(GameObject[] badges) => Enumerable.Range(0, badges.Length).Where(i => badges[i].activeSelf).ToArray();

    /// <summary>
    /// The row ends with six lit badges, and the saved total is six. Eight seconds after opening,
    /// the last day's screen moves on.
    /// </summary>
    [Fact]
    public void LastDayMovesItsBadgeIntoTheRowAndSavesTheTotal()
    {
        var show = Badges(3, 1, 2, 3);
        Assert.Equal(new[] { 1 }, Shown(show.ZnackeTorvetia));
        Assert.Equal(new[] { 0, 1, 2, 3, 4 }, Shown(show.ZnackeView));
        Engine.Run(5);
        Assert.True(show.PrenosZnack.isPlaying);
        Assert.Empty(Shown(show.ZnackeTorvetia));
        Assert.Equal(new[] { 0, 1, 2, 3, 4, 6 }, Shown(show.ZnackeView));
        Engine.Run(3);
        Assert.Equal(6, PlayerPrefs.GetInt("SestevekZnackKoncni"));
        Assert.Equal("PodelitevNazivaKonec", Scene);
    }

    /// <summary>
    /// In the second row, the first-day badges at 0 and 1 stay lit and the three large ones join at
    /// 3, 4 and 5. In the third row, two large badges use slots 3 and 4 rather than 0 and 1.
    /// </summary>
    [Theory]
    [InlineData(1, 1, 1, new[] { 0, 1, 2 }, new int[0], new[] { 0, 1, 2 }, "NejcPrihod")]
    [InlineData(2, 2, 1, new[] { 0, 1, 2 }, new[] { 0, 1 }, new[] { 0, 1, 3, 4, 5 }, "PrihodDedkec_Cyvanix")]
    [InlineData(2, 3, 2, new[] { 3, 4 }, new[] { 0 }, new[] { 0, 3, 4 }, "PrihodDedkec_Cyvanix")]
    public void EarlierDaysKeepTheirRowAndTheDayLeadsOn(int day, int torvetia, int fenrotia, int[] large, int[] kept, int[] row, string next)
    {
        var show = Badges(day, torvetia, fenrotia);
        Assert.Equal(large, Shown(show.ZnackeTorvetia));
        Assert.Equal(kept, Shown(show.ZnackeView));
        Engine.Run(5);
        Assert.Equal(row, Shown(show.ZnackeView));
        Engine.Run(3);
        Assert.Equal(next, Scene);
    }

    /// <summary>
    /// With both flags set, the first day's two badges light large slots 3 and 4 and the third
    /// day's single badge lights slot 1. After 5 s they settle in the S and A rows, the unflagged K
    /// row stays empty and both flags are cleared.
    /// </summary>
    [Fact]
    public void FlaggedDaysShowTheirBadgesOnce()
    {
        var show = Add<ShowZnackeCyvanix>();
        show.ZnackeTorvetia = Hidden(5);
        show.ZnackeViewS = Hidden(3);
        show.ZnackeViewK = Hidden(3);
        show.ZnackeViewA = Hidden(3);
        show.PrviDan = show.TretjiDan = true;
        show.PoskusiTorvetia = 2;
        show.PoskusiCyvanix = 3;
        Engine.Step();
        Assert.Equal(new[] { 1, 3, 4 }, Shown(show.ZnackeTorvetia));
        Engine.Run(5);
        Assert.Equal(new[] { 0, 1 }, Shown(show.ZnackeViewS));
        Assert.Empty(Shown(show.ZnackeViewK));
        Assert.Equal(new[] { 0 }, Shown(show.ZnackeViewA));
        Assert.Empty(Shown(show.ZnackeTorvetia));
        Assert.False(show.PrviDan || show.TretjiDan);
    }

    static PogovorKonecNaziviHandler ClosingTalk(int badges)
    {
        PlayerPrefs.SetInt("SestevekZnackKoncni", badges);
        var talk = Add<PogovorKonecNaziviHandler>();
        talk.Nazivi = Hidden(3);
        talk.Pogovor = Hidden(5);
        talk.Glasovi = Voices(5);
        talk.GumbNadaljuj.SetActive(false);
        Engine.Step();
        return talk;
    }

    [Fact]
    public void ClosingTalkEndsWithTheSheriffWalkingOff()
    {
        // The sheriff starts at x 10 and walks for 1.5 s after the last line. That brings him to
        // about 14.3, where he stops.
        var talk = ClosingTalk(9);
        var sheriff = Add<SerifHodiNazivKonec>(10);
        sheriff.konec = talk;
        Converse(talk, talk.Pogovor);
        Assert.True(Walking(sheriff, "isSerifHojaDesnoNaziv"));
        Engine.Run(1.5f);
        Assert.Equal(14.3f, sheriff.transform.position.x, 0.1f);
        Assert.False(Walking(sheriff, "isSerifHojaDesnoNaziv"));
    }

    /// <summary>
    /// Seven badges earn title 0, five earn title 1 and four earn title 2, with exactly one title
    /// lit each time.
    /// </summary>
    [Theory]
    [InlineData(7, 0)]
    [InlineData(5, 1)]
    [InlineData(4, 2)]
    public void ClosingTalkShowsTheTitleTheBadgesEarn(int badges, int title)
    {
        Assert.Equal(new[] { title }, Shown(ClosingTalk(badges).Nazivi));
    }
}
