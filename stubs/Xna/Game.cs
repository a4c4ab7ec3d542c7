// Stand-in for XNA's Microsoft.Xna.Framework.Game: Run opens a Windows Forms window of the preferred back-buffer
// size and calls Update and Draw in a loop, showing the back buffer after each Draw, until Exit or the window closes;
// the game sets IsFixedTimeStep false and keeps its own frame rate, so the loop does not wait.
// RunOneFrame runs one Update and Draw without a window (for tests).
using System;
using System.Windows.Forms;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework
{
    public class Game : IDisposable
    {
        internal GraphicsDeviceManager graphicsManager;
        internal GameForm form;
        private bool started;
        private bool exiting;
        private bool isMouseVisible;

        public Game()
        {
            this.Services = new GameServiceContainer();
            this.Components = new GameComponentCollection();
        }

        public GameServiceContainer Services { get; private set; }

        public GameComponentCollection Components { get; private set; }

        public bool IsFixedTimeStep { get; set; }

        public bool IsMouseVisible
        {
            get { return this.isMouseVisible; }
            set
            {
                this.isMouseVisible = value;
                if (this.form != null)
                {
                    this.form.ShowCursor(value);
                }
            }
        }

        public GraphicsDevice GraphicsDevice
        {
            get { return this.graphicsManager.GraphicsDevice; }
        }

        public void Run()
        {
            this.form = new GameForm();
            this.form.SetSize(this.graphicsManager.PreferredBackBufferWidth, this.graphicsManager.PreferredBackBufferHeight, this.graphicsManager.IsFullScreen);
            this.form.FormClosed += delegate { this.exiting = true; };
            this.Start();
            this.form.ShowCursor(this.isMouseVisible);
            this.form.Show();
            while (!this.exiting)
            {
                Application.DoEvents();
                if (this.exiting)
                {
                    break;
                }
                this.Tick();
                this.GraphicsDevice.Present(this.form);
            }
            this.UnloadContent();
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
            if (this.form != null)
            {
                this.form.Dispose();
            }
        }

        protected virtual void Initialize()
        {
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
            foreach (DrawableGameComponent component in this.Components)
            {
                component.Update(gameTime);
            }
        }

        protected virtual void Draw(GameTime gameTime)
        {
            foreach (DrawableGameComponent component in this.Components)
            {
                component.Draw(gameTime);
            }
        }

        private void Start()
        {
            this.graphicsManager.CreateDevice();
            this.started = true;
            this.Initialize();
        }

        private void Tick()
        {
            GameTime gameTime = new GameTime();
            this.Update(gameTime);
            this.Draw(gameTime);
        }
    }
}
