// Stand-in for the XNA Framework 4.0 input (XNA is Windows-only and no registry serves it).
// Keyboard and mouse are read from the game window; no game pad is connected.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Xna.Framework.Input
{
    /// <summary>XNA's key values are the Windows virtual-key codes, as WinForms' are.</summary>
    public enum Keys
    {
        None = 0, Back = 8, Tab = 9, Enter = 13, Escape = 27, Space = 32,
        Left = 37, Up = 38, Right = 39, Down = 40, Delete = 46,
        D0 = 48, D1, D2, D3, D4, D5, D6, D7, D8, D9,
        A = 65, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        LeftShift = 160, RightShift = 161, LeftControl = 162, RightControl = 163, LeftAlt = 164, RightAlt = 165, OemPeriod = 190
    }

    public enum ButtonState { Released, Pressed }

    public enum Buttons { A, B, X, Y, Back, Start }

    public struct KeyboardState
    {
        private readonly Keys[] pressed;
        internal KeyboardState(Keys[] pressed) { this.pressed = pressed; }
        public Keys[] GetPressedKeys() { return pressed ?? new Keys[0]; }
        public bool IsKeyDown(Keys key) { return System.Array.IndexOf(GetPressedKeys(), key) >= 0; }
        public bool IsKeyUp(Keys key) { return !IsKeyDown(key); }
    }

    public static class Keyboard
    {
        private static readonly List<Keys> down = new List<Keys>();

        /// <summary>The keys down, in key code order as XNA gives them.</summary>
        public static KeyboardState GetState() { lock (down) { Keys[] keys = down.ToArray(); System.Array.Sort(keys); return new KeyboardState(keys); } }

        internal static void Press(System.Windows.Forms.Keys code, bool isDown)
        {
            Keys key;
            switch (code)
            {
                // WinForms usually gives the generic Shift, Control or Alt code for either side,
                // so both sides read as the left key here, while XNA tells left from right.
                case System.Windows.Forms.Keys.ShiftKey: case System.Windows.Forms.Keys.LShiftKey: key = Keys.LeftShift; break;
                case System.Windows.Forms.Keys.RShiftKey: key = Keys.RightShift; break;
                case System.Windows.Forms.Keys.ControlKey: case System.Windows.Forms.Keys.LControlKey: key = Keys.LeftControl; break;
                case System.Windows.Forms.Keys.RControlKey: key = Keys.RightControl; break;
                case System.Windows.Forms.Keys.Menu: case System.Windows.Forms.Keys.LMenu: key = Keys.LeftAlt; break;
                default: key = (Keys)(int)code; break;
            }
            lock (down)
            {
                if (isDown && !down.Contains(key)) down.Add(key);
                if (!isDown) down.Remove(key);
            }
        }

        internal static void Release() { lock (down) down.Clear(); }
    }

    public struct MouseState
    {
        internal MouseState(int x, int y, ButtonState left) { X = x; Y = y; LeftButton = left; }
        public int X { get; private set; }
        public int Y { get; private set; }
        public ButtonState LeftButton { get; private set; }
    }

    public static class Mouse
    {
        internal static Form Window;

        public static MouseState GetState()
        {
            if (Window == null || Window.IsDisposed) return new MouseState();
            System.Drawing.Point p = Window.PointToClient(Cursor.Position);
            MouseButtons buttons = Control.MouseButtons;
            return new MouseState(p.X, p.Y,
                (buttons & MouseButtons.Left) != 0 ? ButtonState.Pressed : ButtonState.Released);
        }

        public static void SetPosition(int x, int y)
        {
            if (Window != null && !Window.IsDisposed) Cursor.Position = Window.PointToScreen(new System.Drawing.Point(x, y));
        }
    }

    public struct GamePadButtons
    {
        public ButtonState A { get { return ButtonState.Released; } }
        public ButtonState B { get { return ButtonState.Released; } }
        public ButtonState X { get { return ButtonState.Released; } }
        public ButtonState Y { get { return ButtonState.Released; } }
        public ButtonState Back { get { return ButtonState.Released; } }
        public ButtonState Start { get { return ButtonState.Released; } }
    }

    public struct GamePadThumbSticks
    {
        public Vector2 Left { get { return new Vector2(); } }
        public Vector2 Right { get { return new Vector2(); } }
    }

    /// <summary>No game pad is connected.</summary>
    public struct GamePadState
    {
        public bool IsConnected { get { return false; } }
        public GamePadButtons Buttons { get { return new GamePadButtons(); } }
        public GamePadThumbSticks ThumbSticks { get { return new GamePadThumbSticks(); } }
        public bool IsButtonDown(Buttons button) { return false; }
        public bool IsButtonUp(Buttons button) { return true; }
        public static bool operator ==(GamePadState a, GamePadState b) { return true; }
        public static bool operator !=(GamePadState a, GamePadState b) { return false; }
        public override bool Equals(object obj) { return obj is GamePadState; }
        public override int GetHashCode() { return 0; }
    }

    public static class GamePad
    {
        public static GamePadState GetState(PlayerIndex playerIndex) { return new GamePadState(); }
    }
}
