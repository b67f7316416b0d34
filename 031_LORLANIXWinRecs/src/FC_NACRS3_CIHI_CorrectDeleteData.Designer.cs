namespace LORLANIX.WinRecs
{
    partial class FC_NACRS3_CIHI_CorrectDeleteData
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
			this.lblFileDescCJRR = new System.Windows.Forms.Label();
			this.lblFileLocationCJRRC = new System.Windows.Forms.LinkLabel();
			this.lblFileDescCIHI = new System.Windows.Forms.Label();
			this.lblFileLocationCIHI = new System.Windows.Forms.LinkLabel();
			this.lblCountInvalidCJRR = new System.Windows.Forms.Label();
			this.lblCountInvalidCJRRDesc = new System.Windows.Forms.Label();
			this.lblCountVerifyCJRR = new System.Windows.Forms.Label();
			this.lblCountVerifyCJRRDesc = new System.Windows.Forms.Label();
			this.lblCountDelete = new System.Windows.Forms.Label();
			this.lblCountDeleteDesc = new System.Windows.Forms.Label();
			this.lblCountCorrect = new System.Windows.Forms.Label();
			this.lblCountCorrectDesc = new System.Windows.Forms.Label();
			this.lblCountInvalid = new System.Windows.Forms.Label();
			this.lblCountInvalidDesc = new System.Windows.Forms.Label();
			this.lblCountTotal = new System.Windows.Forms.Label();
			this.lblCountVerify = new System.Windows.Forms.Label();
			this.lblCountVerifyDesc = new System.Windows.Forms.Label();
			this.lblCountTotalDesc = new System.Windows.Forms.Label();
			this.lblCountDeleteCJRR = new System.Windows.Forms.Label();
			this.lblCountDeleteCJRRDesc = new System.Windows.Forms.Label();
			this.lblCountCorrectCJRR = new System.Windows.Forms.Label();
			this.lblCountCorrectCJRRDesc = new System.Windows.Forms.Label();
			this.lblFileLocationCJRRD = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// lblFileDescCJRR
			// 
			this.lblFileDescCJRR.AutoSize = true;
			this.lblFileDescCJRR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFileDescCJRR.Location = new System.Drawing.Point(9, 358);
			this.lblFileDescCJRR.Name = "lblFileDescCJRR";
			this.lblFileDescCJRR.Size = new System.Drawing.Size(126, 13);
			this.lblFileDescCJRR.TabIndex = 22;
			this.lblFileDescCJRR.Text = "CJRR Files Location:";
			// 
			// lblFileLocationCJRRC
			// 
			this.lblFileLocationCJRRC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblFileLocationCJRRC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFileLocationCJRRC.Location = new System.Drawing.Point(8, 381);
			this.lblFileLocationCJRRC.Name = "lblFileLocationCJRRC";
			this.lblFileLocationCJRRC.Size = new System.Drawing.Size(248, 59);
			this.lblFileLocationCJRRC.TabIndex = 23;
			this.lblFileLocationCJRRC.TabStop = true;
			this.lblFileLocationCJRRC.Text = "File Location";
			// 
			// lblFileDescCIHI
			// 
			this.lblFileDescCIHI.AutoSize = true;
			this.lblFileDescCIHI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFileDescCIHI.Location = new System.Drawing.Point(9, 153);
			this.lblFileDescCIHI.Name = "lblFileDescCIHI";
			this.lblFileDescCIHI.Size = new System.Drawing.Size(113, 13);
			this.lblFileDescCIHI.TabIndex = 10;
			this.lblFileDescCIHI.Text = "CIHI File Location:";
			// 
			// lblFileLocationCIHI
			// 
			this.lblFileLocationCIHI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblFileLocationCIHI.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFileLocationCIHI.Location = new System.Drawing.Point(8, 175);
			this.lblFileLocationCIHI.Name = "lblFileLocationCIHI";
			this.lblFileLocationCIHI.Size = new System.Drawing.Size(248, 59);
			this.lblFileLocationCIHI.TabIndex = 11;
			this.lblFileLocationCIHI.TabStop = true;
			this.lblFileLocationCIHI.Text = "File Location";
			// 
			// lblCountInvalidCJRR
			// 
			this.lblCountInvalidCJRR.AutoSize = true;
			this.lblCountInvalidCJRR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCountInvalidCJRR.Location = new System.Drawing.Point(8, 299);
			this.lblCountInvalidCJRR.Name = "lblCountInvalidCJRR";
			this.lblCountInvalidCJRR.Size = new System.Drawing.Size(32, 13);
			this.lblCountInvalidCJRR.TabIndex = 18;
			this.lblCountInvalidCJRR.Text = "TBD";
			// 
			// lblCountInvalidCJRRDesc
			// 
			this.lblCountInvalidCJRRDesc.AutoSize = true;
			this.lblCountInvalidCJRRDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCountInvalidCJRRDesc.Location = new System.Drawing.Point(56, 299);
			this.lblCountInvalidCJRRDesc.Name = "lblCountInvalidCJRRDesc";
			this.lblCountInvalidCJRRDesc.Size = new System.Drawing.Size(97, 13);
			this.lblCountInvalidCJRRDesc.TabIndex = 19;
			this.lblCountInvalidCJRRDesc.Text = "- Invalid - CJRR";
			// 
			// lblCountVerifyCJRR
			// 
			this.lblCountVerifyCJRR.AutoSize = true;
			this.lblCountVerifyCJRR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCountVerifyCJRR.Location = new System.Drawing.Point(8, 323);
			this.lblCountVerifyCJRR.Name = "lblCountVerifyCJRR";
			this.lblCountVerifyCJRR.Size = new System.Drawing.Size(32, 13);
			this.lblCountVerifyCJRR.TabIndex = 20;
			this.lblCountVerifyCJRR.Text = "TBD";
			// 
			// lblCountVerifyCJRRDesc
			// 
			this.lblCountVerifyCJRRDesc.AutoSize = true;
			this.lblCountVerifyCJRRDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCountVerifyCJRRDesc.Location = new System.Drawing.Point(56, 323);
			this.lblCountVerifyCJRRDesc.Name = "lblCountVerifyCJRRDesc";
			this.lblCountVerifyCJRRDesc.Size = new System.Drawing.Size(102, 13);
			this.lblCountVerifyCJRRDesc.TabIndex = 21;
			this.lblCountVerifyCJRRDesc.Text = "- Verified - CJRR";
			// 
			// lblCountDelete
			// 
			this.lblCountDelete.AutoSize = true;
			this.lblCountDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCountDelete.Location = new System.Drawing.Point(8, 59);
			this.lblCountDelete.Name = "lblCountDelete";
			this.lblCountDelete.Size = new System.Drawing.Size(32, 13);
			this.lblCountDelete.TabIndex = 4;
			this.lblCountDelete.Text = "TBD";
			// 
			// lblCountDeleteDesc
			// 
			this.lblCountDeleteDesc.AutoSize = true;
			this.lblCountDeleteDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCountDeleteDesc.Location = new System.Drawing.Point(56, 59);
			this.lblCountDeleteDesc.Name = "lblCountDeleteDesc";
			this.lblCountDeleteDesc.Size = new System.Drawing.Size(58, 13);
			this.lblCountDeleteDesc.TabIndex = 5;
			this.lblCountDeleteDesc.Text = "- Deletes";
			// 
			// lblCountCorrect
			// 
			this.lblCountCorrect.AutoSize = true;
			this.lblCountCorrect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCountCorrect.Location = new System.Drawing.Point(8, 33);
			this.lblCountCorrect.Name = "lblCountCorrect";
			this.lblCountCorrect.Size = new System.Drawing.Size(32, 13);
			this.lblCountCorrect.TabIndex = 2;
			this.lblCountCorrect.Text = "TBD";
			// 
			// lblCountCorrectDesc
			// 
			this.lblCountCorrectDesc.AutoSize = true;
			this.lblCountCorrectDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCountCorrectDesc.Location = new System.Drawing.Point(56, 33);
			this.lblCountCorrectDesc.Name = "lblCountCorrectDesc";
			this.lblCountCorrectDesc.Size = new System.Drawing.Size(79, 13);
			this.lblCountCorrectDesc.TabIndex = 3;
			this.lblCountCorrectDesc.Text = "- Corrections";
			// 
			// lblCountInvalid
			// 
			this.lblCountInvalid.AutoSize = true;
			this.lblCountInvalid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCountInvalid.Location = new System.Drawing.Point(8, 86);
			this.lblCountInvalid.Name = "lblCountInvalid";
			this.lblCountInvalid.Size = new System.Drawing.Size(32, 13);
			this.lblCountInvalid.TabIndex = 6;
			this.lblCountInvalid.Text = "TBD";
			// 
			// lblCountInvalidDesc
			// 
			this.lblCountInvalidDesc.AutoSize = true;
			this.lblCountInvalidDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCountInvalidDesc.Location = new System.Drawing.Point(56, 86);
			this.lblCountInvalidDesc.Name = "lblCountInvalidDesc";
			this.lblCountInvalidDesc.Size = new System.Drawing.Size(160, 13);
			this.lblCountInvalidDesc.TabIndex = 7;
			this.lblCountInvalidDesc.Text = "- Invalid (Is Valid is E or N)";
			// 
			// lblCountTotal
			// 
			this.lblCountTotal.AutoSize = true;
			this.lblCountTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCountTotal.Location = new System.Drawing.Point(8, 10);
			this.lblCountTotal.Name = "lblCountTotal";
			this.lblCountTotal.Size = new System.Drawing.Size(32, 13);
			this.lblCountTotal.TabIndex = 0;
			this.lblCountTotal.Text = "TBD";
			// 
			// lblCountVerify
			// 
			this.lblCountVerify.AutoSize = true;
			this.lblCountVerify.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCountVerify.Location = new System.Drawing.Point(8, 110);
			this.lblCountVerify.Name = "lblCountVerify";
			this.lblCountVerify.Size = new System.Drawing.Size(32, 13);
			this.lblCountVerify.TabIndex = 8;
			this.lblCountVerify.Text = "TBD";
			// 
			// lblCountVerifyDesc
			// 
			this.lblCountVerifyDesc.AutoSize = true;
			this.lblCountVerifyDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCountVerifyDesc.Location = new System.Drawing.Point(56, 110);
			this.lblCountVerifyDesc.Name = "lblCountVerifyDesc";
			this.lblCountVerifyDesc.Size = new System.Drawing.Size(168, 13);
			this.lblCountVerifyDesc.TabIndex = 9;
			this.lblCountVerifyDesc.Text = "- Verified (Is Valid is W or Y)";
			// 
			// lblCountTotalDesc
			// 
			this.lblCountTotalDesc.AutoSize = true;
			this.lblCountTotalDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCountTotalDesc.Location = new System.Drawing.Point(56, 10);
			this.lblCountTotalDesc.Name = "lblCountTotalDesc";
			this.lblCountTotalDesc.Size = new System.Drawing.Size(153, 13);
			this.lblCountTotalDesc.TabIndex = 1;
			this.lblCountTotalDesc.Text = "- Total Correction/Delete ";
			// 
			// lblCountDeleteCJRR
			// 
			this.lblCountDeleteCJRR.AutoSize = true;
			this.lblCountDeleteCJRR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCountDeleteCJRR.Location = new System.Drawing.Point(8, 277);
			this.lblCountDeleteCJRR.Name = "lblCountDeleteCJRR";
			this.lblCountDeleteCJRR.Size = new System.Drawing.Size(32, 13);
			this.lblCountDeleteCJRR.TabIndex = 16;
			this.lblCountDeleteCJRR.Text = "TBD";
			// 
			// lblCountDeleteCJRRDesc
			// 
			this.lblCountDeleteCJRRDesc.AutoSize = true;
			this.lblCountDeleteCJRRDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCountDeleteCJRRDesc.Location = new System.Drawing.Point(56, 277);
			this.lblCountDeleteCJRRDesc.Name = "lblCountDeleteCJRRDesc";
			this.lblCountDeleteCJRRDesc.Size = new System.Drawing.Size(102, 13);
			this.lblCountDeleteCJRRDesc.TabIndex = 17;
			this.lblCountDeleteCJRRDesc.Text = "- Deletes - CJRR";
			// 
			// lblCountCorrectCJRR
			// 
			this.lblCountCorrectCJRR.AutoSize = true;
			this.lblCountCorrectCJRR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCountCorrectCJRR.Location = new System.Drawing.Point(8, 251);
			this.lblCountCorrectCJRR.Name = "lblCountCorrectCJRR";
			this.lblCountCorrectCJRR.Size = new System.Drawing.Size(32, 13);
			this.lblCountCorrectCJRR.TabIndex = 14;
			this.lblCountCorrectCJRR.Text = "TBD";
			// 
			// lblCountCorrectCJRRDesc
			// 
			this.lblCountCorrectCJRRDesc.AutoSize = true;
			this.lblCountCorrectCJRRDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCountCorrectCJRRDesc.Location = new System.Drawing.Point(56, 251);
			this.lblCountCorrectCJRRDesc.Name = "lblCountCorrectCJRRDesc";
			this.lblCountCorrectCJRRDesc.Size = new System.Drawing.Size(123, 13);
			this.lblCountCorrectCJRRDesc.TabIndex = 15;
			this.lblCountCorrectCJRRDesc.Text = "- Corrections - CJRR";
			// 
			// lblFileLocationCJRRD
			// 
			this.lblFileLocationCJRRD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblFileLocationCJRRD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFileLocationCJRRD.Location = new System.Drawing.Point(8, 451);
			this.lblFileLocationCJRRD.Name = "lblFileLocationCJRRD";
			this.lblFileLocationCJRRD.Size = new System.Drawing.Size(248, 59);
			this.lblFileLocationCJRRD.TabIndex = 24;
			this.lblFileLocationCJRRD.TabStop = true;
			this.lblFileLocationCJRRD.Text = "File Location";
			// 
			// FC_NACRS3_CIHI_CorrectDeleteData
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.lblFileLocationCJRRD);
			this.Controls.Add(this.lblCountDeleteCJRR);
			this.Controls.Add(this.lblCountDeleteCJRRDesc);
			this.Controls.Add(this.lblCountCorrectCJRR);
			this.Controls.Add(this.lblCountCorrectCJRRDesc);
			this.Controls.Add(this.lblCountDelete);
			this.Controls.Add(this.lblCountDeleteDesc);
			this.Controls.Add(this.lblCountCorrect);
			this.Controls.Add(this.lblCountCorrectDesc);
			this.Controls.Add(this.lblCountInvalid);
			this.Controls.Add(this.lblCountInvalidDesc);
			this.Controls.Add(this.lblCountTotal);
			this.Controls.Add(this.lblCountVerify);
			this.Controls.Add(this.lblCountVerifyDesc);
			this.Controls.Add(this.lblCountTotalDesc);
			this.Controls.Add(this.lblCountInvalidCJRR);
			this.Controls.Add(this.lblCountInvalidCJRRDesc);
			this.Controls.Add(this.lblCountVerifyCJRR);
			this.Controls.Add(this.lblCountVerifyCJRRDesc);
			this.Controls.Add(this.lblFileDescCJRR);
			this.Controls.Add(this.lblFileLocationCJRRC);
			this.Controls.Add(this.lblFileDescCIHI);
			this.Controls.Add(this.lblFileLocationCIHI);
			this.Name = "FC_NACRS3_CIHI_CorrectDeleteData";
			this.Size = new System.Drawing.Size(264, 523);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblFileDescCJRR;
        private System.Windows.Forms.LinkLabel lblFileLocationCJRRC;
        private System.Windows.Forms.Label lblFileDescCIHI;
        private System.Windows.Forms.LinkLabel lblFileLocationCIHI;
        private System.Windows.Forms.Label lblCountInvalidCJRR;
        private System.Windows.Forms.Label lblCountInvalidCJRRDesc;
        private System.Windows.Forms.Label lblCountVerifyCJRR;
        private System.Windows.Forms.Label lblCountVerifyCJRRDesc;
        private System.Windows.Forms.Label lblCountDelete;
        private System.Windows.Forms.Label lblCountDeleteDesc;
        private System.Windows.Forms.Label lblCountCorrect;
        private System.Windows.Forms.Label lblCountCorrectDesc;
        private System.Windows.Forms.Label lblCountInvalid;
        private System.Windows.Forms.Label lblCountInvalidDesc;
        private System.Windows.Forms.Label lblCountTotal;
        private System.Windows.Forms.Label lblCountVerify;
        private System.Windows.Forms.Label lblCountVerifyDesc;
        private System.Windows.Forms.Label lblCountTotalDesc;
        private System.Windows.Forms.Label lblCountDeleteCJRR;
        private System.Windows.Forms.Label lblCountDeleteCJRRDesc;
        private System.Windows.Forms.Label lblCountCorrectCJRR;
        private System.Windows.Forms.Label lblCountCorrectCJRRDesc;
        private System.Windows.Forms.LinkLabel lblFileLocationCJRRD;
    }
}
