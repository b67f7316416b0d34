/*
 * Collects the settings for a DAD deletion batch file: care type, institution, batch year, batch
 * period and a date range. Initialize fills the three lists from lookup data, wires the change
 * handlers and restores the last care type and institution from the user settings. Picking an
 * institution fills in the batch year, and a complete year then drives the batch period and the
 * date range. SyncSettings checks the inputs, builds BatchFileSettings once, locks the inputs and
 * saves the choices. The clear button undoes this and raises FileSettingsReset.
 */
namespace LORLANIX.WinRecs
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// DAD CIHI Deletion Control
    /// </summary>
	public class FC_DAD_CIHI_Delete : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblInstNum;
		private System.Windows.Forms.Label lblBatchYear;
		private System.Windows.Forms.Label lblBatchPeriod;
		private System.Windows.Forms.Label lblDateTo;
		private System.Windows.Forms.Label lblDateFrom;
		private System.Windows.Forms.Label lblCareType;
		private System.Windows.Forms.ComboBox cboInstNum;
		private System.Windows.Forms.TextBox txtBatchYear;
		private System.Windows.Forms.ComboBox cboBatchPeriod;
		private System.Windows.Forms.ComboBox cboCareType;
		private System.Windows.Forms.TextBox txtDateFrom;
		private System.Windows.Forms.TextBox txtDateTo;
		private System.Windows.Forms.Button btnClear;

		/// <summary>
		/// Created with the field rather than by the designer, so it is not added to the components
		/// container that Dispose cleans up.
		/// </summary>
		private System.Windows.Forms.ToolTip ToolTip = new System.Windows.Forms.ToolTip();

		/// <summary>
		/// Raised after the clear button has reset the settings and unlocked the inputs, so
		/// listeners see the reset state.
		/// </summary>
		public event FileSettingsResetHandler FileSettingsReset;

		public FC_DAD_CIHI_Delete()
		{
			this.InitializeComponent();
			this.ToolTip.SetToolTip(this.btnClear, "Reset File Settings");
			// Stays disabled until SyncSettings has built a set of file settings.
			this.btnClear.Enabled = false;
		}

		private LORLANIX.ClassInterfaces.ICoreController CoreController { get; set; }

		/// <summary> Fields </summary>
		private bool AlreadyReverify { get; set; }

		/// <summary>
		/// Bounds computed for the chosen year and period, kept apart from the editable date boxes
		/// so CheckFileSettings can hold the typed range inside them.
		/// </summary>
		private string PeriodDateFrom { get; set; }

		private string PeriodDateTo { get; set; }

		public cBatchFileSettings BatchFileSettings { get; private set; }

		public void Initialize(LORLANIX.ClassInterfaces.ICoreController coreController)
		{
			this.CoreController = coreController;
			// Must exist before any handler runs, since the clear button and SyncSettings read its
			// status.
			this.BatchFileSettings = new cBatchFileSettings(coreController, LORLANIX.ClassInterfaces.eModuleType.DAD);
			this.FillCareType();
			this.FillInstitution();
			this.FillBatchPeriod();
			// Handlers are wired after the lists are filled, so filling them runs none of the
			// cascading logic, but restoring the saved selections below does.
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			this.cboInstNum.SelectedIndexChanged += new System.EventHandler(this.cboInstNum_SelectedIndexChanged);
			this.txtBatchYear.TextChanged += new System.EventHandler(this.txtBatchYear_TextChanged);
			this.cboBatchPeriod.SelectedIndexChanged += new System.EventHandler(this.cboBatchPeriod_SelectedIndexChanged);
			int iCareType = cCommonMethods.ParseInteger(this.CoreController.CoreControlDetail.User.UserSettings["fcCareTypeDADD"]);
			// A missing or unparsable saved care type yields 0 and falls back to key 1091.
			if (iCareType == 0)
			{
				iCareType = 1091;
			}

			cSetWinRecsComboBoxKey.Execute(this.cboCareType, iCareType);
			int iInst = cCommonMethods.ParseInteger(this.CoreController.CoreControlDetail.User.UserSettings["fcInstNumDADD"]);
			if (iInst > 0)
			{
				// If this changes the selection it runs cboInstNum_SelectedIndexChanged, which
				// fills year, period and dates and sets the care type back to 1091 through
				// SetCareType.
				cSetWinRecsComboBoxKey.Execute(this.cboInstNum, iInst);
			}
		}

		public bool SyncSettings(bool isCreate)
		{
			this.BatchFileSettings.IsFileCreate = isCreate;
			this.BatchFileSettings.CompleteReVerify = false;
			// Builds only from the NotLoaded state; once loaded, later calls only update the two
			// flags above and return true.
			if (this.BatchFileSettings.SettingStatus == eFileSettingStatus.NotLoaded)
			{
				if (!this.CheckFileSettings())
				{
					return false;
				}

                // With a batch year of 2023 the name given is "DAD_Deletion_Sequence_2023DA".
                this.BatchFileSettings.Build(eFileCreateType.DAD_CIHI_Delete, "DAD_Deletion_Sequence_" + this.txtBatchYear.Text + "DA", LORLANIX.ClassInterfaces.eEditLibrary.System, false, false, false, cGetWinRecsComboBoxValue.Execute(this.cboCareType), cGetWinRecsComboBoxKey.Execute(this.cboInstNum), cGetWinRecsComboBoxValue.Execute(this.cboInstNum), this.txtBatchYear.Text, this.txtBatchYear.Text, cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod), this.txtDateFrom.Text, this.txtDateTo.Text, this.PeriodDateFrom, this.PeriodDateTo, string.Empty, "\\DAD\\Delete", eMaintenanceWorkType.FileDAD_CIHI_Delete, cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod));

				this.EnableSettingControls(false);
				this.btnClear.Enabled = true;
				this.CoreController.CoreControlDetail.User.UserSettings["fcCareTypeDADD"] = cGetWinRecsComboBoxKey.Execute(this.cboCareType).ToString();
				// The institution is saved from the built settings, not from the list, and is read
				// back at the next Initialize.
				this.CoreController.CoreControlDetail.User.UserSettings["fcInstNumDADD"] = this.BatchFileSettings.InstitutionSystem.ToString();
			}

			return true;
		}

		public void Reset()
		{
			this.BatchFileSettings.Reset();
			this.AlreadyReverify = false;
		}

		private void FillCareType()
		{
			this.cboCareType.DropDownHeight = 500;
			this.cboCareType.Items.Clear();

            // Each row gives an integer key in column 0 and two text columns for the list item; a
            // null or empty result leaves the list empty.
            DataSet dataSetCareType = cGetLookUpList.Execute("DADCareType", string.Empty);
			using (dataSetCareType)
			{
				if (dataSetCareType == null || dataSetCareType.Tables[0].Rows.Count == 0)
				{
					return;
				}

				foreach (DataRow row in dataSetCareType.Tables[0].Rows)
				{
					this.cboCareType.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(row[0].ToString()), row[1].ToString(), row[2].ToString()));
				}
			}
		}

		private void FillInstitution()
		{
			this.cboInstNum.DropDownHeight = 500;
			this.cboInstNum.Items.Clear();

			DataSet instDataSet = cGetLookUpTable.Execute("INST_LookUp", ((int)LORLANIX.ClassInterfaces.eModuleType.DAD).ToString(), this.CoreController);
			using (instDataSet)
			{
				if (instDataSet == null || instDataSet.Tables[0].Rows.Count == 0)
				{
					return;
				}

				foreach (DataRow currRow in instDataSet.Tables[0].Rows)
				{
					// Columns 3 and 4 are preferred; if either is blank after trimming, both code
					// and description come from columns 1 and 2 instead.
					string code = currRow[3].ToString().Trim();
					string description = currRow[4].ToString().Trim();
					if (code.Length == 0 || description.Length == 0)
					{
						code = currRow[1].ToString().Trim();
						description = currRow[2].ToString().Trim();
					}

					this.cboInstNum.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(currRow[0].ToString()), code, description));
				}
			}
		}

		private void FillBatchPeriod()
		{
			this.cboBatchPeriod.DropDownHeight = 500;
			this.cboBatchPeriod.Items.Clear();

            DataSet dataSetBatchPeriod = cGetLookUpList.Execute("BatchPeriod", string.Empty);
			using (dataSetBatchPeriod)
			{
				if (dataSetBatchPeriod == null || dataSetBatchPeriod.Tables[0].Rows.Count == 0)
				{
					return;
				}

				foreach (DataRow row in dataSetBatchPeriod.Tables[0].Rows)
				{
					this.cboBatchPeriod.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(row[0].ToString()), row[1].ToString(), row[2].ToString()));
				}
			}
		}

		private bool SetBatchYear()
		{
			// Returns true only when the text actually changed, which also means
			// txtBatchYear_TextChanged has already run.
			string strBatchYear = cGetFileCreateBatchYearFC.Execute(cGetWinRecsComboBoxKey.Execute(this.cboInstNum));
			if (this.txtBatchYear.Text != strBatchYear)
			{
				this.txtBatchYear.Text = strBatchYear;
				return true;
			}

			return false;
		}

		private void SetBatchPeriod()
		{
			// Institutions whose value does not start with "8" lock the period list, and those that
			// do unlock it. For the others only the fallback for the current year turns it on here.
			if (cCommonMethods.Left(cGetWinRecsComboBoxValue.Execute(this.cboInstNum), 1) != "8")
			{
				this.cboBatchPeriod.Enabled = false;
			}
			else
			{
				this.cboBatchPeriod.Enabled = true;
			}

			// A year that does not parse to a non-zero number clears the period.
			if (cCommonMethods.ParseInteger(this.txtBatchYear.Text) == 0)
			{
				cSetWinRecsComboBoxValue.Execute(this.cboBatchPeriod, string.Empty);
				return;
			}

			string batchPeriod = string.Empty;
			switch (this.CheckFiscalYear())
			{
				// A later year only shows a message; batchPeriod stays empty, so the list is
				// cleared below.
				case 1:
					{
						cShowMessageWindow.Execute(LORLANIX.ClassInterfaces.eMessageType.Information, "The selected batch year is after the current batch year");
						break;
					}

				case -1:
					{
						// For an earlier year the period is fixed: "13" when the province element
						// is "BC" or "9", otherwise "12".
						if (this.CoreController.CoreControlDetail.Profile.GetProfileElement(LORLANIX.ClassInterfaces.eProfileElement.ProvinceNumber) == "BC" || this.CoreController.CoreControlDetail.Profile.GetProfileElement(LORLANIX.ClassInterfaces.eProfileElement.ProvinceNumber) == "9")
						{
                            batchPeriod = "13";
						}
						else
						{
							batchPeriod = "12";
						}

						break;
					}

				case 0:
					{
						// For the current year the period before the current one is chosen: a
						// current period of 5 gives "04". At 1 or below it asks the user and
						// enables the list, and the period stays empty.
						int intBatchPeriod = cCommonMethods.ParseInteger(cGetFileCreateBatchPeriod.Execute(cGetWinRecsComboBoxKey.Execute(this.cboInstNum)));
						if (intBatchPeriod > 1)
						{
							intBatchPeriod--;
							batchPeriod = intBatchPeriod.ToString().PadLeft(2, '0');
						}
						else
						{
							cShowMessageWindow.Execute(LORLANIX.ClassInterfaces.eMessageType.Information, "The system can not determine the current batch period. Please select the last batch period run for the fiscal year");
							this.cboBatchPeriod.Enabled = true;
						}

						break;
					}
			}

			cSetWinRecsComboBoxValue.Execute(this.cboBatchPeriod, batchPeriod);
		}

		private void SetCareType()
		{
			cSetWinRecsComboBoxKey.Execute(this.cboCareType, 1091);
		}

		private void SetBatchDates()
		{
			// Dates come from the province, year and period; with no period picked the result
			// depends on the helper.
			cFileCreateBatchDates batchDates = new cFileCreateBatchDates(this.CoreController.CoreControlDetail.Profile.GetProfileElement(LORLANIX.ClassInterfaces.eProfileElement.ProvinceNumber), this.txtBatchYear.Text, cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod));
            batchDates.SetCorrectionPeriodDates();
			this.txtDateTo.Text = batchDates.BatchDateTo;
			this.txtDateFrom.Text = batchDates.BatchDateFrom;
			this.PeriodDateTo = batchDates.BatchDateTo;
			this.PeriodDateFrom = batchDates.BatchDateFrom;
		}

		private void EnableSettingControls(bool enabled)
		{
			this.cboInstNum.Enabled = enabled;
			this.txtBatchYear.Enabled = enabled;
			this.cboBatchPeriod.Enabled = enabled;
			this.cboCareType.Enabled = enabled;
			this.txtDateFrom.Enabled = enabled;
			this.txtDateTo.Enabled = enabled;
		}

		/// <summary>
		/// Returns -1, 0 or 1 for a year before, equal to or after the institution's current batch
		/// year; e.g. 2022 against 2023 gives -1. A year of 0 on either side counts as equal.
		/// </summary>
		private int CheckFiscalYear()
		{
			int batchYear = cCommonMethods.ParseInteger(this.txtBatchYear.Text);
			int currentBatchYear = cCommonMethods.ParseInteger(cGetFileCreateBatchYearFC.Execute(cGetWinRecsComboBoxKey.Execute(this.cboInstNum)));

			if (batchYear == 0 || currentBatchYear == 0 || batchYear == currentBatchYear)
			{
				return 0;
			}

			if (batchYear < currentBatchYear)
			{
				return -1;
			}

			if (batchYear > currentBatchYear)
			{
				return 1;
			}

			return 0;
		}

		private bool CheckFileSettings()
		{
			// The five required inputs are checked first, so the later date comparisons only see
			// values that passed IsDate.
			if (cGetWinRecsComboBoxKey.Execute(this.cboInstNum) <= 0 || this.txtBatchYear.Text.Trim().Length == 0 || cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod).Trim().Length == 0 || !cCommonMethods.IsDate(this.txtDateFrom.Text) || !cCommonMethods.IsDate(this.txtDateTo.Text))
			{
				cShowMessageWindow.Execute(LORLANIX.ClassInterfaces.eMessageType.Information, "Cannot create CIHI DAD deletion file without Institution Number, Batch Year, or Batch Period");
				return false;
			}

			// Rejects the request if the stored period bounds are not dates or if the typed range
			// reaches outside them.
			if (!cCommonMethods.IsDate(this.PeriodDateFrom) || !cCommonMethods.IsDate(this.PeriodDateTo) || cCommonMethods.DateDiffCompare(this.txtDateFrom.Text, this.PeriodDateFrom) > 0 || cCommonMethods.DateDiffCompare(this.PeriodDateTo, this.txtDateTo.Text) > 0)
			{
				cShowMessageWindow.Execute(LORLANIX.ClassInterfaces.eMessageType.Information, "The selected date range must be within the batch year and period");
				return false;
			}

			// Checked last, once both boxes are known to lie inside the period.
			if (cCommonMethods.DateDiffCompare(this.txtDateTo.Text, this.txtDateFrom.Text) > 0)
			{
				cShowMessageWindow.Execute(LORLANIX.ClassInterfaces.eMessageType.Information, "The Date From must be prior or equal to Date To");
				return false;
			}

			return true;
		}

		/// <summary> Event handlers </summary>
		protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
		{
			// Enter moves focus forward like Tab, and the message is still handed to the base
			// class.
			if (m.Msg == 0x100 && (int)m.WParam == (int)System.Windows.Forms.Keys.Enter)
			{
				this.ProcessTabKey(true);
			}

			return base.ProcessKeyPreview(ref m);
		}

		private void btnClear_Click(object sender, System.EventArgs e)
		{
			// Asks for confirmation only when settings are loaded; otherwise the reset runs at
			// once.
			if (this.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded)
			{
				if (cShowMessageWindow.Execute(LORLANIX.ClassInterfaces.eMessageType.Question, "This is will re-set and cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO)
				{
					return;
				}
			}

			// Reset comes before unlocking the inputs and before raising the event.
			this.Reset();
			this.EnableSettingControls(true);

			this.OnFileSettingsReset();
		}

		private void cboInstNum_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Read before SetBatchYear changes the text.
			bool yearIsFilled = cCommonMethods.ParseInteger(this.txtBatchYear.Text) > 0;
			bool batchYearChanged = this.SetBatchYear();
			// When the year changed, the text-changed handler has already set the period, so it is
			// set here only when a filled year stayed the same.
			if (!batchYearChanged && yearIsFilled)
			{
				this.SetBatchPeriod();
			}

			this.SetCareType();
		}

		private void txtBatchYear_TextChanged(object sender, System.EventArgs e)
		{
			// Fewer than four characters count as an incomplete year: the dates and their stored
			// bounds are cleared, so CheckFileSettings rejects the request.
			if (this.txtBatchYear.Text.Length >= 4)
			{
				this.SetBatchPeriod();
				this.SetBatchDates();
			}
			else
			{
				this.txtDateTo.Text = string.Empty;
				this.txtDateFrom.Text = string.Empty;
				this.PeriodDateTo = string.Empty;
				this.PeriodDateFrom = string.Empty;
			}
		}

		private void cboBatchPeriod_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.SetBatchDates();
		}

		/// <summary> Events </summary>
		private void OnFileSettingsReset()
		{
			// Checked for null first because the event may have no subscribers.
			if (this.FileSettingsReset != null)
			{
				this.FileSettingsReset();
			}
		}

		/// <summary> Component Designer code </summary>
		protected override void Dispose(bool disposing)
		{
			// Frees the designer container; the tooltip created with the field is not in it.
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

        ///<summary>
        ///Required method for Designer support - do not modify
        ///the contents of this method with the code editor.
        ///</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FC_DAD_CIHI_Delete));
            this.lblInstNum = new System.Windows.Forms.Label();
            this.lblBatchYear = new System.Windows.Forms.Label();
            this.lblBatchPeriod = new System.Windows.Forms.Label();
            this.lblDateTo = new System.Windows.Forms.Label();
            this.lblDateFrom = new System.Windows.Forms.Label();
            this.lblCareType = new System.Windows.Forms.Label();
            this.cboInstNum = new System.Windows.Forms.ComboBox();
            this.txtBatchYear = new System.Windows.Forms.TextBox();
            this.cboBatchPeriod = new System.Windows.Forms.ComboBox();
            this.cboCareType = new System.Windows.Forms.ComboBox();
            this.txtDateFrom = new System.Windows.Forms.TextBox();
            this.txtDateTo = new System.Windows.Forms.TextBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblInstNum
            // 
            this.lblInstNum.AutoSize = true;
            this.lblInstNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstNum.Location = new System.Drawing.Point(8, 91);
            this.lblInstNum.Name = "lblInstNum";
            this.lblInstNum.Size = new System.Drawing.Size(110, 13);
            this.lblInstNum.TabIndex = 4;
            this.lblInstNum.Text = "Institution Number";
            // 
            // lblBatchYear
            // 
            this.lblBatchYear.AutoSize = true;
            this.lblBatchYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBatchYear.Location = new System.Drawing.Point(8, 136);
            this.lblBatchYear.Name = "lblBatchYear";
            this.lblBatchYear.Size = new System.Drawing.Size(70, 13);
            this.lblBatchYear.TabIndex = 6;
            this.lblBatchYear.Text = "Batch Year";
            // 
            // lblBatchPeriod
            // 
            this.lblBatchPeriod.AutoSize = true;
            this.lblBatchPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBatchPeriod.Location = new System.Drawing.Point(8, 162);
            this.lblBatchPeriod.Name = "lblBatchPeriod";
            this.lblBatchPeriod.Size = new System.Drawing.Size(168, 13);
            this.lblBatchPeriod.TabIndex = 8;
            this.lblBatchPeriod.Text = "Batch Period Last Submitted";
            // 
            // lblDateTo
            // 
            this.lblDateTo.AutoSize = true;
            this.lblDateTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDateTo.Location = new System.Drawing.Point(8, 235);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Size = new System.Drawing.Size(53, 13);
            this.lblDateTo.TabIndex = 12;
            this.lblDateTo.Text = "Date To";
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.AutoSize = true;
            this.lblDateFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDateFrom.Location = new System.Drawing.Point(8, 209);
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Size = new System.Drawing.Size(65, 13);
            this.lblDateFrom.TabIndex = 10;
            this.lblDateFrom.Text = "Date From";
            // 
            // lblCareType
            // 
            this.lblCareType.AutoSize = true;
            this.lblCareType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCareType.Location = new System.Drawing.Point(8, 42);
            this.lblCareType.Name = "lblCareType";
            this.lblCareType.Size = new System.Drawing.Size(65, 13);
            this.lblCareType.TabIndex = 2;
            this.lblCareType.Text = "Care Type";
            // 
            // cboInstNum
            // 
            this.cboInstNum.FormattingEnabled = true;
            this.cboInstNum.Location = new System.Drawing.Point(8, 106);
            this.cboInstNum.Name = "cboInstNum";
            this.cboInstNum.Size = new System.Drawing.Size(261, 21);
            this.cboInstNum.TabIndex = 5;
            // 
            // txtBatchYear
            // 
            this.txtBatchYear.Location = new System.Drawing.Point(97, 133);
            this.txtBatchYear.Name = "txtBatchYear";
            this.txtBatchYear.Size = new System.Drawing.Size(46, 20);
            this.txtBatchYear.TabIndex = 7;
            // 
            // cboBatchPeriod
            // 
            this.cboBatchPeriod.FormattingEnabled = true;
            this.cboBatchPeriod.Location = new System.Drawing.Point(8, 178);
            this.cboBatchPeriod.Name = "cboBatchPeriod";
            this.cboBatchPeriod.Size = new System.Drawing.Size(261, 21);
            this.cboBatchPeriod.TabIndex = 9;
            // 
            // cboCareType
            // 
            this.cboCareType.FormattingEnabled = true;
            this.cboCareType.Location = new System.Drawing.Point(8, 58);
            this.cboCareType.Name = "cboCareType";
            this.cboCareType.Size = new System.Drawing.Size(261, 21);
            this.cboCareType.TabIndex = 3;
            // 
            // txtDateFrom
            // 
            this.txtDateFrom.Location = new System.Drawing.Point(97, 205);
            this.txtDateFrom.Name = "txtDateFrom";
            this.txtDateFrom.Size = new System.Drawing.Size(84, 20);
            this.txtDateFrom.TabIndex = 11;
            // 
            // txtDateTo
            // 
            this.txtDateTo.Location = new System.Drawing.Point(97, 231);
            this.txtDateTo.Name = "txtDateTo";
            this.txtDateTo.Size = new System.Drawing.Size(84, 20);
            this.txtDateTo.TabIndex = 13;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
            this.btnClear.Location = new System.Drawing.Point(234, 5);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(35, 35);
            this.btnClear.TabIndex = 14;
            this.btnClear.UseVisualStyleBackColor = true;
            // 
            // FC_DAD_CIHI_Delete
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.txtDateTo);
            this.Controls.Add(this.txtDateFrom);
            this.Controls.Add(this.cboCareType);
            this.Controls.Add(this.cboBatchPeriod);
            this.Controls.Add(this.txtBatchYear);
            this.Controls.Add(this.cboInstNum);
            this.Controls.Add(this.lblCareType);
            this.Controls.Add(this.lblDateTo);
            this.Controls.Add(this.lblDateFrom);
            this.Controls.Add(this.lblBatchPeriod);
            this.Controls.Add(this.lblBatchYear);
            this.Controls.Add(this.lblInstNum);
            this.Name = "FC_DAD_CIHI_Delete";
            this.Size = new System.Drawing.Size(279, 263);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
