/*
 * Edits the game's screens live: it lists every screen name and image key, shows the screen the
 * ScreenManager holds as current and that screen's items, and puts the picked item in one property
 * grid through ItemProperties and the scene settings in another through SceneProperties.
 * PopulatingFields is set while the form fills or selects its own lists, and the selection
 * handlers do nothing while it is set, so filling a list never sends a change back to the game.
 * Every edit raises the screen-save authoring event. Construction registers the form as
 * Game.builder, and closing unhooks the screen event and clears both that and
 * Overview.ScreenAuthor.
 */
using System;
using System.Windows.Forms;

namespace XNA_Engine_5_0_0
{
    // Display Builder: picks a screen and one of its items and edits them live through ItemProperties/SceneProperties.
    public partial class Main : Form
    {
        public Game1 Game { get; set; }
        public OverviewAuthor Overview { get; set; }
        public DummyScreen CurrentScreen { get; set; }
        public ScreenItem CurrentItem { get; private set; }
        public bool PopulatingFields = false;

        public Main(Game1 Game, OverviewAuthor Overview)
        {
            this.Game = Game;
            this.Overview = Overview;
            Game.builder = this;
            InitializeComponent();
        }

        private void Main_Load(object sender, EventArgs e)
        {
            Game.ScreenManager.ScreenChangedEvent += new ScreenManager.ScreenChangedEventHandler(ScreenManager_ScreenChangedEvent);
            PopulatePropertyFields();
        }

        public void PopulatePropertyFields()
        {
            PopulatingFields = true;
            ScreenSelectionBox.Items.Clear();
            foreach (string name in Game.ScreenManager.ScreenNameDictionary.Keys)
            {
                ScreenSelectionBox.Items.Add(name);
            }
            TextureA.Items.Clear();
            TextureC.Items.Clear();
            foreach (string name in Game.ScreenManager.imageDictionary.Keys)
            {
                TextureA.Items.Add(name);
                TextureC.Items.Add(name);
            }
            CurrentScreen = Game.ScreenManager.CurrentScreen;
            // Setting the selection raises SelectedValueChanged, which the flag turns away, so
            // filling the box does not ask the game to switch screens.
            ScreenSelectionBox.SelectedItem = CurrentScreen.Name;
            PopulatingFields = false;
            PopulateScreenFields();
        }

        private void PopulateScreenFields()
        {
            PopulatingFields = true;
            ItemSelectionBox.Items.Clear();
            foreach (ScreenItem item in CurrentScreen.ItemData)
            {
                ItemSelectionBox.Items.Add(item.name);
            }
            // A screen change drops any item selection: the item grid empties and both texture
            // boxes stay disabled until an item is picked.
            CurrentItem = null;
            ItemPropertyGrid.SelectedObject = null;
            TextureA.Enabled = false;
            TextureC.Enabled = false;
            ScenePropertyGrid.SelectedObject = new SceneProperties(Game, this);
            PopulatingFields = false;
        }

        private void ScreenManager_ScreenChangedEvent(DummyScreen screen)
        {
            CurrentScreen = screen;
            // The flag is raised only around the selection, so matching the box to the game's
            // screen is not sent back as a new screen choice.
            PopulatingFields = true;
            ScreenSelectionBox.SelectedItem = screen.Name;
            PopulatingFields = false;
            PopulateScreenFields();
        }

        // the game's screen change comes back through ScreenManager_ScreenChangedEvent
        private void ScreenSelectionBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (PopulatingFields) return;
            Game.ScreenManager.CurrentScreen = Game.ScreenManager.ScreenNameDictionary[ScreenSelectionBox.SelectedItem.ToString()];
        }

        private void ItemSelectionBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (PopulatingFields) return;
            // The box was filled in ItemData order, so its selected index is the item's index in
            // that list.
            CurrentItem = CurrentScreen.ItemData[ItemSelectionBox.SelectedIndex];
            TextureA.SelectedItem = CurrentItem.textureA;
            TextureC.SelectedItem = CurrentItem.textureC;
            TextureA.Enabled = true;
            TextureC.Enabled = true;
            ItemPropertyGrid.SelectedObject = new ItemProperties(Game, this);
        }

        // SelectionChangeCommitted fires only on the user's choice, not when ItemProperties sets SelectedItem
        private void TextureA_SelectionChangeCommitted(object sender, EventArgs e)
        {
            CurrentItem.textureA = TextureA.SelectedItem.ToString();
            ItemPropertyGrid.Refresh();
            Game.AuthoringEvents.throwScreenSave();
        }

        private void TextureC_SelectionChangeCommitted(object sender, EventArgs e)
        {
            CurrentItem.textureC = TextureC.SelectedItem.ToString();
            ItemPropertyGrid.Refresh();
            Game.AuthoringEvents.throwScreenSave();
        }

        private void PropertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            Game.AuthoringEvents.throwScreenSave();
        }

        private void Main_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A new delegate for the same method and instance is equal to the one added in
            // Main_Load, so this removes it.
            Game.ScreenManager.ScreenChangedEvent -= new ScreenManager.ScreenChangedEventHandler(ScreenManager_ScreenChangedEvent);
            Game.builder = null;
            Overview.ScreenAuthor = null;
        }
    }
}
