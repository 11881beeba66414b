/*
 * Edits a scenario's starting pitch, yaw and position in text boxes and lists its tasks. On load,
 * the form closes at once if there is no scenario data; otherwise it fills the fields. After that,
 * each text change parses the box, writes the value into ScenarioData and calls SaveScenarioData
 * straight away. The PopulatingPropertyFields flag keeps the TextChanged handlers from writing
 * back while the fields are being filled. Closing the form clears the game's
 * AuthoringTools.ScenarioAuthor reference.
 */
using System;
using System.Windows.Forms;

namespace XNA_Engine_5_0_0
{
    public partial class ScenarioAuthor : Form
    {
        private Game1 game;
        private OverviewAuthor author;
        public Game1 Game
        {
            get
            {
                return game;
            }
            set
            {
                game = value;
            }
        }
        public OverviewAuthor Author
        {
            get
            {
                return author;
            }
            set
            {
                author = value;
            }
        }
        /// <summary>
        /// True while PopulatePropertyFields runs, because each Text assignment raises TextChanged
        /// and would otherwise save half-filled values.
        /// </summary>
        bool PopulatingPropertyFields = false;
        public ScenarioAuthor(OverviewAuthor Author, Game1 Game)
        {
            this.Game = Game;
            this.Author = Author;
            InitializeComponent();
        }

        private void ScenarioAuthor_Load(object sender, EventArgs e)
        {
            // With no scenario data there is nothing to edit, so the form closes before any field
            // is read.
            if (Game.ScenarioManager == null || Game.ScenarioManager.ScenarioData == null)
            {
                this.Close();
                return;
            }
            PopulatePropertyFields();
        }

        private void ScenarioAuthor_FormClosing(object sender, FormClosingEventArgs e)
        {
            Game.AuthoringTools.ScenarioAuthor = null;
        }

        public void PopulatePropertyFields()
        {
            PopulatingPropertyFields = true;
            StartPitch.Text = Game.ScenarioManager.ScenarioData.StartPitch.ToString();
            StartYaw.Text = Game.ScenarioManager.ScenarioData.StartYaw.ToString();
            StartPositionX.Text = Game.ScenarioManager.ScenarioData.StartPosition.X.ToString();
            StartPositionY.Text = Game.ScenarioManager.ScenarioData.StartPosition.Y.ToString();
            StartPositionZ.Text = Game.ScenarioManager.ScenarioData.StartPosition.Z.ToString();
            // Cleared first so that repeated calls replace the task list rather than add to it.
            TaskList.Items.Clear();

            foreach (string task in Game.ScenarioManager.ScenarioData.ScenarioTasks)
            {
                TaskList.Items.Add(task);
            }
            PopulatingPropertyFields = false;
        }

        private void StartPitch_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingPropertyFields) { return; }

            float iPitch = 0;
            // TryParse leaves 0 when the text is not a number, so an empty or partial entry such
            // as "-" stores a pitch of 0 and saves it; yaw behaves the same way.
            float.TryParse(StartPitch.Text, out iPitch);
            Game.ScenarioManager.ScenarioData.StartPitch = iPitch;

            Game.ScenarioManager.SaveScenarioData();
        }

        private void StartYaw_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingPropertyFields) { return; }

             float iYaw = 0;
            float.TryParse(StartYaw.Text, out iYaw);
            Game.ScenarioManager.ScenarioData.StartYaw = iYaw;

            Game.ScenarioManager.SaveScenarioData();
        }

        /// <summary>
        /// Shared by all three position boxes; it parses all three again each time, so X "5", Y "2"
        /// and Z "x" store (5, 2, 0).
        /// </summary>
        private void StartPosition_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingPropertyFields) { return; }

            float iX = 0;
            float iY = 0;
            float iZ = 0;

            float.TryParse(StartPositionX.Text, out iX);
            float.TryParse(StartPositionY.Text, out iY);
            float.TryParse(StartPositionZ.Text, out iZ);

            Game.ScenarioManager.ScenarioData.StartPosition = new Microsoft.Xna.Framework.Vector3(iX, iY, iZ);

            Game.ScenarioManager.SaveScenarioData();
        }
    }

}
