/*
 * Edits one conversation hub of the game's conversation data in a Windows Forms window. A central
 * panel holds the hub's name, entry text, increment mode and hub-wide logic, and six spoke panels
 * (TL, ML, BL, TR, MR, BR) each hold a paraphrase, a full text and an ordered list of condition
 * strings. PopulatePropertyFields reads the ConvoManager's current conversation and hub into the
 * controls. Nearly every change handler writes its control's value back into that hub, saves
 * through ConvoManager, and calls PopulatePropertyFields again so the screen mirrors the reloaded
 * data. The public PopulatingFields flag is the shared guard that lets handlers ignore the events
 * fired while controls are filled in code. Menu items open companion editor windows, kept as
 * single reusable instances, and remove or reorder entries in the hub's data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml.Serialization;
using XNA_Engine_5_0_0;

namespace XNA_Engine_5_0_0
{
    /// <summary>
    /// Reads and writes the hub objects reached through Game.ConvoManager rather than keeping hub
    /// data in fields of its own, so each edit lands in the objects that ConvoManager saves.
    /// </summary>
    public class DialogAuthor : Form
    {
        #region PublicReferences
        /// <summary>
        /// Source of the managers and of the AuthoringTools window; most handlers reach
        /// conversation data through Game.ConvoManager.
        /// </summary>
        Game1 Game;
        /// <summary>
        /// Taken from Game.AuthoringTools in the constructor and passed on to each child editor
        /// window opened from the menus.
        /// </summary>
        OverviewAuthor Overview;
        /// <summary>
        /// Child windows are cached here so each menu click reuses one instance; the click handlers
        /// clear a reference again when reusing it throws.
        /// </summary>
        public AddConvoHub AddHubDialog;
        public LogicConvoAuthor AddLogicDialog;
        public AddConversation AddConvoDialog;
        public ConvoAuthor EditConvoDialog;

        public ConversationData DefaultConvoData = null;
        public ConversationData NaturalConvoData = null;

        public string DefaultConvoPath;
        public string NaturalConvoPath;
        public string NaturalLanguage;

        public Conversation NaturalConversation;
        public ConversationHub NaturalConversationHub;
        public Conversation DefaultConversation;
        public ConversationHub DefaultConversationHub;
        #endregion
        #region PrivateReferences
        private ScreenManager screenManager;
        private EnviroManager enviroManager;
        private CameraManager cameraManager;
        /// <summary>
        /// Set in the constructor to the same object as Game.ConvoManager, and the class uses both
        /// names, so replacing this property alone would split reads and writes across two
        /// managers.
        /// </summary>
        private ConvoManager convoManager;

        /// <summary>
        /// Set to the first hub of the current conversation when the form loads; the edit handlers
        /// work on ConvoManager.CurrentConversationHub instead.
        /// </summary>
        private ConversationHub currentHub;
        private bool PopulatingDefaults = false;

        public ScreenManager ScreenManager
        {
            get { return screenManager; }
            set { screenManager = value; }
        }
        public EnviroManager EnviroManager
        {
            get { return enviroManager; }
            set { enviroManager = value; }
        }
        public CameraManager CameraManager
        {
            get { return cameraManager; }
            set { cameraManager = value; }
        }
        public ConvoManager ConvoManager
        {
            get { return convoManager; }
            set { convoManager = value; }
        }
        public ConversationHub CurrentHub
        {
            get { return currentHub; }
            set { currentHub = value; }
        }
        #endregion
        /// <summary>
        /// Container for designer components; it is disposed only when Dispose is called with
        /// disposing set to true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer container on explicit disposal, then lets the base Form release
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.TRDnOrder = new System.Windows.Forms.Button();
            this.TRUpOrder = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.TRFullTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TRParaphraseBox = new System.Windows.Forms.TextBox();
            this.TRLogicBox = new System.Windows.Forms.ListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.MRDnOrder = new System.Windows.Forms.Button();
            this.MRUpOrder = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.MRFullTextBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.MRParaphraseBox = new System.Windows.Forms.TextBox();
            this.MRLogicBox = new System.Windows.Forms.ListBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.BRDnOrder = new System.Windows.Forms.Button();
            this.BRRUpOrder = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.BRFullTextBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.BRParaphraseBox = new System.Windows.Forms.TextBox();
            this.BRLogicBox = new System.Windows.Forms.ListBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.MLDnOrder = new System.Windows.Forms.Button();
            this.MLUpOrder = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.MLFullTextBox = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.MLParaphraseBox = new System.Windows.Forms.TextBox();
            this.MLLogicBox = new System.Windows.Forms.ListBox();
            this.TopLeft = new System.Windows.Forms.GroupBox();
            this.TLDnOrder = new System.Windows.Forms.Button();
            this.TLUpOrder = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.TLFullTextBox = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.TLParaphraseBox = new System.Windows.Forms.TextBox();
            this.TLLogicBox = new System.Windows.Forms.ListBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.BLDnOrder = new System.Windows.Forms.Button();
            this.BLUpOrder = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.BLFullTextBox = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.BLParaphraseBox = new System.Windows.Forms.TextBox();
            this.BLLogicBox = new System.Windows.Forms.ListBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.SelectCurrentHubBox = new System.Windows.Forms.ComboBox();
            this.EditConversationButton = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.SelectConvoBox = new System.Windows.Forms.ComboBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.addNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.conversationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dialogHubToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dialogConditionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TLAddLogic = new System.Windows.Forms.ToolStripMenuItem();
            this.MLAddLogic = new System.Windows.Forms.ToolStripMenuItem();
            this.BLAddLogic = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TRAddLogic = new System.Windows.Forms.ToolStripMenuItem();
            this.MRAddLogic = new System.Windows.Forms.ToolStripMenuItem();
            this.BRAddLogic = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.MAddLogic = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RemoveCurrentConversation = new System.Windows.Forms.ToolStripMenuItem();
            this.RemoveCurrentHub = new System.Windows.Forms.ToolStripMenuItem();
            this.dialogConditionToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.TLRemoveLogic = new System.Windows.Forms.ToolStripMenuItem();
            this.MLRemoveLogic = new System.Windows.Forms.ToolStripMenuItem();
            this.BLRemoveLogic = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TRRemoveLogic = new System.Windows.Forms.ToolStripMenuItem();
            this.MRRemoveLogic = new System.Windows.Forms.ToolStripMenuItem();
            this.BRRemoveLogic = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mainLogicToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spokeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TLClearSpoke = new System.Windows.Forms.ToolStripMenuItem();
            this.MLClearSpoke = new System.Windows.Forms.ToolStripMenuItem();
            this.BLClearSpoke = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.TRClearSpoke = new System.Windows.Forms.ToolStripMenuItem();
            this.MRClearSpoke = new System.Windows.Forms.ToolStripMenuItem();
            this.BRClearSpoke = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditConvoProps = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.PrieviewCheck = new System.Windows.Forms.CheckBox();
            this.label22 = new System.Windows.Forms.Label();
            this.SelectSpokenBox = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.SelectActorBox = new System.Windows.Forms.ComboBox();
            this.TRCheck = new System.Windows.Forms.CheckBox();
            this.BRCheck = new System.Windows.Forms.CheckBox();
            this.MLCheck = new System.Windows.Forms.CheckBox();
            this.MRCheck = new System.Windows.Forms.CheckBox();
            this.TLCheck = new System.Windows.Forms.CheckBox();
            this.BLCheck = new System.Windows.Forms.CheckBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.MHDnOrder = new System.Windows.Forms.Button();
            this.MHUpOrder = new System.Windows.Forms.Button();
            this.MainHubText = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.MainLogicBox = new System.Windows.Forms.ListBox();
            this.label20 = new System.Windows.Forms.Label();
            this.IncrementSelect = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.HubNameBox = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.TopLeft.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.TRDnOrder);
            this.groupBox1.Controls.Add(this.TRUpOrder);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.TRFullTextBox);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.TRParaphraseBox);
            this.groupBox1.Controls.Add(this.TRLogicBox);
            this.groupBox1.Location = new System.Drawing.Point(481, 27);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(225, 174);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Top Right";
            // 
            // TRDnOrder
            // 
            this.TRDnOrder.Location = new System.Drawing.Point(193, 137);
            this.TRDnOrder.Name = "TRDnOrder";
            this.TRDnOrder.Size = new System.Drawing.Size(20, 20);
            this.TRDnOrder.TabIndex = 9;
            this.TRDnOrder.Text = "-";
            this.TRDnOrder.UseVisualStyleBackColor = true;
            this.TRDnOrder.Click += new System.EventHandler(this.LogicOrderChange_Click);
            // 
            // TRUpOrder
            // 
            this.TRUpOrder.Location = new System.Drawing.Point(193, 114);
            this.TRUpOrder.Name = "TRUpOrder";
            this.TRUpOrder.Size = new System.Drawing.Size(20, 20);
            this.TRUpOrder.TabIndex = 8;
            this.TRUpOrder.Text = "+";
            this.TRUpOrder.UseVisualStyleBackColor = true;
            this.TRUpOrder.Click += new System.EventHandler(this.LogicOrderChange_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 98);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Condition Logic";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Full Text";
            // 
            // TRFullTextBox
            // 
            this.TRFullTextBox.Location = new System.Drawing.Point(13, 75);
            this.TRFullTextBox.Name = "TRFullTextBox";
            this.TRFullTextBox.Size = new System.Drawing.Size(199, 20);
            this.TRFullTextBox.TabIndex = 3;
            this.TRFullTextBox.TextChanged += new System.EventHandler(this.FullTextBox_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Paraphrase";
            // 
            // TRParaphraseBox
            // 
            this.TRParaphraseBox.Location = new System.Drawing.Point(13, 36);
            this.TRParaphraseBox.Name = "TRParaphraseBox";
            this.TRParaphraseBox.Size = new System.Drawing.Size(199, 20);
            this.TRParaphraseBox.TabIndex = 1;
            this.TRParaphraseBox.TextChanged += new System.EventHandler(this.ParaphraseBox_TextChanged);
            // 
            // TRLogicBox
            // 
            this.TRLogicBox.FormattingEnabled = true;
            this.TRLogicBox.Location = new System.Drawing.Point(13, 114);
            this.TRLogicBox.Name = "TRLogicBox";
            this.TRLogicBox.ScrollAlwaysVisible = true;
            this.TRLogicBox.Size = new System.Drawing.Size(174, 43);
            this.TRLogicBox.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.MRDnOrder);
            this.groupBox2.Controls.Add(this.MRUpOrder);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.MRFullTextBox);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.MRParaphraseBox);
            this.groupBox2.Controls.Add(this.MRLogicBox);
            this.groupBox2.Location = new System.Drawing.Point(480, 213);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(226, 169);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Middle Right";
            // 
            // MRDnOrder
            // 
            this.MRDnOrder.Location = new System.Drawing.Point(194, 137);
            this.MRDnOrder.Name = "MRDnOrder";
            this.MRDnOrder.Size = new System.Drawing.Size(20, 20);
            this.MRDnOrder.TabIndex = 11;
            this.MRDnOrder.Text = "-";
            this.MRDnOrder.UseVisualStyleBackColor = true;
            this.MRDnOrder.Click += new System.EventHandler(this.LogicOrderChange_Click);
            // 
            // MRUpOrder
            // 
            this.MRUpOrder.Location = new System.Drawing.Point(194, 114);
            this.MRUpOrder.Name = "MRUpOrder";
            this.MRUpOrder.Size = new System.Drawing.Size(20, 20);
            this.MRUpOrder.TabIndex = 10;
            this.MRUpOrder.Text = "+";
            this.MRUpOrder.UseVisualStyleBackColor = true;
            this.MRUpOrder.Click += new System.EventHandler(this.LogicOrderChange_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 98);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Condition Logic";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 59);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Full Text";
            // 
            // MRFullTextBox
            // 
            this.MRFullTextBox.Location = new System.Drawing.Point(13, 75);
            this.MRFullTextBox.Name = "MRFullTextBox";
            this.MRFullTextBox.Size = new System.Drawing.Size(200, 20);
            this.MRFullTextBox.TabIndex = 3;
            this.MRFullTextBox.TextChanged += new System.EventHandler(this.FullTextBox_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(61, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Paraphrase";
            // 
            // MRParaphraseBox
            // 
            this.MRParaphraseBox.Location = new System.Drawing.Point(13, 36);
            this.MRParaphraseBox.Name = "MRParaphraseBox";
            this.MRParaphraseBox.Size = new System.Drawing.Size(200, 20);
            this.MRParaphraseBox.TabIndex = 1;
            this.MRParaphraseBox.TextChanged += new System.EventHandler(this.ParaphraseBox_TextChanged);
            // 
            // MRLogicBox
            // 
            this.MRLogicBox.FormattingEnabled = true;
            this.MRLogicBox.Location = new System.Drawing.Point(13, 114);
            this.MRLogicBox.Name = "MRLogicBox";
            this.MRLogicBox.ScrollAlwaysVisible = true;
            this.MRLogicBox.Size = new System.Drawing.Size(175, 43);
            this.MRLogicBox.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.BRDnOrder);
            this.groupBox3.Controls.Add(this.BRRUpOrder);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.BRFullTextBox);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.BRParaphraseBox);
            this.groupBox3.Controls.Add(this.BRLogicBox);
            this.groupBox3.Location = new System.Drawing.Point(481, 387);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(228, 170);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Bottom Right";
            // 
            // BRDnOrder
            // 
            this.BRDnOrder.Location = new System.Drawing.Point(193, 137);
            this.BRDnOrder.Name = "BRDnOrder";
            this.BRDnOrder.Size = new System.Drawing.Size(20, 20);
            this.BRDnOrder.TabIndex = 13;
            this.BRDnOrder.Text = "-";
            this.BRDnOrder.UseVisualStyleBackColor = true;
            this.BRDnOrder.Click += new System.EventHandler(this.LogicOrderChange_Click);
            // 
            // BRRUpOrder
            // 
            this.BRRUpOrder.Location = new System.Drawing.Point(193, 114);
            this.BRRUpOrder.Name = "BRRUpOrder";
            this.BRRUpOrder.Size = new System.Drawing.Size(20, 20);
            this.BRRUpOrder.TabIndex = 12;
            this.BRRUpOrder.Text = "+";
            this.BRRUpOrder.UseVisualStyleBackColor = true;
            this.BRRUpOrder.Click += new System.EventHandler(this.LogicOrderChange_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 98);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 13);
            this.label7.TabIndex = 5;
            this.label7.Text = "Condition Logic";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 59);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "Full Text";
            // 
            // BRFullTextBox
            // 
            this.BRFullTextBox.Location = new System.Drawing.Point(13, 75);
            this.BRFullTextBox.Name = "BRFullTextBox";
            this.BRFullTextBox.Size = new System.Drawing.Size(200, 20);
            this.BRFullTextBox.TabIndex = 3;
            this.BRFullTextBox.TextChanged += new System.EventHandler(this.FullTextBox_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(61, 13);
            this.label9.TabIndex = 2;
            this.label9.Text = "Paraphrase";
            // 
            // BRParaphraseBox
            // 
            this.BRParaphraseBox.Location = new System.Drawing.Point(13, 36);
            this.BRParaphraseBox.Name = "BRParaphraseBox";
            this.BRParaphraseBox.Size = new System.Drawing.Size(200, 20);
            this.BRParaphraseBox.TabIndex = 1;
            this.BRParaphraseBox.TextChanged += new System.EventHandler(this.ParaphraseBox_TextChanged);
            // 
            // BRLogicBox
            // 
            this.BRLogicBox.FormattingEnabled = true;
            this.BRLogicBox.Location = new System.Drawing.Point(13, 114);
            this.BRLogicBox.Name = "BRLogicBox";
            this.BRLogicBox.ScrollAlwaysVisible = true;
            this.BRLogicBox.Size = new System.Drawing.Size(174, 43);
            this.BRLogicBox.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.MLDnOrder);
            this.groupBox4.Controls.Add(this.MLUpOrder);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.MLFullTextBox);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.MLParaphraseBox);
            this.groupBox4.Controls.Add(this.MLLogicBox);
            this.groupBox4.Location = new System.Drawing.Point(11, 208);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(226, 174);
            this.groupBox4.TabIndex = 8;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Middle Left";
            // 
            // MLDnOrder
            // 
            this.MLDnOrder.Location = new System.Drawing.Point(190, 137);
            this.MLDnOrder.Name = "MLDnOrder";
            this.MLDnOrder.Size = new System.Drawing.Size(20, 20);
            this.MLDnOrder.TabIndex = 9;
            this.MLDnOrder.Text = "-";
            this.MLDnOrder.UseVisualStyleBackColor = true;
            this.MLDnOrder.Click += new System.EventHandler(this.LogicOrderChange_Click);
            // 
            // MLUpOrder
            // 
            this.MLUpOrder.Location = new System.Drawing.Point(190, 114);
            this.MLUpOrder.Name = "MLUpOrder";
            this.MLUpOrder.Size = new System.Drawing.Size(20, 20);
            this.MLUpOrder.TabIndex = 8;
            this.MLUpOrder.Text = "+";
            this.MLUpOrder.UseVisualStyleBackColor = true;
            this.MLUpOrder.Click += new System.EventHandler(this.LogicOrderChange_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 98);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(80, 13);
            this.label10.TabIndex = 5;
            this.label10.Text = "Condition Logic";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 59);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(47, 13);
            this.label11.TabIndex = 4;
            this.label11.Text = "Full Text";
            // 
            // MLFullTextBox
            // 
            this.MLFullTextBox.Location = new System.Drawing.Point(13, 75);
            this.MLFullTextBox.Name = "MLFullTextBox";
            this.MLFullTextBox.Size = new System.Drawing.Size(200, 20);
            this.MLFullTextBox.TabIndex = 3;
            this.MLFullTextBox.TextChanged += new System.EventHandler(this.FullTextBox_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 20);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(61, 13);
            this.label12.TabIndex = 2;
            this.label12.Text = "Paraphrase";
            // 
            // MLParaphraseBox
            // 
            this.MLParaphraseBox.Location = new System.Drawing.Point(13, 36);
            this.MLParaphraseBox.Name = "MLParaphraseBox";
            this.MLParaphraseBox.Size = new System.Drawing.Size(200, 20);
            this.MLParaphraseBox.TabIndex = 1;
            this.MLParaphraseBox.TextChanged += new System.EventHandler(this.ParaphraseBox_TextChanged);
            // 
            // MLLogicBox
            // 
            this.MLLogicBox.FormattingEnabled = true;
            this.MLLogicBox.Location = new System.Drawing.Point(13, 114);
            this.MLLogicBox.Name = "MLLogicBox";
            this.MLLogicBox.ScrollAlwaysVisible = true;
            this.MLLogicBox.Size = new System.Drawing.Size(171, 43);
            this.MLLogicBox.TabIndex = 0;
            // 
            // TopLeft
            // 
            this.TopLeft.Controls.Add(this.TLDnOrder);
            this.TopLeft.Controls.Add(this.TLUpOrder);
            this.TopLeft.Controls.Add(this.label13);
            this.TopLeft.Controls.Add(this.label14);
            this.TopLeft.Controls.Add(this.TLFullTextBox);
            this.TopLeft.Controls.Add(this.label15);
            this.TopLeft.Controls.Add(this.TLParaphraseBox);
            this.TopLeft.Controls.Add(this.TLLogicBox);
            this.TopLeft.Location = new System.Drawing.Point(11, 27);
            this.TopLeft.Name = "TopLeft";
            this.TopLeft.Size = new System.Drawing.Size(226, 174);
            this.TopLeft.TabIndex = 10;
            this.TopLeft.TabStop = false;
            this.TopLeft.Text = "Top Left";
            // 
            // TLDnOrder
            // 
            this.TLDnOrder.Location = new System.Drawing.Point(190, 137);
            this.TLDnOrder.Name = "TLDnOrder";
            this.TLDnOrder.Size = new System.Drawing.Size(20, 20);
            this.TLDnOrder.TabIndex = 7;
            this.TLDnOrder.Text = "-";
            this.TLDnOrder.UseVisualStyleBackColor = true;
            this.TLDnOrder.Click += new System.EventHandler(this.LogicOrderChange_Click);
            // 
            // TLUpOrder
            // 
            this.TLUpOrder.Location = new System.Drawing.Point(190, 114);
            this.TLUpOrder.Name = "TLUpOrder";
            this.TLUpOrder.Size = new System.Drawing.Size(20, 20);
            this.TLUpOrder.TabIndex = 6;
            this.TLUpOrder.Text = "+";
            this.TLUpOrder.UseVisualStyleBackColor = true;
            this.TLUpOrder.Click += new System.EventHandler(this.LogicOrderChange_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 98);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(80, 13);
            this.label13.TabIndex = 5;
            this.label13.Text = "Condition Logic";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 59);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(47, 13);
            this.label14.TabIndex = 4;
            this.label14.Text = "Full Text";
            // 
            // TLFullTextBox
            // 
            this.TLFullTextBox.Location = new System.Drawing.Point(13, 75);
            this.TLFullTextBox.Name = "TLFullTextBox";
            this.TLFullTextBox.Size = new System.Drawing.Size(200, 20);
            this.TLFullTextBox.TabIndex = 3;
            this.TLFullTextBox.TextChanged += new System.EventHandler(this.FullTextBox_TextChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 20);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(61, 13);
            this.label15.TabIndex = 2;
            this.label15.Text = "Paraphrase";
            // 
            // TLParaphraseBox
            // 
            this.TLParaphraseBox.Location = new System.Drawing.Point(13, 36);
            this.TLParaphraseBox.Name = "TLParaphraseBox";
            this.TLParaphraseBox.Size = new System.Drawing.Size(200, 20);
            this.TLParaphraseBox.TabIndex = 1;
            this.TLParaphraseBox.TextChanged += new System.EventHandler(this.ParaphraseBox_TextChanged);
            // 
            // TLLogicBox
            // 
            this.TLLogicBox.FormattingEnabled = true;
            this.TLLogicBox.Location = new System.Drawing.Point(13, 114);
            this.TLLogicBox.Name = "TLLogicBox";
            this.TLLogicBox.ScrollAlwaysVisible = true;
            this.TLLogicBox.Size = new System.Drawing.Size(171, 43);
            this.TLLogicBox.TabIndex = 0;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.BLDnOrder);
            this.groupBox6.Controls.Add(this.BLUpOrder);
            this.groupBox6.Controls.Add(this.label16);
            this.groupBox6.Controls.Add(this.label17);
            this.groupBox6.Controls.Add(this.BLFullTextBox);
            this.groupBox6.Controls.Add(this.label18);
            this.groupBox6.Controls.Add(this.BLParaphraseBox);
            this.groupBox6.Controls.Add(this.BLLogicBox);
            this.groupBox6.Location = new System.Drawing.Point(9, 387);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(228, 170);
            this.groupBox6.TabIndex = 11;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Bottom Left";
            // 
            // BLDnOrder
            // 
            this.BLDnOrder.Location = new System.Drawing.Point(192, 137);
            this.BLDnOrder.Name = "BLDnOrder";
            this.BLDnOrder.Size = new System.Drawing.Size(20, 20);
            this.BLDnOrder.TabIndex = 11;
            this.BLDnOrder.Text = "-";
            this.BLDnOrder.UseVisualStyleBackColor = true;
            this.BLDnOrder.Click += new System.EventHandler(this.LogicOrderChange_Click);
            // 
            // BLUpOrder
            // 
            this.BLUpOrder.Location = new System.Drawing.Point(192, 114);
            this.BLUpOrder.Name = "BLUpOrder";
            this.BLUpOrder.Size = new System.Drawing.Size(20, 20);
            this.BLUpOrder.TabIndex = 10;
            this.BLUpOrder.Text = "+";
            this.BLUpOrder.UseVisualStyleBackColor = true;
            this.BLUpOrder.Click += new System.EventHandler(this.LogicOrderChange_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 98);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(80, 13);
            this.label16.TabIndex = 5;
            this.label16.Text = "Condition Logic";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 59);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(47, 13);
            this.label17.TabIndex = 4;
            this.label17.Text = "Full Text";
            // 
            // BLFullTextBox
            // 
            this.BLFullTextBox.Location = new System.Drawing.Point(13, 75);
            this.BLFullTextBox.Name = "BLFullTextBox";
            this.BLFullTextBox.Size = new System.Drawing.Size(200, 20);
            this.BLFullTextBox.TabIndex = 3;
            this.BLFullTextBox.TextChanged += new System.EventHandler(this.FullTextBox_TextChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(10, 20);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(61, 13);
            this.label18.TabIndex = 2;
            this.label18.Text = "Paraphrase";
            // 
            // BLParaphraseBox
            // 
            this.BLParaphraseBox.Location = new System.Drawing.Point(13, 36);
            this.BLParaphraseBox.Name = "BLParaphraseBox";
            this.BLParaphraseBox.Size = new System.Drawing.Size(200, 20);
            this.BLParaphraseBox.TabIndex = 1;
            this.BLParaphraseBox.TextChanged += new System.EventHandler(this.ParaphraseBox_TextChanged);
            // 
            // BLLogicBox
            // 
            this.BLLogicBox.FormattingEnabled = true;
            this.BLLogicBox.Location = new System.Drawing.Point(13, 114);
            this.BLLogicBox.Name = "BLLogicBox";
            this.BLLogicBox.ScrollAlwaysVisible = true;
            this.BLLogicBox.Size = new System.Drawing.Size(173, 43);
            this.BLLogicBox.TabIndex = 0;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label23);
            this.groupBox9.Controls.Add(this.SelectCurrentHubBox);
            this.groupBox9.Controls.Add(this.EditConversationButton);
            this.groupBox9.Controls.Add(this.label19);
            this.groupBox9.Controls.Add(this.SelectConvoBox);
            this.groupBox9.Location = new System.Drawing.Point(243, 27);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(228, 134);
            this.groupBox9.TabIndex = 14;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "groupBox9";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(10, 62);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(97, 13);
            this.label23.TabIndex = 6;
            this.label23.Text = "Select Current Hub";
            // 
            // SelectCurrentHubBox
            // 
            this.SelectCurrentHubBox.FormattingEnabled = true;
            this.SelectCurrentHubBox.Location = new System.Drawing.Point(12, 79);
            this.SelectCurrentHubBox.Name = "SelectCurrentHubBox";
            this.SelectCurrentHubBox.Size = new System.Drawing.Size(199, 21);
            this.SelectCurrentHubBox.TabIndex = 5;
            this.SelectCurrentHubBox.SelectedValueChanged += new System.EventHandler(this.SelectCurrentHubBox_SelectedValueChanged);
            // 
            // EditConversationButton
            // 
            this.EditConversationButton.Location = new System.Drawing.Point(147, 106);
            this.EditConversationButton.Name = "EditConversationButton";
            this.EditConversationButton.Size = new System.Drawing.Size(75, 23);
            this.EditConversationButton.TabIndex = 4;
            this.EditConversationButton.Text = "Edit Conversation";
            this.EditConversationButton.UseVisualStyleBackColor = true;
            this.EditConversationButton.Click += new System.EventHandler(this.EditConversationButton_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(13, 20);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(102, 13);
            this.label19.TabIndex = 1;
            this.label19.Text = "Select Conversation";
            // 
            // SelectConvoBox
            // 
            this.SelectConvoBox.FormattingEnabled = true;
            this.SelectConvoBox.Location = new System.Drawing.Point(12, 37);
            this.SelectConvoBox.Name = "SelectConvoBox";
            this.SelectConvoBox.Size = new System.Drawing.Size(199, 21);
            this.SelectConvoBox.TabIndex = 0;
            this.SelectConvoBox.SelectedValueChanged += new System.EventHandler(this.SelectConvoBox_SelectedValueChanged);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addNewToolStripMenuItem,
            this.removeToolStripMenuItem,
            this.editToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(720, 24);
            this.menuStrip1.TabIndex = 15;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // addNewToolStripMenuItem
            // 
            this.addNewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.conversationToolStripMenuItem,
            this.dialogHubToolStripMenuItem,
            this.dialogConditionToolStripMenuItem});
            this.addNewToolStripMenuItem.Name = "addNewToolStripMenuItem";
            this.addNewToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
            this.addNewToolStripMenuItem.Text = "Add New";
            // 
            // conversationToolStripMenuItem
            // 
            this.conversationToolStripMenuItem.Name = "conversationToolStripMenuItem";
            this.conversationToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.conversationToolStripMenuItem.Text = "Conversation";
            this.conversationToolStripMenuItem.Click += new System.EventHandler(this.AddNewConversation_Click);
            // 
            // dialogHubToolStripMenuItem
            // 
            this.dialogHubToolStripMenuItem.Name = "dialogHubToolStripMenuItem";
            this.dialogHubToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.dialogHubToolStripMenuItem.Text = "Dialog Hub";
            this.dialogHubToolStripMenuItem.Click += new System.EventHandler(this.dialogHubToolStripMenuItem_Click);
            // 
            // dialogConditionToolStripMenuItem
            // 
            this.dialogConditionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TLAddLogic,
            this.MLAddLogic,
            this.BLAddLogic,
            this.toolStripSeparator1,
            this.TRAddLogic,
            this.MRAddLogic,
            this.BRAddLogic,
            this.toolStripSeparator5,
            this.MAddLogic});
            this.dialogConditionToolStripMenuItem.Name = "dialogConditionToolStripMenuItem";
            this.dialogConditionToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.dialogConditionToolStripMenuItem.Text = "Dialog Logic";
            // 
            // TLAddLogic
            // 
            this.TLAddLogic.Name = "TLAddLogic";
            this.TLAddLogic.Size = new System.Drawing.Size(145, 22);
            this.TLAddLogic.Text = "Top Left";
            this.TLAddLogic.Click += new System.EventHandler(this.AddConvoLogic_Click);
            // 
            // MLAddLogic
            // 
            this.MLAddLogic.Name = "MLAddLogic";
            this.MLAddLogic.Size = new System.Drawing.Size(145, 22);
            this.MLAddLogic.Text = "Middle Left";
            this.MLAddLogic.Click += new System.EventHandler(this.AddConvoLogic_Click);
            // 
            // BLAddLogic
            // 
            this.BLAddLogic.Name = "BLAddLogic";
            this.BLAddLogic.Size = new System.Drawing.Size(145, 22);
            this.BLAddLogic.Text = "Bottom Left";
            this.BLAddLogic.Click += new System.EventHandler(this.AddConvoLogic_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(142, 6);
            // 
            // TRAddLogic
            // 
            this.TRAddLogic.Name = "TRAddLogic";
            this.TRAddLogic.Size = new System.Drawing.Size(145, 22);
            this.TRAddLogic.Text = "Top Right";
            this.TRAddLogic.Click += new System.EventHandler(this.AddConvoLogic_Click);
            // 
            // MRAddLogic
            // 
            this.MRAddLogic.Name = "MRAddLogic";
            this.MRAddLogic.Size = new System.Drawing.Size(145, 22);
            this.MRAddLogic.Text = "Middle Right";
            this.MRAddLogic.Click += new System.EventHandler(this.AddConvoLogic_Click);
            // 
            // BRAddLogic
            // 
            this.BRAddLogic.Name = "BRAddLogic";
            this.BRAddLogic.Size = new System.Drawing.Size(145, 22);
            this.BRAddLogic.Text = "Bottom Right";
            this.BRAddLogic.Click += new System.EventHandler(this.AddConvoLogic_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(142, 6);
            // 
            // MAddLogic
            // 
            this.MAddLogic.Name = "MAddLogic";
            this.MAddLogic.Size = new System.Drawing.Size(145, 22);
            this.MAddLogic.Text = "Main Logic";
            this.MAddLogic.Click += new System.EventHandler(this.AddConvoLogic_Click);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RemoveCurrentConversation,
            this.RemoveCurrentHub,
            this.dialogConditionToolStripMenuItem1,
            this.spokeToolStripMenuItem});
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(105, 20);
            this.removeToolStripMenuItem.Text = "Remove Current";
            // 
            // RemoveCurrentConversation
            // 
            this.RemoveCurrentConversation.Name = "RemoveCurrentConversation";
            this.RemoveCurrentConversation.Size = new System.Drawing.Size(144, 22);
            this.RemoveCurrentConversation.Text = "Conversation";
            this.RemoveCurrentConversation.Click += new System.EventHandler(this.RemoveCurrentConversation_Click);
            // 
            // RemoveCurrentHub
            // 
            this.RemoveCurrentHub.Name = "RemoveCurrentHub";
            this.RemoveCurrentHub.Size = new System.Drawing.Size(144, 22);
            this.RemoveCurrentHub.Text = "Dialog Hub";
            this.RemoveCurrentHub.Click += new System.EventHandler(this.RemoveCurrentHub_Click);
            // 
            // dialogConditionToolStripMenuItem1
            // 
            this.dialogConditionToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TLRemoveLogic,
            this.MLRemoveLogic,
            this.BLRemoveLogic,
            this.toolStripSeparator2,
            this.TRRemoveLogic,
            this.MRRemoveLogic,
            this.BRRemoveLogic,
            this.toolStripSeparator6,
            this.mainLogicToolStripMenuItem});
            this.dialogConditionToolStripMenuItem1.Name = "dialogConditionToolStripMenuItem1";
            this.dialogConditionToolStripMenuItem1.Size = new System.Drawing.Size(144, 22);
            this.dialogConditionToolStripMenuItem1.Text = "Dialog Logic";
            // 
            // TLRemoveLogic
            // 
            this.TLRemoveLogic.Name = "TLRemoveLogic";
            this.TLRemoveLogic.Size = new System.Drawing.Size(145, 22);
            this.TLRemoveLogic.Text = "Top Left";
            this.TLRemoveLogic.Click += new System.EventHandler(this.RemoveSelectedCondition_Click);
            // 
            // MLRemoveLogic
            // 
            this.MLRemoveLogic.Name = "MLRemoveLogic";
            this.MLRemoveLogic.Size = new System.Drawing.Size(145, 22);
            this.MLRemoveLogic.Text = "Middle Left";
            this.MLRemoveLogic.Click += new System.EventHandler(this.RemoveSelectedCondition_Click);
            // 
            // BLRemoveLogic
            // 
            this.BLRemoveLogic.Name = "BLRemoveLogic";
            this.BLRemoveLogic.Size = new System.Drawing.Size(145, 22);
            this.BLRemoveLogic.Text = "Bottom Left";
            this.BLRemoveLogic.Click += new System.EventHandler(this.RemoveSelectedCondition_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(142, 6);
            // 
            // TRRemoveLogic
            // 
            this.TRRemoveLogic.Name = "TRRemoveLogic";
            this.TRRemoveLogic.Size = new System.Drawing.Size(145, 22);
            this.TRRemoveLogic.Text = "Top Right";
            this.TRRemoveLogic.Click += new System.EventHandler(this.RemoveSelectedCondition_Click);
            // 
            // MRRemoveLogic
            // 
            this.MRRemoveLogic.Name = "MRRemoveLogic";
            this.MRRemoveLogic.Size = new System.Drawing.Size(145, 22);
            this.MRRemoveLogic.Text = "Middle Right";
            this.MRRemoveLogic.Click += new System.EventHandler(this.RemoveSelectedCondition_Click);
            // 
            // BRRemoveLogic
            // 
            this.BRRemoveLogic.Name = "BRRemoveLogic";
            this.BRRemoveLogic.Size = new System.Drawing.Size(145, 22);
            this.BRRemoveLogic.Text = "Bottom Right";
            this.BRRemoveLogic.Click += new System.EventHandler(this.RemoveSelectedCondition_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(142, 6);
            // 
            // mainLogicToolStripMenuItem
            // 
            this.mainLogicToolStripMenuItem.Name = "mainLogicToolStripMenuItem";
            this.mainLogicToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.mainLogicToolStripMenuItem.Text = "Main Logic";
            this.mainLogicToolStripMenuItem.Click += new System.EventHandler(this.RemoveMainLogicCondition_Click);
            // 
            // spokeToolStripMenuItem
            // 
            this.spokeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TLClearSpoke,
            this.MLClearSpoke,
            this.BLClearSpoke,
            this.toolStripSeparator4,
            this.TRClearSpoke,
            this.MRClearSpoke,
            this.BRClearSpoke});
            this.spokeToolStripMenuItem.Name = "spokeToolStripMenuItem";
            this.spokeToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.spokeToolStripMenuItem.Text = "Spoke";
            // 
            // TLClearSpoke
            // 
            this.TLClearSpoke.Name = "TLClearSpoke";
            this.TLClearSpoke.Size = new System.Drawing.Size(145, 22);
            this.TLClearSpoke.Text = "Top Left";
            this.TLClearSpoke.Click += new System.EventHandler(this.ClearSpoke_Click);
            // 
            // MLClearSpoke
            // 
            this.MLClearSpoke.Name = "MLClearSpoke";
            this.MLClearSpoke.Size = new System.Drawing.Size(145, 22);
            this.MLClearSpoke.Text = "Middle Left";
            this.MLClearSpoke.Click += new System.EventHandler(this.ClearSpoke_Click);
            // 
            // BLClearSpoke
            // 
            this.BLClearSpoke.Name = "BLClearSpoke";
            this.BLClearSpoke.Size = new System.Drawing.Size(145, 22);
            this.BLClearSpoke.Text = "Bottom Left";
            this.BLClearSpoke.Click += new System.EventHandler(this.ClearSpoke_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(142, 6);
            // 
            // TRClearSpoke
            // 
            this.TRClearSpoke.Name = "TRClearSpoke";
            this.TRClearSpoke.Size = new System.Drawing.Size(145, 22);
            this.TRClearSpoke.Text = "Top Right";
            this.TRClearSpoke.Click += new System.EventHandler(this.ClearSpoke_Click);
            // 
            // MRClearSpoke
            // 
            this.MRClearSpoke.Name = "MRClearSpoke";
            this.MRClearSpoke.Size = new System.Drawing.Size(145, 22);
            this.MRClearSpoke.Text = "Middle Right";
            this.MRClearSpoke.Click += new System.EventHandler(this.ClearSpoke_Click);
            // 
            // BRClearSpoke
            // 
            this.BRClearSpoke.Name = "BRClearSpoke";
            this.BRClearSpoke.Size = new System.Drawing.Size(145, 22);
            this.BRClearSpoke.Text = "Bottom Right";
            this.BRClearSpoke.Click += new System.EventHandler(this.ClearSpoke_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditConvoProps});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.editToolStripMenuItem.Text = "Edit";
            // 
            // EditConvoProps
            // 
            this.EditConvoProps.Name = "EditConvoProps";
            this.EditConvoProps.Size = new System.Drawing.Size(144, 22);
            this.EditConvoProps.Text = "Conversation";
            this.EditConvoProps.Click += new System.EventHandler(this.EditConversationButton_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.PrieviewCheck);
            this.groupBox7.Controls.Add(this.label22);
            this.groupBox7.Controls.Add(this.SelectSpokenBox);
            this.groupBox7.Controls.Add(this.label21);
            this.groupBox7.Controls.Add(this.SelectActorBox);
            this.groupBox7.Location = new System.Drawing.Point(243, 388);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(228, 169);
            this.groupBox7.TabIndex = 16;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "groupBox7";
            // 
            // PrieviewCheck
            // 
            this.PrieviewCheck.AutoSize = true;
            this.PrieviewCheck.Location = new System.Drawing.Point(13, 101);
            this.PrieviewCheck.Name = "PrieviewCheck";
            this.PrieviewCheck.Size = new System.Drawing.Size(66, 17);
            this.PrieviewCheck.TabIndex = 6;
            this.PrieviewCheck.Text = "Prieview";
            this.PrieviewCheck.UseVisualStyleBackColor = true;
            this.PrieviewCheck.CheckStateChanged += new System.EventHandler(this.PrieviewCheck_CheckStateChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(10, 61);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(99, 13);
            this.label22.TabIndex = 5;
            this.label22.Text = "Spoken or Thought";
            // 
            // SelectSpokenBox
            // 
            this.SelectSpokenBox.FormattingEnabled = true;
            this.SelectSpokenBox.Location = new System.Drawing.Point(13, 78);
            this.SelectSpokenBox.Name = "SelectSpokenBox";
            this.SelectSpokenBox.Size = new System.Drawing.Size(200, 21);
            this.SelectSpokenBox.TabIndex = 4;
            this.SelectSpokenBox.SelectedValueChanged += new System.EventHandler(this.SelectSpokenBox_SelectedValueChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(10, 20);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(65, 13);
            this.label21.TabIndex = 3;
            this.label21.Text = "Select Actor";
            // 
            // SelectActorBox
            // 
            this.SelectActorBox.FormattingEnabled = true;
            this.SelectActorBox.Location = new System.Drawing.Point(13, 37);
            this.SelectActorBox.Name = "SelectActorBox";
            this.SelectActorBox.Size = new System.Drawing.Size(200, 21);
            this.SelectActorBox.TabIndex = 2;
            this.SelectActorBox.SelectedValueChanged += new System.EventHandler(this.SelectActorBox_SelectedValueChanged);
            // 
            // TRCheck
            // 
            this.TRCheck.AutoSize = true;
            this.TRCheck.Location = new System.Drawing.Point(968, 43);
            this.TRCheck.Name = "TRCheck";
            this.TRCheck.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TRCheck.Size = new System.Drawing.Size(41, 17);
            this.TRCheck.TabIndex = 7;
            this.TRCheck.Text = "TR";
            this.TRCheck.UseVisualStyleBackColor = true;
            this.TRCheck.CheckStateChanged += new System.EventHandler(this.SpokeCheck_CheckStateChanged);
            // 
            // BRCheck
            // 
            this.BRCheck.AutoSize = true;
            this.BRCheck.Location = new System.Drawing.Point(966, 80);
            this.BRCheck.Name = "BRCheck";
            this.BRCheck.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.BRCheck.Size = new System.Drawing.Size(41, 17);
            this.BRCheck.TabIndex = 9;
            this.BRCheck.Text = "BR";
            this.BRCheck.UseVisualStyleBackColor = true;
            this.BRCheck.CheckStateChanged += new System.EventHandler(this.SpokeCheck_CheckStateChanged);
            // 
            // MLCheck
            // 
            this.MLCheck.AutoSize = true;
            this.MLCheck.Location = new System.Drawing.Point(866, 62);
            this.MLCheck.Name = "MLCheck";
            this.MLCheck.Size = new System.Drawing.Size(41, 17);
            this.MLCheck.TabIndex = 5;
            this.MLCheck.Text = "ML";
            this.MLCheck.UseVisualStyleBackColor = true;
            this.MLCheck.CheckStateChanged += new System.EventHandler(this.SpokeCheck_CheckStateChanged);
            // 
            // MRCheck
            // 
            this.MRCheck.AutoSize = true;
            this.MRCheck.Location = new System.Drawing.Point(988, 62);
            this.MRCheck.Name = "MRCheck";
            this.MRCheck.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.MRCheck.Size = new System.Drawing.Size(43, 17);
            this.MRCheck.TabIndex = 8;
            this.MRCheck.Text = "MR";
            this.MRCheck.UseVisualStyleBackColor = true;
            this.MRCheck.CheckStateChanged += new System.EventHandler(this.SpokeCheck_CheckStateChanged);
            // 
            // TLCheck
            // 
            this.TLCheck.AutoSize = true;
            this.TLCheck.Location = new System.Drawing.Point(885, 43);
            this.TLCheck.Name = "TLCheck";
            this.TLCheck.Size = new System.Drawing.Size(39, 17);
            this.TLCheck.TabIndex = 4;
            this.TLCheck.Text = "TL";
            this.TLCheck.UseVisualStyleBackColor = true;
            this.TLCheck.CheckStateChanged += new System.EventHandler(this.SpokeCheck_CheckStateChanged);
            // 
            // BLCheck
            // 
            this.BLCheck.AutoSize = true;
            this.BLCheck.Location = new System.Drawing.Point(885, 80);
            this.BLCheck.Name = "BLCheck";
            this.BLCheck.Size = new System.Drawing.Size(39, 17);
            this.BLCheck.TabIndex = 6;
            this.BLCheck.Text = "BL";
            this.BLCheck.UseVisualStyleBackColor = true;
            this.BLCheck.CheckStateChanged += new System.EventHandler(this.SpokeCheck_CheckStateChanged);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.MHDnOrder);
            this.groupBox8.Controls.Add(this.MHUpOrder);
            this.groupBox8.Controls.Add(this.MainHubText);
            this.groupBox8.Controls.Add(this.label25);
            this.groupBox8.Controls.Add(this.MainLogicBox);
            this.groupBox8.Controls.Add(this.label20);
            this.groupBox8.Controls.Add(this.IncrementSelect);
            this.groupBox8.Controls.Add(this.label24);
            this.groupBox8.Controls.Add(this.HubNameBox);
            this.groupBox8.Location = new System.Drawing.Point(243, 167);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(228, 215);
            this.groupBox8.TabIndex = 17;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Hub Visibility";
            // 
            // MHDnOrder
            // 
            this.MHDnOrder.Location = new System.Drawing.Point(195, 183);
            this.MHDnOrder.Name = "MHDnOrder";
            this.MHDnOrder.Size = new System.Drawing.Size(20, 20);
            this.MHDnOrder.TabIndex = 19;
            this.MHDnOrder.Text = "-";
            this.MHDnOrder.UseVisualStyleBackColor = true;
            this.MHDnOrder.Click += new System.EventHandler(this.LogicOrderChange_Click);
            // 
            // MHUpOrder
            // 
            this.MHUpOrder.Location = new System.Drawing.Point(195, 160);
            this.MHUpOrder.Name = "MHUpOrder";
            this.MHUpOrder.Size = new System.Drawing.Size(20, 20);
            this.MHUpOrder.TabIndex = 18;
            this.MHUpOrder.Text = "+";
            this.MHUpOrder.UseVisualStyleBackColor = true;
            this.MHUpOrder.Click += new System.EventHandler(this.LogicOrderChange_Click);
            // 
            // MainHubText
            // 
            this.MainHubText.Location = new System.Drawing.Point(12, 20);
            this.MainHubText.Multiline = true;
            this.MainHubText.Name = "MainHubText";
            this.MainHubText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.MainHubText.Size = new System.Drawing.Size(199, 42);
            this.MainHubText.TabIndex = 17;
            this.MainHubText.TextChanged += new System.EventHandler(this.MainHubText_TextChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(13, 144);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(80, 13);
            this.label25.TabIndex = 16;
            this.label25.Text = "Condition Logic";
            // 
            // MainLogicBox
            // 
            this.MainLogicBox.FormattingEnabled = true;
            this.MainLogicBox.Location = new System.Drawing.Point(16, 160);
            this.MainLogicBox.Name = "MainLogicBox";
            this.MainLogicBox.ScrollAlwaysVisible = true;
            this.MainLogicBox.Size = new System.Drawing.Size(173, 43);
            this.MainLogicBox.TabIndex = 15;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(10, 105);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(54, 13);
            this.label20.TabIndex = 14;
            this.label20.Text = "Increment";
            // 
            // IncrementSelect
            // 
            this.IncrementSelect.FormattingEnabled = true;
            this.IncrementSelect.Items.AddRange(new object[] {
            "Logic",
            "Automatic",
            "Manual"});
            this.IncrementSelect.Location = new System.Drawing.Point(13, 121);
            this.IncrementSelect.Name = "IncrementSelect";
            this.IncrementSelect.Size = new System.Drawing.Size(198, 21);
            this.IncrementSelect.TabIndex = 13;
            this.IncrementSelect.SelectedValueChanged += new System.EventHandler(this.IncrementSelect_SelectedValueChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(9, 65);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(58, 13);
            this.label24.TabIndex = 11;
            this.label24.Text = "Hub Name";
            // 
            // HubNameBox
            // 
            this.HubNameBox.Location = new System.Drawing.Point(12, 82);
            this.HubNameBox.Name = "HubNameBox";
            this.HubNameBox.Size = new System.Drawing.Size(200, 20);
            this.HubNameBox.TabIndex = 10;
            this.HubNameBox.TextChanged += new System.EventHandler(this.HubNameBox_TextChanged);
            // 
            // DialogAuthor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 566);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.TRCheck);
            this.Controls.Add(this.TopLeft);
            this.Controls.Add(this.BRCheck);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.MLCheck);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.MRCheck);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.TLCheck);
            this.Controls.Add(this.BLCheck);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "DialogAuthor";
            this.Text = "Dialog Hub Author";
            this.Load += new System.EventHandler(this.DialogAuthor_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.TopLeft.ResumeLayout(false);
            this.TopLeft.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The spoke controls follow one naming scheme: a position prefix (TL, ML, BL, TR, MR, BR)
        /// plus a role. The handlers switch on these Name strings, so renaming a control means
        /// updating the matching case labels.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox TRParaphraseBox;
        private System.Windows.Forms.ListBox TRLogicBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TRFullTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox MRFullTextBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox MRParaphraseBox;
        private System.Windows.Forms.ListBox MRLogicBox;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox BRFullTextBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox BRParaphraseBox;
        private System.Windows.Forms.ListBox BRLogicBox;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox MLFullTextBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox MLParaphraseBox;
        private System.Windows.Forms.ListBox MLLogicBox;
        private System.Windows.Forms.GroupBox TopLeft;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox TLFullTextBox;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox TLParaphraseBox;
        private System.Windows.Forms.ListBox TLLogicBox;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox BLFullTextBox;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox BLParaphraseBox;
        private System.Windows.Forms.ListBox BLLogicBox;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem addNewToolStripMenuItem;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ToolStripMenuItem conversationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dialogHubToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dialogConditionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TLAddLogic;
        private System.Windows.Forms.ToolStripMenuItem MLAddLogic;
        private System.Windows.Forms.ToolStripMenuItem BLAddLogic;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem TRAddLogic;
        private System.Windows.Forms.ToolStripMenuItem MRAddLogic;
        private System.Windows.Forms.ToolStripMenuItem BRAddLogic;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem RemoveCurrentConversation;
        private System.Windows.Forms.ToolStripMenuItem RemoveCurrentHub;
        private System.Windows.Forms.ToolStripMenuItem dialogConditionToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem TLRemoveLogic;
        private System.Windows.Forms.ToolStripMenuItem MLRemoveLogic;
        private System.Windows.Forms.ToolStripMenuItem BLRemoveLogic;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem TRRemoveLogic;
        private System.Windows.Forms.ToolStripMenuItem MRRemoveLogic;
        private System.Windows.Forms.ToolStripMenuItem BRRemoveLogic;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox SelectActorBox;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox SelectSpokenBox;
        private System.Windows.Forms.CheckBox TLCheck;
        private System.Windows.Forms.CheckBox MLCheck;
        private System.Windows.Forms.CheckBox BLCheck;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.CheckBox BRCheck;
        private System.Windows.Forms.CheckBox MRCheck;
        private System.Windows.Forms.CheckBox TRCheck;
        private System.Windows.Forms.Button TLUpOrder;
        private System.Windows.Forms.Button TLDnOrder;
        private System.Windows.Forms.CheckBox PrieviewCheck;
        private System.Windows.Forms.Button EditConversationButton;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EditConvoProps;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox HubNameBox;
        /// <summary>
        /// Public, so code outside this class that assigns SelectedItem raises
        /// SelectedValueChanged, which saves and repopulates unless PopulatingFields is set.
        /// </summary>
        public System.Windows.Forms.ComboBox SelectCurrentHubBox;
        private System.Windows.Forms.ToolStripMenuItem spokeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TLClearSpoke;
        private System.Windows.Forms.ToolStripMenuItem MLClearSpoke;
        private System.Windows.Forms.ToolStripMenuItem BLClearSpoke;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem TRClearSpoke;
        private System.Windows.Forms.ToolStripMenuItem MRClearSpoke;
        private System.Windows.Forms.ToolStripMenuItem BRClearSpoke;
        private System.Windows.Forms.Label label20;
        public System.Windows.Forms.ComboBox IncrementSelect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem MAddLogic;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ListBox MainLogicBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem mainLogicToolStripMenuItem;
        private System.Windows.Forms.TextBox MainHubText;
        private System.Windows.Forms.Button MLDnOrder;
        private System.Windows.Forms.Button MLUpOrder;
        private System.Windows.Forms.Button TRDnOrder;
        private System.Windows.Forms.Button TRUpOrder;
        private System.Windows.Forms.Button MRDnOrder;
        private System.Windows.Forms.Button MRUpOrder;
        private System.Windows.Forms.Button BRDnOrder;
        /// <summary>
        /// The name is spelled BRRUpOrder, and LogicOrderChange_Click matches exactly that string.
        /// </summary>
        private System.Windows.Forms.Button BRRUpOrder;
        private System.Windows.Forms.Button BLDnOrder;
        private System.Windows.Forms.Button BLUpOrder;
        private System.Windows.Forms.Button MHDnOrder;
        private System.Windows.Forms.Button MHUpOrder;
        public System.Windows.Forms.ComboBox SelectConvoBox;
        #endregion
        /// <summary>
        /// Re-entrancy guard. PopulatePropertyFields sets it while writing into controls, and each
        /// change handler returns at once while it is true, so loading values does not start
        /// another save-and-repopulate cycle. It is reset to false at the end of every
        /// PopulatePropertyFields call.
        /// </summary>
        public bool PopulatingFields = false;
        /// <summary>
        /// Copies manager references out of Game, with Overview taken from Game.AuthoringTools, and
        /// then lets InitializeComponent create the controls and wire their handlers.
        /// </summary>
        public DialogAuthor(Game1 Game, OverviewAuthor Author)
        {
            this.Game = Game;
            this.Overview = Game.AuthoringTools;
            this.ConvoManager = Game.ConvoManager;
            this.ScreenManager = Game.ScreenManager;
            
            InitializeComponent();
        }

        /// <summary>
        /// Holds one flag per spoke in the order TL, ML, BL, TR, MR, BR (indices 0 to 5).
        /// SpokeInPlayCheck rebuilds it from the six check boxes, and ClearSpokes blanks every
        /// spoke whose flag is false.
        /// </summary>
        public bool[] SpokesInPlay = new bool[6];
        /// <summary>
        /// Runs when the form first appears. CurrentHub becomes the conversation's first hub (null
        /// if it has none), then all controls are filled from ConvoManager's current conversation
        /// and hub.
        /// </summary>
        private void DialogAuthor_Load(object sender, EventArgs e)
        {
            CurrentHub = ConvoManager.CurrentConversation.ConversationHubs.FirstOrDefault();
            PopulatePropertyFields();
        }

        /// <summary>
        /// Central refresh called after nearly every edit, and the order of its steps matters.
        /// Check boxes are cleared before the HubItems loop so only spokes that exist end up
        /// checked. SpokeInPlayCheck runs after that loop so it can blank the panels of missing
        /// spokes. Example: a hub with items at TL and BR leaves TLCheck and BRCheck checked, gives
        /// SpokesInPlay = [true,false,false,false,false,true], and empties the other four panels.
        /// </summary>
        public void PopulatePropertyFields()
        {
            // Set first so every control assignment below is ignored by the change handlers.
            PopulatingFields = true;
            PopulateConversationSelection();
            SelectConvoBox.SelectedItem = Game.ConvoManager.CurrentConversation.ConvoName;

            PopulateCurrentHubSelection();
            PopulateActorSelection();
            TLCheck.Checked = false;
            MLCheck.Checked = false;
            BLCheck.Checked = false;
            TRCheck.Checked = false;
            MRCheck.Checked = false;
            BRCheck.Checked = false;            

            // Cleared and refilled each time so the list holds exactly these two entries before a
            // value is selected.
            SelectSpokenBox.Items.Clear();
            SelectSpokenBox.Items.Add("Spoken");
            SelectSpokenBox.Items.Add("Thought");
            // Each HubItem is routed to the panel for its WheelLocation, and items at any other
            // location, such as None, fall to default and are not shown. If two items share a
            // location, the later one overwrites the panel.
            if (ConvoManager.CurrentConversationHub.HubItems != null)
            {
                foreach (HubItem item in ConvoManager.CurrentConversationHub.HubItems)
                {
                    switch (item.WheelLocation)
                    {
                        case XNA_Engine_5_0_0.WheelLocation.TL:
                            LoadTopLeftData(item);
                            break;
                        case XNA_Engine_5_0_0.WheelLocation.ML:
                            LoadMidLeftData(item);
                            break;
                        case XNA_Engine_5_0_0.WheelLocation.BL:
                            LoadBotLeftData(item);
                            break;
                        case XNA_Engine_5_0_0.WheelLocation.TR:
                            LoadTopRightData(item);
                            break;
                        case XNA_Engine_5_0_0.WheelLocation.MR:
                            LoadMidRightData(item);
                            break;
                        case XNA_Engine_5_0_0.WheelLocation.BR:
                            LoadBotRightData(item);
                            break;
                        default:
                            break;
                    }
                }
                // Re-selects the current hub by name; this is done only when HubItems is non-null.
                SelectCurrentHubBox.SelectedItem = Game.ConvoManager.CurrentConversationHub.HubName;
            }
            // Three cases: a non-empty value is selected as stored. Null is replaced by "Spoken"
            // on the hub object itself, in memory until a later save. An empty string shows
            // "Spoken" but leaves the hub value empty.
            if (ConvoManager.CurrentConversationHub.SpokenOrThought != null && ConvoManager.CurrentConversationHub.SpokenOrThought != "")
            {
                SelectSpokenBox.SelectedItem = ConvoManager.CurrentConversationHub.SpokenOrThought;
            }
            else if (ConvoManager.CurrentConversationHub.SpokenOrThought == null)
            {
                ConvoManager.CurrentConversationHub.SpokenOrThought = "Spoken";
                SelectSpokenBox.SelectedItem = "Spoken";
            }
            else
            {
                SelectSpokenBox.SelectedItem = "Spoken";
            }
            // The Prieview box mirrors the hub's RollOverVisibilityBT value.
            PrieviewCheck.Checked = ConvoManager.CurrentConversationHub.RollOverVisibilityBT;
            // Must follow the HubItems loop, because that loop is where the spoke check boxes get
            // set.
            SpokeInPlayCheck();
            PopulateIncrementSelection();
            PopulateConversationSelection();
            PopulateMainHubLogic();
            PopulateMainHubText();
            // Cleared last; a handler that fires after this point will save and repopulate again.
            PopulatingFields = false;
        }

        /// <summary>
        /// Shows the hub's EntryText. A null value is replaced with an empty string and saved at
        /// once, so later loads read "" rather than null.
        /// </summary>
        private void PopulateMainHubText()
        {
            if (Game.ConvoManager.CurrentConversationHub.EntryText == null)
            {
                Game.ConvoManager.CurrentConversationHub.EntryText = "";
                Game.ConvoManager.SaveAndReloadData();
            }
            MainHubText.Text = Game.ConvoManager.CurrentConversationHub.EntryText;
        }

        /// <summary>
        /// Fills MainLogicBox from HubLogic in list order. A null list is replaced by an empty one
        /// in memory, without saving, so this loop and later Remove or reorder calls have a list to
        /// work on.
        /// </summary>
        private void PopulateMainHubLogic()
        {
            if (Game.ConvoManager.CurrentConversationHub.HubLogic == null)
            {
                Game.ConvoManager.CurrentConversationHub.HubLogic = new List<string>();
            }

            MainLogicBox.Items.Clear();
            foreach (string logic in Game.ConvoManager.CurrentConversationHub.HubLogic)
            {
                MainLogicBox.Items.Add(logic);
            }
        }
        /// <summary>
        /// Rebuilds the conversation list from ConversationData.Conversations in stored order, so a
        /// list position equals the conversation's position in that collection. It then selects the
        /// current conversation by name when there is one.
        /// </summary>
        private void PopulateConversationSelection()
        {
            SelectConvoBox.Items.Clear();
            for (int i = 0; i < Game.ConvoManager.ConversationData.Conversations.Count(); i++)
            {
                SelectConvoBox.Items.Add(Game.ConvoManager.ConversationData.Conversations[i].ConvoName);
            }

            if (Game.ConvoManager.CurrentConversation != null)
            {
                SelectConvoBox.SelectedItem = Game.ConvoManager.CurrentConversation.ConvoName;
            }
        }

        /// <summary>
        /// Replaces the three designer-set choices with the order Manual, Automatic, Logic. A hub
        /// whose Increment is null is given "Logic" and saved immediately, so the default is stored
        /// the first time the hub is shown.
        /// </summary>
        private void PopulateIncrementSelection()
        {
            IncrementSelect.Items.Clear();
            IncrementSelect.Items.Add("Manual");
            IncrementSelect.Items.Add("Automatic");
            IncrementSelect.Items.Add("Logic");

            if (Game.ConvoManager.CurrentConversationHub.Increment != null)
            {
                IncrementSelect.SelectedItem = Game.ConvoManager.CurrentConversationHub.Increment;
            }
            else
            {
                Game.ConvoManager.CurrentConversationHub.Increment = "Logic";
                Game.ConvoManager.SaveAndReloadData();
                IncrementSelect.SelectedItem = "Logic";
            }
        }

        /// <summary>
        /// Fills the hub list and chooses the selection. With no hubs, the user may create one
        /// named "DefaultHub", which becomes the entry hub and is saved; the method then reloads
        /// and calls itself again. When hubs exist, the entry hub is selected first. That selection
        /// is then overwritten by CurrentConversationHub if its name is found; otherwise
        /// CurrentConversationHub is reset to the first hub. So the final selection is the current
        /// hub, not the entry hub.
        /// </summary>
        private void PopulateCurrentHubSelection()
        {
            SelectCurrentHubBox.Items.Clear();
            if (Game.ConvoManager.CurrentConversation != null && Game.ConvoManager.CurrentConversation.ConversationHubs.Count() != 0)
            {
                for (int i = 0; i < Game.ConvoManager.CurrentConversation.ConversationHubs.Count(); i++)
                {
                    SelectCurrentHubBox.Items.Add(Game.ConvoManager.CurrentConversation.ConversationHubs[i].HubName);
                    Debug.WriteLine(Game.ConvoManager.CurrentConversation.ConversationHubs[i].HubName);
                }
            }
            else
            {
                // Declining leaves the hub list empty and falls through to the selection code
                // below.
                DialogResult dialogResult = MessageBox.Show("There are currently no hubs within this conversation! " + "\n\r" + "Would you like to create a default one now?",
                    "Conversation Hub Creation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    ConversationHub ch = new ConversationHub();
                    ch.HubName = "DefaultHub";
                    Game.ConvoManager.CurrentConversation.ConvoEntryHub = ch.HubName;
                    Game.ConvoManager.CurrentConversation.ConversationHubs.Add(ch);
                    Game.ConvoManager.SaveConversationData();
                    Game.ConvoManager.LoadConversations();
                    // Calls itself again with the new hub in place; the return stops this outer
                    // call from repeating the selection work.
                    PopulateCurrentHubSelection();
                    return;
                }
            }
            if (Game.ConvoManager.CurrentConversation != null && Game.ConvoManager.CurrentConversation.ConvoEntryHub != null)
            {
                // Debug output lists every hub name and then the entry hub name, to trace which
                // item the selection lands on.
                Debug.WriteLine("---------------Current Hubs-----------------");
                for (int i = 0; i < SelectCurrentHubBox.Items.Count; i++)
                {
                    Debug.WriteLine(SelectCurrentHubBox.Items[i].ToString());
                }
                Debug.WriteLine(Game.ConvoManager.CurrentConversation.ConvoEntryHub);
                SelectCurrentHubBox.SelectedItem = Game.ConvoManager.CurrentConversation.ConvoEntryHub;
                HubNameBox.Text = SelectCurrentHubBox.SelectedItem.ToString();
            }
            
            if (Game.ConvoManager.CurrentConversation != null && Game.ConvoManager.CurrentConversationHub != null && Game.ConvoManager.CurrentConversation.ConversationHubs.Count() != 0)
            {
                // A result of -1 is treated as the current hub not belonging to this conversation,
                // for example after switching conversations; the first hub then becomes current.
                if (Game.ConvoManager.GetHubIdFromHubName(Game.ConvoManager.CurrentConversationHub.HubName) != -1)
                {
                    SelectCurrentHubBox.SelectedItem = Game.ConvoManager.CurrentConversationHub.HubName;
                }
                else
                {
                    Debug.WriteLine("Overriding hub selection");
                    Game.ConvoManager.CurrentConversationHub = Game.ConvoManager.CurrentConversation.ConversationHubs[0];
                    SelectCurrentHubBox.SelectedItem = Game.ConvoManager.CurrentConversationHub.HubName;
                }
                HubNameBox.Text = SelectCurrentHubBox.SelectedItem.ToString();
            }
            
        }

        /// <summary>
        /// Lists the conversation's actors in stored order and selects the hub's Actor when one is
        /// set; the stored actor value is not added to the list.
        /// </summary>
        private void PopulateActorSelection()
        {
            SelectActorBox.Items.Clear();
            for (int i = 0; i < Game.ConvoManager.CurrentConversation.ConversationActors.Count(); i++)
            {
                SelectActorBox.Items.Add(Game.ConvoManager.CurrentConversation.ConversationActors[i]);
            }
            if (Game.ConvoManager.CurrentConversationHub != null && Game.ConvoManager.CurrentConversationHub.Actor != null)
            {
                SelectActorBox.SelectedItem = Game.ConvoManager.CurrentConversationHub.Actor;
            }
        }

        /// <summary>
        /// Rebuilds SpokesInPlay from the six check boxes, mapping TL, ML, BL, TR, MR, BR to
        /// indices 0 to 5, then blanks the panels of unchecked spokes. A fresh array is allocated
        /// on each call, so flags from a previous hub never carry over.
        /// </summary>
        private void SpokeInPlayCheck()
        {
            SpokesInPlay = new bool[6];
            if (TLCheck.Checked)
            {
                SpokesInPlay[0] = true;
            }
            if (MLCheck.Checked)
            {
                SpokesInPlay[1] = true;
            }
            if (BLCheck.Checked)
            {
                SpokesInPlay[2] = true;
            }
            if (TRCheck.Checked)
            {
                SpokesInPlay[3] = true;
            }
            if (MRCheck.Checked)
            {
                SpokesInPlay[4] = true;
            }
            if (BRCheck.Checked)
            {
                SpokesInPlay[5] = true;
            }
            ClearSpokes();
        }

        /// <summary>
        /// Blanks the paraphrase, full text and logic list of every spoke whose SpokesInPlay flag
        /// is false. When called from PopulatePropertyFields, these Text changes are ignored by the
        /// handlers because PopulatingFields is still set.
        /// </summary>
        private void ClearSpokes()
        {
            if (!SpokesInPlay[0])
            {
                TLParaphraseBox.Text = "";
                TLFullTextBox.Text = "";
                TLLogicBox.Items.Clear();
            }
            if (!SpokesInPlay[1])
            {
                MLParaphraseBox.Text = "";
                MLFullTextBox.Text = "";
                MLLogicBox.Items.Clear();
            }
            if (!SpokesInPlay[2])
            {
                BLParaphraseBox.Text = "";
                BLFullTextBox.Text = "";
                BLLogicBox.Items.Clear();
            }
            if (!SpokesInPlay[3])
            {
                TRParaphraseBox.Text = "";
                TRFullTextBox.Text = "";
                TRLogicBox.Items.Clear();
            }
            if (!SpokesInPlay[4])
            {
                MRParaphraseBox.Text = "";
                MRFullTextBox.Text = "";
                MRLogicBox.Items.Clear();
            }

            if (!SpokesInPlay[5])
            {
                BRParaphraseBox.Text = "";
                BRFullTextBox.Text = "";
                BRLogicBox.Items.Clear();
            }
        }

        /// <summary>
        /// Copies one HubItem into the Top Left panel and checks TLCheck. The logic list is cleared
        /// before refilling, so each entry of item.Logic appears once, in stored order. The five
        /// Load methods below follow the same steps for their own panels.
        /// </summary>
        private void LoadTopLeftData(HubItem item)
        {
            TLCheck.Checked = true;
            TLFullTextBox.Text = item.Text;
            TLParaphraseBox.Text = item.Paraphrase;
            TLLogicBox.Items.Clear();
            foreach (string logic in item.Logic)
            {
                TLLogicBox.Items.Add(logic);
            }
        }
        private void LoadMidLeftData(HubItem item)
        {
            MLCheck.Checked = true;
            MLFullTextBox.Text = item.Text;
            MLParaphraseBox.Text = item.Paraphrase;
            MLLogicBox.Items.Clear();
            foreach (string logic in item.Logic)
            {
                MLLogicBox.Items.Add(logic);
            }
        }

        private void LoadBotLeftData(HubItem item)
        {
            BLCheck.Checked = true;
            BLFullTextBox.Text = item.Text;
            BLParaphraseBox.Text = item.Paraphrase;
            BLLogicBox.Items.Clear();
            foreach (string logic in item.Logic)
            {
                BLLogicBox.Items.Add(logic);
            }
        }

        private void LoadTopRightData(HubItem item)
        {
            TRCheck.Checked = true;
            TRFullTextBox.Text = item.Text;
            TRParaphraseBox.Text = item.Paraphrase;
            TRLogicBox.Items.Clear();
            foreach (string logic in item.Logic)
            {
                TRLogicBox.Items.Add(logic);
            }
        }
        private void LoadMidRightData(HubItem item)
        {
            MRCheck.Checked = true;
            MRFullTextBox.Text = item.Text;
            MRParaphraseBox.Text = item.Paraphrase;
            MRLogicBox.Items.Clear();
            foreach (string logic in item.Logic)
            {
                MRLogicBox.Items.Add(logic);
            }
        }

        private void LoadBotRightData(HubItem item)
        {
            BRCheck.Checked = true;
            BRFullTextBox.Text = item.Text;
            BRParaphraseBox.Text = item.Paraphrase;
            BRLogicBox.Items.Clear();
            foreach (string logic in item.Logic)
            {
                BRLogicBox.Items.Add(logic);
            }
        }

        /// <summary>
        /// Runs on every keystroke in any of the six paraphrase boxes. It first checks or unchecks
        /// the spoke's box depending on whether the text is empty; a change in state raises
        /// SpokeCheck_CheckStateChanged, which sets the item's visibility. It then looks up the
        /// HubItem for that position. If one is found, the paraphrase is stored, saved and the
        /// whole form repopulated. If not, the user is asked whether to create the spoke, and
        /// declining clears the box.
        /// </summary>
        private void ParaphraseBox_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == true)
            {
                return;

            }
            string senderText = ((TextBox)sender).Text;
            string senderName = ((TextBox)sender).Name;
            CheckBox checkBoxReference = new CheckBox();
            HubItem hubItemReference = new HubItem();
            WheelLocation checkWL = WheelLocation.None;
            switch (senderName)
            {
                case "TLParaphraseBox":
                    if (senderText != "") { TLCheck.Checked = true; }
                    else { TLCheck.Checked = false;}
                    checkBoxReference = TLCheck;
                    break;
                case "MLParaphraseBox":
                    if (senderText != ""){ MLCheck.Checked = true;}
                    else { MLCheck.Checked = false;}
                    checkBoxReference = MLCheck;
                    break;
                case "BLParaphraseBox":
                    if (senderText != "") { BLCheck.Checked = true;}
                    else { BLCheck.Checked = false;}
                    checkBoxReference = BLCheck;
                    break;
                case "TRParaphraseBox":
                    if (senderText != "") { TRCheck.Checked = true;}                    
                    else { TRCheck.Checked = false;}
                    checkBoxReference = TRCheck;
                    break;
                case "MRParaphraseBox":
                    if (senderText != "") { MRCheck.Checked = true;}
                    else { MRCheck.Checked = false;}
                    checkBoxReference = MRCheck;
                    break;
                case "BRParaphraseBox":
                    if (senderText != "") { BRCheck.Checked = true;}
                    else { BRCheck.Checked = false;}
                    checkBoxReference = BRCheck;
                    break;
                default:
                    break;
            }

            // The second switch maps the sender name to its WheelLocation and fetches the existing
            // item; an unknown name leaves the new item with location None.
            hubItemReference = new HubItem();
            hubItemReference.WheelLocation = WheelLocation.None;
            checkWL = WheelLocation.None;
            switch (senderName)
            {
                case "TLParaphraseBox":
                    hubItemReference = Game.ConvoManager.GetHubItemFromWheelLocation(WheelLocation.TL);
                    checkWL = WheelLocation.TL;
                    break;
                case "MLParaphraseBox":
                    hubItemReference = Game.ConvoManager.GetHubItemFromWheelLocation(WheelLocation.ML);
                    checkWL = WheelLocation.ML;
                    break;
                case "BLParaphraseBox":
                    hubItemReference = Game.ConvoManager.GetHubItemFromWheelLocation(WheelLocation.BL);
                    checkWL = WheelLocation.BL;
                    break;
                case "TRParaphraseBox":
                    hubItemReference = Game.ConvoManager.GetHubItemFromWheelLocation(WheelLocation.TR);
                    checkWL = WheelLocation.TR;
                    break;
                case "MRParaphraseBox":
                    hubItemReference = Game.ConvoManager.GetHubItemFromWheelLocation(WheelLocation.MR);
                    checkWL = WheelLocation.MR;
                    break;
                case "BRParaphraseBox":
                    hubItemReference = Game.ConvoManager.GetHubItemFromWheelLocation(WheelLocation.BR);
                    checkWL = WheelLocation.BR;
                    break;
                default:
                    break;
            }
            // A returned item whose WheelLocation is None is taken to mean no spoke exists at this
            // position.
            if (hubItemReference.WheelLocation != WheelLocation.None)
            {
                hubItemReference.Paraphrase = senderText;
                ConvoManager.SaveConversationData();
                ConvoManager.DoDefaultLoadOfHub();
                PopulatePropertyFields();
            }
            else
            {
                Debug.WriteLine("HubItem Search Error!");
                // The new spoke gets placeholder full text and an empty logic list, so the load
                // methods and the logic menus have a non-null list to work on.
                DialogResult dialogResult = MessageBox.Show("This Spoke item does not exist! Would you like to create it now?", "Spoke Creation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    HubItem hu = new HubItem();
                    hu.WheelLocation = checkWL;
                    hu.Paraphrase = senderText;
                    hu.Text = "Dummy text content";
                    hu.Logic = new List<string>();
                    // Added to the current hub's HubItems and saved, after which repopulation
                    // fills the panel from the new item.
                    this.ConvoManager.CurrentConversationHub.HubItems.Add(hu);
                    ConvoManager.SaveAndReloadData();
                    PopulatePropertyFields();
                }
                else
                {                    
                    ((TextBox)sender).Text = "";
                }
            }
        }

        /// <summary>
        /// Linear search of the current hub's HubItems that returns the index of the first item at
        /// the given location, or -1 when none matches. Example: items at [TR, TL, TL] give 1 for
        /// TL and -1 for BR.
        /// </summary>
        public int GetHubItemIDFromWheelLocation(WheelLocation WL)
        {
            int returnValue = -1;
            for (int i = 0; i < ConvoManager.CurrentConversationHub.HubItems.Count() ; i++)
            {
                if (ConvoManager.CurrentConversationHub.HubItems[i].WheelLocation == WL)
                {
                    returnValue = i;
                    break;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Maps each spoke check box to its WheelLocation and applies the new checked state as that
        /// spoke's visibility. It is ignored during repopulation, so loading a hub never changes
        /// visibility.
        /// </summary>
        private void SpokeCheck_CheckStateChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == true)
            {
                return;
            }
            string senderName = ((CheckBox)sender).Name;
            bool senderCheck = ((CheckBox)sender).Checked;

            switch (senderName)
            {
                case "TLCheck":
                    SetVisibilityOfSpoke(WheelLocation.TL, senderCheck);
                    break;
                case "MLCheck":
                    SetVisibilityOfSpoke(WheelLocation.ML, senderCheck);
                    break;
                case "BLCheck":
                    SetVisibilityOfSpoke(WheelLocation.BL, senderCheck);
                    break;
                case "TRCheck":
                    SetVisibilityOfSpoke(WheelLocation.TR, senderCheck);
                    break;
                case "MRCheck":
                    SetVisibilityOfSpoke(WheelLocation.MR, senderCheck);
                    break;
                case "BRCheck":
                    SetVisibilityOfSpoke(WheelLocation.BR, senderCheck);
                    break;
                default:
                    break;   
            }
        }

        /// <summary>
        /// Writes the state into Item.IsVisible of the spoke's HubItem. Any exception from the
        /// lookup or the assignment is caught and only logged, so toggling a spoke that has no data
        /// changes nothing beyond a debug line.
        /// </summary>
        private void SetVisibilityOfSpoke(WheelLocation WL, bool state)
        {
            try
            {
                HubItem data = Game.ConvoManager.GetHubItemFromWheelLocation(WL);
                data.Item.IsVisible = state;
            }
            catch
            {
                Debug.WriteLine("Might not exist");
            }

        }

        #region Menu_Functions
        /// <summary>
        /// Opens the add-hub window, creating it only when no instance is cached. The try block
        /// restores, shows and focuses the cached window. If that throws, as Show does on a form
        /// disposed after closing, the window is closed and the reference cleared so a later click
        /// creates a new one.
        /// </summary>
        private void dialogHubToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (AddHubDialog == null)
            {
                AddHubDialog = new AddConvoHub(Game, Overview);
                AddHubDialog.Show();
            }
            try
            {
                AddHubDialog.WindowState = FormWindowState.Normal;
                AddHubDialog.Show();
                AddHubDialog.Activate();
            }
            catch
            {
                AddHubDialog.Close();
                AddHubDialog = null;
            }
        }

        /// <summary>
        /// Stores the chosen text, Spoken or Thought, on the current hub, then saves, reloads and
        /// repopulates.
        /// </summary>
        private void SelectSpokenBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == true)
            {
                return;
            }
            if (ConvoManager.CurrentConversationHub.SpokenOrThought == null)
            {
                ConvoManager.CurrentConversationHub.SpokenOrThought = string.Empty;
            }
            ConvoManager.CurrentConversationHub.SpokenOrThought = SelectSpokenBox.Text;
            ConvoManager.SaveAndReloadData();
            PopulatePropertyFields();
        }

        /// <summary>
        /// Same flow as ParaphraseBox_TextChanged, but for the full-text boxes. It neither toggles
        /// check boxes nor offers to create a missing spoke, so text typed at a position with no
        /// HubItem is not stored anywhere.
        /// </summary>
        private void FullTextBox_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == true)
            {
                return;
            }
            string senderText = ((TextBox)sender).Text;
            string senderName = ((TextBox)sender).Name;
            HubItem hubItemReference = new HubItem();
            switch (senderName)
            {
                case "TLFullTextBox":
                    hubItemReference = Game.ConvoManager.GetHubItemFromWheelLocation(WheelLocation.TL);
                    break;
                case "MLFullTextBox":
                    hubItemReference = Game.ConvoManager.GetHubItemFromWheelLocation(WheelLocation.ML);
                    break;
                case "BLFullTextBox":
                    hubItemReference = Game.ConvoManager.GetHubItemFromWheelLocation(WheelLocation.BL);
                    break;
                case "TRFullTextBox":
                    hubItemReference = Game.ConvoManager.GetHubItemFromWheelLocation(WheelLocation.TR);
                    break;
                case "MRFullTextBox":
                    hubItemReference = Game.ConvoManager.GetHubItemFromWheelLocation(WheelLocation.MR);
                    break;
                case "BRFullTextBox":
                    hubItemReference = Game.ConvoManager.GetHubItemFromWheelLocation(WheelLocation.BR);
                    break;
                default:
                    break;
            }

            // Only existing spokes are updated, and each accepted keystroke saves and repopulates.
            if (hubItemReference.WheelLocation != WheelLocation.None)
            {
                hubItemReference.Text = senderText;
                ConvoManager.SaveConversationData();
                ConvoManager.DoDefaultLoadOfHub();
                PopulatePropertyFields();
            }
        }

        /// <summary>
        /// Writes the Prieview box state into RollOverVisibilityBT on the current hub, then saves,
        /// reloads the hub and repopulates.
        /// </summary>
        private void PrieviewCheck_CheckStateChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == true)
            {
                return;
            }
            Game.ConvoManager.CurrentConversationHub.RollOverVisibilityBT = PrieviewCheck.Checked;
            ConvoManager.SaveConversationData();
            ConvoManager.DoDefaultLoadOfHub();
            PopulatePropertyFields();
        }

        /// <summary>
        /// Opens or reuses the logic editor, passing the clicked menu item's name (TLAddLogic,
        /// MAddLogic and so on) to identify the target spoke or the main hub logic. Spoke is
        /// reassigned on every click, so a reused window follows the most recent menu choice. On an
        /// exception, the message is logged and the cached window is discarded.
        /// </summary>
        private void AddConvoLogic_Click(object sender, EventArgs e)
        {
            string senderName = ((ToolStripMenuItem)sender).Name;
            if (AddLogicDialog == null)
            {
                AddLogicDialog = new LogicConvoAuthor(Game, Overview, senderName);
                AddLogicDialog.Show();
            }
            try
            {
                AddLogicDialog.WindowState = FormWindowState.Normal;
                AddLogicDialog.Show();
                AddLogicDialog.Activate();
                AddLogicDialog.Spoke = senderName;
            }
            catch (Exception ec)
            {
                Debug.WriteLine(ec.Message.ToString());
                if (AddLogicDialog != null)
                {
                    AddLogicDialog.Close();
                    AddLogicDialog = null;
                }
            }
        }

        /// <summary>
        /// Removes the entry selected in MainLogicBox from HubLogic. List.Remove deletes only the
        /// first equal string, so with ["a","b","a"], selecting the last "a" removes the first one.
        /// Save and repopulate run even when nothing was selected.
        /// </summary>
        private void RemoveMainLogicCondition_Click(object sender, EventArgs e)
        {
            bool mainLogicListPopulated = false;
            if (MainLogicBox.Items.Count > 0)
            {
                mainLogicListPopulated = true;
            }
            else
            {
                mainLogicListPopulated = false;
            }
            bool spokeListSelected = false;
            if (MainLogicBox.SelectedItem != null)
            {
                spokeListSelected = true;
            }
            else
            {
                spokeListSelected = false;
            }
            if (mainLogicListPopulated && spokeListSelected) //this means we have a valid list and an valid selection to remove
            {
                string removeString = MainLogicBox.SelectedItem.ToString();
                ConvoManager.CurrentConversationHub.HubLogic.Remove(removeString);
            }
            ConvoManager.SaveAndReloadData();
            PopulatePropertyFields();
        }

        /// <summary>
        /// Maps the menu item name to its spoke's list box and WheelLocation. It then removes the
        /// selected condition string from that spoke's Logic list, found by index through
        /// GetHubItemListIdFromWheelLocation. An unrecognized sender leaves an empty ListBox, so
        /// nothing is removed. Only the first equal string is removed, and the data is saved and
        /// repopulated either way.
        /// </summary>
        private void RemoveSelectedCondition_Click(object sender, EventArgs e)
        {
            string senderName = ((ToolStripMenuItem)sender).Name;
            string removeString = string.Empty;
            ListBox currentList = new ListBox();
            WheelLocation WL = WheelLocation.None;
            switch (senderName)
            {
                case "TLRemoveLogic":
                    currentList = TLLogicBox;
                    WL = WheelLocation.TL;
                    break;
                case "MLRemoveLogic":
                    currentList = MLLogicBox;
                    WL = WheelLocation.ML;
                    break;
                case "BLRemoveLogic":
                    currentList = BLLogicBox;
                    WL = WheelLocation.BL;
                    break;
                case "TRRemoveLogic":
                    currentList = TRLogicBox;
                    WL = WheelLocation.TR;
                    break;
                case "MRRemoveLogic":
                    currentList = MRLogicBox;
                    WL = WheelLocation.MR;
                    break;
                case "BRRemoveLogic":
                    currentList = BRLogicBox;
                    WL = WheelLocation.BR;
                    break;
                default:
                    break;
            }
            bool spokeListPopulated = false;
            if (currentList.Items.Count > 0)
            {
                spokeListPopulated = true;
            }
            else
            {
                spokeListPopulated = false;
            }
            bool spokeListSelected = false;
            if (currentList.SelectedItem != null)
            {
                spokeListSelected = true;
            }
            else
            {
                spokeListSelected = false;
            }
            if (spokeListPopulated && spokeListSelected) //this means we have a valid list and an valid selection to remove
            {
                removeString = currentList.SelectedItem.ToString();
                Debug.WriteLine("Removing Logic from: " + Game.ConvoManager.CurrentConversationHub.HubName + " Item: " + WL.ToString());
                Game.ConvoManager.CurrentConversationHub.HubItems[Game.ConvoManager.GetHubItemListIdFromWheelLocation(WL)].Logic.Remove(removeString);
            }
            ConvoManager.SaveAndReloadData();
            PopulatePropertyFields();
        }

        /// <summary>
        /// Same create-or-reuse pattern as the hub dialog, applied to the new-conversation window.
        /// </summary>
        private void AddNewConversation_Click(object sender, EventArgs e)
        {
            if (AddConvoDialog == null)
            {
                AddConvoDialog = new AddConversation(Game, Overview);
                AddConvoDialog.Show();
            }
            try
            {
                AddConvoDialog.WindowState = FormWindowState.Normal;
                AddConvoDialog.Show();
                AddConvoDialog.Activate();
            }
            catch
            {
                AddConvoDialog.Close();
                AddConvoDialog = null;
            }
        }

        /// <summary>
        /// Shared by the Edit Conversation button and the Edit &gt; Conversation menu item; both
        /// open or bring forward the single cached ConvoAuthor window.
        /// </summary>
        private void EditConversationButton_Click(object sender, EventArgs e)
        {
            if (EditConvoDialog == null)
            {
                EditConvoDialog = new ConvoAuthor(Game, Overview);
                EditConvoDialog.Show();
            }
            try
            {
                EditConvoDialog.WindowState = FormWindowState.Normal;
                EditConvoDialog.Show();
                EditConvoDialog.Activate();
            }
            catch
            {
                EditConvoDialog.Close();
                EditConvoDialog = null;
            }
        }

        /// <summary>
        /// Switches ConvoManager to the selected conversation and makes its first hub current. If
        /// the conversation has no hubs, the previous CurrentConversationHub is kept and a line is
        /// logged; repopulation then offers to create a default hub. This handler reloads the hub
        /// but does not save.
        /// </summary>
        private void SelectConvoBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == true)
            {
                return;
            }
            // The list position matches the index in Conversations because
            // PopulateConversationSelection fills the box in that order.
            int selection = Game.ConvoManager.GetConvoListIdFromName(SelectConvoBox.SelectedItem.ToString());
            Game.ConvoManager.CurrentConversation = Game.ConvoManager.ConversationData.Conversations[selection];
            if (Game.ConvoManager.CurrentConversation.ConversationHubs != null && Game.ConvoManager.CurrentConversation.ConversationHubs.Count() != 0)
            {
                Game.ConvoManager.CurrentConversationHub = Game.ConvoManager.CurrentConversation.ConversationHubs[0];
            }
            else
            {
                Debug.WriteLine("Need to create default hub!");
            }
            Game.ConvoManager.DoDefaultLoadOfHub();
            PopulatePropertyFields();
        }

        /// <summary>
        /// Makes the hub with the selected name current, using GetHubIdFromHubName as an index into
        /// ConversationHubs, then saves, reloads and repopulates.
        /// </summary>
        private void SelectCurrentHubBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == true)
            {
                return;
            }
            Game.ConvoManager.CurrentConversationHub = Game.ConvoManager.CurrentConversation.ConversationHubs[Game.ConvoManager.GetHubIdFromHubName(SelectCurrentHubBox.SelectedItem.ToString())];
            Game.ConvoManager.SaveAndReloadData();
            PopulatePropertyFields();
        }

        /// <summary>
        /// Stores the selected actor name on the current hub; with no current hub it only logs.
        /// </summary>
        private void SelectActorBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == true)
            {
                return;
            }

            if (Game.ConvoManager.CurrentConversationHub != null)
            {
                Game.ConvoManager.CurrentConversationHub.Actor = SelectActorBox.SelectedItem.ToString();
                ConvoManager.SaveConversationData();
                ConvoManager.DoDefaultLoadOfHub();
                PopulatePropertyFields();
            }
            else
            {
                Debug.WriteLine("Please create a conversation hub first");
            }
        }

        /// <summary>
        /// Returns true when the hub name shown in SelectCurrentHubBox equals the conversation's
        /// ConvoEntryHub, and false when they differ or no entry hub is set.
        /// </summary>
        private bool EntryHubCheck()
        {
            bool returnValue = false;
            if(Game.ConvoManager.CurrentConversation.ConvoEntryHub == null)
            {
                return returnValue;
            }
            if (SelectCurrentHubBox.SelectedItem.ToString() == Game.ConvoManager.CurrentConversation.ConvoEntryHub)
            {
                returnValue = true;
            }
            return returnValue;
        }

        /// <summary>
        /// Renames the current hub on each keystroke; an empty box is skipped, so this box never
        /// assigns an empty name. EntryHubCheck runs before the rename, while SelectCurrentHubBox
        /// still shows the old name, and if that old name is the entry hub, ConvoEntryHub is
        /// renamed too. Example: entry hub "DefaultHub" edited to "DefaultHub2" updates both, so
        /// the entry reference still names an existing hub.
        /// </summary>
        private void HubNameBox_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == true)
            {
                return;
            }
            if (HubNameBox.Text == "")
            {
                return;
            }
            if(EntryHubCheck())
            {
                Game.ConvoManager.CurrentConversation.ConvoEntryHub = HubNameBox.Text;
            }
            Game.ConvoManager.CurrentConversationHub.HubName = HubNameBox.Text;
            SaveCurrentConversation();
            PopulatePropertyFields();
            
        }

        /// <summary>
        /// Copies actors, hubs, entry hub, id and screen from CurrentConversation into the first
        /// entry of Conversations with the same ConvoName. It then saves, reloads all conversations
        /// and reloads the default hub. Because matching is by name, two conversations sharing a
        /// name would both map to the first.
        /// </summary>
        private void SaveCurrentConversation()
        {
            for (int i = 0; i < Game.ConvoManager.ConversationData.Conversations.Count(); i++)
            {
                if (Game.ConvoManager.ConversationData.Conversations[i].ConvoName == Game.ConvoManager.CurrentConversation.ConvoName)
                {
                    Game.ConvoManager.ConversationData.Conversations[i].ConversationActors = Game.ConvoManager.CurrentConversation.ConversationActors;
                    Game.ConvoManager.ConversationData.Conversations[i].ConversationHubs = Game.ConvoManager.CurrentConversation.ConversationHubs;
                    Game.ConvoManager.ConversationData.Conversations[i].ConvoEntryHub = Game.ConvoManager.CurrentConversation.ConvoEntryHub;
                    Game.ConvoManager.ConversationData.Conversations[i].ConvoId = Game.ConvoManager.CurrentConversation.ConvoId;
                    Game.ConvoManager.ConversationData.Conversations[i].ConversationScreen = Game.ConvoManager.CurrentConversation.ConversationScreen;
                    break;
                }
            }
            Game.ConvoManager.SaveConversationData();
            Game.ConvoManager.LoadConversations();
            Game.ConvoManager.DoDefaultLoadOfHub();
        }

        /// <summary>
        /// Removes the whole HubItem at the chosen position from the current hub, then saves and
        /// repopulates; ClearSpokes then blanks the emptied panel. An unknown sender keeps location
        /// None and only logs.
        /// </summary>
        private void ClearSpoke_Click(object sender, EventArgs e)
        {
            string senderName = ((ToolStripMenuItem)sender).Name;
            WheelLocation WL = XNA_Engine_5_0_0.WheelLocation.None;
            switch (senderName)
            {
                case "TLClearSpoke":
                    WL = WheelLocation.TL;
                    break;
                case "MLClearSpoke":
                    WL = WheelLocation.ML;
                    break;
                case "BLClearSpoke":
                    WL = WheelLocation.BL;
                    break;
                case "TRClearSpoke":
                    WL = WheelLocation.TR;
                    break;
                case "MRClearSpoke":
                    WL = WheelLocation.MR;
                    break;
                case "BRClearSpoke":
                    WL = WheelLocation.BR;
                    break;
                default:
                    break;
            }
            if (WL!= XNA_Engine_5_0_0.WheelLocation.None)
            {
                HubItem spokeItem = Game.ConvoManager.GetHubItemFromWheelLocation(WL);
                Game.ConvoManager.CurrentConversationHub.HubItems.Remove(spokeItem);
                ConvoManager.SaveAndReloadData();
                PopulatePropertyFields();
            }
            else
            {
                Debug.WriteLine("Item does not exist error!");
            }
        }

        /// <summary>
        /// Stores the chosen increment mode on the current hub as the string shown, one of the
        /// three added by PopulateIncrementSelection.
        /// </summary>
        private void IncrementSelect_SelectedValueChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == true)
            {
                return;
            }
            Game.ConvoManager.CurrentConversationHub.Increment = IncrementSelect.SelectedItem.ToString();
            Game.ConvoManager.SaveAndReloadData();
            PopulatePropertyFields();
        }

        /// <summary>
        /// Saves EntryText on each keystroke; PopulateMainHubText reads it back during
        /// repopulation.
        /// </summary>
        private void MainHubText_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == true)
            {
                return;
            }
            Game.ConvoManager.CurrentConversationHub.EntryText = MainHubText.Text;
            Game.ConvoManager.SaveAndReloadData();
            PopulatePropertyFields();
        }

        /// <summary>
        /// Removes the selected hub by its index and makes the first hub current. Index 0 is never
        /// removed here, so this menu always leaves the first hub in place. For example, with hubs
        /// [A,B,C] and B selected, B is removed and A becomes current.
        /// </summary>
        private void RemoveCurrentHub_Click(object sender, EventArgs e)
        {
            if (PopulatingFields == true)
            {
                return;
            }
            int selection = Game.ConvoManager.GetHubIdFromHubName(SelectCurrentHubBox.SelectedItem.ToString());
            if (selection != 0)
            {
                Game.ConvoManager.CurrentConversation.ConversationHubs.RemoveAt(selection);
                ConvoManager.SaveAndReloadData();
                // Set after the save; the hub at index 0 is still present because only non-zero
                // indices are removed.
                Game.ConvoManager.CurrentConversationHub = Game.ConvoManager.CurrentConversation.ConversationHubs[0];
                PopulatePropertyFields();
            }
        }

        /// <summary>
        /// Deletes the selected conversation in two places. First, every ConversationData in
        /// ConvoDataDictionary drops the conversation with that name and is written back to the
        /// file for its dictionary key, with failures only logged. Then the in-memory list removes
        /// it by index and the first conversation becomes current.
        /// </summary>
        private void RemoveCurrentConversation_Click(object sender, EventArgs e)
        {
            if (PopulatingFields == true)
            {
                return;
            }
            int selection = Game.ConvoManager.GetConvoListIdFromName(SelectConvoBox.SelectedItem.ToString());

            foreach (KeyValuePair<string, ConversationData> kvp in Game.ConvoManager.ConvoDataDictionary)
            {
                ConversationData convoData = kvp.Value;
                string path = kvp.Key;
                try
                {
                    foreach (Conversation convo in convoData.Conversations)
                    {
                        // Only the first match is removed, and the break ends the loop right after
                        // the collection changes, so enumeration does not continue over it.
                        if (convo.ConvoName == SelectConvoBox.SelectedItem.ToString())
                        {
                            convoData.Conversations.Remove(convo);
                            // The target file is built from the dictionary key and
                            // Game.ScenarioLocation as Xml\<key>\<ScenarioLocation>\CovoData.xml.
                            DataManager.SavePathStorage<ConversationData>(convoData, "Xml\\" + path + "\\" + Game.ScenarioLocation + "\\CovoData.xml");
                            break;
                        }
                    }
                }
                catch
                {
                    Debug.WriteLine("Failed to remove convo: " + SelectConvoBox.SelectedItem.ToString() + " from: " + Game.ScenarioLanguage);
                }
            }

            // Example: with [A,B], removing B (index 1) or A (index 0) both succeed and leave one
            // conversation. With only [A], index 0 and a count of 1, nothing is removed in memory.
            if (selection != 0)
            {
                Game.ConvoManager.ConversationData.Conversations.RemoveAt(selection);
                // Reached only when at least two conversations existed, so index 0 is valid after
                // the removal.
                Game.ConvoManager.CurrentConversation = Game.ConvoManager.ConversationData.Conversations[0];
                ConvoManager.SaveAndReloadData();
                PopulatePropertyFields();
            }
            else
            {
                if (Game.ConvoManager.ConversationData.Conversations.Count() > 1)
                {
                    Game.ConvoManager.ConversationData.Conversations.RemoveAt(selection);
                    Game.ConvoManager.CurrentConversation = Game.ConvoManager.ConversationData.Conversations[0];
                    ConvoManager.SaveAndReloadData();
                    PopulatePropertyFields();
                }
            }
        }

        /// <summary>
        /// Moves the selected condition one place up or down. The button name picks the list box,
        /// the direction and the spoke; the MH buttons use WheelLocation.None to mean the hub's own
        /// HubLogic. A copy of the list is swapped at the selected index and assigned back, then
        /// the data is saved and the moved entry reselected before repopulating.
        /// </summary>
        private void LogicOrderChange_Click(object sender, EventArgs e)
        {
            string senderName = ((Button)sender).Name;
            WheelLocation WL = WheelLocation.None;
            string UpDn = string.Empty;
            ListBox logicListRef = new ListBox();
            switch (senderName)
            {
                case "TLUpOrder":
                    WL = WheelLocation.TL;
                    UpDn = "Up";
                    logicListRef = TLLogicBox;
                    break;
                case "TLDnOrder":
                    WL = WheelLocation.TL;
                    UpDn = "Dn";
                    logicListRef = TLLogicBox;
                    break;
                case "MLUpOrder":
                    WL = WheelLocation.ML;
                    UpDn = "Up";
                    logicListRef = MLLogicBox;
                    break;
                case "MLDnOrder":
                    WL = WheelLocation.ML;
                    UpDn = "Dn";
                    logicListRef = MLLogicBox;
                    break;
                case "BLUpOrder":
                    WL = WheelLocation.BL;
                    UpDn = "Up";
                    logicListRef = BLLogicBox;
                    break;
                case "BLDnOrder":
                    WL = WheelLocation.BL;
                    UpDn = "Dn";
                    logicListRef = BLLogicBox;
                    break;
                case "TRUpOrder":
                    WL = WheelLocation.TR;
                    UpDn = "Up";
                    logicListRef = TRLogicBox;
                    break;
                case "TRDnOrder":
                    WL = WheelLocation.TR;
                    UpDn = "Dn";
                    logicListRef = TRLogicBox;
                    break;
                case "MRUpOrder":
                    WL = WheelLocation.MR;
                    UpDn = "Up";
                    logicListRef = MRLogicBox;
                    break;
                case "MRDnOrder":
                    WL = WheelLocation.MR;
                    UpDn = "Dn";
                    logicListRef = MRLogicBox;
                    break;
                case "BRRUpOrder":
                    WL = WheelLocation.BR;
                    UpDn = "Up";
                    logicListRef = BRLogicBox;
                    break;
                case "BRDnOrder":
                    WL = WheelLocation.BR;
                    UpDn = "Dn";
                    logicListRef = BRLogicBox;
                    break;
                case "MHUpOrder":
                    WL = WheelLocation.None;
                    UpDn = "Up";
                    logicListRef = MainLogicBox;
                    break;
                case "MHDnOrder":
                    WL = WheelLocation.None;
                    UpDn = "Dn";
                    logicListRef = MainLogicBox;
                    break;
            }

            List<string> originalList = new List<string>();
            // For a spoke, the method returns early when no HubItem is at that location or its
            // Logic list is empty. For the main hub, it returns early when HubLogic is null or
            // empty.
            if (WL != XNA_Engine_5_0_0.WheelLocation.None)
            {
                int logicItemRef = Game.ConvoManager.GetHubItemListIdFromWheelLocation(WL);

                if (Game.ConvoManager.GetHubItemListIdFromWheelLocation(WL) == -1)
                {
                    Debug.WriteLine("No item to modify, dohh!");
                    return;
                }
                else
                if (Game.ConvoManager.CurrentConversationHub.HubItems[Game.ConvoManager.GetHubItemListIdFromWheelLocation(WL)].Logic != null && Game.ConvoManager.CurrentConversationHub.HubItems[Game.ConvoManager.GetHubItemListIdFromWheelLocation(WL)].Logic.Count >= 1)
                {
                    originalList = Game.ConvoManager.CurrentConversationHub.HubItems[Game.ConvoManager.GetHubItemListIdFromWheelLocation(WL)].Logic;
                }
                else
                {
                    Debug.WriteLine("No logic to modify, dohh!");
                    return;
                }
            }
            else
            {
                if (Game.ConvoManager.CurrentConversationHub.HubLogic == null || Game.ConvoManager.CurrentConversationHub.HubLogic.Count == 0)
                {
                    Debug.WriteLine("No logic to modify, dohh!");
                    return;
                }
                originalList = Game.ConvoManager.CurrentConversationHub.HubLogic;
            }
            // reorderedList is a separate copy, so the swap below reads untouched values from
            // originalList.
            List<string> reorderedList = new List<string>();
            for (int i = 0; i < originalList.Count; i++)
            {
                reorderedList.Add(originalList[i]);
            }
            // SelectedIndex is -1 when nothing is selected, and both direction checks reject that
            // value.
            int localListIndex = logicListRef.SelectedIndex;
            switch (UpDn)
            {
                // Up swaps index i with i-1. Example: [A,B,C] with B selected (index 1) becomes
                // [B,A,C], and the selection moves to 0. The entry at index 0 cannot move up.
                case "Up":                    
                    if (WL == XNA_Engine_5_0_0.WheelLocation.None)
                    {
                        if (localListIndex > 0)
                        {
                            reorderedList[localListIndex] = originalList[localListIndex-1];
                            reorderedList[localListIndex-1] = originalList[localListIndex];
                            Game.ConvoManager.CurrentConversationHub.HubLogic = reorderedList;
                            ConvoManager.SaveAndReloadData();
                            logicListRef.Select();
                            logicListRef.SelectedIndex = localListIndex - 1;                     
                            PopulatePropertyFields();
                        }
                    }
                    else
                    {
                        if (localListIndex > 0)
                        {
                            reorderedList[localListIndex] = originalList[localListIndex - 1];
                            reorderedList[localListIndex - 1] = originalList[localListIndex];
                            Game.ConvoManager.CurrentConversationHub.HubItems[Game.ConvoManager.GetHubItemListIdFromWheelLocation(WL)].Logic = reorderedList;
                            ConvoManager.SaveAndReloadData();
                            logicListRef.Select();
                            logicListRef.SelectedIndex = localListIndex - 1;
                            PopulatePropertyFields();
                        }
                    }
                    break;
                // Down swaps i with i+1 while i is below Count-1. Example: [A,B,C] with B selected
                // becomes [A,C,B], and the selection moves to 2. C at index 2 stays put, since 2 <
                // 2 fails.
                case "Dn":
                    if (WL == XNA_Engine_5_0_0.WheelLocation.None)
                    {
                        if (localListIndex >= 0 && localListIndex < (originalList.Count - 1))
                        {
                            reorderedList[localListIndex] = originalList[localListIndex + 1];
                            reorderedList[localListIndex + 1] = originalList[localListIndex];
                            Game.ConvoManager.CurrentConversationHub.HubLogic = reorderedList;
                            ConvoManager.SaveAndReloadData();
                            logicListRef.Select();
                            logicListRef.SelectedIndex = localListIndex + 1;
                            PopulatePropertyFields();
                        }
                    }
                    else
                    {
                        if (localListIndex >= 0 && localListIndex < (originalList.Count - 1))
                        {
                            reorderedList[localListIndex] = originalList[localListIndex + 1];
                            reorderedList[localListIndex + 1] = originalList[localListIndex];
                            Game.ConvoManager.CurrentConversationHub.HubItems[Game.ConvoManager.GetHubItemListIdFromWheelLocation(WL)].Logic = reorderedList;
                            ConvoManager.SaveAndReloadData();
                            logicListRef.Select();
                            logicListRef.SelectedIndex = localListIndex + 1;
                            PopulatePropertyFields();
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}
