/*
 * A WinForms maintenance work area that collects an institution, batch year, batch period and date
 * range, and turns them into a CIHI NACRS correct/delete file-create request. The request runs
 * either verify-only or in full. Picking an institution fills in the year and period, and a
 * complete year or a changed period recomputes the date range through cFileCreateBatchDates.
 * Toolbar actions arrive through ExecuteAction; Verify and FileCreate both build their request in
 * GetFileCreates, which first validates the form with CheckFileSettings. Two buttons report or
 * clear record locks for the chosen institution and date range.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Xceed.Editors;
using Xceed.Grid;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.Tools;
using LORLANIX.FileCreate;
using LORLANIX.WinRecs.EditEngineControls;


namespace LORLANIX.WinRecs
{
	/// <summary>
	/// Summary description for FileCorrectDeleteCIHI_NACRS0.
	/// </summary>
	public class FileCorrectDeleteCIHI_NACRS0 : MaintenanceWorkAreaUserControl,IMaintenanceWorkAreaType
	{
		#region Members
		private System.Windows.Forms.Label lblInstitutionNumber;
		private System.Windows.Forms.Label lblBatchYear;
		private System.Windows.Forms.Label lblBatchPeriod;
		private System.Windows.Forms.Label lblDateTo;
		private System.Windows.Forms.Label lblDateFrom;
		private System.ComponentModel.IContainer components;
		private Xceed.Editors.WinComboBox wcboInstitutionNumber;
		private Xceed.Editors.WinButton winButton2;
		private Xceed.Editors.WinTextBox wtxtBatchYear;
		private Xceed.Editors.WinCheckBox wchkCompleteReVerify;
		private System.Windows.Forms.Label lblCompleteReverify;
		private Xceed.Editors.WinComboBox wcboBatchPeriod;
		private Xceed.Editors.WinButton winButton1;
		private Xceed.Editors.WinButton wbtnCheckLocks;
		private Xceed.Editors.WinButton wbtnClearLocks;
		private MaintenanceInputBox mibDateTo;
		private MaintenanceInputBox mibDateFrom;
		private Xceed.Editors.WinComboBox wcboCareType;
		private Xceed.Editors.WinButton winButton3;
		private System.Windows.Forms.Label lblCareType;
		#endregion

		#region Constructors
		public FileCorrectDeleteCIHI_NACRS0(IMaintenanceElements maintenanceElements)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// Build reads MaintenanceElements, so this must be assigned before Build runs.
			MaintenanceElements = maintenanceElements;
			
			Build();

			// Handlers are attached after Build, so change events raised while Build fills the
			// combo boxes do not reach the cascading handlers below.
			wcboInstitutionNumber.SelectedIndexChanged += new EventHandler(wcboInstitutionNumber_SelectedIndexChanged);
			wtxtBatchYear.TextBoxArea.TextChanged += new EventHandler(wtxtBatchYear_TextChanged);
			wcboBatchPeriod.SelectedIndexChanged += new EventHandler(wcboBatchPeriod_SelectedIndexChanged);
			wchkCompleteReVerify.CheckedChanged += new EventHandler(wchkCompleteReVerify_CheckedChanged);
			wbtnCheckLocks.Click += new EventHandler(wbtnCheckLocks_Click);
			wbtnClearLocks.Click += new EventHandler(wbtnClearLocks_Click);

			// Clear Locks starts disabled in InitializeComponent and is enabled only for user IDs
			// of 2 or less, or when the profile's ClearRecordLock element is "1".
			if(((maintenanceElements.CoreController.CoreControlDetail.User.UserID <= 2)) ||
				(maintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ClearRecordLock) == "1"))
			{
				wbtnClearLocks.Enabled = true;
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// Supplies the CoreController, the toolbar host and Terminate for this work area.
		/// </summary>
		private IMaintenanceElements MaintenanceElements
		{
			get;
			set;
		}
		#endregion

		#region Methods
		/// <summary>
		/// Hides Find, Execute and Save on the toolbar and shows Verify, FileCreate and Reports,
		/// which are the actions ExecuteAction acts on. The date boxes are disabled, so their
		/// values come only from SetBatchDates or FillMaintenanceSettings.
		/// </summary>
		private void Build()
		{
			VisibleProgressBar = false;
			VisibleMessageView = false;
			VisibleStatusBar = true;

			MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Find,false);
			MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Execute,false);
			MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Save,false);
			MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Verify,true);
			MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.FileCreate,true);
			MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Reports,true);

			cFillWinComboBox.Execute(wcboInstitutionNumber,cGetLookUpTable.Execute(
				"INST_LookUp",((long)eModuleType.NACRS).ToString(),MaintenanceElements.CoreController),false,true,60,false);
			cFillWinComboBox.Execute(wcboBatchPeriod,cGetLookUpList.Execute("BatchPeriod",""),false,true,40,false);
			cFillWinComboBox.Execute(wcboCareType,cGetLookUpList.Execute("AmCareTypeL1",""),false,true,40,false);

			mibDateFrom.Build(MaintenanceElements.CoreController.CoreControlDetail,
				new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
			mibDateTo.Build(MaintenanceElements.CoreController.CoreControlDetail,
				new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));

			mibDateFrom.EnableControl(false);
			mibDateTo.EnableControl(false);
		}

		private void SetBatchYear()
		{
			// Writing this text raises wtxtBatchYear_TextChanged. With four or more characters,
			// that handler also recomputes the period and the dates.
			wtxtBatchYear.TextBoxArea.Text = 
				cGetFileCreateBatchYear.Execute(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber));
		}

		private void SetBatchPeriod()
		{
			cSetWinComboBoxValue.Execute(wcboBatchPeriod,
				cGetFileCreateBatchPeriod.Execute(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber)),false);
		}

		private void SetCareType()
		{
			cSetWinComboBoxValue.Execute(wcboCareType,"B-E",false);
		}

		/// <summary>
		/// Computes the From/To dates from the profile's province number, the year text and the
		/// period value, then writes them into the read-only date boxes.
		/// </summary>
		private void SetBatchDates()
		{
			cFileCreateBatchDates batchDates = new cFileCreateBatchDates(
				MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber),
				wtxtBatchYear.TextBoxArea.Text,
				cGetWinComboBoxValue.Execute(wcboBatchPeriod));

			batchDates.SetBatchPeriodDates();

			mibDateTo.InputText = batchDates.BatchDateTo;
			mibDateFrom.InputText = batchDates.BatchDateFrom;
		}

		private bool CheckFileSettings()
		{
			// Fails when no institution record ID above zero is selected, the year or period is
			// empty, or either date box does not hold a parseable date.
			if((cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber) <= 0) ||
				(wtxtBatchYear.Text.Length <= 0) ||
				(cGetWinComboBoxValue.Execute(wcboBatchPeriod).Length <= 0) ||
				(! mibDateFrom.InputText.IsDate()) || (! mibDateTo.InputText.IsDate()))
			{
				cShowMessageWindow.Execute(eMessageType.Critical,
					"Cannot create CIHI NACRS submission file without Institution Number, Batch Year, or Batch Period");

				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns null when validation fails. Otherwise it returns a request whose settings are
		/// stored as strings keyed by eFileSetting.
		/// </summary>
		private cFileCreates GetFileCreates(bool batchVerifyOnly)
		{
			if(! CheckFileSettings())
			{
				return null;
			}
            IFileSettings fileSettings = new cFileSettings();
            fileSettings[eFileSetting.PayorClassL1] = ((long)ePayorClassL1.CIHI).ToString();
            fileSettings[eFileSetting.CorrectDelete] = true.ToString();
            // bool.ToString gives "True" or "False", and that string is what separates a
            // verify-only pass from a full file create.
            fileSettings[eFileSetting.BatchVerifyOnly] = batchVerifyOnly.ToString();
            fileSettings[eFileSetting.ModuleID] = 30003.ToString();
            fileSettings[eFileSetting.CompleteReVerify] = cGetWinCheckBoxValueNumeric.Execute(wchkCompleteReVerify);
            fileSettings[eFileSetting.InstitutionSystem] = cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber).ToString();
            fileSettings[eFileSetting.InstitutionDisplay] = cGetWinComboBoxValue.Execute(wcboInstitutionNumber);
            fileSettings[eFileSetting.BatchYear] = wtxtBatchYear.Text;
            fileSettings[eFileSetting.BatchPeriod] = cGetWinComboBoxValue.Execute(wcboBatchPeriod);
            fileSettings[eFileSetting.DateFrom] = mibDateFrom.InputText;
            fileSettings[eFileSetting.DateTo] = mibDateTo.InputText;
            fileSettings[eFileSetting.CareType] = "";
            fileSettings[eFileSetting.DemoMasking] = 0.ToString();
            fileSettings[eFileSetting.ComplicationDiagDesc] = 0.ToString();

            // The single cFileCreate added here shares the same fileSettings object passed to the
            // maintenance settings.
            cFileCreates fileCreates = new cFileCreates(MaintenanceElements.CoreController,
                new cMaintenanceSettings(eMaintenanceWorkAreaType.FileNACRS0_CIHI_CorrectDelete, fileSettings),
                eModuleType.NACRS, true);
            fileCreates.Include(new cFileCreate(MaintenanceElements.CoreController, fileSettings));
            return fileCreates;
        }

		/// <summary>
		/// Stops if the login check fails. If the batch messages window reports success, the work
		/// area is terminated and true goes back to ExecuteAction.
		/// </summary>
		private bool Verify()
		{
			if(! cCheckLogInStatus.GetInstance().Execute())
			{
				return false;
			}

			if(cLaunchBatchMessagesToolWindow.Execute(true, GetFileCreates(true)))
			{
				MaintenanceElements.Terminate();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Works like Verify but runs the full file create, and its result is not returned, so
		/// ExecuteAction still answers false for FileCreate.
		/// </summary>
		private void Execute()
		{
			if(! cCheckLogInStatus.GetInstance().Execute())
			{
				return;
			}

			if(cLaunchBatchMessagesToolWindow.Execute(false, GetFileCreates(false)))
			{
				MaintenanceElements.Terminate();
			}
		}
		#endregion

		#region Overrides
		/// <summary>
		/// Restores saved settings into the controls. The event handlers wired in the constructor
		/// can rewrite the year, period and dates when the institution or year changes, so values
		/// assigned later in this sequence win.
		/// </summary>
		public override void FillMaintenanceSettings(IMaintenanceSettings maintenanceSettings)
		{
			if(maintenanceSettings == null)
			{
				return;
			}

			cSetWinCheckBoxValue.Execute(wchkCompleteReVerify,maintenanceSettings[eMaintenanceSetting.CompleteReVerify]);
			cSetWinComboBoxValue.Execute(wcboInstitutionNumber,
				maintenanceSettings[eMaintenanceSetting.InstitutionDisplay],false);
			wtxtBatchYear.Text = maintenanceSettings[eMaintenanceSetting.BatchYear];
			cSetWinComboBoxValue.Execute(wcboBatchPeriod,
				maintenanceSettings[eMaintenanceSetting.BatchPeriod],false);
			mibDateFrom.InputText = maintenanceSettings[eMaintenanceSetting.DateFrom];
			mibDateTo.InputText = maintenanceSettings[eMaintenanceSetting.DateTo];
		}

		/// <summary>
		/// Release and Keep answer true, and Verify answers with Verify's result. Every other
		/// action, including Print and FileCreate, ends at the final return false.
		/// </summary>
		public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
		{
			switch(maintenanceAction)
			{
				case(eMaintenanceAction.Release):
				{
					return true;
				}

				case(eMaintenanceAction.Keep):
				{
					return true;
				}

				case(eMaintenanceAction.Print):
				{
					// The institution record ID is turned into a string and parsed back to a long
					// for the report selection call.
					cLaunchReportSelect.Execute(MaintenanceElements.CoreController,null,
						cCommonMethods.ParseLong(
						cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber).ToString()),
						cGetWinComboBoxValue.Execute(wcboInstitutionNumber),"File",null);
					break;
				}

				case(eMaintenanceAction.Verify):
				{
					return Verify();
				}

				case(eMaintenanceAction.FileCreate):
				{
					Execute();
					break;
				}

				case(eMaintenanceAction.Reports):
				{
					break;
				}

				case(eMaintenanceAction.Execute):
				{
					break;
				}
			}

			return false;
		}
		#endregion

		#region Overridden Events
		protected override bool ProcessKeyPreview(ref Message m)
		{
			// Message 256 is the Win32 key-down message and 13 is the Enter key, so pressing Enter
			// moves focus forward as Tab does. The message still goes on to the base class.
			if((m.Msg == 256)&&(((int)m.WParam) == 13))
			{
				ProcessTabKey(true);
			}
			return base.ProcessKeyPreview(ref m);
		}
		#endregion

		#region Events
		/// <summary>
		/// Year and period are set in that order because setting the year can itself recompute the
		/// period and dates. Setting the period afterwards can trigger SetBatchDates again.
		/// </summary>
		private void wcboInstitutionNumber_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetBatchYear();
			SetBatchPeriod();
			SetCareType();
		}

		private void wtxtBatchYear_TextChanged(object sender, System.EventArgs e)
		{
			// A partial year clears both dates, which keeps CheckFileSettings failing until the
			// fourth character is typed. At that point the period and dates are filled in.
			if(wtxtBatchYear.TextBoxArea.Text.Length >= 4)
			{
				SetBatchPeriod();
				SetBatchDates();
			}
			else
			{
				mibDateTo.InputText = "";
				mibDateFrom.InputText = "";
			}
		}

		private void wcboBatchPeriod_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Each period change recomputes the date range from the current year text.
			SetBatchDates();
		}

		private void wchkCompleteReVerify_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}

		private void wbtnCheckLocks_Click(object sender, System.EventArgs e)
		{
			// Reports the locks for the selected institution across the current From/To dates. The
			// dates may be empty if the year is incomplete.
			cShowReportRecordLock.Execute(MaintenanceElements.CoreController,
				cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber),mibDateFrom.InputText,mibDateTo.InputText,false);
		}

		private void wbtnClearLocks_Click(object sender, System.EventArgs e)
		{
			// This is only reachable when the constructor enabled the button for a permitted user.
			cClearRecordLockExcute.Execute(MaintenanceElements.CoreController,
				cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber),mibDateFrom.InputText,mibDateTo.InputText);
		}
		#endregion
		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on explicit disposal. A finalizer call skips
			// them and goes straight to the base class.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileCorrectDeleteCIHI_NACRS0));
            lblInstitutionNumber = new System.Windows.Forms.Label();
            lblBatchYear = new System.Windows.Forms.Label();
            lblBatchPeriod = new System.Windows.Forms.Label();
            lblDateTo = new System.Windows.Forms.Label();
            lblDateFrom = new System.Windows.Forms.Label();
            wcboInstitutionNumber = new Xceed.Editors.WinComboBox();
            winButton2 = new Xceed.Editors.WinButton();
            wtxtBatchYear = new Xceed.Editors.WinTextBox();
            wchkCompleteReVerify = new Xceed.Editors.WinCheckBox();
            lblCompleteReverify = new System.Windows.Forms.Label();
            wcboBatchPeriod = new Xceed.Editors.WinComboBox();
            winButton1 = new Xceed.Editors.WinButton();
            wbtnCheckLocks = new Xceed.Editors.WinButton();
            wbtnClearLocks = new Xceed.Editors.WinButton();
            mibDateTo = new MaintenanceInputBox();
            mibDateFrom = new MaintenanceInputBox();
            wcboCareType = new Xceed.Editors.WinComboBox();
            winButton3 = new Xceed.Editors.WinButton();
            lblCareType = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)wcboInstitutionNumber).BeginInit();
            ((System.ComponentModel.ISupportInitialize)wcboInstitutionNumber.DropDownControl).BeginInit();
            wcboInstitutionNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)wtxtBatchYear).BeginInit();
            ((System.ComponentModel.ISupportInitialize)wcboBatchPeriod).BeginInit();
            ((System.ComponentModel.ISupportInitialize)wcboBatchPeriod.DropDownControl).BeginInit();
            wcboBatchPeriod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)wcboCareType).BeginInit();
            ((System.ComponentModel.ISupportInitialize)wcboCareType.DropDownControl).BeginInit();
            wcboCareType.SuspendLayout();
            SuspendLayout();
            // 
            // lblInstitutionNumber
            // 
            lblInstitutionNumber.AutoSize = true;
            lblInstitutionNumber.Location = new System.Drawing.Point(15, 78);
            lblInstitutionNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblInstitutionNumber.Name = "lblInstitutionNumber";
            lblInstitutionNumber.Size = new System.Drawing.Size(139, 20);
            lblInstitutionNumber.TabIndex = 2;
            lblInstitutionNumber.Text = "Institution Number";
            // 
            // lblBatchYear
            // 
            lblBatchYear.AutoSize = true;
            lblBatchYear.Location = new System.Drawing.Point(15, 126);
            lblBatchYear.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblBatchYear.Name = "lblBatchYear";
            lblBatchYear.Size = new System.Drawing.Size(89, 20);
            lblBatchYear.TabIndex = 4;
            lblBatchYear.Text = "Batch Year";
            // 
            // lblBatchPeriod
            // 
            lblBatchPeriod.AutoSize = true;
            lblBatchPeriod.Location = new System.Drawing.Point(15, 174);
            lblBatchPeriod.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblBatchPeriod.Name = "lblBatchPeriod";
            lblBatchPeriod.Size = new System.Drawing.Size(100, 20);
            lblBatchPeriod.TabIndex = 6;
            lblBatchPeriod.Text = "Batch Period";
            // 
            // lblDateTo
            // 
            lblDateTo.AutoSize = true;
            lblDateTo.Location = new System.Drawing.Point(15, 269);
            lblDateTo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDateTo.Name = "lblDateTo";
            lblDateTo.Size = new System.Drawing.Size(66, 20);
            lblDateTo.TabIndex = 10;
            lblDateTo.Text = "Date To";
            // 
            // lblDateFrom
            // 
            lblDateFrom.AutoSize = true;
            lblDateFrom.Location = new System.Drawing.Point(15, 222);
            lblDateFrom.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDateFrom.Name = "lblDateFrom";
            lblDateFrom.Size = new System.Drawing.Size(85, 20);
            lblDateFrom.TabIndex = 8;
            lblDateFrom.Text = "Date From";
            // 
            // wcboInstitutionNumber
            // 
            wcboInstitutionNumber.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
            wcboInstitutionNumber.Columns.AddRange(new Xceed.Editors.ColumnInfo[] { new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true) });
            wcboInstitutionNumber.Controls.Add(winButton2);
            wcboInstitutionNumber.DropDownButton = winButton2;
            wcboInstitutionNumber.DropDownControl.TabIndex = 0;
            wcboInstitutionNumber.Location = new System.Drawing.Point(195, 72);
            wcboInstitutionNumber.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            wcboInstitutionNumber.Name = "wcboInstitutionNumber";
            wcboInstitutionNumber.Size = new System.Drawing.Size(392, 30);
            wcboInstitutionNumber.TabIndex = 3;
            wcboInstitutionNumber.TextBoxArea.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            wcboInstitutionNumber.TextBoxArea.Name = "";
            wcboInstitutionNumber.TextBoxArea.TabIndex = 0;
            // 
            // winButton2
            // 
            winButton2.BackColor = System.Drawing.SystemColors.Control;
            winButton2.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.TrueMask, Xceed.Editors.ButtonImageType.DownArrow);
            winButton2.CanSelect = false;
            winButton2.CausesValidation = false;
            winButton2.Dock = System.Windows.Forms.DockStyle.Right;
            winButton2.ForeColor = System.Drawing.SystemColors.ControlText;
            winButton2.Location = new System.Drawing.Point(364, 0);
            winButton2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            winButton2.Name = "winButton2";
            winButton2.Size = new System.Drawing.Size(26, 28);
            winButton2.TabIndex = 1;
            // 
            // wtxtBatchYear
            // 
            wtxtBatchYear.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
            wtxtBatchYear.DropDownButton = null;
            wtxtBatchYear.Location = new System.Drawing.Point(195, 120);
            wtxtBatchYear.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            wtxtBatchYear.Name = "wtxtBatchYear";
            wtxtBatchYear.Size = new System.Drawing.Size(62, 30);
            wtxtBatchYear.TabIndex = 5;
            wtxtBatchYear.TextBoxArea.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            wtxtBatchYear.TextBoxArea.Name = "";
            wtxtBatchYear.TextBoxArea.TabIndex = 0;
            // 
            // wchkCompleteReVerify
            // 
            wchkCompleteReVerify.Checked = false;
            wchkCompleteReVerify.CheckState = System.Windows.Forms.CheckState.Unchecked;
            wchkCompleteReVerify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            wchkCompleteReVerify.Location = new System.Drawing.Point(195, 25);
            wchkCompleteReVerify.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            wchkCompleteReVerify.Name = "wchkCompleteReVerify";
            wchkCompleteReVerify.Size = new System.Drawing.Size(22, 31);
            wchkCompleteReVerify.TabIndex = 1;
            wchkCompleteReVerify.UIStyle = Xceed.UI.UIStyle.WindowsXP;
            // 
            // lblCompleteReverify
            // 
            lblCompleteReverify.AutoSize = true;
            lblCompleteReverify.Location = new System.Drawing.Point(15, 31);
            lblCompleteReverify.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblCompleteReverify.Name = "lblCompleteReverify";
            lblCompleteReverify.Size = new System.Drawing.Size(143, 20);
            lblCompleteReverify.TabIndex = 0;
            lblCompleteReverify.Text = "Complete Re-verify";
            // 
            // wcboBatchPeriod
            // 
            wcboBatchPeriod.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
            wcboBatchPeriod.Columns.AddRange(new Xceed.Editors.ColumnInfo[] { new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true) });
            wcboBatchPeriod.Controls.Add(winButton1);
            wcboBatchPeriod.DropDownButton = winButton1;
            wcboBatchPeriod.DropDownControl.TabIndex = 0;
            wcboBatchPeriod.Location = new System.Drawing.Point(195, 168);
            wcboBatchPeriod.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            wcboBatchPeriod.Name = "wcboBatchPeriod";
            wcboBatchPeriod.Size = new System.Drawing.Size(392, 30);
            wcboBatchPeriod.TabIndex = 7;
            wcboBatchPeriod.TextBoxArea.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            wcboBatchPeriod.TextBoxArea.Name = "";
            wcboBatchPeriod.TextBoxArea.TabIndex = 0;
            // 
            // winButton1
            // 
            winButton1.BackColor = System.Drawing.SystemColors.Control;
            winButton1.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.TrueMask, Xceed.Editors.ButtonImageType.DownArrow);
            winButton1.CanSelect = false;
            winButton1.CausesValidation = false;
            winButton1.Dock = System.Windows.Forms.DockStyle.Right;
            winButton1.ForeColor = System.Drawing.SystemColors.ControlText;
            winButton1.Location = new System.Drawing.Point(364, 0);
            winButton1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            winButton1.Name = "winButton1";
            winButton1.Size = new System.Drawing.Size(26, 28);
            winButton1.TabIndex = 1;
            // 
            // wbtnCheckLocks
            // 
            wbtnCheckLocks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            wbtnCheckLocks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            wbtnCheckLocks.Image = (System.Drawing.Image)resources.GetObject("wbtnCheckLocks.Image");
            wbtnCheckLocks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            wbtnCheckLocks.Location = new System.Drawing.Point(195, 343);
            wbtnCheckLocks.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            wbtnCheckLocks.Margins = new Xceed.Editors.Margins(5, 15, 0, 0);
            wbtnCheckLocks.Name = "wbtnCheckLocks";
            wbtnCheckLocks.Size = new System.Drawing.Size(196, 62);
            wbtnCheckLocks.TabIndex = 14;
            wbtnCheckLocks.Text = "Check Locks";
            wbtnCheckLocks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wbtnClearLocks
            // 
            wbtnClearLocks.Enabled = false;
            wbtnClearLocks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            wbtnClearLocks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            wbtnClearLocks.Image = (System.Drawing.Image)resources.GetObject("wbtnClearLocks.Image");
            wbtnClearLocks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            wbtnClearLocks.Location = new System.Drawing.Point(401, 343);
            wbtnClearLocks.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            wbtnClearLocks.Margins = new Xceed.Editors.Margins(7, 20, 0, 0);
            wbtnClearLocks.Name = "wbtnClearLocks";
            wbtnClearLocks.Size = new System.Drawing.Size(196, 62);
            wbtnClearLocks.TabIndex = 15;
            wbtnClearLocks.Text = "Clear Locks";
            wbtnClearLocks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mibDateTo
            // 
            mibDateTo.BackColor = System.Drawing.SystemColors.Window;
            mibDateTo.InputText = "";
            mibDateTo.Location = new System.Drawing.Point(195, 263);
            mibDateTo.MaintenanceInputProperty = null;
            mibDateTo.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibDateTo.MaxLength = 0;
            mibDateTo.Name = "mibDateTo";
            mibDateTo.Size = new System.Drawing.Size(144, 31);
            mibDateTo.TabIndex = 11;
            mibDateTo.TagText = "";
            // 
            // mibDateFrom
            // 
            mibDateFrom.BackColor = System.Drawing.SystemColors.Window;
            mibDateFrom.InputText = "";
            mibDateFrom.Location = new System.Drawing.Point(195, 215);
            mibDateFrom.MaintenanceInputProperty = null;
            mibDateFrom.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibDateFrom.MaxLength = 0;
            mibDateFrom.Name = "mibDateFrom";
            mibDateFrom.Size = new System.Drawing.Size(144, 31);
            mibDateFrom.TabIndex = 9;
            mibDateFrom.TagText = "";
            // 
            // wcboCareType
            // 
            wcboCareType.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
            wcboCareType.Columns.AddRange(new Xceed.Editors.ColumnInfo[] { new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true) });
            wcboCareType.Controls.Add(winButton3);
            wcboCareType.DropDownButton = winButton3;
            wcboCareType.DropDownControl.TabIndex = 0;
            wcboCareType.Location = new System.Drawing.Point(195, 303);
            wcboCareType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            wcboCareType.Name = "wcboCareType";
            wcboCareType.Size = new System.Drawing.Size(392, 30);
            wcboCareType.TabIndex = 13;
            wcboCareType.TextBoxArea.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            wcboCareType.TextBoxArea.Name = "";
            wcboCareType.TextBoxArea.TabIndex = 0;
            wcboCareType.Visible = false;
            // 
            // winButton3
            // 
            winButton3.BackColor = System.Drawing.SystemColors.Control;
            winButton3.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.TrueMask, Xceed.Editors.ButtonImageType.DownArrow);
            winButton3.CanSelect = false;
            winButton3.CausesValidation = false;
            winButton3.Dock = System.Windows.Forms.DockStyle.Right;
            winButton3.ForeColor = System.Drawing.SystemColors.ControlText;
            winButton3.Location = new System.Drawing.Point(364, 0);
            winButton3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            winButton3.Name = "winButton3";
            winButton3.Size = new System.Drawing.Size(26, 28);
            winButton3.TabIndex = 1;
            // 
            // lblCareType
            // 
            lblCareType.AutoSize = true;
            lblCareType.Location = new System.Drawing.Point(15, 309);
            lblCareType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblCareType.Name = "lblCareType";
            lblCareType.Size = new System.Drawing.Size(81, 20);
            lblCareType.TabIndex = 12;
            lblCareType.Text = "Care Type";
            lblCareType.Visible = false;
            // 
            // FileCorrectDeleteCIHI_NACRS0
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(wcboCareType);
            Controls.Add(lblCareType);
            Controls.Add(mibDateTo);
            Controls.Add(mibDateFrom);
            Controls.Add(wbtnClearLocks);
            Controls.Add(wbtnCheckLocks);
            Controls.Add(wcboBatchPeriod);
            Controls.Add(wchkCompleteReVerify);
            Controls.Add(lblCompleteReverify);
            Controls.Add(wtxtBatchYear);
            Controls.Add(wcboInstitutionNumber);
            Controls.Add(lblDateTo);
            Controls.Add(lblDateFrom);
            Controls.Add(lblBatchPeriod);
            Controls.Add(lblBatchYear);
            Controls.Add(lblInstitutionNumber);
            Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            Name = "FileCorrectDeleteCIHI_NACRS0";
            Size = new System.Drawing.Size(620, 429);
            ((System.ComponentModel.ISupportInitialize)wcboInstitutionNumber.DropDownControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)wcboInstitutionNumber).EndInit();
            wcboInstitutionNumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)wtxtBatchYear).EndInit();
            ((System.ComponentModel.ISupportInitialize)wcboBatchPeriod.DropDownControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)wcboBatchPeriod).EndInit();
            wcboBatchPeriod.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)wcboCareType.DropDownControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)wcboCareType).EndInit();
            wcboCareType.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
		#endregion
	}
}
