/*
 * One game is driven through Program's Load and Play: title, countdown, rolling past flags, goal,
 * and back to the title. Each Play advances 50 frames, and the asserts read the joined screen text
 * or live scene objects. Engine.scene and Time.time carry over between calls, so the order of the
 * steps matters.
 */
using UnityEngine;
using Xunit;
using static Program;

public class GameTests
{
    [Fact]
    public void PlaysFromTitleThroughFlagsToGoalAndBack()
    {
        Load("title");
        Assert.Equal("RollingStones | Start", Play(""));
        Assert.Equal("3 | 0", Play("Start"));
        Play("LeftArrow");
        Play("");
        Assert.Equal("GO! | 0", Play(""));
        Transform stone = ((Stone)Object.FindObjectOfType(typeof(Stone))).transform;
        Assert.Equal(Vector3.Zero, stone.position);
        Play("");
        Play("");
        Play("");
        Assert.StartsWith("1023 | 1 | 2 | 4 |", Play(""));
        Play("LeftArrow");
        Assert.True(stone.position.X > 0);
        Assert.Equal(stone.position.Z - 5, Camera.main.transform.position.Z);
        Assert.True(((Icon)Object.FindObjectOfType(typeof(Icon))).transform.position.X > 0.5f);
        Assert.StartsWith("push Space to Title", Play(""));
        Play("Space");
        Assert.Equal(-9.81f, Physics.gravity.Y);
    }
}
