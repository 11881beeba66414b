using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Linq;

namespace XNA_Engine_5_0_0
{
    //Class to hold a specific set of collision functions that can be called from anywhere within the engine
    public class Collision
    {
        /// <summary>
        /// Function to determine if the bounding box of a model has coleded with the bounding box of a game object 
        /// i.e the bounding box of a character with the bounding bo of a door
        /// </summary>
        /// <param name="Game">Main gameclass (pass Game)</param>
        /// <param name="Player">First of the two models to check</param>
        /// <param name="Model">Second of the two models to check</param>
        /// <returns></returns>
        public static Boolean? OOBoxOOBoxCollision(Game1 Game, DefaultModel Player, DefaultModel Model)
        {
            // Set to true by the first colliding pair and never reset, so later pairs cannot turn
            // it back to false.
            Boolean? colided = false;

            // Returns null rather than false when either model lacks oriented boxes, so callers
            // can tell "not tested" apart from "no collision".
            if (!Player.isOrientatedBox || !Model.isOrientatedBox) return null;

            // Every box of the model is tested against every box of the player. The loops do not
            // stop at the first hit.
            foreach(var modelBox in Model.GetOOBBoxBounds())
            {
                foreach (var playerBox in Player.GetOOBBoxBounds())
                {
                    //Set as new vars for safe refs
                    var mBox = modelBox.Value;
                    var pBox = playerBox.Value;

                    // Any orientation component that is exactly zero is replaced with a tiny value
                    // before the test. The comparison is exact, so small nonzero values pass
                    // through unchanged.
                    if (mBox.Orientation.X == 0) { mBox.Orientation.X = 0.000001f; }
                    if (mBox.Orientation.Y == 0) { mBox.Orientation.Y = 0.000001f; }
                    if (mBox.Orientation.Z == 0) { mBox.Orientation.Z = 0.000001f; }

                    if (pBox.Orientation.X == 0) { pBox.Orientation.X = 0.000001f; }
                    if (pBox.Orientation.Y == 0) { pBox.Orientation.Y = 0.000001f; }
                    if (pBox.Orientation.Z == 0) { pBox.Orientation.Z = 0.000001f; }
                    
                    // The intersection test takes its argument by ref, which needs a local
                    // variable, not a property value.
                    if (mBox.Intersects(ref pBox))
                    {
                        // A downward ray from the player's centre separates a box underfoot from
                        // one beside the player. Only when the ray misses the model box does the
                        // overlap count as a collision.
                        Ray ground = new Ray(pBox.Center, new Vector3(0, -1, 0));
                        Nullable<float> value = mBox.Intersects(ref ground);
                        if (!value.HasValue)
                        {
                            colided = true;
                        }

                        if (colided == true)
                        {
                            Model.boxCollisionColor = Color.Yellow;
                        }
                        else
                        {
                            Model.boxCollisionColor = Color.Blue;
                        }

                    }     
                    
                }
            }

            // True if any pair collided. The model's colour reflects the last overlapping pair
            // tested.
            return colided;
        }


        public static CollisionData OOBoxOOBoxCollisionData(Game1 Game, DefaultModel Player, DefaultModel Model, GameTime gameTime)
        {
            CollisionData responce = new CollisionData();

            // Without oriented boxes on both models, the freshly created result is returned
            // untouched.
            if (!Player.isOrientatedBox || !Model.isOrientatedBox) return responce;

            //Set a position slightly in front of the character so that it doesnt touch upon staring on a door.
            Vector3 TempPlayerPosition = Player.Position;
            // Probe point is one frame's movement ahead along the player's facing. For example, 16
            // ms elapsed at MoveSpeed 0.1 puts it 1.6 units forward.
            TempPlayerPosition += Vector3.Transform(Vector3.Forward * (float)gameTime.ElapsedGameTime.TotalMilliseconds
                * Game.InputManager.Input.MoveSpeed, Player.RotationMatrix_Y);

            foreach (var modelBox in Model.GetOOBBoxBounds())
            {
                foreach (var playerBox in Player.GetOOBBoxBounds())
                {
                    //Set as new vars for safe refs
                    var mBox = modelBox.Value;

                    var pBox = playerBox.Value;
                    // Only the player box's centre moves to the probe point. Its extents and
                    // orientation stay as they were.
                    pBox.Center = TempPlayerPosition;

                    if (mBox.Orientation.X == 0) { mBox.Orientation.X = 0.000001f; }
                    if (mBox.Orientation.Y == 0) { mBox.Orientation.Y = 0.000001f; }
                    if (mBox.Orientation.Z == 0) { mBox.Orientation.Z = 0.000001f; }

                    if (pBox.Orientation.X == 0) { pBox.Orientation.X = 0.000001f; }
                    if (pBox.Orientation.Y == 0) { pBox.Orientation.Y = 0.000001f; }
                    if (pBox.Orientation.Z == 0) { pBox.Orientation.Z = 0.000001f; }

                    if (mBox.Intersects(ref pBox))
                    {
                        // The first overlapping pair wins and the search stops. SubA is the
                        // model's box key and SubB the player's.
                        responce.Collision = true;
                        responce.SubA = modelBox.Key;
                        responce.SubB = playerBox.Key;                      
                        responce.TestModel = Player;
                        responce.OtherModel = Model;

                        return responce;
                    }
                }
            }

            return responce;
        }

    }
}
