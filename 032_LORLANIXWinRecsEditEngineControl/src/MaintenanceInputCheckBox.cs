/*
 * Wraps a single Xceed check box as a maintenance input editor whose text is "1" when checked and
 * "0" when not. Its GotFocus and CheckedChanged events are re-raised as MaintenanceInputFocus
 * (with a null argument) and MaintenanceInputValueChanged (with that text). Build stores the
 * control detail and property and blanks the property's masks. In key preview, TrappedKeyDown can
 * mark a key down as suppressed; the character messages after it are then swallowed until another
 * kind of message arrives.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs.EditEngineControls
{
    public partial class MaintenanceInputCheckBox : UserControl, IMaintenanceInputControl
    {
        public event MaintenanceInputFocusEvent MaintenanceInputFocus;
        public event MaintenanceInputValueChangedEvent MaintenanceInputValueChanged;

        public MaintenanceInputCheckBox()
        {
            InitializeComponent();
            this.inputValue.GotFocus += new EventHandler(inputValue_GotFocus);
            this.inputValue.CheckedChanged += new EventHandler(inputValue_CheckedChanged);
        }

        private ICoreControlDetail CoreControlDetail { get; set; }

        private void SetInputMask()
        {
            // This writes into the caller's property object, so the box that passed it also sees
            // empty masks afterwards.
            this.MaintenanceInputProperty.InputMask = "";
            this.MaintenanceInputProperty.DisplayMask = "";
        }

        /// <summary>
        /// Any value ParseBoolean does not read as true (a missing one too) leaves the box unchecked.
        /// </summary>
        private void SetWinCheckBoxValueNumeric(string value)
        {
            if (LORLANIX.Common.cCommonMethods.ParseBoolean(value ?? ""))
            {
                inputValue.Checked = true;
            }
            else
            {
                inputValue.Checked = false;
            }
        }

        private string GetWinCheckBoxValueNumeric()
        {
            if (inputValue.Checked)
            {
                return "1";
            }
            else
            {
                return "0";
            }
        }

        public cMaintenanceInputProperty MaintenanceInputProperty { get; private set; }

        /// <summary>
        /// Round trip: setting "0", or any value that does not parse as true, reads back as "0";
        /// any true value reads back as "1", not as written.
        /// </summary>
        public override string Text
        {
            get
            {
                return GetWinCheckBoxValueNumeric();
            }
            set
            {
                SetWinCheckBoxValueNumeric(value);
            }
        }

        /// <summary>
        /// Gives the same "1" or "0" as Text; no display mask applies, since Build blanks it.
        /// </summary>
        public string DisplayText
        {
            get
            {
                return Text;
            }
        }

        /// <summary>
        /// Only stored; nothing in this editor reads it.
        /// </summary>
        public string TagText { get; set; }

        public void Clear()
        {
            inputValue.Checked = false;
        }

        public void Build(ICoreControlDetail coreControlDetail, cMaintenanceInputProperty maintenanceInputProperty)
        {
            CoreControlDetail = coreControlDetail;
            MaintenanceInputProperty = maintenanceInputProperty;
            SetInputMask();
        }

        public void SelectAll()
        {
            // n/a
        }

        public bool SpaceKey()
        {
            return false;
        }

        private void OnMaintenanceInputFocus()
        {
            if (MaintenanceInputFocus != null)
            {
                // Passes null; MaintenanceInputBox replaces it with itself when re-raising.
                MaintenanceInputFocus.Invoke(null);
            }
        }

        private void OnMaintenanceInputValueChanged()
        {
            if (MaintenanceInputValueChanged != null)
            {
                MaintenanceInputValueChanged.Invoke(this.Text);
            }
        }

        private void inputValue_GotFocus(object sender, EventArgs e)
        {
            OnMaintenanceInputFocus();
        }

        private void inputValue_CheckedChanged(object sender, EventArgs e)
        {
            OnMaintenanceInputValueChanged();
        }

		#region Public Methods Overrides
		protected override bool ProcessKeyPreview(ref Message m)
		{
			KeyEventArgs keyEventArgs=null;

			// Any non-character message clears the drop flag, so only the character messages right
			// after a suppressed key are eaten; while the flag is set, those return true and go no
			// further.
			if(m.Msg==0x102/*msgChar*/ || m.Msg==0x106/*msgSysChar*/ || m.Msg==0x286/*msgImeChar*/) { if (dropCharMessages) return true; } else { dropCharMessages = false; }
			// Character messages never reach TrappedKeyDown; they go straight to the base.
			if(m.Msg==0x102/*msgChar*/ || m.Msg==0x106/*msgSysChar*/ || m.Msg==0x286/*msgImeChar*/)
				return base.ProcessKeyPreview (ref m);

			// Combines the key code from WParam with the modifier keys held at this moment.
			keyEventArgs=new KeyEventArgs(((Keys)m.WParam.ToInt64()|Control.ModifierKeys));

			// Only key down and system key down reach TrappedKeyDown; other messages keep default
			// args and fall through to the base.
			if (m.Msg==/*msgKeyDown*/0x100 || m.Msg==/*msgSysKeyDown*/0x104)
			{
				TrappedKeyDown(keyEventArgs);
			}

			// Suppressing a key also means eating the characters it would produce; each call below
			// only sets the drop flag.
			if(keyEventArgs.SuppressKeyPress)
			{
				RemovePendingMessages(0x102/*msgChar*/, 0x102/*msgChar*/);
				RemovePendingMessages(0x106/*msgSysChar*/, 0x106/*msgSysChar*/);
				RemovePendingMessages(0x286/*msgImeChar*/, 0x286/*msgImeChar*/);
			}

			// A handled key stops here with true; otherwise the base processes the message.
			if(keyEventArgs.Handled)
				return keyEventArgs.Handled;
			else
				return base.ProcessKeyPreview (ref m);
		}
		#endregion

		#region Private methods
		private bool dropCharMessages;

		private void RemovePendingMessages(int msgMin, int msgMax)
		{
			// A disposed control is left unchanged; otherwise this sets the flag that
			// ProcessKeyPreview checks.
			if(this.IsDisposed)
				return;

			dropCharMessages = true; // WinForms: the character messages of this key are dropped in ProcessKeyPreview (no user32 PeekMessage under Mono)
		}

		private void TrappedKeyDown(KeyEventArgs e)
		{
        }
		#endregion
	}
}
