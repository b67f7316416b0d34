/*
 * Edits one user's permission check boxes for the module whose id is eModuleID.CurrentNACRS2,
 * using string values such as "1" and "0" kept in the shared MaintenanceElements store. The host
 * drives it through ExecuteAction: Fill loads the boxes from store keys, Keep writes them back
 * under the same keys, New and Edit open the boxes for entry, and Cancel reloads. CheckReadAccess
 * ties the other boxes to Read: without Read they are cleared and disabled. A RoleID above zero
 * locks all manual entry, and every value change marks the form as updated.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.WinRecs;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	public class UserProfileNACRS2 : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
		private System.ComponentModel.IContainer	components = null;
		private System.Windows.Forms.Label lblPrint;
		private System.Windows.Forms.Label lblPurge;
		private System.Windows.Forms.Label lblDelete;
		private System.Windows.Forms.Label lblEdit;
		private System.Windows.Forms.Label lblNew;
		private System.Windows.Forms.Label lblRead;
		/// <summary>
		/// When this box becomes "1", every other box is set to "1"; clearing it leaves the others
		/// as they are.
		/// </summary>
		private MaintenanceInputBox mibSelectAll;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Gate for the other boxes: its value-changed handler reruns CheckReadAccess.
		/// </summary>
		private MaintenanceInputBox mibRead;
		private MaintenanceInputBox mibPrint;
		private MaintenanceInputBox mibPurge;
		private MaintenanceInputBox mibDelete;
		private MaintenanceInputBox mibEdit;
		private MaintenanceInputBox mibNew;
		private MaintenanceInputBox mibCreateCorrectionFile;
		private MaintenanceInputBox mibCreateSubmitFile;
		private System.Windows.Forms.Label lblCorrect;
		private System.Windows.Forms.Label lblSubmit;

		public UserProfileNACRS2(IMaintenanceElements maintenanceElements)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Must be assigned before Build, which reads CoreController from it.
			MaintenanceElements = maintenanceElements;

			// Build gives each box its Check property; the designer leaves
			// MaintenanceInputProperty null, and CheckReadAccess reads that property's data type,
			// so Build must run before any Fill, New or Edit.
			Build();

			// All nine boxes report focus through the same handler.
			mibSelectAll.MaintenanceInputFocus		+= new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibRead.MaintenanceInputFocus				+= new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibNew.MaintenanceInputFocus				+= new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibEdit.MaintenanceInputFocus				+= new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibDelete.MaintenanceInputFocus			+= new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibPurge.MaintenanceInputFocus			+= new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibPrint.MaintenanceInputFocus			+= new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibCreateSubmitFile.MaintenanceInputFocus	+= new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibCreateCorrectionFile.MaintenanceInputFocus	+= new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

			// Select All and Read have handlers with side effects; the other seven only mark the
			// form updated.
			mibSelectAll.MaintenanceInputValueChanged		+= new MaintenanceInputValueChangedEvent(mibSelectAll_MaintenanceInputValueChanged);
			mibRead.MaintenanceInputValueChanged			+= new MaintenanceInputValueChangedEvent(mibRead_MaintenanceInputValueChanged);
			mibNew.MaintenanceInputValueChanged				+= new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibEdit.MaintenanceInputValueChanged			+= new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibDelete.MaintenanceInputValueChanged			+= new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibPurge.MaintenanceInputValueChanged			+= new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibPrint.MaintenanceInputValueChanged			+= new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibCreateSubmitFile.MaintenanceInputValueChanged	+= new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibCreateCorrectionFile.MaintenanceInputValueChanged	+= new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
		}

		/// <summary>
		/// Key/value store shared with the host; the keys built in Fill and Keep must match
		/// exactly.
		/// </summary>
		private IMaintenanceElements MaintenanceElements { get; set; }

		#region Privates

		private void Build()
		{
			VisibleProgressBar = false;
			VisibleMessageView = false;
			VisibleStatusBar = true;		// set to true if this control needs to send messages to the Client Form status bar

			// CheckReadAccess finds its boxes by this Check data type, so a box built with another
			// type is never enabled or cleared by it.
			mibSelectAll.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			mibRead.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			mibNew.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			mibEdit.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			mibDelete.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			mibPurge.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			mibPrint.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			mibCreateSubmitFile.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			mibCreateCorrectionFile.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
		}

		/// <summary>
		/// The caller's flag is a request only; a positive RoleID overrides it.
		/// </summary>
		private void SetControlsRecordState(bool enable)
		{
			// For example, RoleID "3" parses to 3, so enable becomes false even during Edit or
			// New.
			if (cCommonMethods.ParseLong(MaintenanceElements["RoleID"]) > 0)
			{
				enable = false;		// Block all manual entry when RoleID > 0
			}
			// Applied to every control in Controls, labels included.
			cSetXceedControlsRecordState.Execute(Controls, enable);
		}

		#region CheckReadAccess
		/// <summary>
		/// Runs after SetControlsRecordState, so its choices win. With Read on, boxes are
		/// re-enabled only in Edit or New with RoleID 0; otherwise their state is left as is. With
		/// Read off, boxes are cleared and disabled in any record state.
		/// </summary>
		private void CheckReadAccess()
		{
			// if read is selected, enable all, else unselect and disable all other operations

			if (mibRead.InputText == "1")
			{
				// A RoleID of 0 is needed here, matching the lock applied in
				// SetControlsRecordState.
				if ((MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New) && cCommonMethods.ParseLong(MaintenanceElements["RoleID"]) == 0)
				{
					foreach (Control control in Controls)
					{
						if (control is MaintenanceInputBox)
						{
							if (((MaintenanceInputBox)control).MaintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.Check)
							{
								((MaintenanceInputBox)control).EnableControl(true);
							}
						}
					}
				}
			}
			else
			{
				// disable controls except mibRead and mibSelectAll
				foreach (Control control in Controls)
				{
					if (control is MaintenanceInputBox)
					{
						if (((MaintenanceInputBox)control).MaintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.Check)
						{
							// Compared against the designer Name strings, so renaming either box
							// breaks this exclusion.
							if (control.Name != "mibRead" && control.Name != "mibSelectAll")
							{
								((MaintenanceInputBox)control).InputText = "0";
								((MaintenanceInputBox)control).EnableControl(false);
							}
						}
					}
				}
			}
		}
		#endregion

		#region Actions

		/// <summary>
		/// Saves the boxes into the store and then reports false to the host.
		/// </summary>
		private bool Release()
		{
			Keep();
			return false;
		}

		private void Fill()
		{
			// Clears first so a box whose key holds nothing does not keep the previous record's
			// value.
			cClearXceedControls.Execute(Controls);

			// This key is the module id followed by "SelectAll", with no "ModuleOperation" prefix;
			// for id N the Read key is "ModuleOperationNRead" but this one is "NSelectAll".
			mibSelectAll.InputText = MaintenanceElements[(long)eModuleID.CurrentNACRS2 + "SelectAll"];
			mibRead.InputText = MaintenanceElements["ModuleOperation" + ((long)eModuleID.CurrentNACRS2).ToString() +"Read"];
			mibNew.InputText = MaintenanceElements["ModuleOperation" + ((long)eModuleID.CurrentNACRS2).ToString()+ "New"];
			mibEdit.InputText = MaintenanceElements["ModuleOperation" + ((long)eModuleID.CurrentNACRS2).ToString() + "Edit"];
			mibDelete.InputText = MaintenanceElements["ModuleOperation" + ((long)eModuleID.CurrentNACRS2).ToString() + "Delete"];
			mibPurge.InputText = MaintenanceElements["ModuleOperation" + ((long)eModuleID.CurrentNACRS2).ToString() + "Purge"];
			mibPrint.InputText = MaintenanceElements["ModuleOperation" + ((long)eModuleID.CurrentNACRS2).ToString() + "Print"];
			// The two file boxes use the short key suffixes "Submit" and "Correct".
			mibCreateSubmitFile.InputText = MaintenanceElements["ModuleOperation" + ((long)eModuleID.CurrentNACRS2).ToString() + "Submit"];
			mibCreateCorrectionFile.InputText = MaintenanceElements["ModuleOperation" + ((long)eModuleID.CurrentNACRS2).ToString() + "Correct"];

			// Boxes open only in Edit or New; in any other state they are read-only.
			SetControlsRecordState(MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);

			CheckReadAccess();

			// Marks the loaded values as unmodified.
			IsUpdated = false;
		}

		/// <summary>
		/// Starts from cleared boxes; with Read empty, CheckReadAccess then disables all boxes
		/// except Read and Select All.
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
		/// Writes back under the same keys Fill reads, and always returns true.
		/// </summary>
		private bool Keep()
		{
			MaintenanceElements[(long)eModuleID.CurrentNACRS2 + "SelectAll"] = mibSelectAll.InputText;
			MaintenanceElements["ModuleOperation" + ((long)eModuleID.CurrentNACRS2).ToString() + "Read"] = mibRead.InputText;
			MaintenanceElements["ModuleOperation" + ((long)eModuleID.CurrentNACRS2).ToString() + "New"] = mibNew.InputText;
			MaintenanceElements["ModuleOperation" + ((long)eModuleID.CurrentNACRS2).ToString() + "Edit"] = mibEdit.InputText;
			MaintenanceElements["ModuleOperation" + ((long)eModuleID.CurrentNACRS2).ToString() + "Delete"] = mibDelete.InputText;
			MaintenanceElements["ModuleOperation" + ((long)eModuleID.CurrentNACRS2).ToString() + "Purge"] = mibPurge.InputText;
			MaintenanceElements["ModuleOperation" + ((long)eModuleID.CurrentNACRS2).ToString() + "Print"] = mibPrint.InputText;
			MaintenanceElements["ModuleOperation" + ((long)eModuleID.CurrentNACRS2).ToString() + "Submit"] = mibCreateSubmitFile.InputText;
			MaintenanceElements["ModuleOperation" + ((long)eModuleID.CurrentNACRS2).ToString() + "Correct"] = mibCreateCorrectionFile.InputText;

			return true;
		}

		/// <summary>
		/// Discards edits by reloading from the store, which also resets IsUpdated.
		/// </summary>
		private void Cancel()
		{
			Fill();
		}
		#endregion

		#endregion

		#region IMaintenanceWorkAreaType Members

		/// <summary>
		/// Returns true only for Keep and Verify; Release, Fill, New, Edit, Cancel, Print and any
		/// other action return false.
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
					// Passes the current record id and the work area's LookUpTableName attribute,
					// cast to string, to the report chooser.
					cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, (string)MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "User");
					break;
				case eMaintenanceAction.Verify:
					return true;
			}
			return false;
		}
		#endregion

		#region ProcessKeyPreview
		// process return key as tab
		protected override bool ProcessKeyPreview(ref Message m)
		{
			// 256 is the Win32 WM_KEYDOWN message and 13 is the Return key code.
			if (m.Msg == 256 && m.WParam.ToInt32() == 13)
			{
				// Moves focus forward, and the message still goes to the base handler below.
				ProcessTabKey(true);
			}
			return base.ProcessKeyPreview(ref m);
		}
		#endregion

		#region Event Handlers

		private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
		{
			// Hands the focused box to the base class's field-focus notification.
			OnMaintenanceFieldFocus(maintenanceInputBox);
		}

		private void MaintenanceInputValueChanged_EventHandler(string value)
		{
			IsUpdated = true;
		}

		private void mibSelectAll_MaintenanceInputValueChanged(string value)
		{
			// Runs even when the box is cleared, so clearing Select All also counts as an edit.
			IsUpdated = true;
			if (mibSelectAll.InputText == "1")
			{
				// Setting Read to "1" fires its own handler, which reruns CheckReadAccess before
				// the remaining boxes are set.
				mibRead.InputText = "1";
				mibNew.InputText = "1";
				mibEdit.InputText = "1";
				mibDelete.InputText = "1";
				mibPurge.InputText = "1";
				mibPrint.InputText = "1";
				mibCreateSubmitFile.InputText = "1";
				mibCreateCorrectionFile.InputText = "1";
			}
		}

		private void mibRead_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
			// Turning Read off clears the other boxes at once; turning it on re-enables them only
			// in Edit or New with RoleID 0.
			CheckReadAccess();
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container is released only on an explicit dispose, never on the
			// finalizer path.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
			this.lblPrint = new System.Windows.Forms.Label();
			this.lblPurge = new System.Windows.Forms.Label();
			this.lblDelete = new System.Windows.Forms.Label();
			this.lblEdit = new System.Windows.Forms.Label();
			this.lblNew = new System.Windows.Forms.Label();
			this.lblRead = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.mibPrint = new MaintenanceInputBox();
			this.mibPurge = new MaintenanceInputBox();
			this.mibDelete = new MaintenanceInputBox();
			this.mibEdit = new MaintenanceInputBox();
			this.mibNew = new MaintenanceInputBox();
			this.mibRead = new MaintenanceInputBox();
			this.mibSelectAll = new MaintenanceInputBox();
			this.mibCreateCorrectionFile = new MaintenanceInputBox();
			this.mibCreateSubmitFile = new MaintenanceInputBox();
			this.lblCorrect = new System.Windows.Forms.Label();
			this.lblSubmit = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblPrint
			// 
			this.lblPrint.AutoSize = true;
			this.lblPrint.Location = new System.Drawing.Point(10, 134);
			this.lblPrint.Name = "lblPrint";
			this.lblPrint.Size = new System.Drawing.Size(28, 13);
			this.lblPrint.TabIndex = 12;
			this.lblPrint.Text = "Print";
			// 
			// lblPurge
			// 
			this.lblPurge.AutoSize = true;
			this.lblPurge.Location = new System.Drawing.Point(10, 116);
			this.lblPurge.Name = "lblPurge";
			this.lblPurge.Size = new System.Drawing.Size(35, 13);
			this.lblPurge.TabIndex = 10;
			this.lblPurge.Text = "Purge";
			// 
			// lblDelete
			// 
			this.lblDelete.AutoSize = true;
			this.lblDelete.Location = new System.Drawing.Point(10, 98);
			this.lblDelete.Name = "lblDelete";
			this.lblDelete.Size = new System.Drawing.Size(38, 13);
			this.lblDelete.TabIndex = 8;
			this.lblDelete.Text = "Delete";
			// 
			// lblEdit
			// 
			this.lblEdit.AutoSize = true;
			this.lblEdit.Location = new System.Drawing.Point(10, 80);
			this.lblEdit.Name = "lblEdit";
			this.lblEdit.Size = new System.Drawing.Size(25, 13);
			this.lblEdit.TabIndex = 6;
			this.lblEdit.Text = "Edit";
			// 
			// lblNew
			// 
			this.lblNew.AutoSize = true;
			this.lblNew.Location = new System.Drawing.Point(10, 62);
			this.lblNew.Name = "lblNew";
			this.lblNew.Size = new System.Drawing.Size(29, 13);
			this.lblNew.TabIndex = 4;
			this.lblNew.Text = "New";
			// 
			// lblRead
			// 
			this.lblRead.AutoSize = true;
			this.lblRead.Location = new System.Drawing.Point(10, 44);
			this.lblRead.Name = "lblRead";
			this.lblRead.Size = new System.Drawing.Size(33, 13);
			this.lblRead.TabIndex = 2;
			this.lblRead.Text = "Read";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(10, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(51, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Select All";
			// 
			// mibPrint
			// 
			this.mibPrint.BackColor = System.Drawing.SystemColors.Window;
			this.mibPrint.InputText = "";
			this.mibPrint.Location = new System.Drawing.Point(166, 134);
			this.mibPrint.MaintenanceInputProperty = null;
			this.mibPrint.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.mibPrint.MaxLength = 0;
			this.mibPrint.Name = "mibPrint";
			this.mibPrint.Size = new System.Drawing.Size(15, 12);
			this.mibPrint.TabIndex = 13;
			this.mibPrint.TagText = "";
			// 
			// mibPurge
			// 
			this.mibPurge.BackColor = System.Drawing.SystemColors.Window;
			this.mibPurge.InputText = "";
			this.mibPurge.Location = new System.Drawing.Point(166, 116);
			this.mibPurge.MaintenanceInputProperty = null;
			this.mibPurge.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.mibPurge.MaxLength = 0;
			this.mibPurge.Name = "mibPurge";
			this.mibPurge.Size = new System.Drawing.Size(15, 12);
			this.mibPurge.TabIndex = 11;
			this.mibPurge.TagText = "";
			// 
			// mibDelete
			// 
			this.mibDelete.BackColor = System.Drawing.SystemColors.Window;
			this.mibDelete.InputText = "";
			this.mibDelete.Location = new System.Drawing.Point(166, 98);
			this.mibDelete.MaintenanceInputProperty = null;
			this.mibDelete.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.mibDelete.MaxLength = 0;
			this.mibDelete.Name = "mibDelete";
			this.mibDelete.Size = new System.Drawing.Size(15, 12);
			this.mibDelete.TabIndex = 9;
			this.mibDelete.TagText = "";
			// 
			// mibEdit
			// 
			this.mibEdit.BackColor = System.Drawing.SystemColors.Window;
			this.mibEdit.InputText = "";
			this.mibEdit.Location = new System.Drawing.Point(166, 80);
			this.mibEdit.MaintenanceInputProperty = null;
			this.mibEdit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.mibEdit.MaxLength = 0;
			this.mibEdit.Name = "mibEdit";
			this.mibEdit.Size = new System.Drawing.Size(15, 12);
			this.mibEdit.TabIndex = 7;
			this.mibEdit.TagText = "";
			// 
			// mibNew
			// 
			this.mibNew.BackColor = System.Drawing.SystemColors.Window;
			this.mibNew.InputText = "";
			this.mibNew.Location = new System.Drawing.Point(166, 62);
			this.mibNew.MaintenanceInputProperty = null;
			this.mibNew.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.mibNew.MaxLength = 0;
			this.mibNew.Name = "mibNew";
			this.mibNew.Size = new System.Drawing.Size(15, 12);
			this.mibNew.TabIndex = 5;
			this.mibNew.TagText = "";
			// 
			// mibRead
			// 
			this.mibRead.BackColor = System.Drawing.SystemColors.Window;
			this.mibRead.InputText = "";
			this.mibRead.Location = new System.Drawing.Point(166, 44);
			this.mibRead.MaintenanceInputProperty = null;
			this.mibRead.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.mibRead.MaxLength = 0;
			this.mibRead.Name = "mibRead";
			this.mibRead.Size = new System.Drawing.Size(15, 12);
			this.mibRead.TabIndex = 3;
			this.mibRead.TagText = "";
			// 
			// mibSelectAll
			// 
			this.mibSelectAll.BackColor = System.Drawing.SystemColors.Window;
			this.mibSelectAll.InputText = "";
			this.mibSelectAll.Location = new System.Drawing.Point(166, 20);
			this.mibSelectAll.MaintenanceInputProperty = null;
			this.mibSelectAll.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.mibSelectAll.MaxLength = 0;
			this.mibSelectAll.Name = "mibSelectAll";
			this.mibSelectAll.Size = new System.Drawing.Size(15, 12);
			this.mibSelectAll.TabIndex = 1;
			this.mibSelectAll.TagText = "";
			// 
			// mibCreateCorrectionFile
			// 
			this.mibCreateCorrectionFile.BackColor = System.Drawing.SystemColors.Window;
			this.mibCreateCorrectionFile.InputText = "";
			this.mibCreateCorrectionFile.Location = new System.Drawing.Point(166, 174);
			this.mibCreateCorrectionFile.MaintenanceInputProperty = null;
			this.mibCreateCorrectionFile.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.mibCreateCorrectionFile.MaxLength = 0;
			this.mibCreateCorrectionFile.Name = "mibCreateCorrectionFile";
			this.mibCreateCorrectionFile.Size = new System.Drawing.Size(15, 12);
			this.mibCreateCorrectionFile.TabIndex = 21;
			this.mibCreateCorrectionFile.TagText = "";
			// 
			// mibCreateSubmitFile
			// 
			this.mibCreateSubmitFile.BackColor = System.Drawing.SystemColors.Window;
			this.mibCreateSubmitFile.InputText = "";
			this.mibCreateSubmitFile.Location = new System.Drawing.Point(166, 156);
			this.mibCreateSubmitFile.MaintenanceInputProperty = null;
			this.mibCreateSubmitFile.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.mibCreateSubmitFile.MaxLength = 0;
			this.mibCreateSubmitFile.Name = "mibCreateSubmitFile";
			this.mibCreateSubmitFile.Size = new System.Drawing.Size(15, 12);
			this.mibCreateSubmitFile.TabIndex = 19;
			this.mibCreateSubmitFile.TagText = "";
			// 
			// lblCorrect
			// 
			this.lblCorrect.AutoSize = true;
			this.lblCorrect.Location = new System.Drawing.Point(10, 174);
			this.lblCorrect.Name = "lblCorrect";
			this.lblCorrect.Size = new System.Drawing.Size(108, 13);
			this.lblCorrect.TabIndex = 20;
			this.lblCorrect.Text = "Create Correction File";
			// 
			// lblSubmit
			// 
			this.lblSubmit.AutoSize = true;
			this.lblSubmit.Location = new System.Drawing.Point(10, 156);
			this.lblSubmit.Name = "lblSubmit";
			this.lblSubmit.Size = new System.Drawing.Size(92, 13);
			this.lblSubmit.TabIndex = 18;
			this.lblSubmit.Text = "Create Submit File";
			// 
			// UserProfileNACRS2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.mibCreateCorrectionFile);
			this.Controls.Add(this.mibCreateSubmitFile);
			this.Controls.Add(this.lblCorrect);
			this.Controls.Add(this.lblSubmit);
			this.Controls.Add(this.mibPrint);
			this.Controls.Add(this.mibPurge);
			this.Controls.Add(this.mibDelete);
			this.Controls.Add(this.mibEdit);
			this.Controls.Add(this.mibNew);
			this.Controls.Add(this.mibRead);
			this.Controls.Add(this.mibSelectAll);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblPrint);
			this.Controls.Add(this.lblPurge);
			this.Controls.Add(this.lblDelete);
			this.Controls.Add(this.lblEdit);
			this.Controls.Add(this.lblNew);
			this.Controls.Add(this.lblRead);
			this.Name = "UserProfileNACRS2";
			this.Size = new System.Drawing.Size(249, 221);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		#endregion
	}
}
