/*
 * Aims the camera from Position toward Target. Initialisation computes the aspect ratio before the
 * projection that depends on it, and Update rebuilds only the view matrix.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace XNA_Engine_5_0_0
{
    public class TargetCamera : DefaultCamera
    {
        public TargetCamera(Game1 Game, Vector3 Position, Vector3 Target)
        {
            this.Game = Game;

            this.Position = Position;
            this.Target = Target;
        }

        public override void InitialiseCamera()
        {
            AspectRatio = GetAspectRatio();
            Projection = CreateProjectionMatrix();
            View = CreateViewMatrix();
        }

        public override void Update(GameTime gameTime)
        {
            Vector3 forward = Target - Position;

            // The two cross products give an up vector at right angles to the view: for forward
            // (0,0,-1) the sideways axis is (1,0,0) and the resulting up is (0,1,0).
            Vector3 leftRight = Vector3.Cross(forward, Vector3.Up);
            Vector3 upDown = Vector3.Cross(leftRight, forward);

            View = Matrix.CreateLookAt(Position, Target, upDown);

        }
    }
}
