/*
 * Shows an error dialog centred on screen: the short message sits above a read-only box with the
 * full text, scrollable both ways, which grows with the window.
 */
using System;
using System.Windows.Forms;

namespace DataGird {
    // okno chyby: kratka zprava nahore, cely text vyjimky pod ni
    public class FormException : System.Windows.Forms.Form {

        private Label labelZprava;
        private TextBox textBoxCelyText;
        private Button btOK;

        public FormException(string sZprava, string sCelyText) {
            InitializeComponent();
            labelZprava.Text = sZprava;
            textBoxCelyText.Text = sCelyText;
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            this.labelZprava = new System.Windows.Forms.Label();
            this.textBoxCelyText = new System.Windows.Forms.TextBox();
            this.btOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelZprava
            // 
            this.labelZprava.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelZprava.Location = new System.Drawing.Point(12, 9);
            this.labelZprava.Name = "labelZprava";
            this.labelZprava.Size = new System.Drawing.Size(476, 60);
            this.labelZprava.TabIndex = 0;
            // 
            // textBoxCelyText
            // 
            this.textBoxCelyText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCelyText.Location = new System.Drawing.Point(12, 72);
            this.textBoxCelyText.Multiline = true;
            this.textBoxCelyText.Name = "textBoxCelyText";
            this.textBoxCelyText.ReadOnly = true;
            this.textBoxCelyText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxCelyText.Size = new System.Drawing.Size(476, 160);
            this.textBoxCelyText.TabIndex = 2;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(413, 240);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // FormException
            // 
            this.AcceptButton = this.btOK;
            this.ClientSize = new System.Drawing.Size(500, 272);
            this.Controls.Add(this.labelZprava);
            this.Controls.Add(this.textBoxCelyText);
            this.Controls.Add(this.btOK);
            this.Name = "FormException";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Error";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
