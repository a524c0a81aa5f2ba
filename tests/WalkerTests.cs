/*
 * Each row names a walking script, the x where it starts, the x of its mark, the animator bool
 * that shows its walk and the scene it loads on arrival, or null for none. The test adds the
 * script through Add, steps until it walks, then runs the engine long enough for it to reach the
 * mark.
 */
using System;
using UnityEngine;
using Xunit;

public class WalkerTests : GameTest
{
    [Theory]
    [InlineData(typeof(PavleMovement1), 3f, 0f, "isPavleWalkLeftTorvetia1", "PavleSSerifom_PrvaScena")]
    [InlineData(typeof(SerifMovement), 7f, 4f, "isSerifWalkLeft", null)]
    [InlineData(typeof(PavleMovementZacetek), -5f, -2f, "isPavleWalkRightTorvetia2", null)]
    [InlineData(typeof(PavleMovementKonecTorvetia), 7f, 10.25f, "isPavleWalkRight", null)]
    [InlineData(typeof(PrihodNejc), 2f, -1f, "IsOtrokLevo", "PogovorPavleNejc1")]
    [InlineData(typeof(NejcMovementDesno), -5f, -2.4f, "isHojaDesno", null)]
    [InlineData(typeof(PavleMovementZadnjaFenrotia), 5f, 2f, "isPavleHojaLevoZadnja", null)]
    [InlineData(typeof(HodiDedekA), 2f, -1.2f, "isWalkLeft", "DediPavleChat_Cyvanix")]
    [InlineData(typeof(DediPremikanjeCyvanix), -5f, -2f, "isWalkRight", null)]
    [InlineData(typeof(DediDoHiseCyvanix), 3f, 0.5f, "isWalkLeft", null)]
    [InlineData(typeof(PavleDoHiseCyvanix), 1f, -2f, "isPavleWalkLeft", null)]
    [InlineData(typeof(PavleMovementKonecCyvanix), 7f, 10.25f, "isPavleWalkRight", null)]
    public void ActorWalksToItsMarkWithTheWalkOnThenOff(Type script, float start, float mark, string animation, string scene)
    {
        // Add is generic, so the row's Type is bound with MakeGenericMethod; the object starts at
        // (start, 0).
        var walker = (Component)typeof(GameTest).GetMethod(nameof(Add)).MakeGenericMethod(script).Invoke(null, new object[] { start, 0f });
        Engine.Step();
        Engine.Step();
        Assert.True(Walking(walker, animation));
        // Scene is still null because nothing has loaded a scene since the engine reset.
        Assert.Null(Scene);

        // This allows a speed of at least 2 units per second plus half a second: for
        // PavleMovement1, |0 − 3| / 2 + 0.5 = 2 seconds.
        Engine.Run(Math.Abs(mark - start) / 2 + 0.5f);
        Assert.False(Walking(walker, animation));
        // Arrival is checked to within 0.1 of the mark, as the script may stop slightly short or
        // past it.
        Assert.Equal(mark, walker.transform.position.x, 0.1f);
        Assert.Equal(scene, Scene);
    }
}
