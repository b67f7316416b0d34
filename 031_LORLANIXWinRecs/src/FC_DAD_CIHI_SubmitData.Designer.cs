namespace LORLANIX.WinRecs
{
    partial class FC_DAD_CIHI_SubmitData
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCountFullDesc = new System.Windows.Forms.Label();
            this.lblCountCurrentDesc = new System.Windows.Forms.Label();
            this.lblCountVerifyDesc = new System.Windows.Forms.Label();
            this.lblCountSentDesc = new System.Windows.Forms.Label();
            this.lblCountVerify = new System.Windows.Forms.Label();
            this.lblCountFull = new System.Windows.Forms.Label();
            this.lblCountCurrent = new System.Windows.Forms.Label();
            this.lblCountSent = new System.Windows.Forms.Label();
            this.lblFileLocationCIHI = new System.Windows.Forms.LinkLabel();
            this.lblCountInvalid = new System.Windows.Forms.Label();
            this.lblCountGrouper = new System.Windows.Forms.Label();
            this.lblCountGrouperDesc = new System.Windows.Forms.Label();
            this.lblCountInvalidDesc = new System.Windows.Forms.Label();
            this.lblFileDescCIHI = new System.Windows.Forms.Label();
            this.lblFileDescMADE = new System.Windows.Forms.Label();
            this.lblFileLocationMADE = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // lblCountFullDesc
            // 
            this.lblCountFullDesc.AutoSize = true;
            this.lblCountFullDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountFullDesc.Location = new System.Drawing.Point(56, 61);
            this.lblCountFullDesc.Name = "lblCountFullDesc";
            this.lblCountFullDesc.Size = new System.Drawing.Size(109, 13);
            this.lblCountFullDesc.TabIndex = 0;
            this.lblCountFullDesc.Text = "- Full Batch Count";
            // 
            // lblCountCurrentDesc
            // 
            this.lblCountCurrentDesc.AutoSize = true;
            this.lblCountCurrentDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountCurrentDesc.Location = new System.Drawing.Point(56, 9);
            this.lblCountCurrentDesc.Name = "lblCountCurrentDesc";
            this.lblCountCurrentDesc.Size = new System.Drawing.Size(93, 13);
            this.lblCountCurrentDesc.TabIndex = 2;
            this.lblCountCurrentDesc.Text = "- Current Batch";
            // 
            // lblCountVerifyDesc
            // 
            this.lblCountVerifyDesc.AutoSize = true;
            this.lblCountVerifyDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountVerifyDesc.Location = new System.Drawing.Point(56, 137);
            this.lblCountVerifyDesc.Name = "lblCountVerifyDesc";
            this.lblCountVerifyDesc.Size = new System.Drawing.Size(168, 13);
            this.lblCountVerifyDesc.TabIndex = 3;
            this.lblCountVerifyDesc.Text = "- Verified (Is Valid is W or Y)";
            // 
            // lblCountSentDesc
            // 
            this.lblCountSentDesc.AutoSize = true;
            this.lblCountSentDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountSentDesc.Location = new System.Drawing.Point(56, 35);
            this.lblCountSentDesc.Name = "lblCountSentDesc";
            this.lblCountSentDesc.Size = new System.Drawing.Size(187, 13);
            this.lblCountSentDesc.TabIndex = 4;
            this.lblCountSentDesc.Text = "- Already Sent (In Previous File)";
            // 
            // lblCountVerify
            // 
            this.lblCountVerify.AutoSize = true;
            this.lblCountVerify.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountVerify.Location = new System.Drawing.Point(8, 137);
            this.lblCountVerify.Name = "lblCountVerify";
            this.lblCountVerify.Size = new System.Drawing.Size(32, 13);
            this.lblCountVerify.TabIndex = 5;
            this.lblCountVerify.Text = "TBD";
            // 
            // lblCountFull
            // 
            this.lblCountFull.AutoSize = true;
            this.lblCountFull.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountFull.Location = new System.Drawing.Point(8, 61);
            this.lblCountFull.Name = "lblCountFull";
            this.lblCountFull.Size = new System.Drawing.Size(32, 13);
            this.lblCountFull.TabIndex = 6;
            this.lblCountFull.Text = "TBD";
            // 
            // lblCountCurrent
            // 
            this.lblCountCurrent.AutoSize = true;
            this.lblCountCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountCurrent.Location = new System.Drawing.Point(8, 9);
            this.lblCountCurrent.Name = "lblCountCurrent";
            this.lblCountCurrent.Size = new System.Drawing.Size(32, 13);
            this.lblCountCurrent.TabIndex = 7;
            this.lblCountCurrent.Text = "TBD";
            // 
            // lblCountSent
            // 
            this.lblCountSent.AutoSize = true;
            this.lblCountSent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountSent.Location = new System.Drawing.Point(9, 35);
            this.lblCountSent.Name = "lblCountSent";
            this.lblCountSent.Size = new System.Drawing.Size(32, 13);
            this.lblCountSent.TabIndex = 8;
            this.lblCountSent.Text = "TBD";
            // 
            // lblFileLocationCIHI
            // 
            this.lblFileLocationCIHI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFileLocationCIHI.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileLocationCIHI.Location = new System.Drawing.Point(8, 195);
            this.lblFileLocationCIHI.Name = "lblFileLocationCIHI";
            this.lblFileLocationCIHI.Size = new System.Drawing.Size(250, 59);
            this.lblFileLocationCIHI.TabIndex = 9;
            this.lblFileLocationCIHI.TabStop = true;
            this.lblFileLocationCIHI.Text = "File Location";
            // 
            // lblCountInvalid
            // 
            this.lblCountInvalid.AutoSize = true;
            this.lblCountInvalid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountInvalid.Location = new System.Drawing.Point(8, 113);
            this.lblCountInvalid.Name = "lblCountInvalid";
            this.lblCountInvalid.Size = new System.Drawing.Size(32, 13);
            this.lblCountInvalid.TabIndex = 11;
            this.lblCountInvalid.Text = "TBD";
            // 
            // lblCountGrouper
            // 
            this.lblCountGrouper.AutoSize = true;
            this.lblCountGrouper.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountGrouper.Location = new System.Drawing.Point(8, 87);
            this.lblCountGrouper.Name = "lblCountGrouper";
            this.lblCountGrouper.Size = new System.Drawing.Size(32, 13);
            this.lblCountGrouper.TabIndex = 13;
            this.lblCountGrouper.Text = "TBD";
            // 
            // lblCountGrouperDesc
            // 
            this.lblCountGrouperDesc.AutoSize = true;
            this.lblCountGrouperDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountGrouperDesc.Location = new System.Drawing.Point(56, 87);
            this.lblCountGrouperDesc.Name = "lblCountGrouperDesc";
            this.lblCountGrouperDesc.Size = new System.Drawing.Size(175, 13);
            this.lblCountGrouperDesc.TabIndex = 12;
            this.lblCountGrouperDesc.Text = "- Require Grouper Calculation";
            // 
            // lblCountInvalidDesc
            // 
            this.lblCountInvalidDesc.AutoSize = true;
            this.lblCountInvalidDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountInvalidDesc.Location = new System.Drawing.Point(56, 113);
            this.lblCountInvalidDesc.Name = "lblCountInvalidDesc";
            this.lblCountInvalidDesc.Size = new System.Drawing.Size(160, 13);
            this.lblCountInvalidDesc.TabIndex = 10;
            this.lblCountInvalidDesc.Text = "- Invalid (Is Valid is E or N)";
            // 
            // lblFileDescCIHI
            // 
            this.lblFileDescCIHI.AutoSize = true;
            this.lblFileDescCIHI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileDescCIHI.Location = new System.Drawing.Point(9, 172);
            this.lblFileDescCIHI.Name = "lblFileDescCIHI";
            this.lblFileDescCIHI.Size = new System.Drawing.Size(113, 13);
            this.lblFileDescCIHI.TabIndex = 14;
            this.lblFileDescCIHI.Text = "CIHI File Location:";
            // 
            // lblFileDescMADE
            // 
            this.lblFileDescMADE.AutoSize = true;
            this.lblFileDescMADE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileDescMADE.Location = new System.Drawing.Point(9, 266);
            this.lblFileDescMADE.Name = "lblFileDescMADE";
            this.lblFileDescMADE.Size = new System.Drawing.Size(123, 13);
            this.lblFileDescMADE.TabIndex = 16;
            this.lblFileDescMADE.Text = "MADE File Location:";
            // 
            // lblFileLocationMADE
            // 
            this.lblFileLocationMADE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFileLocationMADE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileLocationMADE.Location = new System.Drawing.Point(8, 289);
            this.lblFileLocationMADE.Name = "lblFileLocationMADE";
            this.lblFileLocationMADE.Size = new System.Drawing.Size(250, 59);
            this.lblFileLocationMADE.TabIndex = 15;
            this.lblFileLocationMADE.TabStop = true;
            this.lblFileLocationMADE.Text = "File Location";
            // 
            // FC_DAD_CIHI_SubmitData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblFileDescMADE);
            this.Controls.Add(this.lblFileLocationMADE);
            this.Controls.Add(this.lblFileDescCIHI);
            this.Controls.Add(this.lblCountGrouper);
            this.Controls.Add(this.lblCountGrouperDesc);
            this.Controls.Add(this.lblCountInvalid);
            this.Controls.Add(this.lblCountInvalidDesc);
            this.Controls.Add(this.lblFileLocationCIHI);
            this.Controls.Add(this.lblCountSent);
            this.Controls.Add(this.lblCountCurrent);
            this.Controls.Add(this.lblCountFull);
            this.Controls.Add(this.lblCountVerify);
            this.Controls.Add(this.lblCountSentDesc);
            this.Controls.Add(this.lblCountVerifyDesc);
            this.Controls.Add(this.lblCountCurrentDesc);
            this.Controls.Add(this.lblCountFullDesc);
            this.Name = "FC_DAD_CIHI_SubmitData";
            this.Size = new System.Drawing.Size(264, 361);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCountFullDesc;
        private System.Windows.Forms.Label lblCountCurrentDesc;
        private System.Windows.Forms.Label lblCountVerifyDesc;
        private System.Windows.Forms.Label lblCountSentDesc;
        private System.Windows.Forms.Label lblCountVerify;
        private System.Windows.Forms.Label lblCountFull;
        private System.Windows.Forms.Label lblCountCurrent;
        private System.Windows.Forms.Label lblCountSent;
        private System.Windows.Forms.LinkLabel lblFileLocationCIHI;
        private System.Windows.Forms.Label lblCountInvalid;
        private System.Windows.Forms.Label lblCountGrouper;
        private System.Windows.Forms.Label lblCountGrouperDesc;
        private System.Windows.Forms.Label lblCountInvalidDesc;
        private System.Windows.Forms.Label lblFileDescCIHI;
        private System.Windows.Forms.Label lblFileDescMADE;
        private System.Windows.Forms.LinkLabel lblFileLocationMADE;
    }
}
