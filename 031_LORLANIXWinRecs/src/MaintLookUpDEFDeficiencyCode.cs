/*
 * Edits one lookup record of deficiency codes in a maintenance work area, with text, date and
 * combo boxes on the left and an interface value list on the right. A host drives it through
 * ExecuteAction: Fill copies values from the shared MaintenanceElements record into the boxes,
 * Edit and New unlock them, Keep writes them back and Cancel reloads them. Most column names come
 * from the work area attributes, while Type, LinkCode and CountDays use fixed keys. Any box or
 * interface list change sets IsUpdated, and Fill clears it. After each Keep, a timer rebuilds the
 * link code combo once, five seconds later.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LORLANIX.Utility;
using LORLANIX.Common;
using LORLANIX.WinRecs.EditEngineControls;


/// <summary>
/// Summary description for MaintLookUpDEFDeficiencyCode.
/// </summary>
/// 

namespace LORLANIX.WinRecs
{
    public partial class MaintLookUpDEFDeficiencyCode : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ImageList imglStatus;
        private System.Windows.Forms.ImageList imglTrigger;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Right-hand list of interface values. Fill builds it from MaintenanceElements. Keep
        /// stores it and then makes it read-only until Edit or New enables it again.
        /// </summary>
        private MaintenanceInterchange maintenanceInterchange1;
        private System.Windows.Forms.Label lblUserDisplayCode;
        private System.Windows.Forms.Label lblValidationCode;
        private System.Windows.Forms.Label lblDefaultDescription;
        private System.Windows.Forms.Label lblUserDescription;
        private System.Windows.Forms.Label lblLookUpNote;
        private System.Windows.Forms.Label lblValidFrom;
        private System.Windows.Forms.Label lblValidTo;
        private System.Windows.Forms.Panel panel1;
        private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibValidTo;
        private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibValidFrom;
        private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibLookUpNote;
        private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibDefaultDescription;
        private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibUserDescription;
        private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibValidationCode;
        private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibUserDisplayCode;
        private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibLinkCode;
        private System.Windows.Forms.Label lblLinkCode;
        private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibType;
        private System.Windows.Forms.Label lblType;
        private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibCountDays;
        private System.Windows.Forms.Label lblCountDays;
        private Xceed.Editors.WinButton wbtnProfileLinks;
        /// <summary>
        /// Works as a one-shot delay: Keep starts it with a 5000 ms interval, and its Tick handler
        /// disables it after rebuilding the link code combo.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibInterfaceOut;
        private System.Windows.Forms.Label lblInterfaceOut;

        #endregion.

        #region Constructor
        /// <summary>
        /// build the maintenance work area for the given elements
        /// </summary>
        /// <param name="maintenanceElements"></param>
        public MaintLookUpDEFDeficiencyCode(IMaintenanceElements maintenanceElements)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Stored before Build, which reads CoreController from it, and before any event
            // handler is attached that could read it.
            MaintenanceElements = maintenanceElements;

            // build the user interface
            Build();

            // attribute the datatype
            cFetchLookUpLayout.Execute(309, MaintenanceElements.MaintenanceWorkAreaTypeAttributes);

            // process the respond
            mibUserDisplayCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            // Every box, including the display code box above, reports focus through the same
            // handler, which passes the box on to the base class.
            mibValidationCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibUserDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibDefaultDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibLookUpNote.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibType.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibLinkCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibCountDays.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibInterfaceOut.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

            // The display code, validation code, user description and link code boxes get their
            // own handlers, which also copy, uppercase or reset values. The rest only mark the
            // record modified.
            mibUserDisplayCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDisplayCode_MaintenanceInputValueChanged);
            mibValidationCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibValidationCode_MaintenanceInputValueChanged);
            mibUserDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDescription_MaintenanceInputValueChanged);
            mibDefaultDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            mibLookUpNote.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            mibType.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            mibLinkCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibLinkCode_MaintenanceInputValueChanged);
            mibCountDays.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            mibInterfaceOut.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            // A change in the interface list counts as an edit of this record, just like a box
            // change.
            this.maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent(this.maintenanceInterchange1_MaintenanceMultipleListChanged);
            this.wbtnProfileLinks.Click += new EventHandler(this.wbtnProfileLinks_Click);
        }
        #endregion

        #region property

        #region MaintenanceElements
        /// <summary>
        /// stores all the lookups and access them
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }

        #endregion

        #endregion.

        #region Build
        /// <summary>
        /// Build the user interface details from core control detail
        /// </summary>
        private void Build()
        {
            // set the visibled
            this.VisibleProgressBar = false;
            this.VisibleMessageView = false;
            this.VisibleStatusBar = true;

            // Each box is built against the core control detail with a data type. Code fields
            // allow 50 characters, and descriptions and notes allow 255.
            mibUserDisplayCode.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibUserDisplayCode.MaxLength = 50;
            mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibValidationCode.MaxLength = 50;
            mibUserDescription.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibUserDescription.MaxLength = 255;
            mibDefaultDescription.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibDefaultDescription.MaxLength = 255;
            mibLookUpNote.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibLookUpNote.MaxLength = 255;
            // The two date boxes get no MaxLength here, so they keep the designer's value of 0.
            mibValidFrom.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            mibValidTo.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            mibInterfaceOut.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibInterfaceOut.MaxLength = 50;
            // The remaining three boxes are system combos filled from lookup tables. Type reads
            // LU_LookUps with a fixed second argument, Link Code reads LU_DEF_DeficiencyCode with
            // an empty one, and Count Days reads LU_Maintenance with "YN" and shows descriptions
            // only.
            mibType.Build(MaintenanceElements.CoreController.CoreControlDetail, 
                new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserCodeDescription, 40,
                    "LU_LookUps", "2070410"));
            mibLinkCode.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserCodeDescription, 40,
                    "LU_DEF_DeficiencyCode", ""));
            mibCountDays.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserDescription, 5,
                    "LU_Maintenance", "YN"));
        }
        #endregion

        #region FillInterfaceValue
        /// <summary>
        /// Fill interface values
        /// </summary>
        private void FillInterfaceValue()
        {
            // Rebuilds the interface list from the current record; Fill calls this after loading
            // the boxes.
            maintenanceInterchange1.Build(MaintenanceElements);
        }
        #endregion

        #region KeepInterfaceValue
        /// <summary>
        /// Keep Interface Value
        /// </summary>
        private void KeepInterfaceValue()
        {
            // Stores the list values first and then locks the list, so after a keep it stays
            // read-only until Edit or New enables it.
            maintenanceInterchange1.Keep();
            maintenanceInterchange1.EnableControl(false);
        }
        #endregion

        #region IMaintenanceWorkAreaType interface
        // this would be the designer interaction command that
        // gives in an enum command to tell the user control
        // what to do.
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            // Release, Keep and Verify return their own result. Fill, New, Edit, Cancel and Print
            // fall through to false, as does any action not listed.
            switch (maintenanceAction)
            {
                case eMaintenanceAction.Release:
                    // release the record before this object leave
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
                    // Prints the current record through the report selector. It passes the
                    // record's RecordID and the lookup table name taken from the work area
                    // attributes.
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID,
                        MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"],
                        "LookUp", null);
                    break;
                // don't verification txt, validation needed
                case eMaintenanceAction.Verify:
                    // Verify always succeeds, because no field checks are run in this work area.
                    return true;
            }
            return false;
        }
        #endregion

        #region Release
        /// <summary>
        /// Writes the box values into MaintenanceElements before the host moves away. Leaving is
        /// always allowed, since Keep never returns false.
        /// </summary>
        private bool Release()
        {
            // keep the record before this object leave
            this.Keep();
            // allow to leave
            return true;
        }
        #endregion

        #region Fill
        private void Fill()
        {
            // Clearing first drops any values left over from the previously shown record.
            cClearXceedControls.Execute(this.Controls);

            // fill the new value
            mibUserDisplayCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
            // The display code is assigned first. If that raises its change handler, the copies it
            // makes into the validation code and interface out boxes are overwritten by the stored
            // values assigned below.
            mibValidationCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
            mibUserDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
            mibDefaultDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
            mibLookUpNote.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
            mibValidFrom.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
            mibValidTo.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
            mibInterfaceOut.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]];
            // These three use fixed keys, unlike the fields above, whose column names come from
            // the work area attributes.
            mibType.InputText = MaintenanceElements["Type"];
            mibLinkCode.InputText = MaintenanceElements["LinkCode"];
            mibCountDays.InputText = MaintenanceElements["CountDays"];

            // fill the interface values 
            FillInterfaceValue();

            // editable or not for inputbox
            cSetXceedControlsRecordState.Execute(this.Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);

            // If record state is NOT NEW then allow access only to LORLANIXCoders
            if ((MaintenanceElements.RecordState != eMaintRecordState.New)
                && (!this.MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder))
            {
                // Runs after the record-state call, so for non-coders it overrides the editability
                // that call just set on existing records.
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }

            // Cleared last so that change events raised by the assignments above do not leave a
            // freshly loaded record marked as modified.
            this.IsUpdated = false;
        }
        #endregion

        #region New
        private void New()
        {
            // Clears both the boxes and the interface list and then unlocks everything, so a new
            // record starts empty and fully editable.
            cClearXceedControls.Execute(this.Controls);
            maintenanceInterchange1.Clear();
            // editable
            maintenanceInterchange1.EnableControl(true);
            cSetXceedControlsRecordState.Execute(this.Controls, true);
        }
        #endregion

        #region Edit
        private void Edit()
        {
            // editable
            maintenanceInterchange1.EnableControl(true);
            // Unlike New, Edit keeps the loaded values and also re-enables value editing in the
            // interface list.
            maintenanceInterchange1.EnableValue(true);
            cSetXceedControlsRecordState.Execute(this.Controls, true);

            // In edit mode, non-coders lose the validation code and default description boxes
            // whatever the record state, even though the call above unlocked everything.
            if (!this.MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }
        }
        #endregion

        #region Keep
        private bool Keep()
        {
            // Writes every box back under the same keys Fill reads, so a Fill right after a Keep
            // shows the same values.
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]] = mibUserDisplayCode.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]] = mibValidationCode.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]] = mibUserDescription.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]] = mibDefaultDescription.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]] = mibLookUpNote.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]] = mibValidFrom.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]] = mibValidTo.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]] = mibInterfaceOut.InputText;
            MaintenanceElements["Type"] = mibType.InputText;
            MaintenanceElements["LinkCode"] = mibLinkCode.InputText;
            MaintenanceElements["CountDays"] = mibCountDays.InputText;

            // keep the interface values
            KeepInterfaceValue();

            // call the methods to pick out diagnostic controls required
            // to generate default interface records. Build the 
            // interface maintenance control once the values have been returned
            if (MaintenanceElements.RecordState == eMaintRecordState.New)
            {
                // For a new record, default interface values are generated from the display code.
                // The list is rebuilt only when that call returns true; on false it keeps what
                // KeepInterfaceValue stored.
                if (cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserDisplayCode.InputText))
                {
                    maintenanceInterchange1.Build(MaintenanceElements);
                }
            }

            // Arms the one-shot timer so that timer1_Tick rebuilds the link code combo five
            // seconds after this keep and then stops itself.
            timer1.Interval = 5000;
            timer1.Enabled = true;

            // Keep has no failure path here; ExecuteAction passes this true back to the host for
            // the Keep action.
            return true;
        }
        #endregion

        #region Cancel
        /// <summary>
        /// Discards edits by reloading every box from MaintenanceElements. That record still holds
        /// the last kept values, because Cancel does not call Keep.
        /// </summary>
        private void Cancel()
        {

            // cancel everything
            Fill();
        }
        #endregion

        #region UI procedure
        /// <summary>
        /// Process the enter key
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 0x100 is the Windows WM_KEYDOWN message and 13 is the Enter virtual key. Pressing
            // Enter therefore moves focus to the next control as Tab would, and the key is still
            // passed on to the base preview.
            if (m.Msg == 0x100 && (int)m.WParam == 13)
            {
                this.ProcessTabKey(true);
            }
            return base.ProcessKeyPreview(ref m);
        }
        #endregion

        #region Event procedure                 
        /// <summary>
        /// Mark the record as modified when the interface list changes
        /// </summary>
        private void maintenanceInterchange1_MaintenanceMultipleListChanged()
        {
            this.IsUpdated = true;
        }

        #region MaintenanceInputFocus_EventHandler
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            // take it to the basic that deleves the event focus
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }
        #endregion

        #region MaintenanceInpitValueChanged
        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            // Shared by the boxes that need no reaction to a change other than marking the record
            // modified.
            IsUpdated = true;
        }
        #endregion

        #region mibRegionLink_MaintenanceInputValueChanged
        private void mibRegionLink_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }
        #endregion

        #region mibCustomLookUp_MaintenanceInputValueChanged
        /// <summary>
        /// User input the code
        /// </summary>
        /// <param name="value"></param>
        private void mibUserDisplayCode_MaintenanceInputValueChanged(string value)
        {

            IsUpdated = true;
            // The stored ValidateCode and InterfaceOut values are checked, not the boxes. So while
            // those stored values are empty, each change to the display code overwrites both
            // target boxes, even after the user has edited them.
            if (MaintenanceElements["ValidateCode"].Length == 0)
            {
                mibValidationCode.InputText = mibUserDisplayCode.InputText;
            }
            if (MaintenanceElements["InterfaceOut"].Length == 0)
            {
                mibInterfaceOut.InputText = mibUserDisplayCode.InputText;
            }
        }
        #endregion

        #region mibValidationCode_MaintenanceInputValueChanged
        private void mibValidationCode_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // Forces the validation code to upper case, so "ab1" becomes "AB1". If reassigning
            // raises this handler again, the second pass leaves the text unchanged.
            mibValidationCode.InputText = mibValidationCode.InputText.ToUpper();
        }
        #endregion

        #region mibUserDescription_MaintenanceInputValueChanged
        private void mibUserDescription_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // Follows the same rule as the display code: the default description copies the user
            // description while the stored ValidateDescription value is empty.
            if (MaintenanceElements["ValidateDescription"].Length == 0)
            {
                mibDefaultDescription.InputText = mibUserDescription.InputText;
            }
        }
        #endregion

        #region mibLinkCode_MaintenanceInputValueChanged
        private void mibLinkCode_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // Stops a deficiency code from linking to itself: if the record with RecordID 42 picks
            // link code "42", the box is reset to "0". The != "0" test leaves a "0" selection
            // alone, including when the reset raises this handler again.
            if (mibLinkCode.InputText == MaintenanceElements.RecordID.ToString() && mibLinkCode.InputText != "0")
            {
                mibLinkCode.InputText = "0";


            }
        }
        #endregion

        #region launch profile links
        private void wbtnProfileLinks_Click(object sender, EventArgs e)
        {
            // Opens the profile links for the record currently held in MaintenanceElements.
            cShowMaintenanceProfileLinks.Execute(MaintenanceElements);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Reloads the link code combo from LU_DEF_DeficiencyCode with the same settings Build
            // used. It then stops the timer, so the rebuild happens once per keep.
            mibLinkCode.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserCodeDescription, 40,
                    "LU_DEF_DeficiencyCode", ""));
            timer1.Enabled = false;
        }
        #endregion
        #endregion
    }
}
