/*
 * Edits one camera at a time in a Windows Forms window over the game's camera manager. The
 * constructor caches the game's managers, the manager's ID and name dictionaries and its current
 * camera. On Load, PopulatePropertyFields copies that camera's values into the text and combo
 * boxes while PopulatingFields is true, so the change handlers return without writing anything
 * back. After that, each user edit is parsed, the camera is found by the name selected in
 * CameraSelect, and the value is stored on the entry in CameraIdDictionary, usually followed by
 * ResetCameraData. Buttons and menu items add or remove cameras, and removal also points the
 * screen and environment at a remaining camera.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using XNA_Engine_5_0_0;

namespace XNA_Engine_5_0_0
{
    /// <summary>
    /// Form tied to a Game1 and an OverviewAuthor; the overview's CameraAuthor reference is cleared
    /// when this form closes.
    /// </summary>
    public class CameraAuthor : Form
    {
        #region Fields
       
        private Main authorMain;
        public Main AuthorMain
        {
            get { return authorMain; }
            set { authorMain = value; }
        }

        private OverviewAuthor overview;
        public OverviewAuthor Overview { get => overview; set => overview = value; }

        private Game1 game;
        /// <summary>
        /// Source of every manager this form reads and writes, and of the AuthoringTools camera box
        /// kept in step with the selection.
        /// </summary>
        public Game1 Game { get => game; set => game = value; }

        private ScreenManager screenManager;
        public ScreenManager ScreenManager { get => screenManager; set => screenManager = value; }

        private EnviroManager enviroManager;
        public EnviroManager EnviroManager { get => enviroManager; set => enviroManager = value; }

        private CameraManager cameraManager;
        public CameraManager CameraManager { get => cameraManager; set => cameraManager = value; }


        /// <summary>
        /// Camera shown in the fields. It is set from CameraManager.CurrentCamera at construction
        /// and after a removal, and from the CameraSelect choice. The value handlers do not use it;
        /// they look the camera up again by the selected name.
        /// </summary>
        private DefaultCamera currentCamera;
        private DefaultCamera CurrentCamera { get => currentCamera; set => currentCamera = value; }

        /// <summary>
        /// Taken from CameraManager rather than built here. PopulatePropertyFields re-reads both
        /// dictionaries so lookups follow the manager after ResetCameraData or a reload.
        /// </summary>
        private Dictionary<int, DefaultCamera> cameraIdDictionary;
        private Dictionary<int, DefaultCamera> CameraIdDictionary
        { get => cameraIdDictionary; set => cameraIdDictionary = value; }

        /// <summary>
        /// Keyed by camera name. Handlers map the CameraSelect text to an ID through it, so a
        /// selected name missing from it makes the indexer throw KeyNotFoundException.
        /// </summary>
        private Dictionary<string, DefaultCamera> cameraNameDictionary;
        private Dictionary<string, DefaultCamera> CameraNameDictionary
        { get => cameraNameDictionary; set => cameraNameDictionary = value; }

        private DummyEnvironment currentScene;
        public DummyEnvironment CurrentScene { get => currentScene; set => currentScene = value; }

        #endregion
        
        #region FormFields

        private Label CameraNameTitle;
        private TextBox CameraName;
        private Button RemoveCamera;
        private Button AddCamera;
        private Label label13;
        private ComboBox CameraSelect;
        private Label label9;
        private Label label11;
        private Label label12;
        private TextBox RollMin;
        private TextBox PitchMin;
        private TextBox YawMin;
        private Label label8;
        private TextBox TgtZ;
        private TextBox TgtY;
        private TextBox TgtX;
        private Label label10;
        private TextBox PosZ;
        private TextBox PosY;
        private TextBox PosX;
        private Label label5;
        private Label label6;
        private Label label7;
        private TextBox CameraRoll;
        private TextBox CameraPitch;
        private TextBox CameraYaw;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private TextBox FieldOfView;
        private TextBox FarPlane;
        private TextBox NearPlane;
        private ComboBox CameraTypeBox;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private MenuStrip menuStrip1;
        private Label label14;
        private TextBox YawMax;
        private Label label15;
        private TextBox PitchMax;
        private Label label16;
        private TextBox RollMax;
        private ToolStripMenuItem addToolStripMenuItem;
        private ToolStripMenuItem removeToolStripMenuItem;

        #endregion FormFields

        #region InitializeForm

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// While true, the value handlers return before touching a camera, so filling boxes from
        /// code does not echo values back into the manager.
        /// </summary>
        public bool PopulatingFields = false;

        /// <param name="Game">Pass in the Game1 object</param>
        public CameraAuthor(Game1 Game, OverviewAuthor Overview)
        {
            // Raised only around the caching steps and lowered again before InitializeComponent.
            // The boxes are first filled on Load, under PopulatePropertyFields' own guard.
            PopulatingFields = true;

            this.Game = Game;
            this.Overview = Overview;
            this.ScreenManager = Game.ScreenManager;
            this.EnviroManager = Game.EnviroManager;
            this.CameraManager = Game.CameraManager;

            // Game's managers must already exist here, and CurrentCamera must be non-null by Load
            // because every Populate method reads it.
            CameraIdDictionary = this.CameraManager.CameraIdDictionary;
            CameraNameDictionary = this.CameraManager.CameraNameDictionary;

            CurrentScene = Game.EnviroManager.CurrentEnvironment;
            CurrentCamera = CameraManager.CurrentCamera;


            PopulatingFields = false;
            // Runs after the references are set, so any handler wired here can already reach the
            // managers.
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
        
        // Initialize all form components
        private void InitializeComponent()
        {
            this.CameraNameTitle = new System.Windows.Forms.Label();
            this.CameraName = new System.Windows.Forms.TextBox();
            this.RemoveCamera = new System.Windows.Forms.Button();
            this.AddCamera = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.CameraSelect = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.RollMin = new System.Windows.Forms.TextBox();
            this.PitchMin = new System.Windows.Forms.TextBox();
            this.YawMin = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.TgtZ = new System.Windows.Forms.TextBox();
            this.TgtY = new System.Windows.Forms.TextBox();
            this.TgtX = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.PosZ = new System.Windows.Forms.TextBox();
            this.PosY = new System.Windows.Forms.TextBox();
            this.PosX = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.CameraRoll = new System.Windows.Forms.TextBox();
            this.CameraPitch = new System.Windows.Forms.TextBox();
            this.CameraYaw = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.FieldOfView = new System.Windows.Forms.TextBox();
            this.FarPlane = new System.Windows.Forms.TextBox();
            this.NearPlane = new System.Windows.Forms.TextBox();
            this.CameraTypeBox = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.YawMax = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.PitchMax = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.RollMax = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // CameraNameTitle
            // 
            this.CameraNameTitle.AutoSize = true;
            this.CameraNameTitle.Location = new System.Drawing.Point(9, 70);
            this.CameraNameTitle.Name = "CameraNameTitle";
            this.CameraNameTitle.Size = new System.Drawing.Size(74, 13);
            this.CameraNameTitle.TabIndex = 130;
            this.CameraNameTitle.Text = "Camera Name";
            // 
            // CameraName
            // 
            this.CameraName.Location = new System.Drawing.Point(8, 87);
            this.CameraName.Name = "CameraName";
            this.CameraName.Size = new System.Drawing.Size(151, 20);
            this.CameraName.TabIndex = 129;
            this.CameraName.TextChanged += new System.EventHandler(this.CameraName_TextChanged);
            // 
            // RemoveCamera
            // 
            this.RemoveCamera.Location = new System.Drawing.Point(141, 44);
            this.RemoveCamera.Name = "RemoveCamera";
            this.RemoveCamera.Size = new System.Drawing.Size(22, 22);
            this.RemoveCamera.TabIndex = 128;
            this.RemoveCamera.Text = "-";
            this.RemoveCamera.UseVisualStyleBackColor = true;
            this.RemoveCamera.Click += new System.EventHandler(this.RemoveCamera_Click);
            // 
            // AddCamera
            // 
            this.AddCamera.Location = new System.Drawing.Point(113, 44);
            this.AddCamera.Name = "AddCamera";
            this.AddCamera.Size = new System.Drawing.Size(22, 22);
            this.AddCamera.TabIndex = 127;
            this.AddCamera.Text = "+";
            this.AddCamera.UseVisualStyleBackColor = true;
            this.AddCamera.Click += new System.EventHandler(this.AddCamera_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 27);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(76, 13);
            this.label13.TabIndex = 126;
            this.label13.Text = "Camera Select";
            // 
            // CameraSelect
            // 
            this.CameraSelect.FormattingEnabled = true;
            this.CameraSelect.Location = new System.Drawing.Point(8, 44);
            this.CameraSelect.Name = "CameraSelect";
            this.CameraSelect.Size = new System.Drawing.Size(98, 21);
            this.CameraSelect.TabIndex = 125;
            this.CameraSelect.SelectedValueChanged += new System.EventHandler(this.CameraSelect_SelectedValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(64, 101);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(43, 13);
            this.label9.TabIndex = 124;
            this.label9.Text = "Roll Mn";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(64, 60);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(49, 13);
            this.label11.TabIndex = 123;
            this.label11.Text = "Pitch Mn";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(61, 20);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(46, 13);
            this.label12.TabIndex = 122;
            this.label12.Text = "Yaw Mn";
            // 
            // RollMin
            // 
            this.RollMin.Location = new System.Drawing.Point(64, 117);
            this.RollMin.Name = "RollMin";
            this.RollMin.Size = new System.Drawing.Size(46, 20);
            this.RollMin.TabIndex = 121;
            this.RollMin.TextChanged += new System.EventHandler(this.RollMin_TextChanged);
            // 
            // PitchMin
            // 
            this.PitchMin.Location = new System.Drawing.Point(64, 76);
            this.PitchMin.Name = "PitchMin";
            this.PitchMin.Size = new System.Drawing.Size(46, 20);
            this.PitchMin.TabIndex = 120;
            this.PitchMin.TextChanged += new System.EventHandler(this.PitchMin_TextChanged);
            // 
            // YawMin
            // 
            this.YawMin.Location = new System.Drawing.Point(64, 36);
            this.YawMin.Name = "YawMin";
            this.YawMin.Size = new System.Drawing.Size(46, 20);
            this.YawMin.TabIndex = 119;
            this.YawMin.TextChanged += new System.EventHandler(this.YawMin_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 60);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(78, 13);
            this.label8.TabIndex = 118;
            this.label8.Text = "Target Position";
            // 
            // TgtZ
            // 
            this.TgtZ.Location = new System.Drawing.Point(112, 76);
            this.TgtZ.Name = "TgtZ";
            this.TgtZ.Size = new System.Drawing.Size(46, 20);
            this.TgtZ.TabIndex = 117;
            this.TgtZ.TextChanged += new System.EventHandler(this.Target_TextChanged);
            // 
            // TgtY
            // 
            this.TgtY.Location = new System.Drawing.Point(60, 76);
            this.TgtY.Name = "TgtY";
            this.TgtY.Size = new System.Drawing.Size(46, 20);
            this.TgtY.TabIndex = 116;
            this.TgtY.TextChanged += new System.EventHandler(this.Target_TextChanged);
            // 
            // TgtX
            // 
            this.TgtX.Location = new System.Drawing.Point(8, 76);
            this.TgtX.Name = "TgtX";
            this.TgtX.Size = new System.Drawing.Size(46, 20);
            this.TgtX.TabIndex = 115;
            this.TgtX.TextChanged += new System.EventHandler(this.Target_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 21);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(78, 13);
            this.label10.TabIndex = 114;
            this.label10.Text = "Vector Position";
            // 
            // PosZ
            // 
            this.PosZ.Location = new System.Drawing.Point(112, 37);
            this.PosZ.Name = "PosZ";
            this.PosZ.Size = new System.Drawing.Size(46, 20);
            this.PosZ.TabIndex = 113;
            this.PosZ.TextChanged += new System.EventHandler(this.Position_TextChanged);
            // 
            // PosY
            // 
            this.PosY.Location = new System.Drawing.Point(60, 37);
            this.PosY.Name = "PosY";
            this.PosY.Size = new System.Drawing.Size(46, 20);
            this.PosY.TabIndex = 112;
            this.PosY.TextChanged += new System.EventHandler(this.Position_TextChanged);
            // 
            // PosX
            // 
            this.PosX.Location = new System.Drawing.Point(8, 37);
            this.PosX.Name = "PosX";
            this.PosX.Size = new System.Drawing.Size(46, 20);
            this.PosX.TabIndex = 111;
            this.PosX.TextChanged += new System.EventHandler(this.Position_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 100);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(25, 13);
            this.label5.TabIndex = 110;
            this.label5.Text = "Roll";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 59);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(31, 13);
            this.label6.TabIndex = 109;
            this.label6.Text = "Pitch";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(28, 13);
            this.label7.TabIndex = 108;
            this.label7.Text = "Yaw";
            // 
            // CameraRoll
            // 
            this.CameraRoll.Location = new System.Drawing.Point(12, 117);
            this.CameraRoll.Name = "CameraRoll";
            this.CameraRoll.Size = new System.Drawing.Size(46, 20);
            this.CameraRoll.TabIndex = 107;
            this.CameraRoll.TextChanged += new System.EventHandler(this.CameraRoll_TextChanged);
            // 
            // CameraPitch
            // 
            this.CameraPitch.Location = new System.Drawing.Point(13, 76);
            this.CameraPitch.Name = "CameraPitch";
            this.CameraPitch.Size = new System.Drawing.Size(46, 20);
            this.CameraPitch.TabIndex = 106;
            this.CameraPitch.TextChanged += new System.EventHandler(this.CameraPitch_TextChanged);
            // 
            // CameraYaw
            // 
            this.CameraYaw.Location = new System.Drawing.Point(12, 36);
            this.CameraYaw.Name = "CameraYaw";
            this.CameraYaw.Size = new System.Drawing.Size(46, 20);
            this.CameraYaw.TabIndex = 105;
            this.CameraYaw.TextChanged += new System.EventHandler(this.CameraYaw_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(111, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(25, 13);
            this.label4.TabIndex = 104;
            this.label4.Text = "Fov";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(59, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 13);
            this.label3.TabIndex = 103;
            this.label3.Text = "Far";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 102;
            this.label2.Text = "Near";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 118);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 101;
            this.label1.Text = "Camera Type";
            // 
            // FieldOfView
            // 
            this.FieldOfView.Location = new System.Drawing.Point(114, 42);
            this.FieldOfView.Name = "FieldOfView";
            this.FieldOfView.Size = new System.Drawing.Size(46, 20);
            this.FieldOfView.TabIndex = 100;
            this.FieldOfView.TextChanged += new System.EventHandler(this.FieldOfView_TextChanged);
            // 
            // FarPlane
            // 
            this.FarPlane.Location = new System.Drawing.Point(62, 42);
            this.FarPlane.Name = "FarPlane";
            this.FarPlane.Size = new System.Drawing.Size(46, 20);
            this.FarPlane.TabIndex = 99;
            this.FarPlane.TextChanged += new System.EventHandler(this.FarPlane_TextChanged);
            // 
            // NearPlane
            // 
            this.NearPlane.Location = new System.Drawing.Point(10, 42);
            this.NearPlane.Name = "NearPlane";
            this.NearPlane.Size = new System.Drawing.Size(46, 20);
            this.NearPlane.TabIndex = 98;
            this.NearPlane.TextChanged += new System.EventHandler(this.NearPlane_TextChanged);
            // 
            // CameraTypeBox
            // 
            this.CameraTypeBox.Enabled = false;
            this.CameraTypeBox.FormattingEnabled = true;
            this.CameraTypeBox.Location = new System.Drawing.Point(12, 135);
            this.CameraTypeBox.Name = "CameraTypeBox";
            this.CameraTypeBox.Size = new System.Drawing.Size(98, 21);
            this.CameraTypeBox.TabIndex = 97;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.PosX);
            this.groupBox1.Controls.Add(this.PosY);
            this.groupBox1.Controls.Add(this.PosZ);
            this.groupBox1.Controls.Add(this.TgtX);
            this.groupBox1.Controls.Add(this.TgtY);
            this.groupBox1.Controls.Add(this.TgtZ);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Location = new System.Drawing.Point(12, 363);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(216, 108);
            this.groupBox1.TabIndex = 131;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Vector Positions";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.YawMax);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.PitchMax);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.RollMax);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.CameraYaw);
            this.groupBox2.Controls.Add(this.CameraPitch);
            this.groupBox2.Controls.Add(this.CameraRoll);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.YawMin);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.PitchMin);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.RollMin);
            this.groupBox2.Location = new System.Drawing.Point(12, 206);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(216, 151);
            this.groupBox2.TabIndex = 132;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Camera Axes";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(117, 20);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(45, 13);
            this.label14.TabIndex = 128;
            this.label14.Text = "Yaw Mx";
            // 
            // YawMax
            // 
            this.YawMax.Location = new System.Drawing.Point(117, 36);
            this.YawMax.Name = "YawMax";
            this.YawMax.Size = new System.Drawing.Size(46, 20);
            this.YawMax.TabIndex = 125;
            this.YawMax.TextChanged += new System.EventHandler(this.YawMax_TextChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(117, 101);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(42, 13);
            this.label15.TabIndex = 130;
            this.label15.Text = "Roll Mx";
            // 
            // PitchMax
            // 
            this.PitchMax.Location = new System.Drawing.Point(117, 76);
            this.PitchMax.Name = "PitchMax";
            this.PitchMax.Size = new System.Drawing.Size(46, 20);
            this.PitchMax.TabIndex = 126;
            this.PitchMax.TextChanged += new System.EventHandler(this.PitchMax_TextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(117, 60);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(48, 13);
            this.label16.TabIndex = 129;
            this.label16.Text = "Pitch Mx";
            // 
            // RollMax
            // 
            this.RollMax.Location = new System.Drawing.Point(117, 117);
            this.RollMax.Name = "RollMax";
            this.RollMax.Size = new System.Drawing.Size(46, 20);
            this.RollMax.TabIndex = 127;
            this.RollMax.TextChanged += new System.EventHandler(this.RollMax_TextChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.CameraSelect);
            this.groupBox3.Controls.Add(this.AddCamera);
            this.groupBox3.Controls.Add(this.CameraNameTitle);
            this.groupBox3.Controls.Add(this.RemoveCamera);
            this.groupBox3.Controls.Add(this.CameraName);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.CameraTypeBox);
            this.groupBox3.Location = new System.Drawing.Point(12, 27);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(216, 173);
            this.groupBox3.TabIndex = 133;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Selection Options";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.NearPlane);
            this.groupBox4.Controls.Add(this.FarPlane);
            this.groupBox4.Controls.Add(this.FieldOfView);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Location = new System.Drawing.Point(12, 477);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(216, 73);
            this.groupBox4.TabIndex = 134;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Camera Planes";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.removeToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(240, 24);
            this.menuStrip1.TabIndex = 135;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
            this.addToolStripMenuItem.Text = "Add New";
            this.addToolStripMenuItem.Click += new System.EventHandler(this.AddCamera_Click);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(105, 20);
            this.removeToolStripMenuItem.Text = "Remove Current";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.RemoveCamera_Click);
            // 
            // CameraAuthor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(240, 562);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "CameraAuthor";
            this.Text = "Cameras";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CameraAuthor_FormClosing);
            this.Load += new System.EventHandler(this.CameraAuthor_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        #endregion InitializeForm

        #region GeneralControlMethods

        /// <summary>
        /// Fills the fields once the form loads, when the controls exist and CurrentCamera has been
        /// cached.
        /// </summary>
        private void CameraAuthor_Load(object sender, EventArgs e)
        {
            PopulatePropertyFields();
        }

        private void CameraAuthor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Drops the overview's reference to this closing form.
            this.Overview.CameraAuthor = null;
        }

        /// <summary>
        /// The flag goes up first because every box assignment below raises a change event. The
        /// dictionaries and scene are re-read so a call after a reset or removal shows current
        /// data. CameraSelect is filled last: selecting the current name fires
        /// CameraSelect_SelectedValueChanged, which under the flag only updates CameraName.Enabled.
        /// The flag is lowered at the end even when this call is nested inside a handler, so later
        /// user edits go through.
        /// </summary>
        public void PopulatePropertyFields()
        {
            PopulatingFields = true;

            CameraIdDictionary = this.CameraManager.CameraIdDictionary;
            CameraNameDictionary = this.CameraManager.CameraNameDictionary;

            CurrentScene = Game.EnviroManager.CurrentEnvironment;

            PopulateCameraType();
            PopulateCameraPosition();
            PopulateCameraTarget();
            PopulateCameraPlanes();
            PopulateYawPitchRoll();
            PopulateCameraName();

            PopulateCameraSelect();

            PopulatingFields = false;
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

            YawMin.Text = CurrentCamera.YawMin.ToString();
            YawMax.Text = CurrentCamera.YawMax.ToString();
            PitchMin.Text = CurrentCamera.PitchMin.ToString();
            PitchMax.Text = CurrentCamera.PitchMax.ToString();
            RollMin.Text = CurrentCamera.RollMin.ToString();
            RollMax.Text = CurrentCamera.RollMax.ToString();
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

            // Picks the entry whose text equals the enum's ToString, so the four strings above
            // have to match the CameraType names.
            CameraTypeBox.SelectedItem = CurrentCamera.CameraType.ToString();
        }

        private void PopulateCameraSelect()
        {
            CameraSelect.Items.Clear();
            // Adds one entry per camera in the name dictionary, in its enumeration order. The
            // entry text is later used as the key back into that dictionary.
            foreach (var cam in CameraNameDictionary.Values)
            {
                CameraSelect.Items.Add(cam.Name);
            }
            // Fires SelectedValueChanged; the caller's flag keeps that handler from switching
            // cameras.
            CameraSelect.SelectedItem = CurrentCamera.Name;
        }

        #endregion

        #region PropertyEvents

        private void CameraBuilder_Load(object sender, EventArgs e)
        {
            PopulatePropertyFields();
        }
        
        private void CameraSelect_SelectedValueChanged(object sender, EventArgs e)
        {
            // Cameras named TargetCamera, FreeCamera, OrbitCamera or DefaultCamera get a locked
            // name box, and every other name stays editable. The single | evaluates all four
            // comparisons but gives the same result as ||.
            if (CameraSelect.SelectedItem.ToString() == "TargetCamera"
                | CameraSelect.SelectedItem.ToString() == "FreeCamera"
                | CameraSelect.SelectedItem.ToString() == "OrbitCamera"
                | CameraSelect.SelectedItem.ToString() == "DefaultCamera")
            {
                CameraName.Enabled = false;
            }
            else
            {
                CameraName.Enabled = true;
            }

            // The Enabled toggle sits above the guard so it also follows selections made while
            // fields are being filled.
            if (PopulatingFields) { return; }

            // Resolves the name to an ID through the name dictionary, then the ID to a camera
            // through the manager's ID dictionary. It then refills the fields for that camera and
            // mirrors the choice into the authoring tools' cCamera box.
            int id = CameraNameDictionary[CameraSelect.SelectedItem.ToString()].ID;
            CurrentCamera = CameraManager.CameraIdDictionary[id];
            PopulatePropertyFields();
            Game.AuthoringTools.cCamera.SelectedItem = CurrentCamera.Name;
        }

        private void CameraName_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields) { return; }

            // An empty box is ignored, so clearing the name keeps the camera's last non-empty
            // name. Each keystroke renames: typing "ab" into a cleared box gives the names "a" and
            // then "ab".
            if (CameraName.Text != "")
            {
                CurrentCamera.Name = CameraName.Text;
                CameraManager.CameraIdDictionary[CurrentCamera.ID].Name = CameraName.Text;
                CameraManager.ResetCameraData(); // saves the new name and rebuilds the name dictionary

                // Refills so CameraSelect lists the new name. The name box gets the same text
                // back, and the flag stops that from re-entering this handler.
                PopulatePropertyFields();
            }
        }

        private void CameraTypeBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (PopulatingFields) { return; }

            // Maps the selected label to CameraType, and any unknown label falls back to Default.
            // The fields are refilled afterwards.
            switch (CameraTypeBox.SelectedItem.ToString())
            {
                case "Default":
                    CameraManager.CameraIdDictionary[CurrentCamera.ID].CameraType = CameraType.Default;
                    break;
                case "Target":
                    CameraManager.CameraIdDictionary[CurrentCamera.ID].CameraType = CameraType.Target;
                    break;
                case "Free":
                    CameraManager.CameraIdDictionary[CurrentCamera.ID].CameraType = CameraType.Free;
                    break;
                case "Orbit":
                    CameraManager.CameraIdDictionary[CurrentCamera.ID].CameraType = CameraType.Orbit;
                    break;
                default:
                    CameraManager.CameraIdDictionary[CurrentCamera.ID].CameraType = CameraType.Default;
                    break;
            }
            System.Diagnostics.Debug.WriteLine(CameraManager.CameraIdDictionary[CurrentCamera.ID].CameraType.ToString());
            PopulatePropertyFields();
        }
        /// <summary>
        /// Single add-camera window kept between clicks.
        /// </summary>
        public AddCamera AddCameraDialogue { get => addCameraDialogue; set => addCameraDialogue = value; }
        AddCamera addCameraDialogue;
        /// <summary>
        /// The first click creates and shows the window; every click then restores it, shows it and
        /// brings it to the front. If the kept window was closed and disposed, these calls throw.
        /// The catch then discards it and calls this handler again, which finds the field null and
        /// builds a fresh one.
        /// </summary>
        private void AddCamera_Click(object sender, EventArgs e)
        {
            if (AddCameraDialogue == null)
            {
                AddCameraDialogue = new AddCamera(Game);
                AddCameraDialogue.Show();
            }
            try
            {
                AddCameraDialogue.WindowState = FormWindowState.Normal;
                AddCameraDialogue.Show();
                AddCameraDialogue.Activate();
            }
            catch
            {
                AddCameraDialogue.Close();
                AddCameraDialogue = null;
                AddCamera_Click(this, e);
            }
        }

        private void RemoveCamera_Click(object sender, EventArgs e)
        {
            // With no selected name there is nothing to remove, so it logs and returns.
            if (CameraSelect.SelectedItem == null || CameraSelect.SelectedItem.ToString() == "")
            {
                System.Diagnostics.Debug.WriteLine("Camera not selected");
                return;
            }

            // Both indexes come from the name: the position in CameraData.CameraList and the key
            // in CameraIdDictionary. The data list is shortened before the ID lookup runs.
            string name = CameraSelect.SelectedItem.ToString();
            int DataId = Game.CameraManager.GetCameraDataListIdFromName(name);
            Game.CameraManager.CameraData.CameraList.RemoveAt(DataId);

            int id = Game.CameraManager.GetCameraListIdFromName(name);
            Game.CameraManager.CameraIdDictionary.Remove(id);
            // The screen is repointed only when at least one camera remains to take its place.
            if (Game.ScreenManager.CurrentScreen.DefaultCameraID == id && Game.CameraManager.CameraData.CameraList.Count > 0)
            {
                Game.AuthoringTools.cCamera.SelectedItem = Game.CameraManager.CameraData.CameraList[0].Name; // the screen takes the first camera left, and is saved
            }

            // Saving before loading makes the reload read the list without the removed camera.
            // CurrentCamera is then re-read from the manager, since the old one may be the camera
            // just removed.
            Game.CameraManager.SaveCameraData();
            Game.CameraManager.LoadCameraData();
            CurrentCamera = CameraManager.CurrentCamera;

            // If the environment used the removed camera, it is pointed at the first remaining
            // one, then saved and reloaded. With no cameras left, CameraList[0] throws before
            // anything is assigned, and the catch only logs, leaving the environment as it was.
            if (Game.EnviroManager.CurrentEnvironment.DefaultCameraID == id)
            {
                try
                {
                    Game.EnviroManager.CurrentEnvironment.CameraName = Game.CameraManager.CameraData.CameraList[0].Name;
                    Game.EnviroManager.CurrentEnvironment.DefaultCameraID = Game.CameraManager.CameraData.CameraList[0].ID;
                    Game.EnviroManager.SaveEnvironmentData();
                    Game.EnviroManager.LoadEnvironmentData();
                }
                catch { System.Diagnostics.Debug.WriteLine("Camera replace error!"); }
            }

            // Refills the fields so the selection list drops the removed name.
            PopulatePropertyFields();
        }
        
        private void Position_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields) { return; }

            // For each axis, empty text or a lone "-" counts as 0, so a negative number still
            // being typed yields a vector. Text that fails to parse also gives 0, because TryParse
            // writes 0 on failure. Parsing uses the current culture.
            Microsoft.Xna.Framework.Vector3 vector = new Microsoft.Xna.Framework.Vector3();
            if (PosX.Text == "" || PosX.Text == "-") { vector.X = 0; }
            else float.TryParse(PosX.Text, out vector.X);
            if (PosY.Text == "" || PosY.Text == "-") { vector.Y = 0; }
            else float.TryParse(PosY.Text, out vector.Y);
            if (PosZ.Text == "" || PosZ.Text == "-") { vector.Z = 0; }
            else float.TryParse(PosZ.Text, out vector.Z);

            // The camera is found by the selected name, and the position is stored on every
            // keystroke.
            int id = CameraNameDictionary[CameraSelect.SelectedItem.ToString()].ID;
            CameraManager.CameraIdDictionary[id].Position = vector;
            
            // ResetCameraData waits until all three boxes hold more than "" or "-". For example, X
            // "-", Y "5" and Z "2.5" store (0, 5, 2.5) on the camera but skip the reset until X
            // reads something like "-3".
            if (PosX.Text == "" || PosX.Text == "-") { return; }
            if (PosY.Text == "" || PosY.Text == "-") { return; }
            if (PosZ.Text == "" || PosZ.Text == "-") { return; }

            CameraManager.ResetCameraData();
        }
        
        /// <summary>
        /// Applies the same parsing and reset rules as Position_TextChanged to the three target
        /// boxes.
        /// </summary>
        private void Target_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields) { return; }

            Microsoft.Xna.Framework.Vector3 vector = new Microsoft.Xna.Framework.Vector3();
            if (TgtX.Text == "" || TgtX.Text == "-") { vector.X = 0; }
            else float.TryParse(TgtX.Text, out vector.X);
            if (TgtY.Text == "" || TgtY.Text == "-") { vector.Y = 0; }
            else float.TryParse(TgtY.Text, out vector.Y);
            if (TgtZ.Text == "" || TgtZ.Text == "-") { vector.Z = 0; }
            else float.TryParse(TgtZ.Text, out vector.Z);

            int id = CameraNameDictionary[CameraSelect.SelectedItem.ToString()].ID;
            CameraManager.CameraIdDictionary[id].Target = vector;

            if (TgtX.Text == "" || TgtX.Text == "-") { return; }
            if (TgtY.Text == "" || TgtY.Text == "-") { return; }
            if (TgtZ.Text == "" || TgtZ.Text == "-") { return; }

            CameraManager.ResetCameraData();
        }

        private void NearPlane_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields) { return; }

            // Unlike the vector boxes, empty, "-" or unparseable text falls back to 1, not 0, so
            // "abc" stores a near plane of 1. Projection and view matrices are rebuilt before the
            // reset because the plane feeds the projection.
            float near = 0;
            if (NearPlane.Text == "" || NearPlane.Text == "-") { near = 1; }
            else if (!float.TryParse(NearPlane.Text, out near)) { near = 1; }
            int id = CameraNameDictionary[CameraSelect.SelectedItem.ToString()].ID;
            CameraManager.CameraIdDictionary[id].NearPlane = near;
            CameraManager.CameraIdDictionary[id].CreateProjectionMatrix();
            CameraManager.CameraIdDictionary[id].CreateViewMatrix();
            CameraManager.ResetCameraData();
        }

        private void FarPlane_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields) { return; }

            // Uses the same fallback of 1 and the same matrix rebuild for the far plane.
            float far = 0;
            if (FarPlane.Text == "" || FarPlane.Text == "-") { far = 1; }
            else if (!float.TryParse(FarPlane.Text, out far)) { far = 1; }
            int id = CameraNameDictionary[CameraSelect.SelectedItem.ToString()].ID;
            CameraManager.CameraIdDictionary[id].FarPlane = far;
            CameraManager.CameraIdDictionary[id].CreateProjectionMatrix();
            CameraManager.CameraIdDictionary[id].CreateViewMatrix();
            CameraManager.ResetCameraData();
        }

        private void FieldOfView_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields) { return; }

            // Uses the same fallback of 1 for field of view. It is stored as typed, in whatever
            // unit the camera expects.
            float fov = 0;
            if (FieldOfView.Text == "" || FieldOfView.Text == "-") { fov = 1; }
            else if (!float.TryParse(FieldOfView.Text, out fov)) { fov = 1; }
            int id = CameraNameDictionary[CameraSelect.SelectedItem.ToString()].ID;
            CameraManager.CameraIdDictionary[id].FieldOfView = fov;
            CameraManager.CameraIdDictionary[id].CreateProjectionMatrix();
            CameraManager.CameraIdDictionary[id].CreateViewMatrix();
            CameraManager.ResetCameraData();
        }

        private void CameraYaw_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields) { return; }

            // Yaw uses the same fallback of 1, then resets camera data without rebuilding matrices
            // here.
            float yaw = 0;
            if (CameraYaw.Text == "" || CameraYaw.Text == "-") { yaw = 1; }
            else if (!float.TryParse(CameraYaw.Text, out yaw)) { yaw = 1; }
            int id = CameraNameDictionary[CameraSelect.SelectedItem.ToString()].ID;
            CameraManager.CameraIdDictionary[id].CameraYaw = yaw;
            CameraManager.ResetCameraData();
        }

        private void CameraPitch_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields) { return; }

            // Pitch follows the yaw pattern: empty, "-" or bad text becomes 1 before it is stored.
            float pitch = 0;
            if (CameraPitch.Text == "" || CameraPitch.Text == "-") { pitch = 1; }
            else if (!float.TryParse(CameraPitch.Text, out pitch)) { pitch = 1; }
            int id = CameraNameDictionary[CameraSelect.SelectedItem.ToString()].ID;
            CameraManager.CameraIdDictionary[id].CameraPitch = pitch;
            CameraManager.ResetCameraData();
        }

        private void CameraRoll_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields) { return; }

            // Roll follows the yaw pattern with the same fallback of 1.
            float roll = 0;
            if (CameraRoll.Text == "" || CameraRoll.Text == "-") { roll = 1; }
            else if (!float.TryParse(CameraRoll.Text, out roll)) { roll = 1; }
            int id = CameraNameDictionary[CameraSelect.SelectedItem.ToString()].ID;
            CameraManager.CameraIdDictionary[id].CameraRoll = roll;
            CameraManager.ResetCameraData();
        }

        private void YawMin_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields) { return; }

            // The six limit handlers parse like the yaw box: empty, "-" or bad text becomes 1. The
            // value goes to the camera chosen by name in CameraSelect, then camera data is reset.
            float min = 0;
            if (YawMin.Text == "" || YawMin.Text == "-") { min = 1; }
            else if (!float.TryParse(YawMin.Text, out min)) { min = 1; }
            int id = CameraNameDictionary[CameraSelect.SelectedItem.ToString()].ID;
            CameraManager.CameraIdDictionary[id].YawMin = min;
            CameraManager.ResetCameraData();
        }

        private void YawMax_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields) { return; }

            float max = 0;
            if (YawMax.Text == "" || YawMax.Text == "-") { max = 1; }
            else if (!float.TryParse(YawMax.Text, out max)) { max = 1; }
            int id = CameraNameDictionary[CameraSelect.SelectedItem.ToString()].ID;
            CameraManager.CameraIdDictionary[id].YawMax = max;
            CameraManager.ResetCameraData();
        }

        private void PitchMin_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields) { return; }

            float min = 0;
            if (PitchMin.Text == "" || PitchMin.Text == "-") { min = 1; }
            else if (!float.TryParse(PitchMin.Text, out min)) { min = 1; }
            int id = CameraNameDictionary[CameraSelect.SelectedItem.ToString()].ID;
            CameraManager.CameraIdDictionary[id].PitchMin = min;
            CameraManager.ResetCameraData();
        }

        private void PitchMax_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields) { return; }

            float max = 0;
            if (PitchMax.Text == "" || PitchMax.Text == "-") { max = 1; }
            else if (!float.TryParse(PitchMax.Text, out max)) { max = 1; }
            int id = CameraNameDictionary[CameraSelect.SelectedItem.ToString()].ID;
            CameraManager.CameraIdDictionary[id].PitchMax = max;
            CameraManager.ResetCameraData();
        }

        private void RollMin_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields) { return; }

            float min = 0;
            if (RollMin.Text == "" || RollMin.Text == "-") { min = 1; }
            else if (!float.TryParse(RollMin.Text, out min)) { min = 1; }
            int id = CameraNameDictionary[CameraSelect.SelectedItem.ToString()].ID;
            CameraManager.CameraIdDictionary[id].RollMin = min;
            CameraManager.ResetCameraData();
        }
        
        private void RollMax_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields) { return; }

            float max = 0;
            if (RollMax.Text == "" || RollMax.Text == "-") { max = 1; }
            else if (!float.TryParse(RollMax.Text, out max)) { max = 1; }
            int id = CameraNameDictionary[CameraSelect.SelectedItem.ToString()].ID;
            CameraManager.CameraIdDictionary[id].RollMax = max;
            CameraManager.ResetCameraData();
        }

        #endregion


    }
}
