/*
 * Exposes the builder's currently selected item through System.ComponentModel attributes, which a
 * PropertyGrid uses to group values by Category and to pick converters. Each property reads or
 * writes builder.CurrentItem directly, so a getter reflects whichever item is current at the
 * moment it runs. The texture getters refresh the texture names, and GoScreen refreshes the screen
 * names, before they return. GoScreen also converts between the screen ID stored on the item and
 * the screen name that is shown.
 */
using System.ComponentModel;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XNA_Engine_5_0_0
{
     public class ItemProperties
     {
         /// <summary>
         /// Static fields, so constructing a second ItemProperties replaces the game and builder
         /// seen by every existing instance.
         /// </summary>
         private static Game1 game;
         private static Main builder;
         public ItemProperties(Game1 g, Main b)
         {
             game = g; builder = b;
         }

         [Category("Text")]
         public string Text
         {
             get
             {
                 return builder.CurrentItem.text;
             }
             set
             {
                 builder.CurrentItem.text = value;
             }
         }
         
         [Category("Location")]
         public Vector2 Position
         {
             get
             {
                 return builder.CurrentItem.Position;
             }
             set
             {
                 builder.CurrentItem.Position = value;
             }
         }
         
         
        [Category("Location")]
         public Vector2 Origin
         {
             get
             {
                 return builder.CurrentItem.Origin;
             }
             set
             {
                 builder.CurrentItem.Origin = value;
             }
         }

        [Category("Artefact")]
        public Vector2 Scale
         {
             get
             {
                 return builder.CurrentItem.Scale;
             }
             set
             {
                 builder.CurrentItem.Scale = value;
             }
         }

        [Category("Artefact")]
         public float Rotation
         {
             get
             {
                 return builder.CurrentItem.rotation;
             }
             set
             {
                 builder.CurrentItem.rotation = value;
             }
         }

        [Category("Artefact")]
         public float Depth
         {
             get
             {
                 return builder.CurrentItem.layerDepth;
             }
             set
             {
                 builder.CurrentItem.layerDepth = value;
             }
         }

       [Category("Location")]
         public int OffsetX
         {
             get
             {
                 return builder.CurrentItem.offsetX;
             }
             set
             {
                 builder.CurrentItem.offsetX = value;
             }
         }

       [Category("Location")]
         public int OffsetY
         {
             get
             {
                 return builder.CurrentItem.offsetY;
             }
             set
             {
                 builder.CurrentItem.offsetY = value;
             }
         }

       
        [Category("Image")]
        [TypeConverter(typeof(TextureToPropertyConverter))]
        [Browsable(true)]
        public string TextureA
        {
            get
            {
                // Each of the four texture getters calls GetTextures with the game and builder
                // before returning the name stored on the item, so that call repeats on every
                // read.
                HE_GlobalVars.GetTextures(game, builder);
                return builder.CurrentItem.textureA;
            }
            // Also sets game.builder.TextureA.SelectedItem to the new name, and TextureC does the
            // same for its own selection; TextureB and TextureD update only the item.
            set { builder.CurrentItem.textureA = value; game.builder.TextureA.SelectedItem = value; }
        }
        [TypeConverter(typeof(TextureToPropertyConverter))]
        [Category("Image")]
        [Browsable(true)]
        public string TextureB
        {
            get
            {
                HE_GlobalVars.GetTextures(game, builder);
                return builder.CurrentItem.textureB;
            }
            set { builder.CurrentItem.textureB = value; }
        }
        [TypeConverter(typeof(TextureToPropertyConverter))]
        [Category("Image")]
        [Browsable(true)]
        public string TextureC
        {
            get
            {
                HE_GlobalVars.GetTextures(game, builder);
                return builder.CurrentItem.textureC;
            }
            set { builder.CurrentItem.textureC = value; game.builder.TextureC.SelectedItem = value; }
        }
        [TypeConverter(typeof(TextureToPropertyConverter))]
        [Category("Image")]
        [Browsable(true)]
        public string TextureD
        {
            get
            {
                HE_GlobalVars.GetTextures(game, builder);
                return builder.CurrentItem.textureD;
            }
            set { builder.CurrentItem.textureD = value; }
        }

        /// <summary>
        /// Holds only the last name read or written; the item itself stores the target as a screen
        /// ID, with -1 meaning none.
        /// </summary>
        private string _GoscreenName = string.Empty;
        [TypeConverter(typeof(ScreenToPropertyConverter))]
        [Category("Button Functions")]
        [Browsable(true)]
        public string GoScreen
        {
            get
            {
                HE_GlobalVars.GetScreenNames(game, builder);

                // For example, goScreen 3 shows ScreenIdDictionary[3].Name, while -1 shows "None".
                if (builder.CurrentItem.goScreen != -1)
                {
                    _GoscreenName = game.ScreenManager.ScreenIdDictionary[builder.CurrentItem.goScreen].Name;
                }
                else
                {
                    _GoscreenName = "None";
                }
                       
                    return _GoscreenName;
            }
            set 
            { 
                // The string "None" is stored back as -1; any other name is looked up in
                // ScreenNameDictionary and that screen's ScreenID is stored, so a chosen name goes
                // back and forth through its ID.
                if(value != "None")
                {

                    _GoscreenName = game.ScreenManager.ScreenNameDictionary[value].Name;
                    builder.CurrentItem.goScreen = game.ScreenManager.ScreenNameDictionary[value].ScreenID; 
                   
                }
                else
                {
                    _GoscreenName = "None";
                    builder.CurrentItem.goScreen = -1;
                }
            }
        }

       /// <summary>
       /// ShowHitBox, ShowImage and ImageHitBox pass straight through to the item's flags and have
       /// no other effects.
       /// </summary>
       [Category("Button Functions")]
        [Browsable(true)]
        public bool ShowHitBox
        {
            get
            {
                return builder.CurrentItem.DebugHitBox;
            }
            set { builder.CurrentItem.DebugHitBox = value; }
        }

       [Category("Button Functions")]
        public bool ShowImage
        {
            get
            {
                return builder.CurrentItem.ShowImage;
            }
            set { builder.CurrentItem.ShowImage = value; }
        }

       [Category("Button Functions")]
        public bool ImageHitBox
        {
            get
            {
                return builder.CurrentItem.ImageHitBox;
            }
            set { builder.CurrentItem.ImageHitBox = value; }
        }

         public void GetItemProperties()
        {

        }

         public void SetItemProperties()
        {

        }
     }
}
