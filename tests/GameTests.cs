extern alias game;

using System;
using System.IO;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;
using GameScreen = game::GameScreen;
using GameSettings = game::GameSettings;
using GameState = game::GameState;
using MainGame = game::MainGame;

public class GameTests : DataFolderTests
{
    private static readonly string SettingsPath = Path.Combine(DataFolder, "settings.xml");
    private static readonly string HandicapPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Duck Game/handicap.dat");

    private readonly bool handicapFolderExisted = Directory.Exists(Path.GetDirectoryName(HandicapPath));

    public override void Dispose()
    {
        base.Dispose();
        if (File.Exists(HandicapPath))
            File.Delete(HandicapPath);
        if (!handicapFolderExisted && Directory.Exists(Path.GetDirectoryName(HandicapPath)))
            Directory.Delete(Path.GetDirectoryName(HandicapPath));
    }

    private static GameScreen Screen(MainGame game)
    {
        return (GameScreen)game.Components[0];
    }

    [Fact]
    public void StartsToMainMenuAndItsExitItemEndsTheGame()
    {
        MainGame game = Start();
        WaitFor(game, GameState.MainMenu);
        Assert.True(Screen(game).IsRunning());

        for (int i = 0; i < 4; i++)
            Key(game, Keys.Down);
        Key(game, Keys.Enter);

        Assert.False(Screen(game).IsRunning());
    }

    [Fact]
    public void SettingsScreenChangeIsSavedAndUsedOnTheNextStart()
    {
        MainGame game = Start();
        WaitFor(game, GameState.MainMenu);
        Key(game, Keys.Up);
        Key(game, Keys.Up);
        Key(game, Keys.Enter);
        WaitFor(game, GameState.Settings1);
        Key(game, Keys.Down);
        Key(game, Keys.Down);
        Key(game, Keys.Down);
        Key(game, Keys.Enter);
        WaitFor(game, GameState.Settings9);
        Key(game, Keys.Right);

        GameSettings saved = new GameSettings();
        saved.LoadSettings();
        Assert.Equal(1, saved.StartScreen);

        WaitFor(Start(), GameState.LevelSelect);
    }

    [Fact]
    public void SpeedSettingSetsTheFrameTimeThroughTheCallback()
    {
        GameSettings settings = new GameSettings();
        settings.Speed = 2;
        settings.ScreenWidth = 1234;
        settings.ScreenHeight = 567;
        settings.Fullscreen = true;
        settings.SaveSettings();

        MainGame game = Start();

        TimeSpan frameTime = (TimeSpan)typeof(MainGame).GetField("frameTime", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
        Assert.Equal(TimeSpan.FromMilliseconds(16), frameTime);
        GraphicsDeviceManager graphics = (GraphicsDeviceManager)game.Services.GetService(typeof(GraphicsDeviceManager));
        Assert.Equal(800, graphics.PreferredBackBufferWidth);
        Assert.False(graphics.IsFullScreen);
    }

    [Fact]
    public void RecordModeIsRefusedWithoutRegistrationAndTheErrorScreenExitsOnAKey()
    {
        string file = Path.GetTempFileName();
        try
        {
            MainGame game = Start("-debugmod", file);
            Assert.Equal(MainGame.StartMode2.None, game.StartMode);
            WaitFor(game, GameState.Error);
            Assert.True(Screen(game).IsRunning());

            Key(game, Keys.Space);

            Assert.False(Screen(game).IsRunning());
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void SettingsXmlRoundTripsEveryValue()
    {
        GameSettings settings = new GameSettings();
        int number = 1;
        foreach (FieldInfo field in typeof(GameSettings).GetFields())
        {
            if (field.FieldType == typeof(int))
                field.SetValue(settings, 1000 + number++);
            else if (field.FieldType == typeof(bool))
                field.SetValue(settings, !(bool)field.GetValue(settings));
            else if (field.FieldType == typeof(string))
                field.SetValue(settings, "text" + number++);
        }
        settings.HandicapGroups[0] = "Crafted";
        settings.SetHandicap("Crafted", 4);
        Assert.True(settings.SaveSettings());

        GameSettings loaded = new GameSettings();
        Assert.True(loaded.LoadSettings());

        foreach (FieldInfo field in typeof(GameSettings).GetFields())
        {
            if (field.FieldType != typeof(string[]) && field.FieldType != typeof(game::ConfigStore))
                Assert.True(Equals(field.GetValue(settings), field.GetValue(loaded)), field.Name);
        }
        Assert.Equal("Crafted", loaded.HandicapGroups[0]);
        Assert.Equal(4, loaded.GetHandicap("Crafted"));
    }

    [Fact]
    public void MissingOrCorruptSettingsFileLeavesTheDefaults()
    {
        GameSettings missing = new GameSettings();
        Assert.False(missing.LoadSettings());
        Assert.Equal(800, missing.ScreenWidth);
        Assert.Equal(38, missing.Set1Up);

        File.WriteAllText(SettingsPath, "<settings><display><width>");
        GameSettings corrupt = new GameSettings();
        Assert.False(corrupt.LoadSettings());
        Assert.Equal(800, corrupt.ScreenWidth);
        Assert.Equal(24, corrupt.SoundVolume);
    }

    [Fact]
    public void HandicapFileIsImportedWhenThereAreNoSettings()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(HandicapPath));
        using (BinaryWriter writer = new BinaryWriter(File.Create(HandicapPath)))
        {
            writer.Write(1);
            writer.Write("Crafted");
            writer.Write(5);
        }

        Assert.True(new GameSettings().LoadSettings());

        GameSettings saved = new GameSettings();
        Assert.True(saved.LoadSettings());
        Assert.Equal(5, saved.GetHandicap("Crafted"));
    }

    [Fact]
    public void ConsoleSwitchWritesTheMarkerToTheEventLog()
    {
        string log = Path.Combine(Path.GetTempPath(), "duckgame-eventlog");
        Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + log);
        try
        {
            Start("-console");
            string entries = string.Empty;
            foreach (string file in Directory.GetFiles(Path.Combine(log, "Application")))
                entries += File.ReadAllText(file);
            Assert.Contains("MARKER: activated debug console", entries);
        }
        finally
        {
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null);
            Directory.Delete(log, true);
        }
    }
}
