using System;
using System.Data;
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Left panel of fMaintenanceLookUpMerge: the look up rows whose validate code occurs more than
    /// once (cFetchLookUpMergeTargets), narrowed by a search text. Selecting a row raises
    /// MaintenanceMergeTargetSelect with its record ID and validate code; emptying the list raises
    /// MaintenanceMergeTargetClear. Declared nowhere: written from its callers (only the members
    /// called), beside MaintenanceMergeSourceLU.
    /// </summary>
    public class MaintenanceMergeTargetLU : UserControl
    {
        private TextBox txtSearch;
        private ListView lvTargets;

        public event MaintenanceMergeTargetSelectEvent MaintenanceMergeTargetSelect;
        public event MaintenanceMergeTargetClearEvent MaintenanceMergeTargetClear;

        public MaintenanceMergeTargetLU()
        {
            txtSearch = new TextBox { Dock = DockStyle.Top };
            lvTargets = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false };
            Controls.Add(lvTargets);
            Controls.Add(txtSearch);

            txtSearch.KeyDown += new KeyEventHandler(txtSearch_KeyDown);
            lvTargets.SelectedIndexChanged += new EventHandler(lvTargets_SelectedIndexChanged);
        }

        private ICoreController CoreController { get; set; }
        private cMaintenanceWorkAreaTypeAttributes LookUpLayout { get; set; }

        public void Build(ICoreController coreController, cMaintenanceWorkAreaTypeAttributes lookUpLayout)
        {
            Build(coreController, lookUpLayout, 0);
        }

        /// <summary>
        /// Fills the list again and selects the row of targetID (after a merge), else the first row.
        /// </summary>
        public void Build(ICoreController coreController, cMaintenanceWorkAreaTypeAttributes lookUpLayout, long targetID)
        {
            CoreController = coreController;
            LookUpLayout = lookUpLayout;

            if (lvTargets.Columns.Count == 0)
            {
                foreach (string column in new[] { "UserCode", "ValidCode", "UserDesc", "ValidFrom", "ValidTo" })
                {
                    lvTargets.Columns.Add(column, cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["maintMergeTarget_ColW_" + column], 100));
                }
            }

            Fill(targetID);
        }

        public void KeepSettings()
        {
            if (CoreController == null) { return; }

            foreach (ColumnHeader column in lvTargets.Columns)
            {
                CoreController.CoreControlDetail.User.UserSettings["maintMergeTarget_ColW_" + column.Text] = column.Width.ToString();
            }
        }

        private void Fill(long targetID)
        {
            lvTargets.BeginUpdate();
            lvTargets.Items.Clear();

            using (DataSet set = cFetchLookUpMergeTargets.Execute(CoreController, LookUpLayout, txtSearch.Text))
            {
                foreach (System.Data.DataRow record in set.Tables[0].Rows)
                {
                    ListViewItem item = new ListViewItem(ColumnText(record, "UserCodeColumn"));
                    item.SubItems.Add(ColumnText(record, "ValidateCodeColumn"));
                    item.SubItems.Add(ColumnText(record, "UserDescriptionColumn"));
                    item.SubItems.Add(ColumnText(record, "ValidFromColumn"));
                    item.SubItems.Add(ColumnText(record, "ValidToColumn"));
                    item.Tag = cCommonMethods.ParseLong(record[0].ToString());
                    lvTargets.Items.Add(item);
                }
            }

            lvTargets.EndUpdate();

            if (lvTargets.Items.Count == 0)
            {
                MaintenanceMergeTargetClear?.Invoke();
                return;
            }

            ListViewItem select = lvTargets.Items[0];
            foreach (ListViewItem item in lvTargets.Items)
            {
                if ((long)item.Tag == targetID) { select = item; break; }
            }
            select.Selected = true;
        }

        /// <summary>
        /// The layout names the columns; a column the layout leaves empty is not selected.
        /// </summary>
        private string ColumnText(System.Data.DataRow record, string layoutKey)
        {
            string column = LookUpLayout[layoutKey];
            if (string.IsNullOrEmpty(column) || !record.Table.Columns.Contains(column)) { return ""; }
            return record[column].ToString();
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter || LookUpLayout == null) { return; }
            Fill(0);
        }

        private void lvTargets_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvTargets.SelectedItems.Count == 0) { return; }
            ListViewItem item = lvTargets.SelectedItems[0];
            MaintenanceMergeTargetSelect?.Invoke((long)item.Tag, item.SubItems[1].Text);
        }
    }
}
