using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

public sealed partial class GameScreen
{
    private const int HudHeight = 32;
    private const int SequenceFrames = 120;
    private static readonly Color[] ItemColors = { Color.Yellow, new Color(0, 255, 255), new Color(255, 0, 255), Color.Orange, new Color(160, 255, 160) };

    private BoardRules rules;
    private MapScroller[] scrollers;
    private PlayerInput input;
    private Controls.InputFlags[] latched;
    private GameState playState;
    private bool team;
    private string[] names = new string[3];
    private string editText = string.Empty;
    private int scoresLevel;
    private int place = -1;
    private int sequenceFrame;

    protected void PrepareLevels()
    {
        if (Loader.GetSelectedSingle() != null)
        {
            Loader.GetSelectedSingle().TryLoad(Config.Options.nm(), Config.Options.nn());
        }
        else if (Loader.GetSingleGroups().Count > 0)
        {
            Loader.SetSelectedSingle(Loader.GetSingleGroups()[0]);
        }
        if (Loader.GetSelectedTeam() != null)
        {
            Loader.GetSelectedTeam().TryLoad(Config.Options.nm(), Config.Options.nn());
        }
        else if (Loader.GetTeamGroups().Count > 0)
        {
            Loader.SetSelectedTeam(Loader.GetTeamGroups()[0]);
        }
        names[1] = Config.PlayerName ?? string.Empty;
        names[2] = Text("SecondPlayer");
    }

    protected void OpenHighScore(bool reload)
    {
        scoresLevel = 0;
        place = -1;
    }

    private GameState Shown()
    {
        if (State == GameState.FadeIn || State == GameState.FadeInQuick)
        {
            return NextState;
        }
        if (State == GameState.FadeOut || State == GameState.FadeOutQuick)
        {
            return PendingState;
        }
        return State;
    }

    private bool IsTeam()
    {
        switch (Shown())
        {
            case GameState.LevelSelect2:
            case GameState.LevelPlayers2:
            case GameState.LevelScores2:
            case GameState.LevelOptions2:
            case GameState.LevelStart2:
                return true;
            default:
                return false;
        }
    }

    private LevelImporter SelectedGroup(bool teamGroup)
    {
        return teamGroup ? Loader.GetSelectedTeam() : Loader.GetSelectedSingle();
    }

    private int SelectedNumber(bool teamGroup)
    {
        return Math.Max(1, teamGroup ? Config.Stage : Config.Level);
    }

    private int Unlocked(LevelImporter group)
    {
        return Math.Min(Config.GetHandicap(group.GetId()), group.GetLevelCount());
    }

    private int Seconds()
    {
        return rules.Steps / 5;
    }

    private bool FromCommandLine()
    {
        return playState != GameState.Play && playState != GameState.PlayAlt;
    }

    protected void UpdateLevelSelect()
    {
        bool teamGroup = IsTeam();
        List<LevelImporter> groups = teamGroup ? Loader.GetTeamGroups() : Loader.GetSingleGroups();
        LevelImporter group = SelectedGroup(teamGroup);
        Keys key = ReadKey();
        MoveCursor(key, 7);
        if (LeaveList(key, 7, GameState.MainMenu, teamGroup ? 1 : 0) || group == null)
        {
            return;
        }
        int step = key == Keys.Left ? -1 : key == Keys.Right ? 1 : 0;
        if (MenuIndex == 0 && step != 0)
        {
            group = groups[(groups.IndexOf(group) + step + groups.Count) % groups.Count];
            if (teamGroup)
            {
                Loader.SetSelectedTeam(group);
            }
            else
            {
                Loader.SetSelectedSingle(group);
            }
            PlaySound(MoveSound);
        }
        else if (MenuIndex == 1 && step != 0)
        {
            int number = Math.Max(1, Math.Min(Unlocked(group), SelectedNumber(teamGroup) + step));
            if (teamGroup)
            {
                Config.Stage = number;
            }
            else
            {
                Config.Level = number;
            }
            PlaySound(MoveSound);
        }
        else if (key == Keys.Enter && MenuIndex >= 2)
        {
            PlaySound(SelectSound);
            scoresLevel = SelectedNumber(teamGroup);
            place = -1;
            switch (MenuIndex)
            {
                case 2:
                    ChangeState(teamGroup ? GameState.LevelPlayers2 : GameState.LevelPlayers);
                    break;
                case 3:
                    ChangeState(teamGroup ? GameState.LevelScores2 : GameState.LevelScores);
                    break;
                case 4:
                    ChangeState(teamGroup ? GameState.LevelOptions2 : GameState.LevelOptions);
                    break;
                default:
                    ChangeState(teamGroup ? GameState.LevelStart2 : GameState.LevelStart);
                    break;
            }
        }
    }

    protected void DrawLevelSelect()
    {
        bool teamGroup = IsTeam();
        LevelImporter group = SelectedGroup(teamGroup);
        MenuPanel menu = new MenuPanel(Text(teamGroup ? "MenuTeam" : "MenuSingle"), MenuIndex);
        if (group == null)
        {
            menu.Add(Text("Group"), Text("NoGroups"));
            menu.Add(Text("Level"), "-");
        }
        else
        {
            int number = SelectedNumber(teamGroup);
            menu.Add(Text("Group"), "< " + group.GetGroupName() + " >");
            menu.Add(Text("Level"), string.Format("< {0}/{1} {2} >", number, Unlocked(group), group.GetLevel(number - 1).Name));
        }
        menu.Add(Text("Players"));
        menu.Add(Text("MenuScores"));
        menu.Add(Text("Options"));
        menu.Add(Text("Start"));
        menu.Add(Text("Back"));
        menu.Draw(BoardView, Audio);
    }

    protected void UpdateLevelPlayers()
    {
        bool teamGroup = IsTeam();
        int count = teamGroup ? 3 : 2;
        Keys key = ReadKey();
        MoveCursor(key, count);
        if (!LeaveList(key, count, teamGroup ? GameState.LevelSelect2 : GameState.LevelSelect, 2) && key == Keys.Enter)
        {
            PlaySound(SelectSound);
            if (MenuIndex == 0)
            {
                ChangeState(teamGroup ? GameState.EntryB2 : GameState.EntryB);
            }
            else
            {
                ChangeState(GameState.EntryC2);
            }
        }
    }

    protected void DrawLevelPlayers()
    {
        bool teamGroup = IsTeam();
        MenuPanel menu = new MenuPanel(Text("Players"), MenuIndex);
        menu.Add(Text("Player1"), names[1]);
        if (teamGroup)
        {
            menu.Add(Text("Player2"), names[2]);
        }
        menu.Add(Text("Back"));
        menu.Draw(BoardView, Audio);
    }

    protected void UpdateLevelScores()
    {
        bool teamGroup = IsTeam();
        LevelImporter group = SelectedGroup(teamGroup);
        Keys key = ReadKey();
        if (key == Keys.Escape || key == Keys.Enter)
        {
            PlaySound(SelectSound);
            if (PendingState == GameState.MainMenu)
            {
                ChangeState(GameState.MainMenu, 2, false);
            }
            else
            {
                ChangeState(teamGroup ? GameState.LevelSelect2 : GameState.LevelSelect, 3, false);
            }
        }
        else if (group != null && (key == Keys.Left || key == Keys.Right))
        {
            scoresLevel = Math.Max(1, Math.Min(group.GetLevelCount(), ScoresLevel(teamGroup) + (key == Keys.Left ? -1 : 1)));
            place = -1;
            PlaySound(MoveSound);
        }
    }

    private int ScoresLevel(bool teamGroup)
    {
        return scoresLevel > 0 ? scoresLevel : SelectedNumber(teamGroup);
    }

    protected void DrawLevelScores()
    {
        bool teamGroup = IsTeam();
        LevelImporter group = SelectedGroup(teamGroup);
        if (group == null || group.GetLevelCount() == 0)
        {
            ShowMessage(Text("NoGroups"));
            return;
        }
        int number = ScoresLevel(teamGroup);
        HighscoreTable table = (teamGroup ? group.GetTeamScores() : group.GetSingleScores()).GetEntry(number - 1);
        EntryPanel panel = new EntryPanel(0, 0, true, true, 40, 19, group.GetGroupName() + " - " + number + ". " + group.GetLevel(number - 1).Name, BoardView, Audio);
        for (int i = 0; i < 15; i++)
        {
            string time = string.Format("{0:00}:{1:00}", table.GetTime(i) / 60, table.GetTime(i) % 60);
            panel.addOtherComponent(2, i, string.Format("{0,2}. {1,-16} {2,6} {3}", i + 1, table.GetName(i), table.GetScore(i), time), i == place);
        }
        panel.draw();
    }

    protected void UpdateLevelOptions()
    {
        Keys key = ReadKey();
        MoveCursor(key, 4);
        int step = StepOf(key);
        if (LeaveList(key, 4, IsTeam() ? GameState.LevelSelect2 : GameState.LevelSelect, 4) || step == 0)
        {
            return;
        }
        ChangeOption(MenuIndex, step);
        SaveSettings();
    }

    protected void DrawLevelOptions()
    {
        MenuPanel menu = new MenuPanel(Text("Options"), MenuIndex);
        AddOptions(menu);
        menu.Draw(BoardView, Audio);
    }

    protected void UpdateLevelStart()
    {
        bool teamGroup = IsTeam();
        Keys key = ReadKey();
        if (key == Keys.Escape)
        {
            PlaySound(SelectSound);
            ChangeState(teamGroup ? GameState.LevelSelect2 : GameState.LevelSelect, 5, false);
        }
        else if (key == Keys.Enter && SelectedGroup(teamGroup) != null)
        {
            PlaySound(SelectSound);
            ChosenLevel = SelectedGroup(teamGroup).GetLevel(SelectedNumber(teamGroup) - 1);
            rules = null;
            Config.SaveSettings();
            ChangeState(teamGroup ? GameState.PlayAlt : GameState.Play);
        }
    }

    protected void DrawLevelStart()
    {
        bool teamGroup = IsTeam();
        LevelImporter group = SelectedGroup(teamGroup);
        if (group != null)
        {
            int number = SelectedNumber(teamGroup);
            ShowMessage(group.GetGroupName() + " - " + Text("Level") + " " + number + ": " + group.GetLevel(number - 1).Name + ". " + Text("StartHint"));
        }
    }

    private void StartPlay()
    {
        LevelEntry level = ChosenLevel;
        if (State == GameState.PlayLevel)
        {
            level = FileLevel;
        }
        else if (State == GameState.PlayRecord || State == GameState.PlayNoRecord)
        {
            level = RecordLevel;
        }
        else if (State == GameState.Playback || State == GameState.PlaybackAlt)
        {
            level = PlaybackLevel;
        }
        playState = State;
        team = State == GameState.PlayAlt;
        if (level == null || level.Cells == null)
        {
            ChangeState(GameState.Error);
            return;
        }
        rules = new BoardRules(level, team);
        input = new PlayerInput();
        latched = new Controls.InputFlags[2];
        Particles.Clear();
        int height = (BoardView.Height - HudHeight) / rules.Players;
        scrollers = new MapScroller[rules.Players];
        for (int p = 0; p < rules.Players; p++)
        {
            scrollers[p] = new MapScroller(rules, (short)p);
            scrollers[p].ExtentX = BoardView.Width;
            scrollers[p].OriginY = HudHeight + p * height;
            scrollers[p].ExtentY = HudHeight + (p + 1) * height;
            scrollers[p].Initialize(rules, false);
            scrollers[p].Update(rules, false);
        }
    }

    protected void UpdatePlay()
    {
        if (rules == null)
        {
            StartPlay();
            return;
        }
        Keys key = ReadKey();
        if (key == Keys.Escape || (key != Keys.None && (int)key == Config.BonusLast))
        {
            PlaySound(SelectSound);
            ChangeState(GameState.Prompt1, 0, true);
            return;
        }
        if (key != Keys.None && (int)key == Config.BonusStep)
        {
            PlaySound(SelectSound);
            ChangeState(GameState.Prompt2, 0, true);
            return;
        }
        if (key != Keys.None && (int)key == Config.BonusFirst)
        {
            rules = null;
            return;
        }
        input.Advance();
        for (int p = 0; p < rules.Players; p++)
        {
            latched[p] |= input.Read(Config, p);
        }
        bool stepped = rules.Tick();
        if (stepped)
        {
            if (State == GameState.PlaybackAlt)
            {
                bool noSwitch;
                int step;
                latched[0] = input.ReadMove(out noSwitch, out step);
                if (step != rules.Steps)
                {
                    EndPlay(GameState.Ending5);
                    return;
                }
            }
            else if (State == GameState.Playback)
            {
                input.WriteMove(latched[0], false, rules.Steps);
            }
            rules.Step(latched);
            latched = new Controls.InputFlags[2];
        }
        foreach (MapScroller scroller in scrollers)
        {
            scroller.Update(rules, stepped);
        }
        foreach (BoardRules.Effect effect in rules.Effects)
        {
            int item = Array.IndexOf(BoardRules.ItemCodes, (short)effect.Id);
            if (item >= 0)
            {
                PlaySound("Collect");
                for (int i = 0; i < 8; i++)
                {
                    Particles.Add(new Particle(2 + item * 2, 1, effect.Id, 0, Rng));
                }
            }
            else
            {
                PlaySound("Effect" + effect.Id);
            }
        }
        rules.Effects.Clear();
        for (int i = Particles.Count - 1; i >= 0; i--)
        {
            Particles[i].Update();
            if (Particles[i].IsOffBoard(BoardView))
            {
                Particles.RemoveAt(i);
            }
        }
        if (rules.Solved)
        {
            FinishLevel();
        }
        else if (rules.Lost)
        {
            EndPlay(GameState.Ending3);
        }
    }

    private void EndPlay(GameState ending)
    {
        if (playState == GameState.Playback || playState == GameState.PlaybackAlt)
        {
            StopRecord(Host.PlaybackFile);
        }
        ChangeState(ending);
    }

    private void FinishLevel()
    {
        if (FromCommandLine())
        {
            EndPlay(GameState.Ending1);
            return;
        }
        LevelImporter group = SelectedGroup(team);
        int number = group.IndexOfLevel(ChosenLevel);
        if (number == Config.GetHandicap(group.GetId()) && number < group.GetLevelCount())
        {
            Config.SetHandicap(group.GetId(), number + 1);
        }
        if (number < group.GetLevelCount())
        {
            if (team)
            {
                Config.Stage = number + 1;
            }
            else
            {
                Config.Level = number + 1;
            }
        }
        Config.SaveSettings();
        scoresLevel = number;
        names[0] = team ? names[1] + " & " + names[2] : names[1];
        EndPlay(number < group.GetLevelCount() ? GameState.Ending1 : GameState.Ending2);
    }

    protected void DrawPlay()
    {
        if (rules == null)
        {
            return;
        }
        for (int p = 0; p < scrollers.Length; p++)
        {
            DrawView(scrollers[p]);
            if (Config.ShowNames && team)
            {
                BoardView.DrawText(names[p + 1], 1, scrollers[p].OriginY / 16, true);
            }
        }
        Hud.Draw(BoardView, Config, rules.Score, Seconds());
        if (Config.ShowHud)
        {
            BoardView.DrawText(Text("Items") + " " + rules.ItemsLeft(), 9, 0, rules.IsActive);
        }
        foreach (Particle particle in Particles)
        {
            int size = 4 + particle.sprite % 4 * 4;
            BoardView.DrawRegion(Mil1Texture, new Rectangle(0, 0, size, size), particle.posX, particle.posY, ItemColors[particle.sprite / 4 % 5]);
        }
    }

    private void DrawView(MapScroller view)
    {
        BoardRules.Grid cells = rules.Cells;
        int firstX = cells.WrapX ? view.FirstTileX : view.FirstCellX;
        int lastX = cells.WrapX ? view.LastTileX : view.LastCellX;
        int firstY = cells.WrapY ? view.FirstTileY : view.FirstCellY;
        int lastY = cells.WrapY ? view.LastTileY : view.LastCellY;
        Batch.Begin();
        for (int ty = firstY; ty <= lastY; ty++)
        {
            int y = view.OriginY + (ty * 16 - view.ScrollY) * 2;
            if (y < view.OriginY || y + 32 > view.ExtentY)
            {
                continue;
            }
            for (int tx = firstX; tx <= lastX; tx++)
            {
                int x = view.OriginX + (tx * 16 - view.ScrollX) * 2;
                int cx = tx;
                int cy = ty;
                cells.Wrap(ref cx, ref cy);
                if (x < view.OriginX || x + 32 > view.ExtentX || cx < 0 || cy < 0 || cx >= cells.Width || cy >= cells.Height)
                {
                    continue;
                }
                short code = cells.Codes[cx, cy];
                Batch.Draw(Mil1Texture, new Rectangle(x, y, 32, 32), new Rectangle(0, 0, 16, 16), BoardView.Dim(CellColor(code)));
                if (Config.ShowTarget && rules.IsActive && (Bootstrap.Collision.Get(code) == 30 || Bootstrap.Collision.Get(code) == 31))
                {
                    Batch.Draw(CrosshairTexture, new Rectangle(x, y, 32, 32), BoardView.Dim(Color.Red));
                }
            }
        }
        Batch.End();
    }

    private Color CellColor(short code)
    {
        int item = Array.IndexOf(BoardRules.ItemCodes, code);
        if (item >= 0)
        {
            return ItemColors[item];
        }
        switch (Bootstrap.Collision.Get(code))
        {
            case 78:
                return new Color(24, 24, 24);
            case 3:
                return new Color(40, 140, 40);
            case 79:
                return new Color(40, 80, 200);
            case 7:
                return new Color(150, 100, 40);
            case 19:
                return Color.White;
            case 20:
                return new Color(255, 128, 192);
            case 5:
                return new Color(220, 40, 40);
            case 71:
                return new Color(255, 255, 160);
            case 72:
                return new Color(200, 200, 255);
            case 30:
            case 31:
                return rules.IsActive ? new Color(0, 160 + code % 8 * 12, 0) : new Color(90, 60, 30);
            default:
                return code == 1181 || code == 1182 ? new Color(120, 0, 0) : new Color(128, 128, 128);
        }
    }

    protected void UpdatePrompt1()
    {
        Keys key = ReadKey();
        MoveCursor(key, 2);
        if (key == Keys.Escape || (key == Keys.Enter && MenuIndex == 0))
        {
            PlaySound(SelectSound);
            ChangeState(playState, 0, true);
        }
        else if (key == Keys.Enter)
        {
            PlaySound(SelectSound);
            EndPlay(GameState.Ending4);
        }
    }

    protected void DrawPrompt1()
    {
        MenuPanel menu = new MenuPanel(Text("AbortTitle"), MenuIndex);
        menu.Add(Text("Continue"));
        menu.Add(Text("Abort"));
        menu.Draw(BoardView, Audio);
    }

    protected void UpdatePrompt2()
    {
        if (ReadKey() != Keys.None)
        {
            ChangeState(playState, 0, true);
        }
    }

    protected void DrawPrompt2()
    {
        ShowMessage(Text("Paused"));
    }

    protected void UpdateEnding()
    {
        Keys key = ReadKey();
        if (key != Keys.Enter && key != Keys.Escape)
        {
            return;
        }
        PlaySound(SelectSound);
        if (FromCommandLine())
        {
            ChangeState(GameState.MainMenu);
        }
        else if (State == GameState.Ending1)
        {
            ChangeState(team ? GameState.EntryA2 : GameState.EntryA);
        }
        else if (State == GameState.Ending2)
        {
            sequenceFrame = 0;
            ChangeState(GameState.Sequence1);
        }
        else if (State == GameState.Ending3 && key == Keys.Enter)
        {
            ChangeState(team ? GameState.LevelStart2 : GameState.LevelStart);
        }
        else
        {
            ChangeState(team ? GameState.LevelSelect2 : GameState.LevelSelect, 5, false);
        }
    }

    protected void DrawEnding()
    {
        ShowMessage(string.Format(Text(Shown().ToString()), rules.Score, Seconds() / 60, Seconds() % 60));
    }

    protected void UpdateSequence()
    {
        sequenceFrame++;
        if (ReadKey() == Keys.None && sequenceFrame < SequenceFrames)
        {
            return;
        }
        sequenceFrame = 0;
        ChangeState(State == GameState.Sequence5 ? (team ? GameState.EntryA2 : GameState.EntryA) : State + 1);
    }

    protected void DrawSequence()
    {
        ShowMessage(Text(Shown().ToString()));
    }

    private bool UpdateEntry(int field, GameState edit)
    {
        Keys key = ReadKey();
        MoveCursor(key, 2);
        if (key == Keys.Enter && MenuIndex == 0)
        {
            PlaySound(SelectSound);
            editText = names[field] ?? string.Empty;
            ChangeState(edit, 0, true);
            return false;
        }
        return key == Keys.Enter || key == Keys.Escape;
    }

    private void DrawEntry(string title, int field)
    {
        MenuPanel menu = new MenuPanel(title, MenuIndex);
        menu.Add(Text("Name"), names[field]);
        menu.Add(Text("Continue"));
        menu.Draw(BoardView, Audio);
    }

    private void UpdateEdit(int field, GameState back)
    {
        Keys key = ReadKey();
        if (key == Keys.Enter || key == Keys.Escape)
        {
            PlaySound(SelectSound);
            if (key == Keys.Enter)
            {
                names[field] = editText;
            }
            ChangeState(back, 1, true);
        }
        else
        {
            editText = EditText(editText, key);
        }
    }

    protected void UpdateEntryA()
    {
        if (!UpdateEntry(0, team ? GameState.EntryAEdit2 : GameState.EntryAEdit))
        {
            return;
        }
        PlaySound(SelectSound);
        LevelImporter group = SelectedGroup(team);
        Highscores list = team ? group.GetTeamScores() : group.GetSingleScores();
        place = list.GetEntry(scoresLevel - 1).InsertEntry(names[0], rules.Score, Seconds());
        list.SaveXml(!team);
        ChangeState(team ? GameState.LevelScores2 : GameState.LevelScores);
    }

    protected void DrawEntryA()
    {
        DrawEntry(string.Format(Text("EntryTitle"), rules.Score), 0);
    }

    protected void UpdateEntryB()
    {
        if (UpdateEntry(1, State == GameState.EntryB2 ? GameState.EntryBEdit2 : GameState.EntryBEdit))
        {
            PlaySound(SelectSound);
            Config.PlayerName = names[1];
            Config.SaveSettings();
            ChangeState(State == GameState.EntryB2 ? GameState.LevelPlayers2 : GameState.LevelPlayers);
        }
    }

    protected void DrawEntryB()
    {
        DrawEntry(Text("Player1"), 1);
    }

    protected void UpdateEntryC()
    {
        if (UpdateEntry(2, GameState.EntryCEdit2))
        {
            PlaySound(SelectSound);
            ChangeState(GameState.LevelPlayers2, 1, false);
        }
    }

    protected void DrawEntryC()
    {
        DrawEntry(Text("Player2"), 2);
    }

    protected void UpdateEntryAEdit()
    {
        UpdateEdit(0, State == GameState.EntryAEdit2 ? GameState.EntryA2 : GameState.EntryA);
    }

    protected void DrawEntryAEdit()
    {
        DrawEditText(editText);
    }

    protected void UpdateEntryBEdit()
    {
        UpdateEdit(1, State == GameState.EntryBEdit2 ? GameState.EntryB2 : GameState.EntryB);
    }

    protected void DrawEntryBEdit()
    {
        DrawEditText(editText);
    }

    protected void UpdateEntryCEdit()
    {
        UpdateEdit(2, GameState.EntryC2);
    }

    protected void DrawEntryCEdit()
    {
        DrawEditText(editText);
    }
}
