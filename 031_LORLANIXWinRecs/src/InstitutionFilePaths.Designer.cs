using LORLANIX.WinRecs.EditEngineControls;
namespace LORLANIX.WinRecs
{
    public partial class InstitutionFilePaths
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Dispose
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            lblPaediatricAge = new System.Windows.Forms.Label();
            mibCIHIDirectory = new MaintenanceInputBox();
            btnMore = new System.Windows.Forms.Button();
            lblRBillingDirectory = new System.Windows.Forms.Label();
            mibRBillingDirectory = new MaintenanceInputBox();
            btnRB = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // lblPaediatricAge
            // 
            lblPaediatricAge.AutoSize = true;
            lblPaediatricAge.Location = new System.Drawing.Point(12, 20);
            lblPaediatricAge.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblPaediatricAge.Name = "lblPaediatricAge";
            lblPaediatricAge.Size = new System.Drawing.Size(84, 15);
            lblPaediatricAge.TabIndex = 1;
            lblPaediatricAge.Text = "CIHI Directory ";
            // 
            // mibCIHIDirectory
            // 
            mibCIHIDirectory.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            mibCIHIDirectory.BackColor = System.Drawing.SystemColors.Window;
            mibCIHIDirectory.InputText = "";
            mibCIHIDirectory.Location = new System.Drawing.Point(162, 15);
            mibCIHIDirectory.MaintenanceInputProperty = null;
            mibCIHIDirectory.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            mibCIHIDirectory.MaxLength = 0;
            mibCIHIDirectory.Name = "mibCIHIDirectory";
            mibCIHIDirectory.Size = new System.Drawing.Size(668, 23);
            mibCIHIDirectory.TabIndex = 45;
            mibCIHIDirectory.TagText = "";
            // 
            // btnMore
            // 
            btnMore.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnMore.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnMore.Location = new System.Drawing.Point(838, 14);
            btnMore.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnMore.Name = "btnMore";
            btnMore.Size = new System.Drawing.Size(35, 27);
            btnMore.TabIndex = 47;
            btnMore.Text = "...";
            btnMore.UseVisualStyleBackColor = true;
            // 
            // lblRBillingDirectory
            // 
            lblRBillingDirectory.AutoSize = true;
            lblRBillingDirectory.Location = new System.Drawing.Point(12, 58);
            lblRBillingDirectory.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblRBillingDirectory.Name = "lblRBillingDirectory";
            lblRBillingDirectory.Size = new System.Drawing.Size(149, 15);
            lblRBillingDirectory.TabIndex = 48;
            lblRBillingDirectory.Text = "Reciprocal Billing Directory";
            // 
            // mibRBillingDirectory
            // 
            mibRBillingDirectory.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            mibRBillingDirectory.BackColor = System.Drawing.SystemColors.Window;
            mibRBillingDirectory.InputText = "";
            mibRBillingDirectory.Location = new System.Drawing.Point(162, 50);
            mibRBillingDirectory.MaintenanceInputProperty = null;
            mibRBillingDirectory.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            mibRBillingDirectory.MaxLength = 0;
            mibRBillingDirectory.Name = "mibRBillingDirectory";
            mibRBillingDirectory.Size = new System.Drawing.Size(668, 23);
            mibRBillingDirectory.TabIndex = 49;
            mibRBillingDirectory.TagText = "";
            // 
            // btnRB
            // 
            btnRB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnRB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnRB.Location = new System.Drawing.Point(838, 46);
            btnRB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnRB.Name = "btnRB";
            btnRB.Size = new System.Drawing.Size(35, 27);
            btnRB.TabIndex = 50;
            btnRB.Text = "...";
            btnRB.UseVisualStyleBackColor = true;
            // 
            // InstitutionFilePaths
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(btnRB);
            Controls.Add(mibRBillingDirectory);
            Controls.Add(lblRBillingDirectory);
            Controls.Add(btnMore);
            Controls.Add(mibCIHIDirectory);
            Controls.Add(lblPaediatricAge);
            Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            Name = "InstitutionFilePaths";
            Size = new System.Drawing.Size(889, 94);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Label lblPaediatricAge;
        private MaintenanceInputBox mibCIHIDirectory;
        private System.Windows.Forms.Button btnMore;
        private System.Windows.Forms.Label lblRBillingDirectory;
        private MaintenanceInputBox mibRBillingDirectory;
        private System.Windows.Forms.Button btnRB;
    }
}
