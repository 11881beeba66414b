/*
 * Result record filled by the oriented-box collision test; a new instance means no collision and
 * empty box names.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XNA_Engine_5_0_0
{
    public class CollisionData
    {
        public bool Collision;
        public bool GroundCollision;

        /// <summary>
        /// SubA holds the other model's box key, and SubB the player's.
        /// </summary>
        public string SubA;
        public string SubB;
        public DefaultModel TestModel;
        public DefaultModel OtherModel;

        public CollisionData()
        { 
            this.Collision = false;
            this.GroundCollision = false;

            this.SubA = string.Empty;
            this.SubB = string.Empty;
        }
    }
}
