extern alias game;

using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Microsoft.Xna.Framework.Input;
using Xunit;
using GameScreen = game::GameScreen;
using GameState = game::GameState;
using MainGame = game::MainGame;

// Base of the tests that use the data folder ("/usr/share/Duck Game"): each test starts with it empty and it is put back afterwards.
public abstract class DataFolderTests : IDisposable
{
    protected static readonly string DataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Duck Game");

    private readonly Dictionary<string, byte[]> savedFiles = new Dictionary<string, byte[]>();
    private readonly List<MainGame> games = new List<MainGame>();

    protected DataFolderTests()
    {
        if (Directory.Exists(DataFolder))
        {
            foreach (string file in Directory.GetFiles(DataFolder, "*", SearchOption.AllDirectories))
                savedFiles[file] = File.ReadAllBytes(file);
            Directory.Delete(DataFolder, true);
        }
        Directory.CreateDirectory(DataFolder);
    }

    public virtual void Dispose()
    {
        foreach (MainGame game in games)
            game.Dispose();
        Directory.Delete(DataFolder, true);
        foreach (KeyValuePair<string, byte[]> file in savedFiles)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file.Key));
            File.WriteAllBytes(file.Key, file.Value);
        }
    }

    private static short Code(char c)
    {
        switch (c)
        {
            case '#': return 2;
            case 'P': return 0;
            case 'Q': return 3468;
            case 'a': return 128;
            case 'E': return 1550;
            case 'X': return 7;
            case '~': return 4;
            case '*': return 2593;
            case '>': return 2540;
            case 'v': return 2504;
            default: return 1;
        }
    }

    // A level-group file in the LevelImport stand-in's format; each level is given as rows of the cell characters above.
    protected static string WriteMap(string path, string title, string id, bool wrap, params string[][] levels)
    {
        using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
        {
            writer.Write("DUCKMAP".ToCharArray());
            writer.Write((short)3);
            writer.Write(title);
            writer.Write(new DateTime(2020, 1, 2).ToBinary());
            writer.Write(new DateTime(2021, 3, 4).ToBinary());
            writer.Write((short)1);
            writer.Write(true);
            writer.Write(true);
            writer.Write(id);
            writer.Write(levels.Length);
            foreach (string[] rows in levels)
            {
                writer.Write("Test");
                writer.Write((short)rows[0].Length);
                writer.Write((short)rows.Length);
                writer.Write(wrap);
                writer.Write(false);
                foreach (string row in rows)
                    foreach (char c in row)
                        writer.Write(Code(c));
            }
        }
        return path;
    }

    protected MainGame Start(params string[] args)
    {
        MainGame game = new MainGame(args);
        games.Add(game);
        game.RunOneFrame();
        return game;
    }

    protected static T Field<T>(MainGame game, string name)
    {
        return (T)typeof(GameScreen).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game.Components[0]);
    }

    protected static void WaitFor(MainGame game, GameState state)
    {
        for (int i = 0; i < 200 && Field<GameState>(game, "State") != state; i++)
            game.RunOneFrame();
        Assert.Equal(state, Field<GameState>(game, "State"));
        game.RunOneFrame();
    }

    protected static void Key(MainGame game, Keys key)
    {
        Keyboard.Press(key);
        game.RunOneFrame();
        Keyboard.Release(key);
        game.RunOneFrame();
    }
}
