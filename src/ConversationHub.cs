using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace XNA_Engine_5_0_0
{
    //Conversation Hub holds all the has all the props for specific Hub
    public class ConversationHub
    {
        public string EntryText;
        public string LastText;

        public string HubName;
        public int HubId;

        /// <summary>
        /// HubItems starts null, unlike the conversation lists, so check it before iterating.
        /// </summary>
        public List<HubItem> HubItems;

        public bool RollOverVisibilityBT;

        public string SpokenOrThought;
        public string Actor;
        public string Increment;
        /// <summary>
        /// HubLogic also starts null until assigned.
        /// </summary>
        public List<string> HubLogic;

        //Hub imagery
        public HubTextIcon HubTextIcon;
        /// <summary>
        /// Both imagery fields start null, so a hub shows no icon or back plate until they are set.
        /// </summary>
        public HubTextBack HubTextBack;
        public ConversationHub() 
        { }
    }

    //Object hold everything for a clickable Item in a Hub
    public class HubItem
    {
        public string Name;
        public string Paraphrase;
        public string Text;
        public WheelLocation WheelLocation;
        public string GoTo;
        public ScreenItem Item;
        /// <summary>
        /// Logic starts null until assigned.
        /// </summary>
        public List<string> Logic;

        public HubItem() { }
    }

    //Holds a texture icon that appears next to entry text in Convo Hubs
    public class HubTextIcon
    {
        /// <summary>
        /// Each new icon gets these defaults, a quarter-size scale at (100, 25), unless they are
        /// overwritten.
        /// </summary>
        public Vector2 Position = new Vector2(100f, 25f);
        public Vector2 Scale = new Vector2(0.25f, 0.25f);

        public HubTextIcon() { }
    }

    //Object to hold a back plat for a ConversationHub's entry text
    public class HubTextBack
    {
        public Vector2 Position = new Vector2(80f, 10f);
        public Vector2 Scale = new Vector2(1.2f, 0.5f);
        public string Texture = "TextureA";

        public HubTextBack()
        { }
    }
}
