/*
 * Runs the game's screens as one state machine on top of an XNA DrawableGameComponent. The
 * constructor chooses the first target screen from the host's start mode, loading a level, record
 * or playback file where needed, and always begins in FadeIn. Initialize then gathers the audio,
 * sprite-batch and graphics services, builds the Board from the textures passed in, and prepares
 * the level catalog. Each frame, Update refreshes audio and dispatches on State to one per-screen
 * update. Draw clears the board and draws the screen that State names, or the fade's target
 * screen.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

public sealed partial class GameScreen : DrawableGameComponent
{
    /// <summary>
    /// Host is the owning game; it supplies the start mode, file paths, logging, services and mouse
    /// visibility used below.
    /// </summary>
    protected MainGame Host;
    /// <summary>
    /// Resource manager over this assembly, named by a StringTable entry.
    /// </summary>
    protected ResourceManager Resources;
    protected GraphicsDeviceManager Graphics;
    /// <summary>
    /// Batch and Graphics are taken from the host's service container in Initialize, not created
    /// here.
    /// </summary>
    protected SpriteBatch Batch;
    /// <summary>
    /// BoardView is built in Initialize from the textures stored below and gets the graphics device
    /// only after base initialization has run.
    /// </summary>
    protected Board BoardView;

    //Graphics for the menu
    protected Texture2D CrosshairTexture;
    /// <summary>
    /// Each texture is only stored by the constructor and handed on to the Board in Initialize.
    /// </summary>
    protected Texture2D Imf1000Texture;
    protected Texture2D Imf1002Texture;
    protected Texture2D Imf1001Texture;
    protected Texture2D Imf1003Texture;
    protected Texture2D Im1000Texture;
    protected Texture2D Im1002Texture;
    protected Texture2D Im1001Texture;
    protected Texture2D Im1003Texture;
    protected Texture2D Mil1Texture;
    protected Texture2D RingTexture;

    protected List<ScreenPoint> Points;
    /// <summary>
    /// Config supplies the sound volume, start screen and the options name and code, and is passed
    /// to the level catalog.
    /// </summary>
    protected GameSettings Config;
    protected HudRenderer Hud;
    /// <summary>
    /// Audio is refreshed at the start of every Update, so it has to exist before the first frame;
    /// Initialize creates it.
    /// </summary>
    protected SoundPlayer Audio;
    protected AudioEngine SoundEngine;
    protected WaveBank Waves;
    protected SoundBank Sounds;
    protected MenuPanel Panel;
    protected LevelEntry ChosenLevel;
    protected RandomGenerator Rng;
    protected LevelCatalog Loader;
    /// <summary>
    /// FileLevel, RecordGroup with RecordLevel, and PlaybackGroup with PlaybackLevel are each set
    /// only by their own start mode in the constructor and stay null otherwise.
    /// </summary>
    protected LevelEntry FileLevel;
    protected LevelImporter RecordGroup;
    protected LevelEntry RecordLevel;
    protected LevelImporter PlaybackGroup;
    protected LevelEntry PlaybackLevel;
    /// <summary>
    /// State picks the screen Update runs. Draw shows NextState while State is a fade-in and
    /// PendingState while it is a fade-out.
    /// </summary>
    protected GameState State;
    protected GameState PendingState;
    protected GameState NextState;
    protected TextPanel Caption;
    protected ControlFlags Flags;
    protected GameState Phase;
    protected TextPanel Subtitle;
    protected GameMode Mode;
    protected EntryPanel Arrow;
    protected WheelKind Tick;
    protected EntryPanel Counter;
    protected RingKind Ring;
    protected EntryPanel Slider;
    protected PulseKind Pulse;
    protected SpeechBubble Bubble;
    protected TextPanel Label;
    protected EntryPanel Marker;
    protected EntryPanel Pointer;
    protected EntryPanel Knob;
    protected RankKind Rank;
    protected EntryPanel Indicator;
    protected GradeKind Grade;
    protected EntryPanel Gauge;
    protected SpeechBubble BubbleLeft;
    protected SpeechBubble BubbleRight;
    protected EntryPanel Meter;
    protected EntryPanel Badge;
    protected EntryPanel Tag;
    protected TextPanel Hint;
    protected TextPanel Tooltip;
    protected TextPanel Notice;
    protected TextPanel Legend;
    protected TextPanel Footer;
    protected EntryPanel Dial;
    protected EntryPanel Lamp;
    protected EntryPanel Beacon;
    protected EntryPanel Flag;
    protected QuotaTracker Ticker;
    protected List<Particle> Particles;
    protected bool IsPlaying;
    protected bool IsReplaying;
    private TickCallback tickCallback;

    /// <summary>
    /// Entry points in the LevelImport library; the constructor calls StartRecord for playback
    /// starts.
    /// </summary>
    [DllImport("LevelImport.dll", EntryPoint = "ReplayNumPlayer")]
    protected static extern short ReplayNumPlayer();

    [DllImport("LevelImport.dll", EntryPoint = "StartRecord")]
    protected static extern bool StartRecord(string file, int mode, string name, string code);

    [DllImport("LevelImport.dll", EntryPoint = "StopRecord")]
    protected static extern void StopRecord(string file);

    /// <summary>
    /// Stores the game, settings and textures, then sets the first screen from Host.StartMode.
    /// Every branch starts in FadeIn and returns, so nothing after the switch runs. Level file,
    /// record and playback starts hide the mouse; normal and unknown starts show it.
    /// </summary>
    public GameScreen(MainGame game, GameSettings settings, Texture2D crosshair,
                     Texture2D imf1000, Texture2D imf1002, Texture2D imf1001,
                     Texture2D imf1003, Texture2D im1000, Texture2D im1002,
                     Texture2D im1001, Texture2D im1003, Texture2D mil1,
                     Texture2D ring)
        : base(game)
    {
        Host = game;

        Config = settings;

        //Setting references
        CrosshairTexture = crosshair;
        Imf1000Texture = imf1000;
        Imf1002Texture = imf1002;
        Imf1001Texture = imf1001;
        Imf1003Texture = imf1003;
        Im1000Texture = im1000;
        Im1002Texture = im1002;
        Im1003Texture = im1003;
        Im1001Texture = im1001;
        Mil1Texture = mil1;
        RingTexture = ring;

        Particles = new List<Particle>();

        Flags = ControlFlags.None;
        Mode = GameMode.None;

        Resources = new ResourceManager(StringTable.Get(-1538283455),
                                         Assembly.GetExecutingAssembly());

        switch (Host.StartMode)
        {
            // A level file start opens Host.LevelFile and fades into PlayLevel, with MainMenu kept
            // in PendingState.
            case MainGame.StartMode2.LoadLevel:
                FileLevel = new LevelEntry(Host.LevelFile);
                PendingState = GameState.MainMenu;
                State = GameState.FadeIn;
                NextState = GameState.PlayLevel;
                Host.IsMouseVisible = false;
                return;
            case MainGame.StartMode2.Record:
                // The record file is loaded with the options name and code, and its first level is
                // used. Host.IsRecording then chooses PlayRecord or PlayNoRecord as the target.
                RecordGroup = new LevelImporter(DateTime.Now);
                RecordGroup.LoadLevels(Host.RecordFile, true, Config.Options.GetName(), Config.Options.GetCode());
                RecordLevel = RecordGroup.GetLevel(0);
                PendingState = GameState.MainMenu;
                State = GameState.FadeIn;
                if (Host.IsRecording)
                {
                    NextState = GameState.PlayRecord;
                }
                else
                {
                    NextState = GameState.PlayNoRecord;
                }
                Host.IsMouseVisible = false;
                return;
            // Playback loads its first level the same way. It then calls StartRecord on the
            // playback file with mode 1 when Host.IsPlayback is set and mode 2 otherwise, matching
            // the Playback or PlaybackAlt target.
            case MainGame.StartMode2.Playback:
                PlaybackGroup = new LevelImporter(DateTime.Now);
                PlaybackGroup.LoadLevels(Host.PlaybackFile, true, Config.Options.GetName(), Config.Options.GetCode());
                PlaybackLevel = PlaybackGroup.GetLevel(0);
                PendingState = GameState.MainMenu;
                State = GameState.FadeIn;
                if (Host.IsPlayback)
                {
                    NextState = GameState.Playback;
                    StartRecord(Host.PlaybackFile, 1, Config.Options.GetName(), Config.Options.GetCode());
                }
                else
                {
                    NextState = GameState.PlaybackAlt;
                    StartRecord(Host.PlaybackFile, 2, Config.Options.GetName(), Config.Options.GetCode());
                }
                Host.IsMouseVisible = false;
                return;
            case MainGame.StartMode2.Normal:
                PendingState = GameState.MainMenu;
                State = GameState.FadeIn;
                // StartScreen 1 opens LevelSelect, 2 opens LevelSelect2, and any other value opens
                // the main menu; for either level select, Initialize also calls
                // OpenHighScore(false).
                switch (Config.StartScreen)
                {
                    case 1:
                        NextState = GameState.LevelSelect;
                        break;
                    case 2:
                        NextState = GameState.LevelSelect2;
                        break;
                    default:
                        NextState = GameState.MainMenu;
                        break;
                }
                Host.IsMouseVisible = true;
                return;
            // An unrecognised start mode sets all three state fields to Error, so Draw shows the
            // error screen from the first frame.
            default:
                PendingState = GameState.Error;
                State = GameState.FadeIn;
                NextState = GameState.Error;
                Host.IsMouseVisible = true;
                return;
        }
    }

    /// <summary>
    /// Order matters here. Audio and the sprite batch come from services the host must already have
    /// registered, and the Board needs the stored textures. Its device is set only after
    /// base.Initialize(), and the level catalog is prepared before any high-score table is opened
    /// for a level-select start.
    /// </summary>
    public override void Initialize()
    {
        Host.Log(StringTable.Get(-1538283470));
        Host.Log(StringTable.Get(-1538283498));
        Hud = new HudRenderer(Host);
        Hud.SetupEffects();

        Host.Log(StringTable.Get(-1538283274));
        // If a service is missing, GetService returns null and the field is left null.
        SoundEngine = ((AudioEngine)(Host.Services.GetService(typeof(AudioEngine))));
        Waves = ((WaveBank)(Host.Services.GetService(typeof(WaveBank))));
        Sounds = ((SoundBank)(Host.Services.GetService(typeof(SoundBank))));

        // Volume is scaled by 24, e.g. a SoundVolume of 12 gives 0.5 for both values passed.
        Audio = new SoundPlayer(SoundEngine, Sounds, Config.SoundVolume / 24f, Config.SoundVolume / 24f);

        Host.Log(StringTable.Get(-1538283306));
        Bootstrap.SetUp();

        Host.Log(StringTable.Get(-1538283337));
        Rng = new RandomGenerator();

        Host.Log(StringTable.Get(-1538283372));

        Batch = ((SpriteBatch)(Host.Services.GetService(typeof(SpriteBatch))));
        Graphics = ((GraphicsDeviceManager)(Host.Services.GetService(typeof(GraphicsDeviceManager))));
        BoardView = new Board(Host,
                         CrosshairTexture, Imf1000Texture, Imf1002Texture, Imf1001Texture, Imf1003Texture,
                         Im1000Texture, Im1002Texture, Im1001Texture,
                         Im1003Texture, Mil1Texture, RingTexture);
        Host.Log(StringTable.Get(-1538283146));

        base.Initialize();

        Host.Log(StringTable.Get(-1538283175));

        BoardView.gDevice = GraphicsDevice;

        SetDeviceSettings();

        Host.Log(StringTable.Get(-1538283213));

        Loader = new LevelCatalog(Config, false);
        PrepareLevels();

        // Only a Normal start whose StartScreen is 1 or 2 sets one of these states in the
        // constructor.
        if (NextState == GameState.LevelSelect ||
            NextState == GameState.LevelSelect2)
        {
            OpenHighScore(false);
        }
    }

    /// <summary>
    /// Refreshes audio every frame, then runs exactly one handler chosen by State. Paired states
    /// such as LevelSelect and LevelSelect2 share a handler, and a State with no case runs none.
    /// </summary>
    public override void Update(GameTime gameTime)
    {
        Audio.Refresh();

        // Fade states get their own handlers here, unlike Draw, which looks through them to their
        // target.
        switch (State)
        {
            case GameState.FadeIn:
            case GameState.FadeInQuick: UpdateFadeIn(); break;
            case GameState.FadeOut:
            case GameState.FadeOutQuick: UpdateFadeOut(); break;
            case GameState.Play:
            case GameState.PlayAlt:
            case GameState.PlayLevel:
            case GameState.PlayRecord:
            case GameState.PlayNoRecord:
            case GameState.Playback:
            case GameState.PlaybackAlt: UpdatePlay(); break;
            case GameState.Sequence1:
            case GameState.Sequence2:
            case GameState.Sequence3:
            case GameState.Sequence4:
            case GameState.Sequence5: UpdateSequence(); break;
            case GameState.MainMenu: UpdateMainMenu(); break;
            case GameState.LevelSelect:
            case GameState.LevelSelect2: UpdateLevelSelect(); break;
            case GameState.LevelPlayers:
            case GameState.LevelPlayers2: UpdateLevelPlayers(); break;
            case GameState.LevelScores:
            case GameState.LevelScores2: UpdateLevelScores(); break;
            case GameState.LevelOptions:
            case GameState.LevelOptions2: UpdateLevelOptions(); break;
            case GameState.EntryA:
            case GameState.EntryA2: UpdateEntryA(); break;
            case GameState.Prompt1: UpdatePrompt1(); break;
            case GameState.Prompt2: UpdatePrompt2(); break;
            case GameState.EntryB:
            case GameState.EntryB2: UpdateEntryB(); break;
            case GameState.EntryC:
            case GameState.EntryC2: UpdateEntryC(); break;
            case GameState.LevelStart:
            case GameState.LevelStart2: UpdateLevelStart(); break;
            case GameState.Settings1: UpdateSettings1(); break;
            case GameState.Settings2: UpdateSettings2(); break;
            case GameState.Settings5: UpdateSettings5(); break;
            case GameState.Settings3: UpdateSettings3(); break;
            case GameState.Settings4: UpdateSettings4(); break;
            case GameState.Settings6: UpdateSettings6(); break;
            case GameState.Settings9: UpdateSettings9(); break;
            case GameState.Settings7: UpdateSettings7(); break;
            case GameState.Settings8: UpdateSettings8(); break;
            case GameState.Settings12: UpdateSettings12(); break;
            case GameState.Settings10: UpdateSettings10(); break;
            case GameState.Settings11: UpdateSettings11(); break;
            case GameState.Ending1:
            case GameState.Ending2:
            case GameState.Ending3:
            case GameState.Ending4:
            case GameState.Ending5: UpdateEnding(); break;
            case GameState.EntryAEdit:
            case GameState.EntryAEdit2: UpdateEntryAEdit(); break;
            case GameState.EntryBEdit:
            case GameState.EntryBEdit2: UpdateEntryBEdit(); break;
            case GameState.EntryCEdit:
            case GameState.EntryCEdit2: UpdateEntryCEdit(); break;
            case GameState.Error: UpdateError(); break;
        }

        base.Update(gameTime);
    }

    /// <summary>
    /// Clears the board, then draws one screen. Fade states have no drawing of their own and show
    /// their target instead, e.g. FadeIn with NextState MainMenu draws the main menu.
    /// </summary>
    public override void Draw(GameTime gameTime)
    {
        BoardView.ClearScreen();

        // Only drawState is remapped, so drawing never changes State itself.
        GameState drawState = State;

        // The normal and quick fades are remapped the same way.
        if (State == GameState.FadeIn || State == GameState.FadeInQuick)
        {
            drawState = NextState;
        }
        else if (State == GameState.FadeOut || State == GameState.FadeOutQuick)
        {
            drawState = PendingState;
        }
        switch (drawState)
        {
            case GameState.Sequence1:
            case GameState.Sequence2:
            case GameState.Sequence3:
            case GameState.Sequence4:
            case GameState.Sequence5: DrawSequence(); break;
            case GameState.MainMenu: DrawMainMenu(); break;
            case GameState.LevelSelect:
            case GameState.LevelSelect2: DrawLevelSelect(); break;
            case GameState.LevelScores:
            case GameState.LevelScores2: DrawLevelScores(); break;
            case GameState.LevelOptions:
            case GameState.LevelOptions2: DrawLevelOptions(); break;
            case GameState.LevelPlayers:
            case GameState.LevelPlayers2: DrawLevelPlayers(); break;
            case GameState.Play:
            case GameState.PlayAlt:
            case GameState.PlayLevel:
            case GameState.PlayRecord:
            case GameState.PlayNoRecord:
            case GameState.Playback:
            case GameState.PlaybackAlt: DrawPlay(); break;
            case GameState.EntryA:
            case GameState.EntryA2: DrawEntryA(); break;
            case GameState.Prompt2: DrawPrompt2(); break;
            case GameState.Prompt1: DrawPrompt1(); break;
            case GameState.EntryB:
            case GameState.EntryB2: DrawEntryB(); break;
            case GameState.EntryC:
            case GameState.EntryC2: DrawEntryC(); break;
            case GameState.LevelStart:
            case GameState.LevelStart2: DrawLevelStart(); break;
            case GameState.Settings1: DrawSettings1(); break;
            case GameState.Settings2: DrawSettings2(); break;
            case GameState.Settings3: DrawSettings3(); break;
            case GameState.Settings5: DrawSettings5(); break;
            case GameState.Settings4: DrawSettings4(); break;
            case GameState.Settings6: DrawSettings6(); break;
            case GameState.Settings9: DrawSettings9(); break;
            case GameState.Settings7: DrawSettings7(); break;
            case GameState.Settings8: DrawSettings8(); break;
            case GameState.Settings12: DrawSettings12(); break;
            case GameState.Settings10: DrawSettings10(); break;
            case GameState.Settings11: DrawSettings11(); break;
            case GameState.Ending1:
            case GameState.Ending2:
            case GameState.Ending3:
            case GameState.Ending4:
            case GameState.Ending5: DrawEnding(); break;
            case GameState.EntryAEdit:
            case GameState.EntryAEdit2: DrawEntryAEdit(); break;
            case GameState.EntryBEdit:
            case GameState.EntryBEdit2: DrawEntryBEdit(); break;
            case GameState.EntryCEdit:
            case GameState.EntryCEdit2: DrawEntryCEdit(); break;
            case GameState.Error: DrawError(); break;
        }

        // base.Draw, like base.Update, runs after the screen's own work on every frame.
        base.Draw(gameTime);
    }

    #region Objects

    /// <summary>
    /// An integer X,Y pair; Points holds a list of these.
    /// </summary>
    protected struct ScreenPoint
    {
        public int X;
        public int Y;
    }

    /// <summary>
    /// Callback type taking one int; tickCallback holds an instance of it.
    /// </summary>
    public delegate void TickCallback(int value);

    #endregion
}
