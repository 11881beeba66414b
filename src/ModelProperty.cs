/*
 * Holds a public integer value alongside a name; nothing is validated.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace XNA_Engine_5_0_0
{
    public class ModelProperty
    {
        public int Value;
        public string Name; 
    }
}
