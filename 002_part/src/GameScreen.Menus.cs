using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

public sealed partial class GameScreen
{
    private const int FadeSteps = 16;
    protected const string MoveSound = "MenuMove";
    protected const string SelectSound = "MenuSelect";

    private static readonly GameState[] SettingsScreens = { GameState.Settings2, GameState.Settings3, GameState.Settings4, GameState.Settings9, GameState.Settings10 };
    private static readonly GameState[] KeyScreens = { GameState.Settings5, GameState.Settings6, GameState.Settings7, GameState.Settings8, GameState.Settings12 };
    private static readonly string[] KeyScreenTitles = { "Player1Keys", "Player1AltKeys", "Player2Keys", "Player2AltKeys", "ExtraKeys" };
    private static readonly string[][] KeyFields =
    {
        new string[] { "Set1Up", "Set1Down", "Set1Left", "Set1Right", "Set1Fire", "Set1Bomb" },
        new string[] { "Set2Up", "Set2Down", "Set2Left", "Set2Right", "Set2Fire", "Set2Bomb" },
        new string[] { "WKey", "SKey", "AKey", "DKey", "LeftControl", "LeftAlt" },
        new string[] { "Set3Up", "Set3Down", "Set3Left", "Set3Right", "Set3Fire", "Set3Bomb" },
        new string[] { "BonusCount", "BonusStep", "BonusMin", "BonusMax", "BonusFirst", "BonusLast", "BonusIndex", "BonusSpeed" }
    };
    private static readonly string[] KeyLabels = { "KeyUp", "KeyDown", "KeyLeft", "KeyRight", "KeyTouch", "KeyIgnite" };
    private static readonly string[] ExtraKeyLabels = { "KeyMenu", "KeyPause", "KeyQuickSave", "KeyQuickLoad", "KeyReset", "KeyExit", "KeyMenuAlt", "KeyMenuAltAction" };
    private static readonly string[] StartScreens = { "StartMainMenu", "StartSingle", "StartTeam" };
    private static readonly string[] Speeds = { "SpeedLow", "SpeedMedium", "SpeedHigh" };

    protected int MenuIndex;
    private int nextMenuIndex;
    private int fadeStep;
    private bool running = true;
    private Keys[] heldKeys = new Keys[0];
    private GameState keyScreen;
    private string playerName;

    public void SetTickCallback(TickCallback callback)
    {
        tickCallback = callback;
    }

    public bool IsRunning()
    {
        return running;
    }

    private void SetDeviceSettings()
    {
        tickCallback(Config.Speed + 1);
    }

    protected void ChangeState(GameState next)
    {
        ChangeState(next, 0, false);
    }

    protected void ChangeState(GameState next, int menuIndex, bool quick)
    {
        PendingState = State;
        NextState = next;
        nextMenuIndex = menuIndex;
        State = quick ? GameState.FadeOutQuick : GameState.FadeOut;
    }

    private void UpdateFadeOut()
    {
        fadeStep += State == GameState.FadeOutQuick ? 4 : 1;
        BoardView.Brightness = 1f - (float)fadeStep / FadeSteps;
        if (fadeStep >= FadeSteps)
        {
            fadeStep = 0;
            MenuIndex = nextMenuIndex;
            State = State == GameState.FadeOutQuick ? GameState.FadeInQuick : GameState.FadeIn;
        }
    }

    private void UpdateFadeIn()
    {
        fadeStep += State == GameState.FadeInQuick ? 4 : 1;
        BoardView.Brightness = (float)fadeStep / FadeSteps;
        if (fadeStep >= FadeSteps)
        {
            fadeStep = 0;
            State = NextState;
        }
    }

    protected Keys ReadKey()
    {
        Keys[] keys = Keyboard.GetState().GetPressedKeys();
        Keys pressed = Keys.None;
        foreach (Keys key in keys)
        {
            if (pressed == Keys.None && Array.IndexOf(heldKeys, key) < 0)
            {
                pressed = key;
            }
        }
        heldKeys = keys;
        return pressed;
    }

    protected void MoveCursor(Keys key, int count)
    {
        if (key == Keys.Up || key == Keys.Down)
        {
            MenuIndex = (MenuIndex + (key == Keys.Up ? count - 1 : 1)) % count;
            PlaySound(MoveSound);
        }
    }

    protected void PlaySound(string cue)
    {
        if (Config.SoundEnabled)
        {
            Audio.Play(cue);
        }
    }

    protected string Text(string name)
    {
        return Resources.GetString(name);
    }

    protected void ShowMessage(string text)
    {
        new SpeechBubble(0, 0, true, true, 36, 8, 0, text, BoardView, Audio).draw();
    }

    private string OnOff(bool value)
    {
        return Text(value ? "On" : "Off");
    }

    private static int StepOf(Keys key)
    {
        if (key == Keys.Left)
        {
            return -1;
        }
        if (key == Keys.Right || key == Keys.Enter)
        {
            return 1;
        }
        return 0;
    }

    private static int Cycle(int value, int step, int count)
    {
        return ((value + step) % count + count) % count;
    }

    private static void StepMode(ref int width, ref int height, int step)
    {
        List<DisplayMode> modes = new List<DisplayMode>(GraphicsAdapter.DefaultAdapter.SupportedDisplayModes);
        int index = 0;
        for (int i = 0; i < modes.Count; i++)
        {
            if (modes[i].Width == width && modes[i].Height == height)
            {
                index = Cycle(i, step, modes.Count);
            }
        }
        width = modes[index].Width;
        height = modes[index].Height;
    }

    private bool LeaveList(Keys key, int count, GameState back, int backIndex)
    {
        if (key == Keys.Escape || (key == Keys.Enter && MenuIndex == count - 1))
        {
            PlaySound(SelectSound);
            ChangeState(back, backIndex, false);
            return true;
        }
        return false;
    }

    private void SaveSettings()
    {
        PlaySound(SelectSound);
        Config.SaveSettings();
    }

    private int GetKey(int set, int index)
    {
        return (int)typeof(GameSettings).GetField(KeyFields[set][index]).GetValue(Config);
    }

    private void SetKey(int set, int index, int value)
    {
        typeof(GameSettings).GetField(KeyFields[set][index]).SetValue(Config, value);
    }

    private static int ReadPadButton()
    {
        PlayerInput input = new PlayerInput();
        for (int code = 255; code < 287; code++)
        {
            if (input.Execute((ReplayPlayer.ReplayInput)code))
            {
                return code;
            }
        }
        return 0;
    }

    private static char KeyChar(Keys key)
    {
        if ((key >= Keys.A && key <= Keys.Z) || (key >= Keys.D0 && key <= Keys.D9) || key == Keys.Space)
        {
            return (char)key;
        }
        if (key >= Keys.NumPad0 && key <= Keys.NumPad9)
        {
            return (char)('0' + (key - Keys.NumPad0));
        }
        return '\0';
    }

    private void UpdateMainMenu()
    {
        Keys key = ReadKey();
        MoveCursor(key, 5);
        if (key == Keys.Enter)
        {
            PlaySound(SelectSound);
            switch (MenuIndex)
            {
                case 0:
                    ChangeState(GameState.LevelSelect);
                    OpenHighScore(false);
                    break;
                case 1:
                    ChangeState(GameState.LevelSelect2);
                    OpenHighScore(false);
                    break;
                case 2:
                    ChangeState(GameState.LevelScores);
                    break;
                case 3:
                    ChangeState(GameState.Settings1);
                    break;
                default:
                    running = false;
                    break;
            }
        }
    }

    private void DrawMainMenu()
    {
        MenuPanel menu = new MenuPanel(Text("MainMenu"), MenuIndex);
        menu.Add(Text("MenuSingle"));
        menu.Add(Text("MenuTeam"));
        menu.Add(Text("MenuScores"));
        menu.Add(Text("MenuSettings"));
        menu.Add(Text("MenuExit"));
        menu.Draw(BoardView, Audio);
    }

    private void UpdateSettings1()
    {
        Keys key = ReadKey();
        MoveCursor(key, 6);
        if (!LeaveList(key, 6, GameState.MainMenu, 3) && key == Keys.Enter)
        {
            PlaySound(SelectSound);
            playerName = Config.PlayerName ?? string.Empty;
            ChangeState(SettingsScreens[MenuIndex]);
        }
    }

    private void DrawSettings1()
    {
        MenuPanel menu = new MenuPanel(Text("SettingsTitle"), MenuIndex);
        menu.Add(Text("SettingsDisplay"));
        menu.Add(Text("SettingsSound"));
        menu.Add(Text("SettingsControls"));
        menu.Add(Text("SettingsGame"));
        menu.Add(Text("SettingsName"));
        menu.Add(Text("Back"));
        menu.Draw(BoardView, Audio);
    }

    private void UpdateSettings2()
    {
        Keys key = ReadKey();
        MoveCursor(key, 5);
        int step = StepOf(key);
        if (LeaveList(key, 5, GameState.Settings1, 0) || step == 0 || MenuIndex == 4)
        {
            return;
        }
        switch (MenuIndex)
        {
            case 0:
                StepMode(ref Config.ScreenWidth, ref Config.ScreenHeight, step);
                break;
            case 1:
                Config.Fullscreen = !Config.Fullscreen;
                break;
            case 2:
                StepMode(ref Config.WindowWidth, ref Config.WindowHeight, step);
                break;
            default:
                Config.Borderless = !Config.Borderless;
                break;
        }
        SaveSettings();
    }

    private void DrawSettings2()
    {
        MenuPanel menu = new MenuPanel(Text("DisplayTitle"), MenuIndex);
        menu.Add(Text("ScreenSize"), Config.ScreenWidth + " x " + Config.ScreenHeight);
        menu.Add(Text("Fullscreen"), OnOff(Config.Fullscreen));
        menu.Add(Text("WindowSize"), Config.WindowWidth + " x " + Config.WindowHeight);
        menu.Add(Text("WindowFullscreen"), OnOff(Config.Borderless));
        menu.Add(Text("Back"));
        menu.Draw(BoardView, Audio);
    }

    private void UpdateSettings3()
    {
        Keys key = ReadKey();
        MoveCursor(key, 3);
        int step = StepOf(key);
        if (LeaveList(key, 3, GameState.Settings1, 1) || step == 0 || MenuIndex == 2)
        {
            return;
        }
        if (MenuIndex == 0)
        {
            Config.SoundEnabled = !Config.SoundEnabled;
        }
        else
        {
            Config.SoundVolume = Math.Max(0, Math.Min(24, Config.SoundVolume + step));
            Audio.SetVolume(Config.SoundVolume / 24f, Config.SoundVolume / 24f);
        }
        SaveSettings();
    }

    private void DrawSettings3()
    {
        MenuPanel menu = new MenuPanel(Text("SoundTitle"), MenuIndex);
        menu.Add(Text("SoundEnabled"), OnOff(Config.SoundEnabled));
        menu.Add(Text("SoundVolume"), Config.SoundVolume + " / 24");
        menu.Add(Text("Back"));
        menu.Draw(BoardView, Audio);
    }

    private void UpdateSettings4()
    {
        Keys key = ReadKey();
        MoveCursor(key, 6);
        if (!LeaveList(key, 6, GameState.Settings1, 2) && key == Keys.Enter)
        {
            PlaySound(SelectSound);
            ChangeState(KeyScreens[MenuIndex]);
        }
    }

    private void DrawSettings4()
    {
        MenuPanel menu = new MenuPanel(Text("ControlsTitle"), MenuIndex);
        foreach (string title in KeyScreenTitles)
        {
            menu.Add(Text(title));
        }
        menu.Add(Text("Back"));
        menu.Draw(BoardView, Audio);
    }

    private void UpdateKeys(int set)
    {
        int count = KeyFields[set].Length + 1;
        Keys key = ReadKey();
        MoveCursor(key, count);
        if (!LeaveList(key, count, GameState.Settings4, set) && key == Keys.Enter)
        {
            PlaySound(SelectSound);
            keyScreen = State;
            ChangeState(GameState.Settings11, MenuIndex, true);
        }
    }

    private void DrawKeys(int set)
    {
        string[] labels = set == 4 ? ExtraKeyLabels : KeyLabels;
        MenuPanel menu = new MenuPanel(Text(KeyScreenTitles[set]), MenuIndex);
        for (int i = 0; i < labels.Length; i++)
        {
            menu.Add(Text(labels[i]), KeyMessageResolver.GetKeyLabel((ReplayPlayer.ReplayInput)GetKey(set, i), ResourceAccessor.GetResourceManager()));
        }
        menu.Add(Text("Back"));
        menu.Draw(BoardView, Audio);
    }

    private void UpdateSettings5()
    {
        UpdateKeys(0);
    }

    private void DrawSettings5()
    {
        DrawKeys(0);
    }

    private void UpdateSettings6()
    {
        UpdateKeys(1);
    }

    private void DrawSettings6()
    {
        DrawKeys(1);
    }

    private void UpdateSettings7()
    {
        UpdateKeys(2);
    }

    private void DrawSettings7()
    {
        DrawKeys(2);
    }

    private void UpdateSettings8()
    {
        UpdateKeys(3);
    }

    private void DrawSettings8()
    {
        DrawKeys(3);
    }

    private void UpdateSettings12()
    {
        UpdateKeys(4);
    }

    private void DrawSettings12()
    {
        DrawKeys(4);
    }

    private void UpdateSettings11()
    {
        Keys key = ReadKey();
        int code = key == Keys.None ? ReadPadButton() : (int)key;
        if (code != 0)
        {
            if (key != Keys.Escape)
            {
                SetKey(Array.IndexOf(KeyScreens, keyScreen), MenuIndex, code);
                Config.SaveSettings();
            }
            PlaySound(SelectSound);
            ChangeState(keyScreen, MenuIndex, true);
        }
    }

    private void DrawSettings11()
    {
        int set = Array.IndexOf(KeyScreens, keyScreen);
        ShowMessage(Text((set == 4 ? ExtraKeyLabels : KeyLabels)[MenuIndex]) + ": " + Text("CaptureHint"));
    }

    private void UpdateSettings9()
    {
        Keys key = ReadKey();
        MoveCursor(key, 6);
        int step = StepOf(key);
        if (LeaveList(key, 6, GameState.Settings1, 3) || step == 0 || MenuIndex == 5)
        {
            return;
        }
        switch (MenuIndex)
        {
            case 0:
                Config.StartScreen = Cycle(Config.StartScreen, step, 3);
                break;
            case 1:
                Config.ShowNames = !Config.ShowNames;
                break;
            default:
                ChangeOption(MenuIndex - 2, step);
                break;
        }
        SaveSettings();
    }

    private void DrawSettings9()
    {
        MenuPanel menu = new MenuPanel(Text("GameTitle"), MenuIndex);
        menu.Add(Text("StartScreen"), Text(StartScreens[Cycle(Config.StartScreen, 0, 3)]));
        menu.Add(Text("ShowNames"), OnOff(Config.ShowNames));
        AddOptions(menu);
        menu.Draw(BoardView, Audio);
    }

    private void ChangeOption(int option, int step)
    {
        switch (option)
        {
            case 0:
                Config.Speed = Cycle(Config.Speed, step, 3);
                tickCallback(Config.Speed + 1);
                break;
            case 1:
                Config.ShowHud = !Config.ShowHud;
                break;
            default:
                Config.ShowTarget = !Config.ShowTarget;
                break;
        }
    }

    private void AddOptions(MenuPanel menu)
    {
        menu.Add(Text("Speed"), Text(Speeds[Cycle(Config.Speed, 0, 3)]));
        menu.Add(Text("ShowHud"), OnOff(Config.ShowHud));
        menu.Add(Text("ShowTarget"), OnOff(Config.ShowTarget));
        menu.Add(Text("Back"));
    }

    private void UpdateSettings10()
    {
        Keys key = ReadKey();
        if (key == Keys.Enter)
        {
            Config.PlayerName = playerName;
            SaveSettings();
            ChangeState(GameState.Settings1, 4, false);
        }
        else if (key == Keys.Escape)
        {
            ChangeState(GameState.Settings1, 4, false);
        }
        else
        {
            playerName = EditText(playerName, key);
        }
    }

    private void DrawSettings10()
    {
        DrawEditText(playerName);
    }

    private static string EditText(string text, Keys key)
    {
        if (key == Keys.Back && text.Length > 0)
        {
            return text.Substring(0, text.Length - 1);
        }
        if (KeyChar(key) != '\0' && text.Length < 16)
        {
            return text + KeyChar(key);
        }
        return text;
    }

    private void DrawEditText(string text)
    {
        MenuPanel menu = new MenuPanel(Text("NameTitle"), 0);
        menu.Add(text + "_");
        menu.Add(Text("NameHint"));
        menu.Draw(BoardView, Audio);
    }

    private void UpdateError()
    {
        if (ReadKey() != Keys.None)
        {
            running = false;
        }
    }

    private void DrawError()
    {
        string reason;
        if (Host.RecordFile != null && File.Exists(Host.RecordFile))
        {
            reason = FallbackResourceAccessor.GetErrorNotRegistered();
        }
        else if (Host.PlaybackFile != null)
        {
            reason = FallbackResourceAccessor.GetErrorReplayFile();
        }
        else if (Host.LevelFile != null || Host.RecordFile != null)
        {
            reason = FallbackResourceAccessor.GetErrorLevelFile();
        }
        else
        {
            reason = Text("ErrorStartMode");
        }
        ShowMessage(FallbackResourceAccessor.GetErrorTitle() + ": " + reason + " " + FallbackResourceAccessor.GetErrorPressKey());
    }
}
