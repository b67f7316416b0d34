using LORLANIX.ClassInterfaces;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
  partial class RegionElementLOC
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
      this.lblPullIDFormat = new System.Windows.Forms.Label();
      this.lblManualReturnLoc = new System.Windows.Forms.Label();
      this.mibManualReturnLocation = new MaintenanceInputBox();
      this.mibPullListIDFormat = new MaintenanceInputBox();
      this.SuspendLayout();
      // 
      // lblPullIDFormat
      // 
      this.lblPullIDFormat.AutoSize = true;
      this.lblPullIDFormat.Location = new System.Drawing.Point(9, 28);
      this.lblPullIDFormat.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblPullIDFormat.Name = "lblPullIDFormat";
      this.lblPullIDFormat.Size = new System.Drawing.Size(139, 20);
      this.lblPullIDFormat.TabIndex = 33;
      this.lblPullIDFormat.Text = "Pull List ID Format";
      // 
      // lblManualReturnLoc
      // 
      this.lblManualReturnLoc.AutoSize = true;
      this.lblManualReturnLoc.Location = new System.Drawing.Point(9, 62);
      this.lblManualReturnLoc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblManualReturnLoc.Name = "lblManualReturnLoc";
      this.lblManualReturnLoc.Size = new System.Drawing.Size(235, 20);
      this.lblManualReturnLoc.TabIndex = 35;
      this.lblManualReturnLoc.Text = "Manual Default Return Location";
      // 
      // mibManualReturnLocation
      // 
      this.mibManualReturnLocation.BackColor = System.Drawing.SystemColors.Window;
      this.mibManualReturnLocation.InputText = "";
      this.mibManualReturnLocation.Location = new System.Drawing.Point(342, 62);
      this.mibManualReturnLocation.MaintenanceInputProperty = null;
      this.mibManualReturnLocation.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
      this.mibManualReturnLocation.MaxLength = 0;
      this.mibManualReturnLocation.Name = "mibManualReturnLocation";
      this.mibManualReturnLocation.Size = new System.Drawing.Size(22, 20);
      this.mibManualReturnLocation.TabIndex = 36;
      this.mibManualReturnLocation.TagText = "";
      // 
      // mibPullListIDFormat
      // 
      this.mibPullListIDFormat.BackColor = System.Drawing.SystemColors.Window;
      this.mibPullListIDFormat.InputText = "";
      this.mibPullListIDFormat.Location = new System.Drawing.Point(342, 22);
      this.mibPullListIDFormat.MaintenanceInputProperty = null;
      this.mibPullListIDFormat.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
      this.mibPullListIDFormat.MaxLength = 0;
      this.mibPullListIDFormat.Name = "mibPullListIDFormat";
      this.mibPullListIDFormat.Size = new System.Drawing.Size(258, 31);
      this.mibPullListIDFormat.TabIndex = 34;
      this.mibPullListIDFormat.TagText = "";
      // 
      // RegionElementLOC
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoScroll = true;
      this.Controls.Add(this.mibManualReturnLocation);
      this.Controls.Add(this.lblManualReturnLoc);
      this.Controls.Add(this.mibPullListIDFormat);
      this.Controls.Add(this.lblPullIDFormat);
      this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.Name = "RegionElementLOC";
      this.Size = new System.Drawing.Size(659, 108);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label lblPullIDFormat;
    private MaintenanceInputBox mibManualReturnLocation;
    private System.Windows.Forms.Label lblManualReturnLoc;
    private MaintenanceInputBox mibPullListIDFormat;
  }
}
