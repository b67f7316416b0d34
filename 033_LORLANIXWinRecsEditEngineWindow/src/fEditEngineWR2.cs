using System;
using System.Text;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    /// <summary>
    /// Main rule editor for the application given by AppID. It hosts one EditEngine control and
    /// opens the field editor, the logical editor and the record lock user list modally when the
    /// control asks for them.
    /// </summary>
    public class fEditEngineWR2 : Form
    {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_CHAR = 0x102;
        private const int WM_SYSKEYDOWN = 0x104;
        private const int WM_SYSCHAR = 0x106;
        private const int WM_IME_CHAR = 0x286;

        private System.ComponentModel.IContainer components;

        private LORLANIX.WinRecs.EditEngine editEngine1;


        #region Constructors and Destructor
        /// <summary>
        /// constructor to instantiate the class
        /// </summary>
        public fEditEngineWR2(string appID, ICoreController coreController)
        {
            // Runs first because editEngine1 is created here, and the event hookups below need it.
            InitializeComponent();

            AppID = appID;

            CoreController = coreController;

            // Built once and never updated. It replaces the "Form1" placeholder set in
            // InitializeComponent.
            this.Text = SetCaptionString();

            this.Load += new EventHandler(this.FormLoad_EventHandler);

            // overridden to prevent form closing
            this.FormClosing += new FormClosingEventHandler(this.FormClosing_EventHandler);

            // event handler for triggering the field editor from the edit controls
            editEngine1.EditEngineShowFieldEditor += new EditEngineShowFieldEditorEvent(this.editEngine1_EditEngineShowFieldEditor);

            // event handler for triggering the logical editor from the edit controls
            editEngine1.EditEngineShowLogicalEditor += new EditEngineShowLogicalEditorEvent(this.editEngine1_EditEngineShowLogicalEditor);

			// event handler for triggering the record lock user list from the edit controls
			editEngine1.EditEngineShowUserLockList += new EditEngineShowUserLockListEvent(this.editEngine1_EditEngineShowUserLockList);
		}
		#endregion
		#region Private Properties
		/// <summary>
		/// identifier of the application calling this
		/// </summary>
		private string AppID { get; set; }

		/// <summary>
		/// controller object
		/// </summary>
		private ICoreController CoreController { get; set; }
		#endregion
        /// <summary>
        /// creates the caption for the window
        /// </summary>
		private string SetCaptionString()
		{
			// The leading and trailing spaces are part of the caption. For a user in the matching
			// domain the text ends "[Build 01]] ", because the closing bracket is always appended
			// after the suffix.
			StringBuilder sb = new StringBuilder();

			sb.Append(" Winrecs Tools - EMT Editor ");
			
			sb.Append(" [Version ");
			// The build suffix appears only when IsLORLANIXDomain returns true.
			if (IsLORLANIXDomain())
			{
				sb.Append("1.4.3 [Build 01]");
			}
			else
			{
				sb.Append("1.4.3");
			}
			sb.Append("] ");


			return sb.ToString();
		}

		/// <summary>
		///     determines whether the current user's domain is equal to LORLANIX
		/// </summary>
		private static bool IsLORLANIXDomain()
		{
			// Compares the logon domain without regard to case. It is read again on each call.
			return Environment.UserDomainName.Equals("LORLANIX", StringComparison.OrdinalIgnoreCase);
		}

		#region Form Events
		/// <summary>
		/// sets up the form contents depending on the users screen settings
		/// and applies any user settings to the form controls.
		/// <para>
		/// method used for the form Load event.
		/// </para>
		/// </summary>
		private void FormLoad_EventHandler(object sender, EventArgs e)
        {
			// Restores the saved layout before the control is built.
			cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this, 100, 100);

            // Gets the AppID and controller rather than a record key. This form has no single
            // record of its own, unlike the field and logical editors.
            editEngine1.Build(CoreController, (eModuleID)LORLANIX.Common.cCommonMethods.ParseInteger(AppID));
        }

		/// <summary>
		/// keeps the details of screen settings.
		/// <para>
		/// method used for the form FormClosing event.
		/// </para>
		/// </summary>
		private void FormClosing_EventHandler(object sender, FormClosingEventArgs e)
        {
	        // check to see if the record is a new record and so save if so
	        if (editEngine1.RecordState == eRecordState.New)
	        {
		        // Called with no argument, unlike the field and logical editors, which pass true.
		        // It runs before IsUpdateValue is checked, so that check sees the synced values.
		        editEngine1.SyncControls();
	        }
	        // check to see if the record is unchanged new record but has been changed
	        else if ((editEngine1.RecordState == eRecordState.Idle) &&
		        editEngine1.IsNewChanged())
	        {
		        // Also syncs a record marked Unchanged whose new values were edited, so the prompt
		        // below covers it.
		        editEngine1.SyncControls();
	        }

	        // check to see if the record has been changed
	        if (editEngine1.IsUpdateValue)
	        {
		        // No is the default button. Answering No cancels the close and returns before
		        // Close, the layout store and Preserve run.
		        if (MessageBox.Show("The Edit has changed. " +
		                            "Are you sure you wish to close?",
		                            "Close",
		                            MessageBoxButtons.YesNo,
		                            MessageBoxIcon.Question,
		                            MessageBoxDefaultButton.Button2) == DialogResult.No)
		        {
			        // cancel the close operation
			        e.Cancel = true;
			        return;
		        }
	        }

			// let the EditEngine control do any required checks before closing
			editEngine1.Close();

			// using the process to store screen settings
			cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);

			// let the edit engine do any preservation it needs first
			editEngine1.Preserve();
        }
		#endregion
		#region EditEngine Events
		/// <summary>
		/// opens the EE Field window when the EE window wants to change something.
		/// <para>
		/// method used for the editEngine1 EditEngineShowFieldEditor event.
		/// </para>
		/// </summary>
		private void editEngine1_EditEngineShowFieldEditor(eModuleID moduleID, long recordID)
        {
			// create the module
			fEditEngineFieldWR2 fEditEngineField = new fEditEngineFieldWR2(CoreController, moduleID, recordID);

			// display the window modally
			fEditEngineField.ShowDialog();

			// rebuild these logical controls when the editor changes somtething.
			editEngine1.ReBuild();
        }

		/// <summary>
		/// opens the EE Logical window when the EE window wants to change something.
		/// <para>
		/// method used for the editEngine1 EditEngineShowLogicalEditor event.
		/// </para>
		/// </summary>
		private void editEngine1_EditEngineShowLogicalEditor(eModuleID moduleID, long recordID)
        {
			// create the module
			fEditEngineLogicalWR2 fEditEngineLogical = new fEditEngineLogicalWR2(CoreController, moduleID, recordID);

			// display the window modally
			fEditEngineLogical.ShowDialog();

			// rebuild these logical controls when the editor changes somtething.
			editEngine1.ReBuild();
		}

		/// <summary>
		/// opens the Record Lock User List window when the 
		/// EE window wants to show the list of edits that uses this logical condition.
		/// <para>
		/// method used for the editEngine1 EditEngineShowUserLockList event.
		/// </para>
		/// </summary>
		private void editEngine1_EditEngineShowUserLockList(long recordID)
		{
			// create the module
			fRecordLockUserList_UDE fRecordLockUserListUDE = new fRecordLockUserList_UDE(CoreController, 
																						eRecordLockListType.SameRecord, 
																						recordID,
						eEngineRuleType.Edit);

			// display the window modally
			fRecordLockUserListUDE.ShowDialog();
		}
		#endregion
        #region F Key Events handling methods
		/// <summary>
		///		Returns true if key has been processed
		/// </summary>
		private bool WhenKeyF5()
		{
			// Always returns true, so every F5 is marked handled and its character messages are
			// purged.
			editEngine1.DoCreateNew();

			return true;
		}

        /// <summary>
        /// F7 saves. It always reports handled.
        /// </summary>
        private bool WhenKeyF7()
        {
            editEngine1.DoSave();

            return true;
        }

		/// <summary>
		/// F9 deletes. It always reports handled.
		/// </summary>
		private bool WhenKeyF9()
		{
			editEngine1.DoDelete();

			return true;
		}
		#endregion
		#region OVERRIDE AREA
		#region PreProcessMessage
		/// <summary>
		///  ProcessKeyPreview
		///		Processes all key combinations through this function
		/// </summary>
		protected override bool ProcessKeyPreview(ref Message m)
		{
			// Stays null for character messages, which only reach the base handling.
			KeyEventArgs kea = null;

			// process the keys if they are not character messages
			//
			if (m.Msg == WM_CHAR || m.Msg == WM_SYSCHAR || m.Msg == WM_IME_CHAR) { if (dropCharMessages) return true; } else { dropCharMessages = false; }
			if (m.Msg != WM_CHAR &&
				m.Msg != WM_SYSCHAR &&
				m.Msg != WM_IME_CHAR)
			{
				// WParam carries the virtual-key code. ModifierKeys is OR-ed in, and KeyCode masks
				// it out again, so F7 matches with or without Shift or Ctrl.
				kea = new KeyEventArgs( (Keys)(int)m.WParam | ModifierKeys);

				// if the keys are being pressed
				//
				if (m.Msg == WM_KEYDOWN ||
					m.Msg == WM_SYSKEYDOWN)
				{
					// Shortcuts fire on key-down only. Key-up messages fall through to base
					// unhandled.
					TrappedKeyDown(kea);
				}

				// remove the control key sequences from the queue
				//
				if (kea.SuppressKeyPress)
				{
					// clear messages stuffed in message queue to handle the F1..F12
					// keys work way this extensively is cause voice capture controls
					// to run amouk with this

					RemovePendingMessages(WM_CHAR,		WM_CHAR);
					RemovePendingMessages(WM_SYSCHAR,	WM_SYSCHAR);
					RemovePendingMessages(WM_IME_CHAR,	WM_IME_CHAR);
				}

				// return as having been processed for normal handling.
				if (kea.Handled)
				{
					// True tells the framework the key was processed, so the focused control never
					// sees it.
					return kea.Handled;
				}
			}

			// if not processing anything, then default the handling
			return base.ProcessKeyPreview(ref m);
		}

		private bool dropCharMessages;

		/// <summary>
		/// Removes pending message
		/// </summary>
		private void RemovePendingMessages(int msgMin, int msgMax)
		{
			// if the form has been disposed of then just skip the APIs
			if (this.IsDisposed != true)
			{
				// Get any pending keystrokes and destroy them
				dropCharMessages = true; // WinForms: the character messages of this key are dropped in ProcessKeyPreview (no user32 PeekMessage under Mono)
			}
		}

		/// <summary>
		/// TrappedKeyDown
		///		Handles trapped key handling actions
		/// </summary>
		private void TrappedKeyDown(KeyEventArgs kea)
		{
			// F5
			if (kea.KeyCode == Keys.F5)
			{
				// KeyCode matches at most one of these blocks, so one action runs per press.
				if (WhenKeyF5())
				{
					// Handled becomes the return value of ProcessKeyPreview. SuppressKeyPress
					// makes it purge pending character messages.
					kea.Handled = true;
					kea.SuppressKeyPress = true;
				}
			}

            // F7
            if (kea.KeyCode == Keys.F7)
            {
                if (WhenKeyF7())
                {
                    kea.Handled = true;
                    kea.SuppressKeyPress = true;
                }
            }

            // F9
			if (kea.KeyCode == Keys.F9)
			{
				if (WhenKeyF9())
				{
					kea.Handled = true;
					kea.SuppressKeyPress = true;
				}
			}
		}
		#endregion
		#endregion
		#region Class Destructor
		/// <summary>
		/// Cleans up any resources being used.
		/// <para>
		/// Overridden for this screen 
		/// </para>
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// components is never assigned in this form, so it stays null and is skipped.
				if (components != null)
				{
					components.Dispose();
				}
			}
			// call the base version
			//
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// The Text set here is overwritten by the constructor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fEditEngineWR2));
			this.editEngine1 = new LORLANIX.WinRecs.EditEngine();
			this.SuspendLayout();
			// 
			// editEngine1
			// 
			this.editEngine1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.editEngine1.Location = new System.Drawing.Point(0, 0);
			this.editEngine1.Name = "editEngine1";
			this.editEngine1.Size = new System.Drawing.Size(1041, 661);
			this.editEngine1.TabIndex = 0;
			// 
			// fEditEngineWR2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1041, 661);
			this.Controls.Add(this.editEngine1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "fEditEngineWR2";
			this.Text = "Form1";
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	} 
}
