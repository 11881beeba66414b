/*
 * Holds default key bindings and movement and look speed factors as public fields with a public
 * parameterless constructor, the shape XmlSerializer needs to write and restore it.
 */
namespace XNA_Engine_5_0_0 {
    public class KeyInputs {
        //WASD
        public Microsoft.Xna.Framework.Input.Keys Forward = Microsoft.Xna.Framework.Input.Keys.W;
        public Microsoft.Xna.Framework.Input.Keys Backward = Microsoft.Xna.Framework.Input.Keys.S;
        public Microsoft.Xna.Framework.Input.Keys Up = Microsoft.Xna.Framework.Input.Keys.I;
        public Microsoft.Xna.Framework.Input.Keys Down = Microsoft.Xna.Framework.Input.Keys.K;
        public Microsoft.Xna.Framework.Input.Keys StrafeLeft = Microsoft.Xna.Framework.Input.Keys.A;
        public Microsoft.Xna.Framework.Input.Keys StrafeRight = Microsoft.Xna.Framework.Input.Keys.D;
        public Microsoft.Xna.Framework.Input.Keys TurnLeft = Microsoft.Xna.Framework.Input.Keys.J;
        public Microsoft.Xna.Framework.Input.Keys TurnRight = Microsoft.Xna.Framework.Input.Keys.L;


        public float TurnSpeed = 1;
        public float MoveSpeed = .5f;
        public float LookSpeed = .2f;
        //ZXCV
        public Microsoft.Xna.Framework.Input.Keys ActionA = Microsoft.Xna.Framework.Input.Keys.Z;
        public Microsoft.Xna.Framework.Input.Keys ActionB = Microsoft.Xna.Framework.Input.Keys.X;
        public Microsoft.Xna.Framework.Input.Keys ActionC = Microsoft.Xna.Framework.Input.Keys.C;
        public Microsoft.Xna.Framework.Input.Keys ActionD = Microsoft.Xna.Framework.Input.Keys.V;

        /// <summary>
        /// Activator.CreateInstance and XmlSerializer call this constructor, so a new instance
        /// starts with the field defaults above.
        /// </summary>
        public KeyInputs() { }
    }
}
