/*
 * A Windows Forms window for translating text word by word with dictionary files. The user picks a
 * dictionary file from the Data menu, and its path is passed to _clp.fillingLists. Each press of
 * OK cuts the next phrase from the upper editor, up to the nearest . , ? or !, splits it on spaces
 * and builds one grid column per word. findFC fills each column with meanings from the list for
 * the current direction, or with nearby entries on beige when nothing matches, after a two-word
 * phrase check. Clicking a lower cell swaps it into row 0, and the next OK appends every column's
 * row 0 to the lower editor. Settings (interface .po file and update-check flag) are kept in
 * set\settings.dat as marker/value line pairs, read in Form1_Load and rewritten when either option
 * changes, while the File menu loads and saves either editor as text or RTF by extension.
 */
#region Using directives

using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net;
using System.IO;
using System.Text;
using System.Reflection;


#endregion

namespace DataGird {
    /// <summary>
    /// The form's fields double as the working state: the two editors hold source and translation
    /// text, dataGridView1 holds one column per word of the current phrase, and _clp carries the
    /// dictionary lists and direction flag that every lookup reads.
    /// </summary>
    public class Form1 : System.Windows.Forms.Form {

        /// <summary>
        /// Created in the constructor before any menu can fire; it holds the chosen dictionary
        /// name, the direction flag gs_bPrelozDoAnglictiny, the lists findFC searches and the
        /// current phrase's words and regex matches.
        /// </summary>
        private clPomocna _clp = null; //trida clPomocna
        private DataGridView dataGridView1;
        private RichTextBox richUp;
        private Button btOK;
        private System.Data.DataSet dataSet1;
        private DataTable dataTable1;
        /// <summary>
        /// Extension of the most recently opened file, lowercased and with its dot; OpenFileFC
        /// keeps it between calls and branches on it.
        /// </summary>
        private string sExtension_G = "";
        /// <summary>
        /// Full paths of the files last opened or saved into the upper and lower editor; an empty
        /// string makes the matching Save item fall back to the Save dialog.
        /// </summary>
        private string _fileOriginalName = "";
        private string _fileTranslationName = "";
        private List<string> _listSlovnikuu = new List<string>();
        /// <summary>
        /// Names of the .po files found in the lang folder, from which NactiSettingsFC builds the
        /// Language Interface submenu.
        /// </summary>
        private static List<string> _listOfLangFile = new List<string>();
        private static List<string> _listLangSettContent = new List<string>();
        /// <summary>
        /// Settings lines in marker/value pairs, shared by load, save and language switching: read
        /// from settings.dat at load, rebuilt by settingsAddToListFC before each write, and
        /// searched by nastavNovyJazykMenu for the active language file.
        /// </summary>
        private static List<string> _listSettings = new List<string>();
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private RichTextBox richDown;
        private LinkLabel linkLabel1;
        private Button btReverse;
        private LinkLabel linkLabel2;
        /// <summary>
        /// File name of the active interface language, such as xx.po, taken from the settings or
        /// from the chosen menu item and written back after the [lang] marker.
        /// </summary>
        private string _sNazevSouboruJazykaInterface = "";
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private DataTable dt = new DataTable();

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private DataGrid dataGrid1;


        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem openOriginalToolStripMenuItem;
        private ToolStripMenuItem openTranslationToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem saveTranslationToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem saveOriginalAsToolStripMenuItem;
        private ToolStripMenuItem saveTranslationAsToolStripMenuItem;
        private ToolStripMenuItem dataToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem contaktToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem homeSiteToolStripMenuItem;
        private ToolStripMenuItem autoCheckNewVersionToolStripMenuItem;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private ToolStripMenuItem languageInterfaceToolStripMenuItem;

        /// <summary>
        /// InitializeComponent has to run first because menuItemsFromDirFC adds items under
        /// dataToolStripMenuItem; the settings and interface language are applied later, in
        /// Form1_Load.
        /// </summary>
        public Form1() {
            InitializeComponent();
            _clp = new clPomocna();
            menuItemsFromDirFC(Application.StartupPath + "\\data"); // insert into dataToolStripMenuItem the dictionaries from the data folder


        }

        /// <summary>
        /// Releases the designer components container, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
            this.dataGridView1 = new DataGridView();
            this.richUp = new RichTextBox();
            this.btOK = new Button();
            this.dataSet1 = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.btReverse = new System.Windows.Forms.Button();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.richDown = new System.Windows.Forms.RichTextBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.dataGrid1 = new System.Windows.Forms.DataGrid();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openOriginalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openTranslationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveTranslationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.saveOriginalAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveTranslationAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contaktToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.homeSiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoCheckNewVersionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageInterfaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.MediumAquamarine;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle.BackColor = System.Drawing.Color.SeaShell;
            dataGridViewCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ShowCellToolTips = false;
            this.dataGridView1.ShowEditingIcon = false;
            this.dataGridView1.Size = new System.Drawing.Size(711, 104);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.BackgroundColorChanged += new System.EventHandler(this.dataGridView1_BackgroundColorChanged);
            // 
            // richUp
            // 
            this.richUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.richUp.HideSelection = false;
            this.richUp.Location = new System.Drawing.Point(0, 0);
            this.richUp.Name = "richUp";
            this.richUp.Size = new System.Drawing.Size(711, 108);
            this.richUp.TabIndex = 2;
            this.richUp.Text = "";
            this.richUp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.richUp_KeyDown);
            this.richUp.TextChanged += new System.EventHandler(this.richUp_TextChanged);
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.Location = new System.Drawing.Point(624, 188);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 22);
            this.btOK.TabIndex = 3;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1});
            // 
            // dataTable1
            // 
            this.dataTable1.TableName = "Table1";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.btReverse);
            this.splitContainer1.Panel2.Controls.Add(this.linkLabel2);
            this.splitContainer1.Panel2.Controls.Add(this.linkLabel1);
            this.splitContainer1.Panel2.Controls.Add(this.richDown);
            this.splitContainer1.Panel2.Controls.Add(this.btOK);
            this.splitContainer1.Panel2.Controls.Add(this.listView1);
            this.splitContainer1.Panel2.Controls.Add(this.dataGrid1);
            this.splitContainer1.Size = new System.Drawing.Size(711, 433);
            this.splitContainer1.SplitterDistance = 216;
            this.splitContainer1.TabIndex = 5;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.richUp);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.dataGridView1);
            this.splitContainer2.Size = new System.Drawing.Size(711, 216);
            this.splitContainer2.SplitterDistance = 108;
            this.splitContainer2.TabIndex = 6;
            // 
            // btReverse
            // 
            this.btReverse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btReverse.Location = new System.Drawing.Point(312, 187);
            this.btReverse.Name = "btReverse";
            this.btReverse.Size = new System.Drawing.Size(75, 23);
            this.btReverse.TabIndex = 7;
            this.btReverse.Text = "Reverse";
            this.btReverse.UseVisualStyleBackColor = true;
            this.btReverse.Click += new System.EventHandler(this.btReverse_Click);
            // 
            // linkLabel2
            // 
            this.linkLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new System.Drawing.Point(154, 184);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(72, 20);
            this.linkLabel2.TabIndex = 6;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "dicts.info";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(12, 184);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(125, 20);
            this.linkLabel1.TabIndex = 6;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "author-site.example";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // richDown
            // 
            this.richDown.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richDown.Location = new System.Drawing.Point(0, 3);
            this.richDown.Name = "richDown";
            this.richDown.Size = new System.Drawing.Size(711, 169);
            this.richDown.TabIndex = 5;
            this.richDown.Text = "";
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(428, 178);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(87, 32);
            this.listView1.TabIndex = 4;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.Visible = false;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 79;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 85;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Width = 105;
            // 
            // dataGrid1
            // 
            this.dataGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGrid1.DataMember = "";
            this.dataGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGrid1.Location = new System.Drawing.Point(531, 178);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.Size = new System.Drawing.Size(66, 32);
            this.dataGrid1.TabIndex = 0;
            this.dataGrid1.Visible = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.dataToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(711, 24);
            this.menuStrip1.TabIndex = 6;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openOriginalToolStripMenuItem,
            this.openTranslationToolStripMenuItem,
            this.toolStripSeparator2,
            this.saveToolStripMenuItem,
            this.saveTranslationToolStripMenuItem,
            this.toolStripSeparator1,
            this.saveOriginalAsToolStripMenuItem,
            this.saveTranslationAsToolStripMenuItem,
            this.toolStripSeparator3,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // openOriginalToolStripMenuItem
            // 
            this.openOriginalToolStripMenuItem.Name = "openOriginalToolStripMenuItem";
            this.openOriginalToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.openOriginalToolStripMenuItem.Text = "Open original";
            this.openOriginalToolStripMenuItem.Click += new System.EventHandler(this.openOriginalToolStripMenuItem_Click);
            // 
            // openTranslationToolStripMenuItem
            // 
            this.openTranslationToolStripMenuItem.Name = "openTranslationToolStripMenuItem";
            this.openTranslationToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.openTranslationToolStripMenuItem.Text = "Open translation";
            this.openTranslationToolStripMenuItem.Click += new System.EventHandler(this.openTranslationToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(182, 6);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.saveToolStripMenuItem.Text = "Save original";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveTranslationToolStripMenuItem
            // 
            this.saveTranslationToolStripMenuItem.Name = "saveTranslationToolStripMenuItem";
            this.saveTranslationToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.saveTranslationToolStripMenuItem.Text = "Save translation";
            this.saveTranslationToolStripMenuItem.Click += new System.EventHandler(this.saveTranslationToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(182, 6);
            // 
            // saveOriginalAsToolStripMenuItem
            // 
            this.saveOriginalAsToolStripMenuItem.Name = "saveOriginalAsToolStripMenuItem";
            this.saveOriginalAsToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.saveOriginalAsToolStripMenuItem.Text = "Save original as..";
            this.saveOriginalAsToolStripMenuItem.Click += new System.EventHandler(this.saveOriginalAsToolStripMenuItem_Click);
            // 
            // saveTranslationAsToolStripMenuItem
            // 
            this.saveTranslationAsToolStripMenuItem.Name = "saveTranslationAsToolStripMenuItem";
            this.saveTranslationAsToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.saveTranslationAsToolStripMenuItem.Text = "Save translation as..";
            this.saveTranslationAsToolStripMenuItem.Click += new System.EventHandler(this.saveTranslationAsToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(182, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // dataToolStripMenuItem
            // 
            this.dataToolStripMenuItem.Name = "dataToolStripMenuItem";
            this.dataToolStripMenuItem.Size = new System.Drawing.Size(42, 20);
            this.dataToolStripMenuItem.Text = "Data";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contaktToolStripMenuItem,
            this.homeSiteToolStripMenuItem,
            this.autoCheckNewVersionToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // contaktToolStripMenuItem
            // 
            this.contaktToolStripMenuItem.Name = "contaktToolStripMenuItem";
            this.contaktToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.contaktToolStripMenuItem.Text = "Contakt";
            this.contaktToolStripMenuItem.Click += new System.EventHandler(this.contaktToolStripMenuItem_Click);
            // 
            // homeSiteToolStripMenuItem
            // 
            this.homeSiteToolStripMenuItem.Name = "homeSiteToolStripMenuItem";
            this.homeSiteToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.homeSiteToolStripMenuItem.Text = "Home site";
            this.homeSiteToolStripMenuItem.Click += new System.EventHandler(this.homeSiteToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // autoCheckNewVersionToolStripMenuItem
            // 
            this.autoCheckNewVersionToolStripMenuItem.Checked = true;
            this.autoCheckNewVersionToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autoCheckNewVersionToolStripMenuItem.Name = "autoCheckNewVersionToolStripMenuItem";
            this.autoCheckNewVersionToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.autoCheckNewVersionToolStripMenuItem.Text = "Auto-check new version";
            this.autoCheckNewVersionToolStripMenuItem.Click += new System.EventHandler(this.autoCheckNewVersionToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.languageInterfaceToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.settingsToolStripMenuItem.Text = "Settings";
            // 
            // languageInterfaceToolStripMenuItem
            // 
            this.languageInterfaceToolStripMenuItem.Name = "languageInterfaceToolStripMenuItem";
            this.languageInterfaceToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.languageInterfaceToolStripMenuItem.Text = "Language Interface";
            // 
            // Form1
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
            this.ClientSize = new System.Drawing.Size(711, 457);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "GlobeTrans - beta-testing version - license Freeware - data GNU-FDL";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        /// 
        [STAThread]
        static void Main() {
            // Runs the message loop on this thread until the main form closes; the STAThread
            // attribute is needed for the common file dialogs used by the File menu.
            Application.Run(new Form1());
        }



        //**************************************** V Ý B Ě R   S L O V N Í Č K Ů *****************   

        //**************************************** V Ý B Ě R   S L O V N Í Č K Ů *****************   
        //**************************************** V Ý B Ě R   S L O V N Í Č K Ů *****************   
        //**************************************** V Ý B Ě R   S L O V N Í Č K Ů *****************   
        //**************************************** V Ý B Ě R   S L O V N Í Č K Ů *****************   
        private void menuItemsFromDirFC(string sPath) {
            // Adds one Data menu item per file in the folder, in the order GetFiles returns them
            // and with no extension filter; a failure such as a missing folder is reported and the
            // menu keeps whatever items were added before it.
            try {
                DirectoryInfo dir1 = new DirectoryInfo(sPath);
                foreach (FileInfo file1 in dir1.GetFiles()) {
                    dataToolStripMenuItem.DropDownItems.Add(menuItemCreateFC(file1.Name));
                }
            }
            catch (Exception ex) {
                // ex.ToString() begins with the exception type and message, so cutting at the
                // first newline drops the stack trace; without a newline the whole text is shown.
                string aa = ex.ToString();
                int ii = aa.IndexOf('\n');
                if(ii != -1) MessageBox.Show(" "+ aa.Substring(0, ii)); else MessageBox.Show(" " + ex.ToString());
            }
           
        }

        /// <summary>
        /// Builds an item whose Name and Text are the bare file name;
        /// dictionaryToolStripMenuItem_Click rebuilds the file path from that Text, so the two have
        /// to stay equal.
        /// </summary>
        public ToolStripMenuItem menuItemCreateFC(string s) {
            ToolStripMenuItem menuItem = new ToolStripMenuItem();
            menuItem.Name = s;
            menuItem.Size = new System.Drawing.Size(152, 22);
            menuItem.Text = s;
            menuItem.Click += new System.EventHandler(this.dictionaryToolStripMenuItem_Click);
            return menuItem;
        }

        // vypln seznam
        public void dictionaryToolStripMenuItem_Click(object sender, EventArgs e) {

            // The item's Text is the file name inside the data folder, as set by menuItemCreateFC.
            string text1 = ((ToolStripMenuItem)sender).Text.Trim();
            string filePath = Application.StartupPath + "\\data\\" + text1;

            // The check mark flips on every click whether or not loading succeeds, and other
            // dictionary items keep their own marks.
            if (((ToolStripMenuItem)sender).Checked) ((ToolStripMenuItem)sender).Checked = false; else ((ToolStripMenuItem)sender).Checked = true;

            // Only when fillingLists reports success is the name recorded on _clp, and
            // vytvorSloupceHledejTextFC refuses to look anything up while that name is empty.
            if (_clp.fillingLists(Application.StartupPath + "\\data\\" + text1)) {

                // The name is read as two parts joined by '-' and index 1 is used, so a name
                // without a dash throws here; any extension stays on the second part, e.g.
                // aa-bb.txt gives From aa to bb.txt, or From bb.txt to aa when the direction flag
                // is set.
                string[] splitString1 = text1.Split('-');
                _clp.gs_sNazevLekce = text1;
                if (_clp.gs_bPrelozDoAnglictiny) this.Text = "From " + splitString1[1] + " to " + splitString1[0]; else this.Text = "From " + splitString1[0] + " to " + splitString1[1];
            }
        }

        /// <summary>
        /// Turns a .po file name into a Language Interface item: the first letter is upper-cased
        /// and everything from the first dot is cut, so xx.po shows as Xx with the Name xxpo.
        /// languageToolStripMenuItem_Click lowercases the Text and adds .po to get the file name
        /// back, which matches only for lowercase names with a single dot. An empty name would
        /// throw on s[0], which NactiSettingsFC prevents by skipping empty names.
        /// </summary>
        private ToolStripMenuItem pridaniPolozekMenuFC(string s) {
            string aa = s[0].ToString().ToUpper() + s.Substring(1, s.Length - 1);
            int ii = aa.IndexOf('.');
            if (ii != -1) aa = aa.Substring(0, ii);  // odstraní .po, .txt
            ToolStripMenuItem languageInterfaceItem = new ToolStripMenuItem();
            languageInterfaceItem.Name = s.Replace(".", "");
            languageInterfaceItem.Size = new System.Drawing.Size(152, 22);
            languageInterfaceItem.Text = aa;
            languageInterfaceItem.Click += new System.EventHandler(languageToolStripMenuItem_Click);
            return languageInterfaceItem;
        }
        ////////////////////////////////////////////////////////////////////////////////////////////////////////////
        // ČTENÍ Ř Á D K Û   Z E   S O U B O R U  A Ž   D O   K O N C E  !!! /////////////////////////////////////
        public static List<string> ReadTextFileLineByLineToListSt(string sFilePath, int nUTF) {
            // Reads every line into a list using the encoding chosen by nUTF: 7, 8, 16 and 32
            // select UTF-7, UTF-8, UTF-16 and UTF-32, any other value the reader's default. An
            // IOException, which covers a missing file or folder, returns null; other exceptions
            // reach the caller.
            string stxt;
            List<string> list = new List<string>(); // ukládán je seznam všech slov ..
            try {
                FileStream f1 = new FileStream(sFilePath, FileMode.Open);
                StreamReader sr = null;
                switch (nUTF) {
                case 7:
                    sr = new StreamReader(f1, UTF7Encoding.UTF7);
                    break;
                case 8:
                    sr = new StreamReader(f1, UTF8Encoding.UTF8);
                    break;
                case 16:
                    sr = new StreamReader(f1, UnicodeEncoding.Unicode);
                    break;
                case 32:
                    sr = new StreamReader(f1, UTF32Encoding.UTF32);
                    break;
                default:
                    sr = new StreamReader(f1);
                    break;
                }
                // Each ReadLine result is added before it is tested, so on success the list ends
                // with the null that marks end of stream; an empty file yields a list holding only
                // that null.
                stxt = sr.ReadLine();
                list.Add(stxt); // ukládán je seznam všech slov ..stava indexovana
                while (stxt != null) {
                    stxt = sr.ReadLine();
                    list.Add(stxt);  // ukládán je seznam všech slov ..stava indexovana
                }
                f1.Close();
                sr.Close();
            }
            catch (System.IO.IOException) {
                return null;
            }
            return list;
        }
        /// <summary>
        /// Writes each entry as one line, replacing any existing file. The set folder under the
        /// startup path is created first because both callers write settings.dat there; the folder
        /// of lPath itself is not checked. Errors are shown through ExceptionFC instead of being
        /// thrown.
        /// </summary>
        public static void FileCreateAndWriteUTF8(string lPath, List<string> list) {
            try {
                DirectoryInfo dirInfo = new DirectoryInfo(Application.StartupPath + "\\set");
                if (!dirInfo.Exists) dirInfo.Create();

                FileStream f1 = new FileStream(lPath, FileMode.Create);
                // Encoding.UTF8 writes a byte-order mark, which the default StreamReader in
                // ReadFileToListFC recognises when the settings are read back.
                Encoding enc = Encoding.UTF8;
                StreamWriter sw = new StreamWriter(f1, enc);
                foreach (string ss in list) {
                    sw.WriteLine(ss);
                }
                sw.Flush();
                sw.Close();
                f1.Close();
            }
            catch (Exception ex) {
                ExceptionFC("FileCreateAndWriteUTF8 \n ", ex);
            }
        }
        /// <summary>
        /// Applies a language picked from the menu: rebuilds the .po file name from the item text,
        /// saves the settings, then reloads the interface texts.
        /// </summary>
        private void languageToolStripMenuItem_Click(object sender, EventArgs e) {

            _sNazevSouboruJazykaInterface = ((ToolStripMenuItem)sender).Text.ToLower() + ".po";
            _listLangSettContent = ReadTextFileLineByLineToListSt(Application.StartupPath + "\\lang\\" + _sNazevSouboruJazykaInterface, 8);
            // settingsAddToListFC has to run before nastavNovyJazykMenu, because the latter finds
            // the file name by searching _listSettings for the [lang] marker, and this call
            // refills that list with the new name.
            FileCreateAndWriteUTF8(Application.StartupPath + "\\set\\settings.dat", settingsAddToListFC());
            nastavNovyJazykMenu(_listSettings);
        }

        /// <summary>
        /// Rebuilds the shared _listSettings in place as four lines, e.g. [lang], xx.po,
        /// [checkNewVersion], True, and returns that same list, so content read from disk earlier
        /// is replaced.
        /// </summary>
        private List<string> settingsAddToListFC() {
            _listSettings.Clear();
            _listSettings.Add("[lang]");
            _listSettings.Add(_sNazevSouboruJazykaInterface);
            _listSettings.Add("[checkNewVersion]");
            _listSettings.Add(autoCheckNewVersionToolStripMenuItem.Checked.ToString());
            return _listSettings;
        }

        /// <summary>
        /// Collects the names of files in sPath that end with sExtension; EndsWith is
        /// case-sensitive here, so a file ending in .PO does not match .po. On failure ExceptionFC
        /// shows the error and the names gathered so far, possibly none, are returned.
        /// </summary>
        public static List<string> GetDirectoryFileToList(string sPath, string sExtension) {
            List<string> list = new List<string>();
            try {
                DirectoryInfo dir1 = new DirectoryInfo(sPath);
                foreach (FileInfo file1 in dir1.GetFiles()) {
                    if (file1.ToString().Trim().EndsWith(sExtension)) list.Add(file1.Name);
                }
                return list;
            }
            catch (Exception ex) {
                ExceptionFC("GetDirectoryFileToList \n ", ex);   
            }
            return list;
        }

        /// <summary>
        /// Appends each line of the file to list and keeps the entries already there. Only a
        /// missing file is caught and shown; other I/O errors go to the caller.
        /// </summary>
        static void ReadFileToListFC(string sPath, ref List<string> list) {
            string s;
            FileStream fs = null;
            try {
                fs = new FileStream(sPath, FileMode.Open);
            }
            catch (System.IO.FileNotFoundException ee) {
                MessageBox.Show(ee.Message, "Cannot open file:");
                return;
            }

            StreamReader sr = new StreamReader(fs);
            while ((s = sr.ReadLine()) != null) {
                list.Add(s);
            }
            sr.Close();
        }

        /// <summary>
        /// Runs from Form1_Load: fills the Language Interface submenu from lang\*.po, reads
        /// settings.dat if present, then scans the lines for markers whose value is the next line.
        /// Without a settings file the list stays empty, so no language is applied and no update
        /// check runs, although the menu item starts checked. Any exception, including a non-web
        /// one from the update check, is shown through ExceptionFC.
        /// </summary>
        private void NactiSettingsFC() {
            try {
                _listOfLangFile = GetDirectoryFileToList(Application.StartupPath + "\\lang", ".po");
                foreach (string ss in _listOfLangFile) {
                    if (ss.Length > 0) languageInterfaceToolStripMenuItem.DropDownItems.Add(pridaniPolozekMenuFC(ss));
                }
                


                if (File.Exists(Application.StartupPath + "\\set\\settings.dat"))ReadFileToListFC(Application.StartupPath + "\\set\\settings.dat", ref _listSettings);
                int i = 0;
                foreach (string s in _listSettings) {
                    // The Count test keeps i + 1 in range when a marker is the last line;
                    // nastavNovyJazykMenu gets the whole list and finds the marker again by
                    // itself.
                    if(s.Trim().Equals("[lang]") && _listSettings.Count > i+1) {
                        _sNazevSouboruJazykaInterface = _listSettings[i + 1];
                        if (_sNazevSouboruJazykaInterface.Length > 0) nastavNovyJazykMenu(_listSettings);
                    } 

                    string ss = "";
                    if(s.Trim().Equals("[checkNewVersion]") && _listSettings.Count > i+1) {
                        // The value is lowercased because settingsAddToListFC stores
                        // bool.ToString(), which is True or False; any other non-empty value
                        // unchecks the item, while an empty one leaves it as it was.
                        ss = _listSettings[i + 1].ToLower();
                        if (ss.Length > 0) {
                            if (ss.Equals("true")) autoCheckNewVersionToolStripMenuItem.Checked = true; else autoCheckNewVersionToolStripMenuItem.Checked = false;
                        }
                        // The check runs synchronously inside the Load handler, so its web
                        // requests, each with a 1000 ms timeout, delay the first display of the
                        // form.
                        if (autoCheckNewVersionToolStripMenuItem.Checked) isNewVersionOnWeb();
                    }
                    
                    i++;
                }
            }
            catch (Exception ex) {
                ExceptionFC("Settings \n", ex);   
            }
            
        }

        /// <summary>
        /// dataTable1 loses its columns before the settings are loaded; the interface language and
        /// update check are applied here rather than in the constructor.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e) {
            dataTable1.Columns.Clear();
            NactiSettingsFC();
        }// Form 1 Load

      
       
        // PŘEKLAD -----------------------
        private bool rychloPrekladFC() {

            string[] mSt = new string[] { "" };

            int Count = 0;
            foreach (Match mml in _clp.gs_MatchVety) {
                // zde je nejvyssi Match prvni pridavano do boxu a je oznacovano jako vybrane  a druive znacena na prelozeni)
                if (_clp.gs_nKolikataVetaZriche > _clp.gs_MatchVety.Count) {
                    MessageBox.Show("Překlad ukončen");
                    return false;
                }

                if (Count == _clp.gs_nKolikataVetaZriche) {

                    if (mml.Length == 0) {
                        _clp.gs_nKolikataVetaZriche += 1;
                    }
                    else {

                        string s1 = mml.ToString();
                        int i1 = mml.Index + mml.Length;
                        if (i1 < richUp.Text.Length) {
                            if (s1.Length > 0) {

                                String s2 = richUp.Text.Substring(i1, 1);
                                s1 = s1 + " " + s2;

                            }// if Length >0
                        }

                        mSt = s1.Split(new char[2] { ' ', '\n' });

                        richUp.SelectionStart = mml.Index;
                        richUp.SelectionLength = mml.Length;
                        _clp.gs_nKolikataVetaZriche += 1;
                        if (mSt.Length > 0) {
                            break;
                        }
                    }// else if Length == 0

                }// kolikatá

                Count++;
            }

            return true;
        } // end PŘEKLAD +++++++++

        // FILL amd FIND in tables ------------
        private bool vytvorSloupceHledejTextFC() {

            // Both checks come before any change, so a rejected press of OK leaves the grid and
            // the lower editor as they were.
            if (richUp.Text.Length == 0) {
                MessageBox.Show("Vložte text do horního editoru. \n Add some text into upper editor");
                return false;
            }

            if (_clp.gs_sNazevLekce.Length == 0) {
                MessageBox.Show("Vyberte slovnik z menu Data\n Choose some dictionary from menu Data ");
                return false;
            }


            // Gathers the current choices into one line: a non-empty row 0 value is used, an empty
            // one falls back to the column header, and a null cell, left on the second word of a
            // matched two-word phrase, adds nothing. On the first call the grid has no columns and
            // nothing is gathered.
            int ii = 0;
            string hlavniText = "";

            // pridat nazvy sloupcuu do dolniho slovniku.
            foreach (DataGridViewTextBoxColumn c1 in dataGridView1.Columns) {
                if (dataGridView1.Rows[0].Cells[ii].Value != null) {
                    if (dataGridView1.Rows[0].Cells[ii].Value.ToString().Length > 0) hlavniText = hlavniText + dataGridView1.Rows[0].Cells[ii].Value + " "; else hlavniText = hlavniText + c1.HeaderText + " ";
                } // bez hodnoty: slovo je prelozeno dvojslovim v predchozim sloupci
                ii++;
            }
            // The words are appended with trailing spaces and no line break, so successive phrases
            // run on in the lower editor.
            richDown.Text += hlavniText;
            // The previous phrase's columns and rows are discarded here, after their choices were
            // copied out above.
            dataGridView1.Columns.Clear();
            dataGridView1.Rows.Clear();
            string[] mSt = new string[] { "" };



            // ADD COLUMNS
            bool isMaximum = true;
            // One column per non-empty word of gs_sPoleSlov; a repeated word gets spaces appended
            // until its header and Name are unique, e.g. "the cat saw the dog" gives the headers
            // the, cat, saw, "the " and dog. Lookups trim the header again, so the padding never
            // reaches the dictionary.
            foreach (string a1 in _clp.gs_sPoleSlov) {
                if (a1.Length > 0) {
                    DataGridViewTextBoxColumn nc = new DataGridViewTextBoxColumn();

                    string aa = a1;
                    while(isMaximum) {
                        isMaximum = false;
                        foreach (DataGridViewTextBoxColumn c1 in dataGridView1.Columns) {
                            if (c1.HeaderText.Equals(aa)) {
                                aa = aa + " ";
                                isMaximum = true;
                            } // if zkoumaj zda již clo je ve slovniku
                        } 
                    } 

                        nc.HeaderText = aa;
                        nc.Name = aa;
                        nc.SortMode = DataGridViewColumnSortMode.NotSortable; // jinak se to noří
                        dataGridView1.Columns.Add(nc);
                        nc.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                        isMaximum = true;
                    
                }
            }
            // Adds twelve rows once, only when at least one column exists; each row gets an empty
            // string in its first cell and nulls elsewhere. The break makes the foreach act as a
            // non-empty test.
            foreach (DataGridViewTextBoxColumn c in dataGridView1.Columns) {
                dataGridView1.Rows.Add(mSt);  // mSt
                dataGridView1.Rows.Add(mSt);  // mSt
                dataGridView1.Rows.Add(mSt);  // mSt
                dataGridView1.Rows.Add(mSt);  // mSt
                dataGridView1.Rows.Add(mSt);  // mSt
                dataGridView1.Rows.Add(mSt);  // mSt
                dataGridView1.Rows.Add(mSt);  // mSt
                dataGridView1.Rows.Add(mSt);  // mSt
                dataGridView1.Rows.Add(mSt);  // mSt
                dataGridView1.Rows.Add(mSt);  // mSt
                dataGridView1.Rows.Add(mSt);  // mSt
                dataGridView1.Rows.Add(mSt);  // mSt
                
               

                break;
            }

            // parametry pro hledani dvojslov
            int countHledejo = 0;
            string sDvojslovo = "";
            bool dvojslovoNalezeno = false;

            // Walks the columns in order with countHledejo as the column index; each column first
            // tries a two-word phrase with its right neighbour, then a single-word lookup.
            foreach (DataGridViewTextBoxColumn dgg in dataGridView1.Columns) {
                // The column after a matched phrase is skipped and keeps a null row 0, which the
                // gathering loop above treats as already covered.
                if (dvojslovoNalezeno) {
                    dvojslovoNalezeno = false;
                    countHledejo++;
                    continue;
                }

                if (countHledejo + 1 < dataGridView1.Columns.Count) {
                    // The phrase is this header and the next, each trimmed, joined by a space and
                    // lowercased, e.g. Good and Night give "good night"; it is compared by exact
                    // equality with every key of gs_ListSortStrangeDoubleWords, whatever the
                    // direction flag says.
                    sDvojslovo = (dgg.HeaderText.Trim() + " " + dataGridView1.Columns[countHledejo + 1].HeaderText.Trim()).ToLower();
                    foreach (KeyValuePair<string, string> a1 in _clp.gs_ListSortStrangeDoubleWords) {
                        if (sDvojslovo.Equals(a1.Key)) {
                            Console.WriteLine(a1.Value);

                            // Only row 0 of the first word's column receives the phrase's meaning.
                            this.dataGridView1.Rows[0].Cells[countHledejo].Value = a1.Value;
                            dvojslovoNalezeno = true;
                            break;
                        } // if
                    } //  foreach  
                    if (dvojslovoNalezeno) {
                        countHledejo++;
                        continue;
                    }
                } //  if

                List<string> findStrList = new List<string>();
                // The direction flag picks the list: when false, findFC matches the Keys of
                // gs_ListSortStrangeWords and returns Values; when true, it matches the Values of
                // gs_ListSortYourWords and returns Keys.
                if (!_clp.gs_bPrelozDoAnglictiny) findStrList = findFC(_clp.gs_ListSortStrangeWords, dgg.Name.ToLower().Trim()); else findStrList = findFC(_clp.gs_ListSortYourWords, dgg.Name.ToLower().Trim());
                if (findStrList.Count > 0) {
                    int count1 = 0;
                    foreach (string a1 in findStrList) {
                        // At most ten results are placed, in rows 0 to 9, although twelve rows
                        // exist.
                        if (count1 > 9) break;
                        // The **null** sentinel from findFC marks a miss: the suggestion cells are
                        // painted beige and, at the sentinel's position, row 0 is overwritten with
                        // the original word. With eight suggestions plus the sentinel, rows 0 to 8
                        // turn beige, row 0 holds the word and rows 1 to 7 keep suggestions 2 to
                        // 8.
                        if (findStrList.Contains("**null**")) {
                            dataGridView1.Rows[count1].Cells[countHledejo].Style.BackColor = Color.Beige;
                            if (count1 == findStrList.Count - 1) {
                                dataGridView1.Rows[0].Cells[countHledejo].Value = dgg.HeaderText.Trim();
                                break;
                            }
                            dataGridView1.Rows[count1].Cells[countHledejo].Value = a1;
                        }
                        else
                            dataGridView1.Rows[count1].Cells[countHledejo].Value = a1;
                        count1++;
                    }

                }
                else {
                    // An empty result leaves the word itself in row 0 on a beige background.
                    dataGridView1.Rows[0].Cells[countHledejo].Value = dgg.HeaderText.Trim();
                    dataGridView1.Rows[0].Cells[countHledejo].Style.BackColor = Color.Beige;
                }

                countHledejo++;
            }



            // True whenever the grid was rebuilt; false comes only from the two input checks at
            // the top.
            return true;
        }// end vytvorSloupceHledejTextFC --------- 

        /// <summary>
        /// Finds the earliest of . , ? or ! at or after nStartSel by collecting each mark's first
        /// index and sorting; returns -1 when none occurs. E.g. in "Hi, you. Go" from 0 the
        /// candidates are 2 and 7, so 2 is returned.
        /// </summary>
        private int nejblizsiTeckaCarkaFC(string sRich, int nStartSel) {
            List<int> list1 =  new List<int>();
            string se = ".,?!";
            int n1 = 0;
            foreach (char ch in se) {
                n1 = sRich.IndexOf(ch, nStartSel);
                if (n1 != -1) list1.Add(n1);
            }
            list1.Sort();
            if(list1.Count > 0) return list1[0]; else return -1;
        }

        // OK
        private void btOK_Click(object sender, EventArgs e) {


            // Moves the start past the previous selection, so each press of OK continues after the
            // phrase it last highlighted; with no selection it starts at the caret.
            richUp.SelectionStart = richUp.SelectionStart + richUp.SelectionLength;
            string sRich = richUp.Text;
            int nS1 = richUp.SelectionStart;
            int nS2 = nejblizsiTeckaCarkaFC(sRich, nS1);
            // A phrase starting on its own mark would be empty, so the search restarts one
            // character later. Tracing "Hi, you. Go": the first press takes 0 to 2, "Hi"; the next
            // starts at 2, finds the comma there, searches again from 3 and takes 2 to 7, ", you".
            if(nS2 == nS1 && nS2 + 1 < sRich.Length) nS2 = nejblizsiTeckaCarkaFC(sRich, nS1 + 1);

            // When no mark is left, the phrase runs to the end of the text.
            nS2 =  nS2 != -1 ? nS2 : richUp.Text.Length;

            // The length nS2 - nS1 leaves out the mark at nS2, so it becomes the first character
            // of the next phrase.
            string sVeta = sRich.Substring(nS1, nS2 - nS1);

            // The regex matches and the space-split words are stored on _clp; the column builder
            // reads gs_sPoleSlov, so ", you" becomes the columns "," and "you".
            _clp.gs_MatchVety = _clp.gs_regexVety.Matches(sVeta);

            _clp.gs_sPoleSlov = sVeta.Split(new char[1] { ' ' });


            // Highlighting the phrase shows it to the user and also sets the start point for the
            // next press.
            richUp.SelectionStart = nS1;
            richUp.SelectionLength = nS2 - nS1;

            if (!vytvorSloupceHledejTextFC()) return;
        }

        public void PopulateDataGridView() {
            // Set the column header names.
            dataGridView1.ColumnCount = 3;
            dataGridView1.Columns[0].Name = "ID";
            dataGridView1.Columns[1].Name = "Name";
            dataGridView1.Columns[2].Name = "City";

            // Populate the rows.
            dataGridView1.Columns["ID"].HeaderText = "ID";
            dataGridView1.Columns["Name"].HeaderText = "Name";
            dataGridView1.Columns["City"].HeaderText = "City";
            dataGridView1.Rows.Add(new string[] { "1", "Parker", "Seattle" });
            dataGridView1.Rows.Add(new string[] { "2", "Parker", "New York" });
            dataGridView1.Rows.Add(new string[] { "3", "Watson", "Seattle" });
            dataGridView1.Rows.Add(new string[] { "4", "Jameson", "New Jersey" });
            dataGridView1.Rows.Add(new string[] { "5", "Brock", "New York" });
            dataGridView1.Rows.Add(new string[] { "6", "Conner", "Portland" });
            dataGridView1.AutoResizeColumns();
        }  // nabídnutí slova ve sloupcích


        private int whileComparPlusJednaFC(int nComparing, int Count1, string stSearched, List<KeyValuePair<string, string>> listFc) {
            int iR = listFc.Count;
            while (nComparing == 1) {
                if (!_clp.gs_bPrelozDoAnglictiny) nComparing = String.Compare(stSearched, listFc[Count1].Key, StringComparison.CurrentCultureIgnoreCase); else nComparing = String.Compare(stSearched, listFc[Count1].Value, StringComparison.CurrentCultureIgnoreCase);

                if (Count1 + 1000 < iR) {
                    Count1 += 1000;
                }// if
                else if (Count1 + 100 < iR) {
                    Count1 += 100;
                } // else if
                else if (Count1 + 1 < iR) {
                    Count1++;
                } // else if
                else {
                    break;
                }
            } // while
            return Count1;
        }

        private int whileComparMinusJednaFC(int nKolikItemsZpet, int nComparing, int Count1, string stSearched, List<KeyValuePair<string, string>> listFc) {
            int iR = listFc.Count;
            while (nComparing == -1) {
                if (!_clp.gs_bPrelozDoAnglictiny) nComparing = String.Compare(stSearched, listFc[Count1].Key, StringComparison.CurrentCultureIgnoreCase); else nComparing = String.Compare(stSearched, listFc[Count1].Value, StringComparison.CurrentCultureIgnoreCase);

                if (Count1 - nKolikItemsZpet > 0) {
                    Count1 -= nKolikItemsZpet;
                } // if
                else if (Count1 - 100 > 0) {
                    Count1 -= 100;
                } // if
                else if (Count1 - 1 > 0) {
                    Count1--;
                } // else if
                else {
                    break;
                }

            } // while
            return Count1;
        }

        private int najdiPoziciZnakuFC(char ch, string stSearched, List<KeyValuePair<string, string>> listFc) {
            int zacatek = 0;
            int iR = listFc.Count;
            int iRozpeti = iR / 26;
            int nRozdilPismen = ch - 97;
            if (nRozdilPismen < 26 && nRozdilPismen >= 0) {
                zacatek = nRozdilPismen * iRozpeti;
            }

            int nComparing = 1;
            if (!_clp.gs_bPrelozDoAnglictiny) nComparing = String.Compare(stSearched, listFc[zacatek].Key, StringComparison.CurrentCultureIgnoreCase); else nComparing = String.Compare(stSearched, listFc[zacatek].Value, StringComparison.CurrentCultureIgnoreCase);
            if (nComparing == 1) {
                zacatek = whileComparPlusJednaFC(nComparing, zacatek, stSearched, listFc);
                zacatek = whileComparMinusJednaFC(100, -1, zacatek, stSearched, listFc);
            } // if nComparing == 1

            if (nComparing == -1) zacatek = whileComparMinusJednaFC(1000, -1, zacatek, stSearched, listFc);

            return zacatek;
        }

        /// <summary>
        /// Finds a start index near stSearched by halving: it begins at the middle and, while the
        /// step is above 10, halves the step and moves up when the word sorts after the current
        /// entry or down when it sorts before. It relies on listFc being ordered by the compared
        /// field (Key, or Value when the direction flag is set), and it indexes Count / 2 at once,
        /// so the list must not be empty.
        /// </summary>
        private int aproximaceFC(string stSearched, List<KeyValuePair<string, string>> listFc) {
          

            int iDelka = listFc.Count / 2;
            // od těchto aram se neodchylujme dokud není nalezenna hodnota
            //  pokud zde dame na abecední pozici k cem stSearched hledáme
            // nemusíme prolézat celý slovník.
            int nComparing_ = 0;

            
            int nToZacatek = iDelka;

            if (!_clp.gs_bPrelozDoAnglictiny)  {
                nComparing_ = String.Compare(stSearched, listFc[nToZacatek].Key, StringComparison.CurrentCultureIgnoreCase);
            } else {
                nComparing_ = String.Compare(stSearched, listFc[nToZacatek].Value, StringComparison.CurrentCultureIgnoreCase);
            }

            // Trace with 1000 entries: start at 500, then steps of 250, 125, 62, 31, 15 and 7; the
            // loop stops once the step has fallen to 7. An exact match, or a move that would leave
            // the allowed range, ends the halving early.
            while (iDelka > 10) {
          

                iDelka /= 2;

                // A move is taken only if nToZacatek + step stays below Count and nToZacatek -
                // step stays above 0, so near either end the search stops where it is.
                if (iDelka + nToZacatek < listFc.Count && nToZacatek - iDelka > 0) {

                    if (nComparing_ == 1) {
                        nToZacatek += iDelka;
                        if (!_clp.gs_bPrelozDoAnglictiny)  {
                            nComparing_ = String.Compare(stSearched, listFc[nToZacatek].Key, StringComparison.CurrentCultureIgnoreCase);
                        }  else {
                            nComparing_ = String.Compare(stSearched, listFc[nToZacatek].Value, StringComparison.CurrentCultureIgnoreCase);
                        }
                    }  else  if (nComparing_ == -1)  {
                        nToZacatek -= iDelka;
                        // comparing
                        if (!_clp.gs_bPrelozDoAnglictiny) {
                            nComparing_ = String.Compare(stSearched, listFc[nToZacatek].Key, StringComparison.CurrentCultureIgnoreCase);
                        } else {
                            nComparing_ = String.Compare(stSearched, listFc[nToZacatek].Value, StringComparison.CurrentCultureIgnoreCase);
                        }

                    } else {
                        break;
                    }
                }  else {
                    break;
                }

            }// while  pokud se compare neodchyluje tak se pohybuj v tom samém smyslu, když se odchýlii semen stlačuj
          
         
          
            // Moves the start back so the forward walk in findFC can reach the word: a final
            // position after the word goes back twice the last step, or to 0 when that would not
            // stay above 0; an exact hit goes back one step, toward earlier entries with the same
            // text. A final position before the word is returned unchanged.
            if (nComparing_ == -1 && nToZacatek - (iDelka * 2) > 0) {
                nToZacatek -= iDelka * 2; // pokud je v stSearched hledane slovo najdeš prvni hodncotu       
            } else  if (nComparing_ == 0 && nToZacatek - (iDelka * 2) > 0) {
                nToZacatek -= iDelka;
            } else  if (nComparing_ == -1 && nToZacatek - (iDelka * 2) <= 0 ) {
                nToZacatek = 0;
            }

            

            return nToZacatek;
        }

        /// <summary>
        /// Looks up one word and returns all meanings of an exact entry, or up to eight nearby
        /// dictionary words followed by the **null** sentinel, or the input itself for numbers and
        /// lone symbols. Leading and trailing non-letters are stripped first; aproximaceFC then
        /// gives a start, and the loop walks forward comparing case-insensitively until an entry
        /// sorts after the word.
        /// </summary>
        private List<string> findFC(List<KeyValuePair<string, string>> listFc, string stSearched) {

            int zacatek = 0;

            // nalezení prvního pismene
            int ntmp = 0;
            List<string> list = new List<string>();

            // An empty word gives an empty list, which the column builder shows as the word on
            // beige.
            if (stSearched.Length == 0) return list;

            char ch = stSearched[0];
            if (stSearched.Length > 0) {

                // A word starting with a digit, such as 3rd, is returned unchanged as its only
                // result.
                if (Char.IsDigit(ch)) {
                    list.Add(stSearched);
                    return list;
                }

                // A single non-letter, such as the "," column from a phrase, is returned unchanged
                // as well.
                if (!Char.IsLetter(ch) && stSearched.Length == 1) {
                    list.Add(stSearched);
                    return list;
                }


                // pisna nebo cislice           
                if (!Char.IsLetter(ch)) {
                    // Leading non-letters are dropped one at a time while more than one character
                    // remains, e.g. "(hello" becomes "hello"; a string made only of symbols
                    // shrinks to its last character.
                    while (!Char.IsLetter(stSearched[0]) && stSearched.Length > 1) {
                        if (stSearched.Length > 0) {
                            stSearched = stSearched.Substring(1, stSearched.Length - 1);
                            ch = stSearched[0];
                        }

                    } // while --------pismeno
                } // if pismeno
                // Trailing non-letters are dropped the same way, so "hello)," becomes "hello".
                ch = stSearched[stSearched.Length - 1];
                if (!Char.IsLetter(ch)) {
                    while (!Char.IsLetter(stSearched[stSearched.Length - 1]) && stSearched.Length > 1) {

                        if (stSearched.Length > 0) {
                            stSearched = stSearched.Substring(0, stSearched.Length - 1);
                            if (stSearched.Length > 0) ch = stSearched[stSearched.Length - 1]; else {
                                // anty zacyklit
                                break;
                            } // if
                        }  else {
                            break;
                        }
                    } // while --------pismeno
                } // if pismeno

            } // if

            zacatek = aproximaceFC(stSearched, listFc);
            int nComparing = 1;
            // An entry sorting before the word advances the index; the walk ends on a match, on
            // the first entry sorting after the word, or at the end of the list, which last case
            // leaves the result empty.
            while (nComparing != -1 && listFc.Count > zacatek) {


                if (!_clp.gs_bPrelozDoAnglictiny) {
                    nComparing = String.Compare(stSearched, listFc[zacatek].Key, StringComparison.CurrentCultureIgnoreCase);
                }  else {
                    nComparing = String.Compare(stSearched, listFc[zacatek].Value, StringComparison.CurrentCultureIgnoreCase);
                }

                if (nComparing == 1) {
                    // ntmp keeps the last index that sorted before the word; the suggestion loop
                    // below uses it in its bound.
                    ntmp = zacatek;
                }
                else if (nComparing == 0) {
                    if (zacatek - 1 < listFc.Count) {

                        // vsechny vyznamy nalezeneho slova
                        bool dalsiVyznam = true;
                      // Collects the other side of every consecutive entry whose compared field
                      // equals the word; this test uses Equals, which is case-sensitive, while the
                      // walk above ignores case.
                      while(dalsiVyznam && zacatek < listFc.Count) {
                            if (!_clp.gs_bPrelozDoAnglictiny) {
                                if (listFc[zacatek].Key.Equals(stSearched)) {
                                    list.Add(listFc[zacatek].Value);
                                    zacatek++;
                                    dalsiVyznam = true;
                                }
                                else {
                                    dalsiVyznam = false;
                                }

                            }
                            else {
                               
                                    if (listFc[zacatek].Value.Equals(stSearched)) {
                                        list.Add(listFc[zacatek].Key);
                                        zacatek++;
                                        dalsiVyznam = true;
                                    }
                                    else {
                                        dalsiVyznam = false;
                                    }
                               
                            }
                            // end vsechny vyznamy
                        }
                        
                    }
                    break;
                } // if
                else if (nComparing == -1) {
                    // slovo nenalezeno: nabídni nejbližší slova slovníku.

                    int iii = 0;
                    // On a miss the suggestions start ten entries before the first entry sorting
                    // after the word, when that index is above 10, so they surround the place the
                    // word would have; up to eight are added.
                    zacatek = zacatek > 10 ? zacatek - 10 : zacatek;
                    while (iii < 8 && iii + ntmp < listFc.Count) {
                        if (!_clp.gs_bPrelozDoAnglictiny) {
                            list.Add(listFc[zacatek].Value);
                            zacatek++;
                        }
                        else {
                            list.Add(listFc[zacatek].Key);
                            zacatek++;
                        }
                        iii++;
                    }
                    // The **null** sentinel tells vytvorSloupceHledejTextFC that the list holds
                    // suggestions, not meanings.
                    list.Add("**null**");

                    break;  // keyword nalezen break -1
                } // if -1 

                zacatek++;
            } // cyklus nalezeni keyword


            return list;

        } //---------------- find ------------------

        private void button1_Click(object sender, EventArgs e) {

            StringBuilder sb = new StringBuilder();
            int k = dt.Columns.Count;
            //write out each row
            foreach (DataRowView row in dt.DefaultView) {
                for (int i = 0; i < k; i++) {
                    sb.Append(row[i].ToString());
                    if ((i + 1) != k) {
                        sb.Append(",");
                    }
                }
                sb.Append("\n");
            }
            //write out the temp file to the csv
            StreamWriter outFile = new StreamWriter("c:\\csv\\table1.csv");
            try {
                outFile.Write(sb.ToString());
            }
            finally {
                if (outFile != null) outFile.Dispose();
            }

        }

        /// <summary>
        /// Selects the rows whose FirstName begins with sVstup, passed as a parameter in front of
        /// the % wildcard, and binds them to the hidden dataGrid1 as a table named FirstName. Fill
        /// opens and closes the connection itself; any error reaches the caller.
        /// </summary>
        private void najdiVDatabaziFC(string sVstup) {

            string connectionString = "Data Source=.\\SQLEXPRESS;AttachDbFilename=g:\\docum_nty\\Visual Studio 2005\\Projects\\NET_FRAME\\sql\\sql_data_to_tab\\Database1.mdf;Integrated Security=True;Connect Timeout=30;User Instance=True";
            string sqlCommand = "SELECT  FirstName, SecondName FROM Slovnik WHERE FirstName LIKE @prefix + '%'";
            SqlConnection connection1 = new SqlConnection(connectionString);
            SqlDataAdapter myCommand = new SqlDataAdapter(sqlCommand, connection1);
            myCommand.SelectCommand.Parameters.AddWithValue("@prefix", sVstup);
            DataSet dsTable = new DataSet();
            myCommand.Fill(dsTable, "FirstName");
            dataGrid1.SetDataBinding(dsTable, "FirstName");
        }



        //SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**
        //SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**
        //SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**
        //SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**SQL**
        private void richUp_TextChanged(object sender, EventArgs e) {
            // Any edit of the upper text sets gs_bRichHorniSelChang on _clp and resets
            // gs_nKolikataVetaZriche to 0.
            _clp.gs_bRichHorniSelChang = true;
            _clp.gs_nKolikataVetaZriche = 0;

        }

        private void richUp_KeyDown(object sender, KeyEventArgs e) {
            // Only Enter starts the database lookup of the whole trimmed upper text; the if
            // governs the try block that follows, and errors are shown in a message box.
            if (e.KeyCode == Keys.Enter)
                // trim - vymaž bilý znak
                try {
                    najdiVDatabaziFC(richUp.Text.Trim());
                } catch (System.Exception exc2) {
                    MessageBox.Show("Database Error: " + exc2.Message);
                }

        }

        /// <summary>
        /// Clicking a cell below row 0 swaps its value with row 0 of the same column, so it becomes
        /// the choice the next OK appends to the lower editor and the old choice drops into the
        /// clicked cell. Clicks on row 0 or on headers (RowIndex -1) are ignored, as is any click
        /// where either cell is null.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e) {

            // výmena hodnot  v tabulce
            string text1 = "", text2 = "";
            if (e.RowIndex > 0 && e.ColumnIndex >= 0) {

                if (dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null && dataGridView1.Rows[0].Cells[e.ColumnIndex].Value != null) {
                    text1 = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    text2 = dataGridView1.Rows[0].Cells[e.ColumnIndex].Value.ToString();

                    dataGridView1.Rows[0].Cells[e.ColumnIndex].Value = text1;
                    dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = text2;
                } // if value empty for rows[0]
            } // if rows[0]



        }// end click cell

        private void dataGridView1_BackgroundColorChanged(object sender, EventArgs e) {
        }

        #region Networking
        // Networking 

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)  {
            // Opens the fixed address through the shell's default handler; a failure to start it
            // is shown rather than thrown.
            try {
                System.Diagnostics.Process.Start("http://author-site.example/");
            } catch (System.Exception exc2)  {
                MessageBox.Show("Network Error: " + exc2.Message);
            }
        }
        #endregion

        /// <summary>
        /// Flips the lookup direction used by findFC and the column builder, and rewrites the title
        /// when the dictionary name contains a dash. The grid is not rebuilt, so the new direction
        /// applies from the next OK; for a name without a dash only the flag changes.
        /// </summary>
        private void btReverse_Click(object sender, EventArgs e) {
            string[] splitString1 = _clp.gs_sNazevLekce.Split('-');
            if (_clp.gs_bPrelozDoAnglictiny) {
                _clp.gs_bPrelozDoAnglictiny = false;
                if (splitString1.Length > 1) this.Text = "From " + splitString1[0] + " to " + splitString1[1];
            } else {
                _clp.gs_bPrelozDoAnglictiny = true;
                if (splitString1.Length > 1) this.Text = "From " + splitString1[1] + " to " + splitString1[0];
            }
        }



        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            try {
                // Same pattern as linkLabel1_LinkClicked, for the second link.
                System.Diagnostics.Process.Start("http://dicts.info");
            } catch (System.Exception exc2) {
                MessageBox.Show("Network Error: " + exc2.Message);
            }
        }
        #region exit
        //*@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@*
        //************** U T I L I T Y *** mechanismy yseru a pomocne funkce
        //*@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@*
        private void exitToolStripMenuItem_Click(object sender, EventArgs e) {
            // Exit application
            Close();
        } // exitToolStripMenuItem_Click


        #endregion

        #region File -------------------------------------------------------------------
        // open file
        private void openOriginalToolStripMenuItem_Click(object sender, EventArgs e) {
            // Both open items share OpenFileFC, which tells them apart by sender.
            OpenFileFC(sender);
        }

        private void openTranslationToolStripMenuItem_Click(object sender, EventArgs e) {
            OpenFileFC(sender);
        }

        /// <summary>
        /// Returns the text from the last dot, lowercased and including the dot, or an empty string
        /// when there is no dot; e.g. notes.TXT gives .txt.
        /// </summary>
        private string getExtension(string fileNameLoc) {
            string extension = "";
            int ii = fileNameLoc.LastIndexOf('.');
            if (ii != -1) extension = fileNameLoc.Substring(ii, fileNameLoc.Length - ii);
            extension = extension.ToLower();
            return extension;
        }

        /// <summary>
        /// Loads a file chosen in a dialog into the upper editor for Open original or the lower one
        /// for Open translation; any other sender falls back to the upper editor. The extension
        /// picks the format: .txt is read as plain text, .rtf is loaded as RTF markup, and any
        /// other extension does nothing after the dialog closes.
        /// </summary>
        private void OpenFileFC(object sender) {
            RichTextBox lRichText = richUp;
            bool bFcToRichBox = true;

            if (sender == openOriginalToolStripMenuItem) {
                lRichText = richUp;
                bFcToRichBox = true;
            } else if (sender == openTranslationToolStripMenuItem) {
                lRichText = richDown;
                bFcToRichBox = false;
            }

            if (lRichText != null) {
                OpenFileDialog open1 = new OpenFileDialog();

                // veškeré nstavení formuláře open file
                open1.InitialDirectory = ".\\";
                open1.Filter = "Text files (*.txt)|*.txt|RTF files (*.rtf)|*.rtf|All files (*.*)|*.*";
                open1.FilterIndex = 0;
                open1.RestoreDirectory = false;

                // Cancel leaves the editors and the remembered file names untouched.
                if (open1.ShowDialog() != DialogResult.OK) {
                    return;
                }

                int ii = open1.FileName.LastIndexOf('.');
                if (ii != -1) sExtension_G = open1.FileName.Substring(ii, open1.FileName.Length - ii);
                sExtension_G = sExtension_G.ToLower();

                Stream fstrFc;
                StreamReader fstrReaderFc;
                if (sExtension_G.Equals(".txt")) {
                    try {
                        fstrFc = open1.OpenFile();
                        // The path is remembered for the editor being loaded, so the matching Save
                        // item later writes back to this file.
                        if (bFcToRichBox) _fileOriginalName = open1.FileName; else _fileTranslationName = open1.FileName;
                        this.Text = _fileOriginalName;
                        fstrReaderFc = new StreamReader(fstrFc);

                    } catch (Exception ex) {
                        string s = ex.Message + "\n\nCannot open " + open1.FileName;
                        MessageBox.Show(s, "Open error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }

                    // into richtext box
                    lRichText.Text = fstrReaderFc.ReadToEnd();
                    fstrReaderFc.Close();
                    fstrFc.Close();

                } else if (sExtension_G.Equals(".rtf")) {
                    try {
                        fstrFc = open1.OpenFile();
                        if (bFcToRichBox) _fileOriginalName = open1.FileName; else _fileTranslationName = open1.FileName;
                        this.Text = _fileOriginalName;
                        fstrReaderFc = new StreamReader(fstrFc);
                    } catch (Exception ex) {
                        string s = ex.Message + "\n\nCannot open " + open1.FileName;
                        MessageBox.Show(s, "Open error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }

                    //into rreach text
                    lRichText.Rtf = fstrReaderFc.ReadToEnd();
                    fstrReaderFc.Close();
                    fstrFc.Close();
                }
            } // if a= empty

        }
        //-----SAVE FILE AS
        private void saveToolStripMenuItem_Click(object sender, EventArgs e) {
            // Each Save and Save As item passes itself as sender, so saveFileAs can choose the
            // editor and whether to ask for a name.
            saveFileAs(sender);
        }

       

        private void saveTranslationToolStripMenuItem_Click(object sender, EventArgs e) {
            saveFileAs(sender);
        }

        private void saveOriginalAsToolStripMenuItem_Click(object sender, EventArgs e) {
            saveFileAs(sender);
        }

        private void saveTranslationAsToolStripMenuItem_Click(object sender, EventArgs e) {
            saveFileAs(sender);
        }

        /// <summary>
        /// Saves one editor. The two Save items write straight to the remembered path when there is
        /// one; every other route goes through a Save dialog prefilled with that path, or with
        /// original or translation. indexFc 1 selects the upper editor and 2 the lower for
        /// ulozitStrem, and the final path becomes the remembered name and the window title.
        /// </summary>
        private void saveFileAs(object sender) {

            bool bEditBoxOriginal = true;
            int indexFc = 1;
            string lFile = _fileOriginalName;

            if (sender == saveOriginalAsToolStripMenuItem) {
                bEditBoxOriginal = true;
                lFile = _fileOriginalName;
                indexFc = 1;
            } else if (sender == saveTranslationAsToolStripMenuItem) {
                bEditBoxOriginal = false;
                lFile = _fileTranslationName;
                indexFc = 2;
                // save original ----------------------------------
            } else if (sender == saveToolStripMenuItem) {
                bEditBoxOriginal = true;
                lFile = _fileOriginalName;
                indexFc = 1;
                // A known path is overwritten directly, in the format its extension implies,
                // without asking.
                if (lFile.Length > 0) {
                    ulozitStrem(lFile, indexFc, getExtension(lFile));
                    return;
                }
                // sace translation -------------------------------
            } else if (sender == saveTranslationToolStripMenuItem) {
                bEditBoxOriginal = false;
                lFile = _fileTranslationName;
                indexFc = 2;
                if (lFile.Length > 0) {
                    ulozitStrem(lFile, indexFc, getExtension(lFile));
                    return;
                }
            }

            SaveFileDialog save1 = new SaveFileDialog();
            if (lFile.Length > 0) {
                save1.FileName = lFile;
            }// if   
            else if (lFile.Length == 0) {
                save1.FileName = bEditBoxOriginal ? "original" : "translation";
            } // else


            // nastavovaci formulář pro uložení ---------------------
            save1.Filter = "Text files (*.txt)|*.txt|RTF files (*.rtf)|*.rtf|All files (*.*)|*.*";
            save1.AddExtension = true;
            DialogResult result = DialogResult.Yes;

            if (save1.ShowDialog() == DialogResult.OK) {
                FileInfo info1 = new FileInfo(save1.FileName);

                // The user confirms the extension, since it decides between plain text and RTF
                // output; answering No reopens the dialog through a recursive call and returns, so
                // this call does nothing further.
                result = MessageBox.Show("New file will have extension: " + getExtension(save1.FileName) + "\nOK?", getExtension(save1.FileName), MessageBoxButtons.YesNo);
                if (result == DialogResult.No) {
                    //* tak jiný název a pokračuj dál = cyklus po selhání
                    saveFileAs(sender);
                    return;
                }

                lFile = info1.ToString();

                // Save into stream
                ulozitStrem(lFile, indexFc, getExtension(lFile));

            } // if - save file

            // set in Titul Bar
            if (bEditBoxOriginal) _fileOriginalName = lFile; else _fileTranslationName = lFile;
            // After a cancelled dialog lFile still holds the name it started with, so the
            // remembered name and the title are set to that value, which may be empty.
            this.Text = lFile;

        }

        /// <summary>
        /// Writes the upper editor (nRich 1) or the lower one (any other value) to the file,
        /// replacing it. A .rtf extension writes the RTF markup from the Rtf property, any other
        /// extension the plain Text, through a StreamWriter with its default UTF-8 encoding.
        /// </summary>
        private void ulozitStrem(string fileNameF, int nRich, string sExtensi) {
            sExtensi = sExtensi.ToLower();

            Stream textStream = null;
            try {
                textStream = new FileStream(fileNameF, FileMode.Create);
                TextWriter fDialog = new StreamWriter(textStream);

                if (!sExtensi.Equals(".rtf")) {
                    if (nRich == 1) fDialog.Write(richUp.Text); else fDialog.Write(richDown.Text);
                } else {
                    if (nRich == 1) fDialog.Write(richUp.Rtf); else fDialog.Write(richDown.Rtf);
                }
                fDialog.Close();
            } finally {
                textStream.Close();
            }
        }
        #endregion

        private void contaktToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                // Opens the contact page; on failure only the first line of the exception text is
                // shown, as in menuItemsFromDirFC.
                System.Diagnostics.Process.Start("http://author-site.example/kontakt.php?s=GlobeTrans");

            } catch (System.Exception exc2) {            
                string aa = exc2.ToString();
                int ii = aa.IndexOf('\n');
                if(ii != -1) MessageBox.Show(" "+ aa.Substring(0, ii)); else MessageBox.Show(" " + exc2.ToString());
            }
            
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e) {
            // The About form receives this window's position and is shown modally.
            FormAbout formAbout_ = new FormAbout(this.Location);
            formAbout_.ShowDialog();
            
        }


        #region WEBLOAD   ============================================================



        void isNewVersionOnWeb() {
            try {
                System.Version localVersion = Assembly.GetExecutingAssembly().GetName().Version;
                string strName = Assembly.GetExecutingAssembly().GetName().Name;
                string sverAll = localVersion.ToString();
                sverAll = sverAll.Replace(".", "");
                int iLocalNetwork = Convert.ToInt32(sverAll);
                int kControl =  0;

                // The page name is built from the assembly name, so renaming the assembly changes
                // the page that is queried.
                Uri uri = new Uri("http://author-site.example/download/" + strName + ".html");
                WebRequest wrURL = WebRequest.Create(uri);
                wrURL.Timeout = 1000;
                WebResponse wrResponse = wrURL.GetResponse();
                Stream objStream = wrResponse.GetResponseStream() ;
                StreamReader objReader = new StreamReader(objStream);
                string sPage = objReader.ReadToEnd();

                int indexOfUrl = 0; 
                string schange = "";
                string sverNew = "";
                string sFindString = "<!--version ex: 1.0.2.0-->";
                // The published version sits between the marker comment and the next <br/ or <br /
                // tag on the page.
                indexOfUrl = sPage.IndexOf(sFindString);
                int indexEndOfSver = -1;
                if (indexOfUrl != -1) { 
                    indexEndOfSver = sPage.IndexOf("<br/", indexOfUrl);
                    if (indexEndOfSver == -1) indexEndOfSver = sPage.IndexOf("<br /", indexOfUrl);

                } else {
                    // With no marker indexOfUrl stays -1, so the block below is skipped and
                    // bNoVersionData stays true, leading to the no-data prompt.
                    indexEndOfSver = 1;
                } //
                
                bool bNoVersionData = true;
              
                if (indexOfUrl != -1 && indexEndOfSver != -1) {
                    sverNew = sPage.Substring(indexOfUrl + sFindString.Length, indexEndOfSver - (indexOfUrl + sFindString.Length));
                    sverNew = sverNew.Trim();
                    sverNew = sverNew.Replace(".", "");
                    // Only a dot-free version of at most four characters is parsed; a longer one
                    // leaves bNoVersionData true.
                    if (sverNew.Length < 5) {
                        kControl = Convert.ToInt32(sverNew);
                        bNoVersionData = false;
                    }
                    
                    if (!bNoVersionData && kControl > iLocalNetwork) {
                        Uri uri2 = new Uri("http://author-site.example/download/" + strName + "/changes.inc");
                        WebRequest wrURL2 = WebRequest.Create(uri2);
                        wrURL2.Timeout = 1000;
                        WebResponse wrResponse2 = wrURL2.GetResponse();
                        Stream objStream2 = wrResponse2.GetResponseStream();
                        StreamReader objReader2 = new StreamReader(objStream2);
                        schange = objReader2.ReadToEnd();
                        // Change notes, with <br /> and <br/> turned into spaces, are shown in
                        // FormInternetVystup together with the download address; empty notes fall
                        // back to a Yes/No message box.
                        if (schange.Length > 0) {
                            schange = schange.Replace("<br />", " ");
                            schange = schange.Replace("<br/>", " ");
                            FormInternetVystup formInterVystpu1 = new FormInternetVystup(schange, "http://author-site.example/download/" + strName + ".php");  
                            formInterVystpu1.ShowDialog();
                        }
                        // Hurra - novější web verze ve formu
                        else {
                            DialogResult result = MessageBox.Show("This Version available:\n" + sverNew + "\n" + schange + "\nOpen download site?",  "Your version is: " + localVersion.ToString(), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (result == DialogResult.Yes) System.Diagnostics.Process.Start("http://author-site.example/download/" + strName + ".php");

                        }
                       

                    }

                }

                // Reached when the page gave no usable version; the user may open the site's start
                // page instead.
                if (bNoVersionData) {
                    DialogResult result = MessageBox.Show("No data available about new version from server.\nOpen download site?", "Your version is: " + localVersion.ToString(), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes) System.Diagnostics.Process.Start("http://author-site.example/");
                   
                }
            }  catch (WebException) {
            }

            // STAT
            try {
                // This request runs whether or not the check above succeeded; its response is
                // neither read nor used, and a WebException from it is ignored.
                Uri uri = new Uri("http://toplist.cz/count.asp?id=YOUR_TOPLIST_ID");
                WebRequest wrURL = WebRequest.Create(uri);
                wrURL.Timeout = 1000;
                WebResponse wrResponse = wrURL.GetResponse();


            }
            catch (WebException) {
            }
        }

        //-------------------------------------------------------------------------------------------


        #endregion

        private void homeSiteToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                System.Diagnostics.Process.Start("http://author-site.example/download/globetrans.php");
            } catch (System.Exception exc2) {
                // The exception text is split at its first colon: the part before it becomes the
                // caption and the rest of the first line the message, e.g. "Type: message"
                // followed by the stack trace shows message under the caption Type. If the colon
                // is not before the first newline, the full text is shown.
                string aa = exc2.ToString();
                int ii = aa.IndexOf('\n');
                int kk = aa.IndexOf(':');
                if (ii != -1 && kk != -1 && kk+1 < aa.Length && ii> kk)MessageBox.Show(" " + aa.Substring(kk+1, ii-kk-1), aa.Substring(0, kk)); else {
                    MessageBox.Show(" "+ exc2.ToString());
                }
            }
        }


        #region Language Interface
        //************************************ Set and Get Language Interface   to menu and controls  
        public void nastavNovyJazykMenu(List<String> listFC) {
            // Loads the interface texts from a .po file whose name is the entry after the [lang]
            // marker in listFC, appended to the lang folder path. For each line starting with
            // msgid and a quoted control name, the next line is read as its msgstr and the quoted
            // text becomes that control's Text; names matching no case are ignored. Errors,
            // including a missing file, go to ExceptionFC, and texts already set stay as they are.
            try {
                string pathFc = Application.StartupPath + "\\lang\\";
                int ik = 0;
                // Null entries in the list are skipped before comparing; a [lang] marker in the
                // last position would index past the end and end up in ExceptionFC.
                foreach (string sfc in listFC) {
                    if (sfc != null) {
                        if (sfc.Equals("[lang]")) {
                            pathFc += listFC[ik + 1];
                        } // if
                    }
                    ik++;
                }

                // Get the application startup folder
                string startDirPath = Path.Combine(Application.StartupPath, pathFc);
                string stBuffer = "";

                #region PoReaderStream
                // startDirPath equals pathFc, because Path.Combine returns its second argument
                // when that is a rooted path; the file is opened read-only and read as UTF-8.
                FileStream stream = new FileStream(startDirPath, FileMode.Open, FileAccess.Read, FileShare.Read);
                StreamReader reader = new StreamReader(stream, System.Text.Encoding.UTF8);

                while (reader.Peek() >= 0) {
                    stBuffer = reader.ReadLine().Trim();
                    if (stBuffer.Length > 0) {
                        // Only msgid lines are examined; each msgstr line is consumed by the case
                        // that matched its msgid, and comments and blank lines fall through.
                        if (stBuffer.StartsWith("msgid ")) { //--------
                                                             // musí začínat mssldo .. jiné řádky mohou být prázdmě a mohlo by to generovat chyby
                            int an = stBuffer.IndexOf('"');
                            int an2 = stBuffer.IndexOf('"', an + 1);
                            // Takes the text between the first two quotes, e.g. msgid "btOK" gives
                            // btOK; a line without a closing quote is ignored.
                            if (an != -1 && an2 != -1 && an < an2) {
                                stBuffer = stBuffer.Substring(an + 1, an2 - (an + 1));
                                switch (stBuffer) {
                                    case "languageInterfaceToolStripMenuItem":
                                    // The msgstr has to be on the line directly after its msgid;
                                    // msgstr "Language" yields Language. A msgid on the last line
                                    // makes ReadLine return null, and the resulting exception is
                                    // caught below.
                                    languageInterfaceToolStripMenuItem.Text = VyberZ_msgstrFC(reader.ReadLine().Trim());
                                    break;
                                    case "settingsToolStripMenuItem":
                                    settingsToolStripMenuItem.Text = VyberZ_msgstrFC(reader.ReadLine().Trim());
                                    break;
                                    case "btOK":
                                    this.btOK.Text = VyberZ_msgstrFC(reader.ReadLine().Trim());
                                    break;
                                    case "btReverse":
                                    this.btReverse.Text = VyberZ_msgstrFC(reader.ReadLine().Trim());
                                    break;
                                    case "fileToolStripMenuItem":
                                    fileToolStripMenuItem.Text = VyberZ_msgstrFC(reader.ReadLine().Trim());
                                    break;
                                    case "openOriginalToolStripMenuItem":
                                    openOriginalToolStripMenuItem.Text = VyberZ_msgstrFC(reader.ReadLine().Trim());
                                    break;
                                    case "openTranslationToolStripMenuItem":
                                    openTranslationToolStripMenuItem.Text = VyberZ_msgstrFC(reader.ReadLine().Trim());
                                    break;
                                    case "saveToolStripMenuItem":
                                    saveToolStripMenuItem.Text = VyberZ_msgstrFC(reader.ReadLine().Trim());
                                    break;
                                    case "saveTranslationToolStripMenuItem":
                                    saveTranslationToolStripMenuItem.Text = VyberZ_msgstrFC(reader.ReadLine().Trim());
                                    break;
                                    case "saveOriginalAsToolStripMenuItem":
                                    saveOriginalAsToolStripMenuItem.Text = VyberZ_msgstrFC(reader.ReadLine().Trim());
                                    break;
                                    case "saveTranslationAsToolStripMenuItem":
                                    saveTranslationAsToolStripMenuItem.Text = VyberZ_msgstrFC(reader.ReadLine().Trim());
                                    break;
                                    case "exitToolStripMenuItem":
                                    exitToolStripMenuItem.Text = VyberZ_msgstrFC(reader.ReadLine().Trim());
                                    break;
                                    case "dataToolStripMenuItem":
                                    dataToolStripMenuItem.Text = VyberZ_msgstrFC(reader.ReadLine().Trim());
                                    break;
                                    case "helpToolStripMenuItem":
                                    helpToolStripMenuItem.Text = VyberZ_msgstrFC(reader.ReadLine().Trim());
                                    break;
                                    case "contaktToolStripMenuItem":
                                    contaktToolStripMenuItem.Text = VyberZ_msgstrFC(reader.ReadLine().Trim());
                                    break;
                                    case "homeSiteToolStripMenuItem":
                                    homeSiteToolStripMenuItem.Text = VyberZ_msgstrFC(reader.ReadLine().Trim());
                                    break;
                                    case "aboutToolStripMenuItem":
                                    aboutToolStripMenuItem.Text = VyberZ_msgstrFC(reader.ReadLine().Trim());
                                    break;
                                    case "autoCheckNewVersionToolStripMenuItem":
                                    this.autoCheckNewVersionToolStripMenuItem.Text = VyberZ_msgstrFC(reader.ReadLine().Trim());
                                    break;

                                    // FormText sets the window title, which choosing a dictionary
                                    // or opening a file overwrites later.
                                    case "FormText":
                                    this.Text = VyberZ_msgstrFC(reader.ReadLine().Trim());
                                    break;
                                }
                            }
                        }
                    }
                } // while

                reader.Close();
                stream.Close();
                #endregion
            } catch (Exception ex) {
                ExceptionFC("SetLang \n", ex);// custom exception
            }
        }

        /// <summary>
        /// Shows an error modally in FormException: a short text made of sHlavicka plus the part of
        /// ex.ToString() between its first colon and first newline, which is the message after the
        /// exception type, and the full text as detail. If a fixed folder prefix appears in the
        /// text, what follows its last occurrence is appended after In File:. Being static, it can
        /// be called from the static file helpers.
        /// </summary>
        private static void ExceptionFC(string sHlavicka, Exception ex) {
            string aa = ex.ToString();
            string sLine = "";
            int ii = aa.IndexOf('\n');
            int nColon = aa.IndexOf(':');
            string stEx = "";
            string stAll = ex.ToString();
            string loc1 = @"G:\docum_nty";
            string loc2 = @"g:\docum_nty";
            int jj = aa.LastIndexOf(loc1);
            if (jj == -1)  jj = aa.LastIndexOf(loc2);
            if (jj != -1 && jj + loc1.Length < aa.Length) sLine = "\n In File: " + aa.Substring(jj + loc1.Length, aa.Length - (jj + loc1.Length));
            // The colon must come before the first newline; otherwise the whole exception text
            // follows the header.
            if (ii != -1 && nColon != -1 && nColon + 1 < aa.Length && ii > nColon) {
                stEx = sHlavicka + aa.Substring(nColon + 1, ii - nColon - 1) + sLine ;
            }
            else {
                stEx = sHlavicka + ex.ToString();
            }
            FormException formEx_ = new FormException(stEx, stAll);
            formEx_.ShowDialog();
        }



        /// <summary>
        /// Returns the text between the first two double quotes of a msgstr line, e.g. msgstr
        /// "Open" gives Open; a line without a quoted pair is returned whole.
        /// </summary>
        private string VyberZ_msgstrFC(string ss) {
            string aa = ss;
            int an = aa.IndexOf('"');
            int an2 = aa.IndexOf('"', an + 1);
            if (an != -1 && an2 != -1 && an < an2) {
                aa = aa.Substring(an + 1, an2 - (an + 1));
               
            }
            return aa;
        }
        #endregion

        /// <summary>
        /// Toggles the update-check flag and saves it at once together with the current language
        /// file name; the check itself only runs at the next start, from NactiSettingsFC.
        /// </summary>
        private void autoCheckNewVersionToolStripMenuItem_Click(object sender, EventArgs e) {
            if (autoCheckNewVersionToolStripMenuItem.Checked) {
                autoCheckNewVersionToolStripMenuItem.Checked = false;

            } else  {
                autoCheckNewVersionToolStripMenuItem.Checked = true;
            }
            FileCreateAndWriteUTF8(Application.StartupPath + "\\set\\settings.dat", settingsAddToListFC());
        }
    } // cl form 1
} // namespace
