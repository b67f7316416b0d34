using System;
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The modal window of every maintenance work (cLaunchMaintenanceWindow): it hosts the work
    /// type (toolbar, menu nodes, work area), opens the work area the settings name or the first
    /// one, asks before closing with unsaved changes and closes when the work terminates.
    /// Written from its caller and the work types it hosts.
    /// </summary>
    public partial class fMaintenance : Form
    {
        public fMaintenance(ICoreController coreController, IMaintenanceWorkType maintenanceWorkType, IMaintenanceSettings maintenanceSettings)
        {
            InitializeComponent();

            CoreController = coreController;
            MaintenanceWorkType = maintenanceWorkType;
            MaintenanceSettings = maintenanceSettings;

            // Every work type the loaders build is a control (MaintenanceWorkType).
            Control workTypeAsControl = (Control)maintenanceWorkType;
            workTypeAsControl.Dock = DockStyle.Fill;
            workTypeAsControl.Visible = true;
            pnlWorkType.Controls.Add(workTypeAsControl);

            MaintenanceWorkType.MaintenanceTerminate += new MaintenanceTerminateEventHandler(maintenanceWorkType_MaintenanceTerminate);
            MaintenanceWorkType.Build();
            MaintenanceWorkType.FillMaintenanceSettings(MaintenanceSettings);

            Text = MaintenanceWorkType.FormCaption;

            KeyPreview = true;
            // The first work area opens once the window is on the screen: under Mono, Load runs before the X window is mapped,
            // and a work area's Fill may pump messages (its progress bar's DoEvents) while the window says it is Visible.
            Shown += new EventHandler(fMaintenance_Shown);
            FormClosing += new FormClosingEventHandler(fMaintenance_FormClosing);
            KeyDown += new KeyEventHandler(fMaintenance_KeyDown);
        }

        private ICoreController CoreController { get; set; }
        private IMaintenanceWorkType MaintenanceWorkType { get; set; }
        private IMaintenanceSettings MaintenanceSettings { get; set; }

        private void fMaintenance_Shown(object sender, EventArgs e)
        {
            MaintenanceWorkType.SelectDefault();
        }

        /// <summary>
        /// Unsaved changes: Yes closes without saving, anything else keeps the window open.
        /// </summary>
        private void fMaintenance_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MaintenanceWorkType.CheckUpdated())
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, CoreController.CoreControlDetail.StringResource[eStringResourceMessages.CancelChangesConfirm]) != eMessageResponse.Yes)
                {
                    e.Cancel = true;
                    return;
                }
            }

            MaintenanceWorkType.KeepSettings();
        }

        /// <summary>
        /// Escape closes the window (asking first when something changed); a function key goes to the work type's toolbar.
        /// </summary>
        private void fMaintenance_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (MaintenanceWorkType is MaintenanceWorkType workType)
            {
                workType.PerformKey(e.KeyCode);
            }
        }

        private void maintenanceWorkType_MaintenanceTerminate()
        {
            Close();
        }
    }
}
