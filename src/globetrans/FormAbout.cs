/*
 * Shows a fixed-size About dialog with name, licence and assembly version; OK, also bound to
 * Enter, closes it with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace DataGird {
    // okno About: nazev programu, verze ze sestaveni, licence
    public class FormAbout : System.Windows.Forms.Form {

        private Label labelNazev;
        private Label labelVerze;
        private Label labelLicence;
        private Button btOK;

        public FormAbout(Point pozice) {
            InitializeComponent();
            // Honoured only because InitializeComponent already set StartPosition to Manual.
            this.Location = pozice;
            labelVerze.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            this.labelNazev = new System.Windows.Forms.Label();
            this.labelVerze = new System.Windows.Forms.Label();
            this.labelLicence = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelNazev
            // 
            this.labelNazev.AutoSize = true;
            this.labelNazev.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelNazev.Location = new System.Drawing.Point(12, 12);
            this.labelNazev.Name = "labelNazev";
            this.labelNazev.TabIndex = 0;
            this.labelNazev.Text = "GlobeTrans";
            // 
            // labelVerze
            // 
            this.labelVerze.AutoSize = true;
            this.labelVerze.Location = new System.Drawing.Point(12, 44);
            this.labelVerze.Name = "labelVerze";
            this.labelVerze.TabIndex = 1;
            // 
            // labelLicence
            // 
            this.labelLicence.AutoSize = true;
            this.labelLicence.Location = new System.Drawing.Point(12, 68);
            this.labelLicence.Name = "labelLicence";
            this.labelLicence.TabIndex = 2;
            this.labelLicence.Text = "license Freeware - data GNU-FDL";
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(193, 100);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 3;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // FormAbout
            // 
            this.AcceptButton = this.btOK;
            this.ClientSize = new System.Drawing.Size(280, 135);
            this.Controls.Add(this.labelNazev);
            this.Controls.Add(this.labelVerze);
            this.Controls.Add(this.labelLicence);
            this.Controls.Add(this.btOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "About";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
