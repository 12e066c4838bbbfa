/*
 * Shows a new version's change list in a read-only box and the download address as a clickable
 * link; OK or Enter closes it.
 */
using System;
using System.Windows.Forms;

namespace DataGird {
    // okno nove verze: seznam zmen a odkaz na stazeni
    public class FormInternetVystup : System.Windows.Forms.Form {

        private TextBox textBoxZmeny;
        private LinkLabel linkLabelStazeni;
        private Button btOK;

        public FormInternetVystup(string sZmeny, string sUrl) {
            InitializeComponent();
            textBoxZmeny.Text = sZmeny;
            linkLabelStazeni.Text = sUrl;
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            this.textBoxZmeny = new System.Windows.Forms.TextBox();
            this.linkLabelStazeni = new System.Windows.Forms.LinkLabel();
            this.btOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxZmeny
            // 
            this.textBoxZmeny.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxZmeny.Location = new System.Drawing.Point(12, 12);
            this.textBoxZmeny.Multiline = true;
            this.textBoxZmeny.Name = "textBoxZmeny";
            this.textBoxZmeny.ReadOnly = true;
            this.textBoxZmeny.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxZmeny.Size = new System.Drawing.Size(416, 160);
            this.textBoxZmeny.TabIndex = 2;
            // 
            // linkLabelStazeni
            // 
            this.linkLabelStazeni.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabelStazeni.AutoSize = true;
            this.linkLabelStazeni.Location = new System.Drawing.Point(12, 184);
            this.linkLabelStazeni.Name = "linkLabelStazeni";
            this.linkLabelStazeni.TabIndex = 1;
            this.linkLabelStazeni.TabStop = true;
            this.linkLabelStazeni.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelStazeni_LinkClicked);
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(353, 180);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 0;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // FormInternetVystup
            // 
            this.AcceptButton = this.btOK;
            this.ClientSize = new System.Drawing.Size(440, 212);
            this.Controls.Add(this.textBoxZmeny);
            this.Controls.Add(this.linkLabelStazeni);
            this.Controls.Add(this.btOK);
            this.Name = "FormInternetVystup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "New version";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void linkLabelStazeni_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            try {
                // Hands the link's own text to the shell to open, so any failure only shows a
                // message and the dialog stays open.
                System.Diagnostics.Process.Start(linkLabelStazeni.Text);
            } catch (System.Exception exc2) {
                MessageBox.Show("Network Error: " + exc2.Message);
            }
        }
    }
}
