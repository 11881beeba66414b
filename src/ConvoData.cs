/*
 * Defines plain data classes for conversations, nested as a data set of conversations, each with
 * hubs, each holding items. They use public fields and implicit parameterless constructors, which
 * fit the imported XmlSerializer.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace XNA_Engine_5_0_0
{
    public class _ConversationData
    {
        /// <summary>
        /// Starts empty rather than null, so new instances can be added to at once.
        /// </summary>
        public List<_Conversation> Conversations = new List<_Conversation>();
    }

    public class _Conversation
    {
        public String Name;
        public String Start;
        public List<Hub> Hubs = new List<Hub>();
    }

    public class Hub
    {
        public String Name;
        public String TopText;
        public String BotText;
        public String Type;
        public String Actor;
        public String Increment;
        public String Logic;
        public List<Item> Items = new List<Item>();

    }

    public class Item
    {
        public int Id;
        public String Logic;
        public String Name = null;
        public String Paraphrase = null;
        public String Text = null;
        public String GoTo = null;
    }
}
