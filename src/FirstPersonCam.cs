/*
 * Places a first-person view at the player model's head and steers it with the mouse. Each Update
 * measures how far the pointer sits from the viewport centre and adds that offset to Yaw and Pitch
 * in degrees. It then puts the eye 150 units above the player (120 when Sitting), hides the model,
 * turns it to match the yaw and builds the view. Finally the pointer is recentred, so the next
 * offset is the movement since this frame. Mouse look is off while a gamepad is connected, on the
 * screen named HUD and on the pause screen.
 */
namespace XNA_Engine_5_0_0
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Input;
    using System.Diagnostics;

	public class FirstPersonCam : DefaultCamera
	{
        public DefaultModel Player;
        public string PlayerName;
		private Microsoft.Xna.Framework.Vector3 Translation;
		private MouseState mState;
		private MouseState amState;
		private KeyboardState kState;
		private KeyboardState akState;
        private int DeltaX;
        private int DeltaY;
        private bool OverrideCamera = true;

        public FirstPersonCam(Game1 Game)
		{
			this.Game = Game;
            this.Manager = Game.CameraManager;
		}

		public override void InitialiseCamera()
		{
			this.AspectRatio = this.GetAspectRatio();
			this.Projection = this.CreateProjectionMatrix();
            this.View = CreateViewMatrix();
            // Pitch restarts at 0 on each initialise, whatever value was loaded.
            Pitch = 0.0f;
		}

		public override void Update(GameTime gameTime)
		{        
            mState = Mouse.GetState();
            kState = Keyboard.GetState();
            bool IsGamepad = false;
            OverrideCamera = false;

            if (Game.ScreenManager.CurrentScreen.Name == "HUD")
            {
                OverrideCamera = true;
            }

            if (GamePad.GetState(PlayerIndex.One).IsConnected)
            {
                IsGamepad = true;
            }

            if (IsGamepad == false && OverrideCamera == false && Game.ScreenManager.CurrentScreen.Name != Game.ScreenManager.PauseScreen.Name)
            {
                // The pointer must be strictly inside the viewport and left of its rightmost 10
                // pixels. Example: width 800 and pointer X 410 give DeltaX = 400 - 410 = -10, so
                // Yaw falls by 10.
                if (this.mState.X < this.Game.graphics.GraphicsDevice.Viewport.Width - 10 && mState.X > 0 && mState.Y < this.Game.graphics.GraphicsDevice.Viewport.Height && mState.Y > 0)
                {
                    float Width = Game.graphics.GraphicsDevice.Viewport.Width;
                    float Height = Game.graphics.GraphicsDevice.Viewport.Height;
                    DeltaX = mState.X;
                    DeltaX = (int)(Width / 2f - DeltaX);
                    this.Yaw += DeltaX;
                    DeltaY = mState.Y;
                    DeltaY = (int)(Height / 2f - DeltaY);
                    this.Pitch += DeltaY;
                    // Pitch stays between -30 and 90; with 45 subtracted below, the look pitch
                    // stays between -75 and 45 degrees.
                    if (this.Pitch > 90f)
                    {
                        this.Pitch = 90f;
                    }

                    if (this.Pitch < -30f)
                    {
                        this.Pitch = -30f;
                    }
                  
                }
            }
           
			try
			{
				if (Game.InputManager.Player != null)
				{
					Player = Game.InputManager.Player;
				}
				else
				{
                    Game.InputManager.GetPlayerModel();
					Player = Game.InputManager.Player;
				}
				if (Game.InputManager.Player == null)
				{
					// Without a player the method returns here, before the pointer is recentred.
					return;
				}
                int PositionOffset = 0;
                if (Sitting == true)
                {
                    PositionOffset = 120;
                }
                else
                {
                    PositionOffset = 150;
                }
                Position = new Vector3(Game.InputManager.Player.Position.X, Game.InputManager.Player.Position.Y + PositionOffset, Game.InputManager.Player.Position.Z);

                Player.Visible = false;
                // The model turns to Yaw minus 180, and the view's yaw is read back from that
                // rotation.
                Player.Rotation = new Vector3(Player.Rotation.X, Yaw - 180, Player.Rotation.Z);
                Matrix rotation = Matrix.CreateFromYawPitchRoll(MathHelper.ToRadians(Player.Rotation.Y), MathHelper.ToRadians(Pitch - 45f), 0f);
                Vector3 forward = Vector3.Transform(Vector3.Forward, rotation);
                Target = Position + forward;
                Vector3 up = Vector3.Transform(Vector3.Up, rotation);
                View = Matrix.CreateLookAt(Position, Target, up);
			}
			catch (System.Exception e)
			{
				// Errors are only logged, so the view may keep its previous value while the input
				// states and the recentring below still run.
				Debug.WriteLine("First person camera error: " + e.Message);
			}
			this.amState = this.mState;
            this.akState = this.kState;
            if (Game.ScreenManager.CurrentScreen.Name != Game.ScreenManager.PauseScreen.Name && IsGamepad == false && OverrideCamera == false)
            {

                if (mState.X < this.Game.graphics.GraphicsDevice.Viewport.Width - 10 && mState.X > 0 && mState.Y < this.Game.graphics.GraphicsDevice.Viewport.Height && mState.Y > 0)
                {
                    // Recentring happens only while the pointer is inside the same area tested
                    // above, so the next frame's offset counts movement from this point.
                    Mouse.SetPosition(this.Game.graphics.GraphicsDevice.Viewport.Width / 2, Game.graphics.GraphicsDevice.Viewport.Height / 2);
                }
                
                
            }
        }

        /// <summary>
        /// Returns the first environment model whose RoleDescription is Player and stores it in
        /// Player; if none matches, a new empty DefaultModel is returned and a message is logged.
        /// </summary>
        private DefaultModel GetPlayerModel()
		{
			Player = new DefaultModel();
            bool Found = false;
			foreach (DefaultModel items in Game.EnviroManager.CurrentEnvironment.EnviroModels)
			{
				if (items.RoleDescription == "Player")
				{
					Player = items;
                    Found = true;
					break;
				}
			}
            if (!Found)
            {
                System.Diagnostics.Debug.WriteLine("Player needs adding to scene");
            }
			return Player;
        }
	}
}
