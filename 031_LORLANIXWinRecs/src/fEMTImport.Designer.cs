namespace LORLANIX.WinRecs
{
	partial class fEMTImport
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fEMTImport));
			this.emtImportList1 = new LORLANIX.WinRecs.EMTImportList();
			this.SuspendLayout();
			// 
			// emtImportList1
			// 
			this.emtImportList1.Dock = System.Windows.Forms.DockStyle.Top;
			this.emtImportList1.Location = new System.Drawing.Point(6, 6);
			this.emtImportList1.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
			this.emtImportList1.Name = "emtImportList1";
			this.emtImportList1.Size = new System.Drawing.Size(702, 78);
			this.emtImportList1.TabIndex = 1;
			// 
			// fEMTImport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(714, 84);
			this.Controls.Add(this.emtImportList1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "fEMTImport";
			this.Padding = new System.Windows.Forms.Padding(6);
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Winrecs Tools - Edits Management Tool [EMT]";
			this.ResumeLayout(false);

		}

		#endregion

		private EMTImportList emtImportList1;
	}
}
