/*
 * Runs the authoring overview window for a running Game1. It lists the cameras, environments and
 * screens held by the game's managers, lets the user pick the current screen, give that screen an
 * environment and a default camera, and choose the entry, pause and game screens. Combo-box and
 * menu events write into the managers, and most changes then raise ScreenSaveEvent, whose handler
 * the constructor wires to Game.AuthoringEvents. PopulatePropertyFields refills every list from
 * the manager dictionaries while PopulatingFields tells the handlers to ignore those selections
 * made in code, and the Authoring menu opens child tool forms, one instance per field, which this
 * form closes when it closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using XNA_Engine_5_0_0;
using System.IO;

namespace XNA_Engine_5_0_0
{
    /// <summary>
    /// Top-level authoring form. It holds the game and its managers as properties set in the
    /// constructor, and it owns the child tool windows it opens.
    /// </summary>
    public class OverviewAuthor : Form
    {
        /// <summary>
        /// Designer container. InitializeComponent does not assign it, so Dispose only releases it
        /// when something else has set it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// True while PopulatePropertyFields writes selections into the controls. Each
        /// value-changed handler checks it first and returns, so refilling the lists does not write
        /// the same values back to the managers or save them again.
        /// </summary>
        public bool PopulatingFields = false;

        /// <summary>
        /// The manager properties must be set before CurrentScreenHack reads ScreenManager.
        /// Game.AuthoringEvents must already exist, because its handlers are attached here.
        /// InitializeComponent runs last, so no control event fires during this setup.
        /// </summary>
        public OverviewAuthor(Game1 Game) : base()
        {

            this.Game = Game;
            this.SceneManager = Game.EnviroManager;
            this.ScreenManager = Game.ScreenManager;
            this.CameraManager = Game.CameraManager;

            // Makes the entry screen current before the form is built, so the debug line and the
            // later PopulatePropertyFields both see that screen as selected.
            this.CurrentScreenHack();

            System.Diagnostics.Debug.WriteLine("Hack CurrentScreen: " + this.ScreenManager.CurrentScreen.Name);

            // The selection handlers raise ScreenSaveEvent with no subscriber check, so these
            // subscriptions must be in place before the form can receive user input.
            this.CameraSaveEvent += new CameraSaveEventHandler(this.Game.AuthoringEvents.AE_CameraSaveEvent );
            this.ScreenSaveEvent += new ScreenSaveEventHandler(this.Game.AuthoringEvents.AE_ScreenSaveEvent);
            this.EnviroSaveEvent += new EnviroSaveEventHandler(this.Game.AuthoringEvents.AE_EnviroSaveEvent);
            this.InitializeComponent();
        }

        /// <summary>
        /// Looks the entry screen up by its ScreenID in ScreenIdDictionary instead of assigning
        /// EntryScreen directly, so the current screen becomes the dictionary's instance for that
        /// ID. An ID missing from the dictionary throws KeyNotFoundException.
        /// </summary>
        private void CurrentScreenHack()
        { 
             this.ScreenManager.CurrentScreen = this.ScreenManager.ScreenIdDictionary[this.ScreenManager.EntryScreen.ScreenID]; 
        }
        #region properties
        public Main AuthorMain
        {
            get { return this.authorMain; }
            set { this.authorMain = value; }
        }

        public Game1 Game
        {
            get { return this.game; }
            set { this.game = value; }
        }
        public ScreenManager ScreenManager
        {
            get { return this.screenManager; }
            set { this.screenManager = value; }
        }

        public EnviroManager SceneManager
        {
            get { return this.sceneManager; }
            set { this.sceneManager = value; }
        }

        public CameraManager CameraManager
        {
            get { return this.cameraManager; }
            set { this.cameraManager = value; }
        }

        /// <summary>
        /// The getter resolves the manager's current camera by ID through CameraIdDictionary and
        /// returns the dictionary's instance for that ID; a missing ID throws. The setter assigns
        /// the camera without any lookup.
        /// </summary>
        public DefaultCamera CurrentCamera
        {
            get
            {
                return this.CameraManager.CameraIdDictionary[this.CameraManager.CurrentCamera.ID];
            }
            set
            {
                this.CameraManager.CurrentCamera = value;
            }
        }
        /// <summary>
        /// Works like CurrentCamera but for environments. Setting it also calls
        /// ResetEnvironmentData on the manager right after the assignment.
        /// </summary>
        public DummyEnvironment CurrentScene
        {
            get
            {
                return this.SceneManager.EnviroIdDictionary[this.SceneManager.CurrentEnvironment.ID]; 
            }
            set
            {
                this.SceneManager.CurrentEnvironment = value;
                this.SceneManager.ResetEnvironmentData();
            }
        }

        /// <summary>
        /// Resolves by Name through ScreenNameDictionary, not by ID, so screen names act as unique
        /// keys. The screen combo boxes rely on the same name lookup.
        /// </summary>
        public DummyScreen CurrentScreen
        {
            get
            {
                return this.ScreenManager.ScreenNameDictionary[this.ScreenManager.CurrentScreen.Name];
            }
            set
            {
                this.ScreenManager.CurrentScreen = value;
            }
        }
        #endregion

        #region events
        public event CameraSaveEventHandler CameraSaveEvent;
        public event ScreenSaveEventHandler ScreenSaveEvent;
        public event EnviroSaveEventHandler EnviroSaveEvent;

        public delegate void CameraSaveEventHandler(DefaultCamera camera);
        public delegate void ScreenSaveEventHandler(DummyScreen screen);
        public delegate void EnviroSaveEventHandler(DummyEnvironment enviro);
        #endregion

        #region controls

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label PauseScreenLab;
        public System.Windows.Forms.ComboBox PauseScreenBox;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.ComboBox EntryScreenBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem screenAuthorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sceneAuthorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cameraAuthorToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ToolStripMenuItem translationToolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem characterBuilderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scenarioBuilderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem autoSaveToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem savingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modeToolStripMenuItem;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox ShowMouse;
        private System.Windows.Forms.ComboBox ResolutionBox;
        private System.Windows.Forms.ToolStripMenuItem AuthorTrue;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem dialogueBuilderToolStripMenuItem;
        /// <summary>
        /// Lists every screen by name, and the selected string is the key back into
        /// ScreenNameDictionary. The designer leaves cEnvironment and cCamera disabled, along with
        /// the Special Screens and Shell Data group boxes.
        /// </summary>
        public System.Windows.Forms.ComboBox cScreen;
        public System.Windows.Forms.ComboBox cEnvironment;
        public System.Windows.Forms.ComboBox cCamera;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.ComboBox gScreen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem cutScenesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setScenarioToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SetScenario1;
        private System.Windows.Forms.ToolStripMenuItem SetScenario2;
        private System.Windows.Forms.ToolStripMenuItem SetScenario3;
        private System.Windows.Forms.ToolStripMenuItem SetScenario4;
        private System.Windows.Forms.ToolStripMenuItem convoTranslationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem convoBuilderToolStripMenuItem;

        #endregion

        #region properties

        /// <summary>
        /// References to open child tool windows. Each stays null until its menu item first opens
        /// it, and FormClosing closes and nulls every one.
        /// </summary>
        public EnvironmentAuthor EnviroAuthor;
        public Main ScreenAuthor;
        public CameraAuthor CameraAuthor;
        public CharacterAuthor CharacterAuthor;
        public DialogAuthor DialogAuthor;
        public ScenarioAuthor ScenarioAuthor;
        public ScreenTranslate ScreenTranslationTool;
        public ConvoTranslate ConvoTranslationTool;
        public ConvoBuilder ConversationBuilder;

        private XNA_Engine_5_0_0.Main authorMain;
        private XNA_Engine_5_0_0.Game1 game;
        private XNA_Engine_5_0_0.ScreenManager screenManager;
        private XNA_Engine_5_0_0.EnviroManager sceneManager;
        private XNA_Engine_5_0_0.CameraManager cameraManager;
        #endregion

        #region eventshandlers

        /// <summary>
        /// Clean up any resources being used.   
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on an explicit dispose, then lets Form dispose
            // its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cScreen = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cEnvironment = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cCamera = new System.Windows.Forms.ComboBox();
            this.PauseScreenLab = new System.Windows.Forms.Label();
            this.PauseScreenBox = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.EntryScreenBox = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.gScreen = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.autoSaveToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.screenAuthorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sceneAuthorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cameraAuthorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.characterBuilderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dialogueBuilderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.scenarioBuilderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutScenesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.translationToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convoTranslationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.convoBuilderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.savingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setScenarioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SetScenario1 = new System.Windows.Forms.ToolStripMenuItem();
            this.SetScenario2 = new System.Windows.Forms.ToolStripMenuItem();
            this.SetScenario3 = new System.Windows.Forms.ToolStripMenuItem();
            this.SetScenario4 = new System.Windows.Forms.ToolStripMenuItem();
            this.modeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AuthorTrue = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.ShowMouse = new System.Windows.Forms.CheckBox();
            this.ResolutionBox = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // cScreen
            // 
            this.cScreen.FormattingEnabled = true;
            this.cScreen.Location = new System.Drawing.Point(12, 42);
            this.cScreen.Name = "cScreen";
            this.cScreen.Size = new System.Drawing.Size(190, 21);
            this.cScreen.TabIndex = 0;
            this.cScreen.SelectedIndexChanged += new System.EventHandler(this.cScreen_SelectedIndexChanged);
            this.cScreen.SelectedValueChanged += new System.EventHandler(this.cScreen_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Current Screen";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Current Environment";
            // 
            // cEnvironment
            // 
            this.cEnvironment.Enabled = false;
            this.cEnvironment.FormattingEnabled = true;
            this.cEnvironment.Location = new System.Drawing.Point(12, 83);
            this.cEnvironment.Name = "cEnvironment";
            this.cEnvironment.Size = new System.Drawing.Size(190, 21);
            this.cEnvironment.TabIndex = 2;
            this.cEnvironment.SelectedValueChanged += new System.EventHandler(this.cEnvironment_SelectedValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 106);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Current Camera";
            // 
            // cCamera
            // 
            this.cCamera.Enabled = false;
            this.cCamera.FormattingEnabled = true;
            this.cCamera.Location = new System.Drawing.Point(12, 123);
            this.cCamera.Name = "cCamera";
            this.cCamera.Size = new System.Drawing.Size(190, 21);
            this.cCamera.TabIndex = 4;
            this.cCamera.SelectedValueChanged += new System.EventHandler(this.cCamera_SelectedValueChanged);
            // 
            // PauseScreenLab
            // 
            this.PauseScreenLab.AutoSize = true;
            this.PauseScreenLab.Location = new System.Drawing.Point(9, 67);
            this.PauseScreenLab.Name = "PauseScreenLab";
            this.PauseScreenLab.Size = new System.Drawing.Size(74, 13);
            this.PauseScreenLab.TabIndex = 13;
            this.PauseScreenLab.Text = "Pause Screen";
            // 
            // PauseScreenBox
            // 
            this.PauseScreenBox.FormattingEnabled = true;
            this.PauseScreenBox.Location = new System.Drawing.Point(12, 84);
            this.PauseScreenBox.Name = "PauseScreenBox";
            this.PauseScreenBox.Size = new System.Drawing.Size(190, 21);
            this.PauseScreenBox.TabIndex = 12;
            this.PauseScreenBox.SelectedValueChanged += new System.EventHandler(this.PauseScreenBox_SelectedValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Entry Screen";
            // 
            // EntryScreenBox
            // 
            this.EntryScreenBox.FormattingEnabled = true;
            this.EntryScreenBox.Location = new System.Drawing.Point(12, 43);
            this.EntryScreenBox.Name = "EntryScreenBox";
            this.EntryScreenBox.Size = new System.Drawing.Size(190, 21);
            this.EntryScreenBox.TabIndex = 10;
            this.EntryScreenBox.SelectedValueChanged += new System.EventHandler(this.EntryScreenBox_SelectedValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.gScreen);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.PauseScreenLab);
            this.groupBox1.Controls.Add(this.EntryScreenBox);
            this.groupBox1.Controls.Add(this.PauseScreenBox);
            this.groupBox1.Enabled = false;
            this.groupBox1.Location = new System.Drawing.Point(12, 202);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(216, 156);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Special Screens";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 108);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 13);
            this.label8.TabIndex = 15;
            this.label8.Text = "Game Screen";
            // 
            // gScreen
            // 
            this.gScreen.FormattingEnabled = true;
            this.gScreen.Location = new System.Drawing.Point(12, 125);
            this.gScreen.Name = "gScreen";
            this.gScreen.Size = new System.Drawing.Size(190, 21);
            this.gScreen.TabIndex = 14;
            this.gScreen.SelectedValueChanged += new System.EventHandler(this.GameScreenBox_SelectedValueChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.cScreen);
            this.groupBox3.Controls.Add(this.cEnvironment);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.cCamera);
            this.groupBox3.Location = new System.Drawing.Point(12, 41);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(216, 155);
            this.groupBox3.TabIndex = 16;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Primary Selection";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolsToolStripMenuItem,
            this.savingToolStripMenuItem,
            this.modeToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(240, 24);
            this.menuStrip1.TabIndex = 17;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.loadToolStripMenuItem,
            this.toolStripSeparator2,
            this.autoSaveToolStripMenuItem1});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(37, 20);
            this.toolStripMenuItem1.Text = "File";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Enabled = false;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.saveToolStripMenuItem.Text = "Save";
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Enabled = false;
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.loadToolStripMenuItem.Text = "Load";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // autoSaveToolStripMenuItem1
            // 
            this.autoSaveToolStripMenuItem1.Checked = true;
            this.autoSaveToolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autoSaveToolStripMenuItem1.Enabled = false;
            this.autoSaveToolStripMenuItem1.Name = "autoSaveToolStripMenuItem1";
            this.autoSaveToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.autoSaveToolStripMenuItem1.Text = "Auto Save";
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.screenAuthorToolStripMenuItem,
            this.sceneAuthorToolStripMenuItem,
            this.cameraAuthorToolStripMenuItem,
            this.toolStripSeparator1,
            this.characterBuilderToolStripMenuItem,
            this.dialogueBuilderToolStripMenuItem,
            this.toolStripSeparator3,
            this.scenarioBuilderToolStripMenuItem,
            this.cutScenesToolStripMenuItem,
            this.toolStripSeparator4,
            this.translationToolToolStripMenuItem,
            this.convoTranslationToolStripMenuItem,
            this.toolStripSeparator5,
            this.convoBuilderToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(73, 20);
            this.toolsToolStripMenuItem.Text = "Authoring";
            // 
            // screenAuthorToolStripMenuItem
            // 
            this.screenAuthorToolStripMenuItem.Enabled = false;
            this.screenAuthorToolStripMenuItem.Name = "screenAuthorToolStripMenuItem";
            this.screenAuthorToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.screenAuthorToolStripMenuItem.Text = "Display Builder";
            this.screenAuthorToolStripMenuItem.Click += new System.EventHandler(this.screenAuthorToolStripMenuItem_Click);
            // 
            // sceneAuthorToolStripMenuItem
            // 
            this.sceneAuthorToolStripMenuItem.Enabled = false;
            this.sceneAuthorToolStripMenuItem.Name = "sceneAuthorToolStripMenuItem";
            this.sceneAuthorToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.sceneAuthorToolStripMenuItem.Text = "Environment Builder";
            this.sceneAuthorToolStripMenuItem.Click += new System.EventHandler(this.sceneAuthorToolStripMenuItem_Click);
            // 
            // cameraAuthorToolStripMenuItem
            // 
            this.cameraAuthorToolStripMenuItem.Enabled = false;
            this.cameraAuthorToolStripMenuItem.Name = "cameraAuthorToolStripMenuItem";
            this.cameraAuthorToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.cameraAuthorToolStripMenuItem.Text = "Camera Builder";
            this.cameraAuthorToolStripMenuItem.Click += new System.EventHandler(this.cameraAuthorToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(181, 6);
            // 
            // characterBuilderToolStripMenuItem
            // 
            this.characterBuilderToolStripMenuItem.Enabled = false;
            this.characterBuilderToolStripMenuItem.Name = "characterBuilderToolStripMenuItem";
            this.characterBuilderToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.characterBuilderToolStripMenuItem.Text = "Character Builder";
            this.characterBuilderToolStripMenuItem.Click += new System.EventHandler(this.characterAuthorToolStripMenuItem_Click);
            // 
            // dialogueBuilderToolStripMenuItem
            // 
            this.dialogueBuilderToolStripMenuItem.Enabled = false;
            this.dialogueBuilderToolStripMenuItem.Name = "dialogueBuilderToolStripMenuItem";
            this.dialogueBuilderToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.dialogueBuilderToolStripMenuItem.Text = "Dialogue Builder";
            this.dialogueBuilderToolStripMenuItem.Visible = false;
            this.dialogueBuilderToolStripMenuItem.Click += new System.EventHandler(this.ConvoAuthorToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(181, 6);
            this.toolStripSeparator3.Visible = false;
            // 
            // scenarioBuilderToolStripMenuItem
            // 
            this.scenarioBuilderToolStripMenuItem.Enabled = false;
            this.scenarioBuilderToolStripMenuItem.Name = "scenarioBuilderToolStripMenuItem";
            this.scenarioBuilderToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.scenarioBuilderToolStripMenuItem.Text = "Scenario Builder";
            this.scenarioBuilderToolStripMenuItem.Visible = false;
            this.scenarioBuilderToolStripMenuItem.Click += new System.EventHandler(this.scenarioBuilderToolStripMenuItem_Click);
            // 
            // cutScenesToolStripMenuItem
            // 
            this.cutScenesToolStripMenuItem.Enabled = false;
            this.cutScenesToolStripMenuItem.Name = "cutScenesToolStripMenuItem";
            this.cutScenesToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.cutScenesToolStripMenuItem.Text = "Cut Scenes";
            this.cutScenesToolStripMenuItem.Visible = false;
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(181, 6);
            // 
            // translationToolToolStripMenuItem
            // 
            this.translationToolToolStripMenuItem.Name = "translationToolToolStripMenuItem";
            this.translationToolToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.translationToolToolStripMenuItem.Text = "ScreenTranslation";
            this.translationToolToolStripMenuItem.Click += new System.EventHandler(this.translationToolToolStripMenuItem_Click);
            // 
            // convoTranslationToolStripMenuItem
            // 
            this.convoTranslationToolStripMenuItem.Name = "convoTranslationToolStripMenuItem";
            this.convoTranslationToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.convoTranslationToolStripMenuItem.Text = "Convo Translation";
            this.convoTranslationToolStripMenuItem.Click += new System.EventHandler(this.convoTranslationToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(181, 6);
            // 
            // convoBuilderToolStripMenuItem
            // 
            this.convoBuilderToolStripMenuItem.Name = "convoBuilderToolStripMenuItem";
            this.convoBuilderToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.convoBuilderToolStripMenuItem.Text = "Conversation Builder";
            this.convoBuilderToolStripMenuItem.Click += new System.EventHandler(this.convoBuilderToolStripMenuItem_Click);
            // 
            // savingToolStripMenuItem
            // 
            this.savingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setScenarioToolStripMenuItem});
            this.savingToolStripMenuItem.Name = "savingToolStripMenuItem";
            this.savingToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.savingToolStripMenuItem.Text = "Options";
            // 
            // setScenarioToolStripMenuItem
            // 
            this.setScenarioToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SetScenario1,
            this.SetScenario2,
            this.SetScenario3,
            this.SetScenario4});
            this.setScenarioToolStripMenuItem.Enabled = false;
            this.setScenarioToolStripMenuItem.Name = "setScenarioToolStripMenuItem";
            this.setScenarioToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.setScenarioToolStripMenuItem.Text = "Set Scenario";
            // 
            // SetScenario1
            // 
            this.SetScenario1.CheckOnClick = true;
            this.SetScenario1.Name = "SetScenario1";
            this.SetScenario1.Size = new System.Drawing.Size(152, 22);
            this.SetScenario1.Text = "One";
            this.SetScenario1.Click += new System.EventHandler(this.SetScenario_Click);
            // 
            // SetScenario2
            // 
            this.SetScenario2.CheckOnClick = true;
            this.SetScenario2.Name = "SetScenario2";
            this.SetScenario2.Size = new System.Drawing.Size(152, 22);
            this.SetScenario2.Text = "Two";
            this.SetScenario2.Click += new System.EventHandler(this.SetScenario_Click);
            // 
            // SetScenario3
            // 
            this.SetScenario3.CheckOnClick = true;
            this.SetScenario3.Name = "SetScenario3";
            this.SetScenario3.Size = new System.Drawing.Size(152, 22);
            this.SetScenario3.Text = "Three";
            this.SetScenario3.Click += new System.EventHandler(this.SetScenario_Click);
            // 
            // SetScenario4
            // 
            this.SetScenario4.CheckOnClick = true;
            this.SetScenario4.Name = "SetScenario4";
            this.SetScenario4.Size = new System.Drawing.Size(152, 22);
            this.SetScenario4.Text = "Four";
            this.SetScenario4.Click += new System.EventHandler(this.SetScenario_Click);
            // 
            // modeToolStripMenuItem
            // 
            this.modeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AuthorTrue});
            this.modeToolStripMenuItem.Name = "modeToolStripMenuItem";
            this.modeToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
            this.modeToolStripMenuItem.Text = "Mode";
            // 
            // AuthorTrue
            // 
            this.AuthorTrue.CheckOnClick = true;
            this.AuthorTrue.Name = "AuthorTrue";
            this.AuthorTrue.Size = new System.Drawing.Size(152, 22);
            this.AuthorTrue.Text = "Authoring";
            this.AuthorTrue.Click += new System.EventHandler(this.ToggleAuthorMode_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.ShowMouse);
            this.groupBox4.Controls.Add(this.ResolutionBox);
            this.groupBox4.Enabled = false;
            this.groupBox4.Location = new System.Drawing.Point(12, 364);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(216, 100);
            this.groupBox4.TabIndex = 18;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Shell Data";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(94, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "Default Resolution";
            // 
            // ShowMouse
            // 
            this.ShowMouse.AutoSize = true;
            this.ShowMouse.Location = new System.Drawing.Point(12, 68);
            this.ShowMouse.Name = "ShowMouse";
            this.ShowMouse.Size = new System.Drawing.Size(136, 17);
            this.ShowMouse.TabIndex = 5;
            this.ShowMouse.Text = "Show Mouse In Engine";
            this.ShowMouse.UseVisualStyleBackColor = true;
            this.ShowMouse.CheckedChanged += new System.EventHandler(this.ShowMouse_CheckedChanged);
            // 
            // ResolutionBox
            // 
            this.ResolutionBox.FormattingEnabled = true;
            this.ResolutionBox.Items.AddRange(new object[] {
            "800x480",
            "800x600",
            "1024x768",
            "1280x720"});
            this.ResolutionBox.Location = new System.Drawing.Point(12, 41);
            this.ResolutionBox.Name = "ResolutionBox";
            this.ResolutionBox.Size = new System.Drawing.Size(190, 21);
            this.ResolutionBox.TabIndex = 4;
            this.ResolutionBox.SelectedValueChanged += new System.EventHandler(this.ResolutionBox_SelectedValueChanged);
            // 
            // OverviewAuthor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(240, 476);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "OverviewAuthor";
            this.Text = "Overview";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OverviewAuthor_FormClosing);
            this.Load += new System.EventHandler(this.OverviewAuthor_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// Runs after construction. It fills the controls, switches the game into authoring mode
        /// and shows that in the Mode menu check. Setting Checked in code does not raise Click, so
        /// ToggleAuthorMode_Click does not run here. FormClosing removes the ScreenChanged
        /// subscription again.
        /// </summary>
        private void OverviewAuthor_Load(object sender, EventArgs e)
        {
            this.PopulatePropertyFields();
            Game.AuthoringMode = true;
            AuthorTrue.Checked = Game.AuthoringMode;
            this.ScreenManager.ScreenChangedEvent += new ScreenManager.ScreenChangedEventHandler(ScreenChanged);
        }
        private void ScreenChanged(DummyScreen screen)
        { 
            
        }
        /// <summary>
        /// Rebuilds every list and selection from the manager dictionaries and the game settings.
        /// Items are cleared and added again as name strings, then each box's SelectedItem is set
        /// by name. The flag set at the top covers the whole rebuild, so the value-changed handlers
        /// stay inactive.
        /// </summary>
        public void PopulatePropertyFields()
        {
            PopulatingFields = true;
            // Only checks the matching scenario item. An ID outside 1–4 checks none, and an item
            // already checked is never unchecked here.
            switch (Game.settings.ScenarioID)
            {
                case 1: SetScenario1.Checked = true; break;
                case 2: SetScenario2.Checked = true; break;
                case 3: SetScenario3.Checked = true; break;
                case 4: SetScenario4.Checked = true; break;
            }
            // gScreen is cleared here with the primary boxes. EntryScreenBox and PauseScreenBox
            // are cleared just before they are refilled further down.
            cCamera.Items.Clear();
            cScreen.Items.Clear();
            gScreen.Items.Clear();
            cEnvironment.Items.Clear();

            foreach (DefaultCamera camera in this.CameraManager.CameraIdDictionary.Values)
            {
                this.cCamera.Items.Add(camera.Name);
            }
            foreach (DummyEnvironment scene in this.SceneManager.EnviroIdDictionary.Values)
            {
                this.cEnvironment.Items.Add(scene.Name);
            }

            foreach (DummyScreen screen in this.ScreenManager.ScreenIdDictionary.Values)
            {
                this.cScreen.Items.Add(screen.Name);
            }

            // These reads go through the CurrentCamera, CurrentScene and CurrentScreen properties,
            // so each one throws if the manager's current item is missing from its dictionary.
            this.cCamera.SelectedItem = this.CurrentCamera.Name;
            this.cEnvironment.SelectedItem = this.CurrentScene.Name;
            this.cScreen.SelectedItem = this.CurrentScreen.Name;

            // Picks the resolution entry by height alone. For example, a Resolution.Y of 720
            // selects "1280x720" and 600 selects "800x600". A height outside the four cases leaves
            // the box's selection as it was.
            switch ((int)Game.settings.Resolution.Y)
            {
                case 480: this.ResolutionBox.SelectedItem = "800x480"; break;
                case 600: this.ResolutionBox.SelectedItem = "800x600"; break;
                case 768: this.ResolutionBox.SelectedItem = "1024x768"; break;
                case 720: this.ResolutionBox.SelectedItem = "1280x720"; break;
            }

            // Shows the setting in the check box. ShowMouse_CheckedChanged returns early while the
            // flag is set, so nothing is saved here.
            if (Game.settings.ShowMouse)
            {
                ShowMouse.Checked = true;
            }
            else
            {
                ShowMouse.Checked = false;
            }

            // The entry, pause and game screen boxes all list the same screens from
            // ScreenIdDictionary. Each selects the name of the manager's matching special screen.
            this.EntryScreenBox.Items.Clear();
            foreach (DummyScreen screen in this.ScreenManager.ScreenIdDictionary.Values)
            {
                this.EntryScreenBox.Items.Add(screen.Name);
            }
            this.EntryScreenBox.SelectedItem = this.ScreenManager.EntryScreen.Name;

            this.PauseScreenBox.Items.Clear();
            foreach (DummyScreen screen in this.ScreenManager.ScreenIdDictionary.Values)
            {
                this.PauseScreenBox.Items.Add(screen.Name);
            }
            this.PauseScreenBox.SelectedItem = this.ScreenManager.PauseScreen.Name;


            foreach (DummyScreen screen in this.ScreenManager.ScreenIdDictionary.Values)
            {
                this.gScreen.Items.Add(screen.Name);
            }
            this.gScreen.SelectedItem = this.ScreenManager.GameScreen.Name;

            // Refreshes the environment tool when it is open, before the flag is cleared at the
            // end.
            if (EnviroAuthor != null)
            {
                EnviroAuthor.PopulatePropertyFields();
            }
            PopulatingFields = false;
        }
        #endregion

        #region ControlEvents
        /// <summary>
        /// Makes the chosen screen current in three places: the manager through the CurrentScreen
        /// setter, Game.CurrentDisplay, and the numeric Game.CurrentScreen. It then rebuilds all
        /// fields so the environment and camera boxes show what the managers now report as current.
        /// </summary>
        private void cScreen_SelectedValueChanged(object sender, EventArgs e)
        {
            if (PopulatingFields) return;
            string SName = cScreen.SelectedItem.ToString();
            int Id = this.ScreenManager.ScreenNameDictionary[SName].ScreenID;
            this.CurrentScreen = this.ScreenManager.ScreenNameDictionary[SName];
            this.Game.CurrentDisplay = this.ScreenManager.ScreenNameDictionary[SName];
            this.Game.CurrentScreen = this.ScreenManager.ScreenNameDictionary[SName].ScreenID;
            this.PopulatePropertyFields();
        }
        /// <summary>
        /// Changes the environment by raising the manager's change event with the environment found
        /// by ID, not by setting CurrentScene. The current screen then records the ID of whatever
        /// environment the manager reports as current afterwards. It is saved through
        /// ScreenSaveEvent before the fields are rebuilt.
        /// </summary>
        private void cEnvironment_SelectedValueChanged(object sender, EventArgs e)
        {
            if (PopulatingFields) return;
            string EName = cEnvironment.SelectedItem.ToString();
            int Id = this.SceneManager.EnviroNameDictionary[EName].ID;

            this.Game.EnviroManager.ThrowEnvironmentChangeEvent(this.SceneManager.EnviroIdDictionary[Id]);

            this.CurrentScreen.EnvironmentID = this.CurrentScene.ID;
            this.ScreenSaveEvent(this.CurrentScreen);

            this.PopulatePropertyFields();
        }
        /// <summary>
        /// Stores the chosen camera as the current screen's default, by both ID and name, on the
        /// ScreenNameDictionary entry. It then makes that camera current by ID and saves the
        /// screen. The lists are not rebuilt here.
        /// </summary>
        private void cCamera_SelectedValueChanged(object sender, EventArgs e)
        {
            if (PopulatingFields) return;
            string CName = cCamera.SelectedItem.ToString();
            int Id = this.CameraManager.CameraNameDictionary[CName].ID;
            this.ScreenManager.ScreenNameDictionary[this.CurrentScreen.Name].DefaultCameraID = Id;
            this.ScreenManager.ScreenNameDictionary[this.CurrentScreen.Name].DefaultCameraName = CName;

            this.CurrentCamera = this.CameraManager.CameraIdDictionary[this.ScreenManager.ScreenNameDictionary[this.CurrentScreen.Name].DefaultCameraID];
            this.ScreenSaveEvent(this.CurrentScreen);
        }

        /// <summary>
        /// Replaces the manager's entry screen and raises ScreenSaveEvent. The argument is the
        /// current screen, not the newly chosen entry screen. The pause and game screen handlers
        /// below follow the same pattern.
        /// </summary>
        private void EntryScreenBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (PopulatingFields) return;
            this.Game.ScreenManager.EntryScreen = this.ScreenManager.ScreenNameDictionary[EntryScreenBox.SelectedItem.ToString()];
            this.ScreenSaveEvent(this.CurrentScreen);
        }
        private void PauseScreenBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (PopulatingFields) return;
            this.Game.ScreenManager.PauseScreen = this.ScreenManager.ScreenNameDictionary[PauseScreenBox.SelectedItem.ToString()];
            this.ScreenSaveEvent(this.CurrentScreen);
        }
        private void GameScreenBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (PopulatingFields) return;
            this.Game.ScreenManager.GameScreen = this.ScreenManager.ScreenNameDictionary[gScreen.SelectedItem.ToString()];
            this.ScreenSaveEvent(this.CurrentScreen);
        }
        #endregion

        #region Tools Events
        /// <summary>
        /// Each tool field holds at most one window. A null field means a new form is created and
        /// shown. The try block then restores, shows and activates the form. If that throws, as
        /// Form.Show does with ObjectDisposedException once a window has been closed and disposed,
        /// the catch resets the field and this handler calls itself to build a fresh form. The
        /// other tool handlers repeat this pattern.
        /// </summary>
        private void screenAuthorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ( ScreenAuthor == null)
            {
                ScreenAuthor = new XNA_Engine_5_0_0.Main(Game,this);
                ScreenAuthor.Show();
            }

            try
            {
                ScreenAuthor.WindowState = FormWindowState.Normal;
                ScreenAuthor.Show();
                ScreenAuthor.Activate();
            }
            catch
            {
                // Closing the old form and nulling the field makes the recursive call take the
                // creation branch.
                ScreenAuthor.Close();
                ScreenAuthor = null;
                screenAuthorToolStripMenuItem_Click(this,e);
            }
        }
        private void sceneAuthorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (EnviroAuthor == null)
            {
                EnviroAuthor = new EnvironmentAuthor(Game, this);
                EnviroAuthor.Show();
            }

            try
            {
                EnviroAuthor.WindowState = FormWindowState.Normal;
                EnviroAuthor.Show();
                EnviroAuthor.Activate();
            }
            catch
            {
                EnviroAuthor.Close();
                EnviroAuthor = null;
                sceneAuthorToolStripMenuItem_Click(this, e);
            }
        }
        private void cameraAuthorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ( CameraAuthor == null)
            {
                CameraAuthor = new CameraAuthor(Game, this);
                CameraAuthor.Show();
            }

            try
            {
                CameraAuthor.WindowState = FormWindowState.Normal;
                CameraAuthor.Show();
                CameraAuthor.Activate();
            }
            catch
            {
                CameraAuthor.Close();
                CameraAuthor = null;
                cameraAuthorToolStripMenuItem_Click(this, e);
            }
        }

        private void characterAuthorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CharacterAuthor == null)
            {
                CharacterAuthor = new CharacterAuthor(Game, this);
                CharacterAuthor.Show();
            }

            try
            {
                CharacterAuthor.WindowState = FormWindowState.Normal;
                CharacterAuthor.Show();
                CharacterAuthor.Activate();
            }
            catch
            {
                CharacterAuthor.Close();
                CharacterAuthor = null;
                characterAuthorToolStripMenuItem_Click(this, e);
            }
        }
        /// <summary>
        /// Reached only from the Dialogue Builder item, which the designer creates hidden and
        /// disabled.
        /// </summary>
        private void ConvoAuthorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DialogAuthor == null)
            {
                DialogAuthor = new DialogAuthor(Game, this);
                DialogAuthor.Show();
            }

            try
            {
                DialogAuthor.WindowState = FormWindowState.Normal;
                DialogAuthor.Show();
                DialogAuthor.Activate();
            }
            catch
            {
                DialogAuthor.Close();
                DialogAuthor = null;
                ConvoAuthorToolStripMenuItem_Click(this, e);
            }
        }


        #endregion


        #region data options
        /// <summary>
        /// Passes the selected text, one of the four width-by-height strings from the designer list
        /// such as "1024x768", to ShellTools.UpdateResolution.
        /// </summary>
        private void ResolutionBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (PopulatingFields) return;

            ShellTools.UpdateResolution(Game, ResolutionBox.SelectedItem.ToString());
        }

        /// <summary>
        /// Updates the setting first, then asks ShellTools to apply mouse visibility and to save
        /// the app settings, both calls receiving the game.
        /// </summary>
        private void ShowMouse_CheckedChanged(object sender, EventArgs e)
        {
            if (PopulatingFields) return;

            Game.settings.ShowMouse = ShowMouse.Checked;
            ShellTools.UpdateMouseVisibility(Game);
            ShellTools.SaveAppSettings(Game);
        }
        #endregion

        private void cScreen_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Closes every open child tool and nulls its field. Removing ScreenChanged with a new
        /// delegate instance works because delegate equality compares target and method. Clearing
        /// Game.AuthoringEvents means a new OverviewAuthor needs it set again before construction,
        /// since the constructor subscribes to its handlers.
        /// </summary>
        private void OverviewAuthor_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.CameraAuthor != null)
            {
                this.CameraAuthor.Close();
                this.CameraAuthor = null;
            }
            if (EnviroAuthor != null)
            {
                EnviroAuthor.Close();
                EnviroAuthor = null;
            }
            if (this.ScreenAuthor != null)
            {
                this.ScreenAuthor.Close();
                this.ScreenAuthor = null;
            }
            if (this.CharacterAuthor != null)
            {
                this.CharacterAuthor.Close();
                this.CharacterAuthor = null;
            }
            if (this.DialogAuthor != null)
            {
                this.DialogAuthor.Close();
                this.DialogAuthor = null;
            }
            if (this.ScenarioAuthor != null)
            {
                this.ScenarioAuthor.Close();
                this.ScenarioAuthor = null;
            }
            if (this.ScreenTranslationTool != null)
            {
                this.ScreenTranslationTool.Close();
                this.ScreenTranslationTool = null;
            }
            if (this.ConvoTranslationTool != null)
            {
                this.ConvoTranslationTool.Close();
                this.ConvoTranslationTool = null;
            }
            if (this.ConversationBuilder != null)
            {
                this.ConversationBuilder.Close();
                this.ConversationBuilder = null;
            }
            this.ScreenManager.ScreenChangedEvent -= new ScreenManager.ScreenChangedEventHandler(ScreenChanged);
            Game.AuthoringTools = null;
            Game.AuthoringEvents = null;
        }

        /// <summary>
        /// Applies the Mode menu check to Game.AuthoringMode. Any existing conversation increment
        /// timer is always stopped, unhooked and dropped first. A new timer starts only when
        /// leaving authoring mode and the current conversation hub's Increment is "Automatic", so
        /// automatic advancing stays off while authoring.
        /// </summary>
        private void ToggleAuthorMode_Click(object sender, EventArgs e)
        {
            if (PopulatingFields) return;
            Game.AuthoringMode = AuthorTrue.Checked;
            if (Game.ConvoManager.IncrementTimer != null)
            {
                Game.ConvoManager.IncrementTimer.Stop();
                Game.ConvoManager.IncrementTimer.Tick -= new EventHandler(Game.ConvoManager.IncrementTimer_Tick);
                Game.ConvoManager.IncrementTimer = null;
            }
            if (!Game.AuthoringMode)
            {
                if (Game.ConvoManager.CurrentConversationHub.Increment == "Automatic")
                {
                    Game.ConvoManager.StartIncrementTimer();
                }
            }
        }

        /// <summary>
        /// Makes the four scenario items act as a radio group: all are unchecked, then the clicked
        /// one is checked, and its Name maps to ScenarioID 1–4. The settings are saved, then this
        /// form is closed, which runs FormClosing and closes every tool window, before
        /// Game.ResetTheSystem runs.
        /// </summary>
        private void SetScenario_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem SceneMenu = (ToolStripMenuItem)sender;
            SetScenario1.Checked = false;
            SetScenario2.Checked = false;
            SetScenario3.Checked = false;
            SetScenario4.Checked = false;
            SceneMenu.Checked = true;
            switch (SceneMenu.Name)
            {
                case "SetScenario1": Game.settings.ScenarioID = 1; break;
                case "SetScenario2": Game.settings.ScenarioID = 2; break;
                case "SetScenario3": Game.settings.ScenarioID = 3; break;
                case "SetScenario4": Game.settings.ScenarioID = 4; break;
            }
            ShellTools.SaveAppSettings(Game);
            this.Close();
            Game.ResetTheSystem();
        }

        /// <summary>
        /// Same single-instance pattern as the other tools. This constructor takes the overview
        /// first and the game second.
        /// </summary>
        private void scenarioBuilderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.ScenarioAuthor == null)
            {
                this.ScenarioAuthor = new ScenarioAuthor(this, this.Game);
                this.ScenarioAuthor.Show();
            }

            try
            {
                this.ScenarioAuthor.WindowState = FormWindowState.Normal;
                this.ScenarioAuthor.Show();
                this.ScenarioAuthor.Activate();
            }
            catch
            {
                this.ScenarioAuthor.Close();
                this.ScenarioAuthor = null;
                scenarioBuilderToolStripMenuItem_Click(this, e);
            }
        }

        private void translationToolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ScreenTranslationTool == null)
            {

                ScreenTranslationTool = new ScreenTranslate(this, Game);
                ScreenTranslationTool.Show();
            }

            try
            {
                ScreenTranslationTool.WindowState = FormWindowState.Normal;
                ScreenTranslationTool.Show();
                ScreenTranslationTool.Activate();
            }
            catch
            {
                ScreenTranslationTool.Close();
                ScreenTranslationTool = null;
                translationToolToolStripMenuItem_Click(this, e);
            }
        }

        /// <summary>
        /// The conversation translation tool and the conversation builder are kept apart: opening
        /// one closes and clears the other before the new form is created. A translation tool that
        /// is already open is only brought forward, and the builder is not touched.
        /// </summary>
        private void convoTranslationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ConvoTranslationTool == null)
            {
                if (ConversationBuilder != null)
                {
                    ConversationBuilder.Close();
                    ConversationBuilder = null;
                }
                ConvoTranslationTool = new ConvoTranslate(this, Game);
                ConvoTranslationTool.Show();
            }

            try
            {
                ConvoTranslationTool.WindowState = FormWindowState.Normal;
                ConvoTranslationTool.Show();
                ConvoTranslationTool.Activate();
            }
            catch
            {
                ConvoTranslationTool.Close();
                ConvoTranslationTool = null;
                convoTranslationToolStripMenuItem_Click(this, e);
            }
        }

        /// <summary>
        /// Mirror of the translation handler. It closes the translation tool only when a new
        /// builder has to be created.
        /// </summary>
        private void convoBuilderToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (ConversationBuilder == null)
            {
                if(ConvoTranslationTool != null)
                {
                    ConvoTranslationTool.Close();
                    ConvoTranslationTool = null;
                }
                ConversationBuilder = new ConvoBuilder(this, Game);
                ConversationBuilder.Show();

            }

            try
            {
                ConversationBuilder.WindowState = FormWindowState.Normal;
                ConversationBuilder.Show();
                ConversationBuilder.Activate();
            }
            catch
            {
                ConversationBuilder.Close();
                ConversationBuilder = null;
                convoBuilderToolStripMenuItem_Click(this, e);
            }
        }
    }
}
