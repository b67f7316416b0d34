using System.Windows.Forms;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
  public partial class UserProfileLOC
  {
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.lblPrint = new System.Windows.Forms.Label();
      this.lblPurge = new System.Windows.Forms.Label();
      this.lblDelete = new System.Windows.Forms.Label();
      this.lblEdit = new System.Windows.Forms.Label();
      this.lblNew = new System.Windows.Forms.Label();
      this.lblRead = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.mibSelectAll = new MaintenanceInputBox();
      this.mibPrint = new MaintenanceInputBox();
      this.mibPurge = new MaintenanceInputBox();
      this.mibDelete = new MaintenanceInputBox();
      this.mibEdit = new MaintenanceInputBox();
      this.mibNew = new MaintenanceInputBox();
      this.mibRead = new MaintenanceInputBox();
      this.mibLoc = new MaintenanceInputBox();
      this.lblLoc = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // lblPrint
      // 
      this.lblPrint.AutoSize = true;
      this.lblPrint.Location = new System.Drawing.Point(15, 205);
      this.lblPrint.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblPrint.Name = "lblPrint";
      this.lblPrint.Size = new System.Drawing.Size(41, 20);
      this.lblPrint.TabIndex = 12;
      this.lblPrint.Text = "Print";
      // 
      // lblPurge
      // 
      this.lblPurge.AutoSize = true;
      this.lblPurge.Location = new System.Drawing.Point(15, 177);
      this.lblPurge.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblPurge.Name = "lblPurge";
      this.lblPurge.Size = new System.Drawing.Size(51, 20);
      this.lblPurge.TabIndex = 10;
      this.lblPurge.Text = "Purge";
      // 
      // lblDelete
      // 
      this.lblDelete.AutoSize = true;
      this.lblDelete.Location = new System.Drawing.Point(15, 149);
      this.lblDelete.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblDelete.Name = "lblDelete";
      this.lblDelete.Size = new System.Drawing.Size(56, 20);
      this.lblDelete.TabIndex = 8;
      this.lblDelete.Text = "Delete";
      // 
      // lblEdit
      // 
      this.lblEdit.AutoSize = true;
      this.lblEdit.Location = new System.Drawing.Point(15, 122);
      this.lblEdit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblEdit.Name = "lblEdit";
      this.lblEdit.Size = new System.Drawing.Size(37, 20);
      this.lblEdit.TabIndex = 6;
      this.lblEdit.Text = "Edit";
      // 
      // lblNew
      // 
      this.lblNew.AutoSize = true;
      this.lblNew.Location = new System.Drawing.Point(15, 94);
      this.lblNew.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblNew.Name = "lblNew";
      this.lblNew.Size = new System.Drawing.Size(40, 20);
      this.lblNew.TabIndex = 4;
      this.lblNew.Text = "New";
      // 
      // lblRead
      // 
      this.lblRead.AutoSize = true;
      this.lblRead.Location = new System.Drawing.Point(15, 66);
      this.lblRead.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblRead.Name = "lblRead";
      this.lblRead.Size = new System.Drawing.Size(48, 20);
      this.lblRead.TabIndex = 2;
      this.lblRead.Text = "Read";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(15, 31);
      this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(75, 20);
      this.label1.TabIndex = 0;
      this.label1.Text = "Select All";
      // 
      // mibSelectAll
      // 
      this.mibSelectAll.BackColor = System.Drawing.SystemColors.Window;
      this.mibSelectAll.InputText = "";
      this.mibSelectAll.Location = new System.Drawing.Point(200, 31);
      this.mibSelectAll.MaintenanceInputProperty = null;
      this.mibSelectAll.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
      this.mibSelectAll.MaxLength = 0;
      this.mibSelectAll.Name = "mibSelectAll";
      this.mibSelectAll.Size = new System.Drawing.Size(22, 18);
      this.mibSelectAll.TabIndex = 1;
      this.mibSelectAll.TagText = "";
      // 
      // mibPrint
      // 
      this.mibPrint.BackColor = System.Drawing.SystemColors.Window;
      this.mibPrint.InputText = "";
      this.mibPrint.Location = new System.Drawing.Point(200, 205);
      this.mibPrint.MaintenanceInputProperty = null;
      this.mibPrint.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
      this.mibPrint.MaxLength = 0;
      this.mibPrint.Name = "mibPrint";
      this.mibPrint.Size = new System.Drawing.Size(22, 18);
      this.mibPrint.TabIndex = 13;
      this.mibPrint.TagText = "";
      // 
      // mibPurge
      // 
      this.mibPurge.BackColor = System.Drawing.SystemColors.Window;
      this.mibPurge.InputText = "";
      this.mibPurge.Location = new System.Drawing.Point(200, 177);
      this.mibPurge.MaintenanceInputProperty = null;
      this.mibPurge.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
      this.mibPurge.MaxLength = 0;
      this.mibPurge.Name = "mibPurge";
      this.mibPurge.Size = new System.Drawing.Size(22, 18);
      this.mibPurge.TabIndex = 11;
      this.mibPurge.TagText = "";
      // 
      // mibDelete
      // 
      this.mibDelete.BackColor = System.Drawing.SystemColors.Window;
      this.mibDelete.InputText = "";
      this.mibDelete.Location = new System.Drawing.Point(200, 149);
      this.mibDelete.MaintenanceInputProperty = null;
      this.mibDelete.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
      this.mibDelete.MaxLength = 0;
      this.mibDelete.Name = "mibDelete";
      this.mibDelete.Size = new System.Drawing.Size(22, 18);
      this.mibDelete.TabIndex = 9;
      this.mibDelete.TagText = "";
      // 
      // mibEdit
      // 
      this.mibEdit.BackColor = System.Drawing.SystemColors.Window;
      this.mibEdit.InputText = "";
      this.mibEdit.Location = new System.Drawing.Point(200, 122);
      this.mibEdit.MaintenanceInputProperty = null;
      this.mibEdit.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
      this.mibEdit.MaxLength = 0;
      this.mibEdit.Name = "mibEdit";
      this.mibEdit.Size = new System.Drawing.Size(22, 18);
      this.mibEdit.TabIndex = 7;
      this.mibEdit.TagText = "";
      // 
      // mibNew
      // 
      this.mibNew.BackColor = System.Drawing.SystemColors.Window;
      this.mibNew.InputText = "";
      this.mibNew.Location = new System.Drawing.Point(200, 94);
      this.mibNew.MaintenanceInputProperty = null;
      this.mibNew.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
      this.mibNew.MaxLength = 0;
      this.mibNew.Name = "mibNew";
      this.mibNew.Size = new System.Drawing.Size(22, 18);
      this.mibNew.TabIndex = 5;
      this.mibNew.TagText = "";
      // 
      // mibRead
      // 
      this.mibRead.BackColor = System.Drawing.SystemColors.Window;
      this.mibRead.InputText = "";
      this.mibRead.Location = new System.Drawing.Point(200, 66);
      this.mibRead.MaintenanceInputProperty = null;
      this.mibRead.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
      this.mibRead.MaxLength = 0;
      this.mibRead.Name = "mibRead";
      this.mibRead.Size = new System.Drawing.Size(22, 18);
      this.mibRead.TabIndex = 3;
      this.mibRead.TagText = "";
      // 
      // mibLoc
      // 
      this.mibLoc.BackColor = System.Drawing.SystemColors.Window;
      this.mibLoc.InputText = "";
      this.mibLoc.Location = new System.Drawing.Point(200, 232);
      this.mibLoc.MaintenanceInputProperty = null;
      this.mibLoc.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
      this.mibLoc.MaxLength = 0;
      this.mibLoc.Name = "mibLoc";
      this.mibLoc.Size = new System.Drawing.Size(22, 18);
      this.mibLoc.TabIndex = 15;
      this.mibLoc.TagText = "";
      // 
      // lblLoc
      // 
      this.lblLoc.AutoSize = true;
      this.lblLoc.Location = new System.Drawing.Point(15, 232);
      this.lblLoc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblLoc.Name = "lblLoc";
      this.lblLoc.Size = new System.Drawing.Size(136, 20);
      this.lblLoc.TabIndex = 14;
      this.lblLoc.Text = "Abstracts Prompt ";
      // 
      // UserProfileLOC
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoScroll = true;
      this.Controls.Add(this.mibLoc);
      this.Controls.Add(this.lblLoc);
      this.Controls.Add(this.mibSelectAll);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.mibPrint);
      this.Controls.Add(this.mibPurge);
      this.Controls.Add(this.mibDelete);
      this.Controls.Add(this.mibEdit);
      this.Controls.Add(this.mibNew);
      this.Controls.Add(this.mibRead);
      this.Controls.Add(this.lblPrint);
      this.Controls.Add(this.lblPurge);
      this.Controls.Add(this.lblDelete);
      this.Controls.Add(this.lblEdit);
      this.Controls.Add(this.lblNew);
      this.Controls.Add(this.lblRead);
      this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.Name = "UserProfileLOC";
      this.Size = new System.Drawing.Size(279, 272);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
