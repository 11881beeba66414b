/*
 * Lets an author edit the descriptive properties of the model selected for authoring, writing each
 * change straight back to the environment data. On load the form subscribes its save event to the
 * game's authoring events and fills every control from the model through PopulatePropertyFields.
 * Each change handler copies the control's value onto the model, calls SaveEnvironmentData, then
 * repopulates all controls from the model. The PopulatingFields flag is shared by every handler:
 * while it is set they return at once, so the programmatic writes made during repopulation do not
 * start another save-and-refresh cycle. Closing the form clears the owning EnvironmentAuthor's
 * reference to it.
 */
using System;
using System.Windows.Forms;

namespace XNA_Engine_5_0_0
{
    public partial class ModelDetailsAuthor : Form
    {
        // Delegates
        public delegate void EnviroSaveEventHandler(DummyEnvironment enviro);
        // Events
        public event EnviroSaveEventHandler EnviroSaveEvent;

        // Declarations
        private DummyEnvironment _CurrentScene;
        public EnvironmentAuthor EnviroAuthor;
        public OverviewAuthor Overview { get; set; }
        public Game1 Game { get; set; }
        public ScreenManager ScreenManager { get; set; }
        /// <summary>
        /// Assigned from Game.EnviroManager inside PopulatePropertyFields, so it stays null until
        /// the first population; every handler saves through it.
        /// </summary>
        public EnviroManager EnviroManager { get; set; }
        public CameraManager CameraManager { get; set; }
        /// <summary>
        /// The model all handlers write to. It is reloaded from
        /// Game.AuthoringTools.EnviroAuthor.CurrentModel on every population, while the Colour,
        /// HotLink and Useable handlers replace it with Game.EnviroManager.CurrentModel before
        /// writing.
        /// </summary>
        private DefaultModel _CurrentModel { get; set; }
        /// <summary>
        /// True only while PopulatePropertyFields is assigning control values.
        /// </summary>
        public Boolean PopulatingFields { get; set; }

        // Constructor
        public ModelDetailsAuthor(Game1 Game, OverviewAuthor Overview,
            EnvironmentAuthor EnviroAuthor)
        {
            PopulatingFields = false;
            // Game must be set before the form loads, because Load subscribes to
            // Game.AuthoringEvents and population reads Game.EnviroManager and
            // Game.AuthoringTools.
            this.Game                   = Game;                     // Game
            this.Overview               = Overview;                 // Overview
            this.EnviroAuthor           = EnviroAuthor;             // Environment
            InitializeComponent();
        }

        // ****************** Main methods ****************** //
        private void ModelDetailsAuthor_Load(object sender, EventArgs e)
        {
            // Register event with AuthoringEvents
            EnviroSaveEvent += new EnviroSaveEventHandler(Game.AuthoringEvents.AE_EnviroSaveEvent);
            // Populate the textboxes
            PopulatePropertyFields();
        }
        // ****************** Auxiliary methods ****************** //
        public void PopulatePropertyFields()
        {
            // Prevent circular triggering
            PopulatingFields = true;             
            // Any exception while reading the scene or model, such as a NullReferenceException
            // when no model is current, is logged and swallowed. Controls assigned before the
            // failure keep their new values and the rest keep their old ones.
            try
            {
                EnviroManager = Game.EnviroManager;
                _CurrentScene = EnviroManager.CurrentEnvironment;
                // The model is taken from the environment author here, not from
                // EnviroManager.CurrentModel.
                _CurrentModel = Game.AuthoringTools.EnviroAuthor.CurrentModel; 

                CurrentSceneLabel.Text      = "Current Scene: " 
                                                + _CurrentScene.Name;
                CurrentModelLabel.Text      = "Current Model: " 
                                                + _CurrentModel.Name;

                // Set details appropriately
                ColourBox.Text              = _CurrentModel.ColourDescription;
                MaterialBox.Text            = _CurrentModel.MaterialDescription;
                SpokenDescriptionBox.Text   = _CurrentModel.SpokenDescription;
                HeightBox.Text              = _CurrentModel.HeightDescription;
                WidthBox.Text               = _CurrentModel.WidthDescription;
                DepthBox.Text               = _CurrentModel.DepthDescription;
                // Sets the selection by matching the stored string against the combo box's Items.
                GroupingBox.SelectedItem    = _CurrentModel.GroupingDescription;
                MovableCheck.Checked        = _CurrentModel.MovableModel;
                InventoryCheck.Checked      = _CurrentModel.InventoryModel;
                ColourBox.Text              = _CurrentModel.ColourDescription;
                // RoleBox's Items are Player, NPC, Item and Scenery, so the stored role is matched
                // against those four strings.
                RoleBox.SelectedItem        = _CurrentModel.RoleDescription;
                HotLinkBox.Text             = _CurrentModel.HotLink;
                UseableCheck.Checked        = _CurrentModel.Useable;
            }
            catch (Exception err)
            {
                System.Diagnostics.Debug.WriteLine("Model description error: " + err.Message.ToString());
            }
            // Reset after the catch, so a failed population does not leave every handler
            // permanently disabled.
            PopulatingFields = false;
        }
        // --------------------- Form Events ----------------
        private void ModelDetailsAuthor_FormClosed(object sender, 
            FormClosedEventArgs e)
        {
            // Drops the owner's reference so it no longer points at this closed form.
            EnviroAuthor.ModelDetailsAuthor = null;
        }
        /*************************************************
         *************** Event Procedures ****************
         *************************************************/
        #region
        // --------------------- Checkboxes ------------------
        private void MovableCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Returns for changes made by PopulatePropertyFields itself; without this, each
            // programmatic assignment there would save and repopulate again, recursing through
            // every control.
            if(PopulatingFields)
            {
                return;
            }
            // Update
            _CurrentModel.MovableModel           = MovableCheck.Checked;
            // Save
            EnviroManager.SaveEnvironmentData();
            // Refresh Databoxes
            PopulatePropertyFields();
        }
        // --------------------- Textboxes -------------------
        private void ColourBox_TextChanged(object sender, EventArgs e)
        {
            if(PopulatingFields)
            {
                return;
            }
            // Update
            _CurrentModel = Game.EnviroManager.CurrentModel;
            // TextChanged fires on every keystroke, so typing a five-letter colour causes five
            // saves and five full repopulations.
            _CurrentModel.ColourDescription = ColourBox.Text;
            // Save
            EnviroManager.SaveEnvironmentData();
            // Refresh Databoxes
            PopulatePropertyFields();
        }
        /// <summary>
        /// Writes to the _CurrentModel cached by the last population rather than re-reading
        /// EnviroManager.CurrentModel first.
        /// </summary>
        private void MaterialBox_TextChanged(object sender, EventArgs e)
        {
            if(PopulatingFields)
            {
                return;
            }
            // Update
            _CurrentModel.MaterialDescription = MaterialBox.Text;
            // Save
            EnviroManager.SaveEnvironmentData();
            // Refresh Databoxes
            PopulatePropertyFields();
        }
        /// <summary>
        /// Same guard, write, save and refresh sequence as the other text boxes; the multiline text
        /// is stored as typed, line breaks included.
        /// </summary>
        private void SpokenDescriptionBox_TextChanged(object sender, EventArgs e)
        {
            if(PopulatingFields)
            {
                return;
            }
            // Update
            _CurrentModel.SpokenDescription = SpokenDescriptionBox.Text;
            // Save
            EnviroManager.SaveEnvironmentData();
            // Refresh Databoxes
            PopulatePropertyFields();
        }
        private void InventoryCheck_CheckedChanged(object sender, EventArgs e)
        {
            if(PopulatingFields)
            {
                return;
            }
            // Update
            _CurrentModel.InventoryModel     = InventoryCheck.Checked;
            // Save
            EnviroManager.SaveEnvironmentData();
            // Refresh Databoxes
            PopulatePropertyFields();
        }
        /// <summary>
        /// Height, width and depth are stored as free text; nothing here parses or checks them as
        /// numbers.
        /// </summary>
        private void HeightBox_TextChanged(object sender, EventArgs e)
        {
            if(PopulatingFields)
            {
                return;
            }
            // Update
            _CurrentModel.HeightDescription = HeightBox.Text;
            // Save
            EnviroManager.SaveEnvironmentData();
            // Refresh Databoxes
            PopulatePropertyFields();
        }
        private void WidthBox_TextChanged(object sender, EventArgs e)
        {
            if(PopulatingFields)
            {
                return;
            }
            // Update
            _CurrentModel.WidthDescription = WidthBox.Text;
            // Save
            EnviroManager.SaveEnvironmentData();
            // Refresh Databoxes
            PopulatePropertyFields();
        }
        private void DepthBox_TextChanged(object sender, EventArgs e)
        {
            if(PopulatingFields)
            {
                return;
            }
            // Update
            _CurrentModel.DepthDescription  = DepthBox.Text;
            // Save
            EnviroManager.SaveEnvironmentData();
            // Refresh Databoxes
            PopulatePropertyFields();
        }        
        /// <summary>
        /// ToString is called on SelectedItem directly, so this path expects an item to be selected
        /// when the value changes.
        /// </summary>
        private void GroupingBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if(PopulatingFields)
            {
                return;
            }
            // Update
            _CurrentModel.GroupingDescription = GroupingBox.SelectedItem.ToString();
            // Save
            EnviroManager.SaveEnvironmentData();
            // Refresh Databoxes
            PopulatePropertyFields();
        }
        /// <summary>
        /// Stores the selected item's text as RoleDescription; like the grouping handler, it
        /// expects a non-null selection.
        /// </summary>
        private void RoleBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if(PopulatingFields)
            {
                return;
            }
            // Update
            _CurrentModel.RoleDescription = RoleBox.SelectedItem.ToString();
            // Save
            EnviroManager.SaveEnvironmentData();
            // Refresh Databoxes
            PopulatePropertyFields();
        }
        /// <summary>
        /// Re-reads the model from Game.EnviroManager before writing the hyperlink, then saves and
        /// repopulates, which reloads _CurrentModel from the environment author again.
        /// </summary>
        private void HotLinkBox_TextChanged(object sender, EventArgs e)
        {
            if(PopulatingFields)
            {
                return;
            }
            // Update
            _CurrentModel = Game.EnviroManager.CurrentModel;
            _CurrentModel.HotLink = HotLinkBox.Text;
            // Save
            EnviroManager.SaveEnvironmentData();
            // Refresh Databoxes
            PopulatePropertyFields();
        }
        /// <summary>
        /// Re-reads the model from Game.EnviroManager before writing, as the Colour and HotLink
        /// handlers do.
        /// </summary>
        private void UseableCheck_CheckedChanged(object sender, EventArgs e)
        {
            if(PopulatingFields)
            {
                return;
            }
            // Update
            _CurrentModel = Game.EnviroManager.CurrentModel;
            // The refresh that follows re-reads every field, so the checkbox ends up showing the
            // value read back from the model.
            _CurrentModel.Useable = UseableCheck.Checked;
            // Save
            EnviroManager.SaveEnvironmentData();
            // Refresh Databoxes
            PopulatePropertyFields();
        }
        #endregion> Event procedures
    }
}
