/*
 * A single-line criterion editor: a labelled text box beside a toolbar of Insert, Edit, Keep,
 * Cancel and Remove tools, whose clicks are passed to the host as eEEngineActionType values
 * through eEngineActionClick. The host calls Initialize, then SetFieldKey to find the field's
 * lookup table, and may call SetIsExactMatchRequired after that. F2, Enter or a double-click sends
 * the trimmed text through AssignValue into SearchLookUpTable, which runs an fEELookUpFindResults
 * search and sets RuleValue, SystemValue, RuleDescription and IsSelected from its result. Keep can
 * check those values before it raises its action, and Keep and Remove then clear them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Xceed.SmartUI.Controls.ToolBar;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;


namespace LORLANIX.WinRecs.EditEngineControls
{
    public partial class EEngineValueInput : UserControl
    {
        private eModuleID ModuleID { get; set; }
        private string FieldHeader { get; set; }
        private string FieldKey { get; set; }
        private string LookUpTableName { get; set; }
        /// <summary>
        /// Holds a numeric lookup key when the field's lookup resolves to LU_CodeFile. Otherwise it
        /// stays empty.
        /// </summary>
        private string LookUpID { get; set; }
        public string RuleValue { get; private set; }
        public string SystemValue { get; private set; }
        public string RuleDescription { get; private set; }
        /// <summary>
        /// Set once a lookup choice has been accepted. While it is true, AssignValue ignores every
        /// call until ClearValues or a text edit resets it.
        /// </summary>
        public bool IsSelected { get; private set; }
        /// <summary>
        /// Never assigned in the constructor, so it starts false until SetIsExactMatchRequired
        /// runs.
        /// </summary>
        public bool IsExactMatchRequired { get; private set; }
        private ICoreController CoreController { get; set; }

     public EEngineValueInput()
        {
            Xceed.SmartUI.Licenser.LicenseKey = "<XCEED_SMARTUI_LICENSE_KEY>";
            InitializeComponent();
            CoreController = null;
            this.ModuleID = eModuleID.None;
            this.FieldHeader = "";
            this.FieldKey = "";
            this.LookUpTableName = "";
            this.LookUpID = "";
            this.RuleValue = "";
            this.SystemValue = "";
            this.RuleDescription = "";
            this.IsSelected = false;

            // The five toolbar tools and two text-box events are wired here rather than in the
            // designer code. Each tool handler only raises or gates an action.
            this.tbInsert.Click += new Xceed.SmartUI.SmartItemClickEventHandler(tbInsert_Click);
            this.tbEdit.Click += new Xceed.SmartUI.SmartItemClickEventHandler(tbEdit_Click);
            this.tbKeep.Click += new Xceed.SmartUI.SmartItemClickEventHandler(tbKeep_Click);
            this.tbCancel.Click += new Xceed.SmartUI.SmartItemClickEventHandler(tbCancel_Click);
            this.tbRemove.Click += new Xceed.SmartUI.SmartItemClickEventHandler(tbRemove_Click);
            this.txtInput.DoubleClick += new EventHandler(txtInput_DoubleClick);
            this.txtInput.TextChanged += new EventHandler(txtInput_TextChanged);
        }
    
        /// <summary>
        /// Call this before SetFieldKey, which passes ModuleID to the lookup-table query. The
        /// search dialog also dereferences CoreController whenever the field has a lookup table.
        /// </summary>
        public void Initialize(ICoreController coreController, eModuleID moduleID)
        {
            this.CoreController = coreController;
            this.ModuleID = moduleID;
        }
        /// <summary>
        /// The sender must be a RadioButton, or the cast throws InvalidCastException.
        /// LookUpTableName is read here, so SetFieldKey has to run first for the result to reflect
        /// the current field.
        /// </summary>
        public void SetIsExactMatchRequired(object sender)
        {
            RadioButton optSender = (RadioButton)sender;

            if (optSender.Name == "optEqual" || optSender.Name == "optNotEqual")
            {
                if (this.LookUpTableName != "")
                {
                    this.IsExactMatchRequired = true;
                }
                else
                {
                    this.IsExactMatchRequired = false;
                }
            }
            else
            {
                this.IsExactMatchRequired = false;
            }
        }
        /// <summary>
        /// The lookup fields are cleared first, so a field with no dataset or no rows leaves no
        /// lookup table from the previous field.
        /// </summary>
        public void SetFieldKey(string fieldHeader, string fieldKey)
        {
            this.FieldHeader = fieldHeader;
            this.FieldKey = fieldKey;

            this.LookUpTableName = "";
            this.LookUpID = "";

            DataSet LookUpDS = cFetchLookUpTableName.Execute(this.ModuleID, fieldKey);

            if (LookUpDS != null)
            {
                if (LookUpDS.Tables[0].Rows.Count > 0)
                {
                    this.LookUpTableName = LookUpDS.Tables[0].Rows[0][0].ToString();

                    if (this.LookUpTableName == "LLU_ProviderServices")
                    {   // all provider services are substituted with one special full table lookup
                        this.LookUpTableName = "LU_ProviderService";
                    }
                    if (this.LookUpTableName == "LLU_ProviderSpecialty")
                    {   // all provider specialties are substituted with one special full table lookup
                        this.LookUpTableName = "LU_ProviderSpecialty";
                    }

                    // Runs after the two substitutions, so only the raw value can be numeric. For
                    // example, a returned value of 12 gives LookUpID "12" and table LU_CodeFile,
                    // while LLU_ProviderServices becomes LU_ProviderService with an empty
                    // LookUpID.
                    if (cCommonMethods.IsNumber(this.LookUpTableName))
                    {   // all numeric lookups relate to the LU_CodeFile table
                        this.LookUpID = this.LookUpTableName;
                        this.LookUpTableName = "LU_CodeFile";
                    }
                }
            }
        }
        /// <summary>
        /// A systemValue of "-1" asks for a lookup search on originalValue. Any other non-empty
        /// systemValue takes ruleValue as it stands. A result of "-1" from the search falls back to
        /// originalValue and marks the box with the warning colour.
        /// </summary>
        public void AssignValue(string systemValue, string ruleValue, string originalValue)
        {
            if (this.IsSelected == true)
            {   // the value has already been selected so we should return
                return;
            }

            if (systemValue == "")
            {   // User presses ENTER key resulting in a duplicate value panel being created.
                // Since the systemValue matches ruleValue it ignores ENTER creating a panel with
                // the value in it.  Preventing this.
                return;
            }

            if (systemValue == "-1")
            {
                ruleValue = this.SearchLookUpTable(ruleValue, originalValue);
            }

            if (ruleValue == "-1")
            {   // the statement above returned "-1" indicating whatever the use user decided it wouldn't work so set the field to the value the EEngine handed us
                this.txtInput.BackColor = Color.LightSalmon;
                this.RuleValue = originalValue;
                this.txtInput.Text = originalValue;
                this.txtInput.Tag = originalValue;
                this.SystemValue = originalValue;
            }
            else
            {
                // RuleValue is assigned before Text. When the TextChanged handler runs, it finds
                // them equal and does not reset the IsSelected flag that SearchLookUpTable may
                // have just set.
                this.RuleValue = ruleValue;
                this.txtInput.Text = ruleValue;
                this.txtInput.Tag = ruleValue;
                this.SystemValue = ruleValue;

                if (this.Enabled == true)
                {
                    this.txtInput.BackColor = SystemColors.Window;
                }
            }
        }
        /// <summary>
        /// Leaves RuleValue, SystemValue and IsSelected untouched. Clearing the text still fires
        /// TextChanged, which copies the empty text into RuleValue.
        /// </summary>
        public void ResetTextBox()
        {
            this.txtInput.Text = "";
            this.txtInput.BackColor = SystemColors.Window;
        }
        public void SetInputTextBoxToWarn()
        {
            this.txtInput.BackColor = Color.LightSalmon;
        }
        public void FocusCursorEnd()
        {
            this.txtInput.Focus();
            // A zero-length selection at the text length puts the caret after the last character
            // without highlighting anything.
            this.txtInput.Select(this.txtInput.Text.Length, 0);
        }
        public void UnLockTextInput(bool unlock)
        {
            this.txtInput.Enabled = unlock;
        }
        public void UnLockInsertButton(bool unlock)
        {
            this.tbInsert.Enabled = unlock;
        }
        public void UnLockEditButton(bool unlock)
        {
            this.tbEdit.Enabled = unlock;
        }
        public void UnLockKeepButton(bool unlock)
        {
            this.tbKeep.Enabled = unlock;
        }
        public void UnLockCancelButton(bool unlock)
        {
            this.tbCancel.Enabled = unlock;
        }
        public void UnLockRemoveButton(bool unlock)
        {
            this.tbRemove.Enabled = unlock;
        }
        /// <summary>
        /// Only the text box and the toolbar tools are toggled. The Condition label stays visible.
        /// </summary>
        public void ShowInputButtons(bool show)
        {
            this.txtInput.Visible = show;
            this.tbInsert.Visible = show;
            this.tbKeep.Visible = show;
            this.tbCancel.Visible = show;
            this.tbEdit.Visible = show;
            this.tbRemove.Visible = show;
        }
        public void Preserve()
        {

        }
        /// <summary>
        /// Resetting IsSelected lets the next AssignValue run again. Clearing Text also fires
        /// TextChanged, but RuleValue is already empty by then, so nothing changes there.
        /// </summary>
        public void ClearValues()
        {
            this.RuleValue = "";
            this.SystemValue = "";
            this.RuleDescription = "";
            this.txtInput.Tag = "";
            this.txtInput.Text = "";
            this.IsSelected = false;
            this.txtInput.BackColor = SystemColors.Window;
        }
        private String SearchLookUpTable(string criteria, string originalValue)
        {   // returns eEngine's SystemValue if any string but "-1"
            // "-1" tell EEngine to keep orignal value

            if (this.LookUpTableName.Length == 0)
            {
                // With no lookup table the typed text is returned unchanged instead of "-1". The
                // caller then stores it as both RuleValue and SystemValue without the warning
                // colour.
                this.IsSelected = false;
                return originalValue;
            }

            fEELookUpFindResults fFinds = new fEELookUpFindResults(this.CoreController.CoreControlDetail, this.FieldHeader, this.FieldKey, this.LookUpID, this.LookUpTableName, criteria);
            Int64 SearchCount = fFinds.SearchCount;

            // SearchCount comes from the fEELookUpFindResults constructor, which runs the search
            // before any dialog is shown.
            switch (SearchCount)
            {   // see if any LookUp matches found - returns interger value of # of searchs results

                case -1:
                case 0:
                    {   // tell EEngine not to change value alert orginalValue if no match
                        this.IsSelected = fFinds.IsSelected;
                        return "-1";
                    }

                // IsSelected is left as it was in this case. The caller's AssignValue sets
                // SystemValue to this returned value.
                case 1:
                    {   // a single match is taken without showing the results
                        this.RuleDescription = fFinds.UserDescription;
                        return fFinds.SelectedValue.Trim();
                    }

                default:
                    {   
                        // Modal. The lines below read the dialog's outcome only after the user
                        // closes it.
                        fFinds.ShowDialog();

                        this.IsSelected = fFinds.IsSelected;

                        // On cancel the original text goes back to the caller. It is not "-1", so
                        // AssignValue keeps it without the warning colour.
                        if (fFinds.SearchCancel == true)
                        {
                            this.IsSelected = fFinds.IsSelected;
                            return originalValue;
                        }

                        this.IsSelected = fFinds.IsSelected;
                        this.SystemValue = fFinds.SystemValue;
                        this.RuleDescription = fFinds.UserDescription;
                        return fFinds.SelectedValue.Trim();
                    }
            }        
        }

        private bool WhenKeyEscape()
        {
            // Returning false leaves the key event unhandled, so TrappedKeyDown does not suppress
            // it.
            return false;   // let the escape through to the form
        }
        private bool WhenKeyF2()
        {
            this.AssignValue("-1", this.RuleValue, this.txtInput.Text.Trim());
            this.FocusCursorEnd();
            return true;
        }
        private bool WhenKeyEnter()
        {
            this.AssignValue("-1", this.RuleValue, this.txtInput.Text.Trim());
            this.FocusCursorEnd();
            return true;
        }
        #region Events

        public event EEngineActionClickEvent eEngineActionClick;
        private void OnEEngineActionClickEvent(eEEngineActionType action)
        {
            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call cannot leave a null delegate to invoke.
            EEngineActionClickEvent eel = eEngineActionClick;

            if (eel != null)
            {
                eel(action);
            }
        }
        
        private void txtInput_DoubleClick(object sender, EventArgs e)
        {
            AssignValue("-1", RuleValue, txtInput.Text.Trim());
            this.FocusCursorEnd();
        }

        private void txtInput_TextChanged(object sender, EventArgs e)
        {
            // Editing the text makes it differ from RuleValue. SystemValue is not updated here,
            // which is what lets the Keep check spot text changed after a lookup.
            if (this.RuleValue != txtInput.Text)
            {   // The user has edited the Criteria line and it no longer matches the description
                this.RuleValue = this.txtInput.Text;
                this.IsSelected = false;
            }

            txtInput.BackColor = SystemColors.Window;
        }
        private void tbInsert_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            this.OnEEngineActionClickEvent(eEEngineActionType.Insert);
        }
        private void tbEdit_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            this.OnEEngineActionClickEvent(eEEngineActionType.Edit);
        }
        private void tbKeep_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            // Example: a lookup sets both values to A12, then the user types A123. RuleValue
            // becomes A123 while SystemValue stays A12, so the box turns the warning colour and
            // Keep is not raised.
            if (this.IsExactMatchRequired == true && this.LookUpTableName != "")
            {   // Require a valid match in a particular case, forcing user to select a valid selection in the lookup table for a particular field
                if (SystemValue != ""
                && SystemValue == this.RuleValue)
                {
                    this.AssignValue(SystemValue, RuleValue, txtInput.Text.Trim());
                    // The action is raised before ClearValues, so handlers can still read
                    // RuleValue, SystemValue and RuleDescription.
                    this.OnEEngineActionClickEvent(eEEngineActionType.Keep);
                    this.ClearValues();
                }
                else
                {
                    txtInput.BackColor = Color.LightSalmon;
                }
            }
            else
            {
                // A blank or whitespace-only entry does nothing. Otherwise the trimmed text is
                // passed as all three values, so no lookup search runs unless that text is "-1".
                if (this.txtInput.Text.Trim() != "")
                {
                    this.AssignValue(this.txtInput.Text.Trim(), this.txtInput.Text.Trim(), this.txtInput.Text.Trim());
                    this.OnEEngineActionClickEvent(eEEngineActionType.Keep);
                    this.ClearValues();
                }
            }
        }
        private void tbCancel_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            this.OnEEngineActionClickEvent(eEEngineActionType.Cancel);
        }
        private void tbRemove_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            // Answering No leaves the values and the host untouched. Only Yes raises Remove and
            // then clears the control.
            if (System.Windows.Forms.MessageBox.Show("Are you sure you want to delete the selected value?", "Confirm Delete", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
            else
            {
                this.OnEEngineActionClickEvent(eEEngineActionType.Remove);
                this.ClearValues();
            }
        }
        protected override bool ProcessKeyPreview(ref Message m)
        {
            KeyEventArgs kea = null;
            // The three codes here are the character messages named by RemovePendingMessages.
            // While the flag is set they are swallowed. Any other message clears the flag, so the
            // drop lasts only until the next non-character message.
            if (m.Msg == 0x00102 || m.Msg == 0x106 || m.Msg == 0x0286) { if (dropCharMessages) return true; } else { dropCharMessages = false; }
            if (m.Msg != 0x00102 && m.Msg != 0x106 && m.Msg != 0x0286)
            {   // remove KeyPresses that have corresponding KeyUps and KeyDowns
                kea = new KeyEventArgs((Keys)(int)m.WParam | ModifierKeys);
                // Only these two codes are treated as key-downs and routed to TrappedKeyDown.
                // Other messages still pass through the Handled check, where Handled is false.
                if (m.Msg == 0x0100 || m.Msg == 0x0104)
                {
                    TrappedKeyDown(kea);
                }

                // F2 and Enter set SuppressKeyPress. This arms the drop of the character that
                // follows, so that key does not also reach the text box as typed input.
                if (kea.SuppressKeyPress)
                {
                    this.RemovePendingMessages(0x00102, 0x00102);
                    this.RemovePendingMessages(0x00106, 0x00106);
                    this.RemovePendingMessages(0x0286, 0x0286);
                }

                if (kea.Handled)
                {
                    // A handled key returns true and skips base processing. That keeps F2 and
                    // Enter from going any further.
                    return kea.Handled;
                }
            }

            return base.ProcessKeyPreview(ref m);
        }

        private bool dropCharMessages;

        /// <summary>
        /// The range arguments are not used. The call only arms dropCharMessages, and only while
        /// the control is not disposed.
        /// </summary>
        private void RemovePendingMessages(int msgMin, int msgMax)
        {
            if (!this.IsDisposed)
            {
                dropCharMessages = true; // WinForms: the character messages of this key are dropped in ProcessKeyPreview (no user32 PeekMessage under Mono)
            }
        }

        private void TrappedKeyDown(KeyEventArgs e)
        {
            // Only Escape, F2 and Enter have actions. F2 and Enter both send the current text to
            // the lookup search and mark the key handled.
            if (e.KeyCode == Keys.Escape)
            {
                if (this.WhenKeyEscape() == true)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }
            else if (e.KeyCode == Keys.F2)
            {
                if (this.WhenKeyF2() == true)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }
            else if (e.KeyCode == Keys.F3)
            {

            }
            else if (e.KeyCode == Keys.Up)
            {

            }
            else if (e.KeyCode == Keys.Down)
            {

            }
            else if (e.KeyCode == Keys.Return)
            {
                if (this.WhenKeyEnter() == true)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }
    #endregion
        }
        #region Control_Dispose
        protected override void Dispose(bool disposing)
        {
            // The container owns the SmartToolBar created with it in InitializeComponent, so
            // disposing the container disposes the toolbar too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Control_Dispose

     }
}
