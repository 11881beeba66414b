/*
 * Shows one conversation hub and spoke in the Default language, in disabled fields, beside the
 * current scenario language's text, and writes edits of the latter back to its data. Conversation
 * and hub names come from the current language's data. FindHub then matches those names in either
 * language's data, so the Default side is empty where that data lacks them. Selection cascades
 * from conversation to hub to spoke, with PopulatingFields silencing the events that refilling
 * fires, and each edit saves the whole current-language file. Icon position and scale changes go
 * to the matching hub in every language and to the hub ConvoManager currently holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Xna.Framework;

namespace XNA_Engine_5_0_0
{
    // Convo Translation: Default-language hub and spoke texts beside the current language's, and the hub's text icon.
    public partial class ConvoTranslate : Form
    {
        public Game1 Game;
        public OverviewAuthor Overview;

        /// <summary>
        /// Data for the Default language. NaturalConvoData, for the current language, is the only
        /// data the text boxes edit, and NaturalConvoPath is the file it is saved to.
        /// </summary>
        public ConversationData DefaultConvoData;
        public ConversationData NaturalConvoData;
        public string NaturalConvoPath;
        /// <summary>
        /// The hub and spoke now shown; the TextChanged handlers write straight into them.
        /// </summary>
        private ConversationHub NaturalHub;
        private ConversationHub DefaultHub;
        private HubItem NaturalSpoke;
        /// <summary>
        /// Set while fields are filled in code, so the selection handlers do not cascade and the
        /// TextChanged handlers do not save.
        /// </summary>
        private bool PopulatingFields = false;

        public ConvoTranslate(OverviewAuthor Overview, Game1 Game)
        {
            this.Overview = Overview;
            this.Game = Game;
            InitializeComponent();
        }

        public void ConvoTranslate_Load(object sender, EventArgs e)
        {
            // Requires a "Default" entry in the dictionary alongside the current language.
            DefaultConvoData = Game.ConvoManager.ConvoDataDictionary["Default"];
            NaturalConvoData = Game.ConvoManager.ConvoDataDictionary[Game.ScenarioLanguage];
            // Same path form used when saving any language: Xml, language, scenario location, then
            // CovoData.xml.
            NaturalConvoPath = "Xml\\" + Game.ScenarioLanguage + "\\" + Game.ScenarioLocation + "\\CovoData.xml";
            DefaultGroup.Text = "Xml\\Default\\" + Game.ScenarioLocation;
            NaturalGroup.Text = "Xml\\" + Game.ScenarioLanguage + "\\" + Game.ScenarioLocation;

            PopulatingFields = true;
            ConvoSelectBox.Items.Clear();
            foreach (Conversation convo in NaturalConvoData.Conversations)
            {
                ConvoSelectBox.Items.Add(convo.ConvoName);
            }
            // At least one conversation must exist for Items[0].
            ConvoSelectBox.SelectedItem = ConvoSelectBox.Items[0];
            PopulatingFields = false;
            PopulateHubs();
        }

        private ConversationHub FindHub(ConversationData data)
        {
            // Matches by name, not id, and returns null when this data has no conversation of the
            // selected name holding a hub of the selected name. Conversations sharing a name are
            // all searched.
            foreach (Conversation convo in data.Conversations)
            {
                if (convo.ConvoName != ConvoSelectBox.SelectedItem.ToString()) continue;
                foreach (ConversationHub hub in convo.ConversationHubs)
                {
                    if (hub.HubName == HubSelectBox.SelectedItem.ToString()) return hub;
                }
            }
            return null;
        }

        private HubItem FindSpoke(ConversationHub hub)
        {
            if (hub == null || SpokeSelectBox.SelectedItem == null) return null;
            // The spoke box holds WheelLocation names as strings, so the comparison uses ToString.
            // The result is null when nothing is selected or the hub has no spoke at that
            // position.
            return hub.HubItems.FirstOrDefault(x => x.WheelLocation.ToString() == SpokeSelectBox.SelectedItem.ToString());
        }

        private void PopulateHubs()
        {
            PopulatingFields = true;
            HubSelectBox.Items.Clear();
            foreach (ConversationHub hub in NaturalConvoData.Conversations.First(x => x.ConvoName == ConvoSelectBox.SelectedItem.ToString()).ConversationHubs)
            {
                HubSelectBox.Items.Add(hub.HubName);
            }
            HubSelectBox.SelectedItem = HubSelectBox.Items[0];
            PopulatingFields = false;
            PopulateHub();
        }

        private void PopulateHub()
        {
            PopulatingFields = true;
            // NaturalHub comes from the same data the lists were filled from, so it is used
            // directly. DefaultHub can be null, and then its text falls back to empty.
            NaturalHub = FindHub(NaturalConvoData);
            DefaultHub = FindHub(DefaultConvoData);
            NaturalEntryText.Text = NaturalHub.EntryText;
            DefaultEntryText.Text = DefaultHub == null ? "" : DefaultHub.EntryText;

            SpokeSelectBox.Items.Clear();
            foreach (HubItem spoke in NaturalHub.HubItems)
            {
                SpokeSelectBox.Items.Add(spoke.WheelLocation.ToString());
            }
            // A hub with no spokes leaves the selection null, which makes FindSpoke return null in
            // PopulateSpoke.
            if (SpokeSelectBox.Items.Count > 0) SpokeSelectBox.SelectedItem = SpokeSelectBox.Items[0];
            PopulatingFields = false;
            PopulateSpoke();
        }

        private void PopulateSpoke()
        {
            PopulatingFields = true;
            NaturalSpoke = FindSpoke(NaturalHub);
            HubItem defaultSpoke = FindSpoke(DefaultHub);
            NaturalParaphrase.Text = NaturalSpoke == null ? "" : NaturalSpoke.Paraphrase;
            NaturalSpokeText.Text = NaturalSpoke == null ? "" : NaturalSpoke.Text;
            // Without a spoke the editable fields are disabled, so the paraphrase and text
            // handlers, which write through NaturalSpoke, are not driven by typing.
            NaturalParaphrase.Enabled = NaturalSpokeText.Enabled = NaturalSpoke != null;
            DefaultParaphrase.Text = defaultSpoke == null ? "" : defaultSpoke.Paraphrase;
            DefaultSpokeText.Text = defaultSpoke == null ? "" : defaultSpoke.Text;
            PopulatingFields = false;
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

        private void SpokeSelectBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (PopulatingFields) return;
            PopulateSpoke();
        }

        private void NaturalEntryText_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields) return;
            // Every change, keystroke by keystroke, updates the hub in memory and rewrites the
            // whole current-language file.
            NaturalHub.EntryText = NaturalEntryText.Text;
            DataManager.SavePathStorage(NaturalConvoData, NaturalConvoPath);
        }

        private void NaturalParaphrase_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields) return;
            NaturalSpoke.Paraphrase = NaturalParaphrase.Text;
            DataManager.SavePathStorage(NaturalConvoData, NaturalConvoPath);
        }

        private void NaturalSpokeText_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields) return;
            NaturalSpoke.Text = NaturalSpokeText.Text;
            DataManager.SavePathStorage(NaturalConvoData, NaturalConvoPath);
        }

        public void IconButton_Click(object sender, EventArgs e)
        {
            // The editor receives this form and the selected conversation and hub names.
            new TextIconEditor(Game, this, ConvoSelectBox.SelectedItem.ToString(), HubSelectBox.SelectedItem.ToString()).Show();
        }

        public void UpdateIconPosition(int x, int y)
        {
            // Whole-number coordinates become a Vector2 position for the selected hub's icon.
            UpdateIcon(icon => icon.Position = new Vector2(x, y));
        }

        public void UpdateIconScale(float x, float y)
        {
            UpdateIcon(icon => icon.Scale = new Vector2(x, y));
        }

        /// <summary>
        /// Applies the change to the selected hub's icon in each language whose data has that
        /// conversation and hub, then saves that language's file. Languages lacking them are
        /// skipped and not saved.
        /// </summary>
        private void UpdateIcon(Action<HubTextIcon> change)
        {
            foreach (KeyValuePair<string, ConversationData> pair in Game.ConvoManager.ConvoDataDictionary)
            {
                ConversationHub hub = FindHub(pair.Value);
                if (hub == null) continue;
                change(hub.HubTextIcon);
                DataManager.SavePathStorage(pair.Value, "Xml\\" + pair.Key + "\\" + Game.ScenarioLocation + "\\CovoData.xml");
            }

            ConvoManager cm = Game.ConvoManager;
            // If ConvoManager currently holds this same conversation and hub by name, its hub
            // takes the current language's icon, so the live hub uses the changed values.
            if (cm.CurrentConversationHub != null && cm.CurrentConversation.ConvoName == ConvoSelectBox.SelectedItem.ToString() && cm.CurrentConversationHub.HubName == HubSelectBox.SelectedItem.ToString())
            {
                cm.CurrentConversationHub.HubTextIcon = NaturalHub.HubTextIcon;
            }
        }

        private void ConvoTranslate_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the owner's reference to this window once it closes.
            Overview.ConvoTranslationTool = null;
        }
    }
}
