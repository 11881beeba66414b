// Stand-in for the XNA Framework 4.0 game loop (XNA is Windows-only and no registry serves it).
// The game window is a WinForms Form; Run() calls Initialize, then Update and Draw about 60 times a
// second on a WinForms timer until Exit() closes the window, then UnloadContent.
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Microsoft.Xna.Framework
{
    public enum PlayerIndex { One, Two, Three, Four }

    public class GameTime
    {
        public GameTime() { }
        public GameTime(TimeSpan totalGameTime, TimeSpan elapsedGameTime) { TotalGameTime = totalGameTime; ElapsedGameTime = elapsedGameTime; }
        public TimeSpan TotalGameTime { get; set; }
        public TimeSpan ElapsedGameTime { get; set; }
    }

    public class GameWindow
    {
        internal readonly Form Form;
        internal GameWindow(Form form) { Form = form; }
        public IntPtr Handle { get { return Form.Handle; } }
    }

    /// <summary>The game window: keys pressed here are the keyboard state; its background shows the last Clear colour.</summary>
    internal class GameForm : Form
    {
        public GameForm()
        {
            Text = "Game";
            KeyPreview = true;
            StartPosition = FormStartPosition.CenterScreen;
        }
        protected override void OnKeyDown(KeyEventArgs e) { Keyboard.Press(e.KeyCode, true); base.OnKeyDown(e); }
        protected override void OnKeyUp(KeyEventArgs e) { Keyboard.Press(e.KeyCode, false); base.OnKeyUp(e); }
        protected override void OnDeactivate(EventArgs e) { Keyboard.Release(); base.OnDeactivate(e); }
        protected override bool IsInputKey(System.Windows.Forms.Keys keyData) { return true; }

        // Without a window manager (a bare Xvfb) nothing marks the focused window active, so Form.ActiveForm stays
        // null; the window marks itself active on the X root window when it takes the focus, as a window manager does.
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            try
            {
                IntPtr display = XOpenDisplay(IntPtr.Zero);
                if (display == IntPtr.Zero) return;
                IntPtr window = Handle;
                XChangeProperty(display, XDefaultRootWindow(display), XInternAtom(display, "_NET_ACTIVE_WINDOW", false),
                    (IntPtr)33, 32, 0, ref window, 1);
                XCloseDisplay(display);
            }
            catch (Exception) { } // not an X11 desktop
        }

        [DllImport("libX11.so.6")] private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")] private static extern int XCloseDisplay(IntPtr display);
        [DllImport("libX11.so.6")] private static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport("libX11.so.6")] private static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
        [DllImport("libX11.so.6")] private static extern int XChangeProperty(IntPtr display, IntPtr window, IntPtr property, IntPtr type,
            int format, int mode, ref IntPtr data, int elements);
    }

    public class Game : IDisposable
    {
        private readonly GameForm form = new GameForm();
        private Timer timer;
        private Stopwatch clock;
        private TimeSpan lastTick;
        private bool initialized, exiting;
        internal GraphicsDeviceManager graphicsDeviceManager;

        public Game()
        {
            Content = new ContentManager(this);
            Window = new GameWindow(form);
            Mouse.Window = form;
            form.FormClosed += delegate { exiting = true; if (timer != null) timer.Stop(); };
        }

        public ContentManager Content { get; set; }
        public GameWindow Window { get; private set; }
        public GraphicsDevice GraphicsDevice { get { return graphicsDeviceManager == null ? null : graphicsDeviceManager.GraphicsDevice; } }
        public bool IsActive { get { return Form.ActiveForm == form; } }
        public bool IsMouseVisible { get; set; }

        public void Run()
        {
            RunInitialize();
            if (exiting) { UnloadContent(); return; }
            timer = new Timer { Interval = 16 };
            timer.Tick += delegate { if (!exiting) Tick(); };
            timer.Start();
            Application.Run(form);
            UnloadContent();
        }

        /// <summary>Initializes the game when not yet done, then runs one Update and one Draw.</summary>
        public void RunOneFrame()
        {
            RunInitialize();
            Tick();
        }

        private void RunInitialize()
        {
            if (initialized) return;
            initialized = true;
            clock = Stopwatch.StartNew();
            Initialize();
        }

        private void Tick()
        {
            TimeSpan now = clock.Elapsed;
            // ElapsedGameTime is the measured wall time since the previous tick, so it varies;
            // XNA's default fixed time step reports a constant 1/60 second instead.
            GameTime gameTime = new GameTime(now, now - lastTick);
            lastTick = now;
            Update(gameTime);
            if (!exiting) Draw(gameTime);
        }

        public void Exit()
        {
            exiting = true;
            if (timer != null) timer.Stop();
            if (form.Visible) form.Close();
        }

        protected virtual void Initialize() { LoadContent(); }
        protected virtual void LoadContent() { }
        protected virtual void UnloadContent() { }
        protected virtual void Update(GameTime gameTime) { }
        protected virtual void Draw(GameTime gameTime) { }

        internal Form Form { get { return form; } }

        public void Dispose()
        {
            if (timer != null) timer.Dispose();
            form.Dispose();
        }
    }

    public class GraphicsDeviceManager
    {
        private readonly Game game;

        public GraphicsDeviceManager(Game game)
        {
            this.game = game;
            game.graphicsDeviceManager = this;
            PreferredBackBufferWidth = 800;
            PreferredBackBufferHeight = 480;
            // The device exists from the moment this manager is constructed; in XNA it is created
            // only when the game starts running, so Game.GraphicsDevice is null inside a game's
            // constructor there.
            GraphicsDevice = new GraphicsDevice(PreferredBackBufferWidth, PreferredBackBufferHeight);
            GraphicsDevice.Cleared += delegate
            {
                Color c = GraphicsDevice.ClearColor;
                System.Drawing.Color back = System.Drawing.Color.FromArgb(c.R, c.G, c.B);
                if (game.Form.BackColor != back) game.Form.BackColor = back;
            };
            game.Form.ClientSize = new System.Drawing.Size(PreferredBackBufferWidth, PreferredBackBufferHeight);
        }

        public GraphicsDevice GraphicsDevice { get; private set; }
        public int PreferredBackBufferWidth { get; set; }
        public int PreferredBackBufferHeight { get; set; }
        public bool IsFullScreen { get; set; }

        /// <summary>Sizes the window's client area to the back buffer; full screen is a maximised borderless window.</summary>
        public void ApplyChanges()
        {
            Form form = game.Form;
            // Full screen here is only a borderless window maximised to the screen's bounds, with
            // the display mode left as it is; XNA switches the display to the back-buffer size.
            if (IsFullScreen)
            {
                form.FormBorderStyle = FormBorderStyle.None;
                form.WindowState = FormWindowState.Maximized;
                form.Bounds = Screen.FromControl(form).Bounds; // no window manager maximises it under Xvfb
            }
            else
            {
                form.WindowState = FormWindowState.Normal;
                form.FormBorderStyle = FormBorderStyle.Sizable;
                form.ClientSize = new System.Drawing.Size(PreferredBackBufferWidth, PreferredBackBufferHeight);
            }
            GraphicsDevice.Viewport = new Viewport(0, 0, PreferredBackBufferWidth, PreferredBackBufferHeight);
        }
    }
}
