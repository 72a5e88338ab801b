/*
 * Checks the menu from outside by feeding typed lines to Menu.Main through a redirected console
 * and reading back the lines it prints. The constructor wipes PlayerPrefs and the player motor
 * first, so each test starts with no saved mode, record or name. Frames keeps only the per-line
 * status lines and splits each into its six fields. Tests then compare those fields, or the prefs
 * the menu saved, against expected values.
 */
using System;
using System.IO;
using System.Linq;
using CoverShooter;
using UnityEngine;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so this reset runs before each one.
    /// </summary>
    public MenuTests()
    {
        PlayerPrefs.DeleteAll();
        CharacterMotor.myPlayer = null;
    }

    static string Run(string input)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Console.SetIn(new StringReader(input));
        Menu.Main();
        return output.ToString();
    }

    /// <summary>
    /// Keeps only lines starting with the mode label, which drops "Ad shown" and other log lines.
    /// Each kept line splits into six fields, in the order Menu prints them.
    /// </summary>
    static string[][] Frames(string input) => Run(input).Split('\n').Where(l => l.StartsWith("模式")).Select(l => l.Split(" ; ")).ToArray();

    [Fact]
    public void ShowsTheSavedModeAndItsRecord()
    {
        // A single empty line runs no command but still produces one frame.
        var frame = Frames("\n")[0];
        Assert.Equal("模式: 大乱战", frame[0]);
        Assert.Equal("Mode 1", frame[5]);
        Assert.Equal(1, PlayerPrefs.GetInt("Mode", 0));
        PlayerPrefs.SetInt("Mode", 3);
        PlayerPrefs.SetInt("infinityrecord", 7);
        Assert.Equal("记录: 7 击杀", Frames("\n")[0][1]);
    }

    [Fact]
    public void GameModeClicksStepAndSaveTheMode()
    {
        var frames = Frames("click gamemode\nclick gamemode\nclick gamemode\n");
        Assert.Equal(new[] { "Mode 3", "Mode 4", "Mode 0" }, frames.Select(f => f[5]));
        Assert.Equal("记录: 0 击杀", frames[0][1]);
        Assert.Equal(0, PlayerPrefs.GetInt("Mode", 1));
    }

    [Fact]
    public void HookedButtonShowsAnAdOnSomeClicks()
    {
        var ads = Run(string.Concat(Enumerable.Repeat("click Get More\n", 100))).Split('\n').Count(l => l == "Ad shown");
        Assert.InRange(ads, 1, 99);
    }

    [Fact]
    public void NameIsMadeOnceThenKeptAsTyped()
    {
        Assert.Matches("^Player[0-9]+$", Frames("\n")[0][2]);
        Assert.InRange(int.Parse(PlayerPrefs.GetString("yourID")), 1000, 9998);
        Run("type Ann\n");
        Assert.Equal("Ann", Frames("\n")[0][2]);
    }

    [Fact]
    public void HealthBarFollowsThePlayerUpToHalfTheMaximum()
    {
        var frames = Frames("\nplayer 50 200\nplayer 150 200\n");
        // With 50 of 200, the bar reads "50|100" and the slider is 100 wide. With 150 of 200, it
        // is capped at "100|100" and 200 wide. Before any player line, the text is empty and the
        // slider keeps its starting 200.
        Assert.Equal(new[] { "", "50|100", "100|100" }, frames.Select(f => f[3]));
        Assert.Equal(new[] { "200", "100", "200" }, frames.Select(f => f[4]));
    }
}
