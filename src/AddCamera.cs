/*
 * Collects a name and camera type and proposes the lowest ID not yet used in the CameraManager's
 * ID dictionary. On OK it builds a DefaultCamera with fixed starting position, target and lens
 * values, adds it to both the ID and the name dictionaries, then calls SaveCameraData followed by
 * LoadCameraData. Any open authoring panels are refreshed afterwards. Closing the dialog by any
 * route clears the camera author's reference to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Xna.Framework;

namespace XNA_Engine_5_0_0
{
    // Dialog that adds a new camera (name, type, lowest free ID) to the CameraManager and saves CameraData.xml.
    public partial class AddCamera : Form
    {
        private Game1 Game;

        public AddCamera(Game1 Game)
        {
            this.Game = Game;
            InitializeComponent();
        }

        private void AddCamera_Load(object sender, EventArgs e)
        {
            CameraTypeBox.SelectedItem = CameraType.Default.ToString();
            SetCameraID();
        }

        private void SetCameraID()
        {
            // Counts up from 0 to the first ID not in use: with 0, 1 and 3 taken, the box shows 2.
            int freeId = 0;
            while (Game.CameraManager.CameraIdDictionary.ContainsKey(freeId)) freeId++;
            CameraId.Text = freeId.ToString();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // An empty or already used name returns without closing, so the user can correct it
            // and nothing is added.
            if (CameraName.Text == "" || Game.CameraManager.CameraNameDictionary.ContainsKey(CameraName.Text)) return;

            DefaultCamera camera = new DefaultCamera(Game);
            camera.Name = CameraName.Text;
            camera.ID = int.Parse(CameraId.Text);
            camera.CameraType = (CameraType)Enum.Parse(typeof(CameraType), CameraTypeBox.SelectedItem.ToString());
            camera.Position = new Vector3(0, 0, 600);
            camera.Target = new Vector3(0, 0, -100);
            camera.CameraUp = Vector3.UnitY;
            camera.NearPlane = 1f;
            camera.FarPlane = 2000f;
            camera.FieldOfView = 45f;

            Game.CameraManager.CameraIdDictionary.Add(camera.ID, camera);
            Game.CameraManager.CameraNameDictionary.Add(camera.Name, camera);
            Game.CameraManager.SaveCameraData();
            Game.CameraManager.LoadCameraData();

            if (Game.AuthoringTools != null)
            {
                if (Game.AuthoringTools.CameraAuthor != null) Game.AuthoringTools.CameraAuthor.PopulatePropertyFields();
                Game.AuthoringTools.PopulatePropertyFields();
            }
            Close();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void AddCamera_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Game.AuthoringTools != null && Game.AuthoringTools.CameraAuthor != null) Game.AuthoringTools.CameraAuthor.AddCameraDialogue = null;
        }
    }
}
