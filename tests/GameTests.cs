/*
 * Plays the game the way a user would, by typing commands into Player.Command and reading both
 * what gets printed and Engine.objects. The engine is static, so the constructor sends Console
 * output to a fresh StringWriter and reloads scene 0. Run then clears that writer before each
 * batch of commands, so it returns only the output of that batch. Helpers build click commands at
 * a component's position, collect the cards and read their sprites. Open goes from the menu to a
 * level.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each job of the game, played through Player's own scenes and prefabs. The engine is static, so
/// all tests stay in this one class, which xunit runs one test at a time.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Holds every screen printed by Command and every "play" line written by AudioSource.Play.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        Console.SetOut(output);
        // Loading the menu ends the previous test's objects; their leftover timers then find a
        // dead owner and never run.
        Player.Start();
    }

    /// <summary>
    /// Types the commands; returns what they printed: sounds and screens.
    /// </summary>
    string Run(params string[] commands)
    {
        output.GetStringBuilder().Clear();
        foreach (var command in commands)
        {
            // The return value is ignored, so commands after the game quits are still run.
            Player.Command(command);
        }
        return output.ToString();
    }

    static string Click(Component component)
    {
        var position = component.transform.position;
        // Invariant culture keeps 11.5 as "11.5", which is the form Command parses. A click
        // exactly on the object is distance zero, so it wins the nearest-within-one-unit search.
        return FormattableString.Invariant($"click {position.x} {position.y}");
    }

    static Cards[] Board()
    {
        // Cards come in creation order, so Board()[0] is the first card made.
        return Engine.objects.Select(gameObject => gameObject.GetComponent<Cards>())
            .Where(card => card != null).ToArray();
    }

    static string Sprite(Cards card)
    {
        return card.GetComponent<SpriteRenderer>().sprite?.name;
    }

    /// <summary>
    /// From the menu, through the level choice, into level n.
    /// </summary>
    string Open(int n)
    {
        Player.Start();
        // StartBotton sits at (0, 2); the level choice loads at the end of that frame.
        Run("click 0 2");
        var button = Engine.objects.Select(gameObject => gameObject.GetComponent<LevelNum>())
            .Where(levelNum => levelNum != null).ElementAt(n - 1);
        return Run(Click(button));
    }

    [Fact]
    public void MenuStartLoadsTheLevelChoiceAndExitEndsTheGame()
    {
        Run("click 0 2");
        Assert.Equal("LevelChose", Engine.scene);
        Player.Start();
        // Command returns Engine.running, so false means the exit button ended the loop.
        Assert.False(Player.Command("click 0 -2"));
    }

    [Fact]
    public void LevelChoiceShowsSixNumberedButtonsThatLoadTheirLevels()
    {
        var screen = Run("click 0 2");
        // Screen joins lines with Environment.NewLine, so the expected text uses "\n" throughout.
        Assert.Contains("LevelNum (-7, 3) Image/number_0\nLevelNum (-1, 3) Image/number_1\n"
            + "LevelNum (5, 3) Image/number_2\nLevelNum (-7, -3) Image/number_3\n"
            + "LevelNum (-1, -3) Image/number_4\nLevelNum (5, -3) Image/number_5", screen.ReplaceLineEndings("\n"));
        for (int n = 1; n <= 6; n++)
        {
            Open(n);
            Assert.Equal("Level" + n, Engine.scene);
        }
    }

    [Fact]
    public void LevelLaysOutShuffledPairsFaceDownWithPauseAndTime()
    {
        // Expected layout per level, with x = left + 3*(id % columns) and y = bottom + 2.5*(id /
        // columns). For example, in level 4 card 7 lands at (-6 + 3*2, -5 + 2.5*1) = (0, -2.5).
        int[] columns = { 4, 4, 4, 5, 6, 7 };
        float[] left = { -4.5f, -4.5f, -4.5f, -6, -7, -9 };
        float[] bottom = { -2.5f, -2.5f, -5, -5, -5, -5 };
        bool shuffled = false;
        for (int n = 1; n <= 6; n++)
        {
            var screen = Open(n);
            var cards = Board();
            // Level n has 4 + 4n cards, which is 2 + 2n types, each used twice; level 2 has 12
            // cards.
            Assert.Equal(4 + 4 * n, cards.Length);
            foreach (var card in cards)
            {
                Assert.Equal(left[n - 1] + 3 * (card.cardID % columns[n - 1]), card.transform.position.x);
                Assert.Equal(bottom[n - 1] + 2.5f * (card.cardID / columns[n - 1]), card.transform.position.y);
                Assert.Null(Sprite(card));
            }
            var types = cards.OrderBy(card => card.cardID).Select(card => card.cardType).ToArray();
            Assert.Equal(Enumerable.Range(1, 2 + 2 * n).SelectMany(type => new[] { type, type }), types.Order());
            // Checked across all six levels, so one layout that happens to come out in order does
            // not fail the test.
            shuffled |= !types.SequenceEqual(types.Order());
            Assert.Contains("Pause (11.5, 6)", screen);
            // The starting time is 20 + n³; level 3 shows 47.
            Assert.Contains($"Text (0, 0) \"{20 + n * n * n}\"", screen);
        }
        Assert.True(shuffled);
    }

    [Fact]
    public void ClickPlaysAndTurnsUpAPairVanishesAWrongPairTurnsBack()
    {
        Open(1);
        var first = Board()[0];
        var same = Board().First(card => card != first && card.cardType == first.cardType);
        var other = Board().First(card => card.cardType != first.cardType);
        Assert.Contains($"play Music/Music ({first.cardType})", Run(Click(first)));
        Assert.Equal("Image/MusicIcon", Sprite(first));
        Assert.Contains($"play Music/Music ({first.cardType})", Run(Click(first)));
        // A wrong pair is still face up 0.5 s later and face down after 1 s.
        Run(Click(other), "wait 0.5");
        Assert.Equal("Image/MusicIcon", Sprite(other));
        Run("wait 0.5");
        Assert.Null(Sprite(first));
        Assert.Null(Sprite(other));
        var another = Board().First(card => card.cardType != first.cardType && card.cardType != other.cardType);
        Run(Click(first), Click(same), Click(other), Click(another), Click(first), Click(same), "wait 0.5");
        // The matched pair is still there after 0.5 s and gone after 1 s.
        Assert.Equal(8, Board().Length);
        Run("wait 0.5");
        Assert.Equal(6, Board().Length);
        Assert.DoesNotContain(first, Board());
        // Skip(1) leaves one pair unmatched, so no NextLevel button may appear.
        foreach (var pair in Board().GroupBy(card => card.cardType).Skip(1))
        {
            Run(pair.Select(Click).ToArray());
        }
        Assert.DoesNotContain("NextLevel", Run("wait 1"));
    }

    [Fact]
    public void TimerCountsDownFromTheFirstClickAndFailsAtZero()
    {
        Open(1);
        // The count starts at the first click: "20" shows at 0.5 s and "19" at 1.5 s.
        Assert.Contains("\"20\"", Run(Click(Board()[0]), "wait 0.5"));
        Assert.Contains("\"19\"", Run("wait 1"));
        // At 20.5 s the count reaches 0 and shows ReStart at (3, 0) and LevelChose at (-3, 0).
        var screen = Run("wait 19");
        Assert.Contains("Text (0, 0) \"0\"", screen);
        Assert.Contains("ReStart (3, 0)", screen);
        Assert.Contains("LevelChose (-3, 0)", screen);
        // ReStart reloads Level1 with its starting 21 and every card face down.
        Assert.Contains("Text (0, 0) \"21\"", Run("click 3 0"));
        Assert.Equal("Level1", Engine.scene);
        Assert.All(Board(), card => Assert.Null(Sprite(card)));
    }

    [Fact]
    public void PauseStopsTheCountUntilCountinue()
    {
        Open(1);
        Run(Click(Board()[0]), "wait 1");
        // Pause sits at (11.5, 6); five seconds pass while paused without any tick.
        var screen = Run("click 11.5 6", "wait 5");
        Assert.Contains("\"19\"", screen);
        Assert.DoesNotContain("\"18\"", screen);
        Assert.Contains("Countinue (3, 0)", screen);
        Assert.Contains("LevelChose (-3, 0)", screen);
        screen = Run("click 3 0", "wait 1");
        Assert.Contains("\"18\"", screen);
        Assert.DoesNotContain("Countinue", screen);
        // While paused, the LevelChose button at (-3, 0) leaves the level.
        Run("click 11.5 6", "click -3 0");
        Assert.Equal("LevelChose", Engine.scene);
    }

    [Fact]
    public void LastPairOpensTheNextLevelAndLevelSixRestarts()
    {
        Open(1);
        for (int n = 1; n <= 6; n++)
        {
            Assert.Equal("Level" + n, Engine.scene);
            foreach (var pair in Board().GroupBy(card => card.cardType))
            {
                Run(pair.Select(Click).ToArray());
            }
            // One second lets the last pair vanish and the end buttons appear.
            var screen = Run("wait 1");
            Assert.Empty(Board());
            Assert.Contains(n < 6 ? "NextLevel (3, 0)" : "ReStart (3, 0)", screen);
            Assert.Contains("LevelChose (-3, 0)", screen);
            // (3, 0) is NextLevel on levels 1 to 5 and ReStart on level 6, so the loop ends in
            // Level6.
            Run("click 3 0");
        }
        Assert.Equal("Level6", Engine.scene);
    }

    [Fact]
    public void PlayerAnswersUnknownCommandsAndEmptyClicksAndEndsWithItsInput()
    {
        Assert.StartsWith("usage:", Run("jump"));
        Assert.StartsWith("nothing to click at (5, 5)", Run("click 5 5"));
        // A null line, as at the end of input, is treated as quit.
        Assert.False(Player.Command(null));
    }
}
