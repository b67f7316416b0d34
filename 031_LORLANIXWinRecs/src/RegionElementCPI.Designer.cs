using LORLANIX.WinRecs.EditEngineControls;
#nullable disable
#pragma warning disable CA1001



namespace LORLANIX.WinRecs
{
	partial class RegionElementCPI
	{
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
			this.lblChartNumbersCanBeReIssued = new System.Windows.Forms.Label();
			this.lblAutoGenerateChartNo = new System.Windows.Forms.Label();
			this.lblStartwithChartNumber = new System.Windows.Forms.Label();
			this.lblUniqueChartNumber = new System.Windows.Forms.Label();
			this.mibChartNumbersReIssued = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.mibUniqueChartNumber = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.mibAutoGenerateChartNum = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.mibStartChartNum = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.mibFixLength = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.lblFixLength = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblChartNumbersCanBeReIssued
			// 
			this.lblChartNumbersCanBeReIssued.AutoSize = true;
			this.lblChartNumbersCanBeReIssued.Location = new System.Drawing.Point(4, 17);
			this.lblChartNumbersCanBeReIssued.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblChartNumbersCanBeReIssued.Name = "lblChartNumbersCanBeReIssued";
			this.lblChartNumbersCanBeReIssued.Size = new System.Drawing.Size(260, 20);
			this.lblChartNumbersCanBeReIssued.TabIndex = 0;
			this.lblChartNumbersCanBeReIssued.Text = "Chart Numbers Can Be Re-Issued?";
			// 
			// lblAutoGenerateChartNo
			// 
			this.lblAutoGenerateChartNo.AutoSize = true;
			this.lblAutoGenerateChartNo.Location = new System.Drawing.Point(4, 86);
			this.lblAutoGenerateChartNo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblAutoGenerateChartNo.Name = "lblAutoGenerateChartNo";
			this.lblAutoGenerateChartNo.Size = new System.Drawing.Size(196, 20);
			this.lblAutoGenerateChartNo.TabIndex = 4;
			this.lblAutoGenerateChartNo.Text = "Auto-Generate Chart No.?";
			// 
			// lblStartwithChartNumber
			// 
			this.lblStartwithChartNumber.AutoSize = true;
			this.lblStartwithChartNumber.Location = new System.Drawing.Point(4, 173);
			this.lblStartwithChartNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblStartwithChartNumber.Name = "lblStartwithChartNumber";
			this.lblStartwithChartNumber.Size = new System.Drawing.Size(179, 20);
			this.lblStartwithChartNumber.TabIndex = 8;
			this.lblStartwithChartNumber.Text = "Start with Chart Number";
			this.lblStartwithChartNumber.Visible = false;
			// 
			// lblUniqueChartNumber
			// 
			this.lblUniqueChartNumber.AutoSize = true;
			this.lblUniqueChartNumber.Location = new System.Drawing.Point(4, 52);
			this.lblUniqueChartNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblUniqueChartNumber.Name = "lblUniqueChartNumber";
			this.lblUniqueChartNumber.Size = new System.Drawing.Size(163, 20);
			this.lblUniqueChartNumber.TabIndex = 2;
			this.lblUniqueChartNumber.Text = "Unique Chart Number";
			// 
			// mibChartNumbersReIssued
			// 
			this.mibChartNumbersReIssued.BackColor = System.Drawing.SystemColors.Window;
			this.mibChartNumbersReIssued.InputText = "";
			this.mibChartNumbersReIssued.Location = new System.Drawing.Point(272, 18);
			this.mibChartNumbersReIssued.MaintenanceInputProperty = null;
			this.mibChartNumbersReIssued.Margin = new System.Windows.Forms.Padding(9, 10, 9, 10);
			this.mibChartNumbersReIssued.MaxLength = 0;
			this.mibChartNumbersReIssued.Name = "mibChartNumbersReIssued";
			this.mibChartNumbersReIssued.Size = new System.Drawing.Size(22, 18);
			this.mibChartNumbersReIssued.TabIndex = 1;
			this.mibChartNumbersReIssued.TagText = "";
			// 
			// mibUniqueChartNumber
			// 
			this.mibUniqueChartNumber.BackColor = System.Drawing.SystemColors.Window;
			this.mibUniqueChartNumber.InputText = "";
			this.mibUniqueChartNumber.Location = new System.Drawing.Point(272, 52);
			this.mibUniqueChartNumber.MaintenanceInputProperty = null;
			this.mibUniqueChartNumber.Margin = new System.Windows.Forms.Padding(9, 10, 9, 10);
			this.mibUniqueChartNumber.MaxLength = 0;
			this.mibUniqueChartNumber.Name = "mibUniqueChartNumber";
			this.mibUniqueChartNumber.Size = new System.Drawing.Size(22, 18);
			this.mibUniqueChartNumber.TabIndex = 3;
			this.mibUniqueChartNumber.TagText = "";
			// 
			// mibAutoGenerateChartNum
			// 
			this.mibAutoGenerateChartNum.BackColor = System.Drawing.SystemColors.Window;
			this.mibAutoGenerateChartNum.InputText = "";
			this.mibAutoGenerateChartNum.Location = new System.Drawing.Point(272, 86);
			this.mibAutoGenerateChartNum.MaintenanceInputProperty = null;
			this.mibAutoGenerateChartNum.Margin = new System.Windows.Forms.Padding(9, 10, 9, 10);
			this.mibAutoGenerateChartNum.MaxLength = 0;
			this.mibAutoGenerateChartNum.Name = "mibAutoGenerateChartNum";
			this.mibAutoGenerateChartNum.Size = new System.Drawing.Size(22, 18);
			this.mibAutoGenerateChartNum.TabIndex = 5;
			this.mibAutoGenerateChartNum.TagText = "";
			// 
			// mibStartChartNum
			// 
			this.mibStartChartNum.BackColor = System.Drawing.SystemColors.Window;
			this.mibStartChartNum.InputText = "";
			this.mibStartChartNum.Location = new System.Drawing.Point(272, 166);
			this.mibStartChartNum.MaintenanceInputProperty = null;
			this.mibStartChartNum.Margin = new System.Windows.Forms.Padding(9, 10, 9, 10);
			this.mibStartChartNum.MaxLength = 0;
			this.mibStartChartNum.Name = "mibStartChartNum";
			this.mibStartChartNum.Size = new System.Drawing.Size(258, 30);
			this.mibStartChartNum.TabIndex = 9;
			this.mibStartChartNum.TagText = "";
			this.mibStartChartNum.Visible = false;
			// 
			// mibFixLength
			// 
			this.mibFixLength.BackColor = System.Drawing.SystemColors.Window;
			this.mibFixLength.InputText = "";
			this.mibFixLength.Location = new System.Drawing.Point(272, 117);
			this.mibFixLength.MaintenanceInputProperty = null;
			this.mibFixLength.Margin = new System.Windows.Forms.Padding(9, 10, 9, 10);
			this.mibFixLength.MaxLength = 0;
			this.mibFixLength.Name = "mibFixLength";
			this.mibFixLength.Size = new System.Drawing.Size(56, 30);
			this.mibFixLength.TabIndex = 7;
			this.mibFixLength.TagText = "";
			// 
			// lblFixLength
			// 
			this.lblFixLength.AutoSize = true;
			this.lblFixLength.Location = new System.Drawing.Point(4, 123);
			this.lblFixLength.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblFixLength.Name = "lblFixLength";
			this.lblFixLength.Size = new System.Drawing.Size(204, 20);
			this.lblFixLength.TabIndex = 6;
			this.lblFixLength.Text = "Fixed Chart Number Length";
			// 
			// RegionElementCPI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.mibFixLength);
			this.Controls.Add(this.lblFixLength);
			this.Controls.Add(this.mibStartChartNum);
			this.Controls.Add(this.mibAutoGenerateChartNum);
			this.Controls.Add(this.mibUniqueChartNumber);
			this.Controls.Add(this.mibChartNumbersReIssued);
			this.Controls.Add(this.lblUniqueChartNumber);
			this.Controls.Add(this.lblStartwithChartNumber);
			this.Controls.Add(this.lblAutoGenerateChartNo);
			this.Controls.Add(this.lblChartNumbersCanBeReIssued);
			this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.Name = "RegionElementCPI";
			this.Size = new System.Drawing.Size(610, 219);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.Windows.Forms.Label lblChartNumbersCanBeReIssued;
		private System.Windows.Forms.Label lblAutoGenerateChartNo;
		private System.Windows.Forms.Label lblStartwithChartNumber;
		private System.Windows.Forms.Label lblUniqueChartNumber;
		private MaintenanceInputBox mibChartNumbersReIssued;
		private MaintenanceInputBox mibUniqueChartNumber;
		private MaintenanceInputBox mibAutoGenerateChartNum;
		private MaintenanceInputBox mibStartChartNum;
		private MaintenanceInputBox mibFixLength;
		private System.Windows.Forms.Label lblFixLength;

		#endregion
	}
}
