using System;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The value editor of a record field in the input grids (InputGrid, InputGridX): a text box set
    /// up for one field element. Text is the value as typed (eFieldValueKey.Input), SystemText the
    /// value kept in the record (eFieldValueKey.System; empty once the user types, as the grids then
    /// hand the typed text in as Input, for the module to parse). F2 asks the
    /// grid for the field's look-up (ExecuteF2). Written from its callers (only the members called).
    /// </summary>
    public class FieldInputBox : UserControl
    {
        private readonly Label lblHeader;
        private readonly TextBox txtInput;
        private string systemText = string.Empty;
        private bool settingUp;

        public event ExecuteF2Event ExecuteF2;

        /// <summary>
        /// Raised with the typed text whenever it changes (not while the field is being set up).
        /// </summary>
        public event InputValueChangedEvent InputValueChanged;

        public FieldInputBox()
        {
            this.lblHeader = new Label();
            this.lblHeader.Dock = DockStyle.Top;
            this.lblHeader.AutoSize = true;
            this.txtInput = new TextBox();
            this.txtInput.Dock = DockStyle.Fill;
            this.txtInput.BorderStyle = BorderStyle.None;
            this.txtInput.KeyDown += this.txtInput_KeyDown;
            this.txtInput.TextChanged += this.txtInput_TextChanged;
            this.Controls.Add(this.txtInput);
            this.Controls.Add(this.lblHeader);
        }

        public IField Field { get; private set; }

        public IFieldElement FieldElement { get; private set; }

        /// <summary>
        /// Shows the field's name above the box (the grids turn it off: the row shows it).
        /// </summary>
        public bool ShowFieldHeader
        {
            get { return this.lblHeader.Visible; }
            set { this.lblHeader.Visible = value; }
        }

        /// <summary>
        /// Set false by the grids when the field element is disabled (read-only).
        /// </summary>
        public bool UnLock { get; set; }

        /// <summary>
        /// Set by the designers (null); kept as given.
        /// </summary>
        public string FakeText { get; set; }

        /// <summary>
        /// Set true by screens that place the box outside a grid (CJRR panels).
        /// </summary>
        public bool NotGrid { get; set; }

        public override string Text
        {
            get { return this.txtInput.Text; }
            set { this.txtInput.Text = value ?? string.Empty; }
        }

        public string SystemText
        {
            get { return this.systemText; }
        }

        public void SetUpFieldInput(ICoreControlDetail coreControlDetail, IField field, IFieldElement fieldElement)
        {
            this.settingUp = true;
            this.Field = field;
            this.FieldElement = fieldElement;
            this.lblHeader.Text = field == null ? string.Empty : field.FieldDetail.FieldKey;
            this.systemText = fieldElement == null ? string.Empty : fieldElement[eFieldValueKey.System] ?? string.Empty;
            this.txtInput.Text = fieldElement == null ? string.Empty : fieldElement[eFieldValueKey.Input] ?? string.Empty;
            this.txtInput.ReadOnly = fieldElement == null ? field == null : fieldElement.FieldEnabled != eFieldEnabled.Enable;
            this.UnLock = true;
            this.settingUp = false;
        }

        /// <summary>
        /// Puts back the element's value as it was set up (the typed text is dropped).
        /// </summary>
        public void ResetValue()
        {
            if (this.FieldElement == null) { return; }
            this.SetUpFieldInput(null, this.Field, this.FieldElement);
        }

        /// <summary>
        /// A space typed in a text box is plain input: not handled here.
        /// </summary>
        public bool SpaceKey()
        {
            return false;
        }

        /// <summary>
        /// A note field shows all its lines.
        /// </summary>
        public void ShowFullNote()
        {
            this.txtInput.Multiline = true;
            this.txtInput.ScrollBars = ScrollBars.Vertical;
        }

        public new bool Focus()
        {
            return this.txtInput.Focus();
        }

        public void SelectAll()
        {
            this.txtInput.SelectAll();
        }

        private void txtInput_TextChanged(object sender, EventArgs e)
        {
            if (this.settingUp) { return; }
            this.systemText = string.Empty;
            if (this.InputValueChanged != null) { this.InputValueChanged(this.txtInput.Text); }
        }

        private void txtInput_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.F2 || this.ExecuteF2 == null) { return; }
            e.Handled = true;
            this.ExecuteF2(true, this.txtInput.Text);
        }
    }
}
