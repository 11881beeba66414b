using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace XNA_Engine_5_0_0
{
    // "Model Events": the current model's EventLogicList rules (read by InputManager.ActionLogicPollCheck) and its ModelProperties.
    public partial class ModelEventsAuthor : Form
    {
        public OverviewAuthor Overview { get; set; }
        public Game1 Game { get; set; }
        public AddModelProperty AddModelProperty;

        public ModelEventsAuthor(Game1 Game, OverviewAuthor Overview)
        {
            this.Game = Game;
            this.Overview = Overview;
            InitializeComponent();
        }

        private void ModelEventsAuthor_Load(object sender, EventArgs e)
        {
            PopulatePropertyFields();
        }

        /// <summary>
        /// Rebuilds both list boxes from the current model. A null EventLogicList or
        /// ModelProperties leaves its box empty. Called after every edit, so the rule box always
        /// matches EventLogicList index for index.
        /// </summary>
        public void PopulatePropertyFields()
        {
            DefaultModel model = Game.EnviroManager.CurrentModel;
            CurrentModelLabel.Text = "Current Model: " + model.Name;

            EventLogicBox.Items.Clear();
            if (model.EventLogicList != null)
            {
                foreach (string rule in model.EventLogicList)
                {
                    EventLogicBox.Items.Add(rule);
                }
            }

            PropertyBox.Items.Clear();
            if (model.ModelProperties != null)
            {
                foreach (ModelProperty prop in model.ModelProperties)
                {
                    PropertyBox.Items.Add(prop.Name + " = " + prop.Value);
                }
            }
        }

        /// <summary>
        /// Empty text adds nothing. The rule list is created on first use, and the environment data
        /// is saved right after each add.
        /// </summary>
        private void AddLogic_Click(object sender, EventArgs e)
        {
            if (LogicText.Text == "") return;
            DefaultModel model = Game.EnviroManager.CurrentModel;
            if (model.EventLogicList == null)
            {
                model.EventLogicList = new List<string>();
            }
            model.EventLogicList.Add(LogicText.Text);
            Game.EnviroManager.SaveEnvironmentData();
            LogicText.Text = "";
            PopulatePropertyFields();
        }

        private void RemoveLogic_Click(object sender, EventArgs e)
        {
            if (EventLogicBox.SelectedIndex < 0) return;
            // The box lists the rules in list order, so the selected index is also the list index.
            Game.EnviroManager.CurrentModel.EventLogicList.RemoveAt(EventLogicBox.SelectedIndex);
            Game.EnviroManager.SaveEnvironmentData();
            PopulatePropertyFields();
        }

        /// <summary>
        /// Keeps one AddModelProperty window. A later click restores, shows and activates the
        /// existing window instead of opening another.
        /// </summary>
        private void AddProperty_Click(object sender, EventArgs e)
        {
            if (AddModelProperty == null)
            {
                AddModelProperty = new AddModelProperty(Game, Overview);
                AddModelProperty.FormClosed += new FormClosedEventHandler(AddModelProperty_FormClosed);
                AddModelProperty.Show();
            }
            try
            {
                AddModelProperty.WindowState = FormWindowState.Normal;
                AddModelProperty.Show();
                AddModelProperty.Activate();
            }
            catch
            {
                AddModelProperty.Close();
                AddModelProperty = null;
            }
        }

        /// <summary>
        /// Refills the property box once the add window closes, so a newly added property shows.
        /// </summary>
        private void AddModelProperty_FormClosed(object sender, FormClosedEventArgs e)
        {
            PopulatePropertyFields();
        }

        private void ModelEventsAuthor_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (AddModelProperty != null) AddModelProperty.Close();
            // Clears EnviroAuthor's reference to this form, so the next open there creates a new
            // window.
            if (Overview.EnviroAuthor != null) Overview.EnviroAuthor.ModelEventsAuthor = null;
        }
    }
}
