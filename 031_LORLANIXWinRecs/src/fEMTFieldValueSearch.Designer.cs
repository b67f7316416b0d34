namespace LORLANIX.WinRecs
{
	partial class fEMTFieldValueSearch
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fEMTFieldValueSearch));
			this.lblLookUpField = new System.Windows.Forms.Label();
			this.txtSearchText = new Xceed.Editors.WinTextBox();
			this.smartStatusBar1 = new Xceed.SmartUI.Controls.StatusBar.SmartStatusBar(this.components);
			this.pnlRecordCount = new Xceed.SmartUI.Controls.StatusBar.Panel();
			this.lblTopCount = new System.Windows.Forms.Label();
			this.lookUpResultsGrid = new LORLANIX.WinRecs.EMTFieldValueSearchGrid();
			this.btnSelect = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.txtSearchText)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.smartStatusBar1)).BeginInit();
			this.SuspendLayout();
			// 
			// lblLookUpField
			// 
			this.lblLookUpField.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblLookUpField.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLookUpField.ForeColor = System.Drawing.Color.Maroon;
			this.lblLookUpField.Location = new System.Drawing.Point(0, 0);
			this.lblLookUpField.Name = "lblLookUpField";
			this.lblLookUpField.Size = new System.Drawing.Size(659, 16);
			this.lblLookUpField.TabIndex = 0;
			this.lblLookUpField.Text = "Look Up Field Name";
			// 
			// txtSearchText
			// 
			this.txtSearchText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
			this.txtSearchText.Controls.Add(this.txtSearchText.TextBoxArea);
			this.txtSearchText.DropDownButton = null;
			this.txtSearchText.Location = new System.Drawing.Point(3, 23);
			this.txtSearchText.Name = "txtSearchText";
			this.txtSearchText.Size = new System.Drawing.Size(265, 20);
			this.txtSearchText.TabIndex = 1;
			this.txtSearchText.TabStop = true;
			// 
			// smartStatusBar1
			// 
			this.smartStatusBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.pnlRecordCount});
			this.smartStatusBar1.Location = new System.Drawing.Point(0, 425);
			this.smartStatusBar1.Name = "smartStatusBar1";
			this.smartStatusBar1.Size = new System.Drawing.Size(659, 23);
			this.smartStatusBar1.TabIndex = 5;
			// 
			// pnlRecordCount
			// 
			this.pnlRecordCount.Name = "pnlRecordCount";
			this.pnlRecordCount.Tag = null;
			this.pnlRecordCount.Text = "Matches Found";
			// 
			// lblTopCount
			// 
			this.lblTopCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblTopCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTopCount.ForeColor = System.Drawing.Color.Maroon;
			this.lblTopCount.Location = new System.Drawing.Point(274, 25);
			this.lblTopCount.Name = "lblTopCount";
			this.lblTopCount.Size = new System.Drawing.Size(350, 16);
			this.lblTopCount.TabIndex = 2;
			this.lblTopCount.Text = "There may be more results. Consider refining your search criteria";
			this.lblTopCount.Visible = false;
			// 
			// lookUpResultsGrid
			// 
			this.lookUpResultsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lookUpResultsGrid.Location = new System.Drawing.Point(3, 49);
			this.lookUpResultsGrid.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.lookUpResultsGrid.Name = "lookUpResultsGrid";
			this.lookUpResultsGrid.Size = new System.Drawing.Size(650, 326);
			this.lookUpResultsGrid.TabIndex = 3;
			this.lookUpResultsGrid.TabStop = false;
			// 
			// btnSelect
			// 
			this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSelect.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect.Image")));
			this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSelect.Location = new System.Drawing.Point(517, 383);
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.btnSelect.Size = new System.Drawing.Size(136, 34);
			this.btnSelect.TabIndex = 6;
			this.btnSelect.TabStop = false;
			this.btnSelect.Text = "Select [F7]";
			this.btnSelect.UseVisualStyleBackColor = true;
			// 
			// fEMTFieldValueSearch
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(659, 448);
			this.Controls.Add(this.btnSelect);
			this.Controls.Add(this.lblTopCount);
			this.Controls.Add(this.smartStatusBar1);
			this.Controls.Add(this.txtSearchText);
			this.Controls.Add(this.lblLookUpField);
			this.Controls.Add(this.lookUpResultsGrid);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MinimizeBox = false;
			this.Name = "fEMTFieldValueSearch";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Search Results";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fFindResults_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.txtSearchText)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.smartStatusBar1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label lblLookUpField;
		private EMTFieldValueSearchGrid lookUpResultsGrid;
		private Xceed.Editors.WinTextBox txtSearchText;
		private System.Windows.Forms.Label lblTopCount;
        private Xceed.SmartUI.Controls.StatusBar.SmartStatusBar smartStatusBar1;
        private Xceed.SmartUI.Controls.StatusBar.Panel pnlRecordCount;
        private System.Windows.Forms.Button btnSelect;
    }
}
