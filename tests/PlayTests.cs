extern alias game;

using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework.Input;
using Xunit;
using BoardRules = game::BoardRules;
using Bootstrap = game::Bootstrap;
using GameSettings = game::GameSettings;
using GameState = game::GameState;
using Highscores = game::Highscores;
using InputFlags = game::Controls.InputFlags;
using LevelCatalog = game::LevelCatalog;
using LevelEntry = game::LevelEntry;
using LevelImporter = game::LevelImporter;
using MainGame = game::MainGame;
using MapScroller = game::MapScroller;

public class PlayTests : DataFolderTests
{
    private readonly string temp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

    public PlayTests()
    {
        Directory.CreateDirectory(temp);
        Bootstrap.SetUp();
    }

    public override void Dispose()
    {
        base.Dispose();
        Directory.Delete(temp, true);
    }

    private LevelEntry Level(bool wrap, params string[] rows)
    {
        return new LevelEntry(WriteMap(Path.Combine(temp, Guid.NewGuid() + ".map"), "Aaa Test", "Test", wrap, rows));
    }

    private static void Hold(MainGame game, Keys key, GameState until)
    {
        Keyboard.Press(key);
        try
        {
            WaitFor(game, until);
        }
        finally
        {
            Keyboard.Release(key);
        }
    }

    [Fact]
    public void ShippedFreeGroupsAreFoundAndListed()
    {
        LevelCatalog catalog = new LevelCatalog(new GameSettings(), false);

        List<string> single = catalog.GetSingleGroups().ConvertAll(group => group.GetId());
        List<string> team = catalog.GetTeamGroups().ConvertAll(group => group.GetId());
        Assert.Equal(new[] { "Crafted", "Vanilla" }, single);
        Assert.Equal(new[] { "Vanilla", "Vanilla-DE" }, team);
        LevelImporter crafted = catalog.FindEntry("Crafted");
        Assert.True(crafted.TryLoad("", ""));
        Assert.Equal(3, crafted.GetLevelCount());
    }

    [Fact]
    public void LockedGroupIsNotListedForAnUnregisteredPlayer()
    {
        WriteMap(Path.Combine(DataFolder, "extra.map"), "Aaa Extra", "Extra", false, new[] { "#PE#" });

        LevelCatalog catalog = new LevelCatalog(new GameSettings(), false);

        Assert.False(catalog.HasEntry("Extra"));
        Assert.Equal("Extra", catalog.GetEntryName(new FileInfo(Path.Combine(DataFolder, "extra.map"))));
    }

    [Fact]
    public void LevelIsLoadedFromAMapFile()
    {
        string file = WriteMap(Path.Combine(temp, "one.map"), "Aaa One", "One", true, new[] { "#P.", "aE#" }, new[] { "P" });
        LevelImporter group = new LevelImporter(DateTime.Now);

        Assert.True(group.LoadLevels(file, true, "", ""));

        Assert.Equal(2, group.GetLevelCount());
        LevelEntry level = group.GetLevel(0);
        Assert.Equal(new short[,] { { 2, 128 }, { 0, 1550 }, { 1, 2 } }, level.Cells);
        Assert.True(level.WrapX);
    }

    [Fact]
    public void BadOrMissingLevelFileIsRefused()
    {
        string bad = Path.Combine(temp, "bad.map");
        File.WriteAllText(bad, "NOTAMAP and more");

        Assert.False(new LevelImporter(DateTime.Now).LoadLevels(bad, true, "", ""));
        Assert.False(new LevelImporter(DateTime.Now).LoadLevels(Path.Combine(temp, "none.map"), true, "", ""));
        WaitFor(Start("-mapmod", bad), GameState.Error);
    }

    [Fact]
    public void PieceMovesAndHitsAnUnshieldedPlayer()
    {
        BoardRules rules = new BoardRules(Level(false, "#>.P#"), false);
        InputFlags[] none = new InputFlags[2];

        rules.Step(none);
        Assert.Equal(2550, rules.Cells.Codes[1, 0]);
        Assert.Equal(2540, rules.Cells.Codes[2, 0]);

        rules.Step(none);
        Assert.Equal(1181, rules.Cells.Codes[3, 0]);
        Assert.Equal(3465, rules.Owners.GetOwner(3, 0));
        Assert.False(rules.Alive[0]);
        for (int i = 0; i < 30; i++)
            rules.Tick();
        Assert.True(rules.Lost);
    }

    [Fact]
    public void WrapAroundBoardScrollsAndMovesAcrossTheEdge()
    {
        BoardRules rules = new BoardRules(Level(true, "P" + new string('.', 39) + "a", new string('#', 41)), false);
        MapScroller view = new MapScroller(rules, 0);
        view.ExtentX = 400;
        view.ExtentY = 200;
        view.Initialize(rules, false);
        view.Update(rules, false);

        Assert.Equal(-1, view.FirstCellX);
        Assert.Equal(41, view.LastCellX);
        Assert.True(view.ScrollX < 0);

        rules.Step(new[] { InputFlags.Left, InputFlags.None });
        Assert.Equal(40, rules.PlayerX[0]);
        Assert.Equal(10, rules.Score);

        BoardRules closed = new BoardRules(Level(false, "P" + new string('.', 39) + "a"), false);
        MapScroller clamped = new MapScroller(closed, 0);
        clamped.ExtentX = 400;
        clamped.ExtentY = 200;
        clamped.Initialize(closed, false);
        clamped.Update(closed, false);
        Assert.Equal(0, clamped.ScrollX);
        Assert.Equal(0, clamped.FirstCellX);
        closed.Step(new[] { InputFlags.Left, InputFlags.None });
        Assert.Equal(0, closed.PlayerX[0]);
    }

    [Fact]
    public void FinishingALevelSavesTheHighscoreAndUnlocksTheNext()
    {
        WriteMap(Path.Combine(DataFolder, "vanilla.map"), "Aaa Vanilla", "Vanilla", false, new[] { "#Pa.E#" }, new[] { "#P.E#" });
        MainGame game = Start();
        WaitFor(game, GameState.MainMenu);
        Key(game, Keys.Enter);
        WaitFor(game, GameState.LevelSelect);
        for (int i = 0; i < 5; i++)
            Key(game, Keys.Down);
        Key(game, Keys.Enter);
        WaitFor(game, GameState.LevelStart);
        Key(game, Keys.Enter);
        WaitFor(game, GameState.Play);
        Hold(game, Keys.Right, GameState.Ending1);
        Key(game, Keys.Enter);
        WaitFor(game, GameState.EntryA);
        Key(game, Keys.Down);
        Key(game, Keys.Enter);
        WaitFor(game, GameState.LevelScores);

        string scores = File.ReadAllText(Path.Combine(DataFolder, "Highscores", "Vanilla_single.xml"));
        Assert.Contains("<score highscore=\"0\">10</score>", scores);
        File.WriteAllText(Path.Combine(DataFolder, "Highscores", "Vanilla_single.xml"), scores.Replace(">10</score>", ">40000</score>"));
        Highscores reread = new Highscores("Vanilla");
        Assert.True(reread.LoadEntries(true, 1));
        Assert.Equal(40000, reread.GetEntry(0).GetScore(0));
        GameSettings saved = new GameSettings();
        saved.LoadSettings();
        Assert.Equal(2, saved.GetHandicap("Vanilla"));
        Assert.Equal(2, saved.Level);
    }

    [Fact]
    public void MapmodPlaysTheGivenFile()
    {
        string file = WriteMap(Path.Combine(temp, "one.map"), "Aaa One", "One", false, new[] { "#Pa.E#" });
        MainGame game = Start("-mapmod", file);
        WaitFor(game, GameState.PlayLevel);

        Hold(game, Keys.Right, GameState.Ending1);

        Assert.Equal(10, Field<BoardRules>(game, "rules").Score);
        Key(game, Keys.Enter);
        WaitFor(game, GameState.MainMenu);
    }

    [Fact]
    public void RecordedGamePlaysBackTheSameMoves()
    {
        string file = WriteMap(Path.Combine(temp, "replay.map"), "Aaa Replay", "Replay", false, new[] { "#####", "#..*#", "#####", "#Pa.E", "#####" });
        MainGame recording = Start("-newconceptmod", file);
        WaitFor(recording, GameState.Playback);
        Hold(recording, Keys.Right, GameState.Ending1);
        BoardRules recorded = Field<BoardRules>(recording, "rules");
        Assert.True(File.Exists(file + ".rep"));

        MainGame playback = Start("-commandmod", file);
        WaitFor(playback, GameState.PlaybackAlt);
        WaitFor(playback, GameState.Ending1);

        BoardRules played = Field<BoardRules>(playback, "rules");
        Assert.Equal(recorded.Steps, played.Steps);
        Assert.Equal(recorded.Score, played.Score);
        Assert.Equal(recorded.Cells.Codes, played.Cells.Codes);
    }
}
