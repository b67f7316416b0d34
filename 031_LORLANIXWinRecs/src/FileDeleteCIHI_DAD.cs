/*
 * Collects an institution, batch year, batch period, date range and care type, then builds one or
 * two file-create jobs of type DAD_CIHI_Delete (plus MADE_DAD_Delete for jurisdiction "6" or "MB")
 * and passes them to the batch messages tool window. Choosing an institution fills the batch year,
 * the year's text change derives the period and the date bounds, and a period change recomputes
 * those bounds. BatchDateFrom and BatchDateTo keep the derived bounds separate from the editable
 * date inputs, so CheckFileSettings can require the entered range to fall within them. The host
 * drives verify, file-create and print through ExecuteAction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Xceed.Editors;
using Xceed.UI;
using Xceed.Grid;

using LORLANIX.Common;
using LORLANIX.Utility;
using LORLANIX.DataAccess;
using LORLANIX.FileCreate;
using LORLANIX.Utils.Logging;

using LORLANIX.ClassInterfaces;

using static LORLANIX.Common.cCommonMethods;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs	
{
	/// <summary>
	/// Work area for creating the CIHI DAD deletion file.
	/// </summary>
    public class FileDeleteCIHI_DAD : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{

		/// <summary> 
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.Container components = null;


		//-------------------
		// private variables
		//-------------------

        private IMaintenanceElements MaintenanceElements { get; set; }

        /// <summary>
        /// Lower bound of the derived batch window, set by SetBatchDates or cleared when the year
        /// has fewer than four characters; the entered Date From may not fall before it.
        /// </summary>
        private string BatchDateFrom { get; set; }

        /// <summary>
        /// Upper bound of the derived batch window; the entered Date To may not fall after it.
        /// </summary>
        private string BatchDateTo { get; set; }


		//---------------------
		// Controls captions
		//---------------------

		//Label controls

        private System.Windows.Forms.Label lblInstitutionNumber;
        private System.Windows.Forms.Label lblBatchYear;
        private System.Windows.Forms.Label lblBatchPeriod;
        private System.Windows.Forms.Label lblDateTo;
        private System.Windows.Forms.Label lblDateFrom;

        //WinComboBox controls

        private WinComboBox wcboInstitutionNumber;
        /// <summary>
        /// Derived from the batch year by SetBatchPeriod, and enabled for manual choice only in the
        /// cases that method allows.
        /// </summary>
        private WinComboBox wcboBatchPeriod;
        private WinComboBox wcboCareType;

        /// <summary>
        /// winButton2, winButton1 and winButton3 are the drop-down buttons of the institution,
        /// batch period and care type combos.
        /// </summary>
        private WinButton winButton1;
        private WinButton winButton2;
        private WinButton winButton3;

        //WinTextBox controls

        private WinTextBox wtxtBatchYear;

        //WinButton controls

        private WinButton wbtnCheckLocks;
        /// <summary>
        /// Starts disabled in InitializeComponent and is enabled in the constructor only for
        /// qualifying users.
        /// </summary>
        private WinButton wbtnClearLocks;

		//MaintenanceOptions
        private Label lblCareType;
        /// <summary>
        /// The date inputs hold editable copies of the derived bounds and are set up as date inputs
        /// in Build.
        /// </summary>
        private MaintenanceInputBox mibDateTo;
        private MaintenanceInputBox mibDateFrom;

        //-------------------
        // public methods
        //-------------------

        public FileDeleteCIHI_DAD(IMaintenanceElements maintenanceElements)
		{

			// Controls must exist before Build fills them and before handlers are attached to
			// them.
			InitializeComponent();

			// Build reads MaintenanceElements, so it must be assigned first.
			this.MaintenanceElements = maintenanceElements;

            // Handlers are attached only after Build, so any change events raised while Build
            // fills the combos reach none of this class's handlers.
            Build();

            // --- Events ---
            wcboInstitutionNumber.SelectedIndexChanged += new EventHandler(wcboInstitutionNumber_SelectedIndexChanged);
            wtxtBatchYear.TextBoxArea.TextChanged += new EventHandler(wtxtBatchYear_TextChanged);
            wcboBatchPeriod.SelectedIndexChanged += new EventHandler(wcboBatchPeriod_SelectedIndexChanged);
            wcboCareType.SelectedIndexChanged += new EventHandler(wcboCareType_SelectedIndexChanged);
            wbtnCheckLocks.Click += new EventHandler(wbtnCheckLocks_Click);
            wbtnClearLocks.Click += new EventHandler(wbtnClearLocks_Click);

            // User IDs 2 or lower, or a profile whose ClearRecordLock element is "1", may clear
            // locks; everyone else keeps the disabled button from the designer.
            if ((maintenanceElements.CoreController.CoreControlDetail.User.UserID <= 2) ||
                (maintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ClearRecordLock) == "1"))
            {
                wbtnClearLocks.Enabled = true;
            }

		}

        private void Build()
        {

            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            // Only FileCreate and Reports stay on the toolbar, although ExecuteAction still
            // answers Verify and Print requests.
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Find, false);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Execute, false);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Save, false);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Verify, false);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.FileCreate, true);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Reports, true);

            // --- combo box lookup lists  ---

            cFillWinComboBox.Execute(wcboInstitutionNumber, cGetLookUpTable.Execute("INST_LookUp", ((int)eModuleType.DAD).ToString(), MaintenanceElements.CoreController), false, true, 60, false);
            cFillWinComboBox.Execute(wcboBatchPeriod, cGetLookUpList.Execute("BatchPeriod", ""), false, true, 40, false);
            cFillWinComboBox.Execute(wcboCareType, cGetLookUpList.Execute("DADCareType", ""), false, true, 40, false);

            // --- configure input modules

            mibDateFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            mibDateTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));

        }

        private bool SetBatchYear()
        {
            // Returns true only when the shown year differed and was replaced, which tells the
            // institution handler whether the year's TextChanged path will run.
            string batchYear = cGetFileCreateBatchYear.Execute(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber));
            if (wtxtBatchYear.TextBoxArea.Text != batchYear)
            {
                wtxtBatchYear.TextBoxArea.Text = cGetFileCreateBatchYear.Execute(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber));
                return true;
            }
            return false;
        }

        private void SetBatchPeriod()
        {

            // A blank or non-numeric year parses to 0, so the period is cleared and no fiscal-year
            // comparison is made.
            if (cCommonMethods.ParseInteger(wtxtBatchYear.TextBoxArea.Text) == 0)
            {
                cSetWinComboBoxValue.Execute(wcboBatchPeriod, "", false);
                return;
            }

            // Only institutions whose display starts with "8" get the period combo editable here;
            // for others it is disabled before a value is derived.
            if (cCommonMethods.Left(cGetWinComboBoxValue.Execute(wcboInstitutionNumber), 1) != "8")
            {
                wcboBatchPeriod.Enabled = false;
            }
            else
            {
                wcboBatchPeriod.Enabled = true;
            }

            string batchPeriod = "";

            // The period is derived from how the typed year compares with the institution's
            // current batch year; batchPeriod stays empty unless a case fills it, which clears the
            // combo at the end.
            switch (CheckFiscalYear())
            {
                case 1:		// ..active year is grater ..
                    {
                        // batchPeriod stays empty here, so a year later than the current one
                        // leaves the period combo cleared.
                        cShowMessageWindow.Execute(eMessageType.Information, "The selected batch year is after the current batch year");
                        break;
                    }
                case -1:		// ..active year is less ..
                    {   
                        // An earlier year uses its final period: "13" when the province element is
                        // "BC" or "9", otherwise "12".
                        if (MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber) == "BC" ||
                            MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber) == "9")
                        {
                            batchPeriod = "13";
                        }
                        else
                        {
                            batchPeriod = "12";
                        }
                        break;
                    }
                case 0:		// ..active year is equal ..
                    {
                        // The last submitted period is the current one minus one, padded to two
                        // digits; for example a current period of 5 gives "04", and 10 gives "09".
                        int period = cCommonMethods.ParseInteger(cGetFileCreateBatchPeriod.Execute(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber)));
                        if (period > 1)
                        {
                            period--;
                            batchPeriod = period.ToString().PadLeft(2, '0');
                        }
                        else
                        {
                            // A current period of 1 or less (including an unparsable value, read
                            // as 0) has no earlier period in the year, so the user must pick one
                            // and the combo is enabled even for institutions that are not "8".
                            cShowMessageWindow.Execute(eMessageType.Information, "The system can not determine the current batch period. Please select the last batch period run for the fiscal year");
                            wcboBatchPeriod.Enabled = true;
                        }
                        break;
                    }
            }
            cSetWinComboBoxValue.Execute(wcboBatchPeriod, batchPeriod, false);
        }

        private void SetCareType()
        {
            // Every institution change resets the care type to "A", which drops any earlier
            // "A-C19" choice.
            cSetWinComboBoxValue.Execute(wcboCareType, "A", false);
        }

        private void SetBatchDates()
        {

            // Dates come from the province, the year text and the period display value; when the
            // period is empty the result depends on cFileCreateBatchDates.
            cFileCreateBatchDates fileCreateBatchDates = new cFileCreateBatchDates(MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber), wtxtBatchYear.TextBoxArea.Text, cGetWinComboBoxValue.Execute(wcboBatchPeriod));
            fileCreateBatchDates.SetCorrectionPeriodDates();

            // Each bound is stored twice: in the property as the limit for validation and in the
            // input box where the user may narrow it.
            BatchDateTo = fileCreateBatchDates.BatchDateTo;
            mibDateTo.InputText = fileCreateBatchDates.BatchDateTo;

            BatchDateFrom = fileCreateBatchDates.BatchDateFrom;
            mibDateFrom.InputText = fileCreateBatchDates.BatchDateFrom;
        }

        private int CheckFiscalYear()
        {

            // Returns -1, 0 or 1 for earlier, same or later than the institution's current batch
            // year; for example a typed 2022 against a current 2023 gives -1.
            int selYear = cCommonMethods.ParseInteger(wtxtBatchYear.TextBoxArea.Text);
            int curYear = cCommonMethods.ParseInteger(cGetFileCreateBatchYear.Execute(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber)));

            // Either year parsing to 0 counts as equal, so SetBatchPeriod takes the current-period
            // branch.
            if (selYear == 0 || curYear == 0)
            {
                return 0;
            }

            if (selYear == curYear)
            {
                return 0;
            }
            if (selYear < curYear)
            {
                return -1;
            }
            if (selYear > curYear)
            {
                return 1;
            }
            return 0;

        }

        private bool CheckFileSettings()
        {

            // The institution must have a record ID above 0, the year and period must be
            // non-empty, and both entered dates must parse; failing any one shows a single
            // combined message.
            if (cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber) <= 0 || wtxtBatchYear.Text.Length == 0 || cGetWinComboBoxValue.Execute(wcboBatchPeriod).Length == 0 || !cCommonMethods.IsDate(mibDateFrom.InputText) || !cCommonMethods.IsDate(mibDateTo.InputText))
            {
                cShowMessageWindow.Execute(eMessageType.Information, "Cannot create CIHI DAD deletion file without Institution Number, Batch Year, or Batch Period");
                return false;
            }

            // --- check to make sure time within the batch year and period ---

            if (!cCommonMethods.IsDate(BatchDateFrom) || !cCommonMethods.IsDate(BatchDateTo) || cCommonMethods.DateDiffCompare(mibDateFrom.InputText, BatchDateFrom) > 0 || cCommonMethods.DateDiffCompare(BatchDateTo, mibDateTo.InputText) > 0)
            {
                // Reached when a derived bound is missing or the entered range reaches outside it;
                // going by the From/To message below, a positive DateDiffCompare(a, b) means b
                // falls after a.
                cShowMessageWindow.Execute(eMessageType.Information, "The selected date range must be within the batch year and period");
                return false;
            }

            // -- incorrect start date ---
            if (cCommonMethods.DateDiffCompare(mibDateTo.InputText, mibDateFrom.InputText) > 0)
            {
                // Reached when the entered Date From falls after Date To; equal dates pass.
                cShowMessageWindow.Execute(eMessageType.Information, "The Date From must be prior or equal to Date To");
                return false;
            }

            // Passing all three checks lets GetFileSettings build the settings.
            return true;
        }
        private cFileCreates GetFileCreates(bool batchVerifyOnly)
        {

            // A null result means validation already showed its message, and nothing is queued.
            IFileSettings fileSettings = GetFileSettings(batchVerifyOnly);
            if (fileSettings == null)
            {
                return null;
            }

            // The job collection is tagged with the FileDAD_CIHI_Delete work area type and the DAD
            // module.
            cFileCreates fileCreates = new cFileCreates(MaintenanceElements.CoreController, new cMaintenanceSettings(eMaintenanceWorkAreaType.FileDAD_CIHI_Delete, fileSettings), eModuleType.DAD, true);
            // The DAD job and any MADE job receive the same fileSettings instance; each helper
            // writes FileCreateType into it just before constructing its cFileCreate.
            fileCreates.Include(GetFileCreateDAD(fileSettings));

            string jurisdiction = MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber);
            // The jurisdiction comes from the ProvinceNumber profile element, which holds either a
            // code such as "6" or an abbreviation such as "MB".
            if (jurisdiction == "6" || jurisdiction == "MB")
            {
                fileCreates.Include(GetFileCreateMADE(fileSettings));
            }

            return fileCreates;
        }
        private IFileSettings GetFileSettings(bool batchVerifyOnly)
        {
            if (!CheckFileSettings())
            {
                return null;
            }

            IFileSettings fileSettings = new cFileSettings();
            // Stored as the text of the flag ("True" or "False"), separating Verify runs from real
            // file creation.
            fileSettings[eFileSetting.BatchVerifyOnly] = batchVerifyOnly.ToString();
            fileSettings[eFileSetting.ModuleID] = ((int)eModuleType.DAD).ToString();
            // The institution goes in twice: as its record ID for the system and as its display
            // text.
            fileSettings[eFileSetting.InstitutionSystem] = cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber).ToString();
            fileSettings[eFileSetting.InstitutionDisplay] = cGetWinComboBoxValue.Execute(wcboInstitutionNumber);
            // Uses the control's Text, while SetBatchYear and the year handler work through
            // TextBoxArea.Text.
            fileSettings[eFileSetting.BatchYear] = wtxtBatchYear.Text;
            fileSettings[eFileSetting.BatchPeriod] = cGetWinComboBoxValue.Execute(wcboBatchPeriod);
            fileSettings[eFileSetting.DateFrom] = mibDateFrom.InputText;
            fileSettings[eFileSetting.DateTo] = mibDateTo.InputText;
            fileSettings[eFileSetting.CareType] = cGetWinComboBoxValue.Execute(wcboCareType);
            if (fileSettings[eFileSetting.CareType] == "A-C19")  // COVID cribusl submission
            {
                // Only the "A-C19" care type sets this flag; other care types leave it unset.
                fileSettings[eFileSetting.CovidCribusl] = true.ToString();
            }

            return fileSettings;

        }
        private cFileCreate GetFileCreateDAD(IFileSettings fileSettings)
        {
            fileSettings[eFileSetting.FileCreateType] = ((int)eFileCreateType.DAD_CIHI_Delete).ToString(); 
            return new cFileCreate(MaintenanceElements.CoreController, fileSettings);
        }
        private cFileCreate GetFileCreateMADE(IFileSettings fileSettings)
        {
            fileSettings[eFileSetting.FileCreateType] = ((int)eFileCreateType.MADE_DAD_Delete).ToString(); 
            return new cFileCreate(MaintenanceElements.CoreController, fileSettings);
        }
        private bool Verify()
        {

            // A failed login check stops before any validation or job is built.
            if (!cCheckLogInStatus.GetInstance().Execute())
            {
                return false;
            }

            // true marks a verify-only run; when the tool window reports success the work area is
            // terminated and Verify returns true to the host.
            if (cLaunchBatchMessagesToolWindow.Execute(true, GetFileCreates(true)))
            {
                MaintenanceElements.Terminate();
                return true;
            }
            return false;

        }
        private void Execute()
        {

            if (!cCheckLogInStatus.GetInstance().Execute())
            {
                return;
            }

            // Same flow as Verify but with false, so files are created; the host gets no result
            // because ExecuteAction returns false for FileCreate.
            if (cLaunchBatchMessagesToolWindow.Execute(false, GetFileCreates(false)))
            {
                MaintenanceElements.Terminate();
            }
        }
        
        //---------------------
        // public methods
        //---------------------
        
        public override void FillMaintenanceSettings(IMaintenanceSettings maintenanceSettings)
        {

            // Restores saved settings; a null settings object leaves the controls as they are.
            if (maintenanceSettings == null) return;

            // Institution, year and period are written before the dates, so any dates derived by
            // handlers reacting to those writes are then replaced by the saved dates; care type is
            // not restored.
            cSetWinComboBoxValue.Execute(wcboInstitutionNumber, maintenanceSettings[eMaintenanceSetting.InstitutionDisplay], false);
            wtxtBatchYear.Text = maintenanceSettings[eMaintenanceSetting.BatchYear];
            cSetWinComboBoxValue.Execute(wcboBatchPeriod, maintenanceSettings[eMaintenanceSetting.BatchPeriod], false);
            mibDateFrom.InputText = maintenanceSettings[eMaintenanceSetting.DateFrom];
            mibDateTo.InputText = maintenanceSettings[eMaintenanceSetting.DateTo];

        }

        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {

            // Release and Keep return true, Verify returns its own result, and Print, FileCreate
            // and any other action return false.
            switch (maintenanceAction)
            {
                case eMaintenanceAction.Release:
                    return true;
                case eMaintenanceAction.Keep:
                    return true;
                case eMaintenanceAction.Print:
                    // The institution record ID is turned into text and parsed back as a long for
                    // the report launcher.
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, cCommonMethods.ParseLong(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber).ToString()), cGetWinComboBoxValue.Execute(wcboInstitutionNumber), "File", null);
                    break;
                case eMaintenanceAction.Verify:
                    return Verify();
                case eMaintenanceAction.FileCreate:
                    Execute();
                    break;
            }
            return false;

        }

        
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 0x100 is the Windows key-down message and 13 is Enter, so Enter moves focus forward
            // as Tab would; the base method still runs afterwards.
            if (m.Msg == 0x100 && (int)m.WParam == 13)
            {
                ProcessTabKey(true);
            }

            return (base.ProcessKeyPreview(ref m));
        }



        //-------------------
        // events
        //-------------------

        private void wcboInstitutionNumber_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Read before SetBatchYear can change the text, so it reflects whether a year was
            // already shown.
            bool batchYearDisplayed = cCommonMethods.ParseInteger(wtxtBatchYear.Text) > 0;
            // The single & makes SetBatchYear run every time; the period is re-derived here only
            // when the year stayed the same and was already shown, because a changed year
            // re-derives it through the year's TextChanged handler.
            if (!SetBatchYear() & batchYearDisplayed)
            {
                SetBatchPeriod();
            }
            SetCareType();
        }
        
        private void wtxtBatchYear_TextChanged(object sender, System.EventArgs e)
        {
            // Four characters are needed before the year is used; for example typing "202" clears
            // the bounds and date inputs, and "2023" derives the period and dates.
            if ((wtxtBatchYear.TextBoxArea.Text.Length >= 4))
            {
                SetBatchPeriod();
                SetBatchDates();
            }
            else
            {
                BatchDateTo = "";
                mibDateTo.InputText = "";

                BatchDateFrom = "";
                mibDateFrom.InputText = "";
            }
        }

        private void wcboBatchPeriod_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Any period change, including the one SetBatchPeriod makes, recomputes the bounds and
            // overwrites both date inputs.
            SetBatchDates();
        }

        private void wcboCareType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
          
        }

        private void wbtnCheckLocks_Click(object sender, System.EventArgs e)
        {
            // Uses the institution record ID and whatever dates are currently entered, even if
            // they have not been validated.
            cShowReportRecordLock.Execute(MaintenanceElements.CoreController, cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber), mibDateFrom.InputText, mibDateTo.InputText, false);
        }

        private void wbtnClearLocks_Click(object sender, System.EventArgs e)
        {
            // Runs with the same inputs as Check Locks and is reachable only when the constructor
            // enabled the button.
            cClearRecordLockExcute.Execute(MaintenanceElements.CoreController, cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber), mibDateFrom.InputText, mibDateTo.InputText);
        }
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose; the base class runs in
			// both cases.
			if( disposing )
			{
				if(components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileDeleteCIHI_DAD));
            this.lblInstitutionNumber = new System.Windows.Forms.Label();
            this.lblBatchYear = new System.Windows.Forms.Label();
            this.lblBatchPeriod = new System.Windows.Forms.Label();
            this.lblDateTo = new System.Windows.Forms.Label();
            this.lblDateFrom = new System.Windows.Forms.Label();
            this.wcboInstitutionNumber = new Xceed.Editors.WinComboBox();
            this.winButton2 = new Xceed.Editors.WinButton();
            this.wtxtBatchYear = new Xceed.Editors.WinTextBox();
            this.wcboBatchPeriod = new Xceed.Editors.WinComboBox();
            this.winButton1 = new Xceed.Editors.WinButton();
            this.wbtnCheckLocks = new Xceed.Editors.WinButton();
            this.wbtnClearLocks = new Xceed.Editors.WinButton();
            this.wcboCareType = new Xceed.Editors.WinComboBox();
            this.winButton3 = new Xceed.Editors.WinButton();
            this.lblCareType = new System.Windows.Forms.Label();
            this.mibDateTo = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibDateFrom = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            ((System.ComponentModel.ISupportInitialize)(this.wcboInstitutionNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wcboInstitutionNumber.DropDownControl)).BeginInit();
            this.wcboInstitutionNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wtxtBatchYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wcboBatchPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wcboBatchPeriod.DropDownControl)).BeginInit();
            this.wcboBatchPeriod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wcboCareType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wcboCareType.DropDownControl)).BeginInit();
            this.wcboCareType.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblInstitutionNumber
            // 
            this.lblInstitutionNumber.AutoSize = true;
            this.lblInstitutionNumber.Location = new System.Drawing.Point(15, 31);
            this.lblInstitutionNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInstitutionNumber.Name = "lblInstitutionNumber";
            this.lblInstitutionNumber.Size = new System.Drawing.Size(139, 20);
            this.lblInstitutionNumber.TabIndex = 0;
            this.lblInstitutionNumber.Text = "Institution Number";
            // 
            // lblBatchYear
            // 
            this.lblBatchYear.AutoSize = true;
            this.lblBatchYear.Location = new System.Drawing.Point(15, 80);
            this.lblBatchYear.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBatchYear.Name = "lblBatchYear";
            this.lblBatchYear.Size = new System.Drawing.Size(89, 20);
            this.lblBatchYear.TabIndex = 2;
            this.lblBatchYear.Text = "Batch Year";
            // 
            // lblBatchPeriod
            // 
            this.lblBatchPeriod.AutoSize = true;
            this.lblBatchPeriod.Location = new System.Drawing.Point(15, 129);
            this.lblBatchPeriod.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBatchPeriod.Name = "lblBatchPeriod";
            this.lblBatchPeriod.Size = new System.Drawing.Size(212, 20);
            this.lblBatchPeriod.TabIndex = 4;
            this.lblBatchPeriod.Text = "Batch Period Last Submitted";
            // 
            // lblDateTo
            // 
            this.lblDateTo.AutoSize = true;
            this.lblDateTo.Location = new System.Drawing.Point(15, 228);
            this.lblDateTo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Size = new System.Drawing.Size(66, 20);
            this.lblDateTo.TabIndex = 8;
            this.lblDateTo.Text = "Date To";
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.AutoSize = true;
            this.lblDateFrom.Location = new System.Drawing.Point(15, 178);
            this.lblDateFrom.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Size = new System.Drawing.Size(85, 20);
            this.lblDateFrom.TabIndex = 6;
            this.lblDateFrom.Text = "Date From";
            // 
            // wcboInstitutionNumber
            // 
            this.wcboInstitutionNumber.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
            this.wcboInstitutionNumber.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
            new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
            this.wcboInstitutionNumber.Controls.Add(this.winButton2);
            this.wcboInstitutionNumber.DropDownButton = this.winButton2;
            // 
            // 
            // 
            this.wcboInstitutionNumber.DropDownControl.TabIndex = 0;
            this.wcboInstitutionNumber.Location = new System.Drawing.Point(236, 25);
            this.wcboInstitutionNumber.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wcboInstitutionNumber.Name = "wcboInstitutionNumber";
            this.wcboInstitutionNumber.Size = new System.Drawing.Size(392, 30);
            this.wcboInstitutionNumber.TabIndex = 1;
            // 
            // 
            // 
            this.wcboInstitutionNumber.TextBoxArea.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wcboInstitutionNumber.TextBoxArea.Name = "";
            this.wcboInstitutionNumber.TextBoxArea.TabIndex = 0;
            // 
            // winButton2
            // 
            this.winButton2.BackColor = System.Drawing.SystemColors.Control;
            this.winButton2.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.SystemButton, Xceed.Editors.ButtonImageType.DropDownArrow);
            this.winButton2.CanSelect = false;
            this.winButton2.CausesValidation = false;
            this.winButton2.Dock = System.Windows.Forms.DockStyle.Right;
            this.winButton2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.winButton2.Location = new System.Drawing.Point(364, 0);
            this.winButton2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.winButton2.Name = "winButton2";
            this.winButton2.Size = new System.Drawing.Size(26, 28);
            this.winButton2.TabIndex = 1;
            // 
            // wtxtBatchYear
            // 
            this.wtxtBatchYear.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
            this.wtxtBatchYear.DropDownButton = null;
            this.wtxtBatchYear.Location = new System.Drawing.Point(236, 74);
            this.wtxtBatchYear.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wtxtBatchYear.Name = "wtxtBatchYear";
            this.wtxtBatchYear.Size = new System.Drawing.Size(62, 30);
            this.wtxtBatchYear.TabIndex = 3;
            // 
            // 
            // 
            this.wtxtBatchYear.TextBoxArea.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wtxtBatchYear.TextBoxArea.Name = "";
            this.wtxtBatchYear.TextBoxArea.TabIndex = 0;
            // 
            // wcboBatchPeriod
            // 
            this.wcboBatchPeriod.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
            this.wcboBatchPeriod.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
            new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
            this.wcboBatchPeriod.Controls.Add(this.winButton1);
            this.wcboBatchPeriod.DropDownButton = this.winButton1;
            // 
            // 
            // 
            this.wcboBatchPeriod.DropDownControl.TabIndex = 0;
            this.wcboBatchPeriod.Location = new System.Drawing.Point(236, 123);
            this.wcboBatchPeriod.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wcboBatchPeriod.Name = "wcboBatchPeriod";
            this.wcboBatchPeriod.Size = new System.Drawing.Size(392, 30);
            this.wcboBatchPeriod.TabIndex = 5;
            // 
            // 
            // 
            this.wcboBatchPeriod.TextBoxArea.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wcboBatchPeriod.TextBoxArea.Name = "";
            this.wcboBatchPeriod.TextBoxArea.TabIndex = 0;
            // 
            // winButton1
            // 
            this.winButton1.BackColor = System.Drawing.SystemColors.Control;
            this.winButton1.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.SystemButton, Xceed.Editors.ButtonImageType.DropDownArrow);
            this.winButton1.CanSelect = false;
            this.winButton1.CausesValidation = false;
            this.winButton1.Dock = System.Windows.Forms.DockStyle.Right;
            this.winButton1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.winButton1.Location = new System.Drawing.Point(364, 0);
            this.winButton1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.winButton1.Name = "winButton1";
            this.winButton1.Size = new System.Drawing.Size(26, 28);
            this.winButton1.TabIndex = 1;
            // 
            // wbtnCheckLocks
            // 
            this.wbtnCheckLocks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wbtnCheckLocks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wbtnCheckLocks.Image = ((System.Drawing.Image)(resources.GetObject("wbtnCheckLocks.Image")));
            this.wbtnCheckLocks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wbtnCheckLocks.Location = new System.Drawing.Point(236, 313);
            this.wbtnCheckLocks.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wbtnCheckLocks.Margins = new Xceed.Editors.Margins(5, 15, 0, 0);
            this.wbtnCheckLocks.Name = "wbtnCheckLocks";
            this.wbtnCheckLocks.Size = new System.Drawing.Size(196, 62);
            this.wbtnCheckLocks.TabIndex = 12;
            this.wbtnCheckLocks.Text = "Check Locks";
            this.wbtnCheckLocks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wbtnClearLocks
            // 
            this.wbtnClearLocks.Enabled = false;
            this.wbtnClearLocks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wbtnClearLocks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wbtnClearLocks.Image = ((System.Drawing.Image)(resources.GetObject("wbtnClearLocks.Image")));
            this.wbtnClearLocks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wbtnClearLocks.Location = new System.Drawing.Point(440, 313);
            this.wbtnClearLocks.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wbtnClearLocks.Margins = new Xceed.Editors.Margins(7, 20, 0, 0);
            this.wbtnClearLocks.Name = "wbtnClearLocks";
            this.wbtnClearLocks.Size = new System.Drawing.Size(196, 62);
            this.wbtnClearLocks.TabIndex = 13;
            this.wbtnClearLocks.Text = "Clear Locks";
            this.wbtnClearLocks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wcboCareType
            // 
            this.wcboCareType.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
            this.wcboCareType.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
            new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
            this.wcboCareType.Controls.Add(this.winButton3);
            this.wcboCareType.DropDownButton = this.winButton3;
            // 
            // 
            // 
            this.wcboCareType.DropDownControl.TabIndex = 0;
            this.wcboCareType.Location = new System.Drawing.Point(235, 273);
            this.wcboCareType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wcboCareType.Name = "wcboCareType";
            this.wcboCareType.Size = new System.Drawing.Size(392, 30);
            this.wcboCareType.TabIndex = 11;
            // 
            // 
            // 
            this.wcboCareType.TextBoxArea.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wcboCareType.TextBoxArea.Name = "";
            this.wcboCareType.TextBoxArea.TabIndex = 0;
            // 
            // winButton3
            // 
            this.winButton3.BackColor = System.Drawing.SystemColors.Control;
            this.winButton3.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.SystemButton, Xceed.Editors.ButtonImageType.DropDownArrow);
            this.winButton3.CanSelect = false;
            this.winButton3.CausesValidation = false;
            this.winButton3.Dock = System.Windows.Forms.DockStyle.Right;
            this.winButton3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.winButton3.Location = new System.Drawing.Point(364, 0);
            this.winButton3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.winButton3.Name = "winButton3";
            this.winButton3.Size = new System.Drawing.Size(26, 28);
            this.winButton3.TabIndex = 1;
            // 
            // lblCareType
            // 
            this.lblCareType.AutoSize = true;
            this.lblCareType.Location = new System.Drawing.Point(16, 279);
            this.lblCareType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCareType.Name = "lblCareType";
            this.lblCareType.Size = new System.Drawing.Size(81, 20);
            this.lblCareType.TabIndex = 10;
            this.lblCareType.Text = "Care Type";
            // 
            // mibDateTo
            // 
            this.mibDateTo.BackColor = System.Drawing.SystemColors.Window;
            this.mibDateTo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mibDateTo.InputText = "";
            this.mibDateTo.Location = new System.Drawing.Point(236, 219);
            this.mibDateTo.MaintenanceInputProperty = null;
            this.mibDateTo.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibDateTo.MaxLength = 0;
            this.mibDateTo.Name = "mibDateTo";
            this.mibDateTo.Size = new System.Drawing.Size(144, 31);
            this.mibDateTo.TabIndex = 9;
            this.mibDateTo.TagText = "";
            // 
            // mibDateFrom
            // 
            this.mibDateFrom.BackColor = System.Drawing.SystemColors.Window;
            this.mibDateFrom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mibDateFrom.InputText = "";
            this.mibDateFrom.Location = new System.Drawing.Point(236, 172);
            this.mibDateFrom.MaintenanceInputProperty = null;
            this.mibDateFrom.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibDateFrom.MaxLength = 0;
            this.mibDateFrom.Name = "mibDateFrom";
            this.mibDateFrom.Size = new System.Drawing.Size(144, 31);
            this.mibDateFrom.TabIndex = 7;
            this.mibDateFrom.TagText = "";
            // 
            // FileDeleteCIHI_DAD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mibDateTo);
            this.Controls.Add(this.mibDateFrom);
            this.Controls.Add(this.wcboCareType);
            this.Controls.Add(this.lblCareType);
            this.Controls.Add(this.wbtnClearLocks);
            this.Controls.Add(this.wbtnCheckLocks);
            this.Controls.Add(this.wcboBatchPeriod);
            this.Controls.Add(this.wtxtBatchYear);
            this.Controls.Add(this.wcboInstitutionNumber);
            this.Controls.Add(this.lblDateTo);
            this.Controls.Add(this.lblDateFrom);
            this.Controls.Add(this.lblBatchPeriod);
            this.Controls.Add(this.lblBatchYear);
            this.Controls.Add(this.lblInstitutionNumber);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FileDeleteCIHI_DAD";
            this.Size = new System.Drawing.Size(674, 410);
            ((System.ComponentModel.ISupportInitialize)(this.wcboInstitutionNumber.DropDownControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wcboInstitutionNumber)).EndInit();
            this.wcboInstitutionNumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wtxtBatchYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wcboBatchPeriod.DropDownControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wcboBatchPeriod)).EndInit();
            this.wcboBatchPeriod.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wcboCareType.DropDownControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wcboCareType)).EndInit();
            this.wcboCareType.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

	}

}
