/*
 * Tests the example game by feeding Program.Run the same lines a player would type and matching
 * the screen text it returns, and checks two helper functions directly. Play restarts from the
 * splash and waits past it before running the given lines, while Keep goes on in the current
 * round; both return only the last answer.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The scene and the scripts' flags are static, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    const string Gray = "background RGBA(0.500, 0.500, 0.500, 1.000)";

    /// <summary>
    /// One full good pair: q1 held 2.5 s, a 0.5 s pause, q3 held 2.5 s, another pause; 8 lines and
    /// 6 seconds for each repetition.
    /// </summary>
    static readonly string[] GoodHolds = { "down q1", "wait 2.5", "up q1", "wait 0.5", "down q3", "wait 2.5", "up q3", "wait 0.5" };

    /// <summary>
    /// Starts the example, lets the splash end and plays the lines; returns the last answer.
    /// </summary>
    static string Play(params string[] lines)
    {
        Program.Start();
        // The splash test below shows that the Game scene is loaded by 2.1 seconds.
        Program.Run("wait 2.1");
        return Keep(lines);
    }

    static string Keep(params string[] lines) => lines.Select(Program.Run).ToArray().Last();

    static GameManager Manager => GameObject.Find("q").GetComponent<GameManager>();

    [Fact]
    public void NumberToChineseWritesNumeralsAndTheTwoEndingMarkers()
    {
        // Each numeral is followed by a line break, while 100 and 1000 come back as plain digits;
        // 1100 is written out, so only those two values act as the ending markers.
        Assert.Equal("二\n十\n五\n", GameHelpers.NumberToChinese(25));
        Assert.Equal("二\n十\n", GameHelpers.NumberToChinese(20));
        Assert.Equal("100", GameHelpers.NumberToChinese(100));
        Assert.Equal("1000", GameHelpers.NumberToChinese(1000));
        Assert.Equal("一\n千\n一\n百\n", GameHelpers.NumberToChinese(1100));
    }

    [Fact]
    public void IsHeldInRangeTakesBothBoundsAndNothingOutside()
    {
        Assert.True(GameHelpers.IsHeldInRange(2.25f, 2.25f, 3.75f));
        Assert.True(GameHelpers.IsHeldInRange(3.75f, 2.25f, 3.75f));
        Assert.False(GameHelpers.IsHeldInRange(2.24f, 2.25f, 3.75f));
        Assert.False(GameHelpers.IsHeldInRange(3.76f, 2.25f, 3.75f));
    }

    [Fact]
    public void SplashFadesInAndOutThenLoadsGame()
    {
        Program.Start();
        Assert.Equal("scene Splash | alpha 0.50", Program.Run("wait 0.5"));
        Assert.Equal("scene Splash | alpha 1.00", Program.Run("wait 0.5"));
        Assert.Equal("scene Splash | alpha 0.50", Program.Run("wait 0.5"));
        Assert.StartsWith("scene Game", Program.Run("wait 0.6"));
    }

    [Fact]
    public void StartButtonRestartsTheRound()
    {
        Play(GoodHolds.Concat(new[] { "down q1", "wait 1", "up q1" }).ToArray());
        Assert.False(GameManager.LeftButton.enabled);

        Assert.Equal("scene Game | label 我居然在玩游戏 | " + Gray + " | played dianji", Program.Run("click q2"));
        Assert.True(GameManager.LeftButton.enabled && GameManager.RightButton.enabled);
        Assert.Equal(0, Manager.Age);
    }

    [Fact]
    public void GoodHoldsInTurnAddHalfAYearEach()
    {
        Assert.Equal("scene Game | label 我居然在玩游戏 | " + Gray + " | played NormalClip", Play("click q2", "down q1", "wait 2.5", "up q1"));
        // Indices 3 to 6 are the pause and the q3 hold that finish the pair begun in the Play call
        // above.
        string second = Keep(GoodHolds[3..7]);
        Assert.StartsWith("scene Game | label 我居然活了一岁 | background RGBA(", second);
        Assert.EndsWith(" | played NormalClip", second);
        Assert.DoesNotContain(Gray, second);
    }

    [Fact]
    public void BadHoldOrLateSecondButtonFailsTheRound()
    {
        Assert.EndsWith("| played shibai", Play("click q2", "down q1", "wait 2", "up q1"));
        // After the 2 second hold fails, the rest of the pair plays no sound and earns no age.
        foreach (string line in GoodHolds.Skip(4))
        {
            Assert.DoesNotContain("played", Program.Run(line));
        }
        Assert.Equal(0, Manager.Age);

        // Here the q1 hold is good but q3 never comes: there is no failure 0.9 s after release,
        // and there is one by 1.1 s.
        Assert.DoesNotContain("shibai", Play("down q1", "wait 2.5", "up q1", "wait 0.9"));
        Assert.EndsWith("| played shibai", Program.Run("wait 0.2"));
        Assert.False(GameManager.LeftButton.enabled || GameManager.RightButton.enabled);
    }

    [Fact]
    public void FailureReplayPlaysOnlyOnceTheRoundIsLost()
    {
        Assert.DoesNotContain("played", Play("click q5"));
        // Pressing q3 before any q1 hold loses the round; the answers to these two lines are not
        // checked.
        Program.Run("down q3");
        Program.Run("up q3");
        Assert.EndsWith("| played shibai", Program.Run("click q5"));
    }

    [Fact]
    public void EndingsShowAtAHundredAndAThousand()
    {
        Play("click q2");
        string[] answers = Enumerable.Repeat(GoodHolds, 1000).SelectMany(l => l).Select(Program.Run).ToArray();
        // Index 100 * 8 - 2 is the "up q3" line closing the hundredth repetition, that is, after
        // 200 good holds at half a year each.
        Assert.Equal("scene Game | label 我居然已经觉睡了哦 | " + Gray + " | played EndingClip", answers[100 * 8 - 2]);
        Assert.Equal("scene Game | label 我居然已经觉醒了哦 | " + Gray + " | played EndingClip", answers[1000 * 8 - 2]);
    }
}
