/*
 * Plain data for one dialog tree: its entry hub, name, id, screen, hubs and actor names.
 */
using System;
using System.Collections.Generic;

namespace XNA_Engine_5_0_0
{
    //Single conversation dialog tree
    public class Conversation
    {
        //Tree info
        public string ConvoEntryHub;
        /// <summary>
        /// AddConvoHub matches conversations to the current one by this name.
        /// </summary>
        public string ConvoName;
        public int ConvoId;
        public string ConversationScreen;
        public List<ConversationHub> ConversationHubs = new List<ConversationHub>();
        public List<string> ConversationActors = new List<string>();

        public Conversation() { }
    }
}
