using System.Drawing;
using System.Windows.Forms;

namespace LORLANIX.WinRecs;

partial class FC_NACRS2_CIHI_CorrectDeleteData
{
    private System.ComponentModel.IContainer components = null;
    private Label lblFileDescCIHI;
    private Label lblCountInvalid;
    private Label lblCountInvalidDesc;
    private LinkLabel lblFileLocationCIHI;
    private Label lblCountTotal;
    private Label lblCountVerify;
    private Label lblCountVerifyDesc;
    private Label lblCountTotalDesc;
    private Label lblCountCorrect;
    private Label lblCountCorrectDesc;
    private Label lblCountDelete;
    private Label lblCountDeleteDesc;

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
        this.lblFileDescCIHI = new Label();
        this.lblCountInvalid = new Label();
        this.lblCountInvalidDesc = new Label();
        this.lblFileLocationCIHI = new LinkLabel();
        this.lblCountTotal = new Label();
        this.lblCountVerify = new Label();
        this.lblCountVerifyDesc = new Label();
        this.lblCountTotalDesc = new Label();
        this.lblCountCorrect = new Label();
        this.lblCountCorrectDesc = new Label();
        this.lblCountDelete = new Label();
        this.lblCountDeleteDesc = new Label();
        this.SuspendLayout();
        // 
        // lblFileDescCIHI
        // 
        this.lblFileDescCIHI.AutoSize = true;
        this.lblFileDescCIHI.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblFileDescCIHI.Location = new Point(9, 157);
        this.lblFileDescCIHI.Name = "lblFileDescCIHI";
        this.lblFileDescCIHI.Size = new Size(113, 13);
        this.lblFileDescCIHI.TabIndex = 30;
        this.lblFileDescCIHI.Text = "CIHI File Location:";
        // 
        // lblCountInvalid
        // 
        this.lblCountInvalid.AutoSize = true;
        this.lblCountInvalid.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblCountInvalid.Location = new Point(8, 85);
        this.lblCountInvalid.Name = "lblCountInvalid";
        this.lblCountInvalid.Size = new Size(32, 13);
        this.lblCountInvalid.TabIndex = 27;
        this.lblCountInvalid.Text = "TBD";
        // 
        // lblCountInvalidDesc
        // 
        this.lblCountInvalidDesc.AutoSize = true;
        this.lblCountInvalidDesc.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblCountInvalidDesc.Location = new Point(56, 85);
        this.lblCountInvalidDesc.Name = "lblCountInvalidDesc";
        this.lblCountInvalidDesc.Size = new Size(160, 13);
        this.lblCountInvalidDesc.TabIndex = 26;
        this.lblCountInvalidDesc.Text = "- Invalid (Is Valid is E or N)";
        // 
        // lblFileLocationCIHI
        // 
        this.lblFileLocationCIHI.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
        this.lblFileLocationCIHI.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.lblFileLocationCIHI.Location = new Point(8, 179);
        this.lblFileLocationCIHI.Name = "lblFileLocationCIHI";
        this.lblFileLocationCIHI.Size = new Size(248, 59);
        this.lblFileLocationCIHI.TabIndex = 25;
        this.lblFileLocationCIHI.TabStop = true;
        this.lblFileLocationCIHI.Text = "File Location";
        // 
        // lblCountTotal
        // 
        this.lblCountTotal.AutoSize = true;
        this.lblCountTotal.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblCountTotal.Location = new Point(8, 9);
        this.lblCountTotal.Name = "lblCountTotal";
        this.lblCountTotal.Size = new Size(32, 13);
        this.lblCountTotal.TabIndex = 23;
        this.lblCountTotal.Text = "TBD";
        // 
        // lblCountVerify
        // 
        this.lblCountVerify.AutoSize = true;
        this.lblCountVerify.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblCountVerify.Location = new Point(8, 109);
        this.lblCountVerify.Name = "lblCountVerify";
        this.lblCountVerify.Size = new Size(32, 13);
        this.lblCountVerify.TabIndex = 21;
        this.lblCountVerify.Text = "TBD";
        // 
        // lblCountVerifyDesc
        // 
        this.lblCountVerifyDesc.AutoSize = true;
        this.lblCountVerifyDesc.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblCountVerifyDesc.Location = new Point(56, 109);
        this.lblCountVerifyDesc.Name = "lblCountVerifyDesc";
        this.lblCountVerifyDesc.Size = new Size(168, 13);
        this.lblCountVerifyDesc.TabIndex = 19;
        this.lblCountVerifyDesc.Text = "- Verified (Is Valid is W or Y)";
        // 
        // lblCountTotalDesc
        // 
        this.lblCountTotalDesc.AutoSize = true;
        this.lblCountTotalDesc.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblCountTotalDesc.Location = new Point(56, 9);
        this.lblCountTotalDesc.Name = "lblCountTotalDesc";
        this.lblCountTotalDesc.Size = new Size(153, 13);
        this.lblCountTotalDesc.TabIndex = 18;
        this.lblCountTotalDesc.Text = "- Total Correction/Delete ";
        // 
        // lblCountCorrect
        // 
        this.lblCountCorrect.AutoSize = true;
        this.lblCountCorrect.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblCountCorrect.Location = new Point(8, 32);
        this.lblCountCorrect.Name = "lblCountCorrect";
        this.lblCountCorrect.Size = new Size(32, 13);
        this.lblCountCorrect.TabIndex = 32;
        this.lblCountCorrect.Text = "TBD";
        // 
        // lblCountCorrectDesc
        // 
        this.lblCountCorrectDesc.AutoSize = true;
        this.lblCountCorrectDesc.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblCountCorrectDesc.Location = new Point(56, 32);
        this.lblCountCorrectDesc.Name = "lblCountCorrectDesc";
        this.lblCountCorrectDesc.Size = new Size(79, 13);
        this.lblCountCorrectDesc.TabIndex = 31;
        this.lblCountCorrectDesc.Text = "- Corrections";
        // 
        // lblCountDelete
        // 
        this.lblCountDelete.AutoSize = true;
        this.lblCountDelete.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblCountDelete.Location = new Point(8, 58);
        this.lblCountDelete.Name = "lblCountDelete";
        this.lblCountDelete.Size = new Size(32, 13);
        this.lblCountDelete.TabIndex = 34;
        this.lblCountDelete.Text = "TBD";
        // 
        // lblCountDeleteDesc
        // 
        this.lblCountDeleteDesc.AutoSize = true;
        this.lblCountDeleteDesc.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblCountDeleteDesc.Location = new Point(56, 58);
        this.lblCountDeleteDesc.Name = "lblCountDeleteDesc";
        this.lblCountDeleteDesc.Size = new Size(58, 13);
        this.lblCountDeleteDesc.TabIndex = 33;
        this.lblCountDeleteDesc.Text = "- Deletes";
        // 
        // FC_NACRS2_CIHI_CorrectDeleteData
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BorderStyle = BorderStyle.FixedSingle;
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
        this.Name = "FC_NACRS1_CIHI_CorrectDeleteData";
        this.Size = new Size(264, 250);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
