namespace LORLANIX.WinRecs.EditEngineControls
{
	partial class EEngineValueList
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
			this.pnlList = new System.Windows.Forms.Panel();
			this.gridControl = new System.Windows.Forms.DataGridView();
			this.valueInput1 = new EEngineValueInput();
			this.pnlList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlList
			// 
			this.pnlList.Controls.Add(this.gridControl);
			this.pnlList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlList.Location = new System.Drawing.Point(0, 26);
			this.pnlList.Name = "pnlList";
			this.pnlList.Size = new System.Drawing.Size(303, 115);
			this.pnlList.TabIndex = 1;
			// 
			// gridControl
			// 
			this.gridControl.BackgroundColor = System.Drawing.Color.White;
			this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl.Location = new System.Drawing.Point(0, 0);
			this.gridControl.Name = "gridControl";
			this.gridControl.Size = new System.Drawing.Size(303, 115);
			this.gridControl.TabIndex = 2;
			// 
			// valueInput1
			// 
			this.valueInput1.Dock = System.Windows.Forms.DockStyle.Top;
			this.valueInput1.Location = new System.Drawing.Point(0, 0);
			this.valueInput1.Name = "valueInput1";
			this.valueInput1.Size = new System.Drawing.Size(303, 26);
			this.valueInput1.TabIndex = 0;
			// 
			// EEngineValueList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlList);
			this.Controls.Add(this.valueInput1);
			this.Name = "EEngineValueList";
			this.Size = new System.Drawing.Size(303, 141);
			this.pnlList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private EEngineValueInput valueInput1;
		private System.Windows.Forms.Panel pnlList;
		private System.Windows.Forms.DataGridView gridControl;
	}
}
