/*
 * A WinForms user control for picking one engine rule. It has a text box where a rule key is typed
 * or a lookup dialog is opened, and five toolbar tools whose clicks reach the host as
 * eEngineActionClick with an action value. Enter, F2 and double-click go through
 * SearchLookUpDisplay, which may show the maintenance dialog, and then SearchLookUpSystem, which
 * queries by key and fills RuleKey, RuleType, RuleName and RuleMultipleIndex through AssignValue.
 * The host must call Initialize with the controller and module first, because while ModuleID is
 * None every search only clears the value. ProcessKeyPreview traps key-down messages and discards
 * the character messages of keys it handled.
 */
namespace LORLANIX.WinRecs.EditEngineControls
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    using Xceed.SmartUI;
    using Xceed.SmartUI.Controls.ToolBar;
    using Xceed.SmartUI.UIStyle;

    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;

    public class EEngineRuleInput : UserControl
    {
        /// <summary>
        /// Owns the toolbar created in InitializeComponent and is disposed with the control in
        /// Dispose.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// The insert and edit tools are public, so hosts can reach them directly as well as
        /// through UnLockInsertButton and UnLockEditButton.
        /// </summary>
        public Tool tbInsert;
        public Tool tbEdit;
        private Tool tbKeep;
        private Tool tbCancel;
        private Tool tbRemove;
        private SmartToolBar stbWinRecsMenu;
        private Panel pnlInput;
        private Panel pnlEntry;
        private TextBox txtInput;
        private Panel pnlLabel;
        private Label lblCondition;

        /// <summary>
        /// Raised only through OnEEngineActionClickEvent, once per accepted toolbar click; what
        /// each action does is up to the subscriber.
        /// </summary>
        public event EEngineActionClickEvent eEngineActionClick;

        public EEngineRuleInput()
        {
            // The license key is set before InitializeComponent builds the SmartToolBar.
            Xceed.SmartUI.Licenser.LicenseKey = "YOUR-XCEED-SMARTUI-LICENSE-KEY";

            this.InitializeComponent();

            this.CoreController = null;
            this.ModuleID = eModuleID.None;
            this.RecordID = 0;

            // A RuleKey of 0 with RuleType None and an empty RuleName means no rule is chosen,
            // which tbKeep_Click checks before raising Keep.
            this.RuleKey = 0;
            this.RuleType = eEngineRuleType.None;
            this.RuleName = "";
            this.RuleMultipleIndex = "";
            this.MultiFormMultipleIndex = "";

            this.tbInsert.Click += new SmartItemClickEventHandler(this.tbInsert_Click);
            this.tbEdit.Click += new SmartItemClickEventHandler(this.tbEdit_Click);
            this.tbKeep.Click += new SmartItemClickEventHandler(this.tbKeep_Click);
            this.tbCancel.Click += new SmartItemClickEventHandler(this.tbCancel_Click);
            this.tbRemove.Click += new SmartItemClickEventHandler(this.tbRemove_Click);

            this.txtInput.DoubleClick += new EventHandler(this.txtInput_DoubleClick);
            this.txtInput.TextChanged += new EventHandler(this.txtInput_TextChanged);
        }

        private ICoreController CoreController { get; set; }
        private eModuleID ModuleID { get; set; }
        /// <summary>
        /// The record being edited; it is passed to the maintenance dialog and compared with
        /// RuleKey when Keep is clicked.
        /// </summary>
        public long RecordID { get; set; }
        public long RuleKey { get; private set; }
        public eEngineRuleType RuleType { get; private set; }
        public string RuleName { get; private set; }
        public string RuleMultipleIndex { get; private set; }
        public string MultiFormMultipleIndex { get; set; }
        public bool SearchMode { get; private set; }
        public bool Found { get; private set; }

        /// <summary>
        /// Must run before any lookup, because ModuleID stays None until then and both search
        /// methods return early on None, so CoreController is not used before it is set.
        /// </summary>
        public void Initialize(ICoreController coreController, eModuleID moduleID)
        {
            this.CoreController = coreController;
            this.ModuleID = moduleID;
        }

        public void AssignValue(long ruleKey, eEngineRuleType ruleType, string ruleName, string ruleMultipleIndex)
        {
            this.RuleKey = ruleKey;
            this.RuleType = ruleType;
            this.RuleName = ruleName;
            this.RuleMultipleIndex = ruleMultipleIndex;

            this.txtInput.Text = ruleName;
            // When the control is disabled, the text changes but the background colour is left as
            // it is.
            if (this.Enabled)
            {
                this.txtInput.BackColor = SystemColors.Window;
            }
        }

        public void FocusCursorEnd()
        {
            this.txtInput.Focus();
            // Puts the caret after the last character with nothing selected, so typing appends to
            // the shown name.
            this.txtInput.Select(this.txtInput.Text.Length, 0);
        }

        public void ResetTextBox()
        {
            if (this.Enabled)
            {
                this.txtInput.Text = "";
                this.txtInput.BackColor = SystemColors.Window;
            }
        }

        public void SetEditKey(long editKey)
        {
            this.RecordID = editKey;
        }

        public void SetMultiFormMultipleIndex(string multipleIndex)
        {
            this.MultiFormMultipleIndex = multipleIndex;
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
        /// Toggles the text box and all five tools together; ShowRuleControls instead leaves the
        /// text box and tbRemove alone.
        /// </summary>
        public void ShowInputButtons(bool show)
        {
            if (show == false)
            {
                this.txtInput.Visible = false;
                this.tbInsert.Visible = false;
                this.tbKeep.Visible = false;
                this.tbCancel.Visible = false;
                this.tbEdit.Visible = false;
                this.tbRemove.Visible = false;
            }
            else
            {
                this.txtInput.Visible = true;
                this.tbInsert.Visible = true;
                this.tbKeep.Visible = true;
                this.tbCancel.Visible = true;
                this.tbEdit.Visible = true;
                this.tbRemove.Visible = true;
            }
        }

        public void Preserve()
        {

        }

        /// <summary>
        /// The warning colour lasts until the next text change, because txtInput_TextChanged
        /// restores the window colour.
        /// </summary>
        public void SetInputTextBoxToWarn()
        {
            this.txtInput.BackColor = Color.LightSalmon;
        }

        public void ShowRuleControls(bool show)
        {
            if (show == false)
            {
                this.tbInsert.Visible = false;
                this.tbEdit.Visible = false;
                this.tbKeep.Visible = false;
                this.tbCancel.Visible = false;
            }
            else
            {
                this.tbInsert.Visible = true;
                this.tbEdit.Visible = true;
                this.tbKeep.Visible = true;
                this.tbCancel.Visible = true;
            }
        }

        /// <summary>
        /// Clears the current value first, so a lookup that is skipped or finds nothing leaves
        /// RuleKey 0, type None and an empty name. For example, value "42" with a module set runs
        /// the record search, and if a row comes back, its RecordID, EngnType and Name become the
        /// new value, with multipleIndex kept as given.
        /// </summary>
        private void SearchLookUpSystem(string value, string multipleIndex)
        {
            this.AssignValue(0, eEngineRuleType.None, "", "");

            // An empty value or one that parses to 0 is not searched, so passing RuleKey "0"
            // simply leaves the control empty.
            if (this.ModuleID == eModuleID.None
             || value.Length == 0
             || cCommonMethods.ParseLong(value) == 0
            )
            {
                return;
            }

            this.SearchMode = true;

            var dsResult = cFetchEditRuleSearchResult.Execute(this.ModuleID, 0, eLookUpSearchClause.Record, value, multipleIndex);
            using (dsResult)
            {
                // Found is recomputed on each search that gets past the early return; a null data
                // set counts as not found.
                this.Found = dsResult != null && dsResult.Tables[0].Rows.Count > 0;
                if (this.Found)
                {
                    this.AssignValue(
                        cCommonMethods.ParseLong(dsResult.Tables[0].Rows[0]["RecordID"].ToString()),
                        cCommonMethods.ParseEnum<eEngineRuleType>(dsResult.Tables[0].Rows[0]["EngnType"].ToString(), eEngineRuleType.None),
                        dsResult.Tables[0].Rows[0]["Name"].ToString(),
                        multipleIndex
                    );
                }
            }

            this.SearchMode = false;
        }

        private void SearchLookUpDisplay(bool searchF2, string value)
        {
            // With Enter on an empty box, or no module, the value is just cleared. F2 and
            // double-click pass searchF2 true, so the dialog opens even with an empty value.
            if ((searchF2 == false && value.Length == 0)
             || this.ModuleID == eModuleID.None
            )
            {
                this.SearchLookUpSystem("", this.MultiFormMultipleIndex);
                return;
            }

            this.SearchMode = true;

            var result = cShowMaintenanceEditRule.Execute(this.CoreController.CoreControlDetail, this.ModuleID, this.RecordID, value, this.MultiFormMultipleIndex);
            // No result from the dialog leaves the previous value in place and only marks the box
            // with the warning colour.
            if (result == null)
            {
                if (this.Enabled)
                {
                    this.txtInput.BackColor = Color.LightSalmon;
                }
            }
            else
            {
                // A non-zero SelectValue such as "17" is looked up with MultiFormMultipleIndex.
                // Otherwise the current RuleKey is searched again with an empty index, which puts
                // the stored rule name back into the box.
                if (result.SelectValue.Length > 0 && cCommonMethods.ParseLong(result.SelectValue) != 0)
                {
                    this.SearchLookUpSystem(result.SelectValue, this.MultiFormMultipleIndex);
                }
                else
                {
                    this.SearchLookUpSystem(this.RuleKey.ToString(), "");
                }
            }

            this.SearchMode = false;
        }

        /// <summary>
        /// Escape drops whatever was typed by reloading the current RuleKey; with RuleKey 0 the box
        /// ends up empty.
        /// </summary>
        private bool WhenKeyEscape()
        {
            this.SearchLookUpSystem(this.RuleKey.ToString(), "");

            this.FocusCursorEnd();

            return true; // Do not finish or go back when up,down and tab key is pressed
        }

        private bool WhenKeyF2()
        {
            this.SearchLookUpDisplay(true, "");

            this.FocusCursorEnd();

            return true; // Do not finish or go back when up,down and tab key is pressed
        }

        private bool WhenKeyEnter()
        {
            this.SearchLookUpDisplay(false, this.txtInput.Text);

            this.FocusCursorEnd();

            return true; // Do not finish or go back when up,down and tab key is pressed
        }

        private void OnEEngineActionClickEvent(eEEngineActionType action)
        {
            this.eEngineActionClick?.Invoke(action);
        }

        private void tbInsert_Click(object sender, SmartItemClickEventArgs e)
        {
            this.OnEEngineActionClickEvent(eEEngineActionType.Insert);
        }

        private void tbEdit_Click(object sender, SmartItemClickEventArgs e)
        {
            this.OnEEngineActionClickEvent(eEEngineActionType.Edit);
        }

        /// <summary>
        /// Keep is ignored when nothing is selected.
        /// </summary>
        private void tbKeep_Click(object sender, SmartItemClickEventArgs e)
        {
            if (this.RuleName == ""
             && this.RuleType == eEngineRuleType.None
            )
            {
                return;
            }

            // A logic rule may not point at the record being edited: with RecordID 12 and a
            // selected logic rule whose key is 12, the message is shown and Keep is not raised.
            if (this.RuleType == eEngineRuleType.Logic
             && this.RecordID == this.RuleKey
            )
            {
                MessageBox.Show("The logical rule selected cannot be the same as the logical rule that you are currently editing.", "Invalid selection", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.SetInputTextBoxToWarn();
                return;
            }

            this.OnEEngineActionClickEvent(eEEngineActionType.Keep);
        }

        private void tbCancel_Click(object sender, SmartItemClickEventArgs e)
        {
            this.OnEEngineActionClickEvent(eEEngineActionType.Cancel);
        }

        private void tbRemove_Click(object sender, SmartItemClickEventArgs e)
        {
            // The dialog offers only Yes and No, so any answer but No raises Remove.
            if (MessageBox.Show("Are you sure you want to delete the selected condition rule?", "Confirm Delete", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            this.OnEEngineActionClickEvent(eEEngineActionType.Remove);
        }

        private void txtInput_DoubleClick(object sender, EventArgs e)
        {
            this.SearchLookUpDisplay(true, "");

            this.FocusCursorEnd();
        }

        private void txtInput_TextChanged(object sender, EventArgs e)
        {
            this.txtInput.BackColor = SystemColors.Window;
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            KeyEventArgs args = null;

            // While dropCharMessages is set, the three character message ids are swallowed; any
            // other message clears the flag, so only the characters directly after a handled key
            // are lost.
            if (m.Msg == 0x0102 || m.Msg == 0x0106 || m.Msg == 0x0286) { if (dropCharMessages) return true; } else { dropCharMessages = false; }
            if (m.Msg != 0x0102 && m.Msg != 0x0106 && m.Msg != 0x0286)
            {
                // convert to a keyevent
                args = new KeyEventArgs((Keys)(int)(long)m.WParam | ModifierKeys);

                // Only key-down messages (0x100, 0x104) reach TrappedKeyDown; key-up messages
                // build args that stay unhandled and fall through to the base class.
                if (m.Msg == 0x100 || m.Msg == 0x104)
                {
                    this.TrappedKeyDown(args);
                }

                if (args.SuppressKeyPress == true)
                {
                    // we need to swallow these messages.
                    this.RemovePendingMessages(0x0102, 0x0102);
                    this.RemovePendingMessages(0x0106, 0x0106);
                    this.RemovePendingMessages(0x0286, 0x0286);
                }

                // A handled key stops here, so the text box never sees Escape, F2 or Enter.
                if (args.Handled == true)
                {
                    return args.Handled;
                }
            }

            return base.ProcessKeyPreview(ref m);
        }

        private bool dropCharMessages;

        private void RemovePendingMessages(int msgMin, int msgMax)
        {
            if (!this.IsDisposed)
            {
                dropCharMessages = true; // WinForms: the character messages of this key are dropped in ProcessKeyPreview (no user32 PeekMessage under Mono)
            }
        }

        /// <summary>
        /// Escape, F2 and Enter are marked handled and suppressed because the When methods, as
        /// shown, return true. F3, Up and Down are matched but left untouched, and every other key
        /// passes through unchanged.
        /// </summary>
        private void TrappedKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (this.WhenKeyEscape())
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    return;
                }
            }
            else if (e.KeyCode == Keys.F2)
            {
                if (this.WhenKeyF2())
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    return;
                }
            }
            else if (e.KeyCode == Keys.F3 || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
            }
            else if (e.KeyCode == Keys.Return)
            {
                if (this.WhenKeyEnter())
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }
        }

        /// <summary>
        /// Disposes the components container and with it the toolbar, then the base control and its
        /// child controls.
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
        /// Lays out a 455 by 26 control: the toolbar of five tools docked right at 125 pixels wide,
        /// and a filling panel holding a 56 pixel label panel on the left and the text box, limited
        /// to 255 characters, filling the rest.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(EEngineRuleInput));
            stbWinRecsMenu = new SmartToolBar(components);
            tbInsert = new Tool();
            tbEdit = new Tool();
            tbKeep = new Tool();
            tbCancel = new Tool();
            tbRemove = new Tool();
            pnlInput = new Panel();
            pnlEntry = new Panel();
            txtInput = new TextBox();
            pnlLabel = new Panel();
            lblCondition = new Label();
            ((ISupportInitialize)(stbWinRecsMenu)).BeginInit();
            pnlInput.SuspendLayout();
            pnlEntry.SuspendLayout();
            pnlLabel.SuspendLayout();
            SuspendLayout();
            // 
            // stbWinRecsMenu
            // 
            stbWinRecsMenu.Dock = DockStyle.Right;
            stbWinRecsMenu.Items.AddRange(new SmartItem[] { tbInsert, tbEdit, tbKeep, tbCancel, tbRemove });
            stbWinRecsMenu.Location = new Point(330, 0);
            stbWinRecsMenu.Name = "stbWinRecsMenu";
            stbWinRecsMenu.Size = new Size(125, 26);
            stbWinRecsMenu.TabIndex = 17;
            stbWinRecsMenu.Text = "stbWinRecsMenu";
            stbWinRecsMenu.UIStyle = UIStyle.Office2010;
            // 
            // tbInsert
            // 
            tbInsert.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("tbInsert.Image")));
            tbInsert.Name = "tool3";
            tbInsert.ToolTipText = "Insert";
            // 
            // tbEdit
            // 
            tbEdit.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("tbEdit.Image")));
            tbEdit.Name = "tool4";
            tbEdit.ToolTipText = "Edit";
            // 
            // tbKeep
            // 
            tbKeep.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("tbKeep.Image")));
            tbKeep.Name = "tool1";
            tbKeep.ToolTipText = "Keep";
            // 
            // tbCancel
            // 
            tbCancel.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("tbCancel.Image")));
            tbCancel.Name = "tbCancel";
            tbCancel.ToolTipText = "Cancel";
            // 
            // tbRemove
            // 
            tbRemove.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("tbRemove.Image")));
            tbRemove.Name = "tbDelete";
            tbRemove.ToolTipText = "Remove";
            // 
            // pnlInput
            // 
            pnlInput.Controls.Add(pnlEntry);
            pnlInput.Controls.Add(pnlLabel);
            pnlInput.Dock = DockStyle.Fill;
            pnlInput.Location = new Point(0, 0);
            pnlInput.Name = "pnlInput";
            pnlInput.Size = new Size(330, 26);
            pnlInput.TabIndex = 20;
            // 
            // pnlEntry
            // 
            pnlEntry.Controls.Add(txtInput);
            pnlEntry.Dock = DockStyle.Fill;
            pnlEntry.Location = new Point(56, 0);
            pnlEntry.Name = "pnlEntry";
            pnlEntry.Size = new Size(274, 26);
            pnlEntry.TabIndex = 3;
            // 
            // txtInput
            // 
            txtInput.Dock = DockStyle.Fill;
            txtInput.Location = new Point(0, 0);
            txtInput.MaxLength = 255;
            txtInput.Name = "txtInput";
            txtInput.Size = new Size(274, 20);
            txtInput.TabIndex = 0;
            // 
            // pnlLabel
            // 
            pnlLabel.Controls.Add(lblCondition);
            pnlLabel.Dock = DockStyle.Left;
            pnlLabel.Location = new Point(0, 0);
            pnlLabel.Name = "pnlLabel";
            pnlLabel.Size = new Size(56, 26);
            pnlLabel.TabIndex = 1;
            // 
            // lblCondition
            // 
            lblCondition.AutoSize = true;
            lblCondition.Location = new Point(3, 6);
            lblCondition.Name = "lblCondition";
            lblCondition.Size = new Size(51, 13);
            lblCondition.TabIndex = 20;
            lblCondition.Text = "Condition";
            // 
            // EEngineRuleInput
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(pnlInput);
            Controls.Add(stbWinRecsMenu);
            Name = "EEngineRuleInput";
            Size = new Size(455, 26);
            ((ISupportInitialize)(stbWinRecsMenu)).EndInit();
            pnlInput.ResumeLayout(false);
            pnlEntry.ResumeLayout(false);
            pnlEntry.PerformLayout();
            pnlLabel.ResumeLayout(false);
            pnlLabel.PerformLayout();
            ResumeLayout(false);

        }
    }
}
