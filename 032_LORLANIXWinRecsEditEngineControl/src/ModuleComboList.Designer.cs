namespace LORLANIX.WinRecs.EditEngineControls
{
	partial class ModuleComboList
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleComboList));
			this.imglFolders16 = new System.Windows.Forms.ImageList(this.components);
			this.lblSelectModule = new System.Windows.Forms.Label();
			this.cboModule = new System.Windows.Forms.ComboBoxEx();
			this.SuspendLayout();
			// 
			// imglFolders16
			// 
			this.imglFolders16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglFolders16.ImageStream")));
			this.imglFolders16.TransparentColor = System.Drawing.Color.Transparent;
			this.imglFolders16.Images.SetKeyName(0, "selected.png");
			this.imglFolders16.Images.SetKeyName(1, "1fldr_grape32.png");
			this.imglFolders16.Images.SetKeyName(2, "2fldr_green32.png");
			this.imglFolders16.Images.SetKeyName(3, "3fldr_blue32.png");
			this.imglFolders16.Images.SetKeyName(4, "4fldr_yellow32.png");
			this.imglFolders16.Images.SetKeyName(5, "5fldr_red32.png");
			this.imglFolders16.Images.SetKeyName(6, "6fldr_grey32.png");
			// 
			// lblSelectModule
			// 
			this.lblSelectModule.AutoSize = true;
			this.lblSelectModule.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblSelectModule.Location = new System.Drawing.Point(6, 4);
			this.lblSelectModule.Name = "lblSelectModule";
			this.lblSelectModule.Size = new System.Drawing.Size(81, 13);
			this.lblSelectModule.TabIndex = 7;
			this.lblSelectModule.Text = "Select Module";
			// 
			// cboModule
			// 
			this.cboModule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.cboModule.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cboModule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboModule.FormattingEnabled = true;
			this.cboModule.ItemHeight = 18;
			this.cboModule.Location = new System.Drawing.Point(3, 21);
			this.cboModule.Name = "cboModule";
			this.cboModule.Size = new System.Drawing.Size(225, 24);
			this.cboModule.TabIndex = 6;
			// 
			// ModuleComboList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblSelectModule);
			this.Controls.Add(this.cboModule);
			this.Name = "ModuleComboList";
			this.Size = new System.Drawing.Size(230, 45);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.ImageList imglFolders16;
		private System.Windows.Forms.ComboBoxEx cboModule;
		private System.Windows.Forms.Label lblSelectModule;
	}
}
