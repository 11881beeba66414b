/*
 * Translates screen item text by showing an item's text from the Default language data beside the
 * same item in the selected language, and writing edits back to that language's data file. Load
 * subscribes to manager events and picks the scenario language. PullInLanguages then builds the
 * file paths and fills the screen list, item list and both text boxes. Choosing a language saves
 * it to the settings, resets the game and rebuilds; choosing a screen makes it the game's current
 * screen; choosing an item swaps both texts; editing the natural text saves the file. The
 * populateDefaults flag mutes these handlers while code changes the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace XNA_Engine_5_0_0
{
    public class ScreenTranslate : Form
    {
        private ComboBox LanguageComboBox;
        private Label label1;
        private TextBox DefaultLangText;
        private ComboBox ItemComboBox;
        private TextBox NaturalLangText;
        private Label label2;
        private Label label3;
        private Label label4;
        private ComboBox ScreenComboBox;
        private Label label5;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;

        public Game1 Game;

        /// <summary>
        /// These are the ScreenManager.ScreenDataDictionary entries keyed "Default" and by
        /// ScenarioLanguage; they are the same object when the language is Default.
        /// </summary>
        public ScreenData DefaultScreenData;
        public ScreenData NaturalScreenData;
        /// <summary>
        /// Relative paths of the form Xml\&lt;language&gt;\&lt;ScenarioLocation&gt;\ScreenData.xml;
        /// NaturalScreenPath is where edits to the natural text are saved.
        /// </summary>
        public string DefaultScreenPath;
        public string NaturalScreenPath;
        public string NaturalLanguage;
        /// <summary>
        /// The items whose texts fill the two boxes, found by the name selected in ItemComboBox.
        /// </summary>
        private ScreenItem NaturalItem;
        private ScreenItem DefaultItem;
        private CurrentScreenData CurrentNaturalScreenData;
        private CurrentScreenData CurrentDefaultScreenData;

        /// <summary>
        /// Set while code changes combo selections or box text; every change handler returns at
        /// once while it is true, so those changes do not reset the game, reload data or save the
        /// file.
        /// </summary>
        private bool populateDefaults;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Removing with a new delegate works because delegates compare equal by target and
            // method; this detaches the handlers added in Load.
            if (disposing)
            {
                Game.ScreenManager.ScreenChangedEvent -= new ScreenManager.ScreenChangedEventHandler(ScreenManager_ScreenChangedEvent);
                Game.ScreenManager.ItemChangedEvent -= new ScreenManager.ItemChangedEventHandler(ScreenManager_ItemChangedEvent);
                Game.ConvoManager.ConvoChangedEvent -= new ConvoManager.ConvoChangedEventHandler(ConvoManager_ConvoChangedEvent);
                Game.ConvoManager.HubChangedEvent -= new ConvoManager.HubChangedEventHandler(ConvoManager_HubChangedEvent);
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.LanguageComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.DefaultLangText = new System.Windows.Forms.TextBox();
            this.ItemComboBox = new System.Windows.Forms.ComboBox();
            this.NaturalLangText = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ScreenComboBox = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // LanguageComboBox
            this.LanguageComboBox.FormattingEnabled = true;
            this.LanguageComboBox.Items.AddRange(new object[] { "Default", "English", "Dutch", "Greek", "Lithuanian" });
            this.LanguageComboBox.Location = new System.Drawing.Point(14, 26);
            this.LanguageComboBox.Name = "LanguageComboBox";
            this.LanguageComboBox.Size = new System.Drawing.Size(130, 21);
            this.LanguageComboBox.TabIndex = 1;
            this.LanguageComboBox.SelectedValueChanged += new System.EventHandler(this.Language_SelectedValueChanged);
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(152, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Language";
            // DefaultLangText
            this.DefaultLangText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DefaultLangText.Enabled = false;
            this.DefaultLangText.Location = new System.Drawing.Point(15, 27);
            this.DefaultLangText.Multiline = true;
            this.DefaultLangText.Name = "DefaultLangText";
            this.DefaultLangText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DefaultLangText.Size = new System.Drawing.Size(303, 100);
            this.DefaultLangText.TabIndex = 3;
            // ItemComboBox
            this.ItemComboBox.FormattingEnabled = true;
            this.ItemComboBox.Location = new System.Drawing.Point(14, 56);
            this.ItemComboBox.Name = "ItemComboBox";
            this.ItemComboBox.Size = new System.Drawing.Size(230, 21);
            this.ItemComboBox.TabIndex = 4;
            this.ItemComboBox.SelectedValueChanged += new System.EventHandler(this.Item_SelectedValueChanged);
            // NaturalLangText
            this.NaturalLangText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NaturalLangText.Location = new System.Drawing.Point(18, 27);
            this.NaturalLangText.Multiline = true;
            this.NaturalLangText.Name = "NaturalLangText";
            this.NaturalLangText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.NaturalLangText.Size = new System.Drawing.Size(303, 100);
            this.NaturalLangText.TabIndex = 5;
            this.NaturalLangText.TextChanged += new System.EventHandler(this.OtherLangBox_TextChanged);
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(253, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(27, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Item";
            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Default Language";
            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 80);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(92, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Default Language";
            // ScreenComboBox
            this.ScreenComboBox.FormattingEnabled = true;
            this.ScreenComboBox.Location = new System.Drawing.Point(15, 24);
            this.ScreenComboBox.Name = "ScreenComboBox";
            this.ScreenComboBox.Size = new System.Drawing.Size(230, 21);
            this.ScreenComboBox.TabIndex = 10;
            this.ScreenComboBox.SelectedValueChanged += new System.EventHandler(this.Screen_SelectedValueChanged);
            // label5
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(253, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Screen";
            // groupBox2
            this.groupBox2.Controls.Add(this.DefaultLangText);
            this.groupBox2.Location = new System.Drawing.Point(15, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(336, 142);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Default Language";
            // groupBox1
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.LanguageComboBox);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(11, 410);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(340, 108);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Language Select";
            // groupBox3
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.ItemComboBox);
            this.groupBox3.Controls.Add(this.ScreenComboBox);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Location = new System.Drawing.Point(11, 312);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(340, 92);
            this.groupBox3.TabIndex = 16;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Object Select";
            // groupBox4
            this.groupBox4.Controls.Add(this.NaturalLangText);
            this.groupBox4.Location = new System.Drawing.Point(12, 160);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(340, 146);
            this.groupBox4.TabIndex = 17;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Natural Language";
            // statusStrip1
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 540);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(364, 22);
            this.statusStrip1.TabIndex = 18;
            this.statusStrip1.Text = "statusStrip1";
            // toolStripStatusLabel1
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(133, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // ScreenTranslate
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 562);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "ScreenTranslate";
            this.Text = "Screen Translation";
            this.Load += new System.EventHandler(this.LanguageTranslate_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Only Game is kept; event subscriptions are made in Load.
        /// </summary>
        public ScreenTranslate(OverviewAuthor Overview, Game1 Game)
        {
            InitializeComponent();
            this.Game = Game;
        }

        private void LanguageTranslate_Load(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "Initialising Tool";
            // Update repaints the status label straight away, since this handler runs on the UI
            // thread and normal painting waits until it returns.
            this.Update();

            CurrentNaturalScreenData = new CurrentScreenData();
            CurrentDefaultScreenData = new CurrentScreenData();

            Game.ScreenManager.ScreenChangedEvent += new ScreenManager.ScreenChangedEventHandler(ScreenManager_ScreenChangedEvent);
            Game.ScreenManager.ItemChangedEvent += new ScreenManager.ItemChangedEventHandler(ScreenManager_ItemChangedEvent);
            Game.ConvoManager.ConvoChangedEvent += new ConvoManager.ConvoChangedEventHandler(ConvoManager_ConvoChangedEvent);
            Game.ConvoManager.HubChangedEvent += new ConvoManager.HubChangedEventHandler(ConvoManager_HubChangedEvent);

            // This first call runs before ScenarioLanguage may be defaulted below, so
            // NaturalScreenData can stay null until PullInLanguages loads again.
            LoadScreenDatas();

            populateDefaults = true;
            // An empty or null scenario language falls back to the language in the saved settings.
            if (Game.ScenarioLanguage == null || Game.ScenarioLanguage == string.Empty) Game.ScenarioLanguage = Game.settings.Language;
            // Inside the populateDefaults block this selection does not run
            // Language_SelectedValueChanged, so no settings save or game reset happens on load.
            LanguageComboBox.SelectedItem = Game.ScenarioLanguage;
            PullInLanguages();
            populateDefaults = false;

            toolStripStatusLabel1.Text = "Initialisation Complete";
            this.Update();

            // Sleep blocks the UI thread for half a second, keeping the completion message on
            // screen before Ready.
            System.Threading.Thread.Sleep(500);
            toolStripStatusLabel1.Text = "Ready";
            this.Update();
        }

        private void ScreenManager_ScreenChangedEvent(DummyScreen screen)
        {
            try
            {
                // Keeps the screen combo in step with the game's current screen; a null
                // SelectedItem throws here and is only logged.
                if (ScreenComboBox.SelectedItem.ToString() != screen.Name) ScreenComboBox.SelectedItem = screen.Name;
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine("Screen Set Error");
                System.Diagnostics.Debug.WriteLine(e.Message.ToString());
            }
        }

        private void ScreenManager_ItemChangedEvent(ScreenItem item)
        {
            System.Diagnostics.Debug.WriteLine(item.name);
            // Only the stored item changes; neither text box is refreshed.
            NaturalItem = item;
        }

        private void ConvoManager_ConvoChangedEvent(Conversation convo)
        {
        }

        private void ConvoManager_HubChangedEvent(ConversationHub hub)
        {
        }

        private void LoadScreenDatas()
        {
            try
            {
                // A field whose key is not found keeps its earlier value.
                foreach (var screen in Game.ScreenManager.ScreenDataDictionary)
                {
                    if (screen.Key == "Default")
                    {
                        DefaultScreenData = screen.Value;
                    }
                    if (screen.Key == Game.ScenarioLanguage)
                    {
                        NaturalScreenData = screen.Value;
                    }
                }
                System.Diagnostics.Debug.WriteLine("Screen data[s] Loaded");
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine("Default Convo Load Error");
                System.Diagnostics.Debug.WriteLine(e.Message.ToString());
            }
        }

        private void PullInLanguages()
        {
            NaturalLanguage = Game.ScenarioLanguage;
            // The default path is fixed, while the natural path follows the language, e.g. Greek
            // gives Xml\Greek\<ScenarioLocation>\ScreenData.xml.
            DefaultScreenPath = "Xml\\Default\\" + Game.ScenarioLocation + "\\ScreenData.xml";
            NaturalScreenPath = "Xml\\" + NaturalLanguage + "\\" + Game.ScenarioLocation + "\\ScreenData.xml";
            System.Diagnostics.Debug.WriteLine("DefaultPath: " + DefaultScreenPath);
            System.Diagnostics.Debug.WriteLine("OtherPath: " + NaturalScreenPath);

            Game.ScreenDataLoc = NaturalScreenPath;
            
            label3.Text = "Xml\\Default\\" + Game.ScenarioLocation;
            label4.Text = "Xml\\" + NaturalLanguage + "\\" + Game.ScenarioLocation;
            // Order matters: the screen list must be filled and a screen selected before the
            // current screen data and items are read, since both use that selection. The first
            // failure skips the rest and is only logged.
            try
            {
                LoadScreenDatas();
                PopulateScreenData();
                UpdateCurrentScreenData();
                LoadCurrentScreenItemData();
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine("Error Initialising Data");
                System.Diagnostics.Debug.WriteLine(e.Message.ToString());
            }
            // Removing then adding keeps the handler subscribed once across the call from Load and
            // each later language change.
            Game.ScreenManager.ScreenChangedEvent -= new ScreenManager.ScreenChangedEventHandler(ScreenManager_ScreenChangedEvent);
            Game.ScreenManager.ScreenChangedEvent += new ScreenManager.ScreenChangedEventHandler(ScreenManager_ScreenChangedEvent);
        }

        private void PopulateScreenData()
        {
            // The names come from the natural language data, while the selection is the game's
            // current screen.
            ScreenComboBox.Items.Clear();
            foreach (DummyScreen screen in NaturalScreenData.ScreenList)
            {
                ScreenComboBox.Items.Add(screen.Name);
            }
            ScreenComboBox.SelectedItem = Game.ScreenManager.CurrentScreen.Name;
        }

        private void UpdateCurrentScreenData()
        {
            if (CurrentNaturalScreenData == null) CurrentNaturalScreenData = new CurrentScreenData();
            if (CurrentDefaultScreenData == null) CurrentDefaultScreenData = new CurrentScreenData();

            // The last screen whose name matches the selection wins; with no match, Screen keeps
            // its previous value.
            foreach (DummyScreen screen in NaturalScreenData.ScreenList)
            {
                if (screen.Name == ScreenComboBox.SelectedItem.ToString())
                {
                    CurrentNaturalScreenData.Screen = screen;
                }
            }
            foreach (DummyScreen screen in DefaultScreenData.ScreenList)
            {
                if (screen.Name == ScreenComboBox.SelectedItem.ToString())
                {
                    CurrentDefaultScreenData.Screen = screen;
                }
            }
            System.Diagnostics.Debug.WriteLine("Updated Current Screen Data[s]");
        }

        private void LoadCurrentScreenItemData()
        {
            ItemComboBox.Items.Clear();
            // Item names come from the game's current screen, not from NaturalScreenData.
            foreach (var screenItem in Game.ScreenManager.CurrentScreen.ItemData)
            {
                ItemComboBox.Items.Add(screenItem.name);
            }
            // Items[0] throws when the current screen has no items; each caller catches and logs
            // it.
            ItemComboBox.SelectedItem = ItemComboBox.Items[0];

            NaturalItem = GetScreenItemFromName(ItemComboBox.SelectedItem.ToString(), Game.ScreenManager.CurrentScreen);
            // The default item is looked up by screen and item name in the Default data; when it
            // is absent the lookup gives null and the next line throws.
            DefaultItem = GetItemFromName(ItemComboBox.SelectedItem.ToString(), Game.ScreenManager.CurrentScreen.Name, DefaultScreenData);
            DefaultLangText.Text = DefaultItem.text;
            NaturalLangText.Text = NaturalItem.text;
            System.Diagnostics.Debug.WriteLine("Loaded Current Item Data");
        }

        /// <summary>
        /// Returns the first item named itemName on a screen named screenName, or null; screens
        /// with other names are still walked item by item before being skipped.
        /// </summary>
        private ScreenItem GetItemFromName(string itemName, string screenName, ScreenData data)
        {
            foreach (DummyScreen scr in data.ScreenList)
            {
                foreach (ScreenItem item in scr.ItemData)
                {
                    if (scr.Name == screenName)
                    {
                        if (item.name == itemName)
                        {
                            return item;
                        }
                    }
                }
            }
            return null;
        }

        private ScreenItem GetScreenItemFromName(string name, DummyScreen screen)
        {
            foreach (ScreenItem data in screen.ItemData)
            {
                if (data.name == name)
                {
                    return data;
                }
            }
            return null;
        }

        private void Language_SelectedValueChanged(object sender, EventArgs e)
        {
            if (populateDefaults) return;
            toolStripStatusLabel1.Text = "Loading Language Data";
            this.Update();
            ComboBox cb = (ComboBox)sender;
            NaturalLanguage = cb.SelectedItem.ToString();
            // One chained assignment sets both Game.ScreenDataLoc and NaturalScreenPath for the
            // chosen language.
            Game.ScreenDataLoc = NaturalScreenPath = "Xml\\" + NaturalLanguage + "\\" + Game.ScenarioLocation + "\\ScreenData.xml";
            // The choice is saved to the app settings and copied into ScenarioLanguage, so the
            // PullInLanguages call below loads that language.
            Game.settings.Language = NaturalLanguage;
            ShellTools.SaveAppSettings(Game);
            Game.ScenarioLanguage = Game.settings.Language;
            try
            {
                // Errors from the reset are only logged, and the rebuild below still runs.
                Game.ResetTheSystem();
            }
            catch (Exception ee)
            {
                System.Diagnostics.Debug.WriteLine("Screen Manager Reset Error");
                System.Diagnostics.Debug.WriteLine(ee.Message.ToString());
            }

            // The flag stops the language combo, screen combo and text box handlers from running
            // while PullInLanguages resets the controls.
            populateDefaults = true;
            PullInLanguages();
            populateDefaults = false;

            toolStripStatusLabel1.Text = "Loading Language Data Complete";
            this.Update();

            System.Threading.Thread.Sleep(500);
            toolStripStatusLabel1.Text = "Ready";
            this.Update();

        }

        private void Screen_SelectedValueChanged(object sender, EventArgs e)
        {
            if (populateDefaults) return;
            toolStripStatusLabel1.Text = "Loading Screen Data";
            this.Update();

            try
            {
                // An unknown screen name throws KeyNotFoundException, which is logged; items are
                // then loaded from whatever CurrentScreen already was.
                Game.ScreenManager.CurrentScreen = Game.ScreenManager.ScreenNameDictionary[ScreenComboBox.SelectedItem.ToString()];
            }
            catch (Exception ee)
            {
                System.Diagnostics.Debug.WriteLine("Error: " + ee.Message.ToString());
            }
            try
            {
                // With populateDefaults false here, setting NaturalLangText inside
                // LoadCurrentScreenItemData runs OtherLangBox_TextChanged, which writes that text
                // back and saves the file.
                LoadCurrentScreenItemData();
            }
            catch (Exception ee)
            {
                System.Diagnostics.Debug.WriteLine("Error: " + ee.Message.ToString());
            }

            toolStripStatusLabel1.Text = "Loading Screen Data Complete";
            this.Update();

            System.Threading.Thread.Sleep(500);
            toolStripStatusLabel1.Text = "Ready";
            this.Update();
        }

        private void Item_SelectedValueChanged(object sender, EventArgs e)
        {
            if (populateDefaults) return;
            string item = ItemComboBox.SelectedItem.ToString();
            try
            {
                // The two lookups sit in separate try blocks, so a missing natural item does not
                // stop the default text from updating, and the reverse.
                NaturalItem = GetScreenItemFromName(ItemComboBox.SelectedItem.ToString(), Game.ScreenManager.CurrentScreen);
                NaturalLangText.Text = NaturalItem.text;
            }
            catch (Exception ee)
            {
                System.Diagnostics.Debug.WriteLine("Get Default Item Error");
                System.Diagnostics.Debug.WriteLine(ee.Message.ToString());
            }
            try
            {
                DefaultItem = GetItemFromName(ItemComboBox.SelectedItem.ToString(), Game.ScreenManager.CurrentScreen.Name, DefaultScreenData);
                DefaultLangText.Text = DefaultItem.text;
            }
            catch (Exception ee)
            {
                System.Diagnostics.Debug.WriteLine("Get Current Item Error");
                System.Diagnostics.Debug.WriteLine(ee.Message.ToString());
            }
        }

        private void OtherLangBox_TextChanged(object sender, EventArgs e)
        {
            if (populateDefaults) return;
            // Walks the ScenarioLanguage data to the current screen and the selected item, writes
            // the box text into it and saves the whole ScreenData to NaturalScreenPath, stopping
            // at the first match; this runs on every text change.
            foreach(KeyValuePair<string, ScreenData> data in Game.ScreenManager.ScreenDataDictionary)
            {
                if (data.Key == Game.ScenarioLanguage)
                {
                    foreach(DummyScreen screen in data.Value.ScreenList)
                    {
                        if (screen.Name == Game.ScreenManager.CurrentScreen.Name)
                        {
                            foreach(ScreenItem item in screen.ItemData)
                            {
                                if (item.name == ItemComboBox.SelectedItem.ToString())
                                {
                                    item.text = NaturalLangText.Text;
                                    DataManager.SavePathStorage(data.Value, NaturalScreenPath);
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
