using System;
using System.Collections.Generic;
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Tools > Purge/Recover (cLoadToolsWorkType, hosted by fMaintenance): the deleted records of
    /// each kind (the IPurgeRecoverType lists PurgeRecoverCPI, DAD, NACRS, VH, DEF, IRRS, CCMR) in a
    /// list on the left, the selected kind's records on the right, and Recover / Purge buttons that
    /// act on the records checked there. Declared nowhere: written from its caller
    /// (ctor(coreController), used as an IMaintenanceWorkType).
    /// </summary>
    public class PurgeRecover : UserControl, IMaintenanceWorkType
    {
        private ListBox lstTypes;
        private Panel pnlType;
        private Panel pnlButtons;
        private Button btnRecover;
        private Button btnPurge;
        private readonly List<IPurgeRecoverType> purgeRecoverTypes = new List<IPurgeRecoverType>();

        public PurgeRecover(ICoreController coreController)
        {
            CoreController = coreController;

            lstTypes = new ListBox { Dock = DockStyle.Left, Width = 220, IntegralHeight = false };
            pnlType = new Panel { Dock = DockStyle.Fill };
            pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            btnPurge = new Button { Text = "Purge", Dock = DockStyle.Right, Width = 90 };
            btnRecover = new Button { Text = "Recover", Dock = DockStyle.Right, Width = 90 };
            pnlButtons.Controls.Add(btnRecover);
            pnlButtons.Controls.Add(btnPurge);
            Controls.Add(pnlType);
            Controls.Add(lstTypes);
            Controls.Add(pnlButtons);

            lstTypes.SelectedIndexChanged += new EventHandler(lstTypes_SelectedIndexChanged);
            btnRecover.Click += new EventHandler(btnRecover_Click);
            btnPurge.Click += new EventHandler(btnPurge_Click);
        }

        public event MaintenanceTerminateEventHandler MaintenanceTerminate;

        public eMaintenanceWorkType WorkType
        {
            get { return eMaintenanceWorkType.PurgeRecover; }
        }

        public string FormCaption
        {
            get { return CoreController.CoreControlDetail.StringResource[eStringResourceMenus.ToolPurgeRecover]; }
        }

        private ICoreController CoreController { get; set; }

        private IPurgeRecoverType Current
        {
            get { return lstTypes.SelectedIndex < 0 ? null : purgeRecoverTypes[lstTypes.SelectedIndex]; }
        }

        /// <summary>
        /// Each kind fills its list of deleted records when it is created.
        /// </summary>
        public void Build()
        {
            purgeRecoverTypes.Add(new PurgeRecoverCPI(CoreController));
            purgeRecoverTypes.Add(new PurgeRecoverDAD(CoreController));
            purgeRecoverTypes.Add(new PurgeRecoverNACRS(CoreController));
            purgeRecoverTypes.Add(new PurgeRecoverVH(CoreController));
            purgeRecoverTypes.Add(new PurgeRecoverDEF(CoreController));
            purgeRecoverTypes.Add(new PurgeRecoverIRRS(CoreController));
            purgeRecoverTypes.Add(new PurgeRecoverCCMR(CoreController));

            RefreshTitles();
        }

        public void FillMaintenanceSettings(IMaintenanceSettings maintenanceSettings)
        {
        }

        public void KeepSettings()
        {
        }

        public void SelectDefault()
        {
            if (lstTypes.Items.Count > 0 && lstTypes.SelectedIndex < 0)
            {
                lstTypes.SelectedIndex = 0;
            }
        }

        public void ShowMenuItem(eMaintenanceMenu maintenanceMenu, bool show)
        {
        }

        public void ShowToolItem(eMaintenanceAction maintenanceAction, bool show)
        {
        }

        public void UnlockToolItem(eMaintenanceAction maintenanceAction, bool unlock)
        {
        }

        public void UpdateLabel(string label)
        {
        }

        /// <summary>
        /// Purge and recover act at once; nothing is left unsaved.
        /// </summary>
        public bool CheckUpdated()
        {
            return false;
        }

        /// <summary>
        /// The titles carry each kind's record count, so they are read again after every action.
        /// </summary>
        private void RefreshTitles()
        {
            int selected = lstTypes.SelectedIndex;
            lstTypes.BeginUpdate();
            lstTypes.Items.Clear();
            foreach (IPurgeRecoverType purgeRecoverType in purgeRecoverTypes)
            {
                lstTypes.Items.Add(purgeRecoverType.Title);
            }
            lstTypes.EndUpdate();
            if (selected >= 0 && selected < lstTypes.Items.Count)
            {
                lstTypes.SelectedIndex = selected;
            }
        }

        private void lstTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Current == null || pnlType.Controls.Contains((Control)Current)) { return; }
            pnlType.Controls.Clear();
            Control control = (Control)Current;
            control.Dock = DockStyle.Fill;
            pnlType.Controls.Add(control);
        }

        private void btnRecover_Click(object sender, EventArgs e)
        {
            if (Current == null || Current.RecoverCount <= 0) { return; }
            Current.Recover();
            RefreshTitles();
        }

        private void btnPurge_Click(object sender, EventArgs e)
        {
            if (Current == null || Current.PurgeCount <= 0) { return; }
            if (cShowMessageWindow.Execute(eMessageType.Question, "The checked records will be purged, this can not be undone. Are you sure want to continue?") != eMessageResponse.Yes)
            {
                return;
            }
            Current.Purge();
            RefreshTitles();
        }
    }
}
