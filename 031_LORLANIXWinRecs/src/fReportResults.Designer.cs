namespace LORLANIX.WinRecs
{
  partial class fReportResults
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fReportResults));
      this.wbtnSelect = new Xceed.Editors.WinButton();
      this.smartStatusBar1 = new Xceed.SmartUI.Controls.StatusBar.SmartStatusBar(this.components);
      this.pnlRecordCount = new Xceed.SmartUI.Controls.StatusBar.Panel("Matches Found");
      this.btnEditReport = new Xceed.Editors.WinButton();
      this.btnAddReport = new Xceed.Editors.WinButton();
      this.resultsGrid = new LORLANIX.WinRecs.ResultsGrid();
      this.btnDelete = new Xceed.Editors.WinButton();
      ((System.ComponentModel.ISupportInitialize)(this.smartStatusBar1)).BeginInit();
      this.SuspendLayout();
      // 
      // wbtnSelect
      // 
      this.wbtnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.wbtnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.wbtnSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.wbtnSelect.Image = ((System.Drawing.Image)(resources.GetObject("wbtnSelect.Image")));
      this.wbtnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.wbtnSelect.Location = new System.Drawing.Point(499, 324);
      this.wbtnSelect.Margins = new Xceed.Editors.Margins(5, 25, 0, 0);
      this.wbtnSelect.Name = "wbtnSelect";
      this.wbtnSelect.Size = new System.Drawing.Size(153, 40);
      this.wbtnSelect.TabIndex = 72;
      this.wbtnSelect.Text = "Select Report";
      this.wbtnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.wbtnSelect.UIStyle = Xceed.UI.UIStyle.WindowsXP;
      this.wbtnSelect.Click += new System.EventHandler(this.wbtnSelect_Click_1);
      // 
      // smartStatusBar1
      // 
      this.smartStatusBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.pnlRecordCount});
      this.smartStatusBar1.Location = new System.Drawing.Point(0, 370);
      this.smartStatusBar1.Name = "smartStatusBar1";
      this.smartStatusBar1.Size = new System.Drawing.Size(653, 23);
      this.smartStatusBar1.TabIndex = 73;
      this.pnlRecordCount.Name = "pnlRecordCount";
      this.pnlRecordCount.Text = "Matches Found";
      // 
      // btnEditReport
      // 
      this.btnEditReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnEditReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnEditReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnEditReport.Image = ((System.Drawing.Image)(resources.GetObject("btnEditReport.Image")));
      this.btnEditReport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnEditReport.Location = new System.Drawing.Point(2, 324);
      this.btnEditReport.Margins = new Xceed.Editors.Margins(5, 25, 0, 0);
      this.btnEditReport.Name = "btnEditReport";
      this.btnEditReport.Size = new System.Drawing.Size(94, 40);
      this.btnEditReport.TabIndex = 74;
      this.btnEditReport.Text = "Edit";
      this.btnEditReport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnEditReport.UIStyle = Xceed.UI.UIStyle.WindowsXP;
      this.btnEditReport.Click += new System.EventHandler(this.btnEditReport_Click);
      // 
      // btnAddReport
      // 
      this.btnAddReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnAddReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnAddReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnAddReport.Image = ((System.Drawing.Image)(resources.GetObject("btnAddReport.Image")));
      this.btnAddReport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnAddReport.Location = new System.Drawing.Point(102, 324);
      this.btnAddReport.Margins = new Xceed.Editors.Margins(5, 25, 0, 0);
      this.btnAddReport.Name = "btnAddReport";
      this.btnAddReport.Size = new System.Drawing.Size(94, 40);
      this.btnAddReport.TabIndex = 75;
      this.btnAddReport.Text = "Add";
      this.btnAddReport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnAddReport.UIStyle = Xceed.UI.UIStyle.WindowsXP;
      this.btnAddReport.Click += new System.EventHandler(this.btnAddReport_Click);
      // 
      // resultsGrid
      // 
      this.resultsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.resultsGrid.Location = new System.Drawing.Point(2, 3);
      this.resultsGrid.Name = "resultsGrid";
      this.resultsGrid.Size = new System.Drawing.Size(650, 315);
      this.resultsGrid.TabIndex = 70;
      // 
      // btnDelete
      // 
      this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
      this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnDelete.Location = new System.Drawing.Point(202, 324);
      this.btnDelete.Margins = new Xceed.Editors.Margins(5, 25, 0, 0);
      this.btnDelete.Name = "btnDelete";
      this.btnDelete.Size = new System.Drawing.Size(94, 40);
      this.btnDelete.TabIndex = 76;
      this.btnDelete.Text = "Delete";
      this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnDelete.UIStyle = Xceed.UI.UIStyle.WindowsXP;
      this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
      // 
      // fReportResults
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(653, 393);
      this.Controls.Add(this.btnDelete);
      this.Controls.Add(this.btnAddReport);
      this.Controls.Add(this.btnEditReport);
      this.Controls.Add(this.smartStatusBar1);
      this.Controls.Add(this.wbtnSelect);
      this.Controls.Add(this.resultsGrid);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.MinimizeBox = false;
      this.Name = "fReportResults";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Reports";
      this.Load += new System.EventHandler(this.fReportResults_Load);
      ((System.ComponentModel.ISupportInitialize)(this.smartStatusBar1)).EndInit();
      this.ResumeLayout(false);

    }



    #endregion

    

    

    
  }
}
