/*
 * Tests the menu levels by loading one through Play.Load, feeding text commands such as "wait" and
 * "send" to Program.Command, and then checking Engine.Level, the Engine.Lines log and the state of
 * scene objects. The engine is static and shared, so test parallelization is off for the whole
 * assembly.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine is static: one test at a time, each from its level anew.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the example's levels and input lines as a user does.</summary>
static class Play
{
    internal static void Load(string level)
    {
        // Levels are registered before Start because Start is given a level by name.
        Levels.Register();
        Engine.Start(level);
    }

    /// <summary>Runs the lines; the log then holds only what they printed.</summary>
    internal static void Do(params string[] lines)
    {
        // Clearing first means Logged counts only these lines' output, so a second Do can expect
        // zero of something an earlier Do logged.
        Engine.Lines.Clear();
        foreach (string line in lines)
            Program.Command(line);
    }

    /// <summary>
    /// This is a substring count, so a prefix such as "Instantiate hancur(Clone) at (0.00, 2.00, 1"
    /// matches any line that starts with it.
    /// </summary>
    internal static int Logged(string text) => Engine.Lines.Count(l => l.Contains(text));

    internal static Transform Find(string name) => GameObject.Find(name).transform;
}

public class MenuTests
{

    [Fact]
    public void OpeningLoadsPrologAfterFiveSeconds()
    {
        Play.Load("opening");
        // Waits of 4.9 s and then 0.2 s bracket the five-second mark, so the level must change
        // between them.
        Program.Command("wait 4.9");
        Assert.Equal("opening", Engine.Level);
        Program.Command("wait 0.2");
        Assert.Equal("prolog", Engine.Level);
        // Load never clears the log, so this compares every line since Start.
        Assert.Equal(new[] { "0.000 0", "5.000 5", "5.000 LoadLevel prolog" }, Engine.Lines);
    }

    [Fact]
    public void TypewriterTypesItsLinesAndWriteTextStartsOver()
    {
        Play.Load("prolog");
        Text text = GameObject.Find("prolog").GetComponent<Text>();
        Program.Command("wait 1");
        // After one second only the first part of the text is typed.
        Assert.Equal("Prolog\nMus", text.text);
        Program.Command("send prolog WriteText Halo dunia");
        // WriteText empties the text at once, and typing then begins again from the start of the
        // new string.
        Assert.Equal("", text.text);
        Program.Command("wait 1.5");
        Assert.Equal("Halo dunia", text.text);
    }

    [Fact]
    public void CountdownSwapsPanelsAndLoadsNextLevelOnlyWhenSet()
    {
        Play.Load("prolog");
        var typewriter = GameObject.Find("prolog").GetComponent<TypewriterText>();
        // With nextlevell off, the countdown still swaps the panels but the level stays.
        typewriter.nextlevell = false;
        Program.Command("wait 4.9");
        Assert.Equal(1, typewriter.gamelimit);
        Assert.True(typewriter.prologsumber.activeSelf);
        Program.Command("wait 0.2");
        Assert.False(typewriter.prologsumber.activeSelf);
        Assert.True(typewriter.proloselanjutnya.activeSelf);
        Assert.Equal("prolog", Engine.Level);

        // A fresh load keeps the default setting, so the same countdown now loads intro.
        Play.Load("prolog");
        Program.Command("wait 5.1");
        Assert.Equal("intro", Engine.Level);
    }

    [Fact]
    public void IntroDrawsItsWindowThenLoadsLevel1()
    {
        Play.Load("intro");
        string penjelasan = GameObject.Find("intro").GetComponent<IntroWindow>().penjelasan;
        Program.Command("wait 2.9");
        // GUI.drawn records each draw call with its colour appended, and the window is already
        // drawn at 2.9 s.
        Assert.Equal(new[] { "Window  Game Demo . Example Town 2013  " + Color.yellow, "TextArea " + penjelasan + "  " + Color.yellow }, GUI.drawn);
        Assert.Equal("intro", Engine.Level);
        Program.Command("wait 0.2");
        Assert.Equal("level1", Engine.Level);
    }
}
