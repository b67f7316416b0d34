namespace LORLANIX.WinRecs.EditEngineControls
{
  partial class EELookUpResultsGrid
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
    private void InitializeComponent() {
      this.grdData = new Xceed.Grid.GridControl();
      this.dataRowTemplate1 = new Xceed.Grid.DataRow();
      this.groupByRow1 = new Xceed.Grid.GroupByRow();
      this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
      ((System.ComponentModel.ISupportInitialize)(this.grdData)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
      this.SuspendLayout();
      // 
      // grdData
      // 
      this.grdData.AllowCellNavigation = false;
      this.grdData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.grdData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.grdData.DataRowTemplate = this.dataRowTemplate1;
      this.grdData.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grdData.FixedHeaderRows.Add(this.groupByRow1);
      this.grdData.FixedHeaderRows.Add(this.columnManagerRow1);
      this.grdData.Location = new System.Drawing.Point(0, 0);
      this.grdData.Name = "grdData";
      this.grdData.SelectionMode = System.Windows.Forms.SelectionMode.One;
      this.grdData.Size = new System.Drawing.Size(526, 366);
      this.grdData.TabIndex = 17;
      // 
      // ResultsGrid
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.grdData);
      this.Name = "ResultsGrid";
      this.Size = new System.Drawing.Size(526, 366);
      ((System.ComponentModel.ISupportInitialize)(this.grdData)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private Xceed.Grid.GridControl grdData;
    private Xceed.Grid.DataRow dataRowTemplate1;
    private Xceed.Grid.GroupByRow groupByRow1;
    private Xceed.Grid.ColumnManagerRow columnManagerRow1;

  }
}
