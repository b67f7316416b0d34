namespace LORLANIX.WinRecs
{
	partial class CJRRCement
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
			this.fibCement = new FieldInputBox();
			this.lblCement = new System.Windows.Forms.Label();
			this.lblCementOther = new System.Windows.Forms.Label();
			this.fibCementOther = new FieldInputBox();
			this.lblProductNumber = new System.Windows.Forms.Label();
			this.fibProductNumber = new FieldInputBox();
			this.lblLotNumber = new System.Windows.Forms.Label();
			this.fibLotNumber = new FieldInputBox();
			this.lblCementDesc = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// fibCement
			// 
			this.fibCement.FakeText = null;
			this.fibCement.Location = new System.Drawing.Point(180, 0);
			this.fibCement.Margin = new System.Windows.Forms.Padding(12, 12, 12, 12);
			this.fibCement.Name = "fibCement";
			this.fibCement.NotGrid = false;
			this.fibCement.ShowFieldHeader = true;
			this.fibCement.Size = new System.Drawing.Size(76, 44);
			this.fibCement.TabIndex = 1;
			this.fibCement.UnLock = true;
			// 
			// lblCement
			// 
			this.lblCement.AutoSize = true;
			this.lblCement.Location = new System.Drawing.Point(0, 10);
			this.lblCement.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.lblCement.Name = "lblCement";
			this.lblCement.Size = new System.Drawing.Size(86, 25);
			this.lblCement.TabIndex = 0;
			this.lblCement.Text = "Cement";
			// 
			// lblCementOther
			// 
			this.lblCementOther.AutoSize = true;
			this.lblCementOther.Location = new System.Drawing.Point(690, 10);
			this.lblCementOther.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.lblCementOther.Name = "lblCementOther";
			this.lblCementOther.Size = new System.Drawing.Size(145, 25);
			this.lblCementOther.TabIndex = 3;
			this.lblCementOther.Text = "Cement Other";
			// 
			// fibCementOther
			// 
			this.fibCementOther.FakeText = null;
			this.fibCementOther.Location = new System.Drawing.Point(846, 0);
			this.fibCementOther.Margin = new System.Windows.Forms.Padding(12, 12, 12, 12);
			this.fibCementOther.Name = "fibCementOther";
			this.fibCementOther.NotGrid = false;
			this.fibCementOther.ShowFieldHeader = true;
			this.fibCementOther.Size = new System.Drawing.Size(494, 44);
			this.fibCementOther.TabIndex = 4;
			this.fibCementOther.UnLock = true;
			// 
			// lblProductNumber
			// 
			this.lblProductNumber.AutoSize = true;
			this.lblProductNumber.Location = new System.Drawing.Point(0, 65);
			this.lblProductNumber.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.lblProductNumber.Name = "lblProductNumber";
			this.lblProductNumber.Size = new System.Drawing.Size(167, 25);
			this.lblProductNumber.TabIndex = 5;
			this.lblProductNumber.Text = "Product Number";
			// 
			// fibProductNumber
			// 
			this.fibProductNumber.FakeText = null;
			this.fibProductNumber.Location = new System.Drawing.Point(180, 56);
			this.fibProductNumber.Margin = new System.Windows.Forms.Padding(12, 12, 12, 12);
			this.fibProductNumber.Name = "fibProductNumber";
			this.fibProductNumber.NotGrid = false;
			this.fibProductNumber.ShowFieldHeader = true;
			this.fibProductNumber.Size = new System.Drawing.Size(494, 44);
			this.fibProductNumber.TabIndex = 6;
			this.fibProductNumber.UnLock = true;
			// 
			// lblLotNumber
			// 
			this.lblLotNumber.AutoSize = true;
			this.lblLotNumber.Location = new System.Drawing.Point(710, 65);
			this.lblLotNumber.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.lblLotNumber.Name = "lblLotNumber";
			this.lblLotNumber.Size = new System.Drawing.Size(123, 25);
			this.lblLotNumber.TabIndex = 7;
			this.lblLotNumber.Text = "Lot Number";
			// 
			// fibLotNumber
			// 
			this.fibLotNumber.FakeText = null;
			this.fibLotNumber.Location = new System.Drawing.Point(846, 56);
			this.fibLotNumber.Margin = new System.Windows.Forms.Padding(12, 12, 12, 12);
			this.fibLotNumber.Name = "fibLotNumber";
			this.fibLotNumber.NotGrid = false;
			this.fibLotNumber.ShowFieldHeader = true;
			this.fibLotNumber.Size = new System.Drawing.Size(494, 44);
			this.fibLotNumber.TabIndex = 8;
			this.fibLotNumber.UnLock = true;
			// 
			// lblCementDesc
			// 
			this.lblCementDesc.AutoSize = true;
			this.lblCementDesc.Location = new System.Drawing.Point(274, 10);
			this.lblCementDesc.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.lblCementDesc.Name = "lblCementDesc";
			this.lblCementDesc.Size = new System.Drawing.Size(200, 25);
			this.lblCementDesc.TabIndex = 2;
			this.lblCementDesc.Text = "Cement Description";
			// 
			// CJRRCement
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblCementDesc);
			this.Controls.Add(this.lblLotNumber);
			this.Controls.Add(this.fibLotNumber);
			this.Controls.Add(this.lblProductNumber);
			this.Controls.Add(this.fibProductNumber);
			this.Controls.Add(this.lblCementOther);
			this.Controls.Add(this.fibCementOther);
			this.Controls.Add(this.lblCement);
			this.Controls.Add(this.fibCement);
			this.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.Name = "CJRRCement";
			this.Size = new System.Drawing.Size(1340, 113);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private FieldInputBox fibCement;
		private System.Windows.Forms.Label lblCement;
		private System.Windows.Forms.Label lblCementOther;
		private FieldInputBox fibCementOther;
		private System.Windows.Forms.Label lblProductNumber;
		private FieldInputBox fibProductNumber;
		private System.Windows.Forms.Label lblLotNumber;
		private FieldInputBox fibLotNumber;
		private System.Windows.Forms.Label lblCementDesc;
	}
}
