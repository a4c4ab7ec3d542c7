// Stand-in for XNA's Microsoft.Xna.Framework.Game: Run opens a Windows Forms window of the preferred back-buffer
// size and calls Update and Draw in a loop, showing the back buffer after each Draw, until Exit or the window closes.
// RunOneFrame runs one Update and Draw without a window (for tests).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework
{
    public class Game : IDisposable
    {
        private static readonly TimeSpan FixedStep = TimeSpan.FromTicks(TimeSpan.TicksPerSecond / 60);

        internal GraphicsDeviceManager graphicsManager;
        private readonly List<IGameComponent> notInitialized = new List<IGameComponent>();
        private readonly Stopwatch clock = new Stopwatch();
        private TimeSpan lastTick;
        private bool started;
        private bool exiting;
        private bool isMouseVisible;

        public Game()
        {
            this.Services = new GameServiceContainer();
            this.Components = new GameComponentCollection(this);
            this.Window = new GameWindow();
            this.IsFixedTimeStep = true;
        }

        public GameServiceContainer Services { get; private set; }

        public GameComponentCollection Components { get; private set; }

        public GameWindow Window { get; private set; }

        public bool IsFixedTimeStep { get; set; }

        public bool IsMouseVisible
        {
            get { return this.isMouseVisible; }
            set
            {
                this.isMouseVisible = value;
                this.Window.ShowCursor(value);
            }
        }

        public GraphicsDevice GraphicsDevice
        {
            get { return this.graphicsManager.GraphicsDevice; }
        }

        public void Run()
        {
            this.Window.Open(this.graphicsManager.PreferredBackBufferWidth, this.graphicsManager.PreferredBackBufferHeight, this.graphicsManager.IsFullScreen);
            this.Window.Form.FormClosed += delegate { this.exiting = true; };
            this.Start();
            this.Window.Form.Device = this.GraphicsDevice;
            this.Window.ShowCursor(this.isMouseVisible);
            this.Window.Form.Show();
            while (!this.exiting)
            {
                Application.DoEvents();
                if (this.exiting)
                {
                    break;
                }
                if (this.IsFixedTimeStep)
                {
                    TimeSpan wait = this.lastTick + FixedStep - this.clock.Elapsed;
                    if (wait > TimeSpan.Zero)
                    {
                        Thread.Sleep(wait);
                    }
                }
                this.Tick();
                this.Window.Present();
            }
            this.UnloadContent();
            this.Window.Close();
        }

        public void RunOneFrame()
        {
            if (!this.started)
            {
                this.Start();
            }
            this.Tick();
        }

        public void Exit()
        {
            this.exiting = true;
        }

        public void Dispose()
        {
            this.Window.Close();
        }

        protected virtual void Initialize()
        {
            while (this.notInitialized.Count > 0)
            {
                IGameComponent component = this.notInitialized[0];
                this.notInitialized.RemoveAt(0);
                component.Initialize();
            }
            this.LoadContent();
        }

        protected virtual void LoadContent()
        {
        }

        protected virtual void UnloadContent()
        {
        }

        protected virtual void Update(GameTime gameTime)
        {
            foreach (IGameComponent component in new List<IGameComponent>(this.Components))
            {
                GameComponent updateable = component as GameComponent;
                if (updateable != null && updateable.Enabled)
                {
                    updateable.Update(gameTime);
                }
            }
        }

        protected virtual void Draw(GameTime gameTime)
        {
            foreach (IGameComponent component in new List<IGameComponent>(this.Components))
            {
                DrawableGameComponent drawable = component as DrawableGameComponent;
                if (drawable != null && drawable.Visible)
                {
                    drawable.Draw(gameTime);
                }
            }
        }

        internal void ComponentAdded(IGameComponent component)
        {
            if (this.started)
            {
                component.Initialize();
            }
            else
            {
                this.notInitialized.Add(component);
            }
        }

        private void Start()
        {
            this.graphicsManager.CreateDevice();
            this.started = true;
            this.clock.Start();
            this.Initialize();
        }

        private void Tick()
        {
            TimeSpan now = this.clock.Elapsed;
            GameTime gameTime = new GameTime(now, now - this.lastTick);
            this.lastTick = now;
            this.Update(gameTime);
            this.Draw(gameTime);
        }
    }
}
