/*
 * Checks where the two tree generators place their clones after the first step of the game scene.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests
{
    [Fact]
    public void BothGeneratorsPlantTheirTreesWhereTheirScriptsSay()
    {
        Play.Start("game", "wait 0.02");
        Vector3[] trees = Engine.objects.Where(o => o.name == "Tree(Clone)").Select(o => o.transform.position).ToArray();
        // Trees are split by height, 0.5 for the grid field and -13 for the strip.
        Vector3[] field = trees.Where(p => p.y == 0.5f).ToArray(), strip = trees.Where(p => p.y == -13).ToArray();
        Assert.Equal(35, field.Length);
        // Field trees sit on whole-number x and z within -25 to 24.
        Assert.All(field, p => Assert.True(p.x == MathF.Round(p.x) && p.z == MathF.Round(p.z) && p.x >= -25 && p.x <= 24 && p.z >= -25 && p.z <= 24));
        Assert.Equal(50, strip.Length);
        Assert.All(strip, p => Assert.True(p.x >= -47.633f && p.x <= -24.32038f && p.z >= 47.04182f && p.z <= 48.46681f));
    }
}
