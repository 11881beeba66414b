/*
 * Groups a DummyScreen and a ScreenItem so both travel as one object.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XNA_Engine_5_0_0
{
    public class CurrentScreenData
    {
        public DummyScreen Screen;
        public ScreenItem Item;
    }
}
