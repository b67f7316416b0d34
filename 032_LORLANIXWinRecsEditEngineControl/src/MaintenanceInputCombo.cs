/*
 * Wraps a read-only drop-down combo that lists rows from a look-up query and exposes the selected
 * key as its Text. Build stores the property set, blanks its masks and calls FillList, which binds
 * the query's first table and chooses the display format and visible columns. Setting Text selects
 * a row by key, as a string or as a parsed integer depending on the key column's type, and reading
 * Text returns the selected key or "". Focus and selection changes are forwarded through the two
 * events. A key preview lets Escape, Backspace and Delete clear the selection and drops the
 * character messages those keys would produce.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xceed.Editors;
using LORLANIX.ClassInterfaces;
using LORLANIX.WinRecs;
using LORLANIX.Common;

namespace LORLANIX.WinRecs.EditEngineControls
{
    public partial class MaintenanceInputCombo : UserControl, IMaintenanceInputControl
    {
        public event MaintenanceInputFocusEvent MaintenanceInputFocus;
        public event MaintenanceInputValueChangedEvent MaintenanceInputValueChanged;
        private ICoreControlDetail CoreControlDetail { get; set; }
        public cMaintenanceInputProperty MaintenanceInputProperty { get; private set; }
        /// <summary>
        /// Set by FillList from the key column's type and read by SetWinComboBoxValue to decide
        /// whether a key is matched as text or as an integer.
        /// </summary>
        private bool IsStringDataType { get; set; }
        /// <summary>
        /// Text carries the selected key, not the shown caption; DisplayText gives the caption.
        /// </summary>
        public override string Text
        {
            get { return GetWinComboBoxValue(); }
            set { SetWinComboBoxValue(value); }
        }
        public string DisplayText { get { return inputValue.TextBoxArea.Text; } }
        public string TagText { get; set; }
        public override Color BackColor
        {
            get { return this.inputValue.BackColor; }
            set { this.inputValue.BackColor = value; }
        }
        /// <summary>
        /// Clear runs before the handlers are attached, so emptying the list here raises no focus
        /// or value-changed event.
        /// </summary>
        public MaintenanceInputCombo()
        {
            InitializeComponent();
            this.Clear();
            inputValue.TextBoxArea.GotFocus += new EventHandler(inputValue_GotFocus);
            inputValue.SelectedIndexChanged += new EventHandler(inputLookUp_SelectedIndexChanged);            
        }
        /// <summary>
        /// The combo takes no typed input, so both masks are blanked on the shared property set.
        /// </summary>
        private void SetInputMask()
        {
            MaintenanceInputProperty.InputMask = "";
            MaintenanceInputProperty.DisplayMask = "";
        }
        /// <summary>
        /// Selects the row whose key equals the value; null or "" clears the selection instead.
        /// </summary>
        private void SetWinComboBoxValue(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                this.ClearValue();
                return;
            }
            try 
            {
                // A non-string key column needs an integer value, so the text is parsed before
                // matching; any exception from parsing or assigning is swallowed.
                if (IsStringDataType)
                    inputValue.SelectedValue = value;
                else
                    inputValue.SelectedValue = cCommonMethods.ParseInteger(value);
            }
            catch { }
        }
        /// <summary>
        /// Returns "" when nothing is selected, otherwise the selected key converted to text.
        /// </summary>
        private string GetWinComboBoxValue()
        {
            if (inputValue.SelectedValue == null)
                return "";
            return inputValue.SelectedValue.ToString();
        }
        /// <summary>
        /// The list is emptied first, so a missing property set or an empty result leaves an empty
        /// combo.
        /// </summary>
        private void FillList()
        {
            inputValue.Items.Clear();
            if (MaintenanceInputProperty == null)
                return;
            
            using (System.Data.DataSet dtsResult = cFetchLookUpSearchResult.Execute(eLookUpSearchClause.None
                                                                                , MaintenanceInputProperty
                                                                                , ""
                                                                                , ""))
            {
                // Only the first table of the result is used, and it is bound only when it has at
                // least one row.
                if (dtsResult == null || dtsResult.Tables[0].Rows.Count == 0)
                    return;

                inputValue.DataSource = dtsResult.Tables[0];
                inputValue.ValueMember = MaintenanceInputProperty.LookUpColumnSelectKey;

                IsStringDataType = false;                
                if (dtsResult.Tables[0].Columns[MaintenanceInputProperty.LookUpColumnSelectKey].DataType.ToString() == "System.String")
                    IsStringDataType = true;

                // Each %name% stands for a column, so with display column Code and description
                // column Name the caption reads "%Code% - %Name%".
                inputValue.DisplayFormat = "%" + MaintenanceInputProperty.LookUpColumnDisplay + "% - %" + MaintenanceInputProperty.LookUpColumnDescription + "%";
                // This condition holds only when ComboDisplay equals UserDescription, and then
                // only the description column is shown.
                if (!(MaintenanceInputProperty.ComboDisplay != eMaintenanceComboDisplay.UserDescription))
                    inputValue.DisplayFormat = "%" + MaintenanceInputProperty.LookUpColumnDescription + "%";

                // The code column keeps its default width unless a positive width is configured.
                if (MaintenanceInputProperty.WidthDisplayCode > 0)
                    inputValue.DropDownControl.Columns[MaintenanceInputProperty.LookUpColumnDisplay].Width = MaintenanceInputProperty.WidthDisplayCode;

                // With UserDescription the code column is hidden in the drop-down, matching the
                // description-only caption.
                inputValue.DropDownControl.Columns[MaintenanceInputProperty.LookUpColumnDisplay].Visible = (MaintenanceInputProperty.ComboDisplay != eMaintenanceComboDisplay.UserDescription);
                // The system column is hidden only when the result contains it, since indexing a
                // missing column is avoided by the IndexOf check.
                if (inputValue.DropDownControl.Columns.IndexOf(MaintenanceInputProperty.LookUpColumnSystem) >= 0)
                    inputValue.DropDownControl.Columns[MaintenanceInputProperty.LookUpColumnSystem].Visible = false;
                // The column at index 1 of the drop-down is hidden whatever its name.
                inputValue.DropDownControl.Columns[1].Visible = false;
            }
                       
        }
        public void Clear()
        {
            inputValue.DropDownControl.Clear();
            inputValue.Items.Clear();
            inputValue.TextBoxArea.Text = "";
        }
        /// <summary>
        /// Build must run before Text is set, because FillList both fills the rows and decides how
        /// keys are matched.
        /// </summary>
        public void Build(ICoreControlDetail coreControlDetail
                        , cMaintenanceInputProperty maintenanceInputProperty)
        {            
            CoreControlDetail = coreControlDetail;
            MaintenanceInputProperty = maintenanceInputProperty;
            SetInputMask();
            FillList();
        }
        public void SelectAll()
        {
            this.inputValue.Select();
        }
        /// <summary>
        /// Returns false: this control does nothing with the space key.
        /// </summary>
        public bool SpaceKey()
        {
            return false;
        }
        private void OnMaintenanceInputFocus()
        {
            if (MaintenanceInputFocus != null)
                MaintenanceInputFocus(null);
        }
        /// <summary>
        /// Subscribers receive the selected key as given by Text.
        /// </summary>
        private void OnMaintenanceInputValueChanged()
        {
            if (MaintenanceInputValueChanged != null)
                MaintenanceInputValueChanged(Text);
        }
        private void inputValue_GotFocus(object sender, EventArgs e)
        {
            OnMaintenanceInputFocus();
        }
        private void inputLookUp_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnMaintenanceInputValueChanged();
        }
        #region Keyboard Control
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_SYSKEYDOWN = 0x0104;
        private const int WM_CHAR = 0x0102;
        private const int WM_SYSCHAR = 0x0106;
        private const int WM_IME_CHAR = 0x0286;

        /// <summary>
        /// While dropCharMessages is set, character messages are swallowed; any other message,
        /// including the key-up, clears the flag first. Key messages are passed to TrappedKeyDown,
        /// and a handled key stops here instead of reaching the inner combo.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            KeyEventArgs e = null;
            if (m.Msg == WM_CHAR || m.Msg == WM_SYSCHAR || m.Msg == WM_IME_CHAR) { if (dropCharMessages) return true; } else { dropCharMessages = false; }
            if (m.Msg != WM_CHAR && m.Msg != WM_SYSCHAR && m.Msg != WM_IME_CHAR)
            {
                // WParam holds the virtual key code, combined with the modifier keys currently
                // held.
                e = new KeyEventArgs((Keys)(int)m.WParam | ModifierKeys);
                if (m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN)
                    TrappedKeyDown(e);
                // A suppressed key must also lose its character message, otherwise Backspace could
                // still reach the text area after the clear.
                if (e.SuppressKeyPress)
                {
                    RemovePendingMessages(WM_CHAR, WM_CHAR);
                    RemovePendingMessages(WM_SYSCHAR, WM_SYSCHAR);
                    RemovePendingMessages(WM_IME_CHAR, WM_IME_CHAR);
                }
                if (e.Handled)
                    return e.Handled;
            }
            return base.ProcessKeyPreview(ref m);
        }
        private bool dropCharMessages;

        /// <summary>
        /// Both arguments are unused; the call only arms dropCharMessages, and only while the
        /// control is not disposed.
        /// </summary>
        private void RemovePendingMessages(int msgMin, int msgMax)
        {
            if (!this.IsDisposed)            
            {
                dropCharMessages = true; // WinForms: the character messages of this key are dropped in ProcessKeyPreview (no user32 PeekMessage under Mono)
            }
        }
        /// <summary>
        /// Escape, Backspace and Delete each clear the selection and mark the key handled and
        /// suppressed; every other key, the listed ones included, passes through untouched to the
        /// combo.
        /// </summary>
        private void TrappedKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.ClearValue();
                e.Handled = true;
                e.SuppressKeyPress = true;
                return;
            }
            if (e.KeyCode == Keys.Back)
            {
                this.ClearValue();
                e.Handled = true;
                e.SuppressKeyPress = true;
                return;
            }
            if (e.KeyCode == Keys.Delete)
            {
                this.ClearValue();
                e.Handled = true;
                e.SuppressKeyPress = true;
                return;
            }
            if (e.KeyCode == Keys.F2)
                return;
            if (e.KeyCode == Keys.F3)
                return;
            if (e.KeyCode == Keys.Up)
                return;
            if (e.KeyCode == Keys.Down)
                return;
        }
        /// <summary>
        /// Clearing the selection can throw, so it is guarded, and the caption text is blanked
        /// either way.
        /// </summary>
        private void ClearValue()
        {
            try
            {
                inputValue.SelectedValue = null;
            }
            catch { }
            inputValue.TextBoxArea.Text = "";
        }
        #endregion Keyboard Control        
    }
}
