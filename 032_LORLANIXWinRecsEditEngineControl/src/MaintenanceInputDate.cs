/*
 * Wraps a masked text box for entering a date in the user's profile layout while exposing it to
 * the caller in a fixed year/month/day form. Build stores the profile and property set and picks
 * the mask from the profile's date format code. The Text setter converts an incoming date to the
 * user's layout for the box, and the getter rearranges the box text back to year/month/day, giving
 * "" for an incomplete entry. Both conversions, the mask and the space-key shortcut read the same
 * profile code, so Build must run first. A key preview drops the character messages of any key
 * that TrappedKeyDown suppresses.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Xceed.Editors;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs.EditEngineControls
{
    public partial class MaintenanceInputDate : UserControl, IMaintenanceInputControl
    {
        #region Event Handler
        public event MaintenanceInputFocusEvent MaintenanceInputFocus;
        public event MaintenanceInputValueChangedEvent MaintenanceInputValueChanged;
        #endregion Event Handler
        #region Declaration               
        private ICoreControlDetail CoreControlDetail { get; set; }        
        public cMaintenanceInputProperty MaintenanceInputProperty { get; private set; }
        #endregion Declaration
        #region Procedure
        /// <summary>
        /// Text is always in yyyy/MM/dd order when read, whatever layout the box shows, and the
        /// setter accepts anything cCommonMethods.IsDate recognises.
        /// </summary>
        public override string Text
        {
            get { return FormatSystemValue(inputValue.TextBoxArea.Text); }
            set 
            {
                try
                {
                    // The value is reformatted into the user's layout. Any exception is swallowed,
                    // and Select runs either way, but only in a box that has the focus: a date set by
                    // code (a short batch year clears the dates) takes no keys typed into another box.
                    inputValue.TextBoxArea.Text = FormatInputValue(value);
                }
                catch { }
                if (ContainsFocus) inputValue.Select();
            }
        }
        /// <summary>
        /// Round-trips Text back into the user's layout, so an incomplete entry displays as "".
        /// </summary>
        public string DisplayText
        {
            get { return FormatInputValue(Text); }
        }
        public string TagText { get; set; }
        public override Color BackColor
        {
            get { return this.inputValue.BackColor; }
            set { this.inputValue.BackColor = value; }
        }
        /// <summary>
        /// Any exception in the Text setter is swallowed, so this clear can run before Build has
        /// supplied the profile.
        /// </summary>
        public MaintenanceInputDate()
        {
            InitializeComponent();
            Text = "";
            // The handlers are attached after the first clear, so creating the control raises no
            // value-changed event before a profile exists.
            inputValue.TextBoxArea.GotFocus += new EventHandler(inputValue_GotFocus);
            inputValue.TextBoxArea.TextChanged += new EventHandler(inputValue_ValueChanged);
        }
        /// <summary>
        /// Codes "M" and "D" use slashes, "M-", "D-" and "Y-" use dashes, and any other code falls
        /// back to year/month/day with slashes; the display mask is only stored on the property
        /// set.
        /// </summary>
        private void SetInputMask()
        {
            switch (CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat))
            {
                case "M":
                    MaintenanceInputProperty.InputMask = "99/99/9999";
                    MaintenanceInputProperty.DisplayMask = "[MM/DD/YYYY]";
                    break;
                case "D":
                    MaintenanceInputProperty.InputMask = "99/99/9999";
                    MaintenanceInputProperty.DisplayMask = "[DD/MM/YYYY]";
                    break;
                case "M-":
                    MaintenanceInputProperty.InputMask = "99-99-9999";
                    MaintenanceInputProperty.DisplayMask = "[MM-DD-YYYY]";
                    break;
                case "D-":
                    MaintenanceInputProperty.InputMask = "99-99-9999";
                    MaintenanceInputProperty.DisplayMask = "[DD-MM-YYYY]";
                    break;
                case "Y-":
                    MaintenanceInputProperty.InputMask = "9999-99-99";
                    MaintenanceInputProperty.DisplayMask = "[YYYY-MM-DD]";
                    break;
                default:
                    MaintenanceInputProperty.InputMask = "9999/99/99";
                    MaintenanceInputProperty.DisplayMask = "[YYYY/MM/DD]";
                    break;
            }            
            this.inputValue.TextBoxArea.Mask = MaintenanceInputProperty.InputMask;            
        }
        /// <summary>
        /// Rearranges the box text by fixed positions: for "M" and "M-" the year is read from
        /// characters 6 to 9, the month from 0 and 1 and the day from 3 and 4, producing
        /// year/month/day.
        /// </summary>
        private string FormatSystemValue(string value)
        {
            // Text longer than the ten characters of a full date returns "".
            if (value.Length > 10)
                return "";

            StringBuilder formattedValue = new StringBuilder();
            switch (CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat))
            {
                case "M":
                case "M-":
                    formattedValue.Append(value.Substring(6, 4));
                    formattedValue.Append(@"/");
                    formattedValue.Append(value.Substring(0, 2));
                    formattedValue.Append(@"/");
                    formattedValue.Append(value.Substring(3, 2));
                    break;
                case "D":
                case "D-":
                    formattedValue.Append(value.Substring(6, 4));
                    formattedValue.Append(@"/");
                    formattedValue.Append(value.Substring(3, 2));
                    formattedValue.Append(@"/");
                    formattedValue.Append(value.Substring(0, 2));
                    break;
                default:
                    formattedValue.Append(value.Substring(0, 4));
                    formattedValue.Append(@"/");
                    formattedValue.Append(value.Substring(5, 2));
                    formattedValue.Append(@"/");
                    formattedValue.Append(value.Substring(8, 2));
                    break;
            }

            // An underscore anywhere in the rearranged text makes the result "".
            if (cCommonMethods.InStr(formattedValue.ToString(), "_") >= 0)
                return "";
            
            return formattedValue.ToString();
        }
        /// <summary>
        /// Converts any recognised date to the profile layout, returning "" for text that is not a
        /// date.
        /// </summary>
        private string FormatInputValue(string value)
        {
            if (!cCommonMethods.IsDate(value))
                return "";

            // Normalising to yyyy/MM/dd first lets every branch below cut the parts at fixed
            // positions: year 0 to 3, month 5 and 6, day 8 and 9.
            value = cCommonMethods.ParseDateTime(value).ToString("yyyy/MM/dd");

            StringBuilder formattedValue = new StringBuilder();
            switch (CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat))
            {
                // For "Y-" only the separators change; the "M" and "D" branches reorder the parts
                // to month-day-year and day-month-year.
                case "Y-":
                    value = value.Replace(@"/", @"-");
                    formattedValue.Append(value);
                    break;
                case "M":
                    formattedValue.Append(value.Substring(5, 2));
                    formattedValue.Append(@"/");
                    formattedValue.Append(value.Substring(8, 2));
                    formattedValue.Append(@"/");
                    formattedValue.Append(value.Substring(0, 4));
                    break;
                case "M-":
                    formattedValue.Append(value.Substring(5, 2));
                    formattedValue.Append(@"-");
                    formattedValue.Append(value.Substring(8, 2));
                    formattedValue.Append(@"-");
                    formattedValue.Append(value.Substring(0, 4));
                    break;
                case "D":
                    formattedValue.Append(value.Substring(8, 2));
                    formattedValue.Append(@"/");
                    formattedValue.Append(value.Substring(5, 2));
                    formattedValue.Append(@"/");
                    formattedValue.Append(value.Substring(0, 4));
                    break;
                case "D-":
                    formattedValue.Append(value.Substring(8, 2));
                    formattedValue.Append(@"-");
                    formattedValue.Append(value.Substring(5, 2));
                    formattedValue.Append(@"-");
                    formattedValue.Append(value.Substring(0, 4));
                    break;
                default:
                    value.Replace(@"-", @"/");
                    formattedValue.Append(value);
                    break;
            }

            return formattedValue.ToString();
        }
        public void Clear()
        {
            inputValue.TextBoxArea.Text = "";
        }
        /// <summary>
        /// Must be called before Text, DisplayText or SpaceKey are used, since all of them read the
        /// profile through CoreControlDetail.
        /// </summary>
        public void Build(ICoreControlDetail coreControlDetail
                        , cMaintenanceInputProperty maintenanceInputProperty)
        {            
            CoreControlDetail = coreControlDetail;
            MaintenanceInputProperty = maintenanceInputProperty;
            SetInputMask();
        }
        public void SelectAll()
        {
            this.inputValue.Select();
        }
        /// <summary>
        /// Fills the box with the current local date in the profile's layout and returns true to
        /// report that the space key was used.
        /// </summary>
        public bool SpaceKey()
        {
            string dateFormat = "";
            switch (CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat))
            {
                case "D":
                    dateFormat = @"dd/MM/yyyy";
                    break;
                case "D-":
                    dateFormat = @"dd-MM-yyyy";
                    break;
                case "M":
                    dateFormat = @"MM/dd/yyyy";
                    break;
                case "M-":
                    dateFormat = @"MM-dd-yyyy";
                    break;
                case "Y-":
                    dateFormat = @"yyyy-MM-dd";
                    break;
                default:
                    dateFormat = @"yyyy/MM/dd";
                    break;
            }
            // The format strings match the mask layout, so the result fills the mask exactly.
            inputValue.TextBoxArea.Text = DateTime.Now.ToString(dateFormat);
            return true;
        }
        private void OnMaintenanceInputFocus()
        {
            if (MaintenanceInputFocus != null)
                MaintenanceInputFocus(null);
        }
        
        private void OnMaintenanceInputValueChanged()
        {
            if (MaintenanceInputValueChanged != null)
                MaintenanceInputValueChanged(Text);
        }                
        #endregion Procedure
        #region Control Handler
        private void inputValue_GotFocus(object sender, EventArgs e)
        {
            OnMaintenanceInputFocus();
        }
        private void inputValue_ValueChanged(object sender, EventArgs e)
        {
            OnMaintenanceInputValueChanged();
        }
        #endregion Control Handler
        #region Keyboard Control
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_SYSKEYDOWN = 0x0104;
        private const int WM_CHAR = 0x0102;
        private const int WM_SYSCHAR = 0x0106;
        private const int WM_IME_CHAR = 0x0286;

        /// <summary>
        /// While dropCharMessages is set, character messages are swallowed; any other message,
        /// including the key-up, clears the flag first. A key marked handled by TrappedKeyDown
        /// stops here instead of reaching the text box.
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
                // When a key is suppressed, the flag is armed so that its following character
                // message is swallowed by the check above.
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
        /// <summary>
        /// Armed only through RemovePendingMessages and cleared by the next non-character message
        /// reaching the preview.
        /// </summary>
        private bool dropCharMessages;

        private void RemovePendingMessages(int msgMin, int msgMax)
        {
            if (!this.IsDisposed)
            {
                dropCharMessages = true; // WinForms: the character messages of this key are dropped in ProcessKeyPreview (no user32 PeekMessage under Mono)
            }
        }
        /// <summary>
        /// None of the listed keys sets Handled or SuppressKeyPress, so in this control every key
        /// goes on to the base preview.
        /// </summary>
        private void TrappedKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                return;
            if (e.KeyCode == Keys.F2)
                return;
            if (e.KeyCode == Keys.F3)
                return;
            if (e.KeyCode == Keys.Up)
                return;
            if (e.KeyCode == Keys.Down)
                return;
        }
        #endregion Keyboard Control        
    }
}
