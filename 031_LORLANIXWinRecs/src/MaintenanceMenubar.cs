/*
 * Hosts a menu bar whose single top-level item is a File menu holding a reset-file-create-status
 * command, and reports whether anything on the bar is visible. Build hides every item for all the
 * listed work types. Callers then show items with ShowMenuItem and enable them with
 * UnlockToolItem. A click on the command is raised as MaintenanceMenuClick with FileReSetStatus.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.Controls.ToolBar;

namespace LORLANIX.WinRecs
    {
	public class MaintenanceMenubar : System.Windows.Forms.UserControl
    {
        #region components
		private System.ComponentModel.IContainer components;
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar smbMaintenance;
        public Xceed.SmartUI.Controls.MenuBar.MainMenuItem mnuFile;
		public Xceed.SmartUI.Controls.MenuBar.MenuItem mnuResetStatus;
        #endregion

		public event MaintenanceMenuClickEvent MaintenanceMenuClick;

		public MaintenanceMenubar()
			{
			 // This call is required by the Windows.Forms Designer.
			 InitializeComponent();
			 mnuResetStatus.Click += new SmartItemClickEventHandler(mnuResetStatus_Click);
			}

		public bool Build(eMaintenanceWorkType maintenanceWorkType)
			{
			 HideMenuItems();
			 // Every listed work type falls through to the same break, so after Build all items
			 // stay hidden and the result is false.
			 switch(maintenanceWorkType)
				 {
				 case eMaintenanceWorkType.RegionProfile:
				 case eMaintenanceWorkType.HospitalProfile:
				 case eMaintenanceWorkType.InstitutionProfile:
				 case eMaintenanceWorkType.UserProfile:
				 case eMaintenanceWorkType.ControlFile:
				 case eMaintenanceWorkType.LookUp:
				 case eMaintenanceWorkType.Provider:
				 case eMaintenanceWorkType.Project:
				 case eMaintenanceWorkType.Reports:
				 case eMaintenanceWorkType.AutoBatch:
				 case eMaintenanceWorkType.ChartManagement:
				 case eMaintenanceWorkType.FileCreateManage:
				 case eMaintenanceWorkType.FileManagement:
				 case eMaintenanceWorkType.BatchGrouper:
				 case eMaintenanceWorkType.BatchInterchange:
				 case eMaintenanceWorkType.PurgeRecover:
				 case eMaintenanceWorkType.EditEngine:
					 break;
				 }
			 return CheckMenuBarVisible();
			}

		public bool ShowMenuItem(eMaintenanceMenu maintenanceMenu, bool show)
			{
			 switch(maintenanceMenu)
				 {
				 case eMaintenanceMenu.FileReSetStatus:
					 // The File menu is shown or hidden together with its only item, so the bar
					 // never shows an empty File menu.
					 mnuFile.Visible = show;
					 mnuResetStatus.Visible = show;
					 break;
                 default:
                     break;
                 }
			 // Other menu values change nothing, and the result still reflects the bar's current
			 // state.
			 return CheckMenuBarVisible();
			}

		public void UnlockToolItem(eMaintenanceMenu maintenanceMenu, bool unlock)
			{
			 switch(maintenanceMenu)
				 {
				 case eMaintenanceMenu.FileReSetStatus:
					 // Changes only the enabled state, not visibility, so the item must also be
					 // shown through ShowMenuItem.
					 mnuResetStatus.Enabled = unlock;
					 break;
                 default:
                     break;
                 }
			}

		private bool CheckMenuBarVisible()
			{
			 // Only top-level items are checked, so the result follows mnuFile's visibility.
			 foreach(SmartItem menuBar in smbMaintenance.Items)
				 if (menuBar.Visible)
					 return true;
			 return false;
			}

		private void HideMenuItems()
			{
			 mnuFile.Visible = false;
			 mnuResetStatus.Visible = false;
			}

		private void OnMaintenanceMenuClick(eMaintenanceMenu maintenanceMenu)
			{
			 if (MaintenanceMenuClick!=null)
				 MaintenanceMenuClick(maintenanceMenu);
			}

		private void mnuResetStatus_Click(object sender, SmartItemClickEventArgs e)
			{
			 // OnMaintenanceMenuClick does nothing when no handler is attached.
			 OnMaintenanceMenuClick(eMaintenanceMenu.FileReSetStatus);
			}

         #region Windows Form Designer generated code
		protected override void Dispose(bool disposing)
			{
			 if (disposing)
				 {
				 if (components != null)
					 {
					 components.Dispose();
					 }
				 }
			 base.Dispose(disposing);
			}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
			{
            components = new System.ComponentModel.Container();
            this.smbMaintenance = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
            this.mnuFile = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("File");
            this.mnuResetStatus = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Re-set File Create Status",0);
            ((System.ComponentModel.ISupportInitialize)(this.smbMaintenance)).BeginInit();
            this.SuspendLayout();
            // 
            // smbMaintenance
            // 
            this.smbMaintenance.Cursor = System.Windows.Forms.Cursors.Default;
            this.smbMaintenance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smbMaintenance.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.mnuFile});
            this.smbMaintenance.Location = new System.Drawing.Point(0, 0);
            this.smbMaintenance.Name = "smbMaintenance";
            this.smbMaintenance.Size = new System.Drawing.Size(827, 26);
            this.smbMaintenance.TabIndex = 60;
            this.smbMaintenance.Text = "smbMaintenance";
            this.smbMaintenance.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2007;
            // 
            // mnuFile
            // 
            this.mnuFile.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.mnuResetStatus});
            this.mnuFile.Name = "mnuFile2";
            this.mnuFile.Text = "File";
            // 
            // mnuWinRecsMenu
            // 
            this.mnuResetStatus.ImageIndex = 0;
            this.mnuResetStatus.Name = "mnuWinRecsMenu";
            this.mnuResetStatus.Text = "Re-set File Create Status";
            // 
            // MaintenanceMenubar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.smbMaintenance);
            this.Name = "MaintenanceMenubar";
            this.Size = new System.Drawing.Size(827, 24);
            ((System.ComponentModel.ISupportInitialize)(this.smbMaintenance)).EndInit();
            this.ResumeLayout(false);

            }
         #endregion Windows Form Designer generated code
		}//end of class
	}//end of namespace
