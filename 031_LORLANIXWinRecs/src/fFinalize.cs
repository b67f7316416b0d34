/*
 * Shows a small progress window that winds up a user's session. Once the form is shown, it runs
 * the user-settings saver, clears record and batch locks, updates the login audit and deletes the
 * login track, then closes itself. The saver reports progress through an event while it runs, and
 * each later step advances the same bar. Screen settings are applied on load and stored again on
 * closing.
 */
using System;
using System.Text;
using System.Windows.Forms;

using LORLANIX.Common;
using LORLANIX.ModuleManagement;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs
{
    public partial class fFinalize : Form
    {
        public fFinalize(LORLANIX.ClassInterfaces.ICoreController coreController)
        {
            this.CoreController = coreController;
            InitializeComponent();

            // Leaves room for the saver's progress plus the later steps; with 10 user settings the
            // maximum is 15.
            this.progressPanel1.Maximum = coreController.CoreControlDetail.User.UserSettings.Count + 5;

            Load += new EventHandler(this.FormLoad_EventHandler);
            Shown += new EventHandler(this.FormShown_EventHandler);
            FormClosing += new FormClosingEventHandler(this.FormClosing_EventHandler);
        }
        private LORLANIX.ClassInterfaces.ICoreController CoreController { get; set; }

        private void SetCaption()
        {
            var s = new StringBuilder();
            s.Append(this.CoreController.CoreControlDetail.StringResource[LORLANIX.ClassInterfaces.eStringResourceCaptions.LORLANIX]);
            s.Append(cVersion.GetInstance().DisplayVersion);
            this.Text = s.ToString();
        }

        private void FinalizeWinRecs()
        {
            var userSettingsSaver = new cUserSettingsSaver(this.CoreController.CoreControlDetail.User);
            userSettingsSaver.UpdateSettingProgress += this.userSettingsSaver_UpdateSettingProgress;

            userSettingsSaver.Execute();

            // Detaching after Execute means any later progress events from this saver no longer
            // reach the form.
            userSettingsSaver.UpdateSettingProgress -= this.userSettingsSaver_UpdateSettingProgress;

            cRecordLock.Clear(this.CoreController.CoreControlDetail.User);
            this.UpdateProgress(this.progressPanel1.Value + 1);

            cBatchLock.Clear(this.CoreController.CoreControlDetail.User);
            this.UpdateProgress(this.progressPanel1.Value + 1);

            cLogInAudit.Update();
            this.UpdateProgress(this.progressPanel1.Value + 1);

            this.CoreController.CoreControlDetail.UserLogInTrack.Delete();
            // The last step jumps straight to the maximum, so the bar ends full whatever values
            // the earlier steps reached.
            this.UpdateProgress(this.progressPanel1.Maximum);

            // Closing here raises FormClosing, which stores the screen settings before the window
            // goes away.
            Close();
        }

        private void UpdateProgress(int progress)
        {
            // Caps values above the maximum; with a maximum of 15, a request for 17 sets 15.
            if (progress > this.progressPanel1.Maximum)
                progress = this.progressPanel1.Maximum;

            this.progressPanel1.Value = progress;
            // The work runs on the UI thread, so the form is repainted and messages are pumped
            // here to let the bar visibly move between steps.
            Invalidate();
            Refresh();
            Application.DoEvents();
        }

        private void FormLoad_EventHandler(object sender, EventArgs e)
        {
            cScreenSettingsSetup.Execute(this.CoreController.CoreControlDetail.User, this);
            this.SetCaption();
        }

        private void FormShown_EventHandler(object sender, EventArgs e)
        {
            // Running from Shown rather than Load means the window is already on screen before the
            // blocking work starts.
            this.FinalizeWinRecs();
        }

        private void FormClosing_EventHandler(object sender, FormClosingEventArgs e)
        {
            cScreenSettingsKeep.Execute(this.CoreController.CoreControlDetail.User, this);
        }

        private void userSettingsSaver_UpdateSettingProgress(int progress)
        {
            this.UpdateProgress(progress);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            if (disposing)
            {
                Load -= new EventHandler(this.FormLoad_EventHandler);
                Shown -= new EventHandler(this.FormShown_EventHandler);

                this.CoreController = null;

                this.smartStatusBar1.Dispose();
                this.progressPanel1.Dispose();
                this.timer.Dispose();
                this.picLogo.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
