using System;
using System.Data;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The update history of a maintenance record (who saved it, when), shown under the control
    /// file screens (fControlFile*). Declared nowhere: written from its callers (Build, KeepSettings)
    /// over cFetchMaintenanceHistory, the audit trail query of AUD_MaintenanceAudit.
    /// </summary>
    public class MaintenanceHistory : UserControl
    {
        private readonly ListView lvHistory;

        public MaintenanceHistory()
        {
            this.lvHistory = new ListView();
            this.lvHistory.Dock = DockStyle.Fill;
            this.lvHistory.View = View.Details;
            this.lvHistory.FullRowSelect = true;
            this.lvHistory.Columns.Add("User", 200);
            this.lvHistory.Columns.Add("Time", 160);
            this.Controls.Add(this.lvHistory);
        }

        /// <summary>
        /// Lists the saved updates of the record (recordID, filterKey) of the work type, newest first.
        /// </summary>
        public void Build(ICoreController coreController, eMaintenanceWorkType workType, eOperation operation, long recordID, string filterKey)
        {
            this.lvHistory.Items.Clear();
            DataSet history = cFetchMaintenanceHistory.Execute(workType, recordID, filterKey);
            if (history == null || history.Tables.Count == 0) { return; }
            foreach (DataRow row in history.Tables[0].Rows)
            {
                this.lvHistory.Items.Add(new ListViewItem(new[] { Convert.ToString(row[0]), Convert.ToString(row[1]) }));
            }
        }

        public void KeepSettings()
        {
        }
    }
}
