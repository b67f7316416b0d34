/*
 * A WinForms maintenance panel of check boxes that loads, edits and stores per-operation flags for
 * a user through a shared string-keyed store, MaintenanceElements. The host drives it through
 * ExecuteAction: Fill copies store values into the boxes, New and Edit unlock them, Keep writes
 * them back, and Cancel reloads them. Two rules decide which boxes can change. A positive RoleID
 * locks every box. While Read is unchecked, every other operation box except Select All is cleared
 * and disabled. Checking Select All ticks every other box.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Tools;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// Implements IMaintenanceWorkAreaType so the maintenance host can place it and send it
	/// actions; layout comes from InitializeComponent and behaviour from the private action
	/// methods.
	/// </summary>
	public class UserProfileOCAN : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
		private IContainer components;
		private Label lblShowCompleteMessage;
		private Label lblCorrect;
		private Label lblSubmit;
		private Label lblPrint;
		private Label lblPurge;
		private Label lblDelete;
		private Label lblEdit;
		private Label lblNew;
		private Label lblRead;
		private MaintenanceInputBox mibRead;
		private MaintenanceInputBox mibNew;
		private MaintenanceInputBox mibEdit;
		private MaintenanceInputBox mibDelete;
		private MaintenanceInputBox mibPurge;
		private MaintenanceInputBox mibPrint;
		private MaintenanceInputBox mibCreateSubmitFile;
		private MaintenanceInputBox mibCreateCorrectionFile;
		private MaintenanceInputBox mibShowCompleteMessage;
		private MaintenanceInputBox mibSelectAll;
		private Label label1;
        private MaintenanceInputBox mibReSetSubmissions;
        private Label lblReSetSubmissions;
        private MaintenanceInputBox mibEditHistorical;
        private Label lblEditHistorical;

        /// <summary>
        /// InitializeComponent must run first because it creates the boxes. MaintenanceElements
        /// must be set before Build, since Build reads its CoreController. Events are wired last,
        /// after every box exists and is built.
        /// </summary>
        public UserProfileOCAN(IMaintenanceElements maintenanceElements)
		{
			InitializeComponent();

			MaintenanceElements = maintenanceElements;

			Build();

			mibSelectAll.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
			mibRead.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
			mibNew.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
			mibEdit.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
			mibDelete.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
			mibPurge.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
			mibPrint.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
			mibCreateSubmitFile.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
			mibCreateCorrectionFile.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
			mibShowCompleteMessage.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibReSetSubmissions.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibEditHistorical.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;

            // Select All and Read get their own value-changed handlers because they change other
            // boxes. The remaining boxes only mark the panel as updated.
            mibSelectAll.MaintenanceInputValueChanged += mibSelectAll_MaintenanceInputValueChanged;
			mibRead.MaintenanceInputValueChanged += mibRead_MaintenanceInputValueChanged;
			mibNew.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
			mibEdit.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
			mibDelete.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
			mibPurge.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
			mibPrint.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
			mibCreateSubmitFile.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
			mibCreateCorrectionFile.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
			mibShowCompleteMessage.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibReSetSubmissions.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibEditHistorical.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
        }

		/// <summary>
		/// Shared store that Fill reads from and Keep writes to; values are strings, and a box
		/// counts as ticked when its text is "1".
		/// </summary>
		private IMaintenanceElements MaintenanceElements { get; set; }

		/// <summary>
		/// Every box is built as the Check data type. CheckReadAccess picks the boxes to enable or
		/// clear by that type, so a box built with another type would fall outside the Read rule.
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
			mibCreateSubmitFile.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			mibCreateCorrectionFile.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			mibShowCompleteMessage.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibReSetSubmissions.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibEditHistorical.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
        }

        /// <summary>
        /// A RoleID that parses above zero overrides the caller, so the boxes stay locked even in
        /// Edit or New mode.
        /// </summary>
        private void SetControlsRecordState(bool enable)
		{
			if (cCommonMethods.ParseLong(MaintenanceElements["RoleID"]) > 0) enable = false;
			
			cSetXceedControlsRecordState.Execute(Controls, enable);
		}

		/// <summary>
		/// With Read ticked, Check boxes are re-enabled only under the same condition
		/// SetControlsRecordState uses: Edit or New state and a RoleID of zero. Otherwise their
		/// enabled state is left as it is.
		/// </summary>
		private void CheckReadAccess()
		{
			if (mibRead.InputText == "1")
			{
				if ((MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New) && cCommonMethods.ParseLong(MaintenanceElements["RoleID"]) == 0)
				{
					foreach (Control ctl in Controls)
					{
						if (ctl is MaintenanceInputBox mib && mib.MaintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.Check)
							mib.EnableControl(true);
					}
				}
			}
			else
			{
				// With Read unticked, every other operation is forced to "0" and disabled, so no
				// operation stays granted without Read. Read and Select All are skipped so the
				// user can still tick them.
				foreach (Control ctl in Controls)
				{
					// These comparisons match the Name strings set in InitializeComponent, so
					// renaming either control there breaks this exclusion.
					if (ctl is MaintenanceInputBox mib && mib.MaintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.Check && ctl.Name != "mibRead" && ctl.Name != "mibSelectAll")
					{
						mib.InputText = "0";
						mib.EnableControl(false);
					}
				}
			}
		}

		/// <summary>
		/// Saves the box values into the store before the panel is released, then reports false to
		/// the host.
		/// </summary>
		private bool Release()
		{
			Keep();

			return false;
		}

		/// <summary>
		/// Keys are built from the integer value of a module ID. For a module number N, Read is
		/// stored as "ModuleOperationNRead" and Select All as "NSelectAll". Fill reads only the
		/// CurrentOCAN_Core keys.
		/// </summary>
		private void Fill()
		{
			cClearXceedControls.Execute(Controls);

			mibSelectAll.InputText = MaintenanceElements[((int)eModuleID.CurrentOCAN_Core).ToString() + "SelectAll"];

			mibRead.InputText = MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentOCAN_Core).ToString() + "Read"];
			mibNew.InputText = MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentOCAN_Core).ToString() + "New"];
			mibEdit.InputText = MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentOCAN_Core).ToString() + "Edit"];
			mibDelete.InputText = MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentOCAN_Core).ToString() + "Delete"];
			mibPurge.InputText = MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentOCAN_Core).ToString() + "Purge"];
			mibPrint.InputText = MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentOCAN_Core).ToString() + "Print"];
			mibCreateSubmitFile.InputText = MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentOCAN_Core).ToString() + "Submit"];
			mibCreateCorrectionFile.InputText = MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentOCAN_Core).ToString() + "Correct"];
			mibShowCompleteMessage.InputText = MaintenanceElements["ShowCompleteOCAN"];
            mibReSetSubmissions.InputText = MaintenanceElements["CanReSetOCAN"];
            mibEditHistorical.InputText = MaintenanceElements["EditHistoricalOCAN"];

            // The general enable runs first and the Read rule second, so an unticked Read can
            // still disable boxes that were just enabled. IsUpdated is cleared last so that values
            // loaded here are not counted as user changes.
            SetControlsRecordState(MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);
			CheckReadAccess();
			IsUpdated = false;
		}

		/// <summary>
		/// All boxes are cleared and unlocked without applying the Read rule, so every box starts
		/// enabled unless RoleID is positive.
		/// </summary>
		private void New()
		{
			cClearXceedControls.Execute(Controls);
			SetControlsRecordState(true);
		}

		private void Edit()
		{
			SetControlsRecordState(true);
			CheckReadAccess();
		}

		/// <summary>
		/// The eight operation flags are written under three module IDs: Core, Self and Full. All
		/// three therefore always hold the same values after a save. Select All is stored only
		/// under the Core ID, which is the only one Fill reads back.
		/// </summary>
		private bool Keep()
		{
			MaintenanceElements[((int)eModuleID.CurrentOCAN_Core).ToString() + "SelectAll"] = mibSelectAll.InputText;

			MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentOCAN_Core).ToString() + "Read"] = mibRead.InputText;
			MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentOCAN_Core).ToString() + "New"] = mibNew.InputText;
			MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentOCAN_Core).ToString() + "Edit"] = mibEdit.InputText;
			MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentOCAN_Core).ToString() + "Delete"] = mibDelete.InputText;
			MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentOCAN_Core).ToString() + "Purge"] = mibPurge.InputText;
			MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentOCAN_Core).ToString() + "Print"] = mibPrint.InputText;
			MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentOCAN_Core).ToString() + "Submit"] = mibCreateSubmitFile.InputText;
			MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentOCAN_Core).ToString() + "Correct"] = mibCreateCorrectionFile.InputText;

			MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentOCAN_Self).ToString() + "Read"] = mibRead.InputText;
			MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentOCAN_Self).ToString() + "New"] = mibNew.InputText;
			MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentOCAN_Self).ToString() + "Edit"] = mibEdit.InputText;
			MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentOCAN_Self).ToString() + "Delete"] = mibDelete.InputText;
			MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentOCAN_Self).ToString() + "Purge"] = mibPurge.InputText;
			MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentOCAN_Self).ToString() + "Print"] = mibPrint.InputText;
			MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentOCAN_Self).ToString() + "Submit"] = mibCreateSubmitFile.InputText;
			MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentOCAN_Self).ToString() + "Correct"] = mibCreateCorrectionFile.InputText;

			MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentOCAN_Full).ToString() + "Read"] = mibRead.InputText;
			MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentOCAN_Full).ToString() + "New"] = mibNew.InputText;
			MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentOCAN_Full).ToString() + "Edit"] = mibEdit.InputText;
			MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentOCAN_Full).ToString() + "Delete"] = mibDelete.InputText;
			MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentOCAN_Full).ToString() + "Purge"] = mibPurge.InputText;
			MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentOCAN_Full).ToString() + "Print"] = mibPrint.InputText;
			MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentOCAN_Full).ToString() + "Submit"] = mibCreateSubmitFile.InputText;
			MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentOCAN_Full).ToString() + "Correct"] = mibCreateCorrectionFile.InputText;

			MaintenanceElements["ShowCompleteOCAN"] = mibShowCompleteMessage.InputText;
            MaintenanceElements["CanReSetOCAN"] = mibReSetSubmissions.InputText;
            MaintenanceElements["EditHistoricalOCAN"] = mibEditHistorical.InputText;

            return true;
		}

		/// <summary>
		/// Discards edits made in the boxes by reloading the values the store still holds, since
		/// nothing was kept.
		/// </summary>
		private void Cancel()
		{
			Fill();
		}

		/// <summary>
		/// Release, Keep and Verify return their own result. Every other action, including unknown
		/// ones, returns false. Print opens report selection for the current RecordID, using the
		/// work area's LookUpTableName attribute.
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
					LORLANIX.WinRecs.cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "User", null);
					break;
				case eMaintenanceAction.Verify:
					return true;
			}

			return false;
		}

		/// <summary>
		/// Message 256 is the Windows key-down message and key code 13 is Enter. Enter moves focus
		/// to the next control as Tab would. The message is still passed to the base handler.
		/// </summary>
		protected override bool ProcessKeyPreview(ref Message m)
		{
			if (m.Msg == 256 && (int)m.WParam == 13) this.ProcessTabKey(true);

			return base.ProcessKeyPreview(ref m);
		}

		/// <summary>
		/// Forwards focus from any box to the base class so the host can react to the focused
		/// field.
		/// </summary>
		private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
		{
			OnMaintenanceFieldFocus(maintenanceInputBox);
		}

		private void MaintenanceInputValueChanged_EventHandler(string value)
		{
			IsUpdated = true;
		}

		/// <summary>
		/// Only ticking Select All has an effect: it sets all eleven other boxes to "1". Unticking
		/// it leaves them unchanged.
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
                mibReSetSubmissions.InputText = "1";
                mibEditHistorical.InputText = "1";
            }
        }

		/// <summary>
		/// Each change to Read re-applies the Read rule, so unticking it clears and disables the
		/// other operation boxes at once.
		/// </summary>
		private void mibRead_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
			CheckReadAccess();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout places labels at x 15 and boxes at x 240, one row per operation. Each
		/// label's tab index directly precedes its box's. The Name values set here are used by
		/// CheckReadAccess.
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
			mibReSetSubmissions = new MaintenanceInputBox();
			lblReSetSubmissions = new System.Windows.Forms.Label();
            mibEditHistorical = new MaintenanceInputBox();
            lblEditHistorical = new System.Windows.Forms.Label();
			SuspendLayout();
			lblShowCompleteMessage.AutoSize = true;
			lblShowCompleteMessage.Location = new System.Drawing.Point(15, 308);
			lblShowCompleteMessage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblShowCompleteMessage.Name = "lblShowCompleteMessage";
			lblShowCompleteMessage.Size = new System.Drawing.Size(190, 20);
			lblShowCompleteMessage.TabIndex = 24;
			lblShowCompleteMessage.Text = "Show Complete Message";
			lblCorrect.AutoSize = true;
			lblCorrect.Location = new System.Drawing.Point(15, 277);
			lblCorrect.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblCorrect.Name = "lblCorrect";
			lblCorrect.Size = new System.Drawing.Size(163, 20);
			lblCorrect.TabIndex = 16;
			lblCorrect.Text = "Create Correction File";
			lblSubmit.AutoSize = true;
			lblSubmit.Location = new System.Drawing.Point(15, 246);
			lblSubmit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblSubmit.Name = "lblSubmit";
			lblSubmit.Size = new System.Drawing.Size(140, 20);
			lblSubmit.TabIndex = 14;
			lblSubmit.Text = "Create Submit File";
			lblPrint.AutoSize = true;
			lblPrint.Location = new System.Drawing.Point(15, 215);
			lblPrint.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblPrint.Name = "lblPrint";
			lblPrint.Size = new System.Drawing.Size(41, 20);
			lblPrint.TabIndex = 12;
			lblPrint.Text = "Print";
			lblPurge.AutoSize = true;
			lblPurge.Location = new System.Drawing.Point(15, 185);
			lblPurge.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblPurge.Name = "lblPurge";
			lblPurge.Size = new System.Drawing.Size(51, 20);
			lblPurge.TabIndex = 10;
			lblPurge.Text = "Purge";
			lblDelete.AutoSize = true;
			lblDelete.Location = new System.Drawing.Point(15, 154);
			lblDelete.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblDelete.Name = "lblDelete";
			lblDelete.Size = new System.Drawing.Size(56, 20);
			lblDelete.TabIndex = 8;
			lblDelete.Text = "Delete";
			lblEdit.AutoSize = true;
			lblEdit.Location = new System.Drawing.Point(15, 123);
			lblEdit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblEdit.Name = "lblEdit";
			lblEdit.Size = new System.Drawing.Size(37, 20);
			lblEdit.TabIndex = 6;
			lblEdit.Text = "Edit";
			lblNew.AutoSize = true;
			lblNew.Location = new System.Drawing.Point(15, 92);
			lblNew.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblNew.Name = "lblNew";
			lblNew.Size = new System.Drawing.Size(40, 20);
			lblNew.TabIndex = 4;
			lblNew.Text = "New";
			lblRead.AutoSize = true;
			lblRead.Location = new System.Drawing.Point(15, 62);
			lblRead.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblRead.Name = "lblRead";
			lblRead.Size = new System.Drawing.Size(48, 20);
			lblRead.TabIndex = 2;
			lblRead.Text = "Read";
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(15, 31);
			label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(75, 20);
			label1.TabIndex = 0;
			label1.Text = "Select All";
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
            mibReSetSubmissions.BackColor = System.Drawing.SystemColors.Window;
            mibReSetSubmissions.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            mibReSetSubmissions.InputText = "";
            mibReSetSubmissions.Location = new System.Drawing.Point(240, 338);
            mibReSetSubmissions.MaintenanceInputProperty = null;
            mibReSetSubmissions.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibReSetSubmissions.MaxLength = 0;
            mibReSetSubmissions.Name = "mibReSetSubmissions";
            mibReSetSubmissions.Size = new System.Drawing.Size(22, 18);
            mibReSetSubmissions.TabIndex = 27;
            mibReSetSubmissions.TagText = "";
            lblReSetSubmissions.AutoSize = true;
            lblReSetSubmissions.Location = new System.Drawing.Point(15, 338);
            lblReSetSubmissions.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblReSetSubmissions.Name = "lblReSetSubmissions";
            lblReSetSubmissions.Size = new System.Drawing.Size(158, 20);
            lblReSetSubmissions.TabIndex = 26;
            lblReSetSubmissions.Text = "Re-Set Submissions ";
            //
            // mibEditHistorical
            //
            mibEditHistorical.BackColor = System.Drawing.SystemColors.Window;
            mibEditHistorical.InputText = "";
            mibEditHistorical.Location = new System.Drawing.Point(240, 367);
            mibEditHistorical.MaintenanceInputProperty = null;
            mibEditHistorical.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibEditHistorical.MaxLength = 0;
            mibEditHistorical.Name = "mibEditHistorical";
            mibEditHistorical.Size = new System.Drawing.Size(22, 18);
            mibEditHistorical.TabIndex = 29;
            mibEditHistorical.TagText = "";
            //
            // lblEditHistorical
            //
            lblEditHistorical.AutoSize = true;
            lblEditHistorical.Location = new System.Drawing.Point(15, 367);
            lblEditHistorical.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblEditHistorical.Name = "lblEditHistorical";
            lblEditHistorical.Size = new System.Drawing.Size(176, 20);
            lblEditHistorical.TabIndex = 28;
            lblEditHistorical.Text = "Edit Historical (no edits)";
            AutoScaleDimensions = new System.Drawing.SizeF(9f, 20f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(mibEditHistorical);
            Controls.Add(lblEditHistorical);
            Controls.Add(mibReSetSubmissions);
            Controls.Add(lblReSetSubmissions);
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
			Name = "UserProfileOCAN";
			Size = new System.Drawing.Size(344, 442);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
