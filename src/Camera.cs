using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace XNA_Engine_5_0_0
{
    /// <summary>
    /// Base camera. The view is built from Position, Target and CameraUp; the projection from
    /// FieldOfView in degrees, AspectRatio, NearPlane and FarPlane. Game must be set before
    /// InitialiseCamera or any matrix or cursor method, since they read its graphics device.
    /// </summary>
    public class DefaultCamera
    {
        #region camera variables
        #region object variable
        private Game1 game;
        private CameraManager manager;
        private String name;
        private int id;
        #endregion

        #region matrix variable
        private Matrix view;
        private Matrix projection;
        #endregion

        #region vector3 variable
        Vector3 position;
        Vector3 target;
        Vector3 direction;
        Vector3 cameraUp;
        #endregion

        #region float variable
        private float nearPlane;
        private float farPlane;
        private float fieldOfView;
        private float cameraYaw;
        private float cameraPitch;
        private float cameraRoll;
        private float cameraYawLimit;
        private float cameraPitchLimit;
        private float cameraRollLimit;
        #endregion

        #region limiter variables

        private float yawMin;
        private float pitchMin;
        private float rollMin;
        private float yawMax;
        private float pitchMax;
        private float rollMax;

        #endregion

        #region movment variable

        /// <summary>
        /// the speed at which the camera cen move
        /// </summary>
        float movmentSpeed;
        /// <summary>
        /// the speed at which the camera can strafe
        /// </summary>
        float strafeSpeed;

        #endregion

        

        #region graphical interface variable
        /// <summary>
        /// mouse position
        /// </summary>
        private Vector2 mousePosition;
        #endregion

        #region camera parameter variables
        private float aspectRatio;
        private GraphicsDevice graphicsDevice;
        private CameraType cameraType;    
        
        #endregion


        #endregion

        #region property variables

        #region object properties
        public Game1 Game { get { return game; } set { game = value; } }
        public CameraManager Manager { get { return manager; } set { manager = value; } }
        public String Name { get { return name; } set { name = value; } }
        public int ID {get { return id; } set { id = value; }}
        #endregion

        #region matrix properties
        public Matrix View { get { return view; } set { view = value; } }
        public Matrix Projection { get { return projection; } set { projection = value; } }
        #endregion

        #region vector properties
        public Vector3 Position { get { return position; } set { position = value; } }
        public Vector3 Target { get { return target; } set { target = value; } }
        public Vector3 Direction { get { return direction; } set { direction = value; } }
        public Vector3 CameraUp { get { return cameraUp; } set { cameraUp = value; } }
        #endregion

        #region float properties
        public Single NearPlane { get { return nearPlane; } set { nearPlane = value; } }
        public Single FarPlane { get { return farPlane; } set { farPlane = value; } }
        public Single FieldOfView { get { return fieldOfView; } set { fieldOfView = value; } }
        public Single CameraYaw { get { return cameraYaw; } set { cameraYaw = value; } }
        public Single CameraPitch { get { return cameraPitch; } set { cameraPitch = value; } }
        public Single CameraRoll { get { return cameraRoll; } set { cameraRoll = value; } }
        public Single CameraYawLimit { get { return cameraYawLimit; } set { cameraYawLimit = value; } }
        public Single CameraPitchLimit { get { return cameraPitchLimit; } set { cameraPitchLimit = value; } }
        public Single CameraRollLimit { get { return cameraRollLimit; } set { cameraRollLimit = value; } }
        #endregion

        #region movment speed variables
        public Single MovmentSpeed { get { return movmentSpeed; } set { movmentSpeed = value; } }
        public Single StrafeSpeed {get { return strafeSpeed; } set { strafeSpeed = value; }}
        #endregion

        #region limiter variables
        public float YawMin { get { return yawMin; } set { yawMin = value; } }
        public float PitchMin { get { return pitchMin; } set { pitchMin = value; } }
        public float RollMin {get { return rollMin; } set { rollMin = value; }}
        public float YawMax {get { return yawMax; } set { yawMax = value; }}
        public float PitchMax {get { return pitchMax; } set { pitchMax = value; }}
        public float RollMax {get { return rollMax; } set { rollMax = value; }}
        #endregion

        #region graphical interface variables
        public Vector2 MousePosition { get { return mousePosition; } set { mousePosition = value; } }
        #endregion

        #region parameter variables
        public Single AspectRatio { get { return aspectRatio; } set { aspectRatio = value; } }
        private GraphicsDevice GraphicsDevice {get { return graphicsDevice; } set { graphicsDevice = value; }}
        public CameraType CameraType { get { return cameraType; } set { cameraType = value; } }

        #endregion

        #endregion

        #region sitting
        public bool Sitting = false;
        #endregion

        #region additional moving stuff
        float pitch;
        float yaw;

        public float Pitch { get { return pitch; } set { pitch = value; } }
        public float Yaw { get { return yaw; } set { yaw = value; } }
        #endregion

        #region constructors
        /// <summary>
        /// Creates a default camera
        /// </summary>
        public DefaultCamera() { }

        /// <summary>
        /// creates a default camera with a reference to the game class
        /// </summary>
        /// <param name="Game">the game the camera belongs to</param>
        public DefaultCamera(Game1 Game)
        {
            this.Game = Game;
            this.Manager = Game.CameraManager;
        }
        #endregion

        #region initialising

        /// <summary>
        /// initialises a default camera from its current attributes
        /// </summary>
        public virtual void InitialiseCamera()
        {

            //set the apect ratio to the aspect ratio of the window
            this.AspectRatio = this.GetAspectRatio();
            //create the view matrix using the position, target an up vector
            this.View = this.CreateViewMatrix();
            //create a projection matrix from the attributes
            this.Projection = CreateProjectionMatrix();
            //get the graphics device
            this.GraphicsDevice = Game.GraphicsDevice;
        }


        #endregion

        #region updating and drawing

        /// <summary>
        /// default camera update, recreates the view everyframe
        /// </summary>
        /// <param name="gameTime">the current game time</param>
        public virtual void Update(GameTime gameTime)
        {
            //create a new view
            View = CreateViewMatrix();

        }

        /// <summary>
        /// default camera draw doesnt do anything as the view and projection are set in the manager
        /// </summary>
        /// <param name="gameTime">the current game time</param>
        public virtual void Draw(GameTime gameTime) { }

        #endregion

        #region build matrixes
        /// <summary>
        /// get the apect ratio of the backbuffer
        /// </summary>
        /// <returns>the width divided by the height of the viewport</returns>
        public float GetAspectRatio()
        {
            // Casting before dividing keeps the fraction, so 1280 by 720 gives 1.777... instead of
            // 1. A zero-height viewport gives infinity rather than an exception.
            return (float)Game.graphics.GraphicsDevice.Viewport.Width / Game.graphics.GraphicsDevice.Viewport.Height;
        }

        /// <summary>
        /// create the projection matrix, falling back to a near plane of 1, a far plane of 2000 and a fov of 45 if the attributes are invalid
        /// </summary>
        /// <returns>the projection matrix</returns>
        public Matrix CreateProjectionMatrix()
        {
            // XNA throws ArgumentOutOfRangeException when the field of view is not strictly
            // between 0 and 180 degrees, when either plane is not positive, or when NearPlane is
            // not less than FarPlane.
            try
            {
                return Matrix.CreatePerspectiveFieldOfView(MathHelper.ToRadians(FieldOfView), AspectRatio, NearPlane, FarPlane);
            }
            catch
            {
                // The fallback overwrites the stored values, so after a bad NearPlane of 0 the
                // properties read 1, 2000 and 45 from then on.
                NearPlane = 1;
                FarPlane = 2000;
                FieldOfView = 45;
                return Matrix.CreatePerspectiveFieldOfView(MathHelper.ToRadians(FieldOfView), AspectRatio, NearPlane, FarPlane);
            }

        }

        /// <summary>
        /// creates a right handed view matrix
        /// </summary>
        /// <returns>the view matrix</returns>
        public Matrix CreateViewMatrix()
        {
            // Target is a world point here. If Position equals Target, or CameraUp is parallel to
            // the line between them, the view has no valid orientation.
            Matrix viewMatrix = Matrix.CreateLookAt(Position, Target, CameraUp);
            return viewMatrix;
        }

        /// <summary>
        /// creates a direction matrix
        /// </summary>
        /// <returns>the direction matrix</returns>
        public Matrix CreateLookMatrix()
        {
            // Here Target is read as an offset from Position: Position (0,0,10) with Target
            // (0,0,-1) looks at (0,0,9).
            Matrix viewMatrix = Matrix.CreateLookAt(Position, Position + Target, CameraUp);
            return viewMatrix;
        }

        /// <summary>
        /// creates a direction matrix based on the target ans up vector
        /// </summary>
        /// <returns>the direction matrix</returns>
        public Matrix GetCameraDirectionMatrix()
        {
            Matrix directionMatrix = Matrix.CreateWorld(View.Right, Target, View.Up);
            return directionMatrix;
        }
        #endregion

        #region manual camera changes

        /// <summary>
        /// sets the target and rebuilds the view
        /// </summary>
        /// <param name="tgt">the new target</param>
        public void ManualTargetUpdate(Vector3 tgt)
        {
            Target = tgt;
            // The view is rebuilt at once so the new target takes effect before the next Update.
            View = CreateViewMatrix();

        }

        /// <summary>
        /// set camera position
        /// </summary>
        /// <param name="pos">the new position</param>
        public void SetCameraPosition(Vector3 pos)
        {
            // The view is not rebuilt here; it keeps the old position until Update or
            // ManualTargetUpdate runs.
            Position = pos;
        }

        #endregion

        #region Calculatecursor

        /// <summary>
        /// Calculates the the 3d direction of a point onscreen from the cameras position
        /// </summary>
        /// <param name="projectionMatrix">the projection to unproject with</param>
        /// <param name="viewMatrix">the view to unproject with</param>
        /// <returns>a ray from the near plane through the cursor</returns>
        public Ray CalculateCursorRay(Matrix projectionMatrix, Matrix viewMatrix)
        {
            //set up the near field vector with the cursor values and 0 for depth
            Vector3 nearSource = new Vector3(MousePosition, 0.0f);
            //set up the far field value
            Vector3 farSource = new Vector3(MousePosition,1.0f);

            // Depth 0 unprojects onto the near plane and depth 1 onto the far plane; the identity
            // world keeps both points in world space.
            Vector3 nearPoint = Game.GraphicsDevice.Viewport.Unproject(nearSource, projectionMatrix, viewMatrix, Matrix.Identity);

            Vector3 farPoint = Game.GraphicsDevice.Viewport.Unproject(farSource, projectionMatrix, viewMatrix, Matrix.Identity);


            // Normalizing gives the ray a unit-length direction, so distances along it are in
            // world units.
            Vector3 direction = farPoint - nearPoint;
            direction.Normalize();
            return new Ray(nearPoint, direction);
        }

        /// <summary>
        /// Calculates the the 3d direction of a point onscreen from the cameras position
        /// </summary>
        /// <returns>a ray from the near plane through the cursor</returns>
        public virtual Ray CalculateCursorRay()
        {
            // Mouse.GetState gives window-relative pixels. The result also overwrites
            // MousePosition, which the two-argument overload reads.
            MouseState mouseState = Mouse.GetState();

            MousePosition = new Vector2(mouseState.X, mouseState.Y);

            Vector3 nearSource = new Vector3(MousePosition, 0.0f);

            Vector3 farSource = new Vector3(MousePosition, 1.0f);

            // This uses the stored Projection and View, so after SetCameraPosition without a
            // rebuild the ray starts from the old position.
            Vector3 nearPoint = Game.GraphicsDevice.Viewport.Unproject(nearSource, Projection, View, Matrix.Identity);

            Vector3 farPoint = Game.GraphicsDevice.Viewport.Unproject(farSource, Projection, View, Matrix.Identity);

            Vector3 direction = farPoint - nearPoint;
            
            direction.Normalize();

            return new Ray(nearPoint, direction);
        }

        #endregion
    }

    /// <summary>
    /// Camera that keeps looking at Target, the orbit point, with an up vector rebuilt each frame
    /// from world up.
    /// </summary>
    public class OrbitCamera : DefaultCamera
    {
        public OrbitCamera(Game1 Game) { this.Game = Game; }
        public OrbitCamera(Game1 Game, Vector3 Position, Vector3 Orbit)
        {
            this.Game = Game;
            this.Position = Position;
            this.Target = Orbit;
        }

        public override void InitialiseCamera()
        {
            this.AspectRatio = this.GetAspectRatio();
            this.Projection = CreateProjectionMatrix();            
            this.View = CreateViewMatrix();
        }

        public override void Update(GameTime gameTime)
        {
            // The base view is replaced below, so CameraUp has no effect on this camera after
            // Update.
            base.Update(gameTime);
            Vector3 lookat = Target - Position;

            // For example, Position (0,10,10) with Target at the origin gives lookat (0,-10,-10),
            // this cross product (10,0,0), and newUp (0,100,-100), which is perpendicular to
            // lookat. Looking straight up or down makes lookat parallel to Vector3.Up; both
            // products then become zero and the view is not usable.
            Vector3 up = Vector3.Cross(lookat, Vector3.Up);

            Vector3 newUp = Vector3.Cross(up, lookat);

            // CreateLookAt normalizes its up vector, so newUp need not be unit length.
            View = Matrix.CreateLookAt(Position, Target, newUp);
        }

    }
}
