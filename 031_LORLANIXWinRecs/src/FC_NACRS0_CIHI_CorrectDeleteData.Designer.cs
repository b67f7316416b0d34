namespace LORLANIX.WinRecs
{
    partial class FC_NACRS0_CIHI_CorrectDeleteData
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.lblFileDescCIHI = new System.Windows.Forms.Label();
            this.lblCountInvalid = new System.Windows.Forms.Label();
            this.lblCountInvalidDesc = new System.Windows.Forms.Label();
            this.lblFileLocationCIHI = new System.Windows.Forms.LinkLabel();
            this.lblCountTotal = new System.Windows.Forms.Label();
            this.lblCountVerify = new System.Windows.Forms.Label();
            this.lblCountVerifyDesc = new System.Windows.Forms.Label();
            this.lblCountTotalDesc = new System.Windows.Forms.Label();
            this.lblCountCorrect = new System.Windows.Forms.Label();
            this.lblCountCorrectDesc = new System.Windows.Forms.Label();
            this.lblCountDelete = new System.Windows.Forms.Label();
            this.lblCountDeleteDesc = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblFileDescCIHI
            // 
            this.lblFileDescCIHI.AutoSize = true;
            this.lblFileDescCIHI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileDescCIHI.Location = new System.Drawing.Point(9, 157);
            this.lblFileDescCIHI.Name = "lblFileDescCIHI";
            this.lblFileDescCIHI.Size = new System.Drawing.Size(113, 13);
            this.lblFileDescCIHI.TabIndex = 30;
            this.lblFileDescCIHI.Text = "CIHI File Location:";
            // 
            // lblCountInvalid
            // 
            this.lblCountInvalid.AutoSize = true;
            this.lblCountInvalid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountInvalid.Location = new System.Drawing.Point(8, 85);
            this.lblCountInvalid.Name = "lblCountInvalid";
            this.lblCountInvalid.Size = new System.Drawing.Size(32, 13);
            this.lblCountInvalid.TabIndex = 27;
            this.lblCountInvalid.Text = "TBD";
            // 
            // lblCountInvalidDesc
            // 
            this.lblCountInvalidDesc.AutoSize = true;
            this.lblCountInvalidDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountInvalidDesc.Location = new System.Drawing.Point(56, 85);
            this.lblCountInvalidDesc.Name = "lblCountInvalidDesc";
            this.lblCountInvalidDesc.Size = new System.Drawing.Size(160, 13);
            this.lblCountInvalidDesc.TabIndex = 26;
            this.lblCountInvalidDesc.Text = "- Invalid (Is Valid is E or N)";
            // 
            // lblFileLocationCIHI
            // 
            this.lblFileLocationCIHI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFileLocationCIHI.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileLocationCIHI.Location = new System.Drawing.Point(8, 179);
            this.lblFileLocationCIHI.Name = "lblFileLocationCIHI";
            this.lblFileLocationCIHI.Size = new System.Drawing.Size(248, 59);
            this.lblFileLocationCIHI.TabIndex = 25;
            this.lblFileLocationCIHI.TabStop = true;
            this.lblFileLocationCIHI.Text = "File Location";
            // 
            // lblCountTotal
            // 
            this.lblCountTotal.AutoSize = true;
            this.lblCountTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountTotal.Location = new System.Drawing.Point(8, 9);
            this.lblCountTotal.Name = "lblCountTotal";
            this.lblCountTotal.Size = new System.Drawing.Size(32, 13);
            this.lblCountTotal.TabIndex = 23;
            this.lblCountTotal.Text = "TBD";
            // 
            // lblCountVerify
            // 
            this.lblCountVerify.AutoSize = true;
            this.lblCountVerify.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountVerify.Location = new System.Drawing.Point(8, 109);
            this.lblCountVerify.Name = "lblCountVerify";
            this.lblCountVerify.Size = new System.Drawing.Size(32, 13);
            this.lblCountVerify.TabIndex = 21;
            this.lblCountVerify.Text = "TBD";
            // 
            // lblCountVerifyDesc
            // 
            this.lblCountVerifyDesc.AutoSize = true;
            this.lblCountVerifyDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountVerifyDesc.Location = new System.Drawing.Point(56, 109);
            this.lblCountVerifyDesc.Name = "lblCountVerifyDesc";
            this.lblCountVerifyDesc.Size = new System.Drawing.Size(168, 13);
            this.lblCountVerifyDesc.TabIndex = 19;
            this.lblCountVerifyDesc.Text = "- Verified (Is Valid is W or Y)";
            // 
            // lblCountTotalDesc
            // 
            this.lblCountTotalDesc.AutoSize = true;
            this.lblCountTotalDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountTotalDesc.Location = new System.Drawing.Point(56, 9);
            this.lblCountTotalDesc.Name = "lblCountTotalDesc";
            this.lblCountTotalDesc.Size = new System.Drawing.Size(153, 13);
            this.lblCountTotalDesc.TabIndex = 18;
            this.lblCountTotalDesc.Text = "- Total Correction/Delete ";
            // 
            // lblCountCorrect
            // 
            this.lblCountCorrect.AutoSize = true;
            this.lblCountCorrect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountCorrect.Location = new System.Drawing.Point(8, 32);
            this.lblCountCorrect.Name = "lblCountCorrect";
            this.lblCountCorrect.Size = new System.Drawing.Size(32, 13);
            this.lblCountCorrect.TabIndex = 32;
            this.lblCountCorrect.Text = "TBD";
            // 
            // lblCountCorrectDesc
            // 
            this.lblCountCorrectDesc.AutoSize = true;
            this.lblCountCorrectDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountCorrectDesc.Location = new System.Drawing.Point(56, 32);
            this.lblCountCorrectDesc.Name = "lblCountCorrectDesc";
            this.lblCountCorrectDesc.Size = new System.Drawing.Size(79, 13);
            this.lblCountCorrectDesc.TabIndex = 31;
            this.lblCountCorrectDesc.Text = "- Corrections";
            // 
            // lblCountDelete
            // 
            this.lblCountDelete.AutoSize = true;
            this.lblCountDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountDelete.Location = new System.Drawing.Point(8, 58);
            this.lblCountDelete.Name = "lblCountDelete";
            this.lblCountDelete.Size = new System.Drawing.Size(32, 13);
            this.lblCountDelete.TabIndex = 34;
            this.lblCountDelete.Text = "TBD";
            // 
            // lblCountDeleteDesc
            // 
            this.lblCountDeleteDesc.AutoSize = true;
            this.lblCountDeleteDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountDeleteDesc.Location = new System.Drawing.Point(56, 58);
            this.lblCountDeleteDesc.Name = "lblCountDeleteDesc";
            this.lblCountDeleteDesc.Size = new System.Drawing.Size(58, 13);
            this.lblCountDeleteDesc.TabIndex = 33;
            this.lblCountDeleteDesc.Text = "- Deletes";
            // 
            // FC_NACRS0_CIHI_CorrectDeleteData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblCountDelete);
            this.Controls.Add(this.lblCountDeleteDesc);
            this.Controls.Add(this.lblCountCorrect);
            this.Controls.Add(this.lblCountCorrectDesc);
            this.Controls.Add(this.lblFileDescCIHI);
            this.Controls.Add(this.lblCountInvalid);
            this.Controls.Add(this.lblCountInvalidDesc);
            this.Controls.Add(this.lblFileLocationCIHI);
            this.Controls.Add(this.lblCountTotal);
            this.Controls.Add(this.lblCountVerify);
            this.Controls.Add(this.lblCountVerifyDesc);
            this.Controls.Add(this.lblCountTotalDesc);
            this.Name = "FC_NACRS0_CIHI_CorrectDeleteData";
            this.Size = new System.Drawing.Size(264, 250);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblFileDescCIHI;
        private System.Windows.Forms.Label lblCountInvalid;
        private System.Windows.Forms.Label lblCountInvalidDesc;
        private System.Windows.Forms.LinkLabel lblFileLocationCIHI;
        private System.Windows.Forms.Label lblCountTotal;
        private System.Windows.Forms.Label lblCountVerify;
        private System.Windows.Forms.Label lblCountVerifyDesc;
        private System.Windows.Forms.Label lblCountTotalDesc;
        private System.Windows.Forms.Label lblCountCorrect;
        private System.Windows.Forms.Label lblCountCorrectDesc;
        private System.Windows.Forms.Label lblCountDelete;
        private System.Windows.Forms.Label lblCountDeleteDesc;
    }
}
