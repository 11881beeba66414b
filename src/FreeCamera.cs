/*
 * A fly-through camera driven by mouse and keyboard. Update first reads input, turning the mouse
 * movement since the last read into yaw and pitch and the WASD keys into a camera-relative
 * translation. UpdateMatricies then applies both and rebuilds the view, and only after that does
 * the base update run. Translation is a per-frame accumulator: Move adds to it, and
 * UpdateMatricies consumes it and clears it.
 */
namespace XNA_Engine_5_0_0
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Input;

    public class FreeCamera : DefaultCamera
    {
        private Vector3 Translation;
        private MouseState mState;
        private MouseState amState;
        private KeyboardState kState;
        private KeyboardState akState;
        /// <summary>
        /// Angles are in radians and go straight to CreateFromYawPitchRoll; nothing here limits
        /// them.
        /// </summary>
        private float yaw;
        private float pitch;
        

        public float Yaw
        {
            get
            {
                return this.yaw;
            }
            set
            {
                this.yaw = value;
            }
        }

        public float Pitch
        {
            get
            {
                return this.pitch;
            }
            set
            {
                this.pitch = value;
            }
        }

        public FreeCamera(Game1 Game, Vector3 Position, float Yaw, float Pitch)
        {
            this.Game = Game;
            this.Position = Position;
            this.Yaw = Yaw;
            this.Pitch = Pitch;
            this.Translation = Vector3.Zero;
        }

        public override void InitialiseCamera()
        {
            this.AspectRatio = this.GetAspectRatio();
            this.Projection = this.CreateProjectionMatrix();
            // Seeding the previous mouse state makes the first frame's delta relative to where the
            // pointer was at initialise.
            this.amState = Mouse.GetState();
        }

        public void Rotate(float YawChange, float PitchChange)
        {
            this.Yaw += YawChange;
            this.Pitch += PitchChange;
        }

        public void Move(Vector3 Translation)
        {
            this.Translation += Translation;
        }

        public override void Update(GameTime gameTime)
        {
            this.UpdateMovement(gameTime);
            this.UpdateMatricies(gameTime);
            base.Update(gameTime);
        }

        public void UpdateMatricies(GameTime gameTime)
        {
            Matrix rotation = Matrix.CreateFromYawPitchRoll(this.Yaw, this.Pitch, 0f);
            // Input translation is in camera space; rotating it makes W follow the current facing
            // direction.
            this.Translation = Vector3.Transform(this.Translation, rotation);
            this.Position += this.Translation;
            this.Translation = Vector3.Zero;
            Vector3 forward = Vector3.Transform(Vector3.Forward, rotation);
            // Target is kept one unit ahead along the rotated forward vector.
            this.Target = this.Position + forward;
            Vector3 up = Vector3.Transform(Vector3.Up, rotation);
            this.View = Matrix.CreateLookAt(this.Position, this.Target, up);
        }

        public void UpdateMovement(GameTime gameTime)
        {
            this.mState = Mouse.GetState();
            this.kState = Keyboard.GetState();
            // Outside the viewport the method returns before amState is updated, so amState keeps
            // the last in-viewport position.
            if (!(((this.mState.X < this.Game.graphics.GraphicsDevice.Viewport.Width) && (this.mState.X > 0)) && ((this.mState.Y < this.Game.graphics.GraphicsDevice.Viewport.Height) && (this.mState.Y > 0))))
            {
                return;
            }
            float deltaX = ((float) this.amState.X) - this.mState.X;
            float deltaY = ((float) this.amState.Y) - this.mState.Y;
            // Example: a pointer moved 20 pixels left gives deltaX 20 and adds 0.2 radians to yaw.
            this.Rotate(deltaX * 0.01f, deltaY * 0.01f);
            Vector3 movement = Vector3.Zero;
            if (this.kState.IsKeyDown(Keys.W))
            {
                movement += Vector3.Forward;
            }
            if (this.kState.IsKeyDown(Keys.S))
            {
                movement += Vector3.Backward;
            }
            if (this.kState.IsKeyDown(Keys.A))
            {
                movement += Vector3.Left;
            }
            if (this.kState.IsKeyDown(Keys.D))
            {
                movement += Vector3.Right;
            }
            // Speed is one unit per millisecond: W alone over a 16 ms frame moves 16 units
            // forward, and W with S cancels out.
            movement *= 1f * ((float) gameTime.ElapsedGameTime.TotalMilliseconds);
            this.Move(movement);
            this.amState = this.mState;
            this.akState = this.kState;
        }
    }
}
