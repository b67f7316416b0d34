/*
 * A bare form that only manages its own window. It restores screen settings when loaded and saves
 * them when closing. Escape closes it, while the F1 and Enter keys are routed to handlers that do
 * nothing yet. It keeps the whole core controller and reaches user settings through
 * CoreControlDetail.
 */
using System;
using System.Windows.Forms;
using Xceed.DockingWindows;
using Xceed.Grid;
using Xceed.SmartUI;
using Xceed.Grid.Editors;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
	public class fWinRecsPatch : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Handlers are attached after InitializeComponent, and the controller is stored before
        /// Load can fire, which is when the Load handler needs it.
        /// </summary>
        public fWinRecsPatch(ICoreController coreController)
        {
            InitializeComponent();

            this.CoreController = coreController;
            this.Load += new System.EventHandler(fFindResults_Load);
            this.Shown += new EventHandler(this.fFindResults_Shown);
            this.KeyDown += new KeyEventHandler(this.fFindResults_KeyDown);
            this.FormClosing += new FormClosingEventHandler(this.fFindResults_FormClosing);
        }

        #region Private Properties

        /// <summary>
        /// Held so the Load and FormClosing handlers can reach CoreControlDetail.User.
        /// </summary>
        private ICoreController CoreController { get; set; }

        #endregion

        #region Set Up Strings
        private void SetUpStrings()
        {
            this.Text = "WRP - WinRecs Patch";
        }
        #endregion

        #region Load/Show/KeyDown/Close
        private void fFindResults_Load(object sender, System.EventArgs e)
        {
            // Passes 100 and 100 as the default size values.
            cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this, 100, 100);
        }

        private void fFindResults_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each recognized key goes to its own handler and returns, and all other keys are ignored.
        /// </summary>
        private void fFindResults_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.WhenKeyEscape();
                return;
            }
            else if (e.KeyCode == Keys.F1)
            {
                this.WhenKeyF1();
                return;
            }
            else if (e.KeyCode == Keys.Enter)
            {
                this.WhenKeyEnter();
                return;
            }
        }

        private void fFindResults_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Saves the window settings that Load restored, through the same user object.
            cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);
        }

        #endregion

        #region Event Routines

        private void WhenKeyEscape()
        {
            Close();
        }

        private void WhenKeyF1()
        {
        }

        private void WhenKeyEnter()
        {
            
        }

        #endregion

        #region Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose call.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region INITIALIZE COMPONENT  ! Initialize Component
        /// <summary>
        /// Title: INITIALIZE COMPONENT
        /// Description: Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fVisitHistoryFullList));
            this.SuspendLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #endregion

    }
}
