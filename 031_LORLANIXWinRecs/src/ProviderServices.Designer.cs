using LORLANIX.WinRecs.EditEngineControls;
namespace LORLANIX.WinRecs
{
  partial class ProviderServices
  {
    protected override void Dispose( bool disposing )
    {
      if ( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.pnlFields = new System.Windows.Forms.Panel();
      this.mibModuleType = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.lblModuleType = new System.Windows.Forms.Label();
      this.mibType = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.lblType = new System.Windows.Forms.Label();
      this.mibValidTo = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.mibValidFrom = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.lblService = new System.Windows.Forms.Label();
      this.lblValidTo = new System.Windows.Forms.Label();
      this.lblValidFrom = new System.Windows.Forms.Label();
      this.mibService = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.pnlGrid = new System.Windows.Forms.Panel();
      this.mibList = new LORLANIX.WinRecs.MaintenanceMultipleGrid();
      this.pnlFields.SuspendLayout();
      this.pnlGrid.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlFields
      // 
      this.pnlFields.Controls.Add(this.mibModuleType);
      this.pnlFields.Controls.Add(this.lblModuleType);
      this.pnlFields.Controls.Add(this.mibType);
      this.pnlFields.Controls.Add(this.lblType);
      this.pnlFields.Controls.Add(this.mibValidTo);
      this.pnlFields.Controls.Add(this.mibValidFrom);
      this.pnlFields.Controls.Add(this.lblService);
      this.pnlFields.Controls.Add(this.lblValidTo);
      this.pnlFields.Controls.Add(this.lblValidFrom);
      this.pnlFields.Controls.Add(this.mibService);
      this.pnlFields.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnlFields.Location = new System.Drawing.Point(0, 0);
      this.pnlFields.Name = "pnlFields";
      this.pnlFields.Size = new System.Drawing.Size(456, 168);
      this.pnlFields.TabIndex = 0;
      // 
      // mibModuleType
      // 
      this.mibModuleType.BackColor = System.Drawing.SystemColors.Window;
      this.mibModuleType.InputText = "";
      this.mibModuleType.Location = new System.Drawing.Point(70, 132);
      this.mibModuleType.MaintenanceInputProperty = null;
      this.mibModuleType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.mibModuleType.MaxLength = 0;
      this.mibModuleType.Name = "mibModuleType";
      this.mibModuleType.Size = new System.Drawing.Size(200, 20);
      this.mibModuleType.TabIndex = 9;
      this.mibModuleType.TagText = "";
      // 
      // lblModuleType
      // 
      this.lblModuleType.AutoSize = true;
      this.lblModuleType.Location = new System.Drawing.Point(5, 137);
      this.lblModuleType.Name = "lblModuleType";
      this.lblModuleType.Size = new System.Drawing.Size(42, 13);
      this.lblModuleType.TabIndex = 8;
      this.lblModuleType.Text = "Module";
      // 
      // mibType
      // 
      this.mibType.BackColor = System.Drawing.SystemColors.Window;
      this.mibType.InputText = "";
      this.mibType.Location = new System.Drawing.Point(70, 42);
      this.mibType.MaintenanceInputProperty = null;
      this.mibType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.mibType.MaxLength = 0;
      this.mibType.Name = "mibType";
      this.mibType.Size = new System.Drawing.Size(200, 20);
      this.mibType.TabIndex = 3;
      this.mibType.TagText = "";
      // 
      // lblType
      // 
      this.lblType.AutoSize = true;
      this.lblType.Location = new System.Drawing.Point(5, 46);
      this.lblType.Name = "lblType";
      this.lblType.Size = new System.Drawing.Size(31, 13);
      this.lblType.TabIndex = 2;
      this.lblType.Text = "Type";
      // 
      // mibValidTo
      // 
      this.mibValidTo.BackColor = System.Drawing.SystemColors.Window;
      this.mibValidTo.InputText = "";
      this.mibValidTo.Location = new System.Drawing.Point(70, 102);
      this.mibValidTo.MaintenanceInputProperty = null;
      this.mibValidTo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.mibValidTo.MaxLength = 0;
      this.mibValidTo.Name = "mibValidTo";
      this.mibValidTo.Size = new System.Drawing.Size(200, 20);
      this.mibValidTo.TabIndex = 7;
      this.mibValidTo.TagText = "";
      // 
      // mibValidFrom
      // 
      this.mibValidFrom.BackColor = System.Drawing.SystemColors.Window;
      this.mibValidFrom.InputText = "";
      this.mibValidFrom.Location = new System.Drawing.Point(70, 72);
      this.mibValidFrom.MaintenanceInputProperty = null;
      this.mibValidFrom.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.mibValidFrom.MaxLength = 0;
      this.mibValidFrom.Name = "mibValidFrom";
      this.mibValidFrom.Size = new System.Drawing.Size(200, 20);
      this.mibValidFrom.TabIndex = 5;
      this.mibValidFrom.TagText = "";
      // 
      // lblService
      // 
      this.lblService.AutoSize = true;
      this.lblService.Location = new System.Drawing.Point(5, 16);
      this.lblService.Name = "lblService";
      this.lblService.Size = new System.Drawing.Size(43, 13);
      this.lblService.TabIndex = 0;
      this.lblService.Text = "Service";
      // 
      // lblValidTo
      // 
      this.lblValidTo.AutoSize = true;
      this.lblValidTo.Location = new System.Drawing.Point(5, 106);
      this.lblValidTo.Name = "lblValidTo";
      this.lblValidTo.Size = new System.Drawing.Size(42, 13);
      this.lblValidTo.TabIndex = 6;
      this.lblValidTo.Text = "Valid to";
      // 
      // lblValidFrom
      // 
      this.lblValidFrom.AutoSize = true;
      this.lblValidFrom.Location = new System.Drawing.Point(5, 76);
      this.lblValidFrom.Name = "lblValidFrom";
      this.lblValidFrom.Size = new System.Drawing.Size(59, 13);
      this.lblValidFrom.TabIndex = 4;
      this.lblValidFrom.Text = "Valid From ";
      // 
      // mibService
      // 
      this.mibService.BackColor = System.Drawing.SystemColors.Window;
      this.mibService.InputText = "";
      this.mibService.Location = new System.Drawing.Point(70, 12);
      this.mibService.MaintenanceInputProperty = null;
      this.mibService.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.mibService.MaxLength = 0;
      this.mibService.Name = "mibService";
      this.mibService.Size = new System.Drawing.Size(200, 20);
      this.mibService.TabIndex = 1;
      this.mibService.TagText = "";
      // 
      // pnlGrid
      // 
      this.pnlGrid.Controls.Add(this.mibList);
      this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlGrid.Location = new System.Drawing.Point(0, 168);
      this.pnlGrid.Name = "pnlGrid";
      this.pnlGrid.Size = new System.Drawing.Size(456, 236);
      this.pnlGrid.TabIndex = 16;
      // 
      // mibList
      // 
      this.mibList.AllowRemove = true;
      this.mibList.Dock = System.Windows.Forms.DockStyle.Fill;
      this.mibList.Location = new System.Drawing.Point(0, 0);
      this.mibList.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.mibList.Name = "mibList";
      this.mibList.Size = new System.Drawing.Size(456, 236);
      this.mibList.TabIndex = 0;
      // 
      // ProviderServices
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.pnlGrid);
      this.Controls.Add(this.pnlFields);
      this.Name = "ProviderServices";
      this.Size = new System.Drawing.Size(456, 404);
      this.pnlFields.ResumeLayout(false);
      this.pnlFields.PerformLayout();
      this.pnlGrid.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Panel pnlFields;
    private System.Windows.Forms.Label lblService;
    private System.Windows.Forms.Label lblValidTo;
    private System.Windows.Forms.Label lblValidFrom;
    private MaintenanceInputBox mibService;
    private MaintenanceInputBox mibValidTo;
    private MaintenanceInputBox mibValidFrom;
    private System.Windows.Forms.Panel pnlGrid;
    private MaintenanceMultipleGrid mibList;
    private MaintenanceInputBox mibType;
    private System.Windows.Forms.Label lblType;
    private MaintenanceInputBox mibModuleType;
    private System.Windows.Forms.Label lblModuleType;
  }
}
