using System.Data;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.WinRecs;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    /// <summary>
    /// Lists the other users holding a lock on an edit-engine record (edit, logical or field
    /// condition): cRecordLockUDE.ListRecord. Written from its callers (the three editor windows:
    /// ctor(cc, eRecordLockListType, recordID, eEngineRuleType), ShowDialog).
    /// </summary>
    public class fRecordLockUserList_UDE : Form
    {
        public fRecordLockUserList_UDE(ICoreController coreController, eRecordLockListType listType, long recordID, eEngineRuleType ruleType)
        {
            Text = "Record Lock User List";
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(420, 300);
            DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            DataSet users = cRecordLockUDE.ListRecord(coreController.CoreControlDetail.User, recordID, ruleType);
            if (users != null && users.Tables.Count > 0) grid.DataSource = users.Tables[0];
            Controls.Add(grid);
        }
    }
}
