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

		#region Win32 interop
		#region Structures
		/// <summary>
		/// The field order and sizes follow the Win32 MSG layout that PeekMessage writes into.
		/// </summary>
		[StructLayout (LayoutKind.Sequential)]
		struct MSG
		{
			public IntPtr hwnd;
			public int message;
			public IntPtr wParam;
			public IntPtr lParam;
			public int time;
			public int pt_x;
			public int pt_y;
		}
		#endregion
		#region Methods
		[DllImport("user32.dll", CharSet=CharSet.Auto)]
		private static extern bool PeekMessage(ref MSG msg, HandleRef hwnd, int msgMin, int msgMax, int remove);
		#endregion
		#endregion

        public MaintenanceInputCheckBox()
        {
            InitializeComponent();
            this.inputValue.GotFocus += new EventHandler(inputValue_GotFocus);
            this.inputValue.CheckedChanged += new EventHandler(inputValue_CheckedChanged);
        }

        private ICoreControlDetail CoreControlDetail { get; set; }

        /// <summary>
        /// Clears the masks on the caller's property object, since a checkbox takes no masked
        /// input.
        /// </summary>
        private void SetInputMask()
        {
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
        /// The value always reads back as "1" or "0". Setting it changes Checked, which can raise
        /// MaintenanceInputValueChanged.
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

        public string DisplayText
        {
            get
            {
                return Text;
            }
        }

        /// <summary>
        /// Stored only; Clear and Build leave it unchanged.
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
                // Raises with null; the containing box substitutes itself as sender.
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
		/// <summary>
		/// Character messages pass straight to the base class. Key-down messages go to
		/// TrappedKeyDown first, and its SuppressKeyPress and Handled flags decide what follows.
		/// </summary>
		protected override bool ProcessKeyPreview(ref Message m)
		{
			KeyEventArgs keyEventArgs=null;

			if(m.Msg==0x102/*msgChar*/ || m.Msg==0x106/*msgSysChar*/ || m.Msg==0x286/*msgImeChar*/)
				return base.ProcessKeyPreview (ref m);

			// WParam carries the virtual-key code, combined here with the modifier keys held now.
			keyEventArgs=new KeyEventArgs(((Keys)m.WParam.ToInt64()|Control.ModifierKeys));

			if (m.Msg==/*msgKeyDown*/0x100 || m.Msg==/*msgSysKeyDown*/0x104)
			{
				TrappedKeyDown(keyEventArgs);
			}

			// Drains the queued character messages for this key, so a suppressed key types
			// nothing.
			if(keyEventArgs.SuppressKeyPress)
			{
				RemovePendingMessages(0x102/*msgChar*/, 0x102/*msgChar*/);
				RemovePendingMessages(0x106/*msgSysChar*/, 0x106/*msgSysChar*/);
				RemovePendingMessages(0x286/*msgImeChar*/, 0x286/*msgImeChar*/);
			}

			if(keyEventArgs.Handled)
				return keyEventArgs.Handled;
			else
				return base.ProcessKeyPreview (ref m);
		}
		#endregion

		#region Private methods
		/// <summary>
		/// PeekMessage with PM_REMOVE takes one matching message per call, so the loop repeats
		/// until the queue has none in the range. The IsDisposed check comes first because reading
		/// Handle on a disposed control throws.
		/// </summary>
		private void RemovePendingMessages(int msgMin, int msgMax)
		{
			if(this.IsDisposed)
				return;

			MSG msg=new MSG();
			IntPtr handle=this.Handle;

			while (PeekMessage(ref msg, new HandleRef(this, handle), msgMin, msgMax, /*PM_REMOVE*/1)!=false);
		}

		private void TrappedKeyDown(KeyEventArgs e)
		{
        }
		#endregion
	}
}
