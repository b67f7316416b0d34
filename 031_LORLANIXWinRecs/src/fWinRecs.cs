using System;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using Xceed.SmartUI;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The main window: an MDI host for the dock window manager's module and side panels, with the
    /// main menu bar (File, Modules, Recent Records, Actions, View, Tools, Maintenance, Options). Written from
    /// its callers: cDynamicLoad (ctor, LogOff), the cWinRecsScreen*Menu builders (CoreController,
    /// mnu* items, RecentMenu) and cCheckLogInStatus (Close).
    /// </summary>
    public partial class fWinRecs : Form
    {
        public fWinRecs(eLaunchCode launchCode, ICoreController coreController)
        {
            this.LaunchCode = launchCode;
            this.CoreController = coreController;
            this.InitializeComponent();
            this.SetMenuText();
        }

        public ICoreController CoreController { get; private set; }

        public eLaunchCode LaunchCode { get; private set; }

        /// <summary>
        /// True when the user chose File > Log Off: cDynamicLoad then returns LogOff and sign-in is
        /// shown again; closing any other way ends the program.
        /// </summary>
        public bool LogOff { get; private set; }

        /// <summary>
        /// The user's recent records; set by cWinRecsScreenRecentMenu, kept on close.
        /// </summary>
        internal cRecentMenu RecentMenu { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The dock manager hosts every module and side panel, so it is built before the menus
            // (the Modules menu may open the last module at once). Both are in fWinRecs.Modules.cs.
            this.BuildDockWindows();
            this.BuildMenus();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel) { return; }
            this.SaveDockWindows();
        }

        /// <summary>
        /// fWinRecs.Modules.cs: the dock window manager (module and side panels, the View menu),
        /// the log-in status check and the five menu builders. While that file is out of the build
        /// (it needs the whole client: see its Compile Remove line) the window opens with the File
        /// menu only.
        /// </summary>
        partial void BuildDockWindows();

        partial void BuildMenus();

        /// <summary>
        /// Panel settings, the dock layout and the recent list are written back for the user.
        /// </summary>
        partial void SaveDockWindows();

        private void SetMenuText()
        {
            IStringResource text = this.CoreController.CoreControlDetail.StringResource;
            this.mnuFile.Text = text[eStringResourceMenus.File];
            this.mnuLogOff.Text = text[eStringResourceMenus.LogOff];
            this.mnuExit.Text = text[eStringResourceMenus.Exit];
            this.mnuModules.Text = text[eStringResourceMenus.Modules];
            this.mnuRecentRecords.Text = text[eStringResourceMenus.RecentRecords];
            this.mnuActions.Text = text[eStringResourceMenus.Actions];
            this.mnuActionsFind.Text = text[eStringResourceMenus.Find];
            this.mnuActionsNew.Text = text[eStringResourceMenus.New];
            this.mnuActionsEdit.Text = text[eStringResourceMenus.Edit];
            this.mnuActionsSave.Text = text[eStringResourceMenus.Save];
            this.mnuActionsCancel.Text = text[eStringResourceMenus.Cancel];
            this.mnuActionsDelete.Text = text[eStringResourceMenus.Delete];
            this.mnuActionsVerify.Text = text[eStringResourceMenus.Verify];
            this.mnuViewModuleMenu.Text = text[eStringResourceMenus.ViewModuleMenu];
            this.mnuTools.Text = text[eStringResourceMenus.Tools];
            this.mnuMaintenance.Text = text[eStringResourceMenus.Maintenance];
            this.mnuOptions.Text = text[eStringResourceMenus.Options];
        }

        #region menu events

        private void mnuLogOff_Click(object sender, SmartItemClickEventArgs e)
        {
            this.LogOff = true;
            this.Close();
        }

        private void mnuExit_Click(object sender, SmartItemClickEventArgs e)
        {
            this.LogOff = false;
            this.Close();
        }

        #endregion
    }
}
