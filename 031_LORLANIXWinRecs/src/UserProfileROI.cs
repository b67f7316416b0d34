/*
 * Shows seven check boxes for one module's permissions (Select All, Read, New, Edit, Delete,
 * Purge, Print) and copies their values to and from the shared MaintenanceElements store, using
 * keys built from the ReleaseInformation module id. The host drives the panel through
 * ExecuteAction. Fill loads the values and sets which boxes are enabled, New and Edit unlock the
 * boxes, Keep writes the values back, Cancel reloads them, and Release saves and then returns
 * false. Read acts as a gate: when it is not "1", every other permission box apart from Select All
 * is cleared to "0" and disabled. Value changes set IsUpdated, and Fill resets it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LORLANIX.ClientInterfaces;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.WinRecs.EditEngineControls;


namespace LORLANIX.WinRecs
{
	public class UserProfileROI : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
		#region Class Level Declarations

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label lblPrint;
		private System.Windows.Forms.Label lblPurge;
		private System.Windows.Forms.Label lblDelete;
		private System.Windows.Forms.Label lblEdit;
		private System.Windows.Forms.Label lblNew;
		private System.Windows.Forms.Label lblRead;
		private MaintenanceInputBox mibRead;
		private MaintenanceInputBox mibNew;
		private MaintenanceInputBox mibEdit;
		private MaintenanceInputBox mibDelete;
		private MaintenanceInputBox mibPurge;
		private MaintenanceInputBox mibPrint;
		private MaintenanceInputBox mibSelectAll;
		private Label label1;

		#endregion

		/// <summary>
		/// InitializeComponent must run first so the boxes exist. MaintenanceElements must be
		/// assigned before Build, because Build reads CoreController from it. Select All and Read
		/// get their own value-changed handlers, while the other boxes only mark the panel as
		/// updated.
		/// </summary>
		public UserProfileROI(IMaintenanceElements maintenanceElements)
		{
			InitializeComponent();
			MaintenanceElements = maintenanceElements;
			this.Build();

			this.mibSelectAll.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibRead.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibNew.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibEdit.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibDelete.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibPurge.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibPrint.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);

			this.mibSelectAll.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibSelectAll_MaintenanceInputValueChanged);
			this.mibRead.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibRead_MaintenanceInputValueChanged);
			this.mibNew.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
			this.mibEdit.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
			this.mibDelete.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
			this.mibPurge.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
			this.mibPrint.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
		}

		// Maintenance Window
		private IMaintenanceElements MaintenanceElements
		{
			get;
			set;
		}

		/// <summary>
		/// Every box is built with the Check data type. CheckReadAccess filters on this type, so a
		/// box built with any other type would be skipped by the Read gate.
		/// </summary>
		private void Build()
		{
			VisibleProgressBar = false;
			VisibleMessageView = false;
			VisibleStatusBar = true;
			
			mibSelectAll.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			mibRead.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			mibNew.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			mibEdit.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			mibDelete.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			mibPurge.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			mibPrint.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));

		}
		/// <summary>
		/// A RoleID that parses above zero overrides the request and locks all controls. For
		/// example, with RoleID "5" and the panel in Edit state, the call still passes false. A
		/// RoleID of "0" leaves the requested state unchanged.
		/// </summary>
		private void SetControlsRecordState(bool enable)
		{
			if (cCommonMethods.ParseLong(MaintenanceElements["RoleID"]) > 0)
			{
				enable = false;
			}
			cSetXceedControlsRecordState.Execute(Controls, enable);

		}

		/// <summary>
		/// When Read is "1", this only re-enables the boxes, and only in New or Edit with no role.
		/// In any other state it changes nothing, so boxes locked by SetControlsRecordState stay
		/// locked. Any Read value other than "1" takes the else branch.
		/// </summary>
		private void CheckReadAccess()
		{
			if (mibRead.InputText == "1")
			{// only active when new and edit, for ROLES. If no role set all
				if ((MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New) 
						&& cCommonMethods.ParseLong(MaintenanceElements["RoleID"]) == 0)
				{
					foreach (Control control in Controls)
					{
						if (control is MaintenanceInputBox && ((MaintenanceInputBox)control).MaintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.Check)
						{
							((MaintenanceInputBox)control).EnableControl(true);
						}
					}
				}
			}
			else
			{
				foreach (Control control in Controls)
				{
					// The controls are matched by their Name strings set in InitializeComponent,
					// so renaming mibRead or mibSelectAll would clear and lock those boxes as
					// well.
					if (control is MaintenanceInputBox && ((MaintenanceInputBox)control).MaintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.Check && control.Name != "mibRead" && control.Name != "mibSelectAll")
					{
						((MaintenanceInputBox)control).InputText = "0";
						((MaintenanceInputBox)control).EnableControl(false);
					}
				}

			}
		}

		/// <summary>
		/// The return value is false whatever Keep returns.
		/// </summary>
		private bool Release()
		{
			Keep();
			return false;
		}

		/// <summary>
		/// Each key joins the numeric module id with a suffix. With id N, the Read key is
		/// "ModuleOperation" + N + "Read", while the Select All key is N + "SelectAll" with no
		/// prefix. Keep must use exactly the same keys.
		/// </summary>
		private void Fill()
		{
			cClearXceedControls.Execute(Controls);

			this.mibSelectAll.InputText = this.MaintenanceElements[((int)eModuleID.ReleaseInformation).ToString() + "SelectAll"];
			this.mibRead.InputText = this.MaintenanceElements["ModuleOperation" + ((int)eModuleID.ReleaseInformation).ToString() + "Read"];
			this.mibNew.InputText = this.MaintenanceElements["ModuleOperation" + ((int)eModuleID.ReleaseInformation).ToString() + "New"];
			this.mibEdit.InputText = this.MaintenanceElements["ModuleOperation" + ((int)eModuleID.ReleaseInformation).ToString() + "Edit"];
			this.mibDelete.InputText = this.MaintenanceElements["ModuleOperation" + ((int)eModuleID.ReleaseInformation).ToString() + "Delete"];
			this.mibPurge.InputText = this.MaintenanceElements["ModuleOperation" + ((int)eModuleID.ReleaseInformation).ToString() + "Purge"];
			this.mibPrint.InputText = this.MaintenanceElements["ModuleOperation" + ((int)eModuleID.ReleaseInformation).ToString() + "Print"];

			// Controls are enabled only in New or Edit. CheckReadAccess runs afterwards so the
			// Read gate is applied on top of that state.
			SetControlsRecordState((this.MaintenanceElements.RecordState == eMaintRecordState.Edit || this.MaintenanceElements.RecordState == eMaintRecordState.New));
			CheckReadAccess();
			// Cleared last, after every value and state is set, so a freshly loaded record starts
			// out unmodified.
			this.IsUpdated = false;
		}

		/// <summary>
		/// The boxes are cleared before the Read gate is applied, so the gate works on the cleared
		/// Read value.
		/// </summary>
		private void New()
		{
			cClearXceedControls.Execute(Controls);
			SetControlsRecordState(true);
			CheckReadAccess();
		}

		private void Edit()
		{
			SetControlsRecordState(true);
			CheckReadAccess();
		}

		/// <summary>
		/// Writes the same keys that Fill reads. Any box added to one method needs a matching line
		/// in the other.
		/// </summary>
		private bool Keep()
		{
			this.MaintenanceElements[((int)eModuleID.ReleaseInformation).ToString() + "SelectAll"] = this.mibSelectAll.InputText;
			this.MaintenanceElements["ModuleOperation" + ((int)eModuleID.ReleaseInformation).ToString() + "Read"] = this.mibRead.InputText;
			this.MaintenanceElements["ModuleOperation" + ((int)eModuleID.ReleaseInformation).ToString() + "New"] = this.mibNew.InputText;
			this.MaintenanceElements["ModuleOperation" + ((int)eModuleID.ReleaseInformation).ToString() + "Edit"] = this.mibEdit.InputText;
			this.MaintenanceElements["ModuleOperation" + ((int)eModuleID.ReleaseInformation).ToString() + "Delete"] = this.mibDelete.InputText;
			this.MaintenanceElements["ModuleOperation" + ((int)eModuleID.ReleaseInformation).ToString() + "Purge"] = this.mibPurge.InputText;
			this.MaintenanceElements["ModuleOperation" + ((int)eModuleID.ReleaseInformation).ToString() + "Print"] = this.mibPrint.InputText;

			return true;
		}

		/// <summary>
		/// Edits are discarded because the values are reloaded from the store without Keep having
		/// run.
		/// </summary>
		private void Cancel()
		{
			Fill();
		}

		/// <summary>
		/// Release, Keep and Verify return their own result. Verify returns true with no checks.
		/// Every other action falls through to false.
		/// </summary>
		public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
		{
			switch (maintenanceAction)
			{
				case eMaintenanceAction.Release:
					return Release();
				case eMaintenanceAction.Fill:
					Fill();
					break;
				case eMaintenanceAction.New:
					New();
					break;
				case eMaintenanceAction.Edit:
					Edit();
					break;
				case eMaintenanceAction.Keep:
					return Keep();
				case eMaintenanceAction.Cancel:
					Cancel();
					break;
				case eMaintenanceAction.Print:
					//Used for printing lookup file for use with lookup inputs
					cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "User", null);
					break;
				case eMaintenanceAction.Verify:
					return true;
			}
			return false;
		}

		/// <summary>
		/// 0x0100 is the Windows WM_KEYDOWN message and 13 is the Enter key code. Enter moves focus
		/// to the next control, and the message is still passed on to the base class.
		/// </summary>
		protected override bool ProcessKeyPreview(ref Message m)
		{
			if (m.Msg == 0x0100)
			{
				switch ((int)m.WParam)
				{
					case 13: //Handling Enter event (Tab Key)
						ProcessTabKey(true);
						break;
				}
			}
			return base.ProcessKeyPreview(ref m);
		}

		private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
		{
			// Forwards the focused box to the base class so the host can react to which field is
			// active.
			OnMaintenanceFieldFocus(maintenanceInputBox);
		}

		private void MaintenanceInputValueChanged_EventHandler(string value)
		{
			IsUpdated = true;
		}

		/// <summary>
		/// Checking Select All sets all six permission boxes to "1". Unchecking it clears none of
		/// them.
		/// </summary>
		private void mibSelectAll_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
			if (mibSelectAll.InputText == "1")
			{
				mibRead.InputText = "1";
				mibNew.InputText = "1";
				mibEdit.InputText = "1";
				mibDelete.InputText = "1";
				mibPurge.InputText = "1";
				mibPrint.InputText = "1";
			}
		}

		private void mibRead_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
			// The Read gate is reapplied at once, so unchecking Read immediately clears and locks
			// the other permissions.
			CheckReadAccess(); 
		}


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
		/// The Name values assigned here are the strings that CheckReadAccess compares against.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblPrint = new System.Windows.Forms.Label();
            this.lblPurge = new System.Windows.Forms.Label();
            this.lblDelete = new System.Windows.Forms.Label();
            this.lblEdit = new System.Windows.Forms.Label();
            this.lblNew = new System.Windows.Forms.Label();
            this.lblRead = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.mibSelectAll = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibPrint = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibPurge = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibDelete = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibEdit = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibNew = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibRead = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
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
            // UserProfileROI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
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
            this.Name = "UserProfileROI";
            this.Size = new System.Drawing.Size(279, 272);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
