namespace XNA_Engine_5_0_0
{
    using Microsoft.Xna.Framework;

    /// <summary>
    /// A third person camera that follows the player, its offsets turned by the player's yaw
    /// </summary>
    public class FollowCamera : DefaultCamera
    {
        public DefaultModel Player;
        private Vector3 PositionOffset;
        private Vector3 TargetOffset;
        private Vector3 Up;

        public FollowCamera(Game1 Game, Vector3 positionOffset, Vector3 targetOffset, Vector3 up)
        {
            this.Game = Game;
            this.Manager = Game.CameraManager;
            PositionOffset = positionOffset;
            TargetOffset = targetOffset;
            Up = up;
        }

        public override void Update(GameTime gameTime)
        {
            if (Game.InputManager.Player == null)
            {
                Game.InputManager.GetPlayerModel();
            }
            Player = Game.InputManager.Player;
            if (Player == null)
            {
                return;
            }
            // Both offsets are turned by the player's yaw, so they keep their place relative to
            // the player's facing. Example: offset (0, 0, 100) at yaw 180 ends up near (0, 0,
            // -100).
            Matrix rotation = Matrix.CreateRotationY(MathHelper.ToRadians(Player.Rotation.Y));
            Position = Player.Position + Vector3.Transform(PositionOffset, rotation);
            Target = Player.Position + Vector3.Transform(TargetOffset, rotation);
            View = Matrix.CreateLookAt(Position, Target, Up);
            // Shows the player model again, because the first-person camera hides it.
            Player.Visible = true;
        }
    }
}
