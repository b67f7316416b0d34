using System;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    /// <summary>
    /// Modal editor for one logical condition, chosen by module ID and record key. The hosted
    /// EEngineLogical control does the editing. This form adds the F5/F7/F9 shortcuts, the prompt
    /// before discarding changes and the saved window layout.
    /// </summary>
    public class fEditEngineLogicalWR2 : Form
    {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_CHAR = 0x102;
        private const int WM_SYSKEYDOWN = 0x104;
        private const int WM_SYSCHAR = 0x106;
        private const int WM_IME_CHAR = 0x286;
        private System.ComponentModel.IContainer components;
        private LORLANIX.WinRecs.EditEngineControls.EEngineLogical eEngineLogical1;
        #region Constructors and Destructor
        /// <summary>
        /// constructor to instantiate the class
        /// </summary>
        public fEditEngineLogicalWR2(ICoreController coreController, eModuleID moduleID, long recordKey)
        {
            // Must run first: eEngineLogical1 is created in InitializeComponent, and the event
            // hookups below would hit a null field without it.
            InitializeComponent();

            CoreController = coreController;

            ModuleID = moduleID;

            RecordKey = recordKey;

            // Replaces the caption set in InitializeComponent.
            this.Text = "WinRecs Tools - EMT Editor: Logical Conditions Editor ";

            // The stored module ID and record key are only used once Load runs, after the saved
            // layout has been applied.
            this.Load += new EventHandler(this.FormLoad_EventHandler);

            // overridden to prevent form closing
            this.FormClosing += new FormClosingEventHandler(this.FormClosing_EventHandler);

            // event handler for triggering the field editor from the logical controls
            eEngineLogical1.EditEngineShowFieldEditor += new EditEngineShowFieldEditorEvent(this.eEngineLogical1_EditEngineShowFieldEditor);

            // event handler for triggering the logical editor from the logical controls
            eEngineLogical1.EditEngineShowLogicalEditor += new EditEngineShowLogicalEditorEvent(this.eEngineLogical1_EditEngineShowLogicalEditor);

			// event handler for triggering the record lock user list from the edit controls
			eEngineLogical1.EELogicalShowUserLockList += new EELogicalShowUserLockListEvent(this.eEngineLogical1_EELogicalShowUserLockList);

			// disable irrelevant items
			eEngineLogical1.EnableMultiFormControls(false);

			// disable irrelevant items
			eEngineLogical1.HideMultiFormControls(true);
		}
		#endregion
        #region Private Properties
        /// <summary>
        /// controller object
        /// </summary>
        private ICoreController CoreController { get; set; }

        /// <summary>
        /// moduleID of where the edit is stored
        /// </summary>
        private eModuleID ModuleID { get; set; }

        /// <summary>
        /// record key of the edit
        /// </summary>
        private long RecordKey { get; set; }
        #endregion
		#region F Key Events handling methods
		/// <summary>
		///		Returns true if key has been processed
		/// </summary>
		private bool WhenKeyF5()
		{
			// F5 creates a new record. It always returns true, so TrappedKeyDown marks every F5 as
			// handled and drops its character messages.
			eEngineLogical1.DoCreateNew();

			return true;
		}

        /// <summary>
        /// F7 saves. Like F5, it always reports the key as handled.
        /// </summary>
        private bool WhenKeyF7()
        {
            eEngineLogical1.DoSave();

            return true;
        }

		/// <summary>
		/// F9 deletes. It always reports the key as handled.
		/// </summary>
		private bool WhenKeyF9()
		{
			eEngineLogical1.DoDelete();

			return true;
		}
		#endregion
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
			// Restores the user's saved layout before the control is built.
			cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this, 100, 100);

			// use the passed parameters to build the screen context
			eEngineLogical1.Build(CoreController, ModuleID, RecordKey);

            // disable irrelevant items
			eEngineLogical1.HideMultiFormControls(true);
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
			if (eEngineLogical1.RecordState == eRecordState.New)
			{
				// Syncs before the IsUpdateValue check below, so that check sees the values as
				// they stand after syncing.
				eEngineLogical1.SyncControls(true);
			}
			// check to see if the record is unchanged new record but has been changed
			else if ((eEngineLogical1.RecordState == eRecordState.Idle) &&
				eEngineLogical1.IsNewChanged())
			{
                // Same sync for a record still marked Unchanged whose new-record values were
                // edited, so the check below covers it too.
                eEngineLogical1.SyncControls(true);
			}

			// check to see if the record has been changed
			if (eEngineLogical1.IsUpdateValue)
			{
				// No is the default button, so Enter keeps the window open. Answering No cancels
				// the close and returns before Close, the layout store and Preserve run.
				if (MessageBox.Show("The Logical condition has changed. " +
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

            // let the EEngineLogical control do any required checks before closing
			eEngineLogical1.Close();

			// using the process to store screen settings
			cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);

            // let the edit engine logical do any preservation it needs first
            eEngineLogical1.Preserve();
		}
		#endregion
		#region eEngineLogical1 Events
		/// <summary>
		/// opens the EE Field window when the EE Logical window wants to change something.
		/// <para>
		/// method used for the eEngineLogical1 EditEngineShowFieldEditor event.
		/// </para>
		/// </summary>
		private void eEngineLogical1_EditEngineShowFieldEditor(eModuleID moduleID, long recordID)
		{
			// create the module
			fEditEngineFieldWR2 fEditEngineField = new fEditEngineFieldWR2(CoreController, moduleID, recordID);

			// display the window modally
			fEditEngineField.ShowDialog();

			// rebuild these logical controls when the editor changes somtething.
			eEngineLogical1.ReBuild();
		}

		/// <summary>
		/// opens the EE Logical window when the EE Logical window wants to change something.
		/// <para>
		/// method used for the eEngineLogical1 EditEngineShowLogicalEditor event.
		/// </para>
		/// </summary>
		private void eEngineLogical1_EditEngineShowLogicalEditor(eModuleID moduleID, long recordID)
		{
			// create the module
			fEditEngineLogicalWR2 fEditEngineLogical = new fEditEngineLogicalWR2(CoreController, moduleID, recordID);

			// display the window modally
			fEditEngineLogical.ShowDialog();

			// rebuild these logical controls when the editor changes somtething.
			eEngineLogical1.ReBuild();
		}

		/// <summary>
		/// opens the Record Lock User List window when the 
		/// EE Logical window wants to show the list of edits that uses this logical condition.
		/// <para>
		/// method used for the eEngineLogical1 EELogicalShowUserLockList event.
		/// </para>
		/// </summary>
		private void eEngineLogical1_EELogicalShowUserLockList(long recordID)
		{
			// create the module
			fRecordLockUserList_UDE fRecordLockUserListUDE = new fRecordLockUserList_UDE(CoreController, 
																						eRecordLockListType.SameRecord, 
																						recordID,
																						eEngineRuleType.Logic);

			// display the window modally
			fRecordLockUserListUDE.ShowDialog();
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
			// Stays null for character messages, which go straight to the base handling.
			KeyEventArgs kea = null;

			// process the keys if they are not character messages
			//
			if (m.Msg == WM_CHAR || m.Msg == WM_SYSCHAR || m.Msg == WM_IME_CHAR) { if (dropCharMessages) return true; } else { dropCharMessages = false; }
			if (m.Msg != WM_CHAR &&
				m.Msg != WM_SYSCHAR &&
				m.Msg != WM_IME_CHAR)
			{
				// For key messages WParam holds the virtual-key code. OR-ing in ModifierKeys gives
				// full key data, and KeyCode strips the modifiers again, so F5 still matches with
				// Ctrl or Shift held.
				kea = new KeyEventArgs( (Keys)(int)m.WParam | ModifierKeys);

				// if the keys are being pressed
				//
				if (m.Msg == WM_KEYDOWN ||
					m.Msg == WM_SYSKEYDOWN)
				{
					// Only key-down messages run the shortcuts. Key-up messages leave Handled
					// false and fall through to base.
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
					// Returning true keeps the key from reaching the focused control.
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
				// These are separate ifs, but KeyCode can match only one, so one action runs per
				// press.
				if (WhenKeyF5())
				{
					// Handled makes ProcessKeyPreview return true. SuppressKeyPress makes it purge
					// the queued character messages.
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
				// components is never assigned in this form, so this check is what keeps Dispose
				// from throwing.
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
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fEditEngineLogicalWR2));
			this.eEngineLogical1 = new LORLANIX.WinRecs.EditEngineControls.EEngineLogical();
			this.SuspendLayout();
			// 
			// eEngineLogical1
			// 
			this.eEngineLogical1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.eEngineLogical1.Location = new System.Drawing.Point(0, 0);
			this.eEngineLogical1.Name = "eEngineLogical1";
			this.eEngineLogical1.Size = new System.Drawing.Size(828, 565);
			this.eEngineLogical1.TabIndex = 0;
			// 
			// fEditEngineLogicalWR2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(828, 565);
			this.Controls.Add(this.eEngineLogical1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.Name = "fEditEngineLogicalWR2";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "EMT: Field Conditions";
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	} 
}
