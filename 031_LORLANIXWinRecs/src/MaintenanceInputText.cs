using System;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs.EditEngineControls
{
    /// <summary>
    /// Text editor of MaintenanceInputBox (String and Password). Number and Time derive from it.
    /// Written from MaintenanceInputBox's calls: MaintenanceInputFocus, MaintenanceInputValueChanged,
    /// Enabled, Visible, Clear and the IMaintenanceInputControl members.
    /// </summary>
    public partial class MaintenanceInputText : UserControl, IMaintenanceInputControl
    {
        public event MaintenanceInputFocusEvent MaintenanceInputFocus;
        public event MaintenanceInputValueChangedEvent MaintenanceInputValueChanged;

        protected ICoreControlDetail CoreControlDetail { get; set; }
        public cMaintenanceInputProperty MaintenanceInputProperty { get; private set; }
        protected MaskedTextBox inputValue;

        public MaintenanceInputText()
        {
            this.inputValue = new MaskedTextBox();
            this.inputValue.BorderStyle = BorderStyle.FixedSingle;
            this.inputValue.Dock = DockStyle.Fill;
            this.inputValue.Name = "inputValue";
            this.inputValue.TabIndex = 0;
            this.Controls.Add(this.inputValue);
            this.Name = "MaintenanceInputText";
            this.Size = new Size(269, 27);
            inputValue.GotFocus += new EventHandler(inputValue_GotFocus);
            inputValue.TextChanged += new EventHandler(inputValue_ValueChanged);
        }
        public override string Text
        {
            get { return inputValue.Text; }
            set { inputValue.Text = value ?? ""; }
        }
        public string DisplayText
        {
            get { return Text; }
        }
        public string TagText { get; set; }
        public int MaxLength
        {
            get { return inputValue.MaxLength; }
            set { inputValue.MaxLength = value; }
        }
        public override Color BackColor
        {
            get { return this.inputValue.BackColor; }
            set { this.inputValue.BackColor = value; }
        }
        public void Clear()
        {
            inputValue.Text = "";
        }
        public virtual void Build(ICoreControlDetail coreControlDetail, cMaintenanceInputProperty maintenanceInputProperty)
        {
            CoreControlDetail = coreControlDetail;
            MaintenanceInputProperty = maintenanceInputProperty;
            inputValue.UseSystemPasswordChar = maintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.Password;
            inputValue.Mask = maintenanceInputProperty.InputMask ?? "";
        }
        public void SelectAll()
        {
            this.inputValue.Select();
            this.inputValue.SelectAll();
        }
        /// <summary>The space key is plain text here: not handled.</summary>
        public virtual bool SpaceKey()
        {
            return false;
        }
        private void inputValue_GotFocus(object sender, EventArgs e)
        {
            if (MaintenanceInputFocus != null)
                MaintenanceInputFocus(null);
        }
        private void inputValue_ValueChanged(object sender, EventArgs e)
        {
            if (MaintenanceInputValueChanged != null)
                MaintenanceInputValueChanged(Text);
        }
    }

    /// <summary>Numeric editor of MaintenanceInputBox: digits (and one sign/decimal point) only.</summary>
    public class MaintenanceInputNumber : MaintenanceInputText
    {
        public MaintenanceInputNumber()
        {
            this.Name = "MaintenanceInputNumber";
            inputValue.KeyPress += new KeyPressEventHandler(inputValue_KeyPress);
        }
        private void inputValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-')
                e.Handled = true;
        }
    }

    /// <summary>Time editor of MaintenanceInputBox (HH:MM); the space key fills the current time, as the date editor fills today.</summary>
    public class MaintenanceInputTime : MaintenanceInputText
    {
        public MaintenanceInputTime()
        {
            this.Name = "MaintenanceInputTime";
        }
        public override void Build(ICoreControlDetail coreControlDetail, cMaintenanceInputProperty maintenanceInputProperty)
        {
            base.Build(coreControlDetail, maintenanceInputProperty);
            if (string.IsNullOrEmpty(inputValue.Mask))
                inputValue.Mask = "00:00";
        }
        public override bool SpaceKey()
        {
            inputValue.Text = DateTime.Now.ToString("HH:mm");
            return true;
        }
    }
}
