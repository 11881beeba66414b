/*
 * Dialog that adds a copy of a library model to the current environment. The constructor captures
 * the environment manager, its current model and its model library from the game. Loading the form
 * fills the id box and the drop-down, and choosing an item or typing a name stores the source
 * model and the new name. Ok builds a new model from them, saves and reloads the environment data,
 * refreshes both authoring forms, then closes. PopulatingFields is raised while controls are
 * filled, so the change handlers ignore those edits.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XNA_Engine_5_0_0
{
    public partial class AddModelAuthor : Form
    {
        private DummyEnvironment CurrentEnvironment;
        public OverviewAuthor Overview { get; set; }
        public EnvironmentAuthor EnviroAuthor;
        public Game1 Game { get; set; }
        public ScreenManager ScreenManager { get; set; }
        public EnviroManager EnviroManager { get; set; }
        public CameraManager CameraManager { get; set; }

        private DefaultModel CurrentModel { get; set; }
        public int ModelIdNumber { get; set; }
        public string NewModelName { get; set; }
        private ModelLibEnvironment ModelLibEnvironment;

        public bool PopulatingFields { get; set; }

        /// <summary>
        /// The manager's current model is the default source, so pressing Ok without picking from
        /// the drop-down copies that model's path.
        /// </summary>
        public AddModelAuthor(Game1 Game, OverviewAuthor Overview, EnvironmentAuthor EnviroAuthor)
        {
            this.Game = Game;
            this.Overview = Overview;
            this.EnviroAuthor = EnviroAuthor;
            EnviroManager = Game.EnviroManager;
            CurrentEnvironment = EnviroManager.CurrentEnvironment;
            CurrentModel = EnviroManager.CurrentModel;
            ModelLibEnvironment = EnviroManager.ModelLibEnvironment;

            InitializeComponent();
        }

        public void PopulatePropertyFields()
        {
            // Both change handlers return while this is true, so filling the controls cannot
            // overwrite CurrentModel or NewModelName.
            PopulatingFields = true;

            ModelId.Text = GetModelIdNumber().ToString();
            // The drop-down shows each library model's Name, and comboBox1_SelectedValueChanged
            // uses that text as the ModelNameLib key.
            foreach (var m in ModelLibEnvironment.ModelNameLib.Values)
            {
                comboBox1.Items.Add(m.Name);
            }

            PopulatingFields = false;
        }

        /// <summary>
        /// Returns the lowest id missing from ModelIdDictionary and also stores it in
        /// ModelIdNumber. Keys {0,1,3} give 2. Keys {0,1,2} have no gap, so the fallback returns
        /// Count, 3. An empty dictionary skips the loop and gives 0.
        /// </summary>
        private int GetModelIdNumber()
        {
            var id = -1;

            for (int i = 0; i < EnviroManager.ModelIdDictionary.Keys.Count(); i++)
            {
                if (!EnviroManager.ModelIdDictionary.Keys.Contains(i))
                {
                    id = i;
                    System.Diagnostics.Debug.WriteLine("setting id to: " + id);
                    break;
                }
            }

            if (id == -1)
            {
                id = EnviroManager.ModelIdDictionary.Keys.Count();
            }

            ModelIdNumber = id;
            return ModelIdNumber;
        }

        private void AddModelAuthor_Load(object sender, EventArgs e)
        {
            PopulatePropertyFields();
            System.Diagnostics.Debug.WriteLine(ModelIdNumber.ToString());
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // With no name typed, Ok does nothing and the form stays open.
            if (string.IsNullOrEmpty(NewModelName))
            {
                
            }
            else
            {
                if (CurrentModel == null) return;
                // The new model takes only Path from the source. Position, rotation, scale, fog,
                // colour, visibility and alpha are set to fixed defaults.
                DefaultModel newModel = new DefaultModel();
                newModel.Path = CurrentModel.Path;
                newModel.Name = NewModelName;
                newModel.SetGameRef(Game);
                newModel.Load3dModel();
                newModel.Position = new Vector3(0, 0, 0);
                newModel.Rotation = new Vector3(0, 0, 0);
                newModel.Scale = new Vector3(1, 1, 1);
                newModel.FogEnabled = false;
                newModel.DiffuseColor = Microsoft.Xna.Framework.Color.Gainsboro;
                newModel.Visible = true;
                newModel.Alpha = 1;
                EnviroManager.CurrentEnvironment.EnviroModels.Add(newModel);

                // The data is saved while EnviroModels holds the new model and then reloaded; the
                // two authoring forms are refreshed afterwards so they list it.
                EnviroManager.SaveEnvironmentData();
                EnviroManager.LoadEnvironmentData();

                Overview.PopulatePropertyFields();
                EnviroAuthor.PopulatePropertyFields();

                this.Close();

            }
        }

        private void ModelName_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields) return;
            NewModelName = ModelName.Text;
        }

        private void comboBox1_SelectedValueChanged(object sender, EventArgs e)
        {
            if (PopulatingFields) return;
            // The selected text is looked up in the library to choose the source model for Ok.
            CurrentModel = ModelLibEnvironment.ModelNameLib[comboBox1.SelectedItem.ToString()];
        }
    }
}
