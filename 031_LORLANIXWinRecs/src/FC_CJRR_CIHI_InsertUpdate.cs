/*
 * A WinForms user control collects an institution, batch year, batch period and date range for a
 * CJRR CIHI insert/update submission and turns them into two batch file settings objects, one for
 * the CJRRH module and one for the CJRRK module. Initialize must be called first: it creates both
 * settings objects, fills the two combo boxes, wires the change handlers and restores either the
 * last used institution or the settings passed in. Choosing an institution fills the batch year
 * and period, and these recompute the date range and the period bounds held in PeriodDateFrom and
 * PeriodDateTo. SyncSettings validates and builds both settings once, then locks the inputs until
 * the clear button resets them and raises FileSettingsReset.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using LORLANIX.DataAccess;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    public class FC_CJRR_CIHI_InsertUpdate : UserControl
    {
        #region Instance Variable
        private System.ComponentModel.IContainer components = null;
        private Label lblInstNum;
        private Label lblBatchYear;
        private Label lblBatchPeriod;
        private Label lblDateTo;
        private Label lblDateFrom;
        private Label lblReVerify;
        private CheckBox chkReVerify;
        private ComboBox cboInstNum;
        private TextBox txtBatchYear;
        private ComboBox cboBatchPeriod;
        private TextBox txtDateFrom;
        private TextBox txtDateTo;
        private Button btnClear;
        private ToolTip ToolTip = new ToolTip();
        #endregion

        #region Constructor
        public FC_CJRR_CIHI_InsertUpdate() {
            InitializeComponent();

            ToolTip.SetToolTip(btnClear, "Reset File Settings");
            // Clear stays disabled until SyncSettings has built the settings and locked the
            // inputs.
            btnClear.Enabled = false;
        }
        #endregion

		// event

		public event FileSettingsResetHandler FileSettingsReset;

		#region Properties
		private ICoreController CoreController { get; set; }
        /// <summary>
        /// Set the first time CheckCompleteReverify sees the box checked and cleared only by the
        /// clear button, so later checks prompt instead.
        /// </summary>
        private Boolean AlreadyReverify { get; set; }
        /// <summary>
        /// The period bounds computed by SetBatchDates are kept apart from the editable date boxes,
        /// so CheckFileSettings can require the entered range to fall inside them.
        /// </summary>
        private String PeriodDateFrom { get; set; }
        private String PeriodDateTo { get; set; }
		public cBatchFileSettings BatchFileSettingsH { get; private set; }
		public cBatchFileSettings BatchFileSettingsK { get; private set; }
		#endregion

		#region Public functions
		/// <summary>
		/// The settings argument is only read: its values are copied into the controls, while
		/// BatchFileSettingsH and BatchFileSettingsK are always new objects. Handlers are attached
		/// after the combos are filled, so filling raises none of them.
		/// </summary>
		public void Initialize(ICoreController coreController, cBatchFileSettings batchFileSettings)
		{
			CoreController = coreController;

			BatchFileSettingsH = new cBatchFileSettings(coreController, eModuleType.CJRRH);
			BatchFileSettingsK = new cBatchFileSettings(coreController, eModuleType.CJRRK);

			FillInstitution();
            FillBatchPeriod();

			btnClear.Click += btnClear_Click;
			cboInstNum.SelectedIndexChanged += cboInstNum_SelectedIndexChanged;
			txtBatchYear.TextChanged += txtBatchYear_TextChanged;
			cboBatchPeriod.SelectedIndexChanged += cboBatchPeriod_SelectedIndexChanged;

			if (batchFileSettings == null) {
                // The value saved by SyncSettings after a successful build; a missing or
                // non-positive value leaves no institution selected.
                int nextInstNum = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["fcInstNumCJRR"]);
                if (nextInstNum > 0)
                {
                    cSetWinRecsComboBoxKey.Execute(cboInstNum, nextInstNum);
                }
					
			} else {
				chkReVerify.Checked = batchFileSettings.CompleteReVerify;
                // If selecting the institution raises the change handler, it derives year, period
                // and dates; the assignments below run afterwards and overwrite those derived
                // values with the saved ones.
                cSetWinRecsComboBoxKey.Execute(cboInstNum, batchFileSettings.InstitutionSystem);
				txtBatchYear.Text = batchFileSettings.BatchYear;
                cSetWinRecsComboBoxValue.Execute(cboBatchPeriod, batchFileSettings.SelectBatchPeriod);
                txtDateFrom.Text = batchFileSettings.DateFrom;
				txtDateTo.Text = batchFileSettings.DateTo;
			}
		}

		/// <summary>
		/// IsFileCreate and CompleteReVerify are updated on every call, but the build runs only
		/// while the H settings are not loaded, and H's status stands for both. It returns false
		/// only when validation fails; once built, later calls just update the two flags and return
		/// true.
		/// </summary>
		public Boolean SyncSettings(Boolean isCreate)
		{
			BatchFileSettingsH.IsFileCreate = isCreate;
			BatchFileSettingsK.IsFileCreate = isCreate;

			BatchFileSettingsH.CompleteReVerify = cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkReVerify));
			BatchFileSettingsK.CompleteReVerify = cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkReVerify));

			if (BatchFileSettingsH.SettingStatus == eFileSettingStatus.NotLoaded)
			{
				if (!CheckFileSettings()) { return false; }

				// H and K are built from the same control values and differ only in create type,
				// sequence name prefix and the "2"/"1" argument. With batch year 2023 and period
				// value P the H sequence name is "CJRRH_Submit_Sequence_2023P".
				BatchFileSettingsH.Build(eFileCreateType.CJRRH_CIHI_InsertUpdate,
										 "CJRRH_Submit_Sequence_" + txtBatchYear.Text + cGetWinRecsComboBoxValue.Execute(cboBatchPeriod),
										 eEditLibrary.System,
										 false,
										 false,
										 cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkReVerify)),
										 "2",
										 cGetWinRecsComboBoxKey.Execute(cboInstNum),
										 cGetWinRecsComboBoxValue.Execute(cboInstNum),
										 txtBatchYear.Text,
										 txtBatchYear.Text,
										 cGetWinRecsComboBoxValue.Execute(cboBatchPeriod),
										 txtDateFrom.Text,
										 txtDateTo.Text,
										 PeriodDateFrom,
										 PeriodDateTo,
										 "",
										 "\\CJRR\\Submit",
										 eMaintenanceWorkType.FileCJRR_CIHI_InsertUpdate,
										 cGetWinRecsComboBoxValue.Execute(cboBatchPeriod));

				BatchFileSettingsK.Build(eFileCreateType.CJRRK_CIHI_InsertUpdate,
										 "CJRRK_Submit_Sequence_" + txtBatchYear.Text + cGetWinRecsComboBoxValue.Execute(cboBatchPeriod),
										 eEditLibrary.System,
										 false,
										 false,
										 cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkReVerify)),
										 "1",
										 cGetWinRecsComboBoxKey.Execute(cboInstNum),
										 cGetWinRecsComboBoxValue.Execute(cboInstNum),
										 txtBatchYear.Text,
										 txtBatchYear.Text,
										 cGetWinRecsComboBoxValue.Execute(cboBatchPeriod),
										 txtDateFrom.Text,
										 txtDateTo.Text,
										 PeriodDateFrom,
										 PeriodDateTo,
										 "",
										 "\\CJRR\\Submit",
										 eMaintenanceWorkType.FileCJRR_CIHI_InsertUpdate,
										 cGetWinRecsComboBoxValue.Execute(cboBatchPeriod));

				EnableSettingControls(false);
				btnClear.Enabled = true;

                // Saves the institution so the next Initialize without settings preselects it.
                CoreController.CoreControlDetail.User.UserSettings["fcInstNumCJRR"] = BatchFileSettingsH.InstitutionSystem.ToString();
			}

			return true;
		}

		/// <summary>
		/// With the box checked, the first call only records that reverify ran; later calls ask
		/// whether to turn it off and uncheck it on Yes. With the box unchecked nothing happens and
		/// the record is kept.
		/// </summary>
		public void CheckCompleteReverify()
		{
			if (chkReVerify.Checked)
			{
				if (AlreadyReverify)
				{
					if (cShowMessageWindow.Execute(eMessageType.Question, "The complete reverify option has already been run for this batch. Would you like to turn it off?") == eMessageResponse.Yes)
					{
						chkReVerify.Checked = false;
					}
				}
				else
				{
					AlreadyReverify = true;
				}
			}
		}
        #endregion
        #region Private functions
        private void FillInstitution()
        {
            cboInstNum.DropDownHeight = 500;
            cboInstNum.Items.Clear();

            // Institution lookup for the CJRRH module against the Inst module; the data set is
            // disposed when the loop ends.
            using (var _dataSet = cGetLookUpTable.Execute("INST_LookUp", ((int)eModuleType.CJRRH).ToString(), ((int)eModuleType.Inst).ToString(), CoreController))
            {
                if (_dataSet != null && _dataSet.Tables[0].Rows.Count > 0)
                {
                    foreach (System.Data.DataRow _dr in _dataSet.Tables[0].Rows)
                    {
                        // Columns 3 and 4 are preferred as code and description; if either is
                        // blank, both fall back to columns 1 and 2. Column 0 is parsed as the item
                        // key.
                        String code = _dr[3].ToString().Trim();
                        String description = _dr[4].ToString().Trim();
                        if (code.Length == 0 || description.Length == 0)
                        {
                            code = _dr[1].ToString().Trim();
                            description = _dr[2].ToString().Trim();
                        }

                        cboInstNum.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(_dr[0].ToString()), code, description));
                    }
                }
            }
        }

        private void FillBatchPeriod()
        {
            cboBatchPeriod.DropDownHeight = 500;
            cboBatchPeriod.Items.Clear();

            using (var _dataSet = cGetLookUpList.Execute("BatchPeriod", ""))
            {
                if (_dataSet != null && _dataSet.Tables[0].Rows.Count > 0)
                {
                    foreach (System.Data.DataRow _dr in _dataSet.Tables[0].Rows)
                    {
                        // Column 0 is the integer key; columns 1 and 2 are passed to the item as
                        // they are, untrimmed.
                        cboBatchPeriod.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(_dr[0].ToString()), _dr[1].ToString(), _dr[2].ToString()));
                    }
                }
            }
        }

        private void SetBatchYear()
		{
            // Setting the text raises txtBatchYear_TextChanged, which recomputes the dates once
            // the year has at least four characters.
            txtBatchYear.Text = cGetFileCreateBatchYear.Execute(cGetWinRecsComboBoxKey.Execute(cboInstNum));
        }

		private void SetBatchPeriod()
		{
			cSetWinRecsComboBoxValue.Execute(cboBatchPeriod, cGetFileCreateBatchPeriod.Execute(cGetWinRecsComboBoxKey.Execute(cboInstNum)));
		}

		private void SetBatchDates()
		{
			// Dates come from the province profile element, the batch year and the selected period
			// value. Both the date boxes and the period bounds get the same values, so the user
			// can then only narrow the range within the bounds.
			cFileCreateBatchDates _fileCreateBatchDates = new cFileCreateBatchDates(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber), txtBatchYear.Text, cGetWinRecsComboBoxValue.Execute(cboBatchPeriod));
			_fileCreateBatchDates.SetBatchPeriodDates();
            txtDateTo.Text = _fileCreateBatchDates.BatchDateTo;
            txtDateFrom.Text = _fileCreateBatchDates.BatchDateFrom;
            PeriodDateTo = _fileCreateBatchDates.BatchDateTo;
            PeriodDateFrom = _fileCreateBatchDates.BatchDateFrom;
        }

        private void EnableSettingControls(Boolean enabled)
        {
            cboInstNum.Enabled = enabled;
            txtBatchYear.Enabled = enabled;
            cboBatchPeriod.Enabled = enabled;
            txtDateFrom.Enabled = enabled;
            txtDateTo.Enabled = enabled;
        }

        private Boolean CheckFileSettings()
        {
            // Requires a positive institution key, a non-blank year and period, and two date boxes
            // that parse as dates.
            if (cGetWinRecsComboBoxKey.Execute(cboInstNum) <= 0 || txtBatchYear.Text.Trim().Length == 0 || cGetWinRecsComboBoxValue.Execute(cboBatchPeriod).Trim().Length == 0 || !cCommonMethods.IsDate(txtDateFrom.Text) || !cCommonMethods.IsDate(txtDateTo.Text))
            {
                cShowMessageWindow.Execute(eMessageType.Error, "Cannot create CIHI CJRR Insert/Update submission file without Institution Number, Batch Year, or Batch Period");
                return false;
            }

            // Also fails when the bounds are blank, which happens while the year is under four
            // characters, and when the entered dates fall outside the bounds.
            if (!cCommonMethods.IsDate(PeriodDateFrom) || !cCommonMethods.IsDate(PeriodDateTo) || cCommonMethods.DateDiffCompare(txtDateFrom.Text, PeriodDateFrom) > 0 || cCommonMethods.DateDiffCompare(PeriodDateTo, txtDateTo.Text) > 0)
            {
                cShowMessageWindow.Execute(eMessageType.Error, "The selected date range must be within the batch year and period");
                return false;
            }

            if (cCommonMethods.DateDiffCompare(txtDateTo.Text, txtDateFrom.Text) > 0)
            {
                cShowMessageWindow.Execute(eMessageType.Error, "The Date From must be prior or equal to Date To");
                return false;
            }

            return true;
        }

        /// <summary>
        /// 0x0100 is WM_KEYDOWN and 13 is the Enter key, so Enter moves focus to the next control
        /// in tab order; the message is still passed on to the base handler.
        /// </summary>
        protected override Boolean ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == 0x0100 && (Int32)m.WParam == 13) { this.ProcessTabKey(true); }
            return base.ProcessKeyPreview(ref m);
        }

		private void btnClear_Click(object sender, EventArgs e)
		{
			// Confirmation is asked only when the H settings are loaded; answering NO keeps them.
			// Otherwise the reset runs without asking.
			if (BatchFileSettingsH.SettingStatus == eFileSettingStatus.Loaded && cShowMessageWindow.Execute(eMessageType.Question, "This is will re-set and cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO)
			{
				return;
			}

			// Both settings are reset and the reverify record is cleared, so the next SyncSettings
			// builds again and the next checked reverify is not questioned.
			BatchFileSettingsH.Reset();
			BatchFileSettingsK.Reset();
			AlreadyReverify = false;
			EnableSettingControls(true);

			OnFileSettingsReset();
		}

		private void cboInstNum_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetBatchYear();
			SetBatchPeriod();
		}

		private void txtBatchYear_TextChanged(object sender, EventArgs e)
		{
            // A year shorter than four characters clears dates and bounds, so CheckFileSettings
            // fails until a full year is entered.
            if (txtBatchYear.Text.Length >= 4)
            {
				SetBatchDates();
            }
            else
            {
                txtDateTo.Text = "";
                txtDateFrom.Text = "";
                PeriodDateTo = "";
                PeriodDateFrom = "";
            }
        }

		private void cboBatchPeriod_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Also reached through SetBatchPeriod when the institution changes, so dates follow
			// both year and period.
			SetBatchDates();
        }

		private void OnFileSettingsReset()
		{
			// Raised only when a handler is subscribed.
			if (FileSettingsReset != null) { FileSettingsReset(); }
		}
		#endregion

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The TabIndex values set here fix the order in which Enter, through ProcessKeyPreview,
        /// moves focus across the inputs.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FC_CJRR_CIHI_InsertUpdate));
            this.lblInstNum = new System.Windows.Forms.Label();
            this.lblBatchYear = new System.Windows.Forms.Label();
            this.lblBatchPeriod = new System.Windows.Forms.Label();
            this.lblDateTo = new System.Windows.Forms.Label();
            this.lblDateFrom = new System.Windows.Forms.Label();
            this.lblReVerify = new System.Windows.Forms.Label();
            this.chkReVerify = new System.Windows.Forms.CheckBox();
            this.cboInstNum = new System.Windows.Forms.ComboBox();
            this.txtBatchYear = new System.Windows.Forms.TextBox();
            this.cboBatchPeriod = new System.Windows.Forms.ComboBox();
            this.txtDateFrom = new System.Windows.Forms.TextBox();
            this.txtDateTo = new System.Windows.Forms.TextBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblInstNum
            // 
            this.lblInstNum.AutoSize = true;
            this.lblInstNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstNum.Location = new System.Drawing.Point(11, 46);
            this.lblInstNum.Name = "lblInstNum";
            this.lblInstNum.Size = new System.Drawing.Size(110, 13);
            this.lblInstNum.TabIndex = 8;
            this.lblInstNum.Text = "Institution Number";
            // 
            // lblBatchYear
            // 
            this.lblBatchYear.AutoSize = true;
            this.lblBatchYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBatchYear.Location = new System.Drawing.Point(11, 91);
            this.lblBatchYear.Name = "lblBatchYear";
            this.lblBatchYear.Size = new System.Drawing.Size(70, 13);
            this.lblBatchYear.TabIndex = 10;
            this.lblBatchYear.Text = "Batch Year";
            // 
            // lblBatchPeriod
            // 
            this.lblBatchPeriod.AutoSize = true;
            this.lblBatchPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBatchPeriod.Location = new System.Drawing.Point(11, 117);
            this.lblBatchPeriod.Name = "lblBatchPeriod";
            this.lblBatchPeriod.Size = new System.Drawing.Size(80, 13);
            this.lblBatchPeriod.TabIndex = 12;
            this.lblBatchPeriod.Text = "Batch Period";
            // 
            // lblDateTo
            // 
            this.lblDateTo.AutoSize = true;
            this.lblDateTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDateTo.Location = new System.Drawing.Point(11, 169);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Size = new System.Drawing.Size(53, 13);
            this.lblDateTo.TabIndex = 16;
            this.lblDateTo.Text = "Date To";
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.AutoSize = true;
            this.lblDateFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDateFrom.Location = new System.Drawing.Point(11, 143);
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Size = new System.Drawing.Size(65, 13);
            this.lblDateFrom.TabIndex = 14;
            this.lblDateFrom.Text = "Date From";
            // 
            // lblReVerify
            // 
            this.lblReVerify.AutoSize = true;
            this.lblReVerify.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReVerify.Location = new System.Drawing.Point(8, 16);
            this.lblReVerify.Name = "lblReVerify";
            this.lblReVerify.Size = new System.Drawing.Size(114, 13);
            this.lblReVerify.TabIndex = 2;
            this.lblReVerify.Text = "Complete Re-verify";
            // 
            // chkReVerify
            // 
            this.chkReVerify.AutoSize = true;
            this.chkReVerify.Location = new System.Drawing.Point(128, 16);
            this.chkReVerify.Name = "chkReVerify";
            this.chkReVerify.Size = new System.Drawing.Size(15, 14);
            this.chkReVerify.TabIndex = 3;
            this.chkReVerify.UseVisualStyleBackColor = true;
            // 
            // cboInstNum
            // 
            this.cboInstNum.FormattingEnabled = true;
            this.cboInstNum.Location = new System.Drawing.Point(11, 61);
            this.cboInstNum.Name = "cboInstNum";
            this.cboInstNum.Size = new System.Drawing.Size(261, 21);
            this.cboInstNum.TabIndex = 9;
            // 
            // txtBatchYear
            // 
            this.txtBatchYear.Location = new System.Drawing.Point(100, 88);
            this.txtBatchYear.Name = "txtBatchYear";
            this.txtBatchYear.Size = new System.Drawing.Size(46, 20);
            this.txtBatchYear.TabIndex = 11;
            // 
            // cboBatchPeriod
            // 
            this.cboBatchPeriod.FormattingEnabled = true;
            this.cboBatchPeriod.Location = new System.Drawing.Point(100, 114);
            this.cboBatchPeriod.Name = "cboBatchPeriod";
            this.cboBatchPeriod.Size = new System.Drawing.Size(172, 21);
            this.cboBatchPeriod.TabIndex = 13;
            // 
            // txtDateFrom
            // 
            this.txtDateFrom.Location = new System.Drawing.Point(100, 139);
            this.txtDateFrom.Name = "txtDateFrom";
            this.txtDateFrom.Size = new System.Drawing.Size(84, 20);
            this.txtDateFrom.TabIndex = 15;
            // 
            // txtDateTo
            // 
            this.txtDateTo.Location = new System.Drawing.Point(100, 165);
            this.txtDateTo.Name = "txtDateTo";
            this.txtDateTo.Size = new System.Drawing.Size(84, 20);
            this.txtDateTo.TabIndex = 17;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
            this.btnClear.Location = new System.Drawing.Point(234, 5);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(35, 35);
            this.btnClear.TabIndex = 18;
            this.btnClear.UseVisualStyleBackColor = true;
            // 
            // FC_CJRR_CIHI_InsertUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.txtDateTo);
            this.Controls.Add(this.txtDateFrom);
            this.Controls.Add(this.cboBatchPeriod);
            this.Controls.Add(this.txtBatchYear);
            this.Controls.Add(this.cboInstNum);
            this.Controls.Add(this.chkReVerify);
            this.Controls.Add(this.lblReVerify);
            this.Controls.Add(this.lblDateTo);
            this.Controls.Add(this.lblDateFrom);
            this.Controls.Add(this.lblBatchPeriod);
            this.Controls.Add(this.lblBatchYear);
            this.Controls.Add(this.lblInstNum);
            this.Name = "FC_CJRR_CIHI_InsertUpdate";
            this.Size = new System.Drawing.Size(279, 201);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
	}
}
