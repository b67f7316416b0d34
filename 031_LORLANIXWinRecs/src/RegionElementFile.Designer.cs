using LORLANIX.ClassInterfaces;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
  partial class RegionElementFile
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
    /// Required method for Designer support.
    /// </summary>
    private void InitializeComponent()
    {
      this.lblFolioICD = new System.Windows.Forms.Label();
      this.wbtnMoreICD = new Xceed.Editors.WinButton();
      this.mibFolioICD = new MaintenanceInputBox();
      this.wbtnMoreCCI = new Xceed.Editors.WinButton();
      this.mibFolioCCI = new MaintenanceInputBox();
      this.lblFolioCCI = new System.Windows.Forms.Label();
      this.wbtnReportPath = new Xceed.Editors.WinButton();
      this.mibReportPath = new MaintenanceInputBox();
      this.lblReportPath = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // lblFolioICD
      // 
      this.lblFolioICD.AutoSize = true;
      this.lblFolioICD.Location = new System.Drawing.Point(15, 26);
      this.lblFolioICD.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblFolioICD.Name = "lblFolioICD";
      this.lblFolioICD.Size = new System.Drawing.Size(148, 20);
      this.lblFolioICD.TabIndex = 1;
      this.lblFolioICD.Text = "Folio ICD10 CA File";
      // 
      // wbtnMoreICD
      // 
      this.wbtnMoreICD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.wbtnMoreICD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.wbtnMoreICD.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.wbtnMoreICD.Location = new System.Drawing.Point(614, 20);
      this.wbtnMoreICD.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.wbtnMoreICD.Margins = new Xceed.Editors.Margins(2, 0, 0, 2);
      this.wbtnMoreICD.Name = "wbtnMoreICD";
      this.wbtnMoreICD.Size = new System.Drawing.Size(30, 31);
      this.wbtnMoreICD.TabIndex = 46;
      this.wbtnMoreICD.Text = "...";
      this.wbtnMoreICD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // mibFolioICD
      // 
      this.mibFolioICD.BackColor = System.Drawing.SystemColors.Window;
      this.mibFolioICD.InputText = "";
      this.mibFolioICD.Location = new System.Drawing.Point(171, 20);
      this.mibFolioICD.MaintenanceInputProperty = null;
      this.mibFolioICD.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
      this.mibFolioICD.MaxLength = 0;
      this.mibFolioICD.Name = "mibFolioICD";
      this.mibFolioICD.Size = new System.Drawing.Size(434, 31);
      this.mibFolioICD.TabIndex = 45;
      this.mibFolioICD.TagText = "";
      // 
      // wbtnMoreCCI
      // 
      this.wbtnMoreCCI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.wbtnMoreCCI.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.wbtnMoreCCI.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.wbtnMoreCCI.Location = new System.Drawing.Point(614, 58);
      this.wbtnMoreCCI.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.wbtnMoreCCI.Margins = new Xceed.Editors.Margins(2, 0, 0, 2);
      this.wbtnMoreCCI.Name = "wbtnMoreCCI";
      this.wbtnMoreCCI.Size = new System.Drawing.Size(30, 31);
      this.wbtnMoreCCI.TabIndex = 49;
      this.wbtnMoreCCI.Text = "...";
      this.wbtnMoreCCI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // mibFolioCCI
      // 
      this.mibFolioCCI.BackColor = System.Drawing.SystemColors.Window;
      this.mibFolioCCI.InputText = "";
      this.mibFolioCCI.Location = new System.Drawing.Point(171, 60);
      this.mibFolioCCI.MaintenanceInputProperty = null;
      this.mibFolioCCI.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
      this.mibFolioCCI.MaxLength = 0;
      this.mibFolioCCI.Name = "mibFolioCCI";
      this.mibFolioCCI.Size = new System.Drawing.Size(434, 31);
      this.mibFolioCCI.TabIndex = 48;
      this.mibFolioCCI.TagText = "";
      // 
      // lblFolioCCI
      // 
      this.lblFolioCCI.AutoSize = true;
      this.lblFolioCCI.Location = new System.Drawing.Point(15, 66);
      this.lblFolioCCI.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblFolioCCI.Name = "lblFolioCCI";
      this.lblFolioCCI.Size = new System.Drawing.Size(153, 20);
      this.lblFolioCCI.TabIndex = 47;
      this.lblFolioCCI.Text = "Folio ICD10 CCI File";
      // 
      // wbtnReportPath
      // 
      this.wbtnReportPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.wbtnReportPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.wbtnReportPath.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.wbtnReportPath.Location = new System.Drawing.Point(614, 100);
      this.wbtnReportPath.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.wbtnReportPath.Margins = new Xceed.Editors.Margins(2, 0, 0, 2);
      this.wbtnReportPath.Name = "wbtnReportPath";
      this.wbtnReportPath.Size = new System.Drawing.Size(30, 31);
      this.wbtnReportPath.TabIndex = 52;
      this.wbtnReportPath.Text = "...";
      this.wbtnReportPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // mibReportPath
      // 
      this.mibReportPath.BackColor = System.Drawing.SystemColors.Window;
      this.mibReportPath.InputText = "";
      this.mibReportPath.Location = new System.Drawing.Point(171, 100);
      this.mibReportPath.MaintenanceInputProperty = null;
      this.mibReportPath.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
      this.mibReportPath.MaxLength = 0;
      this.mibReportPath.Name = "mibReportPath";
      this.mibReportPath.Size = new System.Drawing.Size(434, 31);
      this.mibReportPath.TabIndex = 51;
      this.mibReportPath.TagText = "";
      // 
      // lblReportPath
      // 
      this.lblReportPath.AutoSize = true;
      this.lblReportPath.Location = new System.Drawing.Point(15, 106);
      this.lblReportPath.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblReportPath.Name = "lblReportPath";
      this.lblReportPath.Size = new System.Drawing.Size(115, 20);
      this.lblReportPath.TabIndex = 50;
      this.lblReportPath.Text = "Reports Folder";
      // 
      // RegionElementFile
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoScroll = true;
      this.Controls.Add(this.wbtnReportPath);
      this.Controls.Add(this.mibReportPath);
      this.Controls.Add(this.lblReportPath);
      this.Controls.Add(this.wbtnMoreCCI);
      this.Controls.Add(this.mibFolioCCI);
      this.Controls.Add(this.lblFolioCCI);
      this.Controls.Add(this.wbtnMoreICD);
      this.Controls.Add(this.mibFolioICD);
      this.Controls.Add(this.lblFolioICD);
      this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.Name = "RegionElementFile";
      this.Size = new System.Drawing.Size(695, 169);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label lblFolioICD;
    private MaintenanceInputBox mibFolioICD;
    private Xceed.Editors.WinButton wbtnMoreICD;
    private Xceed.Editors.WinButton wbtnMoreCCI;
    private MaintenanceInputBox mibFolioCCI;
    private System.Windows.Forms.Label lblFolioCCI;
    private Xceed.Editors.WinButton wbtnReportPath;
    private MaintenanceInputBox mibReportPath;
    private System.Windows.Forms.Label lblReportPath;
  }
}
