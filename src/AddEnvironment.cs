/*
 * Creates an environment whose ID is the smallest key missing from
 * EnviroManager.EnviroIdDictionary and whose name must be non-empty and unused. Load computes that
 * ID once, keeping it in EnviroIdNumber and showing it in the disabled ID box, and Ok reuses the
 * kept value instead of rereading the box. The new environment takes the camera manager's current
 * camera as its default and builds its default scene. It is then added by ID, saved and reloaded
 * before the overview repopulates.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace XNA_Engine_5_0_0
{
    // EnvironmentAuthor's scene "+": a new environment with the default scene, under the lowest free ID.
    public partial class AddEnvironment : Form
    {
        public OverviewAuthor Overview { get; set; }
        public Game1 Game { get; set; }
        public EnviroManager EnviroManager { get; set; }
        public int EnviroIdNumber { get; set; }

        public AddEnvironment(Game1 Game, OverviewAuthor Overview)
        {
            this.Game = Game;
            this.Overview = Overview;
            EnviroManager = Game.EnviroManager;
            InitializeComponent();
        }

        private void AddEnvironment_Load(object sender, EventArgs e)
        {
            EnviroID.Text = GetEnviroIdNumber().ToString();
        }

        /// <summary>
        /// With keys 0 and 2 present this returns 1; an empty dictionary gives 0.
        /// </summary>
        private int GetEnviroIdNumber()
        {
            var id = 0;
            while (EnviroManager.EnviroIdDictionary.ContainsKey(id)) id++;

            EnviroIdNumber = id;
            return EnviroIdNumber;
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // An empty or already used name returns without a message, leaving the dialog open.
            if (EnviroName.Text == "" || EnviroManager.EnviroNameDictionary.ContainsKey(EnviroName.Text)) return;

            DummyEnvironment environment = new DummyEnvironment();
            environment.ID = EnviroIdNumber;
            environment.Name = EnviroName.Text;
            environment.CameraName = Game.CameraManager.CurrentCamera.Name;
            environment.DefaultCameraID = Game.CameraManager.CurrentCamera.ID;
            environment.BuildDefaultScene(Game);
            // Dictionary.Add throws if this ID has been taken since Load computed it.
            EnviroManager.EnviroIdDictionary.Add(environment.ID, environment);

            EnviroManager.SaveEnvironmentData();
            EnviroManager.LoadEnvironmentData();

            Overview.PopulatePropertyFields(); // also repopulates Overview.EnviroAuthor

            this.Close();
        }

        private void AddEnvironment_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after both Ok and Cancel, since each calls Close.
            if (Overview.EnviroAuthor != null) Overview.EnviroAuthor.AddEnvironment = null;
        }
    }
}
