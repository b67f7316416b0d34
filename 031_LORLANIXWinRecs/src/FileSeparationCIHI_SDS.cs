/*
 * Shows a form for picking an institution, batch year and batch period, and on the Verify or
 * FileCreate toolbar action hands a set of file-create jobs to the batch messages tool window.
 * Picking an institution fills the year and period from that institution. A change to the year
 * text or the period recomputes the read-only From and To dates. A validated settings object,
 * holding every field as a string, is built from the controls and passed to one SDS file create,
 * plus a MADE file create for some province profile values. The controls must exist before Build
 * fills them, and the change handlers are attached only after that fill.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.FileCreate;

namespace LORLANIX.WinRecs {
	public class FileSeparationCIHI_SDS : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType {
		private IContainer components;
		private Label lblInstitutionNumber;
		private Label lblBatchYear;
		private Label lblBatchPeriod;
		private Label lblDateTo;
		private Label lblDateFrom;
		private Xceed.Editors.WinComboBox wcboInstitutionNumber;
		private Xceed.Editors.WinButton winButton2;
		private Xceed.Editors.WinTextBox wtxtBatchYear;
		private Xceed.Editors.WinComboBox wcboBatchPeriod;
		private Xceed.Editors.WinButton winButton1;
		private Xceed.Editors.WinTextBox wtxtDateFrom;
		private Xceed.Editors.WinTextBox wtxtDateTo;

		/// <summary>
		/// InitializeComponent must run before Build, because Build fills the combo boxes it
		/// creates. The handlers are attached only after Build, so the initial fill triggers none
		/// of the Set methods.
		/// </summary>
		public FileSeparationCIHI_SDS(IMaintenanceElements maintenanceElements) {
			InitializeComponent();

			MaintenanceElements = maintenanceElements;
			Build();

			wcboInstitutionNumber.SelectedIndexChanged += wcboInstitutionNumber_SelectedIndexChanged;
			wtxtBatchYear.TextBoxArea.TextChanged += wtxtBatchYear_TextChanged;
			wcboBatchPeriod.SelectedIndexChanged += wcboBatchPeriod_SelectedIndexChanged;
		}
		private IMaintenanceElements MaintenanceElements {
			get;
			set;
		}
		/// <summary>
		/// Of the toolbar items, only Verify, FileCreate and Reports are shown. The institution
		/// list is looked up for the SDS module id only.
		/// </summary>
		private void Build() {
			VisibleProgressBar = false;
			VisibleMessageView = false;
			VisibleStatusBar = true;

			MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Find, false);
			MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Execute, false);
			MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Save, false);
			MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Verify, true);
			MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.FileCreate, true);
			MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Reports, true);

			// Fill Exceed WinComboBoxes --------------------------------------

			cFillWinComboBox.Execute(wcboInstitutionNumber, cGetLookUpTable.Execute("INST_LookUp", ((long)eModuleType.SDS).ToString(), MaintenanceElements.CoreController), false, true, 60, false);
			cFillWinComboBox.Execute(wcboBatchPeriod, cGetLookUpList.Execute("BatchPeriod", ""), false, true, 40, false);
		}
		private void SetBatchYear() {
			// Looked up from the selected institution's record id. Setting TextBoxArea.Text raises
			// the TextChanged handler, which then recomputes the dates.
			wtxtBatchYear.TextBoxArea.Text = cGetFileCreateBatchYear.Execute(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber));
		}
		private void SetBatchPeriod() {
			cSetWinComboBoxValue.Execute(wcboBatchPeriod, cGetFileCreateBatchPeriod.Execute(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber)), false);
		}
		/// <summary>
		/// The dates are derived from the province profile element, the year text and the period
		/// value. They are written into the date boxes, which are disabled, so the user cannot type
		/// them.
		/// </summary>
		private void SetBatchDates() {
			cFileCreateBatchDates fileDates = new cFileCreateBatchDates(MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber),
																		wtxtBatchYear.TextBoxArea.Text, cGetWinComboBoxValue.Execute(wcboBatchPeriod));
			fileDates.SetBatchPeriodDates();
			wtxtDateFrom.TextBoxArea.Text = fileDates.BatchDateFrom;
			wtxtDateTo.TextBoxArea.Text = fileDates.BatchDateTo;
		}
		private bool CheckFileSettings() {
			// A record id of zero or less means no institution is picked. Both dates must also
			// parse as dates, so a year or period that yields no valid range fails here too.
			if (cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber) <= 0 ||
				wtxtBatchYear.Text.Length == 0 || cGetWinComboBoxValue.Execute(wcboBatchPeriod).Length == 0 ||
				!cCommonMethods.IsDate(wtxtDateFrom.Text) || !cCommonMethods.IsDate(wtxtDateTo.Text)) {
				cShowMessageWindow.Execute(eMessageType.Critical, "Cannot create CIHI SDS submission file without Institution Number, Batch Year, or Batch Period");
				return false;
			}
			return true;
		}
		/// <summary>
		/// Returns null when validation fails. The SDS job is always included, and the MADE job
		/// only when the province profile element is "6" or "MB".
		/// </summary>
		private cFileCreates GetFileCreates(bool batchVerifyOnly) {
			IFileSettings settings = GetFileSettings(batchVerifyOnly);
			if (settings == null)
				return null;

			cFileCreates fileCreates = new cFileCreates(MaintenanceElements.CoreController, new cMaintenanceSettings(eMaintenanceWorkAreaType.FileSDS_CIHI_Separation, settings),
																eModuleType.SDS, true);

			fileCreates.Include(GetFileCreateSDS(settings));
			string processingSite = MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber);
			if (processingSite == "6" || processingSite == "MB") {
				fileCreates.Include(GetFileCreateMADE(settings));
			}

			return fileCreates;
		}
		/// <summary>
		/// Validation runs first, and null here stops GetFileCreates. Booleans and ids are stored
		/// through ToString, so BatchVerifyOnly holds "True" or "False".
		/// </summary>
		private IFileSettings GetFileSettings(bool batchVerifyOnly) {
			if (!CheckFileSettings())
				return null;

			IFileSettings fileSettings = new cFileSettings();
			fileSettings[eFileSetting.BatchVerifyOnly] = batchVerifyOnly.ToString();
			fileSettings[eFileSetting.ModuleID] = ((long)eModuleType.SDS).ToString();
			fileSettings[eFileSetting.InstitutionSystem] = cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber).ToString();
			fileSettings[eFileSetting.InstitutionDisplay] = cGetWinComboBoxValue.Execute(wcboInstitutionNumber);
			fileSettings[eFileSetting.BatchYear] = wtxtBatchYear.Text;
			fileSettings[eFileSetting.BatchPeriod] = cGetWinComboBoxValue.Execute(wcboBatchPeriod);
			fileSettings[eFileSetting.DateFrom] = wtxtDateFrom.Text;
			fileSettings[eFileSetting.DateTo] = wtxtDateTo.Text;

			return fileSettings;
		}
		private cFileCreate GetFileCreateSDS(IFileSettings fileSettings) {
			// Each job builder sets FileCreateType on the settings it receives before constructing
			// its cFileCreate.
			fileSettings[eFileSetting.FileCreateType] = ((long)eFileCreateType.SDS_CIHI_Separation).ToString();

			return new cFileCreate(MaintenanceElements.CoreController, fileSettings);
		}
		private cFileCreate GetFileCreateMADE(IFileSettings fileSettings) {
			fileSettings[eFileSetting.FileCreateType] = ((long)eFileCreateType.MADE_SDS_Separation).ToString();

			return new cFileCreate(MaintenanceElements.CoreController, fileSettings);
		}
		/// <summary>
		/// The login check runs before any settings are read. The argument true marks a verify-only
		/// batch. If the tool window reports success, the work area is terminated and true is
		/// returned.
		/// </summary>
		private bool Verify() {
			if (!cCheckLogInStatus.GetInstance().Execute())
				return false;

			if (cLaunchBatchMessagesToolWindow.Execute(true, GetFileCreates(true))) {
				MaintenanceElements.Terminate();
				return true;
			}
			return false;
		}
		private void Execute() {
			if (!cCheckLogInStatus.GetInstance().Execute())
				return;

			// Same flow as Verify, but false requests the actual file creation, and no result is
			// reported to the caller.
			if (cLaunchBatchMessagesToolWindow.Execute(false, GetFileCreates(false)))
				MaintenanceElements.Terminate();
		}
		/// <summary>
		/// Restores the institution by its display text, along with the year and period. A null
		/// settings object leaves the form unchanged.
		/// </summary>
		public override void FillMaintenanceSettings(IMaintenanceSettings maintenanceSettings) {
			if (maintenanceSettings == null)
				return;

			cSetWinComboBoxValue.Execute(wcboInstitutionNumber, maintenanceSettings[eMaintenanceSetting.InstitutionDisplay], false);
			wtxtBatchYear.Text = maintenanceSettings[eMaintenanceSetting.BatchYear];
			cSetWinComboBoxValue.Execute(wcboBatchPeriod, maintenanceSettings[eMaintenanceSetting.BatchPeriod], false);
		}
		public override bool ExecuteAction(eMaintenanceAction maintenanceAction) {
			// True is returned only for Release, Keep and a successful Verify. FileCreate, Print,
			// Reports and Execute all end with false.
			switch (maintenanceAction) {
				case eMaintenanceAction.Release:
					return true;
				case eMaintenanceAction.Keep:
					return true;

				case eMaintenanceAction.Print:
					// The record id is turned into text and parsed back to a long for the report
					// selection, together with the institution display text.
					cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, cCommonMethods.ParseLong(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber).ToString()),
												cGetWinComboBoxValue.Execute(wcboInstitutionNumber), "File", null);
					return false;
				case eMaintenanceAction.Verify:
					return Verify();
				case eMaintenanceAction.FileCreate:
					Execute();
					break;

				case eMaintenanceAction.Reports:
					break;

				case eMaintenanceAction.Execute:
					break;
			}
			return false;
		}
		protected override bool ProcessKeyPreview(ref Message m) {
			// This method is overridden to route Return keys to the next control that has the Tab Stop property
			// The text box controls do not provide a way to do this like the other controls, so it is coded here

			const int WM_KEYDOWN = 256;
			const int VK_RETURN = 13;

			if (m.Msg == WM_KEYDOWN && (int)m.WParam == VK_RETURN) {
				ProcessTabKey(true);
			}
			// After the focus moves, the Return key still goes to the base handler, so normal
			// processing continues.
			return base.ProcessKeyPreview(ref m);
		}
		private void wcboInstitutionNumber_SelectedIndexChanged(object sender, EventArgs e) {
			// The year must be set before the period. Each of those changes recomputes the dates
			// through its own handler.
			SetBatchYear();
			SetBatchPeriod();
		}
		private void wtxtBatchYear_TextChanged(object sender, EventArgs e) {
			SetBatchDates();
		}
		private void wcboBatchPeriod_SelectedIndexChanged(object sender, EventArgs e) {
			SetBatchDates();
		}
		private void wchkCompleteReVerify_CheckedChanged(object sender, EventArgs e) {
		}
		#region Windows generated code
		/// <summary>
		/// Disposes the designer container only when disposing is true, then always defers to the
		/// base.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Each label's TabIndex sits just before its input's (2 and 3, 4 and 5, and so on), so the
		/// Return-to-Tab routing walks down the form in order.
		/// </summary>
		private void InitializeComponent() {
			lblInstitutionNumber = new Label();
			lblBatchYear = new Label();
			lblBatchPeriod = new Label();
			lblDateTo = new Label();
			lblDateFrom = new Label();
			wcboInstitutionNumber = new Xceed.Editors.WinComboBox();
			winButton2 = new Xceed.Editors.WinButton();
			wtxtBatchYear = new Xceed.Editors.WinTextBox();
			wcboBatchPeriod = new Xceed.Editors.WinComboBox();
			winButton1 = new Xceed.Editors.WinButton();
			wtxtDateFrom = new Xceed.Editors.WinTextBox();
			wtxtDateTo = new Xceed.Editors.WinTextBox();
			((ISupportInitialize)wcboInstitutionNumber).BeginInit();
			wcboInstitutionNumber.SuspendLayout();
			((ISupportInitialize)wtxtBatchYear).BeginInit();
			((ISupportInitialize)wcboBatchPeriod).BeginInit();
			wcboBatchPeriod.SuspendLayout();
			((ISupportInitialize)wtxtDateFrom).BeginInit();
			((ISupportInitialize)wtxtDateTo).BeginInit();
			SuspendLayout();
			// 
			// lblInstitutionNumber
			// 
			lblInstitutionNumber.AutoSize = true;
			lblInstitutionNumber.Location = new System.Drawing.Point(10, 20);
			lblInstitutionNumber.Name = "lblInstitutionNumber";
			lblInstitutionNumber.Size = new System.Drawing.Size(92, 13);
			lblInstitutionNumber.TabIndex = 2;
			lblInstitutionNumber.Text = "Institution Number";
			// 
			// lblBatchYear
			// 
			lblBatchYear.AutoSize = true;
			lblBatchYear.Location = new System.Drawing.Point(10, 52);
			lblBatchYear.Name = "lblBatchYear";
			lblBatchYear.Size = new System.Drawing.Size(60, 13);
			lblBatchYear.TabIndex = 4;
			lblBatchYear.Text = "Batch Year";
			// 
			// lblBatchPeriod
			// 
			lblBatchPeriod.AutoSize = true;
			lblBatchPeriod.Location = new System.Drawing.Point(10, 84);
			lblBatchPeriod.Name = "lblBatchPeriod";
			lblBatchPeriod.Size = new System.Drawing.Size(68, 13);
			lblBatchPeriod.TabIndex = 6;
			lblBatchPeriod.Text = "Batch Period";
			// 
			// lblDateTo
			// 
			lblDateTo.AutoSize = true;
			lblDateTo.Location = new System.Drawing.Point(10, 148);
			lblDateTo.Name = "lblDateTo";
			lblDateTo.Size = new System.Drawing.Size(46, 13);
			lblDateTo.TabIndex = 10;
			lblDateTo.Text = "Date To";
			// 
			// lblDateFrom
			// 
			lblDateFrom.AutoSize = true;
			lblDateFrom.Location = new System.Drawing.Point(10, 116);
			lblDateFrom.Name = "lblDateFrom";
			lblDateFrom.Size = new System.Drawing.Size(56, 13);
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
			wcboInstitutionNumber.Location = new System.Drawing.Point(130, 16);
			wcboInstitutionNumber.Name = "wcboInstitutionNumber";
			wcboInstitutionNumber.Size = new System.Drawing.Size(262, 20);
			wcboInstitutionNumber.TabIndex = 3;
			wcboInstitutionNumber.TextBoxArea.Name = "";
			wcboInstitutionNumber.TextBoxArea.TabIndex = 0;
			// 
			// winButton2
			// 
			winButton2.BackColor = System.Drawing.SystemColors.Control;
			winButton2.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Vista, Xceed.Editors.ButtonImageType.GoDown);
			winButton2.CanSelect = false;
			winButton2.CausesValidation = false;
			winButton2.Dock = DockStyle.Right;
			winButton2.ForeColor = System.Drawing.SystemColors.ControlText;
			winButton2.Location = new System.Drawing.Point(244, 0);
			winButton2.Name = "winButton2";
			winButton2.Size = new System.Drawing.Size(16, 18);
			winButton2.TabIndex = 1;
			// 
			// wtxtBatchYear
			// 
			wtxtBatchYear.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
			wtxtBatchYear.DropDownButton = null;
			wtxtBatchYear.Location = new System.Drawing.Point(130, 48);
			wtxtBatchYear.Name = "wtxtBatchYear";
			wtxtBatchYear.Size = new System.Drawing.Size(42, 20);
			wtxtBatchYear.TabIndex = 5;
			wtxtBatchYear.TextBoxArea.Name = "";
			wtxtBatchYear.TextBoxArea.TabIndex = 0;
			// 
			// wcboBatchPeriod
			// 
			wcboBatchPeriod.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
			wcboBatchPeriod.Columns.AddRange(new Xceed.Editors.ColumnInfo[] { new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true) });
			wcboBatchPeriod.Controls.Add(winButton1);
			wcboBatchPeriod.DropDownButton = winButton1;
			wcboBatchPeriod.DropDownControl.TabIndex = 0;
			wcboBatchPeriod.Location = new System.Drawing.Point(130, 80);
			wcboBatchPeriod.Name = "wcboBatchPeriod";
			wcboBatchPeriod.Size = new System.Drawing.Size(262, 20);
			wcboBatchPeriod.TabIndex = 7;
			wcboBatchPeriod.TextBoxArea.Name = "";
			wcboBatchPeriod.TextBoxArea.TabIndex = 0;
			// 
			// winButton1
			// 
			winButton1.BackColor = System.Drawing.SystemColors.Control;
			winButton1.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Vista, Xceed.Editors.ButtonImageType.GoDown);
			winButton1.CanSelect = false;
			winButton1.CausesValidation = false;
			winButton1.Dock = DockStyle.Right;
			winButton1.ForeColor = System.Drawing.SystemColors.ControlText;
			winButton1.Location = new System.Drawing.Point(244, 0);
			winButton1.Name = "winButton1";
			winButton1.Size = new System.Drawing.Size(16, 18);
			winButton1.TabIndex = 1;
			// 
			// wtxtDateFrom
			// 
			wtxtDateFrom.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
			wtxtDateFrom.DropDownButton = null;
			wtxtDateFrom.Enabled = false;
			wtxtDateFrom.Location = new System.Drawing.Point(130, 112);
			wtxtDateFrom.Name = "wtxtDateFrom";
			wtxtDateFrom.Size = new System.Drawing.Size(82, 20);
			wtxtDateFrom.TabIndex = 9;
			wtxtDateFrom.TextBoxArea.Name = "";
			wtxtDateFrom.TextBoxArea.TabIndex = 0;
			// 
			// wtxtDateTo
			// 
			wtxtDateTo.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
			wtxtDateTo.DropDownButton = null;
			wtxtDateTo.Enabled = false;
			wtxtDateTo.Location = new System.Drawing.Point(130, 144);
			wtxtDateTo.Name = "wtxtDateTo";
			wtxtDateTo.Size = new System.Drawing.Size(82, 20);
			wtxtDateTo.TabIndex = 11;
			wtxtDateTo.TextBoxArea.Name = "";
			wtxtDateTo.TextBoxArea.TabIndex = 0;
			// 
			// FileSeparationCIHI_SDS
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(wtxtDateTo);
			Controls.Add(wtxtDateFrom);
			Controls.Add(wcboBatchPeriod);
			Controls.Add(wtxtBatchYear);
			Controls.Add(wcboInstitutionNumber);
			Controls.Add(lblDateTo);
			Controls.Add(lblDateFrom);
			Controls.Add(lblBatchPeriod);
			Controls.Add(lblBatchYear);
			Controls.Add(lblInstitutionNumber);
			Name = "FileSeparationCIHI_SDS";
			Size = new System.Drawing.Size(413, 191);
			((ISupportInitialize)wcboInstitutionNumber).EndInit();
			wcboInstitutionNumber.ResumeLayout(false);
			((ISupportInitialize)wtxtBatchYear).EndInit();
			((ISupportInitialize)wcboBatchPeriod).EndInit();
			wcboBatchPeriod.ResumeLayout(false);
			((ISupportInitialize)wtxtDateFrom).EndInit();
			((ISupportInitialize)wtxtDateTo).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}
}
