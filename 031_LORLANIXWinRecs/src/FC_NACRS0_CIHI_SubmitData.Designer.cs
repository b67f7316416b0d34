namespace LORLANIX.WinRecs
{
    partial class FC_NACRS0_CIHI_SubmitData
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
            this.lblFileDescCIHI = new System.Windows.Forms.Label();
            this.lblCountInvalid = new System.Windows.Forms.Label();
            this.lblCountInvalidDesc = new System.Windows.Forms.Label();
            this.lblFileLocationCIHI = new System.Windows.Forms.LinkLabel();
            this.lblCountSent = new System.Windows.Forms.Label();
            this.lblCountCurrent = new System.Windows.Forms.Label();
            this.lblCountFull = new System.Windows.Forms.Label();
            this.lblCountVerify = new System.Windows.Forms.Label();
            this.lblCountSentDesc = new System.Windows.Forms.Label();
            this.lblCountVerifyDesc = new System.Windows.Forms.Label();
            this.lblCountCurrentDesc = new System.Windows.Forms.Label();
            this.lblCountFullDesc = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblFileDescCIHI
            // 
            this.lblFileDescCIHI.AutoSize = true;
            this.lblFileDescCIHI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileDescCIHI.Location = new System.Drawing.Point(9, 148);
            this.lblFileDescCIHI.Name = "lblFileDescCIHI";
            this.lblFileDescCIHI.Size = new System.Drawing.Size(113, 13);
            this.lblFileDescCIHI.TabIndex = 30;
            this.lblFileDescCIHI.Text = "CIHI File Location:";
            // 
            // lblCountInvalid
            // 
            this.lblCountInvalid.AutoSize = true;
            this.lblCountInvalid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountInvalid.Location = new System.Drawing.Point(8, 88);
            this.lblCountInvalid.Name = "lblCountInvalid";
            this.lblCountInvalid.Size = new System.Drawing.Size(32, 13);
            this.lblCountInvalid.TabIndex = 27;
            this.lblCountInvalid.Text = "TBD";
            // 
            // lblCountInvalidDesc
            // 
            this.lblCountInvalidDesc.AutoSize = true;
            this.lblCountInvalidDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountInvalidDesc.Location = new System.Drawing.Point(56, 88);
            this.lblCountInvalidDesc.Name = "lblCountInvalidDesc";
            this.lblCountInvalidDesc.Size = new System.Drawing.Size(160, 13);
            this.lblCountInvalidDesc.TabIndex = 26;
            this.lblCountInvalidDesc.Text = "- Invalid (Is Valid is E or N)";
            // 
            // lblFileLocationCIHI
            // 
            this.lblFileLocationCIHI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFileLocationCIHI.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileLocationCIHI.Location = new System.Drawing.Point(8, 170);
            this.lblFileLocationCIHI.Name = "lblFileLocationCIHI";
            this.lblFileLocationCIHI.Size = new System.Drawing.Size(248, 59);
            this.lblFileLocationCIHI.TabIndex = 25;
            this.lblFileLocationCIHI.TabStop = true;
            this.lblFileLocationCIHI.Text = "File Location";
            // 
            // lblCountSent
            // 
            this.lblCountSent.AutoSize = true;
            this.lblCountSent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountSent.Location = new System.Drawing.Point(9, 35);
            this.lblCountSent.Name = "lblCountSent";
            this.lblCountSent.Size = new System.Drawing.Size(32, 13);
            this.lblCountSent.TabIndex = 24;
            this.lblCountSent.Text = "TBD";
            // 
            // lblCountCurrent
            // 
            this.lblCountCurrent.AutoSize = true;
            this.lblCountCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountCurrent.Location = new System.Drawing.Point(8, 9);
            this.lblCountCurrent.Name = "lblCountCurrent";
            this.lblCountCurrent.Size = new System.Drawing.Size(32, 13);
            this.lblCountCurrent.TabIndex = 23;
            this.lblCountCurrent.Text = "TBD";
            // 
            // lblCountFull
            // 
            this.lblCountFull.AutoSize = true;
            this.lblCountFull.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountFull.Location = new System.Drawing.Point(8, 61);
            this.lblCountFull.Name = "lblCountFull";
            this.lblCountFull.Size = new System.Drawing.Size(32, 13);
            this.lblCountFull.TabIndex = 22;
            this.lblCountFull.Text = "TBD";
            // 
            // lblCountVerify
            // 
            this.lblCountVerify.AutoSize = true;
            this.lblCountVerify.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountVerify.Location = new System.Drawing.Point(8, 112);
            this.lblCountVerify.Name = "lblCountVerify";
            this.lblCountVerify.Size = new System.Drawing.Size(32, 13);
            this.lblCountVerify.TabIndex = 21;
            this.lblCountVerify.Text = "TBD";
            // 
            // lblCountSentDesc
            // 
            this.lblCountSentDesc.AutoSize = true;
            this.lblCountSentDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountSentDesc.Location = new System.Drawing.Point(56, 35);
            this.lblCountSentDesc.Name = "lblCountSentDesc";
            this.lblCountSentDesc.Size = new System.Drawing.Size(187, 13);
            this.lblCountSentDesc.TabIndex = 20;
            this.lblCountSentDesc.Text = "- Already Sent (In Previous File)";
            // 
            // lblCountVerifyDesc
            // 
            this.lblCountVerifyDesc.AutoSize = true;
            this.lblCountVerifyDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountVerifyDesc.Location = new System.Drawing.Point(56, 112);
            this.lblCountVerifyDesc.Name = "lblCountVerifyDesc";
            this.lblCountVerifyDesc.Size = new System.Drawing.Size(168, 13);
            this.lblCountVerifyDesc.TabIndex = 19;
            this.lblCountVerifyDesc.Text = "- Verified (Is Valid is W or Y)";
            // 
            // lblCountCurrentDesc
            // 
            this.lblCountCurrentDesc.AutoSize = true;
            this.lblCountCurrentDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountCurrentDesc.Location = new System.Drawing.Point(56, 9);
            this.lblCountCurrentDesc.Name = "lblCountCurrentDesc";
            this.lblCountCurrentDesc.Size = new System.Drawing.Size(93, 13);
            this.lblCountCurrentDesc.TabIndex = 18;
            this.lblCountCurrentDesc.Text = "- Current Batch";
            // 
            // lblCountFullDesc
            // 
            this.lblCountFullDesc.AutoSize = true;
            this.lblCountFullDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountFullDesc.Location = new System.Drawing.Point(56, 61);
            this.lblCountFullDesc.Name = "lblCountFullDesc";
            this.lblCountFullDesc.Size = new System.Drawing.Size(109, 13);
            this.lblCountFullDesc.TabIndex = 17;
            this.lblCountFullDesc.Text = "- Full Batch Count";
            // 
            // FC_NACRS0_CIHI_SubmitData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblFileDescCIHI);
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
            this.Name = "FC_NACRS0_CIHI_SubmitData";
            this.Size = new System.Drawing.Size(264, 239);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblFileDescCIHI;
        private System.Windows.Forms.Label lblCountInvalid;
        private System.Windows.Forms.Label lblCountInvalidDesc;
        private System.Windows.Forms.LinkLabel lblFileLocationCIHI;
        private System.Windows.Forms.Label lblCountSent;
        private System.Windows.Forms.Label lblCountCurrent;
        private System.Windows.Forms.Label lblCountFull;
        private System.Windows.Forms.Label lblCountVerify;
        private System.Windows.Forms.Label lblCountSentDesc;
        private System.Windows.Forms.Label lblCountVerifyDesc;
        private System.Windows.Forms.Label lblCountCurrentDesc;
        private System.Windows.Forms.Label lblCountFullDesc;
    }
}
