/*
 * Shows and edits the game's current camera in a Windows Forms window, working directly on the
 * CameraManager's own camera objects and dictionaries. The constructor caches references from the
 * manager, then builds the controls. On Load, PopulatePropertyFields copies the current camera's
 * values into the controls. The type box, name box and camera selector each write their change
 * into the manager, call ResetCameraData, and then refill the whole form. The populated flag is
 * false while the form is being refilled, so the type handler ignores the selection events that
 * the refill itself raises.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Windows.Forms;
using XNA_Engine_5_0_0;


namespace XNA_Engine_5_0_0
{
    public class CameraBuilder : Form
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ComboBox CameraTypeBox;
        private System.Windows.Forms.TextBox NearPlane;
        private System.Windows.Forms.TextBox FarPlane;
        private System.Windows.Forms.TextBox FieldOfView;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox CameraRoll;
        private System.Windows.Forms.TextBox CameraPitch;
        private System.Windows.Forms.TextBox CameraYaw;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox PosZ;
        private System.Windows.Forms.TextBox PosY;
        private System.Windows.Forms.TextBox PosX;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox TgtZ;
        private System.Windows.Forms.TextBox TgtY;
        private System.Windows.Forms.TextBox TgtX;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox RollLimit;
        private System.Windows.Forms.TextBox PitchLimit;
        private System.Windows.Forms.TextBox YawLimit;
        private System.Windows.Forms.ComboBox CameraSelect;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button AddCamera;
        private System.Windows.Forms.Button RemoveCamera;
        private System.Windows.Forms.TextBox CameraName;
        private System.Windows.Forms.Label CameraNameTitle;

        public Game1 Game { get; set; }
        public Main Builder { get; set; }
        public CameraManager Manager { get; set; }
        public CameraData CameraData { get; set; }
        public DefaultCamera CurrentCamera { get; set; }
        public Dictionary<int, DefaultCamera> CameraIdDictionary { get; set; }
        public Dictionary<string, DefaultCamera> CameraNameDictionary { get; set; }
        public DummyEnvironment CurrentScene { get; set; }

        /// <summary>
        /// False while PopulatePropertyFields is writing into the controls and true once it
        /// finishes; CameraTypeBox_SelectedValueChanged acts only when this is true.
        /// </summary>
        bool populated = false;
        /// <summary>
        /// Game must already have its CameraManager and EnviroManager set. The dictionaries and
        /// cameras stored here are references to the manager's instances, so edits made through
        /// either side reach the same objects.
        /// </summary>
        public CameraBuilder(Game1 Game, Main Builder)
        {
            this.Game = Game;
            this.Builder = Builder; 
            Manager = Game.CameraManager;
            CameraData = Manager.CameraData;
            CameraIdDictionary = Manager.CameraIdDictionary;
            CameraNameDictionary = Manager.CameraNameDictionary;
            CurrentCamera = Manager.CurrentCamera;
            CurrentScene = Game.EnviroManager.CurrentEnvironment;
            // Controls are only created here; they receive values later, when the Load event calls
            // PopulatePropertyFields.
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates each control, sets its position and tab order, and subscribes the handlers for
        /// the type box, camera selector, remove button, name box and form Load. SuspendLayout and
        /// ResumeLayout batch the layout work into one pass at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.CameraTypeBox = new System.Windows.Forms.ComboBox();
            this.NearPlane = new System.Windows.Forms.TextBox();
            this.FarPlane = new System.Windows.Forms.TextBox();
            this.FieldOfView = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.CameraRoll = new System.Windows.Forms.TextBox();
            this.CameraPitch = new System.Windows.Forms.TextBox();
            this.CameraYaw = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.PosZ = new System.Windows.Forms.TextBox();
            this.PosY = new System.Windows.Forms.TextBox();
            this.PosX = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.TgtZ = new System.Windows.Forms.TextBox();
            this.TgtY = new System.Windows.Forms.TextBox();
            this.TgtX = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.RollLimit = new System.Windows.Forms.TextBox();
            this.PitchLimit = new System.Windows.Forms.TextBox();
            this.YawLimit = new System.Windows.Forms.TextBox();
            this.CameraSelect = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.AddCamera = new System.Windows.Forms.Button();
            this.RemoveCamera = new System.Windows.Forms.Button();
            this.CameraName = new System.Windows.Forms.TextBox();
            this.CameraNameTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // CameraTypeBox
            // 
            this.CameraTypeBox.FormattingEnabled = true;
            this.CameraTypeBox.Location = new System.Drawing.Point(13, 25);
            this.CameraTypeBox.Name = "CameraTypeBox";
            this.CameraTypeBox.Size = new System.Drawing.Size(98, 21);
            this.CameraTypeBox.TabIndex = 0;
            this.CameraTypeBox.SelectedValueChanged += new System.EventHandler(this.CameraTypeBox_SelectedValueChanged);
            // 
            // NearPlane
            // 
            this.NearPlane.Location = new System.Drawing.Point(13, 69);
            this.NearPlane.Name = "NearPlane";
            this.NearPlane.Size = new System.Drawing.Size(46, 20);
            this.NearPlane.TabIndex = 64;
            // 
            // FarPlane
            // 
            this.FarPlane.Location = new System.Drawing.Point(65, 69);
            this.FarPlane.Name = "FarPlane";
            this.FarPlane.Size = new System.Drawing.Size(46, 20);
            this.FarPlane.TabIndex = 65;
            // 
            // FieldOfView
            // 
            this.FieldOfView.Location = new System.Drawing.Point(117, 69);
            this.FieldOfView.Name = "FieldOfView";
            this.FieldOfView.Size = new System.Drawing.Size(46, 20);
            this.FieldOfView.TabIndex = 66;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 67;
            this.label1.Text = "Camera Type";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 68;
            this.label2.Text = "Near";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(62, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 13);
            this.label3.TabIndex = 69;
            this.label3.Text = "Far";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(114, 53);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(25, 13);
            this.label4.TabIndex = 70;
            this.label4.Text = "Fov";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(114, 97);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(25, 13);
            this.label5.TabIndex = 76;
            this.label5.Text = "Roll";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(62, 97);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(31, 13);
            this.label6.TabIndex = 75;
            this.label6.Text = "Pitch";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 97);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(28, 13);
            this.label7.TabIndex = 74;
            this.label7.Text = "Yaw";
            // 
            // CameraRoll
            // 
            this.CameraRoll.Location = new System.Drawing.Point(117, 113);
            this.CameraRoll.Name = "CameraRoll";
            this.CameraRoll.Size = new System.Drawing.Size(46, 20);
            this.CameraRoll.TabIndex = 73;
            // 
            // CameraPitch
            // 
            this.CameraPitch.Location = new System.Drawing.Point(65, 113);
            this.CameraPitch.Name = "CameraPitch";
            this.CameraPitch.Size = new System.Drawing.Size(46, 20);
            this.CameraPitch.TabIndex = 72;
            // 
            // CameraYaw
            // 
            this.CameraYaw.Location = new System.Drawing.Point(13, 113);
            this.CameraYaw.Name = "CameraYaw";
            this.CameraYaw.Size = new System.Drawing.Size(46, 20);
            this.CameraYaw.TabIndex = 71;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(13, 136);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(78, 13);
            this.label10.TabIndex = 80;
            this.label10.Text = "Vector Position";
            // 
            // PosZ
            // 
            this.PosZ.Location = new System.Drawing.Point(117, 152);
            this.PosZ.Name = "PosZ";
            this.PosZ.Size = new System.Drawing.Size(46, 20);
            this.PosZ.TabIndex = 79;
            // 
            // PosY
            // 
            this.PosY.Location = new System.Drawing.Point(65, 152);
            this.PosY.Name = "PosY";
            this.PosY.Size = new System.Drawing.Size(46, 20);
            this.PosY.TabIndex = 78;
            // 
            // PosX
            // 
            this.PosX.Location = new System.Drawing.Point(13, 152);
            this.PosX.Name = "PosX";
            this.PosX.Size = new System.Drawing.Size(46, 20);
            this.PosX.TabIndex = 77;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(13, 175);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(78, 13);
            this.label8.TabIndex = 84;
            this.label8.Text = "Target Position";
            // 
            // TgtZ
            // 
            this.TgtZ.Location = new System.Drawing.Point(117, 191);
            this.TgtZ.Name = "TgtZ";
            this.TgtZ.Size = new System.Drawing.Size(46, 20);
            this.TgtZ.TabIndex = 83;
            // 
            // TgtY
            // 
            this.TgtY.Location = new System.Drawing.Point(65, 191);
            this.TgtY.Name = "TgtY";
            this.TgtY.Size = new System.Drawing.Size(46, 20);
            this.TgtY.TabIndex = 82;
            // 
            // TgtX
            // 
            this.TgtX.Location = new System.Drawing.Point(13, 191);
            this.TgtX.Name = "TgtX";
            this.TgtX.Size = new System.Drawing.Size(46, 20);
            this.TgtX.TabIndex = 81;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(114, 214);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(34, 13);
            this.label9.TabIndex = 90;
            this.label9.Text = "Roll L";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(62, 214);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(40, 13);
            this.label11.TabIndex = 89;
            this.label11.Text = "Pitch L";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(13, 214);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(37, 13);
            this.label12.TabIndex = 88;
            this.label12.Text = "Yaw L";
            // 
            // RollLimit
            // 
            this.RollLimit.Location = new System.Drawing.Point(117, 230);
            this.RollLimit.Name = "RollLimit";
            this.RollLimit.Size = new System.Drawing.Size(46, 20);
            this.RollLimit.TabIndex = 87;
            // 
            // PitchLimit
            // 
            this.PitchLimit.Location = new System.Drawing.Point(65, 230);
            this.PitchLimit.Name = "PitchLimit";
            this.PitchLimit.Size = new System.Drawing.Size(46, 20);
            this.PitchLimit.TabIndex = 86;
            // 
            // YawLimit
            // 
            this.YawLimit.Location = new System.Drawing.Point(13, 230);
            this.YawLimit.Name = "YawLimit";
            this.YawLimit.Size = new System.Drawing.Size(46, 20);
            this.YawLimit.TabIndex = 85;
            // 
            // CameraSelect
            // 
            this.CameraSelect.FormattingEnabled = true;
            this.CameraSelect.Location = new System.Drawing.Point(12, 269);
            this.CameraSelect.Name = "CameraSelect";
            this.CameraSelect.Size = new System.Drawing.Size(98, 21);
            this.CameraSelect.TabIndex = 91;
            this.CameraSelect.SelectedValueChanged += new System.EventHandler(this.CameraSelect_SelectedValueChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 253);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(76, 13);
            this.label13.TabIndex = 92;
            this.label13.Text = "Camera Select";
            // 
            // AddCamera
            // 
            this.AddCamera.Location = new System.Drawing.Point(117, 269);
            this.AddCamera.Name = "AddCamera";
            this.AddCamera.Size = new System.Drawing.Size(75, 23);
            this.AddCamera.TabIndex = 93;
            this.AddCamera.Text = "+";
            this.AddCamera.UseVisualStyleBackColor = true;
            // 
            // RemoveCamera
            // 
            this.RemoveCamera.Location = new System.Drawing.Point(198, 269);
            this.RemoveCamera.Name = "RemoveCamera";
            this.RemoveCamera.Size = new System.Drawing.Size(75, 23);
            this.RemoveCamera.TabIndex = 94;
            this.RemoveCamera.Text = "-";
            this.RemoveCamera.UseVisualStyleBackColor = true;
            this.RemoveCamera.Click += new System.EventHandler(this.RemoveCamera_Click);
            // 
            // CameraName
            // 
            this.CameraName.Location = new System.Drawing.Point(12, 312);
            this.CameraName.Name = "CameraName";
            this.CameraName.Size = new System.Drawing.Size(151, 20);
            this.CameraName.TabIndex = 95;
            this.CameraName.TextChanged += new System.EventHandler(this.CameraName_TextChanged);
            // 
            // CameraNameTitle
            // 
            this.CameraNameTitle.AutoSize = true;
            this.CameraNameTitle.Location = new System.Drawing.Point(13, 296);
            this.CameraNameTitle.Name = "CameraNameTitle";
            this.CameraNameTitle.Size = new System.Drawing.Size(74, 13);
            this.CameraNameTitle.TabIndex = 96;
            this.CameraNameTitle.Text = "Camera Name";
            // 
            // CameraBuilder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 425);
            this.Controls.Add(this.CameraNameTitle);
            this.Controls.Add(this.CameraName);
            this.Controls.Add(this.RemoveCamera);
            this.Controls.Add(this.AddCamera);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.CameraSelect);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.RollLimit);
            this.Controls.Add(this.PitchLimit);
            this.Controls.Add(this.YawLimit);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.TgtZ);
            this.Controls.Add(this.TgtY);
            this.Controls.Add(this.TgtX);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.PosZ);
            this.Controls.Add(this.PosY);
            this.Controls.Add(this.PosX);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.CameraRoll);
            this.Controls.Add(this.CameraPitch);
            this.Controls.Add(this.CameraYaw);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.FieldOfView);
            this.Controls.Add(this.FarPlane);
            this.Controls.Add(this.NearPlane);
            this.Controls.Add(this.CameraTypeBox);
            this.Name = "CameraBuilder";
            this.Text = "CameraBuilder";
            this.Load += new System.EventHandler(this.CameraBuilder_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

       
        public void PopulatePropertyFields()
        {
            // Cleared first because clearing and reselecting the combo box items below raises
            // selection events, and the type handler must not treat these as user edits.
            populated = false;
            //Define current variables in dictionary form
            CameraIdDictionary = Manager.CameraIdDictionary;
            // Read again from the manager because the handlers may have replaced
            // Manager.CurrentCamera since the last fill.
            CameraNameDictionary = Manager.CameraNameDictionary;
            CurrentCamera = Manager.CurrentCamera;
            CurrentScene = Game.EnviroManager.CurrentEnvironment;
            // Populate all fields
            PopulateCameraType();
            PopulateCameraPosition();
            PopulateCameraTarget();
            PopulateCameraPlanes();
            PopulateYawPitchRoll();
            PopulateCameraName();
            PopulateCameraSelect();

            // Set only after every field is filled, so user changes are accepted from this point
            // on.
            populated = true;
        }

        private void PopulateCameraName()
        {
            CameraName.Text = CurrentCamera.Name;
        }
        private void PopulateYawPitchRoll()
        {
            CameraYaw.Text = CurrentCamera.CameraYaw.ToString();
            CameraPitch.Text = CurrentCamera.CameraPitch.ToString();
            CameraRoll.Text = CurrentCamera.CameraRoll.ToString();
        }
        private void PopulateCameraPlanes()
        {
            NearPlane.Text = CurrentCamera.NearPlane.ToString();
            FarPlane.Text = CurrentCamera.FarPlane.ToString();
            FieldOfView.Text = CurrentCamera.FieldOfView.ToString();
        }
        private void PopulateCameraPosition()
        {
            PosX.Text = CurrentCamera.Position.X.ToString();
            PosY.Text = CurrentCamera.Position.Y.ToString();
            PosZ.Text = CurrentCamera.Position.Z.ToString();
        }
        private void PopulateCameraTarget()
        {
            TgtX.Text = CurrentCamera.Target.X.ToString();
            TgtY.Text = CurrentCamera.Target.Y.ToString();
            TgtZ.Text = CurrentCamera.Target.Z.ToString();
        }
        private void PopulateCameraType()
        {
            CameraTypeBox.Items.Clear();
            CameraTypeBox.Items.Add("Default");
            CameraTypeBox.Items.Add("Target");
            CameraTypeBox.Items.Add("Free");
            CameraTypeBox.Items.Add("Orbit");
            // The enum's ToString gives its member name, so CameraType.Orbit selects the item
            // "Orbit". This relies on the item strings matching the CameraType names exactly.
            CameraTypeBox.SelectedItem = CurrentCamera.CameraType.ToString();
        }
        private void PopulateCameraSelect()
        {
            CameraSelect.Items.Clear();
            // Lists each camera's Name in the dictionary's enumeration order. The SelectedItem set
            // below raises CameraSelect_SelectedValueChanged, which does nothing because the ID
            // already matches the current camera.
            foreach(DefaultCamera camera in CameraNameDictionary.Values)
            {
                CameraSelect.Items.Add(camera.Name);
            }
            
            CameraSelect.SelectedItem = CurrentCamera.Name;
        }
        private void CameraBuilder_Load(object sender, EventArgs e)
        {
            // Fills the controls when the form first loads, after the manager's cameras exist.
            PopulatePropertyFields();
        }

        private void CameraSelect_SelectedValueChanged(object sender, EventArgs e)
        {
            // The selected text must be a key in CameraNameDictionary, otherwise the indexer
            // throws KeyNotFoundException. The camera's ID then looks it up in the ID dictionary.
            int Chosen = CameraNameDictionary[CameraSelect.SelectedItem.ToString()].ID;
            // Skips the work when the chosen camera is already current. This also makes the
            // reselection during a refill do nothing.
            if (Manager.CurrentCamera.ID != Chosen)
            {
                Manager.CurrentCamera = Manager.CameraIdDictionary[Chosen];
                CurrentCamera = Manager.CurrentCamera;
                PopulatePropertyFields();
                Manager.ResetCameraData();
            }
        }

        private void CameraName_TextChanged(object sender, EventArgs e)
        {
            // An empty box is ignored, so clearing the text before typing a new name leaves the
            // old name in place.
            if (CameraName.Text != "")
            {
                CurrentCamera.Name = CameraName.Text;
                Manager.CurrentCamera.Name = CameraName.Text;
                Manager.CameraIdDictionary[CurrentCamera.ID].Name = CameraName.Text;
                // Rebuilds the manager's camera data from the renamed camera before the form reads
                // it back.
                Manager.ResetCameraData();
                PopulatePropertyFields();
            }
        }

        private void CameraTypeBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // Returns during a refill, when populated is false, so the refill cannot write the
            // camera type back.
            if (!populated)
            {
                return;
            }
            populated = false;
            // Maps the item text to a CameraType. For example, "Free" sets CameraType.Free, and
            // any unrecognised text falls back to CameraType.Default.
            switch (CameraTypeBox.SelectedItem.ToString())
            {
                case ("Default"):
                        Manager.CameraIdDictionary[CurrentCamera.ID].CameraType = CameraType.Default;
                    break;
                case ("Target"):
                        Manager.CameraIdDictionary[CurrentCamera.ID].CameraType = CameraType.Target;
                    break;
                case ("Free"):
                        Manager.CameraIdDictionary[CurrentCamera.ID].CameraType = CameraType.Free;
                    break;
                case ("Orbit"):
                        Manager.CameraIdDictionary[CurrentCamera.ID].CameraType = CameraType.Orbit;
                    break;
                default:
                     Manager.CameraIdDictionary[CurrentCamera.ID].CameraType = CameraType.Default;
                break;
            }
            
            Debug.WriteLine(Manager.CameraIdDictionary[CurrentCamera.ID].CameraType.ToString());
            // The manager rebuilds its data for the new type, and the form is then refilled so it
            // shows the manager's resulting state and sets populated back to true.
            Manager.ResetCameraData();
            PopulatePropertyFields();
        }

        private void RemoveCamera_Click(object sender, EventArgs e)
        {

        }
    }
}
