/*
 * Edits the environment manager's current model and scenes. A refresh fills the combos and text
 * boxes from the manager while PopulatingFields is true, so the change handlers those writes
 * trigger do nothing. After that, most edit handlers parse their boxes, write the value onto
 * CurrentModel, store the current environment back into the id dictionary through
 * UpdateModelRefAndData, and save environment data on every keystroke. Choosing a model or scene
 * changes the manager's current model or environment and then refreshes. Child windows are created
 * once, kept in fields and brought forward on later clicks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace XNA_Engine_5_0_0
{
    public partial class EnvironmentAuthor : Form
    {
        //Delegates
        public delegate void CameraSaveEventHandler(DefaultCamera camera);
        public delegate void ScreenSaveEventHandler(DummyScreen screen);
        public delegate void EnviroSaveEventHandler(DummyEnvironment enviro);
        public delegate void ModelChangedEventHandler(DefaultModel model);

        //Events
        public event CameraSaveEventHandler CameraSaveEvent;
        public event ScreenSaveEventHandler ScreenSaveEvent;
        public event EnviroSaveEventHandler EnviroSaveEvent;
        public event ModelChangedEventHandler ModelChangedEvent;
        
        //Objects
        public Main AuthorMain { get; set; }
        public OverviewAuthor Overview { get; set; }
        public Game1 Game { get; set; }
        public ScreenManager ScreenManager { get; set; }
        public EnviroManager EnviroManager { get; set; }
        public CameraManager CameraManager { get; set; }

        /// <summary>
        /// Plain wrapper over _CurrentModel. PopulateDictionaries overwrites it from
        /// EnviroManager.CurrentModel on every refresh, so a change made only here is lost at the
        /// next refresh unless the manager's value is set as well.
        /// </summary>
        public DefaultModel CurrentModel
        {
            get { return _CurrentModel; }
            set { _CurrentModel = value; }
        }
        private DefaultModel _CurrentModel;
        /// <summary>
        /// Each child window field is null until its first open. The open handlers reuse the kept
        /// instance and replace it only when using it throws.
        /// </summary>
        public ModelDetailsAuthor ModelDetailsAuthor;
        public AddModelAuthor ModelLibrary;
        public ModelEventsAuthor ModelEventsAuthor;
        public AddEnvironment AddEnvironment;

        //Vars
        public bool PopulatingFields = false;
        /// <summary>
        /// Both are assigned the manager's own dictionary objects in PopulateDictionaries, so they
        /// see any later change the manager makes to them.
        /// </summary>
        public Dictionary<int, DefaultModel> SceneModelIdDictionary;
        public Dictionary<string, DefaultModel> SceneModelNameDictionary;

        /// <summary>
        /// Reads the three managers from Game before InitializeComponent. Controls are filled later
        /// by the Load handler, not here.
        /// </summary>
        public EnvironmentAuthor(Game1 Game, OverviewAuthor Overview)
        {
            this.Game = Game;
            this.Overview = Overview;
            ScreenManager = Game.ScreenManager;
            EnviroManager = Game.EnviroManager;
            CameraManager = Game.CameraManager;
            EnviroSaveEvent += Game.AuthoringEvents.AE_EnviroSaveEvent;
            ModelChangedEvent += _ModelChangedEvent;
            PopulatingFields = false;
            InitializeComponent();
        }

        /// <summary>
        /// Keeps an open details window in step by having it re-read its fields. Nothing happens
        /// when that window has not been opened.
        /// </summary>
        private void _ModelChangedEvent(DefaultModel model)
        {
            if (ModelDetailsAuthor != null)
            {
                ModelDetailsAuthor.PopulatePropertyFields();
            }
        }

        private void EnvironmentAuthor_Load(object sender, EventArgs e)
        {
            PopulatePropertyFields();
        }

        /// <summary>
        /// Needs a non-null CurrentModel. Each Text or Checked assignment raises that control's
        /// change handler, so callers must set PopulatingFields first. Otherwise every assignment
        /// would write a half-updated model back and save it. Colour parts are written as their R,
        /// G, B and A component values.
        /// </summary>
        private void UpdatePropertyFields()
        {
            PosX.Text = CurrentModel.Position.X.ToString();
            PosY.Text = CurrentModel.Position.Y.ToString();
            PosZ.Text = CurrentModel.Position.Z.ToString();
            //
            RotX.Text = CurrentModel.Rotation.X.ToString();
            RotY.Text = CurrentModel.Rotation.Y.ToString();
            RotZ.Text = CurrentModel.Rotation.Z.ToString();
            //
            ScaleX.Text = CurrentModel.Scale.X.ToString();
            ScaleY.Text = CurrentModel.Scale.Y.ToString();
            ScaleZ.Text = CurrentModel.Scale.Z.ToString();
            //
            FogN.Text = CurrentModel.FogStart.ToString();
            FogF.Text = CurrentModel.FogEnd.ToString();
            FogEnabled.Checked = CurrentModel.FogEnabled;
            ColorR_F.Text = CurrentModel.FogColor.R.ToString();
            ColorG_F.Text = CurrentModel.FogColor.G.ToString();
            ColorB_F.Text = CurrentModel.FogColor.B.ToString();
            ColorA_F.Text = CurrentModel.FogColor.A.ToString();
            //
            ColorR_D.Text = CurrentModel.DiffuseColor.R.ToString();
            ColorG_D.Text = CurrentModel.DiffuseColor.G.ToString();
            ColorB_D.Text = CurrentModel.DiffuseColor.B.ToString();
            ColorA_D.Text = CurrentModel.DiffuseColor.A.ToString();
            //
            ModelViz.Checked = CurrentModel.Visible;
            ModelAlpha.Text = CurrentModel.Alpha.ToString();
        }

        /// <summary>
        /// The order matters. The flag goes up first. The combos are rebuilt from the current
        /// environment's models and from every environment in the id dictionary.
        /// PopulateDictionaries then loads CurrentModel from the manager before its name is
        /// selected and the fields are copied. The SelectedItem assignments raise
        /// SelectedValueChanged, and the flag keeps those handlers from recursing into this method.
        /// </summary>
        public void PopulatePropertyFields()
        {
            PopulatingFields = true;
            cModel.Items.Clear(); //Model List Combo
            foreach (DefaultModel model in EnviroManager.CurrentEnvironment.EnviroModels)
            {
                cModel.Items.Add(model.Name);
            }
            EnvironmentBox.Items.Clear(); //Scene List Combo
            foreach (DummyEnvironment d in EnviroManager.EnviroIdDictionary.Values)
            {
                EnvironmentBox.Items.Add(d.Name);
            }
            // The selection only takes effect if the name matches an entry just added from
            // EnviroIdDictionary.
            EnvironmentBox.SelectedItem = EnviroManager.CurrentEnvironment.Name; //Set selection

            PopulateDictionaries();
            cModel.SelectedItem = CurrentModel.Name;

            UpdatePropertyFields();
            PopulatingFields = false;
        }

        //Formstuff

        private void EnvironmentAuthor_FormClosing(object sender, FormClosingEventArgs e)
        {
            Overview.EnviroAuthor = null; //remove reference
        }

        /// <summary>
        /// Takes the manager's model dictionaries and current model as the source of truth for this
        /// form on every refresh.
        /// </summary>
        private void PopulateDictionaries()
        {
            SceneModelIdDictionary = EnviroManager.ModelIdDictionary;
            SceneModelNameDictionary = EnviroManager.ModelNameDictionary;

            CurrentModel = EnviroManager.CurrentModel;
        }

        private void cModel_SelectedValueChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == false)
            {
                // The id returned is used as an index into the current environment's EnviroModels
                // list, so the name lookup must map to a list position.
                int id = Game.EnviroManager.GetEnviroModelListIdByName(cModel.SelectedItem.ToString());
                CurrentModel = Game.EnviroManager.CurrentEnvironment.EnviroModels[id];
                // The manager's current model must be set before the refresh, because
                // PopulateDictionaries reads CurrentModel back from the manager.
                Game.EnviroManager.CurrentModel = CurrentModel;
                PopulatePropertyFields();
            }
        }

        /// <summary>
        /// Creates and shows the model library on first use. It then restores, shows and activates
        /// the kept instance. If any of those calls throws, for example after that window was
        /// closed, the catch closes and drops it so the next click builds a new one.
        /// </summary>
        private void AddModel_Click(object sender, EventArgs e)
        {
            if (ModelLibrary == null)
            {
                ModelLibrary = new AddModelAuthor(Game, Overview, this);
                ModelLibrary.Show();
            }
            try
            {
                ModelLibrary.WindowState = FormWindowState.Normal;
                ModelLibrary.Show();
                ModelLibrary.Activate();
            }
            catch
            {
                ModelLibrary.Close();
                ModelLibrary = null;
            }
        }

        /// <summary>
        /// Removes the model by reference from the current environment and saves. It then refreshes
        /// the overview and this form, which takes its new CurrentModel from the manager.
        /// </summary>
        private void DelModel_Click(object sender, EventArgs e)
        {
            //Remove the current model
            EnviroManager.CurrentEnvironment.EnviroModels.Remove(_CurrentModel);
            EnviroManager.SaveEnvironmentData();
            Overview.PopulatePropertyFields();
            PopulatePropertyFields();
        }

        private void ModelLib_Click(object sender, EventArgs e)
        {
            MessageBox.Show("The ModelLib is not enabled for this release!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void MaterialLib_Click(object sender, EventArgs e)
        {
            MessageBox.Show("The Material Lib is not enabled for this release!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Sets only Visible. Unlike the other handlers, it neither calls UpdateModelRefAndData nor
        /// saves.
        /// </summary>
        private void ModelViz_CheckedChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == false)
            CurrentModel.Visible = ModelViz.Checked;
        }

        private void FogEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == false)
            {
                CurrentModel.FogEnabled = FogEnabled.Checked;
                UpdateModelRefAndData();
                EnviroManager.SaveEnvironmentData();
            }
        }

        /// <summary>
        /// Same open-or-reuse pattern as AddModel_Click. On an exception, it drops the instance and
        /// calls itself so a new window opens within the same click.
        /// </summary>
        private void AddScene_Click(object sender, EventArgs e)
        {
            if (AddEnvironment == null)
            {
                AddEnvironment = new AddEnvironment(Game, Overview);
                AddEnvironment.Show();
            }
            try
            {
                AddEnvironment.WindowState = FormWindowState.Normal;
                AddEnvironment.Show();
                AddEnvironment.Activate();
            }
            catch
            {

                AddEnvironment.Close();
                AddEnvironment = null;
                AddScene_Click(sender, e); //loop
            }
        }

        /// <summary>
        /// The first try only reads the selection and ignores failure when nothing is selected. The
        /// second try reads it again, and any failure there, including an empty selection, goes to
        /// the catch.
        /// </summary>
        private void DelScene_Click(object sender, EventArgs e)
        {
            string sceneName = null;
            try
            {
                sceneName = EnvironmentBox.SelectedItem.ToString();
            }
            catch (Exception)
            {

            }
            try
            {
                sceneName = EnvironmentBox.SelectedItem.ToString();
                int key = Game.EnviroManager.GetEnviroListIdByName(sceneName);
                Game.EnviroManager.EnviroIdDictionary.Remove(key);
                // First() throws when the last environment was just removed. Otherwise, the
                // assignment raises EnvironmentBox_SelectedValueChanged with PopulatingFields
                // false, which switches to that environment and refreshes the form.
                EnvironmentBox.SelectedItem = Game.EnviroManager.EnviroIdDictionary.Values.First().Name; //Set new selection

                EnviroManager.SaveEnvironmentData();
                EnviroManager.LoadEnvironmentData();
            }
            catch
            {
                Debug.WriteLine("Environment removal error!");
                // Reloading before anything was saved brings back the entry that was removed only
                // from memory.
                EnviroManager.LoadEnvironmentData(); //put back what was removed
                MessageBox.Show("The environment could not be removed.", "Environment Builder Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// An empty box or a lone "-" gives 0, and so does text that float.TryParse rejects, since
        /// it sets its out value to 0. For example, "-" becomes 0, "2.5" becomes 2.5 and "abc"
        /// becomes 0. All three boxes are read each time, so editing one axis keeps the other two.
        /// </summary>
        private void Position_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == false)
            {
                float X;
                if (PosX.Text != "" && PosX.Text != "-") { float.TryParse(PosX.Text, out X); }
                else { X = (float)0.0; }
                float Y;
                if (PosY.Text != "" && PosY.Text != "-") { float.TryParse(PosY.Text, out Y); }
                else { Y = (float)0.0; }
                float Z;
                if (PosZ.Text != "" && PosZ.Text != "-") { float.TryParse(PosZ.Text, out Z); }
                else { Z = (float)0.0; }

                CurrentModel.Position = new Microsoft.Xna.Framework.Vector3(X, Y, Z);
                UpdateModelRefAndData();
                EnviroManager.SaveEnvironmentData();
            }
        }

        /// <summary>
        /// Same parsing rules as Position_TextChanged, applied to the rotation boxes.
        /// </summary>
        private void Rotation_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == false)
            {
                float X;
                if (RotX.Text != "" && RotX.Text != "-") { float.TryParse(RotX.Text, out X); }
                else { X = (float)0.0; }
                float Y;
                if (RotY.Text != "" && RotY.Text != "-") { float.TryParse(RotY.Text, out Y); }
                else { Y = (float)0.0; }
                float Z;
                if (RotZ.Text != "" && RotZ.Text != "-") { float.TryParse(RotZ.Text, out Z); }
                else { Z = (float)0.0; }

                CurrentModel.Rotation = new Microsoft.Xna.Framework.Vector3(X, Y, Z);
                UpdateModelRefAndData();
                EnviroManager.SaveEnvironmentData();
            }
        }

        /// <summary>
        /// Same parsing rules, so clearing a scale box sets that axis to 0 on the model
        /// immediately.
        /// </summary>
        private void Scale_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == false)
            {
                float X;
                if (ScaleX.Text != "" && ScaleX.Text != "-") { float.TryParse(ScaleX.Text, out X); }
                else { X = (float)0.0; }
                float Y;
                if (ScaleY.Text != "" && ScaleY.Text != "-") { float.TryParse(ScaleY.Text, out Y); }
                else { Y = (float)0.0; }
                float Z;
                if (ScaleZ.Text != "" && ScaleZ.Text != "-") { float.TryParse(ScaleZ.Text, out Z); }
                else { Z = (float)0.0; }

                CurrentModel.Scale = new Microsoft.Xna.Framework.Vector3(X, Y, Z);
                UpdateModelRefAndData();
                EnviroManager.SaveEnvironmentData();
            }
        }

        private void FogN_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == false)
            {
                // Text that is empty, a lone "-" or unparsable sets FogStart to 0. Otherwise, the
                // parsed value is stored as is.
                if (FogN.Text != "" && FogN.Text != "-" && float.TryParse(FogN.Text, out float value)) { CurrentModel.FogStart = value; }
                else { CurrentModel.FogStart = (float)0.0; }
                UpdateModelRefAndData();
                EnviroManager.SaveEnvironmentData();
            }
        }

        private void FogF_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == false)
            {
                // Same rule for FogEnd. No check compares it with FogStart.
                if (FogF.Text != "" && FogF.Text != "-" && float.TryParse(FogF.Text, out float value)) { CurrentModel.FogEnd = value; }
                else { CurrentModel.FogEnd = (float)0.0; }
                UpdateModelRefAndData();
                EnviroManager.SaveEnvironmentData();
            }
        }

        private void ModelAlpha_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == false)
            {
                // The value is stored as parsed. "0.5" gives 0.5, and an empty box gives 0.
                if (ModelAlpha.Text != "" && ModelAlpha.Text != "-" && float.TryParse(ModelAlpha.Text, out float value)) { CurrentModel.Alpha = value; }
                else { CurrentModel.Alpha = (float)0.0; }
                UpdateModelRefAndData();
                EnviroManager.SaveEnvironmentData();
            }
        }

        /// <summary>
        /// Same open-or-reuse pattern. The details window gets this form so it can work with this
        /// editor.
        /// </summary>
        private void modelDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ModelDetailsAuthor == null)
            {
                ModelDetailsAuthor = new ModelDetailsAuthor(Game, Overview, this);
                ModelDetailsAuthor.Show();
            }
            try
            {
                ModelDetailsAuthor.WindowState = FormWindowState.Normal;
                ModelDetailsAuthor.Show();
                ModelDetailsAuthor.Activate();
            }
            catch
            {
                ModelDetailsAuthor.Close();
                ModelDetailsAuthor = null;
            }
        }

        private void EnvironmentBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == false)
            {
                // The scene name is resolved to an ID through EnviroNameDictionary, and then the
                // environment object is fetched by that ID from EnviroIdDictionary. A name missing
                // from either dictionary throws here.
                string name = EnvironmentBox.SelectedItem.ToString(); //get scene name
                int id = EnviroManager.EnviroNameDictionary[name].ID;
                EnviroManager.ThrowEnvironmentChangeEvent(EnviroManager.EnviroIdDictionary[id]); //set the environment and allow other subcribed events to fire
                PopulatePropertyFields(); //reset the fields
            }
        }

        /// <summary>
        /// Stores CurrentEnvironment under its own ID and sets that entry's model list, so the id
        /// dictionary holds the environment object being edited, together with its models.
        /// </summary>
        public void UpdateModelRefAndData()
        {
            EnviroManager.EnviroIdDictionary[EnviroManager.CurrentEnvironment.ID] = EnviroManager.CurrentEnvironment;
            EnviroManager.EnviroIdDictionary[EnviroManager.CurrentEnvironment.ID].EnviroModels = EnviroManager.CurrentEnvironment.EnviroModels;
        }

        private void ColorFog_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == false)
            {
                // Convert.ToInt32 throws on empty or non-integer text, and each such part falls
                // back to 0. For example, "128" gives 128, while "" or "1.5" gives 0, so clearing
                // the alpha box sets A to 0.
                int R; try { R = Convert.ToInt32(ColorR_F.Text); } catch { R = 0; }
                int G; try { G = Convert.ToInt32(ColorG_F.Text); } catch { G = 0; }
                int B; try { B = Convert.ToInt32(ColorB_F.Text); } catch { B = 0; }
                int A; try { A = Convert.ToInt32(ColorA_F.Text); } catch { A = 0; }
                Microsoft.Xna.Framework.Color c = new Microsoft.Xna.Framework.Color(R, G, B, A);
                CurrentModel.FogColor = c;
                UpdateModelRefAndData();
                EnviroManager.SaveEnvironmentData();
            }
        }

        private void DiffuseColor_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == false)
            {
                // Same integer parsing as the fog colour, applied to the diffuse colour boxes.
                int R; try { R = Convert.ToInt32(ColorR_D.Text); } catch { R = 0; }
                int G; try { G = Convert.ToInt32(ColorG_D.Text); } catch { G = 0; }
                int B; try { B = Convert.ToInt32(ColorB_D.Text); } catch { B = 0; }
                int A; try { A = Convert.ToInt32(ColorA_D.Text); } catch { A = 0; }
                Microsoft.Xna.Framework.Color c = new Microsoft.Xna.Framework.Color(R, G, B, A);
                CurrentModel.DiffuseColor = c;
                UpdateModelRefAndData();
                EnviroManager.SaveEnvironmentData();
            }
        }

        /// <summary>
        /// Same open-or-reuse pattern, but this window is built without a reference to this form.
        /// </summary>
        private void modelEventsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ModelEventsAuthor == null)
            {
                ModelEventsAuthor = new ModelEventsAuthor(Game, Overview);
                ModelEventsAuthor.Show();
            }
            try
            {
                ModelEventsAuthor.WindowState = FormWindowState.Normal;
                ModelEventsAuthor.Show();
                ModelEventsAuthor.Activate();
            }
            catch
            {
                ModelEventsAuthor.Close();
                ModelEventsAuthor = null;
            }
        }
    }
}
