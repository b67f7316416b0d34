/*
 * Shows a privacy message taken from the user's profile in a read-only text box and records
 * whether the user accepted it. The constructor loads the text at once, so HasMessage can be read
 * before the form is shown. Accept turns true only through the Accept button. Decline, Escape and
 * any other close leave it false. Screen settings for the current user are applied on Load and
 * passed to cScreenSettingsKeep on FormClosing, which runs on every close path because each one
 * goes through Form.Close.
 */
using System;
using Xceed.Editors;
using System.Windows.Forms;
using Xceed.SmartUI;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using System.Data;
namespace LORLANIX.WinRecs
{
    public partial class PrivacyMessage : Form
    {
        public PrivacyMessage(ICoreController coreController)
        {
            InitializeComponent();

            this.CoreController = coreController;
            // Fill reads the profile through CoreController, so it has to run after the assignment
            // above.
            this.HasMessage = this.Fill();
            // Accept starts false so that every close other than the Accept button counts as not
            // accepted.
            this.Accept = false;

            this.Load += this.fPrivacyMessage_Load;
            this.KeyDown += this.fPrivacyMessage_KeyDown;
            this.FormClosing += this.fPrivacyMessage_FormClosing;
            this.wbtnAccept.Click += this.wbtnAccept_Click;
            this.wbtnDecline.Click += this.wbtnDecline_Click;
        }

        #region properties
        private ICoreController CoreController { get; set; }
        private DataSet ds { get; set; }
        public bool HasMessage { get; private set; }
        public bool Accept {get;private set;}
        #endregion

        #region methods
        private void SetCaption()
        {
        }

        /// <summary>
        /// true when there is a message to display
        /// </summary>
        private bool Fill()
        {
            // A message made only of spaces trims to length 0, so HasMessage is false and the text
            // box stays empty. For example, "   " returns false here.
            if (this.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.PrivacyMessage).Trim().Length == 0)
            {
                return false;
            }
            this.richTextBox1.Text = this.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.PrivacyMessage);
            return true;
        }

        private void CloseForm()
        {
            this.Close();
        }
        #endregion

        #region eventScreen
        private void fPrivacyMessage_Load(object sender, EventArgs e)
        {
            // The matching save happens in fPrivacyMessage_FormClosing, so whatever this call sets
            // up is handed back to cScreenSettingsKeep when the form closes.
            cScreenSettingsSetup.Execute(this.CoreController.CoreControlDetail.User, this, 90, 90);
            this.banner.Initialize(eBanner.Blue, "LORLANIX WinRecs 3.0", false);
            this.banner.Inactive();
            this.SetCaption();
        }

        private void fPrivacyMessage_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Escape reaches this handler even when the text box
            // has focus. Escape leaves Accept unchanged, so it has the same effect as Decline.
            if (e.KeyCode == Keys.Escape)
            {
                this.CloseForm();
            }
        }
        
        private void fPrivacyMessage_FormClosing(object sender, FormClosingEventArgs e)
        {
            cScreenSettingsKeep.Execute(this.CoreController.CoreControlDetail.User, this);
        }

        private void wbtnAccept_Click(object sender, EventArgs e)
        {
            // Accept is set before closing so the value is already in place when FormClosing runs
            // and when the caller reads it afterwards.
            this.Accept = true;
            this.CloseForm();
        }

        private void wbtnDecline_Click(object sender, EventArgs e)
        {
            this.Accept = false;
            this.CloseForm();
        }
        #endregion

        
    }
}
