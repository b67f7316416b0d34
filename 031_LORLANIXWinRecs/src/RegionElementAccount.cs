/*
 * Edits a region's password rules and multiple-user access settings as rows of a three-column
 * table: a label, a check input that marks the row as inherited, and the value input. The
 * constructor lays out the controls. It stores the shared MaintenanceElements, then Build pairs
 * each row's two inputs under a setting key and sets their input types. Finally it hooks focus and
 * change handlers onto every input. The host then drives the panel through ExecuteAction: Fill
 * loads values from MaintenanceElements, Edit unlocks the inputs, and Keep writes overrides back.
 * A key with no value of its own falls back to the same key with ".Global" appended and is shown
 * as inherited.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Xceed.Grid;

using LORLANIX.BatchInterchange;
using LORLANIX.ClientInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.ModuleManagement;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    public class RegionElementAccount : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        #region Private Members

        /// <summary>
        /// Created in Build and used by Fill, Keep, SetInheritedOverrideEnabledState and the
        /// inherited-checkbox handler. It links each setting key to its inherited box and its value
        /// box, so it must exist before any ExecuteAction call.
        /// </summary>
        private MaintenanceInputBoxMap inputBoxMap;
        private System.ComponentModel.IContainer components = null;
        private MaintenanceInputBox mibNoMatchLastName;
        private MaintenanceInputBox mibNoMatchFirstName;
        private MaintenanceInputBox mibNoMatchUserName;
        private MaintenanceInputBox mibNoMatchPassword;
        private MaintenanceInputBox mibPassUpperCase;
        private MaintenanceInputBox mibPassLowerCase;
        private MaintenanceInputBox mibPassAlphaChar;
        private MaintenanceInputBox mibPassNumericChar;
        private MaintenanceInputBox mibPassSpecialChar;
        private MaintenanceInputBox mibPassStartAlpha;
        private Label lblNoMatchFirstName;
        private Label lblNoMatchUserName;
        private Label lblNoMatchPassword;
        private Label lblPassUpperCase;
        private Label lblPassLowerCase;
        private Label lblPassAlphaChar;
        private Label lblPassNumericChar;
        private Label lblPassSpecialChar;
        private Label lblPassStartAlpha;
        private Label lblNoMatchLastName;
        private MaintenanceInputBox mibShowMulitplerUserAccess;
        private MaintenanceInputBox mibMultipleUserAccess;
        private MaintenanceInputBox mibPassMinimumSize;
        private MaintenanceInputBox mibChangePassDays;
        private MaintenanceInputBox mibAllowPassAttempts;
        private Label lblShowMultipleUserScreen;
        private Label lblMultipleUserSave;
        private Label lblPassMinimumSize;
        private Label lblChangePasswordDays;
        private Label lblAllowPasswordAttempts;
        private TableLayoutPanel tableLayoutPanel1;
        private Label labelNameHeader;
        private Label labelInheritedHeader;
        private Label labelValueHeader;
        private MaintenanceInputBox mibAllowPassAttemptsInherited;
        private MaintenanceInputBox mibChangePassDaysInherited;
        private MaintenanceInputBox mibPassMinimumSizeInherited;
        private MaintenanceInputBox mibPassStartAlphaInherited;
        private MaintenanceInputBox mibPassSpecialCharInherited;
        private MaintenanceInputBox mibPassNumericCharInherited;
        private MaintenanceInputBox mibPassAlphaCharInherited;
        private MaintenanceInputBox mibPassLowerCaseInherited;
        private MaintenanceInputBox mibPassUpperCaseInherited;
        private MaintenanceInputBox mibNoMatchPasswordInherited;
        private MaintenanceInputBox mibNoMatchUserNameInherited;
        private MaintenanceInputBox mibNoMatchFirstNameInherited;
        private MaintenanceInputBox mibNoMatchLastNameInherited;
        private MaintenanceInputBox mibMultipleUserAccessInherited;
        private MaintenanceInputBox mibShowMulitplerUserAccessInherited;
        #endregion // Private Members

        /// <summary>
        /// The order matters. InitializeComponent must create the boxes before Build maps them, and
        /// MaintenanceElements must be set before Build because Build reads CoreController from it.
        /// </summary>
        public RegionElementAccount(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();

            MaintenanceElements = maintenanceElements;
            Build();

            // Handlers are attached only after Build has configured the boxes. The loop covers the
            // 30 input boxes placed directly in the table: 15 inherited boxes and 15 value boxes.
            foreach (var maintenanceInputBox in MaintenanceInputBoxes())
            {
                maintenanceInputBox.MaintenanceInputFocus +=
                    new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
                maintenanceInputBox.MaintenanceInputValueChanged +=
                    new MaintenanceInputValueChangedEvent(MaintenanceValueChanged_EventHandler);
                maintenanceInputBox.ValueChanged +=
                    new EventHandler<MaintenanceInputValueChangedEventArgs>(MaintenanceInput_ValueChanged);
            }
        }

        #region Private Methods

        /// <summary>
        /// Lazily yields only the MaintenanceInputBox children placed directly in the table,
        /// skipping the labels; controls nested inside other controls are not searched.
        /// </summary>
        private IEnumerable<MaintenanceInputBox> MaintenanceInputBoxes()
        {
            foreach (var control in tableLayoutPanel1.Controls)
            {
                if (control is MaintenanceInputBox maintenanceInputBox)
                {
                    yield return maintenanceInputBox;
                }
            }
        }

        /// <summary>
        /// Set once in the constructor and read by every later step; it is the single store for
        /// both region-level and ".Global" values.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; }

        /// <summary>
        /// Prefers the region's own value and falls back to the global one only when the own value
        /// is null. For example, with key "ChangePasswordDays" and no own entry, it returns
        /// MaintenanceElements["ChangePasswordDays.Global"]. If both are null, the result is null.
        /// </summary>
        private string GetElementDisplayValue(string key)
        {
            var globalKey = key + ".Global";
            return MaintenanceElements[key] ?? MaintenanceElements[globalKey];
        }

        private void Build()
        {
            // The panel hides the progress bar and message view but keeps the status bar.
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            // Each Add ties a key to its inherited box and its value box. The key strings are the
            // element names read and written through MaintenanceElements, so changing one rebinds
            // that row to a different stored value.
            inputBoxMap = new MaintenanceInputBoxMap();
            inputBoxMap.Add("AllowPasswordAttempts", mibAllowPassAttemptsInherited, mibAllowPassAttempts);
            inputBoxMap.Add("ChangePasswordDays", mibChangePassDaysInherited, mibChangePassDays);
            inputBoxMap.Add("PasswordMinimumSize", mibPassMinimumSizeInherited, mibPassMinimumSize);
            inputBoxMap.Add("PasswordStartAlpha", mibPassStartAlphaInherited, mibPassStartAlpha);
            inputBoxMap.Add("PasswordSpecialCharacter", mibPassSpecialCharInherited, mibPassSpecialChar);
            inputBoxMap.Add("PasswordNumericCharacter", mibPassNumericCharInherited, mibPassNumericChar);
            inputBoxMap.Add("PasswordAlphaCharacter", mibPassAlphaCharInherited, mibPassAlphaChar);
            inputBoxMap.Add("PasswordLowerCase", mibPassLowerCaseInherited, mibPassLowerCase);
            inputBoxMap.Add("PasswordUpperCase", mibPassUpperCaseInherited, mibPassUpperCase);
            inputBoxMap.Add("PasswordSamePrevious", mibNoMatchPasswordInherited, mibNoMatchPassword);
            inputBoxMap.Add("PasswordSameUserName", mibNoMatchUserNameInherited, mibNoMatchUserName);
            inputBoxMap.Add("PasswordSameFirstName", mibNoMatchFirstNameInherited, mibNoMatchFirstName);
            inputBoxMap.Add("PasswordSameLastName", mibNoMatchLastNameInherited, mibNoMatchLastName);
            inputBoxMap.Add("SaveMultipleUserAccess", 
                            mibMultipleUserAccessInherited, 
                            mibMultipleUserAccess);
            inputBoxMap.Add("ShowMulitplerUserAccess", 
                            mibShowMulitplerUserAccessInherited, 
                            mibShowMulitplerUserAccess);

            // Every inherited box is built as a check input, since it only records whether the row
            // uses the fallback value.
            mibAllowPassAttemptsInherited.Build(MaintenanceElements.CoreController.CoreControlDetail,
                           new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibChangePassDaysInherited.Build(MaintenanceElements.CoreController.CoreControlDetail,
                          new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibPassMinimumSizeInherited.Build(MaintenanceElements.CoreController.CoreControlDetail,
                           new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibPassStartAlphaInherited.Build(MaintenanceElements.CoreController.CoreControlDetail,
                           new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibPassSpecialCharInherited.Build(MaintenanceElements.CoreController.CoreControlDetail,
                           new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibPassNumericCharInherited.Build(MaintenanceElements.CoreController.CoreControlDetail,
                           new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibPassAlphaCharInherited.Build(MaintenanceElements.CoreController.CoreControlDetail,
                           new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibPassLowerCaseInherited.Build(MaintenanceElements.CoreController.CoreControlDetail,
                           new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibPassUpperCaseInherited.Build(MaintenanceElements.CoreController.CoreControlDetail,
                          new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibNoMatchPasswordInherited.Build(MaintenanceElements.CoreController.CoreControlDetail,
                          new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibNoMatchUserNameInherited.Build(MaintenanceElements.CoreController.CoreControlDetail,
                          new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibNoMatchFirstNameInherited.Build(MaintenanceElements.CoreController.CoreControlDetail,
                          new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibNoMatchLastNameInherited.Build(MaintenanceElements.CoreController.CoreControlDetail,
                          new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibMultipleUserAccessInherited.Build(MaintenanceElements.CoreController.CoreControlDetail,
                          new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibShowMulitplerUserAccessInherited.Build(MaintenanceElements.CoreController.CoreControlDetail,
                          new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            // The first three value boxes (attempts, change days and minimum length) take free
            // text. The character and name-matching rules below are check inputs.
            mibAllowPassAttempts.Build(MaintenanceElements.CoreController.CoreControlDetail,
                          new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibChangePassDays.Build(MaintenanceElements.CoreController.CoreControlDetail,
                          new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibPassMinimumSize.Build(MaintenanceElements.CoreController.CoreControlDetail,
                         new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibPassStartAlpha.Build(MaintenanceElements.CoreController.CoreControlDetail,
                         new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibPassSpecialChar.Build(MaintenanceElements.CoreController.CoreControlDetail,
                         new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibPassNumericChar.Build(MaintenanceElements.CoreController.CoreControlDetail,
                         new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibPassAlphaChar.Build(MaintenanceElements.CoreController.CoreControlDetail,
                         new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibPassLowerCase.Build(MaintenanceElements.CoreController.CoreControlDetail,
                         new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibPassUpperCase.Build(MaintenanceElements.CoreController.CoreControlDetail,
                        new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibNoMatchPassword.Build(MaintenanceElements.CoreController.CoreControlDetail,
                        new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibNoMatchUserName.Build(MaintenanceElements.CoreController.CoreControlDetail,
                        new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibNoMatchFirstName.Build(MaintenanceElements.CoreController.CoreControlDetail,
                        new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibNoMatchLastName.Build(MaintenanceElements.CoreController.CoreControlDetail,
                        new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            // The two multiple-user settings are combo inputs validated against the LU_Maintenance
            // lookup with the "YN" code, displaying user descriptions.
            mibMultipleUserAccess.Build(MaintenanceElements.CoreController.CoreControlDetail,
                        new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation,
                        eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "YN"));
            mibShowMulitplerUserAccess.Build(MaintenanceElements.CoreController.CoreControlDetail,
                        new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation,
                        eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "YN"));
        }

        /// <summary>
        /// Saves the current overrides through Keep but reports false whatever Keep returns.
        /// </summary>
        private bool Release()
        {
            Keep();
            return false;
        }

        /// <summary>
        /// Clears the Xceed controls first so values from a previously shown record do not linger
        /// in rows that this record leaves empty.
        /// </summary>
        private void Fill()
        {
            cClearXceedControls.Execute(this.Controls);

            inputBoxMap.ForEachKey(key =>
            {
                // A row counts as inherited exactly when the region has no value of its own for
                // the key. The displayed value is then the global one.
                var displayIsInherited = MaintenanceElements[key] == null;
                var displayValue = GetElementDisplayValue(key);
                inputBoxMap.SetDisplayValue(key, displayIsInherited, displayValue);
            });

            // Inputs are enabled only for Edit or New records. In any other state, the values are
            // loaded read-only and the per-row state is not reapplied.
            var recordStateEditOrNew = MaintenanceElements.RecordState == eMaintRecordState.Edit ||
                                       MaintenanceElements.RecordState == eMaintRecordState.New;
            cSetXceedControlsRecordState.Execute(this.Controls, recordStateEditOrNew);
            if (recordStateEditOrNew)
                SetInheritedOverrideEnabledState();

            // Reset after loading so the panel starts unmodified, whatever the change handlers set
            // while values were written into the boxes.
            IsUpdated = false;
        }

        /// <summary>
        /// Unlocks all controls regardless of record state, then reapplies each row's inherited
        /// state and value.
        /// </summary>
        private void Edit()
        {
            cSetXceedControlsRecordState.Execute(this.Controls, true);

            SetInheritedOverrideEnabledState();
        }

        /// <summary>
        /// Recomputes each row from the stored elements rather than from the checkboxes. Any
        /// inherited box the user toggled but did not keep goes back to the stored state.
        /// </summary>
        private void SetInheritedOverrideEnabledState()
        {
            inputBoxMap.ForEachKey(key =>
            {
                var displayIsInherited = MaintenanceElements[key] == null;
                var displayValue = GetElementDisplayValue(key);
                inputBoxMap.SetDisplayValue(key, displayIsInherited, displayValue);
            });
        }

        /// <summary>
        /// Writes the override value of every mapped key into the key's own entry. The ".Global"
        /// entries are never written here. The method always returns true.
        /// </summary>
        private bool Keep()
        {
            inputBoxMap.ForEachKey(key =>
            {
                MaintenanceElements[key] = inputBoxMap.GetOverrideValue(key);
            });

            return true;
        }

        #region IMaintenanceWorkAreaUserControl Members

        /// <summary>
        /// Release, Keep and Verify return their own results. Fill, Edit and Print fall through to
        /// return false, and so does any action not listed.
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

                case eMaintenanceAction.Edit:
                    Edit();
                    break;

                case eMaintenanceAction.Keep:
                    return Keep();

                case eMaintenanceAction.Print:
                    // Opens report selection for the current record, passing the work area's
                    // LookUpTableName attribute and the "Regional" argument.
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID,
                    MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "Regional", null);
                    break;

                case eMaintenanceAction.Verify:
                    // Verification succeeds without checking any of the inputs.
                    return true;

                default:
                    return false;
            }

            return false;
        }
        #endregion IMaintenanceWorkAreaUserControl Members

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 0x0100 is the Windows WM_KEYDOWN message. Pressing Enter moves focus to the next
            // control as Tab would, and the message is still passed on to the base handler.
            if (m.Msg == 0x0100 && (int)m.WParam == (int)Keys.Return)
            {
                this.ProcessTabKey(true);
            }
            return base.ProcessKeyPreview(ref m);
        }

        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            // Forwards focus changes to the base class so the host can react to the active field.
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        private void MaintenanceValueChanged_EventHandler(string value)
        {
            // Any value change marks the panel as updated; the new value itself is ignored here.
            IsUpdated = true;
        }

        /// <summary>
        /// Reacts only to the inherited checkboxes and ignores value boxes and boxes that are not
        /// in the map. A Value of "1" means the box is ticked, so the row shows as inherited. For
        /// example, ticking the box for PasswordMinimumSize calls SetDisplayValue with true and the
        /// own-or-global value of that key.
        /// </summary>
        private void MaintenanceInput_ValueChanged(object sender, MaintenanceInputValueChangedEventArgs e)
        {
            var maintenanceInput = sender as MaintenanceInputBox;
            if (maintenanceInput == null) return;

            if (!inputBoxMap.IsInheritedControl(maintenanceInput)) return;

            var key = inputBoxMap.FindKey(maintenanceInput);
            if (key == null) return;

            var displayIsInherited = e.Value == "1";
            var displayValue = GetElementDisplayValue(key);
            inputBoxMap.SetDisplayValue(key, displayIsInherited, displayValue);
        }

        /// <summary>
        /// Disposes the designer component container, when one exists, before the base control
        /// releases its resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid. It has three columns: a 420-pixel name column, a 117-pixel inherited
        /// column and a value column that takes the remaining width. Row 0 holds the headers, rows
        /// 1 to 15 hold one setting each at 46 pixels, and a final percentage row absorbs the
        /// leftover height. Tab indexes step through the label and value of each row in turn.
        /// </summary>
        private void InitializeComponent()
        {
            this.mibNoMatchLastName = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibNoMatchFirstName = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibNoMatchUserName = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibNoMatchPassword = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibPassUpperCase = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibPassLowerCase = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibPassAlphaChar = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibPassNumericChar = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibPassSpecialChar = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibPassStartAlpha = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibShowMulitplerUserAccess = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibMultipleUserAccess = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibPassMinimumSize = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibChangePassDays = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibAllowPassAttempts = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblNoMatchFirstName = new System.Windows.Forms.Label();
            this.lblNoMatchUserName = new System.Windows.Forms.Label();
            this.lblNoMatchPassword = new System.Windows.Forms.Label();
            this.lblPassUpperCase = new System.Windows.Forms.Label();
            this.lblPassLowerCase = new System.Windows.Forms.Label();
            this.lblPassAlphaChar = new System.Windows.Forms.Label();
            this.lblPassNumericChar = new System.Windows.Forms.Label();
            this.lblPassSpecialChar = new System.Windows.Forms.Label();
            this.lblPassStartAlpha = new System.Windows.Forms.Label();
            this.lblNoMatchLastName = new System.Windows.Forms.Label();
            this.lblShowMultipleUserScreen = new System.Windows.Forms.Label();
            this.lblMultipleUserSave = new System.Windows.Forms.Label();
            this.lblPassMinimumSize = new System.Windows.Forms.Label();
            this.lblChangePasswordDays = new System.Windows.Forms.Label();
            this.lblAllowPasswordAttempts = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelNameHeader = new System.Windows.Forms.Label();
            this.labelInheritedHeader = new System.Windows.Forms.Label();
            this.labelValueHeader = new System.Windows.Forms.Label();
            this.mibAllowPassAttemptsInherited = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibChangePassDaysInherited = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibPassMinimumSizeInherited = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibPassStartAlphaInherited = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibPassSpecialCharInherited = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibPassNumericCharInherited = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibPassAlphaCharInherited = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibPassLowerCaseInherited = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibPassUpperCaseInherited = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibNoMatchPasswordInherited = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibNoMatchUserNameInherited = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibNoMatchFirstNameInherited = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibNoMatchLastNameInherited = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibMultipleUserAccessInherited = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibShowMulitplerUserAccessInherited = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mibNoMatchLastName
            // 
            this.mibNoMatchLastName.Anchor = AnchorStyles.Left;
            this.mibNoMatchLastName.BackColor = SystemColors.Window;
            this.mibNoMatchLastName.InputText = "";
            this.mibNoMatchLastName.Location = new Point(539, 609);
            this.mibNoMatchLastName.MaintenanceInputProperty = null;
            this.mibNoMatchLastName.Margin = new Padding(2);
            this.mibNoMatchLastName.MaxLength = 0;
            this.mibNoMatchLastName.Name = "mibNoMatchLastName";
            this.mibNoMatchLastName.Size = new Size(33, 24);
            this.mibNoMatchLastName.TabIndex = 25;
            this.mibNoMatchLastName.TagText = "";
            // 
            // mibNoMatchFirstName
            // 
            this.mibNoMatchFirstName.Anchor = AnchorStyles.Left;
            this.mibNoMatchFirstName.BackColor = SystemColors.Window;
            this.mibNoMatchFirstName.InputText = "";
            this.mibNoMatchFirstName.Location = new Point(539, 563);
            this.mibNoMatchFirstName.MaintenanceInputProperty = null;
            this.mibNoMatchFirstName.Margin = new Padding(2);
            this.mibNoMatchFirstName.MaxLength = 0;
            this.mibNoMatchFirstName.Name = "mibNoMatchFirstName";
            this.mibNoMatchFirstName.Size = new Size(33, 24);
            this.mibNoMatchFirstName.TabIndex = 23;
            this.mibNoMatchFirstName.TagText = "";
            // 
            // mibNoMatchUserName
            // 
            this.mibNoMatchUserName.Anchor = AnchorStyles.Left;
            this.mibNoMatchUserName.BackColor = SystemColors.Window;
            this.mibNoMatchUserName.InputText = "";
            this.mibNoMatchUserName.Location = new Point(539, 517);
            this.mibNoMatchUserName.MaintenanceInputProperty = null;
            this.mibNoMatchUserName.Margin = new Padding(2);
            this.mibNoMatchUserName.MaxLength = 0;
            this.mibNoMatchUserName.Name = "mibNoMatchUserName";
            this.mibNoMatchUserName.Size = new Size(33, 24);
            this.mibNoMatchUserName.TabIndex = 21;
            this.mibNoMatchUserName.TagText = "";
            // 
            // mibNoMatchPassword
            // 
            this.mibNoMatchPassword.Anchor = AnchorStyles.Left;
            this.mibNoMatchPassword.BackColor = SystemColors.Window;
            this.mibNoMatchPassword.InputText = "";
            this.mibNoMatchPassword.Location = new Point(539, 471);
            this.mibNoMatchPassword.MaintenanceInputProperty = null;
            this.mibNoMatchPassword.Margin = new Padding(2);
            this.mibNoMatchPassword.MaxLength = 0;
            this.mibNoMatchPassword.Name = "mibNoMatchPassword";
            this.mibNoMatchPassword.Size = new Size(33, 24);
            this.mibNoMatchPassword.TabIndex = 19;
            this.mibNoMatchPassword.TagText = "";
            // 
            // mibPassUpperCase
            // 
            this.mibPassUpperCase.Anchor = AnchorStyles.Left;
            this.mibPassUpperCase.BackColor = SystemColors.Window;
            this.mibPassUpperCase.InputText = "";
            this.mibPassUpperCase.Location = new Point(539, 425);
            this.mibPassUpperCase.MaintenanceInputProperty = null;
            this.mibPassUpperCase.Margin = new Padding(2);
            this.mibPassUpperCase.MaxLength = 0;
            this.mibPassUpperCase.Name = "mibPassUpperCase";
            this.mibPassUpperCase.Size = new Size(33, 24);
            this.mibPassUpperCase.TabIndex = 17;
            this.mibPassUpperCase.TagText = "";
            // 
            // mibPassLowerCase
            // 
            this.mibPassLowerCase.Anchor = AnchorStyles.Left;
            this.mibPassLowerCase.BackColor = SystemColors.Window;
            this.mibPassLowerCase.InputText = "";
            this.mibPassLowerCase.Location = new Point(539, 379);
            this.mibPassLowerCase.MaintenanceInputProperty = null;
            this.mibPassLowerCase.Margin = new Padding(2);
            this.mibPassLowerCase.MaxLength = 0;
            this.mibPassLowerCase.Name = "mibPassLowerCase";
            this.mibPassLowerCase.Size = new Size(33, 24);
            this.mibPassLowerCase.TabIndex = 15;
            this.mibPassLowerCase.TagText = "";
            // 
            // mibPassAlphaChar
            // 
            this.mibPassAlphaChar.Anchor = AnchorStyles.Left;
            this.mibPassAlphaChar.BackColor = SystemColors.Window;
            this.mibPassAlphaChar.InputText = "";
            this.mibPassAlphaChar.Location = new Point(539, 333);
            this.mibPassAlphaChar.MaintenanceInputProperty = null;
            this.mibPassAlphaChar.Margin = new Padding(2);
            this.mibPassAlphaChar.MaxLength = 0;
            this.mibPassAlphaChar.Name = "mibPassAlphaChar";
            this.mibPassAlphaChar.Size = new Size(33, 24);
            this.mibPassAlphaChar.TabIndex = 13;
            this.mibPassAlphaChar.TagText = "";
            // 
            // mibPassNumericChar
            // 
            this.mibPassNumericChar.Anchor = AnchorStyles.Left;
            this.mibPassNumericChar.BackColor = SystemColors.Window;
            this.mibPassNumericChar.InputText = "";
            this.mibPassNumericChar.Location = new Point(539, 287);
            this.mibPassNumericChar.MaintenanceInputProperty = null;
            this.mibPassNumericChar.Margin = new Padding(2);
            this.mibPassNumericChar.MaxLength = 0;
            this.mibPassNumericChar.Name = "mibPassNumericChar";
            this.mibPassNumericChar.Size = new Size(33, 24);
            this.mibPassNumericChar.TabIndex = 11;
            this.mibPassNumericChar.TagText = "";
            // 
            // mibPassSpecialChar
            // 
            this.mibPassSpecialChar.Anchor = AnchorStyles.Left;
            this.mibPassSpecialChar.BackColor = SystemColors.Window;
            this.mibPassSpecialChar.InputText = "";
            this.mibPassSpecialChar.Location = new Point(539, 241);
            this.mibPassSpecialChar.MaintenanceInputProperty = null;
            this.mibPassSpecialChar.Margin = new Padding(2);
            this.mibPassSpecialChar.MaxLength = 0;
            this.mibPassSpecialChar.Name = "mibPassSpecialChar";
            this.mibPassSpecialChar.Size = new Size(33, 24);
            this.mibPassSpecialChar.TabIndex = 9;
            this.mibPassSpecialChar.TagText = "";
            // 
            // mibPassStartAlpha
            // 
            this.mibPassStartAlpha.Anchor = AnchorStyles.Left;
            this.mibPassStartAlpha.BackColor = SystemColors.Window;
            this.mibPassStartAlpha.InputText = "";
            this.mibPassStartAlpha.Location = new Point(539, 195);
            this.mibPassStartAlpha.MaintenanceInputProperty = null;
            this.mibPassStartAlpha.Margin = new Padding(2);
            this.mibPassStartAlpha.MaxLength = 0;
            this.mibPassStartAlpha.Name = "mibPassStartAlpha";
            this.mibPassStartAlpha.Size = new Size(33, 24);
            this.mibPassStartAlpha.TabIndex = 7;
            this.mibPassStartAlpha.TagText = "";
            // 
            // mibShowMulitplerUserAccess
            // 
            this.mibShowMulitplerUserAccess.Anchor = AnchorStyles.Left;
            this.mibShowMulitplerUserAccess.BackColor = SystemColors.Window;
            this.mibShowMulitplerUserAccess.InputText = "";
            this.mibShowMulitplerUserAccess.Location = new Point(539, 699);
            this.mibShowMulitplerUserAccess.MaintenanceInputProperty = null;
            this.mibShowMulitplerUserAccess.Margin = new Padding(2);
            this.mibShowMulitplerUserAccess.MaxLength = 0;
            this.mibShowMulitplerUserAccess.Name = "mibShowMulitplerUserAccess";
            this.mibShowMulitplerUserAccess.Size = new Size(315, 28);
            this.mibShowMulitplerUserAccess.TabIndex = 29;
            this.mibShowMulitplerUserAccess.TagText = "";
            // 
            // mibMultipleUserAccess
            // 
            this.mibMultipleUserAccess.Anchor = AnchorStyles.Left;
            this.mibMultipleUserAccess.BackColor = SystemColors.Window;
            this.mibMultipleUserAccess.InputText = "";
            this.mibMultipleUserAccess.Location = new Point(539, 653);
            this.mibMultipleUserAccess.MaintenanceInputProperty = null;
            this.mibMultipleUserAccess.Margin = new Padding(2);
            this.mibMultipleUserAccess.MaxLength = 0;
            this.mibMultipleUserAccess.Name = "mibMultipleUserAccess";
            this.mibMultipleUserAccess.Size = new Size(315, 28);
            this.mibMultipleUserAccess.TabIndex = 27;
            this.mibMultipleUserAccess.TagText = "";
            // 
            // mibPassMinimumSize
            // 
            this.mibPassMinimumSize.Anchor = AnchorStyles.Left;
            this.mibPassMinimumSize.BackColor = SystemColors.Window;
            this.mibPassMinimumSize.InputText = "";
            this.mibPassMinimumSize.Location = new Point(539, 147);
            this.mibPassMinimumSize.MaintenanceInputProperty = null;
            this.mibPassMinimumSize.Margin = new Padding(2);
            this.mibPassMinimumSize.MaxLength = 0;
            this.mibPassMinimumSize.Name = "mibPassMinimumSize";
            this.mibPassMinimumSize.Size = new Size(315, 28);
            this.mibPassMinimumSize.TabIndex = 5;
            this.mibPassMinimumSize.TagText = "";
            // 
            // mibChangePassDays
            // 
            this.mibChangePassDays.Anchor = AnchorStyles.Left;
            this.mibChangePassDays.BackColor = SystemColors.Window;
            this.mibChangePassDays.InputText = "";
            this.mibChangePassDays.Location = new Point(539, 101);
            this.mibChangePassDays.MaintenanceInputProperty = null;
            this.mibChangePassDays.Margin = new Padding(2);
            this.mibChangePassDays.MaxLength = 0;
            this.mibChangePassDays.Name = "mibChangePassDays";
            this.mibChangePassDays.Size = new Size(315, 28);
            this.mibChangePassDays.TabIndex = 3;
            this.mibChangePassDays.TagText = "";
            // 
            // mibAllowPassAttempts
            // 
            this.mibAllowPassAttempts.Anchor = AnchorStyles.Left;
            this.mibAllowPassAttempts.BackColor = SystemColors.Window;
            this.mibAllowPassAttempts.InputText = "";
            this.mibAllowPassAttempts.Location = new Point(539, 55);
            this.mibAllowPassAttempts.MaintenanceInputProperty = null;
            this.mibAllowPassAttempts.Margin = new Padding(2);
            this.mibAllowPassAttempts.MaxLength = 0;
            this.mibAllowPassAttempts.Name = "mibAllowPassAttempts";
            this.mibAllowPassAttempts.Size = new Size(315, 28);
            this.mibAllowPassAttempts.TabIndex = 1;
            this.mibAllowPassAttempts.TagText = "";
            // 
            // lblNoMatchFirstName
            // 
            this.lblNoMatchFirstName.AutoSize = true;
            this.lblNoMatchFirstName.Dock = DockStyle.Fill;
            this.lblNoMatchFirstName.Location = new Point(6, 552);
            this.lblNoMatchFirstName.Margin = new Padding(6, 0, 6, 0);
            this.lblNoMatchFirstName.Name = "lblNoMatchFirstName";
            this.lblNoMatchFirstName.Size = new Size(408, 46);
            this.lblNoMatchFirstName.TabIndex = 22;
            this.lblNoMatchFirstName.Text = "Password Not Match First Name";
            this.lblNoMatchFirstName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblNoMatchUserName
            // 
            this.lblNoMatchUserName.AutoSize = true;
            this.lblNoMatchUserName.Dock = DockStyle.Fill;
            this.lblNoMatchUserName.Location = new Point(6, 506);
            this.lblNoMatchUserName.Margin = new Padding(6, 0, 6, 0);
            this.lblNoMatchUserName.Name = "lblNoMatchUserName";
            this.lblNoMatchUserName.Size = new Size(408, 46);
            this.lblNoMatchUserName.TabIndex = 20;
            this.lblNoMatchUserName.Text = "Password Not Match Username";
            this.lblNoMatchUserName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblNoMatchPassword
            // 
            this.lblNoMatchPassword.AutoSize = true;
            this.lblNoMatchPassword.Dock = DockStyle.Fill;
            this.lblNoMatchPassword.Location = new Point(6, 460);
            this.lblNoMatchPassword.Margin = new Padding(6, 0, 6, 0);
            this.lblNoMatchPassword.Name = "lblNoMatchPassword";
            this.lblNoMatchPassword.Size = new Size(408, 46);
            this.lblNoMatchPassword.TabIndex = 18;
            this.lblNoMatchPassword.Text = "Password Not Match Previous Password";
            this.lblNoMatchPassword.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblPassUpperCase
            // 
            this.lblPassUpperCase.AutoSize = true;
            this.lblPassUpperCase.Dock = DockStyle.Fill;
            this.lblPassUpperCase.Location = new Point(6, 414);
            this.lblPassUpperCase.Margin = new Padding(6, 0, 6, 0);
            this.lblPassUpperCase.Name = "lblPassUpperCase";
            this.lblPassUpperCase.Size = new Size(408, 46);
            this.lblPassUpperCase.TabIndex = 16;
            this.lblPassUpperCase.Text = "Password Include Upper-case";
            this.lblPassUpperCase.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblPassLowerCase
            // 
            this.lblPassLowerCase.AutoSize = true;
            this.lblPassLowerCase.Dock = DockStyle.Fill;
            this.lblPassLowerCase.Location = new Point(6, 368);
            this.lblPassLowerCase.Margin = new Padding(6, 0, 6, 0);
            this.lblPassLowerCase.Name = "lblPassLowerCase";
            this.lblPassLowerCase.Size = new Size(408, 46);
            this.lblPassLowerCase.TabIndex = 14;
            this.lblPassLowerCase.Text = "Password Include Lower-case";
            this.lblPassLowerCase.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblPassAlphaChar
            // 
            this.lblPassAlphaChar.AutoSize = true;
            this.lblPassAlphaChar.Dock = DockStyle.Fill;
            this.lblPassAlphaChar.Location = new Point(6, 322);
            this.lblPassAlphaChar.Margin = new Padding(6, 0, 6, 0);
            this.lblPassAlphaChar.Name = "lblPassAlphaChar";
            this.lblPassAlphaChar.Size = new Size(408, 46);
            this.lblPassAlphaChar.TabIndex = 12;
            this.lblPassAlphaChar.Text = "Password Include Alphabetic";
            this.lblPassAlphaChar.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblPassNumericChar
            // 
            this.lblPassNumericChar.AutoSize = true;
            this.lblPassNumericChar.Dock = DockStyle.Fill;
            this.lblPassNumericChar.Location = new Point(6, 276);
            this.lblPassNumericChar.Margin = new Padding(6, 0, 6, 0);
            this.lblPassNumericChar.Name = "lblPassNumericChar";
            this.lblPassNumericChar.Size = new Size(408, 46);
            this.lblPassNumericChar.TabIndex = 10;
            this.lblPassNumericChar.Text = "Password Include Numbers";
            this.lblPassNumericChar.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblPassSpecialChar
            // 
            this.lblPassSpecialChar.AutoSize = true;
            this.lblPassSpecialChar.Dock = DockStyle.Fill;
            this.lblPassSpecialChar.Location = new Point(6, 230);
            this.lblPassSpecialChar.Margin = new Padding(6, 0, 6, 0);
            this.lblPassSpecialChar.Name = "lblPassSpecialChar";
            this.lblPassSpecialChar.Size = new Size(408, 46);
            this.lblPassSpecialChar.TabIndex = 8;
            this.lblPassSpecialChar.Text = "Password Include Special Characters";
            this.lblPassSpecialChar.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblPassStartAlpha
            // 
            this.lblPassStartAlpha.AutoSize = true;
            this.lblPassStartAlpha.Dock = DockStyle.Fill;
            this.lblPassStartAlpha.Location = new Point(6, 184);
            this.lblPassStartAlpha.Margin = new Padding(6, 0, 6, 0);
            this.lblPassStartAlpha.Name = "lblPassStartAlpha";
            this.lblPassStartAlpha.Size = new Size(408, 46);
            this.lblPassStartAlpha.TabIndex = 6;
            this.lblPassStartAlpha.Text = "Password Start with Alphabetic";
            this.lblPassStartAlpha.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblNoMatchLastName
            // 
            this.lblNoMatchLastName.AutoSize = true;
            this.lblNoMatchLastName.Dock = DockStyle.Fill;
            this.lblNoMatchLastName.Location = new Point(6, 598);
            this.lblNoMatchLastName.Margin = new Padding(6, 0, 6, 0);
            this.lblNoMatchLastName.Name = "lblNoMatchLastName";
            this.lblNoMatchLastName.Size = new Size(408, 46);
            this.lblNoMatchLastName.TabIndex = 24;
            this.lblNoMatchLastName.Text = "Passwod Not Match Last Name";
            this.lblNoMatchLastName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblShowMultipleUserScreen
            // 
            this.lblShowMultipleUserScreen.AutoSize = true;
            this.lblShowMultipleUserScreen.Dock = DockStyle.Fill;
            this.lblShowMultipleUserScreen.Location = new Point(6, 690);
            this.lblShowMultipleUserScreen.Margin = new Padding(6, 0, 6, 0);
            this.lblShowMultipleUserScreen.Name = "lblShowMultipleUserScreen";
            this.lblShowMultipleUserScreen.Size = new Size(408, 46);
            this.lblShowMultipleUserScreen.TabIndex = 28;
            this.lblShowMultipleUserScreen.Text = "Show Multiple User Access List";
            this.lblShowMultipleUserScreen.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblMultipleUserSave
            // 
            this.lblMultipleUserSave.AutoSize = true;
            this.lblMultipleUserSave.Dock = DockStyle.Fill;
            this.lblMultipleUserSave.Location = new Point(6, 644);
            this.lblMultipleUserSave.Margin = new Padding(6, 0, 6, 0);
            this.lblMultipleUserSave.Name = "lblMultipleUserSave";
            this.lblMultipleUserSave.Size = new Size(408, 46);
            this.lblMultipleUserSave.TabIndex = 26;
            this.lblMultipleUserSave.Text = "Multiple User Access Save";
            this.lblMultipleUserSave.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblPassMinimumSize
            // 
            this.lblPassMinimumSize.AutoSize = true;
            this.lblPassMinimumSize.Dock = DockStyle.Fill;
            this.lblPassMinimumSize.Location = new Point(6, 138);
            this.lblPassMinimumSize.Margin = new Padding(6, 0, 6, 0);
            this.lblPassMinimumSize.Name = "lblPassMinimumSize";
            this.lblPassMinimumSize.Size = new Size(408, 46);
            this.lblPassMinimumSize.TabIndex = 4;
            this.lblPassMinimumSize.Text = "Minimum Password Length";
            this.lblPassMinimumSize.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblChangePasswordDays
            // 
            this.lblChangePasswordDays.AutoSize = true;
            this.lblChangePasswordDays.Dock = DockStyle.Fill;
            this.lblChangePasswordDays.Location = new Point(6, 92);
            this.lblChangePasswordDays.Margin = new Padding(6, 0, 6, 0);
            this.lblChangePasswordDays.Name = "lblChangePasswordDays";
            this.lblChangePasswordDays.Size = new Size(408, 46);
            this.lblChangePasswordDays.TabIndex = 2;
            this.lblChangePasswordDays.Text = "Change Password Days";
            this.lblChangePasswordDays.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblAllowPasswordAttempts
            // 
            this.lblAllowPasswordAttempts.AutoSize = true;
            this.lblAllowPasswordAttempts.Dock = DockStyle.Fill;
            this.lblAllowPasswordAttempts.Location = new Point(6, 46);
            this.lblAllowPasswordAttempts.Margin = new Padding(6, 0, 6, 0);
            this.lblAllowPasswordAttempts.Name = "lblAllowPasswordAttempts";
            this.lblAllowPasswordAttempts.Size = new Size(408, 46);
            this.lblAllowPasswordAttempts.TabIndex = 0;
            this.lblAllowPasswordAttempts.Text = "Allow Password Attempts";
            this.lblAllowPasswordAttempts.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 420F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 117F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labelNameHeader, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblAllowPasswordAttempts, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.mibShowMulitplerUserAccess, 2, 15);
            this.tableLayoutPanel1.Controls.Add(this.mibNoMatchLastName, 2, 13);
            this.tableLayoutPanel1.Controls.Add(this.mibMultipleUserAccess, 2, 14);
            this.tableLayoutPanel1.Controls.Add(this.lblChangePasswordDays, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblPassMinimumSize, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.mibNoMatchUserName, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.lblPassStartAlpha, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.mibNoMatchPassword, 2, 10);
            this.tableLayoutPanel1.Controls.Add(this.lblPassSpecialChar, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.mibPassUpperCase, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblPassNumericChar, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.mibPassLowerCase, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblPassAlphaChar, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.mibPassAlphaChar, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblPassLowerCase, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.mibPassNumericChar, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblPassUpperCase, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.mibPassSpecialChar, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblNoMatchPassword, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.mibPassStartAlpha, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblNoMatchUserName, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.lblNoMatchLastName, 0, 13);
            this.tableLayoutPanel1.Controls.Add(this.lblNoMatchFirstName, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.mibPassMinimumSize, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblMultipleUserSave, 0, 14);
            this.tableLayoutPanel1.Controls.Add(this.mibChangePassDays, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblShowMultipleUserScreen, 0, 15);
            this.tableLayoutPanel1.Controls.Add(this.mibAllowPassAttempts, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.mibNoMatchFirstName, 2, 12);
            this.tableLayoutPanel1.Controls.Add(this.labelInheritedHeader, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelValueHeader, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.mibAllowPassAttemptsInherited, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.mibChangePassDaysInherited, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.mibPassMinimumSizeInherited, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.mibPassStartAlphaInherited, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.mibPassSpecialCharInherited, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.mibPassNumericCharInherited, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.mibPassAlphaCharInherited, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.mibPassLowerCaseInherited, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.mibPassUpperCaseInherited, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.mibNoMatchPasswordInherited, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.mibNoMatchUserNameInherited, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.mibNoMatchFirstNameInherited, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.mibNoMatchLastNameInherited, 1, 13);
            this.tableLayoutPanel1.Controls.Add(this.mibMultipleUserAccessInherited, 1, 14);
            this.tableLayoutPanel1.Controls.Add(this.mibShowMulitplerUserAccessInherited, 1, 15);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 17;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 46F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 46F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 46F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 46F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 46F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 46F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 46F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 46F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 46F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 46F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 46F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 46F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 46F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 46F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 46F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 46F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(933, 846);
            this.tableLayoutPanel1.TabIndex = 30;
            // 
            // labelNameHeader
            // 
            this.labelNameHeader.AutoSize = true;
            this.labelNameHeader.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelNameHeader.Location = new Point(6, 0);
            this.labelNameHeader.Margin = new Padding(6, 0, 6, 0);
            this.labelNameHeader.Name = "labelNameHeader";
            this.labelNameHeader.Size = new Size(95, 28);
            this.labelNameHeader.TabIndex = 32;
            this.labelNameHeader.Text = "Property";
            // 
            // labelInheritedHeader
            // 
            this.labelInheritedHeader.AutoSize = true;
            this.labelInheritedHeader.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelInheritedHeader.Location = new Point(426, 0);
            this.labelInheritedHeader.Margin = new Padding(6, 0, 6, 0);
            this.labelInheritedHeader.Name = "labelInheritedHeader";
            this.labelInheritedHeader.Size = new Size(98, 28);
            this.labelInheritedHeader.TabIndex = 30;
            this.labelInheritedHeader.Text = "Inherited";
            // 
            // labelValueHeader
            // 
            this.labelValueHeader.AutoSize = true;
            this.labelValueHeader.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelValueHeader.Location = new Point(543, 0);
            this.labelValueHeader.Margin = new Padding(6, 0, 6, 0);
            this.labelValueHeader.Name = "labelValueHeader";
            this.labelValueHeader.Size = new Size(63, 28);
            this.labelValueHeader.TabIndex = 31;
            this.labelValueHeader.Text = "Value";
            // 
            // mibAllowPassAttemptsInherited
            // 
            this.mibAllowPassAttemptsInherited.Anchor = AnchorStyles.None;
            this.mibAllowPassAttemptsInherited.BackColor = SystemColors.Window;
            this.mibAllowPassAttemptsInherited.InputText = "";
            this.mibAllowPassAttemptsInherited.Location = new Point(462, 57);
            this.mibAllowPassAttemptsInherited.MaintenanceInputProperty = null;
            this.mibAllowPassAttemptsInherited.Margin = new Padding(11);
            this.mibAllowPassAttemptsInherited.MaxLength = 0;
            this.mibAllowPassAttemptsInherited.Name = "mibAllowPassAttemptsInherited";
            this.mibAllowPassAttemptsInherited.Size = new Size(33, 24);
            this.mibAllowPassAttemptsInherited.TabIndex = 33;
            this.mibAllowPassAttemptsInherited.TagText = "";
            // 
            // mibChangePassDaysInherited
            // 
            this.mibChangePassDaysInherited.Anchor = AnchorStyles.None;
            this.mibChangePassDaysInherited.BackColor = SystemColors.Window;
            this.mibChangePassDaysInherited.InputText = "";
            this.mibChangePassDaysInherited.Location = new Point(462, 103);
            this.mibChangePassDaysInherited.MaintenanceInputProperty = null;
            this.mibChangePassDaysInherited.Margin = new Padding(11);
            this.mibChangePassDaysInherited.MaxLength = 0;
            this.mibChangePassDaysInherited.Name = "mibChangePassDaysInherited";
            this.mibChangePassDaysInherited.Size = new Size(33, 24);
            this.mibChangePassDaysInherited.TabIndex = 34;
            this.mibChangePassDaysInherited.TagText = "";
            // 
            // mibPassMinimumSizeInherited
            // 
            this.mibPassMinimumSizeInherited.Anchor = AnchorStyles.None;
            this.mibPassMinimumSizeInherited.BackColor = SystemColors.Window;
            this.mibPassMinimumSizeInherited.InputText = "";
            this.mibPassMinimumSizeInherited.Location = new Point(462, 149);
            this.mibPassMinimumSizeInherited.MaintenanceInputProperty = null;
            this.mibPassMinimumSizeInherited.Margin = new Padding(11);
            this.mibPassMinimumSizeInherited.MaxLength = 0;
            this.mibPassMinimumSizeInherited.Name = "mibPassMinimumSizeInherited";
            this.mibPassMinimumSizeInherited.Size = new Size(33, 24);
            this.mibPassMinimumSizeInherited.TabIndex = 35;
            this.mibPassMinimumSizeInherited.TagText = "";
            // 
            // mibPassStartAlphaInherited
            // 
            this.mibPassStartAlphaInherited.Anchor = AnchorStyles.None;
            this.mibPassStartAlphaInherited.BackColor = SystemColors.Window;
            this.mibPassStartAlphaInherited.InputText = "";
            this.mibPassStartAlphaInherited.Location = new Point(462, 195);
            this.mibPassStartAlphaInherited.MaintenanceInputProperty = null;
            this.mibPassStartAlphaInherited.Margin = new Padding(11);
            this.mibPassStartAlphaInherited.MaxLength = 0;
            this.mibPassStartAlphaInherited.Name = "mibPassStartAlphaInherited";
            this.mibPassStartAlphaInherited.Size = new Size(33, 24);
            this.mibPassStartAlphaInherited.TabIndex = 36;
            this.mibPassStartAlphaInherited.TagText = "";
            // 
            // mibPassSpecialCharInherited
            // 
            this.mibPassSpecialCharInherited.Anchor = AnchorStyles.None;
            this.mibPassSpecialCharInherited.BackColor = SystemColors.Window;
            this.mibPassSpecialCharInherited.InputText = "";
            this.mibPassSpecialCharInherited.Location = new Point(462, 241);
            this.mibPassSpecialCharInherited.MaintenanceInputProperty = null;
            this.mibPassSpecialCharInherited.Margin = new Padding(11);
            this.mibPassSpecialCharInherited.MaxLength = 0;
            this.mibPassSpecialCharInherited.Name = "mibPassSpecialCharInherited";
            this.mibPassSpecialCharInherited.Size = new Size(33, 24);
            this.mibPassSpecialCharInherited.TabIndex = 37;
            this.mibPassSpecialCharInherited.TagText = "";
            // 
            // mibPassNumericCharInherited
            // 
            this.mibPassNumericCharInherited.Anchor = AnchorStyles.None;
            this.mibPassNumericCharInherited.BackColor = SystemColors.Window;
            this.mibPassNumericCharInherited.InputText = "";
            this.mibPassNumericCharInherited.Location = new Point(462, 287);
            this.mibPassNumericCharInherited.MaintenanceInputProperty = null;
            this.mibPassNumericCharInherited.Margin = new Padding(11);
            this.mibPassNumericCharInherited.MaxLength = 0;
            this.mibPassNumericCharInherited.Name = "mibPassNumericCharInherited";
            this.mibPassNumericCharInherited.Size = new Size(33, 24);
            this.mibPassNumericCharInherited.TabIndex = 38;
            this.mibPassNumericCharInherited.TagText = "";
            // 
            // mibPassAlphaCharInherited
            // 
            this.mibPassAlphaCharInherited.Anchor = AnchorStyles.None;
            this.mibPassAlphaCharInherited.BackColor = SystemColors.Window;
            this.mibPassAlphaCharInherited.InputText = "";
            this.mibPassAlphaCharInherited.Location = new Point(462, 333);
            this.mibPassAlphaCharInherited.MaintenanceInputProperty = null;
            this.mibPassAlphaCharInherited.Margin = new Padding(11);
            this.mibPassAlphaCharInherited.MaxLength = 0;
            this.mibPassAlphaCharInherited.Name = "mibPassAlphaCharInherited";
            this.mibPassAlphaCharInherited.Size = new Size(33, 24);
            this.mibPassAlphaCharInherited.TabIndex = 39;
            this.mibPassAlphaCharInherited.TagText = "";
            // 
            // mibPassLowerCaseInherited
            // 
            this.mibPassLowerCaseInherited.Anchor = AnchorStyles.None;
            this.mibPassLowerCaseInherited.BackColor = SystemColors.Window;
            this.mibPassLowerCaseInherited.InputText = "";
            this.mibPassLowerCaseInherited.Location = new Point(462, 379);
            this.mibPassLowerCaseInherited.MaintenanceInputProperty = null;
            this.mibPassLowerCaseInherited.Margin = new Padding(11);
            this.mibPassLowerCaseInherited.MaxLength = 0;
            this.mibPassLowerCaseInherited.Name = "mibPassLowerCaseInherited";
            this.mibPassLowerCaseInherited.Size = new Size(33, 24);
            this.mibPassLowerCaseInherited.TabIndex = 40;
            this.mibPassLowerCaseInherited.TagText = "";
            // 
            // mibPassUpperCaseInherited
            // 
            this.mibPassUpperCaseInherited.Anchor = AnchorStyles.None;
            this.mibPassUpperCaseInherited.BackColor = SystemColors.Window;
            this.mibPassUpperCaseInherited.InputText = "";
            this.mibPassUpperCaseInherited.Location = new Point(462, 425);
            this.mibPassUpperCaseInherited.MaintenanceInputProperty = null;
            this.mibPassUpperCaseInherited.Margin = new Padding(11);
            this.mibPassUpperCaseInherited.MaxLength = 0;
            this.mibPassUpperCaseInherited.Name = "mibPassUpperCaseInherited";
            this.mibPassUpperCaseInherited.Size = new Size(33, 24);
            this.mibPassUpperCaseInherited.TabIndex = 41;
            this.mibPassUpperCaseInherited.TagText = "";
            // 
            // mibNoMatchPasswordInherited
            // 
            this.mibNoMatchPasswordInherited.Anchor = AnchorStyles.None;
            this.mibNoMatchPasswordInherited.BackColor = SystemColors.Window;
            this.mibNoMatchPasswordInherited.InputText = "";
            this.mibNoMatchPasswordInherited.Location = new Point(462, 471);
            this.mibNoMatchPasswordInherited.MaintenanceInputProperty = null;
            this.mibNoMatchPasswordInherited.Margin = new Padding(11);
            this.mibNoMatchPasswordInherited.MaxLength = 0;
            this.mibNoMatchPasswordInherited.Name = "mibNoMatchPasswordInherited";
            this.mibNoMatchPasswordInherited.Size = new Size(33, 24);
            this.mibNoMatchPasswordInherited.TabIndex = 42;
            this.mibNoMatchPasswordInherited.TagText = "";
            // 
            // mibNoMatchUserNameInherited
            // 
            this.mibNoMatchUserNameInherited.Anchor = AnchorStyles.None;
            this.mibNoMatchUserNameInherited.BackColor = SystemColors.Window;
            this.mibNoMatchUserNameInherited.InputText = "";
            this.mibNoMatchUserNameInherited.Location = new Point(462, 517);
            this.mibNoMatchUserNameInherited.MaintenanceInputProperty = null;
            this.mibNoMatchUserNameInherited.Margin = new Padding(11);
            this.mibNoMatchUserNameInherited.MaxLength = 0;
            this.mibNoMatchUserNameInherited.Name = "mibNoMatchUserNameInherited";
            this.mibNoMatchUserNameInherited.Size = new Size(33, 24);
            this.mibNoMatchUserNameInherited.TabIndex = 43;
            this.mibNoMatchUserNameInherited.TagText = "";
            // 
            // mibNoMatchFirstNameInherited
            // 
            this.mibNoMatchFirstNameInherited.Anchor = AnchorStyles.None;
            this.mibNoMatchFirstNameInherited.BackColor = SystemColors.Window;
            this.mibNoMatchFirstNameInherited.InputText = "";
            this.mibNoMatchFirstNameInherited.Location = new Point(462, 563);
            this.mibNoMatchFirstNameInherited.MaintenanceInputProperty = null;
            this.mibNoMatchFirstNameInherited.Margin = new Padding(11);
            this.mibNoMatchFirstNameInherited.MaxLength = 0;
            this.mibNoMatchFirstNameInherited.Name = "mibNoMatchFirstNameInherited";
            this.mibNoMatchFirstNameInherited.Size = new Size(33, 24);
            this.mibNoMatchFirstNameInherited.TabIndex = 44;
            this.mibNoMatchFirstNameInherited.TagText = "";
            // 
            // mibNoMatchLastNameInherited
            // 
            this.mibNoMatchLastNameInherited.Anchor = AnchorStyles.None;
            this.mibNoMatchLastNameInherited.BackColor = SystemColors.Window;
            this.mibNoMatchLastNameInherited.InputText = "";
            this.mibNoMatchLastNameInherited.Location = new Point(462, 609);
            this.mibNoMatchLastNameInherited.MaintenanceInputProperty = null;
            this.mibNoMatchLastNameInherited.Margin = new Padding(11);
            this.mibNoMatchLastNameInherited.MaxLength = 0;
            this.mibNoMatchLastNameInherited.Name = "mibNoMatchLastNameInherited";
            this.mibNoMatchLastNameInherited.Size = new Size(33, 24);
            this.mibNoMatchLastNameInherited.TabIndex = 45;
            this.mibNoMatchLastNameInherited.TagText = "";
            // 
            // mibMultipleUserAccessInherited
            // 
            this.mibMultipleUserAccessInherited.Anchor = AnchorStyles.None;
            this.mibMultipleUserAccessInherited.BackColor = SystemColors.Window;
            this.mibMultipleUserAccessInherited.InputText = "";
            this.mibMultipleUserAccessInherited.Location = new Point(462, 655);
            this.mibMultipleUserAccessInherited.MaintenanceInputProperty = null;
            this.mibMultipleUserAccessInherited.Margin = new Padding(11);
            this.mibMultipleUserAccessInherited.MaxLength = 0;
            this.mibMultipleUserAccessInherited.Name = "mibMultipleUserAccessInherited";
            this.mibMultipleUserAccessInherited.Size = new Size(33, 24);
            this.mibMultipleUserAccessInherited.TabIndex = 46;
            this.mibMultipleUserAccessInherited.TagText = "";
            // 
            // mibShowMulitplerUserAccessInherited
            // 
            this.mibShowMulitplerUserAccessInherited.Anchor = AnchorStyles.None;
            this.mibShowMulitplerUserAccessInherited.BackColor = SystemColors.Window;
            this.mibShowMulitplerUserAccessInherited.InputText = "";
            this.mibShowMulitplerUserAccessInherited.Location = new Point(462, 701);
            this.mibShowMulitplerUserAccessInherited.MaintenanceInputProperty = null;
            this.mibShowMulitplerUserAccessInherited.Margin = new Padding(11);
            this.mibShowMulitplerUserAccessInherited.MaxLength = 0;
            this.mibShowMulitplerUserAccessInherited.Name = "mibShowMulitplerUserAccessInherited";
            this.mibShowMulitplerUserAccessInherited.Size = new Size(33, 24);
            this.mibShowMulitplerUserAccessInherited.TabIndex = 47;
            this.mibShowMulitplerUserAccessInherited.TagText = "";
            // 
            // RegionElementAccount
            // 
            this.AutoScaleDimensions = new SizeF(11F, 24F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new Padding(6);
            this.Name = "RegionElementAccount";
            this.Size = new Size(933, 846);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Private Methods
    }
}
