using System.Windows.Forms;
using Xceed.Editors;
using Xceed.SmartUI;

namespace LORLANIX.WinRecs
{
    partial class fEditReport : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private Xceed.Editors.WinButton btnsubmit;
        private System.Windows.Forms.Label lblReportName;
        private Label lblReportPath;
        private Xceed.Editors.WinTextBox wtxtReportName;
        private Xceed.Editors.WinTextBox wtxtReportPath;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private Button btnbrowse;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fEditReport));
            this.lblReportName = new System.Windows.Forms.Label();
            this.lblReportPath = new System.Windows.Forms.Label();
            this.wtxtReportName = new Xceed.Editors.WinTextBox();
            this.wtxtReportPath = new Xceed.Editors.WinTextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btnbrowse = new Button();
            this.btnsubmit = new Xceed.Editors.WinButton();

            ((System.ComponentModel.ISupportInitialize)(this.wtxtReportName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wtxtReportPath)).BeginInit();
            this.SuspendLayout();

            // 
            // lblReportName
            // 
            this.lblReportName.AutoSize = true;
            this.lblReportName.Location = new System.Drawing.Point(33, 22);
            this.lblReportName.Name = "lblReportName";
            this.lblReportName.Size = new System.Drawing.Size(70, 13);
            this.lblReportName.TabIndex = 74;
            this.lblReportName.Text = "Report Name";

            // 
            // lblReportPath
            // 
            this.lblReportPath.AutoSize = true;
            this.lblReportPath.Location = new System.Drawing.Point(33, 51);
            this.lblReportPath.Name = "lblReportPath";
            this.lblReportPath.Size = new System.Drawing.Size(64, 13);
            this.lblReportPath.TabIndex = 75;
            this.lblReportPath.Text = "Report Path";

            // 
            // wtxtReportName
            // 
            this.wtxtReportName.DropDownButton = null;
            this.wtxtReportName.Location = new System.Drawing.Point(136, 22);
            this.wtxtReportName.Name = "wtxtReportName";
            this.wtxtReportName.Size = new System.Drawing.Size(216, 20);
            this.wtxtReportName.TabIndex = 76;
            // 
            // wtxtReportName.TextBoxArea
            // 

            this.wtxtReportName.TextBoxArea.Name = "";
            this.wtxtReportName.TextBoxArea.TabIndex = 0;

            // 
            // wtxtReportPath
            // 
            this.wtxtReportPath.DropDownButton = null;
            this.wtxtReportPath.Location = new System.Drawing.Point(136, 51);
            this.wtxtReportPath.Name = "wtxtReportPath";
            this.wtxtReportPath.Size = new System.Drawing.Size(216, 20);
            this.wtxtReportPath.TabIndex = 77;
            // 
            // wtxtReportPath.TextBoxArea
            // 

            this.wtxtReportPath.TextBoxArea.Name = "";
            this.wtxtReportPath.TextBoxArea.TabIndex = 0;

            // 
            // openFileDialog1
            // 

            this.openFileDialog1.FileName = "openFileDialog1";

            // 
            // btnbrowse
            // 
            this.btnbrowse.Location = new System.Drawing.Point(359, 49);
            this.btnbrowse.Name = "btnbrowse";
            this.btnbrowse.Size = new System.Drawing.Size(75, 23);
            this.btnbrowse.TabIndex = 78;
            this.btnbrowse.Text = "Browse";
            this.btnbrowse.UseVisualStyleBackColor = true;
            this.btnbrowse.Click += new System.EventHandler(this.btnbrowse_Click);

            // 
            // btnsubmit
            // 
            this.btnsubmit.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.btnsubmit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnsubmit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnsubmit.Image = ((System.Drawing.Image)(resources.GetObject("btnsubmit.Image")));
            this.btnsubmit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnsubmit.Location = new System.Drawing.Point(284, 88);
            this.btnsubmit.Margins = new Xceed.Editors.Margins(5, 25, 0, 0);
            this.btnsubmit.Name = "btnsubmit";
            this.btnsubmit.Size = new System.Drawing.Size(153, 40);
            this.btnsubmit.TabIndex = 73;
            this.btnsubmit.Text = "Save Changes";
            this.btnsubmit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnsubmit.Click += new System.EventHandler(this.btnsubmit_Click);
            // 
            // fEditReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(446, 140);
            this.Controls.Add(this.btnbrowse);
            this.Controls.Add(this.wtxtReportPath);
            this.Controls.Add(this.wtxtReportName);
            this.Controls.Add(this.lblReportPath);
            this.Controls.Add(this.lblReportName);
            this.Controls.Add(this.btnsubmit);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "fEditReport";
            this.Text = "Edit Report";

            ((System.ComponentModel.ISupportInitialize)(this.wtxtReportName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wtxtReportPath)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
