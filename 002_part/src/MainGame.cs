/*
 * Hosts the game loop. The constructor loads settings, turns command-line arguments into a start
 * mode and picks a back-buffer size. LoadContent loads textures and audio and registers them as
 * services, and the first Update builds the GameScreen component from those textures. Each later
 * Update runs the components, exits once the screen reports it has stopped, and sleeps out the
 * rest of the frame time. The screen changes that frame time through the SetFrameRate callback.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Diagnostics;
using System.IO;
using System.Threading;

public sealed class MainGame : Microsoft.Xna.Framework.Game
{
	/// <summary>
	/// None remains when a two-argument flag is unknown or its file does not exist.
	/// </summary>
	public enum StartMode2 : byte
	{
		Normal,
		LoadLevel,
		Record,
		Playback,
		None
	}

	public bool DebugLogging;
	private GameScreen screen;
	public MainGame.StartMode2 StartMode;
	public string LevelFile;
	public string RecordFile;
	public bool IsRecording;
	public string PlaybackFile;
	public bool IsPlayback;
	private GraphicsDeviceManager graphics;
	private SpriteBatch spriteBatch;
	private Texture2D crosshairTexture;
	private Texture2D imf1000Texture;
	private Texture2D imf1002Texture;
	private Texture2D imf1001Texture;
	private Texture2D imf1003Texture;
	private Texture2D im1000Texture;
	private Texture2D im1002Texture;
	private Texture2D im1001Texture;
	private Texture2D im1003Texture;
	private Texture2D mil1Texture;
	private Texture2D ringTexture;
	private Microsoft.Xna.Framework.Audio.AudioEngine audioEngine;
	private Microsoft.Xna.Framework.Audio.WaveBank waveBank;
	private Microsoft.Xna.Framework.Audio.SoundBank soundBank;
	private GameSettings settings;
	/// <summary>
	/// Target length of one Update; Update sleeps away whatever time is left. Initialize replaces
	/// this starting value.
	/// </summary>
	private TimeSpan frameTime = TimeSpan.FromMilliseconds(100);

	public MainGame(string[] args)
	{
		this.StartMode = MainGame.StartMode2.None;
		this.settings = new GameSettings();
		this.settings.LoadSettings();
		this.graphics = new GraphicsDeviceManager(this);
		this.Services.AddService(typeof(GraphicsDeviceManager), this.graphics);

		// GetUpperBound(0) is the argument count minus one, so this branch needs exactly two
		// arguments: a flag, compared case-insensitively, and a path to an existing file.
		if (args.GetUpperBound(0) == 1)
		{
			if (string.Compare(args[0], "-mapmod", true) == 0)
			{
				this.LevelFile = args[1];
				if (File.Exists(this.LevelFile))
				{
					this.StartMode = MainGame.StartMode2.LoadLevel;
				}
			}
			else
			{
				if (string.Compare(args[0], "-debugmod", true) == 0 || string.Compare(args[0], "-realtimemod", true) == 0)
				{
					// Both flags select Record, but only -debugmod also sets IsRecording.
					this.IsRecording = string.Compare(args[0], "-debugmod", true) == 0;
					this.RecordFile = args[1];
					if (File.Exists(this.RecordFile))
					{
						this.StartMode = MainGame.StartMode2.Record;
					}
				}
				else
				{
					if (string.Compare(args[0], "-newconceptmod", true) == 0 || string.Compare(args[0], "-commandmod", true) == 0)
					{
						// Both flags select Playback, but only -newconceptmod also sets
						// IsPlayback.
						this.IsPlayback = string.Compare(args[0], "-newconceptmod", true) == 0;
						this.PlaybackFile = args[1];
						if (File.Exists(this.PlaybackFile))
						{
							this.StartMode = MainGame.StartMode2.Playback;
						}
					}
				}
			}
		}
		else
		{
            // One argument gives Normal mode and turns on logging only when it is -console. Zero,
            // or three or more, arguments also give Normal.
            if (args.GetUpperBound(0) == 0)
			{
				this.DebugLogging = string.Compare(args[0], "-console", true) == 0;
				if (this.DebugLogging)
				{
					this.Log("activated debug console");
				}
				this.StartMode = MainGame.StartMode2.Normal;
			}
			else
			{
				this.StartMode = MainGame.StartMode2.Normal;
			}
		}
		// Must follow argument parsing, because the mode decides whether the screen size or the
		// window size is checked.
		this.ValidateResolution();
		if (this.StartMode == MainGame.StartMode2.Normal)
		{
			this.graphics.PreferredBackBufferWidth = this.settings.ScreenWidth;
			this.graphics.PreferredBackBufferHeight = this.settings.ScreenHeight;
			this.graphics.IsFullScreen = this.settings.Fullscreen;
			return;
		}
		// Record drops to None unless all four option flags are true.
		if (this.StartMode == MainGame.StartMode2.Record && (!this.settings.Options.bod() || !this.settings.Options.no() || !this.settings.Options.np() || !this.settings.Options.nq()))
		{
			this.StartMode = MainGame.StartMode2.None;
		}
		// Every mode other than Normal, including None, uses the window size, with Borderless
		// serving as the full-screen flag.
		this.graphics.PreferredBackBufferWidth = this.settings.WindowWidth;
		this.graphics.PreferredBackBufferHeight = this.settings.WindowHeight;
		this.graphics.IsFullScreen = this.settings.Borderless;
	}

	/// <summary>
	/// Keeps the configured size only if the default adapter lists a mode with exactly that width
	/// and height. Otherwise it falls back to 800 by 600, not full screen; for example, a saved
	/// 1000 by 700 with no matching mode becomes 800 by 600.
	/// </summary>
	private void ValidateResolution()
	{
		if (this.StartMode == MainGame.StartMode2.Normal)
		{
			Microsoft.Xna.Framework.Graphics.DisplayModeCollection screenModes = Microsoft.Xna.Framework.Graphics.GraphicsAdapter.DefaultAdapter.SupportedDisplayModes;
			foreach (Microsoft.Xna.Framework.Graphics.DisplayMode screenMode in screenModes)
			{
				if (screenMode.Width == this.settings.ScreenWidth && screenMode.Height == this.settings.ScreenHeight)
				{
					return;
				}
			}
            this.settings.ScreenWidth = 800;
            this.settings.ScreenHeight = 600;
            this.settings.Fullscreen = false;
			return;
		}
		Microsoft.Xna.Framework.Graphics.DisplayModeCollection windowModes = Microsoft.Xna.Framework.Graphics.GraphicsAdapter.DefaultAdapter.SupportedDisplayModes;
		foreach (Microsoft.Xna.Framework.Graphics.DisplayMode windowMode in windowModes)
		{
			if (windowMode.Width == this.settings.WindowWidth && windowMode.Height == this.settings.WindowHeight)
			{
				return;
			}
		}
        this.settings.WindowWidth = 800;
        this.settings.WindowHeight = 600;
        this.settings.Borderless = false;
	}

	protected override void Initialize()
	{
		this.Log("Initialize");
		// With variable timing the framework sets no fixed step, so the sleep in Update paces
		// frames. Rate code 1 starts the frame time at 25 ms.
		this.IsFixedTimeStep = false;
		this.SetFrameRate(1);
		base.Initialize();
	}

	protected override void LoadContent()
	{
		this.Log("Loading Content");
		this.spriteBatch = new SpriteBatch(this.GraphicsDevice);
		this.Services.AddService(typeof(SpriteBatch), this.spriteBatch);
		// Textures come from embedded resources, while audio below is opened from files in the
		// executable's folder.
		ContentManager content = new ResourceContentManager(this.Services, ContentLocator.GetResourceManager());
		this.crosshairTexture = content.Load<Texture2D>("Textures/crosshair035");
		this.imf1000Texture = content.Load<Texture2D>("Textures/imf1000");
		this.imf1002Texture = content.Load<Texture2D>("Textures/imf1002");
		this.imf1001Texture = content.Load<Texture2D>("Textures/imf1001");
		this.imf1003Texture = content.Load<Texture2D>("Textures/imf1003");
		this.im1000Texture = content.Load<Texture2D>("Textures/im1000");
		this.im1002Texture = content.Load<Texture2D>("Textures/im1002");
		this.im1001Texture = content.Load<Texture2D>("Textures/im1001");
		this.im1003Texture = content.Load<Texture2D>("Textures/im1003");
		this.mil1Texture = content.Load<Texture2D>("Textures/mil1");
		this.ringTexture = content.Load<Texture2D>("Textures/wring_trans");
		string folder = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
		this.audioEngine = new Microsoft.Xna.Framework.Audio.AudioEngine(Path.Combine(folder, "Content/Audio/DuckGame.xgs"));
		this.Services.AddService(typeof(Microsoft.Xna.Framework.Audio.AudioEngine), this.audioEngine);
		this.waveBank = new Microsoft.Xna.Framework.Audio.WaveBank(this.audioEngine, Path.Combine(folder, "Content/Audio/Wave Bank.xwb"));
		this.Services.AddService(typeof(Microsoft.Xna.Framework.Audio.WaveBank), this.waveBank);
		this.soundBank = new Microsoft.Xna.Framework.Audio.SoundBank(this.audioEngine, Path.Combine(folder, "Content/Audio/Sound Bank.xsb"));
		this.Services.AddService(typeof(Microsoft.Xna.Framework.Audio.SoundBank), this.soundBank);
	}

	protected override void UnloadContent()
	{
	}

	protected override void Update(GameTime gameTime)
	{
		DateTime now = DateTime.Now;
		// The screen is built on the first Update, after LoadContent has filled the textures
		// passed to it. A failure is shown in a message box and then rethrown.
		if (this.screen == null)
		{
			try
			{
				this.Log("Main");
				this.screen = new GameScreen(this, this.settings, this.crosshairTexture, this.imf1000Texture, this.imf1002Texture, this.imf1001Texture, this.imf1003Texture, this.im1000Texture, this.im1002Texture, this.im1001Texture, this.im1003Texture, this.mil1Texture, this.ringTexture);
				this.screen.SetTickCallback(new GameScreen.TickCallback(this.SetFrameRate));
				// Adding the component before base.Update lets it update in this same frame.
				this.Components.Add(this.screen);
            } catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                throw ex;
            }
		}
		base.Update(gameTime);
		if (!this.screen.IsRunning())
		{
			this.Exit();
			return;
		}
		// Elapsed time includes the component updates. For example, with a 25 ms frame time and 7
		// ms spent, the thread sleeps 18 ms; when an update overruns, it does not sleep.
		TimeSpan timeSpan = DateTime.Now - now;
		if (timeSpan < this.frameTime)
		{
			Thread.Sleep((int)(this.frameTime.TotalMilliseconds - timeSpan.TotalMilliseconds));
		}
	}

	protected override void Draw(GameTime gameTime)
	{
		base.Draw(gameTime);
	}

	/// <summary>
	/// Converts a rate code to a frame length: 0 gives 36 ms, 1 gives 25 ms, 3 gives 16 ms and 4
	/// gives 13 ms. Any other code, including 2, gives 20 ms.
	/// </summary>
	protected void SetFrameRate(int rate)
	{
		switch (rate)
		{
		case 0:
			this.frameTime = TimeSpan.FromMilliseconds(36);
			return;
		case 1:
			this.frameTime = TimeSpan.FromMilliseconds(25);
			return;
		case 3:
			this.frameTime = TimeSpan.FromMilliseconds(16);
			return;
		case 4:
			this.frameTime = TimeSpan.FromMilliseconds(13);
			return;
		default:
			this.frameTime = TimeSpan.FromMilliseconds(20);
			return;
		}
	}

	/// <summary>
	/// Writes a marked entry to the Windows event log under a fixed source name. Calls made without
	/// -console, or before the flag is set, are dropped.
	/// </summary>
	public void Log(string message)
	{
		if (this.DebugLogging)
		{
			EventLog.WriteEntry("Duck Game->Console", "MARKER: " + message, EventLogEntryType.Information);
		}
	}
} // MainGame
