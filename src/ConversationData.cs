using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace XNA_Engine_5_0_0
{
    //Global class to hold a conversation tree
    public class ConversationData
    {
        //tree info
        public string EntryHub;
        public string EntryConversation;
        /// <summary>
        /// Starts empty, so a new ConversationData never has a null Conversations.
        /// </summary>
        public List<Conversation> Conversations = new List<Conversation>();

        public ConversationData() { }
    }
}
