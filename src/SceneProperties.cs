/*
 * Wraps the builder's current screen and current item in objects whose properties a property
 * editor can show. Nothing is stored locally: each get or set goes through the builder at that
 * moment, so edits follow whichever screen or item is current.
 */
using System.ComponentModel;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XNA_Engine_5_0_0
{
    public class SceneProperties
    {
        /// <summary>
        /// These fields are static, so each new SceneProperties instance replaces the game and
        /// builder for all instances.
        /// </summary>
        private static Game1 game;
        private static Main builder;
        public SceneProperties(Game1 g, Main b)
        {
            game = g; builder = b;
        }

       /// <summary>
       /// Groups this property under "About" in the editor.
       /// </summary>
       [Category("About")]
        public string Name
        {
            get
            {
                return builder.CurrentScreen.Name;
            }
            set
            {
                builder.CurrentScreen.Name = value;
            }
        }

       [Category("About")]
        public int ID
        {
            get
            {
                return builder.CurrentScreen.ScreenID;
            }
            set
            {
                builder.CurrentScreen.ScreenID = value;
            }
        }     
    }

    public class Textures
    {
        private Game1 game;
        private Main builder;
        public Textures(Game1 game, Main builder)
        {
            this.game = game;
            this.builder = builder;
        }

        

        /// <summary>
        /// Reads and writes textureA on whatever item the builder holds as current when the
        /// property is accessed.
        /// </summary>
        public string TextureA
        {
            get
            {
                return builder.CurrentItem.textureA;
            }
            set
            {
                builder.CurrentItem.textureA = value;
            }
        }
    }
}
