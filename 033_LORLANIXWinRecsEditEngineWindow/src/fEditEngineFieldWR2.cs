using System;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    /// <summary>
    /// Modal editor for one field condition, chosen by module ID and record key. Unlike the logical
    /// editor, it opens no further editors. It only shows the list of logical conditions that use
    /// this field condition.
    /// </summary>
    public class fEditEngineFieldWR2 : Form
    {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_CHAR = 0x102;
        private const int WM_SYSKEYDOWN = 0x104;
        private const int WM_SYSCHAR = 0x106;
        private const int WM_IME_CHAR = 0x286;

        private System.ComponentModel.IContainer components;

        private LORLANIX.WinRecs.EditEngineControls.EEngineField eEngineField1;

        #region Constructors and Destructor
        /// <summary>
        /// constructor to instantiate the class
        /// </summary>
        public fEditEngineFieldWR2(ICoreController coreController, eModuleID moduleID, long recordKey)
        {
            // Must come first: eEngineField1 is created here, and the hookup below uses it.
            InitializeComponent();

            CoreController = coreController;

            ModuleID = moduleID;

            RecordKey = recordKey;

            // Overrides the "Edit Engine: Field Conditions" caption set in InitializeComponent.
            this.Text = "WinRecs Tools - EMT Editor: Field Conditions Editor ";

            // Building is left to Load, after the saved layout is restored.
            this.Load += new EventHandler(this.FormLoad_EventHandler);

            // overridden to prevent form closing
            this.FormClosing += new FormClosingEventHandler(this.FormClosing_EventHandler);

			// event handler for triggering the record lock user list from the edit controls
			eEngineField1.EEFieldShowUserLockList += new EEFieldShowUserLockListEvent(this.eEngineField1_EEFieldShowUserLockList);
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
			// F5 creates a new field condition. Returning true always marks the key handled and
			// purges its character messages.
			eEngineField1.DoCreateNew();

			return true;
		}

        /// <summary>
        /// F7 saves and always reports handled.
        /// </summary>
        private bool WhenKeyF7()
        {
            eEngineField1.DoSave();

            return true;
        }

		/// <summary>
		/// F9 deletes and always reports handled.
		/// </summary>
		private bool WhenKeyF9()
		{
			eEngineField1.DoDelete();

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
			// Layout is restored before Build fills the control.
			cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this, 100, 100);

			// use the passed parameters to build the screen context
			eEngineField1.Build(CoreController, ModuleID, RecordKey);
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
			if (eEngineField1.RecordState == eRecordState.New)
			{
				// Syncing first lets the IsUpdateValue check below see the new record's current
				// values.
				eEngineField1.SyncControls(true);
			}
			// check to see if the record is unchanged new record but has been changed
			else if ((eEngineField1.RecordState == eRecordState.Idle) &&
				eEngineField1.IsNewChanged())
			{
                // Covers a record marked Unchanged whose new-record values were nevertheless
                // edited.
                eEngineField1.SyncControls(true);
			}

			// check to see if the record has been changed
			if (eEngineField1.IsUpdateValue)
			{
				// No is the default button, so Enter keeps the window. No cancels the close and
				// skips Close, the layout store and Preserve.
				if (MessageBox.Show("The Field condition has changed. " +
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

            // let the EEngineField control do any required checks before closing
			eEngineField1.Close();

			// using the process to store screen settings
			cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);

            // let the edit engine field do any preservation it needs first
            eEngineField1.Preserve();
		}
		#endregion
        #region eEngineField1 Events
        /// <summary>
        /// opens the Record Lock User List window when the 
        /// EE Field window wants to show the list of logical conditions that uses this field condition.
        /// <para>
        /// method used for the eEngineField1 EEFieldShowUserLockList event.
        /// </para>
        /// </summary>
        private void eEngineField1_EEFieldShowUserLockList(long recordID)
        {
            // create the module
            fRecordLockUserList_UDE fRecordLockUserListUDE = new fRecordLockUserList_UDE(CoreController,
                                                                                        eRecordLockListType.SameRecord,
                                                                                        recordID,
                                                                                        eEngineRuleType.Field);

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
            // Stays null for character messages. Those skip to base handling.
            KeyEventArgs kea = null;

            // process the keys if they are not character messages
            //
            if (m.Msg == WM_CHAR || m.Msg == WM_SYSCHAR || m.Msg == WM_IME_CHAR) { if (dropCharMessages) return true; } else { dropCharMessages = false; }
            if (m.Msg != WM_CHAR &&
                m.Msg != WM_SYSCHAR &&
                m.Msg != WM_IME_CHAR)
            {
                // KeyCode masks off the OR-ed ModifierKeys, so F9 matches whether or not a
                // modifier is held.
                kea = new KeyEventArgs((Keys)(int)m.WParam | ModifierKeys);

                // if the keys are being pressed
                //
                if (m.Msg == WM_KEYDOWN ||
                    m.Msg == WM_SYSKEYDOWN)
                {
                    // Only key-down messages trigger shortcuts. Key-up messages reach base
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

                    RemovePendingMessages(WM_CHAR, WM_CHAR);
                    RemovePendingMessages(WM_SYSCHAR, WM_SYSCHAR);
                    RemovePendingMessages(WM_IME_CHAR, WM_IME_CHAR);
                }

                // return as having been processed for normal handling.
                if (kea.Handled)
                {
                    // True stops the key before the focused control gets it.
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
                // Only one KeyCode can match, so each press runs at most one action.
                if (WhenKeyF5())
                {
                    // Handled is what ProcessKeyPreview returns. SuppressKeyPress makes it purge
                    // pending character messages.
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
				// components is never assigned in this form, so this check prevents a null call.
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
		/// The caption set here is replaced in the constructor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fEditEngineFieldWR2));
			this.eEngineField1 = new LORLANIX.WinRecs.EditEngineControls.EEngineField();
			this.SuspendLayout();
			// 
			// eEngineField1
			// 
			this.eEngineField1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.eEngineField1.Location = new System.Drawing.Point(0, 0);
			this.eEngineField1.Name = "eEngineField1";
			this.eEngineField1.Size = new System.Drawing.Size(828, 565);
			this.eEngineField1.TabIndex = 0;
			// 
			// fEditEngineFieldWR2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(828, 565);
			this.Controls.Add(this.eEngineField1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.Name = "fEditEngineFieldWR2";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Edit Engine: Field Conditions";
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	} 
}
