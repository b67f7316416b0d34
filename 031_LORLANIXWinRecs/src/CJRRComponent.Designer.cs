namespace LORLANIX.WinRecs
{
	partial class CJRRComponent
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
			this.lblComponent = new System.Windows.Forms.Label();
			this.fibComponent = new FieldInputBox();
			this.lblComponentDesc = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblComponent
			// 
			this.lblComponent.AutoSize = true;
			this.lblComponent.Location = new System.Drawing.Point(5, 11);
			this.lblComponent.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.lblComponent.Name = "lblComponent";
			this.lblComponent.Size = new System.Drawing.Size(122, 25);
			this.lblComponent.TabIndex = 0;
			this.lblComponent.Text = "Component";
			// 
			// fibComponent
			// 
			this.fibComponent.FakeText = null;
			this.fibComponent.Location = new System.Drawing.Point(123, 0);
			this.fibComponent.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
			this.fibComponent.Name = "fibComponent";
			this.fibComponent.NotGrid = false;
			this.fibComponent.ShowFieldHeader = true;
			this.fibComponent.Size = new System.Drawing.Size(79, 46);
			this.fibComponent.TabIndex = 1;
			this.fibComponent.UnLock = true;
			// 
			// lblComponentDesc
			// 
			this.lblComponentDesc.AutoSize = true;
			this.lblComponentDesc.Location = new System.Drawing.Point(215, 11);
			this.lblComponentDesc.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.lblComponentDesc.Name = "lblComponentDesc";
			this.lblComponentDesc.Size = new System.Drawing.Size(236, 25);
			this.lblComponentDesc.TabIndex = 2;
			this.lblComponentDesc.Text = "Component Description";
			// 
			// CJRRComponent
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblComponentDesc);
			this.Controls.Add(this.fibComponent);
			this.Controls.Add(this.lblComponent);
			this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
			this.Name = "CJRRComponent";
			this.Size = new System.Drawing.Size(742, 46);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lblComponent;
		private FieldInputBox fibComponent;
		private System.Windows.Forms.Label lblComponentDesc;
	}
}
