using System;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The input row under the EMT value and logic lists (EMTFieldValueList, EMTLogicList): a text
    /// box and the Insert, Edit, Keep, Cancel and Remove buttons, each raising emtInputAction; the
    /// lists lock and unlock them by state. Both inputs are declared nowhere: written from their
    /// callers (only the members called).
    /// </summary>
    public class EMTInput : UserControl
    {
        private readonly Button[] buttons = new Button[5];

        public event EMTInptActionEvent emtInputAction;

        public EMTInput()
        {
            this.Height = 28;
            this.TextInput = new TextBox { Dock = DockStyle.Fill };
            this.Controls.Add(this.TextInput);
            foreach (eEEngineActionType action in new[] { eEEngineActionType.Remove, eEEngineActionType.Cancel, eEEngineActionType.Keep, eEEngineActionType.Edit, eEEngineActionType.Insert })
            {
                Button button = new Button { Text = action.ToString(), Dock = DockStyle.Right, Width = 60, Tag = action };
                button.Click += this.button_Click;
                this.buttons[(int)action] = button;
                this.Controls.Add(button);
            }
        }

        protected TextBox TextInput { get; private set; }

        protected ICoreController CoreController { get; set; }

        protected eModuleID ModuleID { get; set; }

        public void UnLockTextInput(bool unlock) { this.TextInput.ReadOnly = !unlock; }
        public void UnLockInsertButton(bool unlock) { this.buttons[(int)eEEngineActionType.Insert].Enabled = unlock; }
        public void UnLockEditButton(bool unlock) { this.buttons[(int)eEEngineActionType.Edit].Enabled = unlock; }
        public void UnLockKeepButton(bool unlock) { this.buttons[(int)eEEngineActionType.Keep].Enabled = unlock; }
        public void UnLockCancelButton(bool unlock) { this.buttons[(int)eEEngineActionType.Cancel].Enabled = unlock; }
        public void UnLockRemoveButton(bool unlock) { this.buttons[(int)eEEngineActionType.Remove].Enabled = unlock; }

        public virtual void ResetTextBox()
        {
            this.TextInput.Text = string.Empty;
        }

        public void FocusCursorEnd()
        {
            this.TextInput.Focus();
            this.TextInput.SelectionStart = this.TextInput.Text.Length;
        }

        private void button_Click(object sender, EventArgs e)
        {
            if (this.emtInputAction != null) { this.emtInputAction((eEEngineActionType)((Button)sender).Tag); }
        }
    }

    /// <summary>
    /// The value input of EMTFieldValueList: the value typed and its description for the field.
    /// </summary>
    public class EMTFieldValueInput : EMTInput
    {
        private readonly TextBox txtDescription;

        public EMTFieldValueInput()
        {
            this.txtDescription = new TextBox { Dock = DockStyle.Right, Width = 200 };
            this.Controls.Add(this.txtDescription);
            this.txtDescription.BringToFront();
            this.TextInput.BringToFront();
        }

        public IField Field { get; set; }

        public eExactMatchEMT ExactMatch { get; set; }

        public string Value { get { return this.TextInput.Text; } }

        public string Description { get { return this.txtDescription.Text; } }

        public void Initialize(ICoreController coreController, eModuleID moduleID)
        {
            this.CoreController = coreController;
            this.ModuleID = moduleID;
        }

        public void Build(eModuleID moduleID, IField field)
        {
            this.ModuleID = moduleID;
            this.Field = field;
            this.ResetTextBox();
        }

        public void FillValues(string value, string description)
        {
            this.TextInput.Text = value ?? string.Empty;
            this.txtDescription.Text = description ?? string.Empty;
        }

        public override void ResetTextBox()
        {
            base.ResetTextBox();
            this.txtDescription.Text = string.Empty;
        }
    }

    /// <summary>
    /// The rule input of EMTLogicList: the rule's name, its type and key, for one logic record.
    /// </summary>
    public class EMTLogicInput : EMTInput
    {
        private readonly ComboBox cboRuleType;

        public EMTLogicInput()
        {
            this.cboRuleType = new ComboBox { Dock = DockStyle.Left, Width = 90, DropDownStyle = ComboBoxStyle.DropDownList };
            this.cboRuleType.Items.AddRange(new object[] { eEMTRuleType.Field, eEMTRuleType.Logical, eEMTRuleType.Edit });
            this.Controls.Add(this.cboRuleType);
            this.TextInput.BringToFront();
        }

        public string MultipleIndex { get; set; }

        public long RecordID { get; private set; }

        public string RuleName { get { return this.TextInput.Text; } }

        public long RuleKey { get; set; }

        public eEMTRuleType RuleType
        {
            get { return this.cboRuleType.SelectedItem is eEMTRuleType ? (eEMTRuleType)this.cboRuleType.SelectedItem : eEMTRuleType.None; }
        }

        public void Initialize(ICoreController coreController, eModuleID moduleID, long recordID)
        {
            this.CoreController = coreController;
            this.ModuleID = moduleID;
            this.RecordID = recordID;
        }

        public void Build(eModuleID moduleID, long recordID)
        {
            this.ModuleID = moduleID;
            this.RecordID = recordID;
            this.ResetTextBox();
        }

        public void FillValues(long ruleKey, eEMTRuleType type, string ruleValue, string multipleIndex)
        {
            this.RuleKey = ruleKey;
            this.cboRuleType.SelectedItem = type;
            this.TextInput.Text = ruleValue ?? string.Empty;
            this.MultipleIndex = multipleIndex;
        }

        public override void ResetTextBox()
        {
            base.ResetTextBox();
            this.RuleKey = 0;
            this.cboRuleType.SelectedIndex = -1;
        }
    }
}
