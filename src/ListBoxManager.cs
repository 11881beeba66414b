/*
 * Copies the keys of the screen manager's image and screen-name dictionaries into two static
 * string arrays. Two StringConverter subclasses hand those arrays to a property editor as fixed
 * drop-down choices. The converters read the arrays only when the values are requested, so
 * GetTextures and GetScreenNames must run first, and again after either dictionary changes.
 */
using System.Linq;
using System.ComponentModel;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XNA_Engine_5_0_0
{
    class HE_GlobalVars
    {
        internal static string[] _ListofTextures;
        internal static string[] _ListofScreens;

        public static void GetTextures(Game1 game, Main builder)
        {
            _ListofTextures = new string[game.ScreenManager.imageDictionary.Count];

            // Keys come out in the dictionary's enumeration order, and ElementAt walks the
            // dictionary from the start for every index.
            for(int i = 0; i < game.ScreenManager.imageDictionary.Keys.Count; i++)
            {
                _ListofTextures[i] = game.ScreenManager.imageDictionary.ElementAt(i).Key;
            }
        }

        public static void GetScreenNames(Game1 game, Main builder)
        {
            // One extra slot holds "None" at index 0, so every key moves up one place; three
            // screen names give a four-element array with key 0 at index 1.
            _ListofScreens = new string[game.ScreenManager.ScreenNameDictionary.Count+1];
            _ListofScreens[0] = "None";
            for (int i = 1; i <= game.ScreenManager.ScreenNameDictionary.Keys.Count; i++)
            {
                _ListofScreens[i] = game.ScreenManager.ScreenNameDictionary.ElementAt(i - 1).Key;
            }
        }
    }

    class TextureToPropertyConverter : StringConverter
    {

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Returning true tells the editor that only the listed texture names are allowed, not free
        /// text.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(HE_GlobalVars._ListofTextures);
        }
    }

    class ScreenToPropertyConverter : StringConverter
    {

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Returning true limits the choice to "None" or a known screen name.
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(HE_GlobalVars._ListofScreens);
        }
    }
}
