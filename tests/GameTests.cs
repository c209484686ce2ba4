/*
 * Runs Program.Main end to end with Console input and output redirected, feeding it typed lines
 * and checking the lines the stub prints ("X plays State", "X: bang", "X shown", "scene NAME") and
 * the objects left from the last scene. Console, Engine and AudioListener state is static and
 * shared by all tests, so they run one at a time.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test types lines into the program, which starts at MainMenu, as a player would.
public class GameTests
{
    /// <summary>
    /// Main reads until the joined lines run out or a quit, so the returned text holds everything
    /// printed during the whole run.
    /// </summary>
    static string Play(params string[] lines)
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Console.SetIn(new StringReader(string.Join("\n", lines)));
        Program.Main();
        return output.ToString();
    }

    /// <summary>
    /// Searches the objects of the last scene that Play loaded, which stay in Engine.Objects after
    /// Main returns; inactive ones are found too.
    /// </summary>
    static GameObject Find(string name)
    {
        return Engine.Objects.Find(o => o.name == name);
    }

    [Fact]
    public void TwoPlayerDuelEndsWhenAShotIsNotDodged()
    {
        string output = Play("MAIN.TwoPlayer", "Canvas.PlayerShoot", "Canvas.BotDodge", "wait 1100",
            "Canvas.BotShoot", "Canvas.PlayerDodge", "wait 1100", "Canvas.PlayerShoot", "wait 900", "Canvas.BotShoot");
        Assert.DoesNotContain("KilledPl", output);
        // If the bot is never killed, IndexOf gives -1 and Substring throws, which fails the test.
        string end = output.Substring(output.IndexOf("Bot plays Killed"));
        Assert.Contains("Text_GameOver shown", end);
        Assert.DoesNotContain("bang", end);
        Assert.True(Find("Canvas").GetComponent<ButtonsControl>().GameOver);
    }

    [Fact]
    public void ComputerDodgesTwoToFourShots()
    {
        Assert.DoesNotContain("Killed", Play("MAIN.OnePlayer", "Canvas.PlayerShoot", "Canvas.PlayerShoot", "wait 1000"));
        string output = Play("MAIN.OnePlayer", "Canvas.PlayerShoot", "Canvas.PlayerShoot", "Canvas.PlayerShoot",
            "Canvas.PlayerShoot", "Canvas.PlayerShoot", "wait 1000");
        Assert.Contains("Bot plays Killed", output);
        Assert.Contains("Text_GameOver shown", output);
    }

    [Fact]
    public void ComputerShootsBackFromThreeSeconds()
    {
        // The click's frame plus 145 frames from wait 2900 make 146 frames of 0.02 s, 2.92 s,
        // short of the 3 s timer; wait 3100 gives 156 frames, 3.12 s, past it.
        Assert.DoesNotContain("Bot: bang", Play("MAIN.OnePlayer", "wait 2900"));
        string output = Play("MAIN.OnePlayer", "wait 3100", "Canvas.PlayerDodge", "wait 1000");
        Assert.Contains("Bot: bang", output);
        Assert.DoesNotContain("KilledPl", output);
        output = Play("MAIN.OnePlayer", "wait 3100", "Canvas.PlayerDodge", "wait 10000");
        Assert.DoesNotContain("bang", output.Substring(output.IndexOf("Player plays KilledPl")));
    }

    [Fact]
    public void MenuLoadsScenesAndQuits()
    {
        string output = Play("MAIN.OnePlayer", "MAIN.EndGame", "MAIN.TwoPlayer", "MAIN.Replay", "MAIN.Exit", "MAIN.OnePlayer");
        // Each text after "scene " is cut at its newline: EndGame returns to MainMenu, Replay
        // reloads 2Player, and Exit quits before the last OnePlayer line is read.
        Assert.Equal(new[] { "MainMenu", "1Player", "MainMenu", "2Player", "2Player" },
            Array.ConvertAll(output.Split("scene ")[1..], s => s.Split('\n')[0]));
        Assert.True(Engine.Quit);
        // Quit is static and Main never clears it, so without this reset every later Play would
        // stop at once.
        Engine.Quit = false;
    }

    [Fact]
    public void PauseFreezesTheDuelAndLocksTheButtons()
    {
        string output = Play("MAIN.TwoPlayer", "Canvas.PlayerShoot", "wait 500", "MAIN.Pause", "Canvas.BotDodge", "wait 2000");
        Assert.DoesNotContain("Killed", output);
        Assert.True(Find("PauseMenu").activeSelf && Find("Text_Paused").activeSelf);
        output = Play("MAIN.TwoPlayer", "Canvas.PlayerShoot", "wait 500", "MAIN.Pause", "Canvas.BotDodge", "wait 2000",
            "MAIN.Pause", "Canvas.PlayerShoot", "wait 600");
        // The search starts at the first "Text_Paused shown", so the "hidden" it finds is the one
        // printed on resuming.
        string resumed = output.Substring(output.IndexOf("Text_Paused hidden", output.IndexOf("Text_Paused shown")));
        Assert.Contains("Player: bang", resumed);
        Assert.Contains("Bot plays Killed", resumed);
        Assert.False(Find("PauseMenu").activeSelf || Find("Text_Paused").activeSelf);
    }

    [Fact]
    public void MuteTogglesVolumeAndHowToPlayCloses()
    {
        Play("MAIN.Muted", "MAIN.HowToPlayin");
        Assert.Equal(0, AudioListener.volume);
        Assert.True(Find("MuteTrue").activeSelf && !Find("MuteFalse").activeSelf && !Find("HowToPlay").activeSelf);
        // AudioListener.volume is static, so this second run starts from the 0 left by the first.
        Play("MAIN.Muted");
        Assert.Equal(1, AudioListener.volume);
        Assert.True(!Find("MuteTrue").activeSelf && Find("MuteFalse").activeSelf);
    }

    [Fact]
    public void TumbleweedRollsAfterThirtySeconds()
    {
        Assert.DoesNotContain("Tumbleweed", Play("MAIN.TwoPlayer", "wait 29900"));
        // With the click's frame, 29900 ms is 1496 frames (29.92 s) and 30100 ms is 1506 frames
        // (30.12 s).
        Assert.Contains("Tumbleweed plays Nothing", Play("MAIN.TwoPlayer", "wait 30100"));
    }
}
