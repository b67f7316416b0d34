using System;
using System.Data;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Record list of the edit-engine editors (edits, logical and field conditions of one module):
    /// a search box filtering the names, the list, and New/Delete buttons. Raises EditEngineCreate
    /// (New), EditEngineSelect (a record picked; the handler may set Cancel) and EditEngineDelete (a
    /// record deleted). Written from its callers (EditEngine, EEngineLogical, EEngineField).
    /// </summary>
    public abstract class EEngineRecordList : UserControl
    {
        private readonly TextBox txtSearch = new TextBox { Dock = DockStyle.Top };
        private readonly ListBox lstList = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        private readonly FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
        private readonly Button btnNew = new Button { Text = "New [F5]", AutoSize = true };
        private readonly Button btnDelete = new Button { Text = "Delete", AutoSize = true };
        private DataTable table;
        private bool isSelecting;

        public event EditEngineCreateEvent EditEngineCreate;
        public event EditEngineSelectEvent EditEngineSelect;
        public event EditEngineDeleteEvent EditEngineDelete;

        protected EEngineRecordList()
        {
            pnlButtons.Controls.Add(btnNew);
            pnlButtons.Controls.Add(btnDelete);
            Controls.Add(lstList);
            Controls.Add(txtSearch);
            Controls.Add(pnlButtons);
            lstList.DisplayMember = "EditName";
            lstList.ValueMember = "RecordID";
            txtSearch.TextChanged += (s, e) => ApplyFilter();
            lstList.SelectedIndexChanged += (s, e) => OnSelect();
            btnNew.Click += (s, e) => EditEngineCreate?.Invoke(this, new EditEngineCreateEventArgs(0));
            btnDelete.Click += (s, e) => DoDelete();
        }

        public bool IsNew { get; set; }
        public bool IsDeleted { get; set; }
        protected eModuleID ModuleID { get; private set; }

        /// <summary>Reads the module's records (RecordID, EditName).</summary>
        protected abstract DataSet Fetch(eModuleID moduleID);
        /// <summary>Marks the record deleted.</summary>
        protected abstract void Delete(long recordID);

        public void Build(eModuleID moduleID) { Build(moduleID, 0); }

        public void Build(eModuleID moduleID, long recordKey)
        {
            ModuleID = moduleID;
            ReBuild();
            if (recordKey > 0) SelectItem(recordKey);
        }

        public void ReBuild()
        {
            DataSet ds = Fetch(ModuleID);
            table = ds != null && ds.Tables.Count > 0 ? ds.Tables[0] : null;
            ApplyFilter();
        }

        public void Clear()
        {
            table = null;
            isSelecting = true;
            lstList.DataSource = null;
            lstList.Items.Clear();
            isSelecting = false;
        }

        public void ClearSearchFilter() { txtSearch.Text = ""; }

        public void ClearSelectedIndex() { isSelecting = true; lstList.ClearSelected(); isSelecting = false; }

        public void EnableNewButton(bool enable) { btnNew.Enabled = enable; }

        public void EnableSearch(bool enable) { txtSearch.Enabled = enable; }

        public void EnablelstList(bool enable) { lstList.Enabled = enable; btnDelete.Enabled = enable; }

        public void EnableConditionList(bool enable) { EnablelstList(enable); }

        public void ShowHideList(bool show) { lstList.Visible = show; pnlButtons.Visible = show; }

        public void Preserve() { }

        /// <summary>Adds a newly saved record or renames the listed one.</summary>
        public void SaveUpdate(long recordID, string name)
        {
            if (table == null) { ReBuild(); if (table == null) return; }
            DataRow[] rows = table.Select("RecordID = " + recordID);
            if (rows.Length == 0) table.Rows.Add(recordID, name); else rows[0]["EditName"] = name;
            ApplyFilter();
            ReSetSelectedIndex(recordID);
        }

        /// <summary>Selects the record without raising EditEngineSelect.</summary>
        public void ReSetSelectedIndex(long recordID)
        {
            isSelecting = true;
            for (int i = 0; i < lstList.Items.Count; i++)
            {
                if (RecordKeyAt(i) == recordID) { lstList.SelectedIndex = i; break; }
            }
            isSelecting = false;
        }

        public void SelectItem(long recordID) { ReSetSelectedIndex(recordID); }

        public void SelectListItem() { lstList.Focus(); }

        /// <summary>Asks, marks the selected record deleted, drops it from the list and raises EditEngineDelete.</summary>
        public void DoDelete()
        {
            IsDeleted = false;
            if (lstList.SelectedIndex < 0) return;
            long recordID = RecordKeyAt(lstList.SelectedIndex);
            if (MessageBox.Show("Delete the selected record?", "Delete", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            Delete(recordID);
            foreach (DataRow row in table.Select("RecordID = " + recordID)) table.Rows.Remove(row);
            ApplyFilter();
            IsDeleted = true;
            EditEngineDelete?.Invoke(this, new EditEngineDeleteEventArgs(recordID));
        }

        private long RecordKeyAt(int index)
        {
            return Convert.ToInt64(((DataRowView)lstList.Items[index])["RecordID"]);
        }

        private void ApplyFilter()
        {
            if (table == null) return;
            isSelecting = true;
            DataView view = new DataView(table);
            string search = txtSearch.Text.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
            view.RowFilter = search.Length == 0 ? "" : "EditName like '%" + search + "%'";
            lstList.DataSource = view;
            lstList.ClearSelected();
            isSelecting = false;
        }

        private void OnSelect()
        {
            if (isSelecting || lstList.SelectedIndex < 0) return;
            EditEngineSelect?.Invoke(this, new EditEngineSelectEventArgs(RecordKeyAt(lstList.SelectedIndex)));
        }
    }

    /// <summary>The module's edits (ENGN_Edit).</summary>
    public class EEngineEditList : EEngineRecordList
    {
        protected override DataSet Fetch(eModuleID moduleID) { return cFetchEditEngineList.Execute(moduleID); }
        protected override void Delete(long recordID) { cDeleteEditEngineList.Execute(recordID); }
    }

    /// <summary>The module's logical conditions (ENGN_LogicalCondition).</summary>
    public class EEngineLogicalList : EEngineRecordList
    {
        protected override DataSet Fetch(eModuleID moduleID) { return cFetchEditLogicalList.Execute(moduleID); }
        protected override void Delete(long recordID) { cDeleteEditLogicalList.Execute(recordID); }
    }

    /// <summary>The module's field conditions (ENGN_FieldCondition).</summary>
    public class EEngineFieldList : EEngineRecordList
    {
        protected override DataSet Fetch(eModuleID moduleID) { return cFetchEditFieldList.Execute(moduleID); }
        protected override void Delete(long recordID) { cDeleteEditFieldList.Execute(recordID); }
    }
}
