using System.Data;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Lists the other users holding a lock on the module's record (cRecordLock.ListRecord), or the
    /// other users' batch locks covering the record (cBatchLock.ListRecord, the list of cBatchLock.CheckRecord's check). Written from its callers (cInvalidRecordLock,
    /// cInvalidRecordHold, cInvalidRecordBatch: ctor(eRecordLockListType, module, fileSettings), ShowDialog).
    /// </summary>
    public class fRecordLockUserList : Form
    {
        public fRecordLockUserList(eRecordLockListType listType, IModule module, IFileSettings fileSettings)
        {
            Text = "Record Lock User List";
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(420, 300);
            DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            DataSet users = listType == eRecordLockListType.BatchLock ? cBatchLock.ListRecord(module) : cRecordLock.ListRecord(module);
            if (users != null && users.Tables.Count > 0) grid.DataSource = users.Tables[0];
            Controls.Add(grid);
        }
    }
}
