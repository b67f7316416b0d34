/*
 * Hosts the screen for maintaining edit rules: a module picker and edit list on the left, the
 * edit's name, message, severity, validity dates and condition type in the work area, and a field
 * or logical condition control below. Build must run first, because nearly every path reaches
 * CoreController. Choosing a module rebuilds the list and condition controls; selecting, creating
 * or deleting an edit in the list comes back through handlers that first run DoSave to settle
 * pending changes. DoSave copies control values into EditValues through SyncControls, which runs
 * Verify, then asks the user whether to save or undo and reloads the record through Fill. Dates
 * are shown in the user's profile format and stored as yyyy/MM/dd, converted by FormatInputValue
 * and FormatSystemValue.
 */
using LORLANIX.WinRecs.EditEngineControls;
namespace LORLANIX.WinRecs {
    using LORLANIX.ClassInterfaces;
    using LORLANIX.Utility;
    using LORLANIX.Utils.Logging;
    using LORLANIX.EditsRules;
    using System;
    using System.Text;
    using System.Windows.Forms;
    using LORLANIX.Common;

    /// <summary>
    /// Raised with an edit's record ID when cRecordLockEdit reports that record as not Idle, so the
    /// host can show who holds it.
    /// </summary>
    public delegate void EditEngineShowUserLockListEvent(long recordID);

    public partial class EditEngine : UserControl {
        /// <summary>
        /// Only raised through OnEditEngineShowUserLockList; a null handler list is allowed.
        /// </summary>
        public event EditEngineShowUserLockListEvent EditEngineShowUserLockList;
        /// <summary>
        /// Forwarded unchanged from the embedded logical condition control, so the host window
        /// decides how the field editor opens.
        /// </summary>
        public event EditEngineShowFieldEditorEvent EditEngineShowFieldEditor;
        public event EditEngineShowLogicalEditorEvent EditEngineShowLogicalEditor;
        
        /// <summary>
        /// Leaves the control empty and locked until Build and a module choice. InitializeComponent
        /// must come first, because UnlockControls and the event hookups reach designer-created
        /// controls.
        /// </summary>
        public EditEngine() {
            InitializeComponent();
            CoreController = null;
            ModuleID = eModuleID.None;
            EditValues = null;
            Fields = null;
            UnlockControls(false);

            // Both condition panels start hidden; the condition radio handlers show one of them
            // later.
            pnlField.Visible = false;
            pnlLogical.Visible = false;

            // Both panels fill the same area, so the visible one takes the whole space and the
            // hidden one takes none.
            pnlField.Dock = DockStyle.Fill;
            pnlLogical.Dock = DockStyle.Fill;

            // Events.
            // Menu strip.
            mnuFieldEditor.Click += new EventHandler(mnuFieldEditor_Click);
            mnuLogicalEditor.Click += new EventHandler(mnuLogicalEditor_Click);

            // Module and edit lists
            moduleComboList1.ModuleComboSelectID += new ModuleComboSelectIDEvent(moduleComboList1_ModuleComboSelectID);

            // The list's create, select and delete requests all come back here, where DoSave gets
            // a chance to save or undo pending changes first.
            eEngineEditList1.EditEngineCreate += new EditEngineCreateEvent(eEngineEditList1_EditEngineCreate);
            eEngineEditList1.EditEngineSelect += new EditEngineSelectEvent(eEngineEditList1_EditEngineSelect);
            eEngineEditList1.EditEngineDelete += new EditEngineDeleteEvent(eEngineEditList1_EditEngineDelete);

            // New field list from New condition is saved.
            eEngineField1.EMTNewFieldList += new EMTNewFieldListEvent(eEngineField1_EMTNewFieldList);

            // The logical condition's Field/Logical Editor buttons are handed on to the host window.
            eEngineLogical1.EditEngineShowFieldEditor += (moduleID, recordID) => EditEngineShowFieldEditor?.Invoke(moduleID, recordID);
            // The null-conditional call keeps a click harmless when the host has not subscribed.
            eEngineLogical1.EditEngineShowLogicalEditor += (moduleID, recordID) => EditEngineShowLogicalEditor?.Invoke(moduleID, recordID);

            // Conditions.
            optField.CheckedChanged += new EventHandler(optField_CheckedChanged);
            // These handlers toggle the panels, so checking a button in code (as
            // FillConditionControls does) also shows the matching panel.
            optLogical.CheckedChanged += new EventHandler(optLogical_CheckedChanged);

            // Buttons
            btnSave.Click += new EventHandler(btnSave_Click);

            // Text and accessibility strings are set here as well as in the designer, so these
            // values are the ones in effect at runtime.
            btnSave.Text = "Save [F7]";
            btnSave.ToolTipText = "Save Edit [F7]";
            btnSave.AccessibleName = "Save Edit [F7]";
            btnSave.AccessibleDescription = "Save Edit [F7]";
            // -1 marks that no edit record is selected yet; FillEditControls and FillNew replace
            // it with the loaded record's ID.
            SelectedRecordID = -1;
        }

        /// <summary>
        /// True when the edit itself or either condition control reports a pending change; with no
        /// EditValues (before a module is chosen or after Clear) it is false.
        /// </summary>
        public bool IsUpdateValue {
            get {
                if (EditValues == null)
                    return false;

                return EditValues.IsUpdateValue
                    || eEngineField1.IsUpdateValue
                    || eEngineLogical1.IsUpdateValue;
            }
        }

        /// <summary>
        /// Unlike IsUpdateValue, this ignores the condition controls; Verify uses it so the
        /// duplicate-name lookup only runs for changes to the edit's own values.
        /// </summary>
        public bool IsEditUpdateValue {
            get {
                if (EditValues == null)
                    return false;

                return EditValues.IsUpdateValue;
            }
        }

        /// <summary>
        /// Idle stands in when no EditValues exists, so callers need no null check.
        /// </summary>
        public eRecordState RecordState {
            get {
                if (EditValues == null)
                    return eRecordState.Idle;
                else
                    return EditValues.RecordState;
            }
        }

        private ICoreController CoreController { get; set; }

        private eModuleID ModuleID { get; set; }

        private cEEngineEdit EditValues { get; set; }

        /// <summary>
        /// Name as loaded by Fill, or empty for a new edit; Verify compares it with the synced name
        /// to decide whether a rename needs a duplicate check.
        /// </summary>
        private string CurrentEditName { get; set; }

        private bool IsFirstLoadModule { get; set; }

        /// <summary>
        /// Set true once Fill or FillNew has loaded the form; the module-change handler syncs the
        /// controls only when it is true.
        /// </summary>
        private bool IsFirstSelectionEdit { get; set; }

        private IFields Fields { get; set; }

        /// <summary>
        /// ID of the edit shown in the form; FillHistory and DoSave read it, and -1 means none.
        /// </summary>
        private long SelectedRecordID { get; set; }

        // Public Methods.

        public void Build(ICoreController coreController, eModuleID moduleID) {
            // Stored before anything else, since the input boxes and user settings below read from
            // it.
            CoreController = coreController;

            moduleComboList1.Build(coreController, eModuleComboListType.EMT, moduleID);

            // Both validity boxes are built as date inputs; their InputText is in the profile's
            // date format, not the stored format.
            mibValidFrom.Build(CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            mibValidTo.Build(CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));

            // Restores the list panel width saved by Preserve.
            SetUpUserSettings();
            IsFirstLoadModule = true;

            // History controls.
            ShowHistory(false);
            // History stays hidden until an edit is filled, here and inside both condition
            // controls.
            eEngineField1.DoShowHistoryPanel(false);
            eEngineLogical1.DoShowHistoryPanel(false);
        }

        /// <summary>
        /// Rebuilds both condition controls from current data, as the menu handlers do after their
        /// stand-alone editors close.
        /// </summary>
        public void ReBuild() {
            eEngineField1.ReBuild();
            eEngineLogical1.ReBuild();
        }

        /// <summary>
        /// Puts the caret after the last character of the name box instead of selecting the text.
        /// </summary>
        public void FocusCursorEnd() {
            txtEditName.Focus();
            txtEditName.Select(txtEditName.Text.Length, 0);
        }

        /// <summary>
        /// Drops the current edit and its values; EditValues becomes null, so IsUpdateValue is
        /// false and RecordState is Idle until BuildEditsList creates a new cEEngineEdit.
        /// </summary>
        public void Clear() {
            ModuleID = eModuleID.None;
            if (EditValues != null)
                EditValues.Clear();

            SelectedRecordID = -1;
            EditValues = null;
            eEngineEditList1.IsNew = false;
            eEngineEditList1.ClearSearchFilter();
            eEngineEditList1.Clear();
            eEngineField1.Clear();
            eEngineLogical1.Clear();
            UnlockControls(false);
        }

        /// <summary>
        /// Returns true on every path; with no current edit it does nothing.
        /// </summary>
        public bool Close() {
            if (EditValues != null)
                EditValues.Close();

            return true;
        }

        /// <summary>
        /// Reports whether a New edit holds any user input: a name, either date, a message, or any
        /// severity or condition button checked. For any other state it returns false. EditValues
        /// must not be null here.
        /// </summary>
        public bool IsNewChanged() {
            if (EditValues.RecordState != eRecordState.New)
                return false;

            bool isChecked = false;
            bool isTypeChecked = false;

            // Only radio buttons are added to these panels, so the casts in both loops hold.
            foreach (RadioButton r in pnlEditType.Controls) {
                if (r.Checked)
                    isChecked = true;
            }

            foreach (RadioButton r in pnlConditionType.Controls) {
                if (r.Checked)
                    isTypeChecked = true;
            }

            // The message is trimmed before the test but the name is not, so a name of spaces
            // alone counts as input.
            if (txtEditName.Text == ""
                && mibValidFrom.InputText.Length == 0
                && mibValidTo.InputText.Length == 0
                && txtMessage.Text.Trim() == ""
                && !isChecked
                && !isTypeChecked)
                return false;

            return true;
        }

        /// <summary>
        /// Lets each child store its own settings, then records the list width for
        /// SetUpUserSettings to read back.
        /// </summary>
        public void Preserve() {
            moduleComboList1.Preserve();
            eEngineEditList1.Preserve();
            eEngineField1.Preserve();
            eEngineLogical1.Preserve();

            CoreController.CoreControlDetail.User.UserSettings["eeEditListW"]
            = pnlList.Width.ToString();
        }

        /// <summary>
        /// Updates the list entry's name, writes an audit row for the save, then saves EditValues.
        /// DoSave only calls it after SyncControls has returned 1.
        /// </summary>
        public bool Save() {
            eEngineEditList1.SaveUpdate(EditValues.RecordID, EditValues["EditName"]);

            cEMTAudit.Insert(CoreController.CoreControlDetail, eEngineRuleType.Edit, ModuleID
                , EditValues.RecordID, 1, eOperation.Save);

            EditValues.Save();
            // Turns the logical condition control back on, since ShowEditConditionsLists can leave
            // it disabled.
            eEngineLogical1.Enabled = true;

            return true;
        }

        /// <summary>
        /// Sets the enabled state and the conditions list of both condition controls together,
        /// whichever type is chosen.
        /// </summary>
        public void ShowEditConditionsLists(bool show) {
            eEngineField1.Enabled = show;
            eEngineLogical1.Enabled = show;
            eEngineField1.ShowEditConditionsList(show);
            eEngineLogical1.ShowEditConditionsList(show);
        }

        /// <summary>
        /// Copies the form into EditValues and validates it: 1 means valid, -1 means Verify found
        /// errors and has already shown them. With no edit or an Idle edit it returns 1 and changes
        /// nothing.
        /// </summary>
        public int SyncControls() {
            if (EditValues == null || EditValues.RecordState == eRecordState.Idle)
                return 1;

            // "0" in any of these means nothing was chosen; Verify reports each "0" as a missing
            // selection.
            string editType = "0";
            string ruleType = "0";
            string ruleID = "0";

            // The stored severity is the same string the designer placed in the matching button's
            // Tag; FillConditionControls maps it back.
            if (optCritical.Checked)
                editType = "671";
            else if (optError.Checked)
                editType = "672";
            else if (optWarn.Checked)
                editType = "673";
            else if (optInfo.Checked)
                editType = "670";

            // The rule type "1" or "2" matches the condition button tags; RuleID is the record ID
            // of the condition control that button shows, and that control is put back to Idle.
            if (optField.Checked) {
                ruleType = "1";
                ruleID = eEngineField1.RecordID.ToString();
                eEngineField1.RecordState = eRecordState.Idle;
            }
            else if (optLogical.Checked) {
                ruleType = "2";
                ruleID = eEngineLogical1.RecordID.ToString();
                eEngineLogical1.RecordState = eRecordState.Idle;
            }

            // A new edit always takes the trimmed name; an edited one is only written when the
            // trimmed name differs, so an unchanged name is not rewritten.
            if (EditValues.RecordState == eRecordState.New)
                EditValues["EditName"] = txtEditName.Text.Trim();
            else if (EditValues.RecordState == eRecordState.Edit
                && txtEditName.Text.Trim() != EditValues["EditName"].Trim())
                EditValues["EditName"] = txtEditName.Text.Trim();

            // The message and severity are written on every call, even when unchanged.
            EditValues["MessageText"] = txtMessage.Text.Trim();
            EditValues["EditType"] = editType;

            // Both sides are normalized to the profile format before comparing, so the same date
            // in another layout is not written back; when it differs, it is stored as yyyy/MM/dd
            // through FormatSystemValue.
            if (FormatInputValue(EditValues["ValidFrom"]) != FormatInputValue(mibValidFrom.InputText))
                EditValues["ValidFrom"]
                = FormatSystemValue(FormatInputValue(mibValidFrom.InputText));

            if (FormatInputValue(EditValues["ValidTo"]) != FormatInputValue(mibValidTo.InputText))
                EditValues["ValidTo"]
                = FormatSystemValue(FormatInputValue(mibValidTo.InputText));

            // Written last, after the condition control's RecordID has been read in the branch
            // above.
            EditValues["RuleType"] = ruleType;
            EditValues["RuleID"] = ruleID;

            // All checks run against the values just written, not against the controls.
            return Verify();
        }

        // Private Methods.

        private void SetUpUserSettings() {
            // Reads the width saved by Preserve; a parsed 0 falls back to 230, the designer width
            // of the list panel.
            int width = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["eeEditListW"]);

            if (width == 0)
                width = 230;

            pnlList.Width = width;
        }

        /// <summary>
        /// Empties every field, unchecks all radio buttons (their CheckedChanged handlers then hide
        /// the condition panels), disables the edit panel and clears both condition controls'
        /// content.
        /// </summary>
        private void ClearControls() {
            txtEditName.Text = "";
            txtMessage.Text = "";
            mibValidFrom.InputText = "";
            mibValidTo.InputText = "";
            optCritical.Checked = false;
            optError.Checked = false;
            optWarn.Checked = false;
            optInfo.Checked = false;
            optField.Checked = false;
            optLogical.Checked = false;
            pnlEdit.Enabled = false;
            eEngineField1.ClearContent();
            eEngineLogical1.ClearContent();
        }

        /// <summary>
        /// Resets the search text of both condition controls so a newly selected edit starts with
        /// unfiltered lists.
        /// </summary>
        private void ClearSearchFilters() {
            eEngineField1.ClearSearchFilter();
            eEngineLogical1.ClearSearchFilter();
        }

        /// <summary>
        /// Loads one edit into the form. ClearControls runs first because FillConditionControls
        /// only checks buttons and never unchecks them, so stale choices would otherwise remain.
        /// The loaded name is kept as CurrentEditName for the duplicate check in Verify.
        /// </summary>
        private void Fill(long recordID) {
            ClearControls();
            EditValues.Fill(recordID);
            FillControls();
            UnlockControls(true);
            eEngineEditList1.SelectItem(recordID);
            CurrentEditName = EditValues["EditName"].ToString();
            IsFirstSelectionEdit = true;
        }

        /// <summary>
        /// FillEditControls must come before FillHistory, because it sets SelectedRecordID, which
        /// the history build reads.
        /// </summary>
        private void FillControls() {
            if (EditValues == null)
                return;

            FillEditControls();
            FillConditionControls();
            FillHistory();
        }

        /// <summary>
        /// Builds the save history for the selected edit in the current module, then makes it
        /// visible.
        /// </summary>
        private void FillHistory() {
            editEngineHistory.Build(CoreController, eEngineRuleType.Edit, eOperation.Save, SelectedRecordID, ModuleID);
            ShowHistory(true);
        }

        /// <summary>
        /// Re-enables the edit panel that ClearControls turned off; the dates are put in as stored,
        /// and the input boxes show them.
        /// </summary>
        public void FillEditControls() {
            pnlEdit.Enabled = true;
            txtEditName.Text = EditValues["EditName"];
            txtMessage.Text = EditValues["MessageText"];
            mibValidFrom.InputText = EditValues["ValidFrom"];
            mibValidTo.InputText = EditValues["ValidTo"];
            SelectedRecordID = cCommonMethods.ParseLong(EditValues["RecordID"]);
        }

        /// <summary>
        /// Maps the stored severity code and rule type back to radio buttons. Unknown or "0" values
        /// leave every button unchecked. Checking a condition button shows its panel through the
        /// CheckedChanged handler, then the chosen control loads the condition named by RuleID.
        /// </summary>
        private void FillConditionControls() {
            string eType = EditValues["EditType"];

            switch (eType) {
                case "671":
                    optCritical.Checked = true;
                    break;
                case "672":
                    optError.Checked = true;
                    break;
                case "673":
                    optWarn.Checked = true;
                    break;
                case "670":
                    optInfo.Checked = true;
                    break;
                default:
                    break;
            }

            string ruleType = EditValues["RuleType"];

            switch (ruleType) {
                case "1":
                    optField.Checked = true;
                    eEngineField1.Fill(cCommonMethods.ParseLong(EditValues["RuleID"]));
                    break;
                case "2":
                    optLogical.Checked = true;
                    eEngineLogical1.Fill(cCommonMethods.ParseLong(EditValues["RuleID"]));
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Hides or shows only the history control; pnlHistory stays in the layout.
        /// </summary>
        private void ShowHistory(bool show) {
            editEngineHistory.Visible = show;
        }

        /// <summary>
        /// Enables or disables every field of the edit form as one group. Locking also clears the
        /// fields; unlocking moves the caret to the end of the name.
        /// </summary>
        private void UnlockControls(bool unlock) {
            // Controls available when creating or editing an Edit.
            txtEditName.Enabled = unlock;
            txtMessage.Enabled = unlock;
            mibValidFrom.Enabled = unlock;
            mibValidTo.Enabled = unlock;
            btnSave.Enabled = unlock;
            optCritical.Enabled = unlock;
            optError.Enabled = unlock;
            optWarn.Enabled = unlock;
            optInfo.Enabled = unlock;
            optField.Enabled = unlock;
            optLogical.Enabled = unlock;
            pnlEdit.Enabled = unlock;

            // Clear controls when no create or edit.
            if (!unlock)
                ClearControls();
            else
                FocusCursorEnd();

            // Edit-Conditions unlocked when Create or Edit button pressed.
            eEngineLogical1.EnableConditionList(unlock);
            // Only the logical control's list and search follow this flag; the field control is
            // enabled elsewhere.
            eEngineLogical1.EnableSearch(unlock);
        }

        /// <summary>
        /// Collects every failed check into one message list and shows them all in one dialog,
        /// returning -1; with no failures it returns 1 without a dialog. The duplicate-name lookup
        /// runs for a new edit whenever the name is not blank, but for an existing edit only when
        /// its values changed and the name differs from CurrentEditName.
        /// </summary>
        private int Verify() {
            IMessages messages = new cMessages();
            // check edit name is not blank.
            if (EditValues["EditName"].Trim().Length == 0) {
                IMessage message
                = new cMessage(eMessageType.Error, "Edit name is blank and must have a value");
                messages.Include(message);
            }

            // Check edit name is not the same as the current edit name and already exists!.
            if (EditValues.RecordState == eRecordState.Edit && IsEditUpdateValue
                && EditValues["EditName"].Trim().Length > 0
                && CurrentEditName != EditValues["EditName"].ToString()) {
                // Looks the trimmed name up under the module's numeric ID in "ENGN_Edit"; a
                // renamed edit whose new name is taken gets the same message as a new one.
                if (cCheckConditionNameExists.IsNameInUse(EditValues["EditName"].Trim().ToString(),
                    ((int)ModuleID).ToString(), "ENGN_Edit")) {
                    IMessage message
                    = new cMessage(eMessageType.Error, "Duplicate Edit name");
                    messages.Include(message);
                }
            }

            // Check edit name is not the same as an existing one.
            if (EditValues.RecordState == eRecordState.New
                && EditValues["EditName"].Trim().Length > 0) {
                // New edit name must not exist in data base.
                if (cCheckConditionNameExists.IsNameInUse(EditValues["EditName"].Trim().ToString(),
                    ((int)ModuleID).ToString(), "ENGN_Edit")) {
                    IMessage message
                    = new cMessage(eMessageType.Error, "Duplicate Edit name");
                    messages.Include(message);
                }
            }

            // check message content is not blank.
            if (EditValues["MessageText"].Trim().Length == 0) {
                IMessage message
                = new cMessage(eMessageType.Error, "Message content is blank and must have a value");
                messages.Include(message);
            }

            // check edit severity radio buttons selected.
            if (EditValues["EditType"].ToString() == "0" || EditValues["EditType"].Trim().Length == 0) {
                IMessage message
                    = new cMessage(eMessageType.Error, "Edit rule severity has not been selected");
                messages.Include(message);
            }

            // date checks.
            DoDateChecks(messages);

            // check Condition type selected.
            if (EditValues["RuleType"] == "0" || EditValues["RuleType"].Trim().Length == 0) {
                IMessage message
                    = new cMessage(eMessageType.Error, "Condition type to evaluate edit has not been selected");
                messages.Include(message);
            }

            // Check condition rule type has been set up.
            if (EditValues["RuleID"] == "0" || EditValues["RuleID"].Trim().Length == 0) {
                IMessage message
                    = new cMessage(eMessageType.Error, "Condition has not been set up");
                messages.Include(message);
            }

            // if no messages return valid
            if (messages.Count == 0)
                return 1;

            // show message.
            new fMessageEditScreen(CoreController.CoreControlDetail.User,
                CoreController.CoreControlDetail.Profile, null, messages).ShowDialog();

            // Called after the dialog closes, so the messages just shown are marked stale.
            messages.MakeFreshMessagesStale();
            return -1;
        }

        /// <summary>
        /// Normalizes both stored dates to yyyy/MM/dd, then reports an invalid from, an invalid to,
        /// a range outside the allowed years, and to-before-from. The last two are only tested when
        /// both dates parse, so a bad date gets one message rather than three.
        /// </summary>
        private void DoDateChecks(IMessages messages) {
            string from = FormatSystemValue(FormatInputValue(EditValues["ValidFrom"]));
            string to = FormatSystemValue(FormatInputValue(EditValues["ValidTo"]));

            if (!cCommonMethods.IsDate(from)) {
                IMessage message
                    = new cMessage(eMessageType.Error,
                    "Valid from is not a valid date");
                messages.Include(message);
            }

            if (!cCommonMethods.IsDate(to)) {
                IMessage message
                    = new cMessage(eMessageType.Error, "Valid to is not a valid date");
                messages.Include(message);
            }

            if (cCommonMethods.IsDate(from) && cCommonMethods.IsDate(to)
                && !CheckValidDateRange(from, to)) {
                IMessage message
                    = new cMessage(eMessageType.Error,
                    "Invalid date range. Valid from and Valid to dates are between 1950/01/01 and 2099/03/31");
                messages.Include(message);
            }

            // The to-before-from message is added when DateDiffCompare(to, from) returns 1.
            if (cCommonMethods.IsDate(from) && cCommonMethods.IsDate(to)
                && cCommonMethods.DateDiffCompare(to, from) == 1) {
                IMessage message
                    = new cMessage(eMessageType.Error,
                    "Valid to is before Valid from date");
                messages.Include(message);
            }
        }

        /// <summary>
        /// Tests only the lower bound on validFrom and only the upper bound on validTo; callers
        /// pass yyyy/MM/dd strings that already passed IsDate.
        /// </summary>
        private bool CheckValidDateRange(string validFrom, string validTo) {
            if (DateTime.Parse(validFrom) < DateTime.Parse("1950/01/01"))
                return false;

            if (DateTime.Parse(validTo) > DateTime.Parse("2099/03/31"))
                return false;

            return true;
        }

        /// <summary>
        /// Returns the screen to list browsing after a delete: drops the edit's values, locks and
        /// clears the form, re-enables the list, search and module picker, and leaves new mode. A
        /// recordID above 0 is then selected in the list.
        /// </summary>
        private void ResetEditEditor(long recordID) {
            EditValues.Clear();
            ClearControls();
            UnlockControls(false);
            eEngineEditList1.Enabled = true;
            eEngineEditList1.EnablelstList(true);

            eEngineEditList1.EnableSearch(true);
            moduleComboList1.Enabled = true;

            if (eEngineEditList1.IsNew)
                eEngineEditList1.IsNew = false;

            if (recordID > 0)
                eEngineEditList1.SelectItem(recordID);
        }

        /// <summary>
        /// Turns a date in the profile format into the stored yyyy/MM/dd form by slicing fixed
        /// positions, so it expects the 10-character output of FormatInputValue; empty or longer
        /// input gives "". For "M" and "M-", MM/dd/yyyy becomes yyyy/MM/dd; for "D" and "D-",
        /// dd/MM/yyyy becomes yyyy/MM/dd; any other format, including "Y-", reads positions 0-3,
        /// 5-6 and 8-9, so yyyy-MM-dd also becomes yyyy/MM/dd.
        /// </summary>
        private string FormatSystemValue(string value) {

            if (value.Length <= 0 || value.Length > 10)
                return "";

            StringBuilder dateTime = new StringBuilder();

            // format by profile ge/ uk me / us me-, am/ eu (default)
            switch (CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat)) {
                case "M":
                case "M-":
                    dateTime.Append(value.Substring(6, 4));
                    dateTime.Append("/");
                    dateTime.Append(value.Substring(0, 2));
                    dateTime.Append("/");
                    dateTime.Append(value.Substring(3, 2));
                    break;
                case "D":
                case "D-":
                    dateTime.Append(value.Substring(6, 4));
                    dateTime.Append("/");
                    dateTime.Append(value.Substring(3, 2));
                    dateTime.Append("/");
                    dateTime.Append(value.Substring(0, 2));
                    break;
                default:
                    dateTime.Append(value.Substring(0, 4));
                    dateTime.Append("/");
                    dateTime.Append(value.Substring(5, 2));
                    dateTime.Append("/");
                    dateTime.Append(value.Substring(8, 2));
                    break;
            }

            // A result made only of underscores and slashes is treated as no date.
            if (dateTime.ToString() == "____/__/__")
                return "";

            return dateTime.ToString();
        }

        /// <summary>
        /// Turns any readable date into the profile's display layout by going through yyyy/MM/dd;
        /// unreadable input gives "". "Y-" swaps slashes for dashes, "M" and "M-" give MM/dd/yyyy
        /// with slash or dash, "D" and "D-" give dd/MM/yyyy, and every other value keeps
        /// yyyy/MM/dd. Every non-empty result is 10 characters, which FormatSystemValue depends on.
        /// </summary>
        private string FormatInputValue(string value) {

            if (!cCommonMethods.IsDate(value))
                return "";

            DateTime date = cCommonMethods.ParseDateTime(value);

            value = date.ToString("yyyy/MM/dd");

            StringBuilder formatted = new StringBuilder();

            // format by profile ge/ uk me / us me-, am/ eu (default)
            switch (CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat)) {
                case "Y-":
                    value = value.Replace("/", "-");
                    formatted.Append(value);
                    break;
                case "M":
                    formatted.Append(value.Substring(5, 2));
                    formatted.Append("/");
                    formatted.Append(value.Substring(8, 2));
                    formatted.Append("/");
                    formatted.Append(value.Substring(0, 4));
                    break;
                case "M-":
                    formatted.Append(value.Substring(5, 2));
                    formatted.Append("-");
                    formatted.Append(value.Substring(8, 2));
                    formatted.Append("-");
                    formatted.Append(value.Substring(0, 4));
                    break;
                case "D":
                    formatted.Append(value.Substring(8, 2));
                    formatted.Append("/");
                    formatted.Append(value.Substring(5, 2));
                    formatted.Append("/");
                    formatted.Append(value.Substring(0, 4));
                    break;
                case "D-":
                    formatted.Append(value.Substring(8, 2));
                    formatted.Append("-");
                    formatted.Append(value.Substring(5, 2));
                    formatted.Append("-");
                    formatted.Append(value.Substring(0, 4));
                    break;
                default:
                    value = value.Replace("-", "/");
                    formatted.Append(value);
                    break;
            }

            return formatted.ToString();
        }
        /// <summary>
        /// Raises the lock-list event when the record is not Idle, but returns true on every path,
        /// so the select handler always goes on to load the record.
        /// </summary>
        private bool CheckInvalidRecordLock(long recordID, eEngineRuleType ruleType) {
            if (cRecordLockEdit.CheckRecord(CoreController.CoreControlDetail.User,
                recordID, ruleType) != eRecordState.Idle)
                OnEditEngineShowUserLockList(recordID);

            return true;
        }

        /// <summary>
        /// Shows the hold notice and returns false when the record is not Idle; the select handler
        /// loads the record regardless of the result.
        /// </summary>
        private bool CheckInvalidRecordHold(long recordID, eEngineRuleType ruleType) {
            if (cRecordLockEdit.CheckRecord(CoreController.CoreControlDetail.User,
                recordID, ruleType) != eRecordState.Idle) {
                MessageBox.Show("This record has been loaded by another User, your changes may be over-written.",
                    "Record Hold", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Single place that raises EditEngineShowUserLockList, and only when a handler is
        /// attached.
        /// </summary>
        private void OnEditEngineShowUserLockList(long recordID) {
            EditEngineShowUserLockList?.Invoke(recordID);
        }

        // Event handlers.

        private void mnuFieldEditor_Click(object sender, EventArgs e) {
            // Opens the stand-alone field editor modally with no module and record 0, then
            // rebuilds the embedded field control so any changes made there appear.
            new fEditEngineField(CoreController, eModuleID.None, 0).ShowDialog();
            eEngineField1.ReBuild();
        }

        /// <summary>
        /// Same pattern for logical conditions, refreshing the embedded logical control after the
        /// dialog closes.
        /// </summary>
        private void mnuLogicalEditor_Click(object sender, EventArgs e) {
            new fEditEngineLogical(CoreController, eModuleID.None, 0).ShowDialog();
            eEngineLogical1.ReBuild();
        }

        /// <summary>
        /// Switching modules discards the current edit, so pending changes are first synced into
        /// EditValues and the user may go back and save them. Yes restores the previous list
        /// selection (for an existing edit) and the previous module in the combo, and stops. No, or
        /// no changes, falls through to rebuild the lists for the new module.
        /// </summary>
        private void moduleComboList1_ModuleComboSelectID(eModuleID moduleID) {
            if (moduleID == ModuleID)
                return;

            // Syncing refreshes IsUpdateValue from the controls; a New edit is only synced when
            // IsNewChanged finds input.
            if (EditValues != null) {
                if (EditValues.RecordState == eRecordState.Edit && IsFirstSelectionEdit) {
                    SyncControls();
                }
                else if (EditValues.RecordState == eRecordState.New
                    && IsFirstSelectionEdit && IsNewChanged()) {
                    SyncControls();
                }

                if (EditValues.RecordState != eRecordState.Idle && IsUpdateValue) {
                    if (EditValues.RecordState == eRecordState.Edit) {
                        DialogResult result
                            = MessageBox.Show("The Edit has changed. Would you like to return to save the changes?",
                            "Cancel Selection", MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        switch (result) {
                            case DialogResult.Yes:
                                eEngineEditList1.SelectItem(EditValues.RecordID);
                                moduleComboList1.ResetModuleSelected(ModuleID);
                                return;
                            case DialogResult.No:
                                ModuleID = moduleID;
                                break;
                            default:
                                break;
                        }
                    }
                    else if (EditValues.RecordState == eRecordState.New) {
                        DialogResult result
                            = MessageBox.Show("The Edit has changed. Would you like to return to save the changes?",
                            "Cancel Selection", MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        switch (result) {
                            case DialogResult.Yes:
                                moduleComboList1.ResetModuleSelected(ModuleID);
                                return;
                            case DialogResult.No:
                                ModuleID = moduleID;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            // BuildEditsList calls Clear, which resets ModuleID to None, and then sets the new
            // module, so the assignments in the No branches above are replaced.
            BuildEditsList(moduleID);
        }

        /// <summary>
        /// Creates a fresh cEEngineEdit for the module and rebuilds the edit list and both
        /// condition controls for it. The form stays locked with nothing selected until the user
        /// picks or creates an edit.
        /// </summary>
        private void BuildEditsList(eModuleID moduleID) {
            Clear();
            ModuleID = moduleID;
            EditValues = new cEEngineEdit(CoreController, moduleID);
            eEngineEditList1.Build(moduleID);
            eEngineField1.Build(CoreController, moduleID, 0);
            eEngineLogical1.Build(CoreController, moduleID, 0);
            UnlockControls(false);

            eEngineEditList1.IsNew = false;

            eEngineEditList1.EnablelstList(true);
            eEngineEditList1.EnableSearch(true);
            eEngineEditList1.ClearSelectedIndex();
            IsFirstLoadModule = true;
        }

        private void eEngineEditList1_EditEngineCreate(object sender, EditEngineCreateEventArgs e) {
            DoCreateNew();
        }

        /// <summary>
        /// DoSave runs first so pending changes are saved or undone; if the user refuses the undo,
        /// nothing happens. The module picker and the list's New button stay off while the new edit
        /// is open.
        /// </summary>
        public void DoCreateNew() {
            if (EditValues != null && DoSave()) {
                Close();
                FillNew();
                moduleComboList1.Enabled = false;
                eEngineEditList1.EnableNewButton(false);
                ShowHistory(false);
            }
        }

        /// <summary>
        /// Hands the delete to the list control, then re-enables module selection and New. History
        /// is hidden only when the list reports the delete took place, and that flag is reset for
        /// the next delete.
        /// </summary>
        public void DoDelete() {
            //do nothing if edit is null.
            if (EditValues == null)
                return; // no current edit

            eEngineEditList1.DoDelete();
            moduleComboList1.Enabled = true;
            eEngineEditList1.EnableNewButton(true);            

            if (eEngineEditList1.IsDeleted) {
                ShowHistory(false);
                eEngineEditList1.IsDeleted = false;
            }
        }

        /// <summary>
        /// ClearControls disables the edit panel after UnlockControls has enabled it, so the panel
        /// is enabled again afterwards. The list and its search stay off until the new edit is
        /// saved.
        /// </summary>
        private void FillNew() {
            EditValues.New();
            UnlockControls(true);
            ClearControls();
            pnlEdit.Enabled = true;
            eEngineEditList1.IsNew = true;
            eEngineEditList1.EnablelstList(false);
            eEngineEditList1.EnableSearch(false);
            CurrentEditName = "";
            IsFirstSelectionEdit = true;
            // Takes the record ID that EditValues.New assigned, so DoSave can save and reload this
            // new edit.
            SelectedRecordID = cCommonMethods.ParseLong(EditValues["RecordID"]);
        }

        /// <summary>
        /// Lets DoSave settle the current edit before another loads. When it returns false (the
        /// user kept invalid changes), the list selection goes back to the current record so list
        /// and form still match. Otherwise the chosen record is checked for locks, filled and
        /// locked for this user.
        /// </summary>
        private void eEngineEditList1_EditEngineSelect(object sender, EditEngineSelectEventArgs e) {
            long recordKey = e.RecordKey;

            if (DoSave()) {
                ClearControls();

                Close();
                IsFirstSelectionEdit = false;

                if (CheckInvalidRecordLock(recordKey, eEngineRuleType.Edit)) {
                    CheckInvalidRecordHold(recordKey, eEngineRuleType.Edit);
                    Fill(recordKey);
                    EditValues.SetEditRecordLock();
                }

                UnlockControls(true);
                eEngineLogical1.EnableConditionList(true);
                eEngineField1.EnableConditionList(true);
                ClearSearchFilters();
            }
            else {
                eEngineEditList1.ReSetSelectedIndex(EditValues.RecordID);
                eEngineEditList1.SelectListItem();
            }
        }

        /// <summary>
        /// Drops this user's lock on the current edit before the form resets, leaves new mode, and
        /// hides history once the list reports the record as deleted.
        /// </summary>
        private void eEngineEditList1_EditEngineDelete(object sender, EditEngineDeleteEventArgs e) {
            long recordKey = e.RecordKey;

            if (eEngineEditList1.IsNew)
                eEngineEditList1.IsNew = false;

            if (EditValues != null)
                EditValues.DeleteEditRecordLock();

            ResetEditEditor(recordKey);

            if (eEngineEditList1.IsDeleted) {
                ShowHistory(false);
                eEngineEditList1.IsDeleted = false;
            }
        }

        /// <summary>
        /// Each handler only sets its own panel's visibility; because one radio button unchecks the
        /// other, the hidden panel's handler also runs.
        /// </summary>
        private void optField_CheckedChanged(object sender, EventArgs e) {
            pnlField.Visible = optField.Checked;
            ShowEditConditionsLists(true);
        }

        private void optLogical_CheckedChanged(object sender, EventArgs e) {
            pnlLogical.Visible = optLogical.Checked;
            ShowEditConditionsLists(true);
        }

        /// <summary>
        /// Result is ignored here; the dialogs inside DoSave already told the user the outcome.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e) {
            DoSave();
        }

        /// <summary>
        /// Settles pending changes and returns false only when the user chooses to keep invalid
        /// changes rather than undo them; every other path returns true so the caller may go on.
        /// test starts at -1 and only becomes 1 when SyncControls runs and validation passes. An
        /// Edit record always syncs, a New one only when IsNewChanged finds input, so an untouched
        /// new edit does nothing.
        /// </summary>
        public bool DoSave() {
            if (EditValues == null)
                return false;

            int test = -1;

            if (EditValues.RecordState == eRecordState.Edit)
                // test == -1 tests failed
                // test == 1 Valid data. 
            {
                test = SyncControls();
            }
            else if (EditValues.RecordState == eRecordState.New && IsNewChanged())
                test = SyncControls();

            // store current record id.
            long recordIDCurrent = EditValues.RecordID;

            // For an edit loaded as the selected record, valid changes prompt a save; either
            // answer reloads it through Fill, which drops anything not saved.
            if (IsUpdateValue
                && EditValues.RecordID == SelectedRecordID
                && EditValues.RecordState != eRecordState.New && test == 1) {
                DialogResult result
                    = MessageBox.Show("Changes were made to the edit. Would you like to save?",
                    "Question", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                switch (result) {
                    case DialogResult.Yes:
                        Save();
                        Fill(recordIDCurrent);
                        break;
                    case DialogResult.No:
                        Fill(recordIDCurrent);
                        break;
                    default:
                        break;
                }
            }
            else if (IsUpdateValue
                && EditValues.RecordID == SelectedRecordID
                && EditValues.RecordState != eRecordState.New && test == -1) {
                DialogResult result
                    = MessageBox.Show("Changes were made to the edit. Would you like to undo the changes?",
                    "Question", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                switch (result) {
                    case DialogResult.Yes:
                        Fill(recordIDCurrent);
                        break;
                    case DialogResult.No: 
                        return false;
                    default:
                        break;
                }
            }
            else if (IsUpdateValue && EditValues.RecordState == eRecordState.Edit && test == 1) {
                DialogResult result
                    = MessageBox.Show("Changes were made to the edit. Would you like to save?",
                    "Question", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                switch (result) {
                    case DialogResult.Yes:
                        Save();
                        Fill(recordIDCurrent);
                        break;
                    case DialogResult.No:
                        Fill(recordIDCurrent);
                        break;
                    default:
                        break;
                }
            }
            else if (IsUpdateValue && EditValues.RecordState == eRecordState.Edit && test == -1) {
                DialogResult result
                    = MessageBox.Show("Changes were made to the edit. Would you like to undo the changes?",
                    "Question", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                switch (result) {
                    case DialogResult.Yes:
                        Fill(recordIDCurrent);
                        break;
                    case DialogResult.No:
                        return false;
                    default:
                        break;
                }
            }
            else if (EditValues.RecordState == eRecordState.New && test == 1) {
                Save();
                eEngineEditList1.IsNew = false;
                SelectedRecordID = recordIDCurrent;
                Fill(EditValues.RecordID);
                eEngineEditList1.Enabled = true;
                eEngineEditList1.EnablelstList(true);
                eEngineEditList1.EnableSearch(true);
            }

            return true;
        }

        /// <summary>
        /// Keeps the field list that the field control reports after a new condition is saved.
        /// </summary>
        private void eEngineField1_EMTNewFieldList(IFields fields) {
            Fields = fields;
        }
    }
}
