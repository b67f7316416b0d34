/*
 * Edits one nursing-area look-up record by copying named values of an IMaintenanceElements record
 * into input boxes and back again. The host drives it through ExecuteAction: Fill loads the boxes
 * and the interchange list from the record and locks or opens them by record state, New and Edit
 * open them, Keep writes them back into the record, and Release and Cancel reuse Keep and Fill.
 * Most column keys are read from MaintenanceWorkAreaTypeAttributes, while Room, Bed, SCUNumber and
 * SiteNumber are fixed keys. Change handlers set IsUpdated, and a few also copy or uppercase
 * related fields.
 */
using System;
using System.Windows.Forms;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs {
	public partial class MaintLookUpGALNEVIKNursingArea : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType {

        /// <summary>
        /// MaintenanceElements must be set before Build, since Build reads CoreController through
        /// it; the event handlers are attached only after the boxes are built.
        /// </summary>
        public MaintLookUpGALNEVIKNursingArea(IMaintenanceElements maintenanceElements) {
            InitializeComponent();
            MaintenanceElements = maintenanceElements;
            Build();
            cFetchLookUpLayout.Execute(1002, MaintenanceElements.MaintenanceWorkAreaTypeAttributes);
            // All eleven input boxes report focus to the same handler, which passes the box on to
            // OnMaintenanceFieldFocus.
            mibUserDisplayCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidationCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibUserDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibDefaultDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibLookUpNote.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

            mibRoom.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibBed.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibSCU.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler); 
            mibSite.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

            // The first three boxes get their own handlers that also copy or reshape text; the
            // other eight share a handler that only sets IsUpdated.
            mibUserDisplayCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDisplayCode_MaintenanceInputValueChanged);
            mibValidationCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibValidationCode_MaintenanceInputValueChanged);
            mibUserDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDescription_MaintenanceInputValueChanged);
            mibDefaultDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibLookUpNote.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);

            mibRoom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibBed.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibSCU.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);

            mibSite.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);

            // Adding to or removing from the interchange list also marks the record as updated.
            maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent(maintenanceInterchange1_MaintenanceMultipleListChanged);

            wbtnProfileLinks.Click += wbtnProfileLinks_Click;
        }

		#region LORLANIX Implementation

		/// <summary>
		/// Set once in the constructor; every action reads record values, attributes and the
		/// current user through it.
		/// </summary>
		private IMaintenanceElements MaintenanceElements { get; set; }

		/// <summary>
		/// Hides the progress bar and message view, then builds each box with its data type: codes
		/// are capped at 50 characters, descriptions and note at 255, and the two validity boxes
		/// take dates.
		/// </summary>
		private void Build() {

			VisibleProgressBar = false;
			VisibleMessageView = false;
			VisibleStatusBar	 = true;

			mibUserDisplayCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String)); mibUserDisplayCode.MaxLength=50;
			mibValidationCode	 .Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String)); mibValidationCode.MaxLength=50;
			mibUserDescription			.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String)); mibUserDescription.MaxLength=255;
			mibDefaultDescription			.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String)); mibDefaultDescription.MaxLength=255;
			mibLookUpNote				.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String)); mibLookUpNote.MaxLength=255;
			mibValidFrom		.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
			mibValidTo			 .Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));

         mibRoom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 50, "", ""));
         mibBed.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 50, "", ""));
         // SCU is a look-up box on LU_SCUCodes, and its filter keeps only codes whose ValidFrom to
         // ValidTo range holds the current date.
         mibSCU.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.LookSystem, eMaintenanceComboDisplay.UserCodeDescription, 50, "LU_SCUCodes", "", " (getdate() between ValidFrom and ValidTo) "));

         mibSite.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 1, "", ""));
		}

		/// <summary>
		/// Rebuilds the interchange list from the record currently held in MaintenanceElements.
		/// </summary>
		private void FillInterfaceValue() {
			maintenanceInterchange1.Build(MaintenanceElements);
		}

		/// <summary>
		/// Stores the list into the record, then disables it; it stays read-only until New or Edit
		/// enables it again.
		/// </summary>
		private void KeepInterfaceValue() {
			maintenanceInterchange1.Keep();
			maintenanceInterchange1.EnableControl(false);
		}

		/// <summary>
		/// Commits the box values through Keep and returns true whatever Keep returns.
		/// </summary>
		private bool Release() {
			Keep();
			return true;
		}

		/// <summary>
		/// Clearing first ensures no value from the previously shown record survives into this one.
		/// </summary>
		private void Fill() {
            cClearXceedControls.Execute(Controls);

            // Each box reads the same key that Keep later writes, so a Fill followed by Keep maps
            // every box to one column.
            mibUserDisplayCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
            mibValidationCode.InputText  = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
            mibUserDescription.InputText			= MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
            mibDefaultDescription.InputText			= MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
            mibLookUpNote.InputText		= MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
            mibValidFrom.InputText					= MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
            mibValidTo.InputText					= MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
            mibRoom.InputText = MaintenanceElements["Room"];
            mibBed.InputText = MaintenanceElements["Bed"];
            mibSCU.InputText = MaintenanceElements["SCUNumber"];
            mibSite.InputText = MaintenanceElements["SiteNumber"];
            FillInterfaceValue();

            // Controls are enabled only while the record is being edited or is new; otherwise they
            // are shown read-only.
            cSetXceedControlsRecordState.Execute(Controls, (MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New));
            // On existing records, users who are not LORLANIX coders cannot change the validation
            // code or the default description. New records leave both open so a fresh entry can be
            // given them. This must run after the record-state call above, or that call would turn
            // the two fields back on.
            if ((MaintenanceElements.RecordState != eMaintRecordState.New) && !MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder) {
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }
            // Reset last, so loading the record leaves it marked unchanged even if a change
            // handler fired during the loading above.
            IsUpdated = false;
		}

		/// <summary>
		/// Unlike Edit, New does not lock the validation code or default description, so every user
		/// can fill them in for a new record.
		/// </summary>
		private void New() {
			cClearXceedControls.Execute(Controls);
			maintenanceInterchange1.Clear();
			maintenanceInterchange1.EnableControl(true);
			cSetXceedControlsRecordState.Execute(Controls, true);
		}

		/// <summary>
		/// Enables the list and the boxes, then, for any record state, locks the validation code
		/// and default description for users who are not LORLANIX coders.
		/// </summary>
		private void Edit() {
			maintenanceInterchange1.EnableControl(true);
            maintenanceInterchange1.EnableValue(true);
            cSetXceedControlsRecordState.Execute(Controls, true);
            if (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder) {
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }
        }

		/// <summary>
		/// Writes each box back under the same keys Fill read, then keeps and disables the
		/// interchange list.
		/// </summary>
		private bool Keep() {

            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]] = mibUserDisplayCode.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]] = mibValidationCode.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]] = mibUserDescription.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]] = mibDefaultDescription.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]] = mibLookUpNote.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]] = mibValidFrom.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]] = mibValidTo.InputText;
            MaintenanceElements["Room"] = mibRoom.InputText;
            MaintenanceElements["Bed"] = mibBed.InputText;
            MaintenanceElements["SCUNumber"] = mibSCU.InputText;
            MaintenanceElements["SiteNumber"] = mibSite.InputText;
            KeepInterfaceValue();

            // Only for new records: when cDefaultInterfaceValue returns true for the entered user
            // display code, the list is rebuilt so it shows the values now in the record.
            if (MaintenanceElements.RecordState == eMaintRecordState.New) {
				if (cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserDisplayCode.InputText)) maintenanceInterchange1.Build(MaintenanceElements);
			}

			return true;
		}

		/// <summary>
		/// Reloads the boxes from the record, which drops any edit not yet written to it by Keep.
		/// </summary>
		private void Cancel() {
			Fill();
		}

		/// <summary>
		/// Release, Keep and Verify return a result (Verify always true); Fill, New, Edit, Cancel,
		/// Print and any unlisted action return false.
		/// </summary>
		public override bool ExecuteAction(eMaintenanceAction maintenanceAction) {
			switch (maintenanceAction) {
				case eMaintenanceAction.Release : return Release();
				case eMaintenanceAction.Fill    : Fill(); break;
				case eMaintenanceAction.New     : New(); break;
				case eMaintenanceAction.Edit    : Edit(); break;
				case eMaintenanceAction.Keep    : return Keep();
				case eMaintenanceAction.Cancel  : Cancel(); break;
				// Opens report selection for this record's id, using the table name from the
				// attributes and the "LookUp" type.
				case eMaintenanceAction.Print   : cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "LookUp", null); break;
				case eMaintenanceAction.Verify  : return true;
			}

			return false;
		}


      /// <summary>
      /// 0x100 is the Windows key-down message; pressing Enter moves focus to the next control in
      /// tab order, and the base call still runs so the key is processed further.
      /// </summary>
      protected override bool ProcessKeyPreview(ref Message m) {
         if ((m.Msg == 0x100) && ((int)m.WParam == (int)Keys.Enter)) {
            this.ProcessTabKey(true);
         }
         return base.ProcessKeyPreview(ref m);
      }


      /// <summary>
      /// Any change to the interchange list marks the record as updated.
      /// </summary>
      private void maintenanceInterchange1_MaintenanceMultipleListChanged() {
			IsUpdated = true;
		}

		private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox) {
			OnMaintenanceFieldFocus(maintenanceInputBox);
		}

		private void MaintenanceInputValueChanged_EventHandler(String value) {
			IsUpdated = true;
		}

		private void mibRegionLink_MaintenanceInputValueChanged(string value) {
			IsUpdated = true;
		}

		/// <summary>
		/// While the record's stored ValidateCode is empty, the validation code follows the user
		/// display code: typing "ab1" fills the validation box with "ab1", which its own handler
		/// then turns into "AB1". The check reads the record, not the validation box.
		/// </summary>
		private void mibUserDisplayCode_MaintenanceInputValueChanged(String value) {
			IsUpdated = true;
            if (MaintenanceElements["ValidateCode"].Length == 0) mibValidationCode.InputText = mibUserDisplayCode.InputText;
        }

		/// <summary>
		/// Forces the validation code to upper case as it is entered, so "abc" becomes "ABC".
		/// </summary>
		private void mibValidationCode_MaintenanceInputValueChanged(String value) {
			IsUpdated = true;
			mibValidationCode.InputText = mibValidationCode.InputText.ToUpper();

        }

		/// <summary>
		/// While the record's stored ValidateDescription is empty, the default description copies
		/// whatever is typed into the user description.
		/// </summary>
		private void mibUserDescription_MaintenanceInputValueChanged(String value) {
			IsUpdated = true;
            if (MaintenanceElements["ValidateDescription"].Length == 0) mibDefaultDescription.InputText = mibUserDescription.InputText;
		}

        /// <summary>
        /// Opens the profile links view for the record held in MaintenanceElements.
        /// </summary>
        private void wbtnProfileLinks_Click(Object sender, EventArgs e) {
            cShowMaintenanceProfileLinks.Execute(MaintenanceElements);
        }


        #endregion

    }
}
