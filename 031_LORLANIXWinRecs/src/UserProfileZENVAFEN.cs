/*
 * Lets an operator view and edit a user profile's permission check boxes for one module, plus two
 * extra flags, storing each as a string entry in the shared IMaintenanceElements store. The host
 * drives the control through ExecuteAction. Fill loads the boxes from the store, New and Edit
 * unlock them, Keep writes them back, Cancel reloads them and Print opens a report selection. The
 * Read box gates the rest: while it is not "1", every other check box except Select All is cleared
 * and disabled. Value-change handlers set IsUpdated so the host can detect unsaved edits.
 */
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.SmartUI;
using LORLANIX.Common;
using LORLANIX.Utility;
using LORLANIX.ClientInterfaces;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// Summary description for UserProfileZENVAFEN.
	/// </summary>
	public class UserProfileZENVAFEN : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
		#region Controls and Class Level Variable Declarations
		/// <summary>
		/// Designer component container; Dispose releases it only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label lblShowCompleteMessage;
		private System.Windows.Forms.Label lblCorrect;
		private System.Windows.Forms.Label lblSubmit;
		private System.Windows.Forms.Label lblPrint;
		private System.Windows.Forms.Label lblPurge;
		private System.Windows.Forms.Label lblDelete;
		private System.Windows.Forms.Label lblEdit;
		private System.Windows.Forms.Label lblNew;
		private System.Windows.Forms.Label lblRead;
		/// <summary>
		/// Its value gates every other permission box; see CheckReadAccess.
		/// </summary>
		private MaintenanceInputBox mibRead;
		private MaintenanceInputBox mibNew;
		private MaintenanceInputBox mibEdit;
		private MaintenanceInputBox mibDelete;
		private MaintenanceInputBox mibPurge;
		private MaintenanceInputBox mibPrint;
		private MaintenanceInputBox mibCreateSubmitFile;
		private MaintenanceInputBox mibCreateCorrectionFile;
		private MaintenanceInputBox mibShowCompleteMessage;
		/// <summary>
		/// Checking it sets every other box to "1"; unchecking it leaves the other boxes unchanged.
		/// </summary>
		private MaintenanceInputBox mibSelectAll;
		private System.Windows.Forms.Label label1;
		private MaintenanceInputBox mibEditHistorical;
		private System.Windows.Forms.Label lblEditHistorical;
		#endregion

		#region Construction and Destruction
		public UserProfileZENVAFEN(IMaintenanceElements maintenanceElements)
		{
			InitializeComponent();
			// Must be assigned before Build, which reads CoreController from this store.
			MaintenanceElements = maintenanceElements;

			Build();

			// Add Input Focus Event Handling
			mibSelectAll.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			// All eleven boxes report focus through the same handler, which forwards it to the
			// base class.
			mibRead.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibNew.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibEdit.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibDelete.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibPurge.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibPrint.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibCreateSubmitFile.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibCreateCorrectionFile.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibShowCompleteMessage.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibEditHistorical.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
	
			// Add Input Value Changed Event Handling
			mibSelectAll.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibSelectAll_MaintenanceInputValueChanged);
			// Read and Select All get their own handlers because they change other boxes; the
			// remaining nine only mark the control as updated.
			mibRead.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibRead_MaintenanceInputValueChanged);
			mibNew.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibEdit.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibDelete.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibPurge.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibPrint.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibCreateSubmitFile.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibCreateCorrectionFile.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibShowCompleteMessage.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibEditHistorical.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);


	}

		#endregion
		/// <summary>
		/// Gets or sets the maintenance elements.
		/// </summary>
		/// <value>The maintenance elements.</value>
		private IMaintenanceElements MaintenanceElements { get; set; }

		#region Build Methods

		/// <summary>
		/// Hides the progress bar and message view, keeps the status bar, and builds every input
		/// box as a Check type against the core controller's detail.
		/// </summary>
		private void Build()
		{

			// Show and Hide Part of The Maintenance Work Area
			VisibleProgressBar = false;
			VisibleMessageView = false;
			VisibleStatusBar = true;

			// The Check data type is what CheckReadAccess filters on, so a box built with another
			// type is skipped there.
			mibSelectAll.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			mibRead.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			mibNew.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			mibEdit.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			mibDelete.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			mibPurge.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			mibPrint.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			mibCreateSubmitFile.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			mibCreateCorrectionFile.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			mibShowCompleteMessage.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			mibEditHistorical.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
		}

		#endregion


		/// <summary>
		/// Passes the requested enabled state to the shared helper for all direct child controls,
		/// unless the profile has a role.
		/// </summary>
		private void SetControlsRecordState(bool enable)
		{
			// RoleID is parsed as a long, and any value above zero forces false. For example, "5"
			// in Edit state still passes false to the helper.
			if (cCommonMethods.ParseLong(MaintenanceElements["RoleID"]) > 0)
			{
				enable = false;
			}
			cSetXceedControlsRecordState.Execute(this.Controls, enable);
		}

		/// <summary>
		/// Applies the Read gate after the record state has been set, so it can override what
		/// SetControlsRecordState did.
		/// </summary>
		private void CheckReadAccess()
		{
			if (mibRead.InputText == "1")
			{
				// Check boxes are re-enabled only while editing or creating a record with a RoleID
				// of zero. Otherwise the state left by SetControlsRecordState stands.
				if ((MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New) && cCommonMethods.ParseLong(MaintenanceElements["RoleID"]) == 0)
				{
					foreach (Control myControl in this.Controls)
					{
						if (myControl is MaintenanceInputBox && ((MaintenanceInputBox)myControl).MaintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.Check)
						{
							((MaintenanceInputBox)myControl).EnableControl(true);
						}
					}
				}
			}
			else
			{
				foreach (Control myControl in this.Controls)
				{
					// Matches by the Name strings set in the designer, so renaming mibRead or
					// mibSelectAll would cause them to be cleared and disabled too. This branch
					// runs whatever the record state is.
					if (myControl is MaintenanceInputBox && ((MaintenanceInputBox)myControl).MaintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.Check && myControl.Name != "mibRead" && myControl.Name != "mibSelectAll")
					{	
						((MaintenanceInputBox)myControl).InputText = "0";
						((MaintenanceInputBox)myControl).EnableControl(false);
					}
				}
			}
		}

		/// <summary>
		/// Saves the box values through Keep, yet always reports false to the caller.
		/// </summary>
		private bool Release()
		{
			Keep();
			return false;
		}

		/// <summary>
		/// Reloads every box from the store, applies the record state and Read gate, then marks the
		/// control unchanged.
		/// </summary>
		private void Fill()
		{
			cClearXceedControls.Execute(this.Controls);

			// Fill Input Boxes with record data ...
			mibSelectAll.InputText = MaintenanceElements[400000.ToString() + "SelectAll"];
			// Keys are plain concatenations, so this one reads "ModuleOperation400000Read". Keep
			// writes to the same keys, so any key change must be made in both methods.
			mibRead.InputText = MaintenanceElements["ModuleOperation" + 400000.ToString() + "Read"];
			mibNew.InputText = MaintenanceElements["ModuleOperation" + 400000.ToString() + "New"];
			mibEdit.InputText = MaintenanceElements["ModuleOperation" + 400000.ToString() + "Edit"];
			mibDelete.InputText = MaintenanceElements["ModuleOperation" + 400000.ToString() + "Delete"];
			mibPurge.InputText = MaintenanceElements["ModuleOperation" + 400000.ToString() + "Purge"];
			mibPrint.InputText = MaintenanceElements["ModuleOperation" + 400000.ToString() + "Print"];
			mibCreateSubmitFile.InputText = MaintenanceElements["ModuleOperation" + 400000.ToString() + "Submit"];
			mibCreateCorrectionFile.InputText = MaintenanceElements["ModuleOperation" + 400000.ToString() + "Correct"];
			mibShowCompleteMessage.InputText = MaintenanceElements["ShowCompleteZENVAFEN"];
			mibEditHistorical.InputText = MaintenanceElements["EditHistoricalZENVAFEN"];

			// Only Edit and New request enabled boxes; the RoleID check may still turn that off.
			SetControlsRecordState(MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);
			// IsUpdated is reset after this call, so any box changes made while loading or gating
			// leave the control unchanged.
			CheckReadAccess();

			// Set "Updated" flag to false ...
			IsUpdated = false;
		}

		/// <summary>
		/// Clears the boxes, then unlocks them subject to RoleID and the Read gate. With Read now
		/// cleared, every box except Read and Select All ends up at "0" and disabled.
		/// </summary>
		private void New()
		{
			cClearXceedControls.Execute(this.Controls);
			SetControlsRecordState(true);
			CheckReadAccess();
		}
		/// <summary>
		/// Unlocks the current values without clearing them, subject to RoleID and the Read gate.
		/// </summary>
		private void Edit()
		{
			SetControlsRecordState(true);
			CheckReadAccess();
		}

		/// <summary>
		/// Copies each box's text back into the store under the keys Fill reads, then reports
		/// success.
		/// </summary>
		private bool Keep()
		{
			MaintenanceElements[400000.ToString() + "SelectAll"] = mibSelectAll.InputText;
			MaintenanceElements["ModuleOperation" + 400000.ToString() + "Read"] = mibRead.InputText;
			MaintenanceElements["ModuleOperation" + 400000.ToString() + "New"] = mibNew.InputText;
			MaintenanceElements["ModuleOperation" + 400000.ToString() + "Edit"] = mibEdit.InputText;
			MaintenanceElements["ModuleOperation" + 400000.ToString() + "Delete"] = mibDelete.InputText;
			MaintenanceElements["ModuleOperation" + 400000.ToString() + "Purge"] = mibPurge.InputText;
			MaintenanceElements["ModuleOperation" + 400000.ToString() + "Print"] = mibPrint.InputText;
			MaintenanceElements["ModuleOperation" + 400000.ToString() + "Submit"] = mibCreateSubmitFile.InputText;
			MaintenanceElements["ModuleOperation" + 400000.ToString() + "Correct"] = mibCreateCorrectionFile.InputText;
			MaintenanceElements["ShowCompleteZENVAFEN"] = mibShowCompleteMessage.InputText;
			MaintenanceElements["EditHistoricalZENVAFEN"] = mibEditHistorical.InputText;
		

			return true;
		}

		/// <summary>
		/// Discards edits by reloading from the store, which also resets IsUpdated.
		/// </summary>
		private void Cancel()
		{
			Fill();
		}

	#region IMaintenanceWorkAreaType Members
		/// <summary>
		/// Exectutes maintenance actions for Profile
		/// </summary>
		public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
		{
			// Release returns false, while Keep and Verify return true. Fill, New, Edit, Cancel,
			// Print and any unlisted action fall through to false.
			switch (maintenanceAction)
			{
				case (eMaintenanceAction.Release):
					return Release();
				case (eMaintenanceAction.Fill):
					Fill();
					break;
				case (eMaintenanceAction.New):
					New();
					break;
				case (eMaintenanceAction.Edit):
					Edit();
					break;
				case (eMaintenanceAction.Keep):
					return Keep();
				case (eMaintenanceAction.Cancel):
					Cancel();
					break;
				case eMaintenanceAction.Print:
					// Opens report selection for the current record, passing the work area's
					// LookUpTableName attribute and the "User" context.
					cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "User"); 
					break;
                case eMaintenanceAction.Verify:
                    // Accepts without checking any box values.
                    return true;
			}
			return false;
		}

		#endregion

		/// <summary>
		/// On a key-down message (0x100) for the Enter key (code 13), moves focus forward as Tab
		/// would. The message still reaches the base handler afterwards.
		/// </summary>
		protected override bool ProcessKeyPreview(ref Message m)
		{
			if (m.Msg == 0x100 && (int)m.WParam == (int)13)
			{
				this.ProcessTabKey(true);
			}

			return base.ProcessKeyPreview(ref m);
		}
		#region Event Handlers


		/// <summary>
		/// Lets the parent work area react to focus on any of the boxes.
		/// </summary>
		private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
		{
			// Notify parent about focus event on maintenance field (maintenance input box in this case)
			OnMaintenanceFieldFocus((MaintenanceInputBox)maintenanceInputBox);
		}


		/// <summary>
		/// Shared by the nine boxes that need no side effects beyond flagging unsaved changes.
		/// </summary>
		private void MaintenanceInputValueChanged_EventHandler(string value)
		{
			IsUpdated = true;
		}
		#endregion





		/// <summary>
		/// Acts only when the box reads "1"; any other value leaves the other ten boxes as they
		/// are.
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
				mibCreateSubmitFile.InputText = "1";
				mibCreateCorrectionFile.InputText = "1";
				mibShowCompleteMessage.InputText = "1";
				mibEditHistorical.InputText = "1";
			}
		}

		/// <summary>
		/// Reapplies the Read gate immediately, so clearing Read clears and disables the dependent
		/// boxes at once.
		/// </summary>
		private void mibRead_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
			CheckReadAccess();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the managed components only on an explicit dispose, then always lets the
			// base class release its own resources.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}




		#region Generated Windows Form Designed Code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			lblShowCompleteMessage = new System.Windows.Forms.Label();
			lblCorrect = new System.Windows.Forms.Label();
			lblSubmit = new System.Windows.Forms.Label();
			lblPrint = new System.Windows.Forms.Label();
			lblPurge = new System.Windows.Forms.Label();
			lblDelete = new System.Windows.Forms.Label();
			lblEdit = new System.Windows.Forms.Label();
			lblNew = new System.Windows.Forms.Label();
			lblRead = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			mibSelectAll = new MaintenanceInputBox();
			mibShowCompleteMessage = new MaintenanceInputBox();
			mibCreateCorrectionFile = new MaintenanceInputBox();
			mibCreateSubmitFile = new MaintenanceInputBox();
			mibPrint = new MaintenanceInputBox();
			mibPurge = new MaintenanceInputBox();
			mibDelete = new MaintenanceInputBox();
			mibEdit = new MaintenanceInputBox();
			mibNew = new MaintenanceInputBox();
			mibRead = new MaintenanceInputBox();
			mibEditHistorical = new MaintenanceInputBox();
			lblEditHistorical = new System.Windows.Forms.Label();
			SuspendLayout();
			// 
			// lblShowCompleteMessage
			// 
			lblShowCompleteMessage.AutoSize = true;
			lblShowCompleteMessage.Location = new System.Drawing.Point(15, 308);
			lblShowCompleteMessage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblShowCompleteMessage.Name = "lblShowCompleteMessage";
			lblShowCompleteMessage.Size = new System.Drawing.Size(190, 20);
			lblShowCompleteMessage.TabIndex = 24;
			lblShowCompleteMessage.Text = "Show Complete Message";
			// 
			// lblCorrect
			// 
			lblCorrect.AutoSize = true;
			lblCorrect.Location = new System.Drawing.Point(15, 277);
			lblCorrect.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblCorrect.Name = "lblCorrect";
			lblCorrect.Size = new System.Drawing.Size(163, 20);
			lblCorrect.TabIndex = 16;
			lblCorrect.Text = "Create Correction File";
			// 
			// lblSubmit
			// 
			lblSubmit.AutoSize = true;
			lblSubmit.Location = new System.Drawing.Point(15, 246);
			lblSubmit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblSubmit.Name = "lblSubmit";
			lblSubmit.Size = new System.Drawing.Size(140, 20);
			lblSubmit.TabIndex = 14;
			lblSubmit.Text = "Create Submit File";
			// 
			// lblPrint
			// 
			lblPrint.AutoSize = true;
			lblPrint.Location = new System.Drawing.Point(15, 215);
			lblPrint.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblPrint.Name = "lblPrint";
			lblPrint.Size = new System.Drawing.Size(41, 20);
			lblPrint.TabIndex = 12;
			lblPrint.Text = "Print";
			// 
			// lblPurge
			// 
			lblPurge.AutoSize = true;
			lblPurge.Location = new System.Drawing.Point(15, 185);
			lblPurge.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblPurge.Name = "lblPurge";
			lblPurge.Size = new System.Drawing.Size(51, 20);
			lblPurge.TabIndex = 10;
			lblPurge.Text = "Purge";
			// 
			// lblDelete
			// 
			lblDelete.AutoSize = true;
			lblDelete.Location = new System.Drawing.Point(15, 154);
			lblDelete.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblDelete.Name = "lblDelete";
			lblDelete.Size = new System.Drawing.Size(56, 20);
			lblDelete.TabIndex = 8;
			lblDelete.Text = "Delete";
			// 
			// lblEdit
			// 
			lblEdit.AutoSize = true;
			lblEdit.Location = new System.Drawing.Point(15, 123);
			lblEdit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblEdit.Name = "lblEdit";
			lblEdit.Size = new System.Drawing.Size(37, 20);
			lblEdit.TabIndex = 6;
			lblEdit.Text = "Edit";
			// 
			// lblNew
			// 
			lblNew.AutoSize = true;
			lblNew.Location = new System.Drawing.Point(15, 92);
			lblNew.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblNew.Name = "lblNew";
			lblNew.Size = new System.Drawing.Size(40, 20);
			lblNew.TabIndex = 4;
			lblNew.Text = "New";
			// 
			// lblRead
			// 
			lblRead.AutoSize = true;
			lblRead.Location = new System.Drawing.Point(15, 62);
			lblRead.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblRead.Name = "lblRead";
			lblRead.Size = new System.Drawing.Size(48, 20);
			lblRead.TabIndex = 2;
			lblRead.Text = "Read";
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(15, 31);
			label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(75, 20);
			label1.TabIndex = 0;
			label1.Text = "Select All";
			// 
			// mibSelectAll
			// 
			mibSelectAll.BackColor = System.Drawing.SystemColors.Window;
			mibSelectAll.InputText = "";
			mibSelectAll.Location = new System.Drawing.Point(240, 31);
			mibSelectAll.MaintenanceInputProperty = null;
			mibSelectAll.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			mibSelectAll.MaxLength = 0;
			mibSelectAll.Name = "mibSelectAll";
			mibSelectAll.Size = new System.Drawing.Size(22, 18);
			mibSelectAll.TabIndex = 1;
			mibSelectAll.TagText = "";
			// 
			// mibShowCompleteMessage
			// 
			mibShowCompleteMessage.BackColor = System.Drawing.SystemColors.Window;
			mibShowCompleteMessage.InputText = "";
			mibShowCompleteMessage.Location = new System.Drawing.Point(240, 308);
			mibShowCompleteMessage.MaintenanceInputProperty = null;
			mibShowCompleteMessage.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			mibShowCompleteMessage.MaxLength = 0;
			mibShowCompleteMessage.Name = "mibShowCompleteMessage";
			mibShowCompleteMessage.Size = new System.Drawing.Size(22, 18);
			mibShowCompleteMessage.TabIndex = 25;
			mibShowCompleteMessage.TagText = "";
			// 
			// mibCreateCorrectionFile
			// 
			mibCreateCorrectionFile.BackColor = System.Drawing.SystemColors.Window;
			mibCreateCorrectionFile.InputText = "";
			mibCreateCorrectionFile.Location = new System.Drawing.Point(240, 277);
			mibCreateCorrectionFile.MaintenanceInputProperty = null;
			mibCreateCorrectionFile.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			mibCreateCorrectionFile.MaxLength = 0;
			mibCreateCorrectionFile.Name = "mibCreateCorrectionFile";
			mibCreateCorrectionFile.Size = new System.Drawing.Size(22, 18);
			mibCreateCorrectionFile.TabIndex = 17;
			mibCreateCorrectionFile.TagText = "";
			// 
			// mibCreateSubmitFile
			// 
			mibCreateSubmitFile.BackColor = System.Drawing.SystemColors.Window;
			mibCreateSubmitFile.InputText = "";
			mibCreateSubmitFile.Location = new System.Drawing.Point(240, 246);
			mibCreateSubmitFile.MaintenanceInputProperty = null;
			mibCreateSubmitFile.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			mibCreateSubmitFile.MaxLength = 0;
			mibCreateSubmitFile.Name = "mibCreateSubmitFile";
			mibCreateSubmitFile.Size = new System.Drawing.Size(22, 18);
			mibCreateSubmitFile.TabIndex = 15;
			mibCreateSubmitFile.TagText = "";
			// 
			// mibPrint
			// 
			mibPrint.BackColor = System.Drawing.SystemColors.Window;
			mibPrint.InputText = "";
			mibPrint.Location = new System.Drawing.Point(240, 215);
			mibPrint.MaintenanceInputProperty = null;
			mibPrint.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			mibPrint.MaxLength = 0;
			mibPrint.Name = "mibPrint";
			mibPrint.Size = new System.Drawing.Size(22, 18);
			mibPrint.TabIndex = 13;
			mibPrint.TagText = "";
			// 
			// mibPurge
			// 
			mibPurge.BackColor = System.Drawing.SystemColors.Window;
			mibPurge.InputText = "";
			mibPurge.Location = new System.Drawing.Point(240, 185);
			mibPurge.MaintenanceInputProperty = null;
			mibPurge.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			mibPurge.MaxLength = 0;
			mibPurge.Name = "mibPurge";
			mibPurge.Size = new System.Drawing.Size(22, 18);
			mibPurge.TabIndex = 11;
			mibPurge.TagText = "";
			// 
			// mibDelete
			// 
			mibDelete.BackColor = System.Drawing.SystemColors.Window;
			mibDelete.InputText = "";
			mibDelete.Location = new System.Drawing.Point(240, 154);
			mibDelete.MaintenanceInputProperty = null;
			mibDelete.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			mibDelete.MaxLength = 0;
			mibDelete.Name = "mibDelete";
			mibDelete.Size = new System.Drawing.Size(22, 18);
			mibDelete.TabIndex = 9;
			mibDelete.TagText = "";
			// 
			// mibEdit
			// 
			mibEdit.BackColor = System.Drawing.SystemColors.Window;
			mibEdit.InputText = "";
			mibEdit.Location = new System.Drawing.Point(240, 123);
			mibEdit.MaintenanceInputProperty = null;
			mibEdit.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			mibEdit.MaxLength = 0;
			mibEdit.Name = "mibEdit";
			mibEdit.Size = new System.Drawing.Size(22, 18);
			mibEdit.TabIndex = 7;
			mibEdit.TagText = "";
			// 
			// mibNew
			// 
			mibNew.BackColor = System.Drawing.SystemColors.Window;
			mibNew.InputText = "";
			mibNew.Location = new System.Drawing.Point(240, 92);
			mibNew.MaintenanceInputProperty = null;
			mibNew.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			mibNew.MaxLength = 0;
			mibNew.Name = "mibNew";
			mibNew.Size = new System.Drawing.Size(22, 18);
			mibNew.TabIndex = 5;
			mibNew.TagText = "";
			// 
			// mibRead
			// 
			mibRead.BackColor = System.Drawing.SystemColors.Window;
			mibRead.InputText = "";
			mibRead.Location = new System.Drawing.Point(240, 62);
			mibRead.MaintenanceInputProperty = null;
			mibRead.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			mibRead.MaxLength = 0;
			mibRead.Name = "mibRead";
			mibRead.Size = new System.Drawing.Size(22, 18);
			mibRead.TabIndex = 3;
			mibRead.TagText = "";
			// 
			// mibEditHistorical
			// 
			mibEditHistorical.BackColor = System.Drawing.SystemColors.Window;
			mibEditHistorical.InputText = "";
			mibEditHistorical.Location = new System.Drawing.Point(240, 340);
			mibEditHistorical.MaintenanceInputProperty = null;
			mibEditHistorical.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			mibEditHistorical.MaxLength = 0;
			mibEditHistorical.Name = "mibEditHistorical";
			mibEditHistorical.Size = new System.Drawing.Size(22, 18);
			mibEditHistorical.TabIndex = 27;
			mibEditHistorical.TagText = "";
			// 
			// lblEditHistorical
			// 
			lblEditHistorical.AutoSize = true;
			lblEditHistorical.Location = new System.Drawing.Point(15, 340);
			lblEditHistorical.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblEditHistorical.Name = "lblEditHistorical";
			lblEditHistorical.Size = new System.Drawing.Size(184, 20);
			lblEditHistorical.TabIndex = 26;
			lblEditHistorical.Text = "Edit Historical (pre-2014)";
			// 
			// UserProfileZENVAFEN
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			AutoScroll = true;
			Controls.Add(mibEditHistorical);
			Controls.Add(lblEditHistorical);
			Controls.Add(mibSelectAll);
			Controls.Add(label1);
			Controls.Add(mibShowCompleteMessage);
			Controls.Add(mibCreateCorrectionFile);
			Controls.Add(mibCreateSubmitFile);
			Controls.Add(mibPrint);
			Controls.Add(mibPurge);
			Controls.Add(mibDelete);
			Controls.Add(mibEdit);
			Controls.Add(mibNew);
			Controls.Add(mibRead);
			Controls.Add(lblPrint);
			Controls.Add(lblPurge);
			Controls.Add(lblDelete);
			Controls.Add(lblEdit);
			Controls.Add(lblNew);
			Controls.Add(lblRead);
			Controls.Add(lblCorrect);
			Controls.Add(lblSubmit);
			Controls.Add(lblShowCompleteMessage);
			Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			Name = "UserProfileZENVAFEN";
			Size = new System.Drawing.Size(324, 442);
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}
}
