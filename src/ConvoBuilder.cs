/*
 * Lets an author browse the conversations of the current scenario language, view each hub's entry
 * text and its six wheel spokes with their logic lines, and add conversations. Choosing a
 * conversation refills the hub list, which then refills the hub view. Each step is guarded by
 * PopulatingFields so the combo box events fired while refilling do not start a nested refill. New
 * conversations arrive from a ConvoCreate window through CreateNewConversation, which adds them to
 * every language's data and saves each language. The logic buttons open SubLogicCreate for the
 * selected conversation, hub and spoke position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace XNA_Engine_5_0_0
{
    // Conversation Builder: lists conversations and hubs, creates conversations and opens SubLogicCreate for a spoke.
    public partial class ConvoBuilder : Form
    {
        public Game1 Game;
        public OverviewAuthor Overview;
        public ConvoCreate ConvoCreate;
        /// <summary>
        /// True while code refills the combo boxes, so the SelectedValueChanged handlers return
        /// early and clearing or reselecting items does not start a nested refill.
        /// </summary>
        private bool PopulatingFields = false;

        public ConvoBuilder(OverviewAuthor Overview, Game1 Game)
        {
            this.Overview = Overview;
            this.Game = Game;
            InitializeComponent();
        }

        /// <summary>
        /// Fills the list from the current language and selects the first entry, so at least one
        /// conversation must exist. PopulateHubs then runs once explicitly, because the flag
        /// suppressed the call the selection event would have made.
        /// </summary>
        public void ConvoBuilder_Load(object sender, EventArgs e)
        {
            PopulatingFields = true;
            ConvoSelectBox.Items.Clear();
            foreach (Conversation convo in Game.ConvoManager.ConvoDataDictionary[Game.ScenarioLanguage].Conversations)
            {
                ConvoSelectBox.Items.Add(convo.ConvoName);
            }
            ConvoSelectBox.SelectedItem = ConvoSelectBox.Items[0];
            PopulatingFields = false;
            PopulateHubs();
        }

        private Conversation SelectedConversation()
        {
            // Looks the conversation up by name in the current language. If two conversations
            // share a name the first wins, and First needs a match.
            return Game.ConvoManager.ConvoDataDictionary[Game.ScenarioLanguage].Conversations.First(x => x.ConvoName == ConvoSelectBox.SelectedItem.ToString());
        }

        private void PopulateHubs()
        {
            PopulatingFields = true;
            HubSelectBox.Items.Clear();
            foreach (ConversationHub hub in SelectedConversation().ConversationHubs)
            {
                HubSelectBox.Items.Add(hub.HubName);
            }
            // Items[0] requires the selected conversation to have at least one hub.
            HubSelectBox.SelectedItem = HubSelectBox.Items[0];
            PopulatingFields = false;
            PopulateHub();
        }

        private void PopulateHub()
        {
            ConversationHub hub = SelectedConversation().ConversationHubs.First(x => x.HubName == HubSelectBox.SelectedItem.ToString());
            EntryText.Text = hub.EntryText;
            ShowSpoke(hub, WheelLocation.TL, TLGroup, TLLogic, TLAddLogic);
            ShowSpoke(hub, WheelLocation.ML, MLGroup, MLLogic, MLAddLogic);
            ShowSpoke(hub, WheelLocation.BL, BLGroup, BLLogic, BLAddLogic);
            ShowSpoke(hub, WheelLocation.TR, TRGroup, TRLogic, TRAddLogic);
            ShowSpoke(hub, WheelLocation.MR, MRGroup, MRLogic, MRAddLogic);
            ShowSpoke(hub, WheelLocation.BR, BRGroup, BRLogic, BRAddLogic);
        }

        private void ShowSpoke(ConversationHub hub, WheelLocation wl, GroupBox group, ListBox logic, Button addLogic)
        {
            // FirstOrDefault yields null when the hub has no spoke at this position. The group
            // then shows just the position, for example "TL" instead of "TL: " plus the
            // paraphrase. The logic list stays empty and the add button is disabled, so
            // OpenSubLogic is reachable only for an existing spoke.
            HubItem spoke = hub.HubItems.FirstOrDefault(x => x.WheelLocation == wl);
            group.Text = spoke == null ? wl.ToString() : wl.ToString() + ": " + spoke.Paraphrase;
            logic.Items.Clear();
            // A spoke's Logic may be null, so it is checked before enumerating.
            if (spoke != null && spoke.Logic != null)
            {
                foreach (string l in spoke.Logic) logic.Items.Add(l);
            }
            addLogic.Enabled = spoke != null;
        }

        private void ConvoSelectBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (PopulatingFields) return;
            PopulateHubs();
        }

        private void HubSelectBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (PopulatingFields) return;
            PopulateHub();
        }

        private void NewConvoButton_Click(object sender, EventArgs e)
        {
            // Only one ConvoCreate window is kept, and later clicks restore and focus it.
            if (ConvoCreate == null)
            {
                ConvoCreate = new ConvoCreate(Game, this);
                ConvoCreate.Show();
            }

            try
            {
                ConvoCreate.WindowState = FormWindowState.Normal;
                ConvoCreate.Show();
                ConvoCreate.Activate();
            }
            catch
            {
                // If the kept window can no longer be shown, for example after it was closed and
                // disposed, the reference is dropped and the recursive call builds a new window.
                ConvoCreate.Close();
                ConvoCreate = null;
                NewConvoButton_Click(this, e);
            }
        }

        public void CreateNewConversation(string name)
        {
            // The free id is the smallest non-negative id unused in the current language: ids 0, 1
            // and 3 give 2. That same id is then used in every language.
            List<int> ids = Game.ConvoManager.ConvoDataDictionary[Game.ScenarioLanguage].Conversations.Select(x => x.ConvoId).ToList();
            int freeId = 0;
            while (ids.Contains(freeId)) freeId++;

            // Each language gets its own Conversation and default hub with this name and id, with
            // that hub as the entry hub. The whole data for that language is then saved to its
            // file.
            foreach (KeyValuePair<string, ConversationData> pair in Game.ConvoManager.ConvoDataDictionary)
            {
                Conversation convo = new Conversation();
                convo.ConvoName = name;
                convo.ConvoId = freeId;

                ConversationHub hub = new ConversationHub();
                hub.HubName = "DefaultHub";
                hub.HubItems = new List<HubItem>();
                convo.ConvoEntryHub = hub.HubName;
                convo.ConversationHubs.Add(hub);

                pair.Value.Conversations.Add(convo);
                DataManager.SavePathStorage(pair.Value, "Xml\\" + pair.Key + "\\" + Game.ScenarioLocation + "\\CovoData.xml");
            }

            // Reloading lists the new conversation. Setting SelectedItem afterwards, with the flag
            // cleared, fires SelectedValueChanged and shows its hubs.
            ConvoBuilder_Load(this, new EventArgs());
            ConvoSelectBox.SelectedItem = name;
        }

        private void OpenSubLogic(WheelLocation wl)
        {
            // The new window gets names rather than objects, so it identifies the spoke by
            // conversation name, hub name and wheel position.
            new SubLogicCreate(Game, this, ConvoSelectBox.SelectedItem.ToString(), HubSelectBox.SelectedItem.ToString(), wl).Show();
        }

        private void TLAddLogic_Click(object sender, EventArgs e) { OpenSubLogic(WheelLocation.TL); }
        private void MLAddLogic_Click(object sender, EventArgs e) { OpenSubLogic(WheelLocation.ML); }
        private void BLAddLogic_Click(object sender, EventArgs e) { OpenSubLogic(WheelLocation.BL); }
        private void TRAddLogic_Click(object sender, EventArgs e) { OpenSubLogic(WheelLocation.TR); }
        private void MRAddLogic_Click(object sender, EventArgs e) { OpenSubLogic(WheelLocation.MR); }
        private void BRAddLogic_Click(object sender, EventArgs e) { OpenSubLogic(WheelLocation.BR); }

        private void ConvoBuilder_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the owner's reference to this window once it closes.
            Overview.ConversationBuilder = null;
        }
    }
}
