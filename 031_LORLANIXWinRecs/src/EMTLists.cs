using System;
using System.Data;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// A list of the module's EMT records (edits, logical or field conditions) read through
    /// cFetchEditEngineList / cFetchEditLogicalList / cFetchEditFieldList; the first column is the
    /// record key. Base of the EMT tool's lists (fEMTSearch, fEMTDuplicate, fEMTExport, fEMTImport),
    /// which are declared nowhere: written from those callers (only the members called).
    /// </summary>
    public class EMTRecordList : UserControl
    {
        public EMTRecordList()
        {
            this.ListView = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
            this.Controls.Add(this.ListView);
        }

        protected ListView ListView { get; private set; }

        protected ICoreController CoreController { get; set; }

        protected void Fill(DataSet dataSet)
        {
            this.ListView.BeginUpdate();
            this.ListView.Items.Clear();
            this.ListView.Columns.Clear();
            if (dataSet != null && dataSet.Tables.Count > 0)
            {
                DataTable table = dataSet.Tables[0];
                foreach (DataColumn column in table.Columns)
                {
                    this.ListView.Columns.Add(column.ColumnName, 140);
                }
                foreach (DataRow row in table.Rows)
                {
                    string[] values = new string[table.Columns.Count];
                    for (int i = 0; i < values.Length; i++) { values[i] = Convert.ToString(row[i]); }
                    this.ListView.Items.Add(new ListViewItem(values) { Tag = values.Length > 0 ? values[0] : string.Empty });
                }
            }
            this.ListView.EndUpdate();
        }

        protected long SelectedKey
        {
            get
            {
                if (this.ListView.SelectedItems.Count == 0) { return 0; }
                long key;
                return long.TryParse((string)this.ListView.SelectedItems[0].Tag, out key) ? key : 0;
            }
        }
    }

    /// <summary>
    /// fEMTSearch's list: double-click selects a record (EMTSelect), Insert asks for a new one
    /// (EMTCreate), Delete asks to delete the selected one (EMTDelete); Delete(recordID) drops the
    /// row once deleted.
    /// </summary>
    public class EMTSearchList : EMTRecordList
    {
        public event EMTCreateEvent EMTCreate;
        public event EMTSelectEvent EMTSelect;
        public event EMTDeleteEvent EMTDelete;

        public EMTSearchList()
        {
            this.ListView.DoubleClick += (sender, e) =>
            {
                long key = this.SelectedKey;
                if (key > 0 && this.EMTSelect != null) { this.EMTSelect(this, new EMTListEventArgs(key)); }
            };
            this.ListView.KeyDown += this.ListView_KeyDown;
        }

        public bool IsNew { get; set; }

        public bool IsDeleted { get; set; }

        private bool SelectOnly { get; set; }

        public void Build(bool selectOnly, eEMTSearchListType searchListType, eModuleID moduleID, ICoreController coreController)
        {
            this.SelectOnly = selectOnly;
            this.CoreController = coreController;
            switch (searchListType)
            {
                case eEMTSearchListType.Logical: this.Fill(cFetchEditLogicalList.Execute(moduleID)); break;
                case eEMTSearchListType.Field: this.Fill(cFetchEditFieldList.Execute(moduleID)); break;
                default: this.Fill(cFetchEditEngineList.Execute(moduleID)); break;
            }
        }

        public void Delete(long recordID)
        {
            foreach (ListViewItem item in this.ListView.Items)
            {
                if ((string)item.Tag == recordID.ToString())
                {
                    this.ListView.Items.Remove(item);
                    this.IsDeleted = true;
                    break;
                }
            }
        }

        private void ListView_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.SelectOnly) { return; }
            if (e.KeyCode == Keys.Insert && this.EMTCreate != null)
            {
                this.IsNew = true;
                this.EMTCreate(this);
            }
            else if (e.KeyCode == Keys.Delete && this.SelectedKey > 0 && this.EMTDelete != null)
            {
                this.EMTDelete(this, new EMTListEventArgs(this.SelectedKey));
            }
        }
    }

    /// <summary>fEMTDuplicate's list: the module's edits.</summary>
    public class EMTDuplicateList : EMTRecordList
    {
        public void Build(eModuleID moduleID, ICoreController coreController)
        {
            this.CoreController = coreController;
            this.Fill(cFetchEditEngineList.Execute(moduleID));
        }
    }

    /// <summary>fEMTExport's list: the module's edits.</summary>
    public class EMTExportList : EMTRecordList
    {
        public void Build(eModuleID moduleID, ICoreController coreController)
        {
            this.CoreController = coreController;
            this.Fill(cFetchEditEngineList.Execute(moduleID));
        }
    }

    /// <summary>fEMTImport's list: empty until the form reads a file into it.</summary>
    public class EMTImportList : EMTRecordList
    {
        public void Build(ICoreController coreController)
        {
            this.CoreController = coreController;
            this.ListView.Items.Clear();
        }
    }

    /// <summary>
    /// fEMTFieldMaint's editor of one EMT field condition: the condition's summary
    /// (EMTFieldSummary) over its data (cEMTFieldData); Find picks a condition through fEMTSearch.
    /// Every action answers the record state it leaves.
    /// </summary>
    public class EMTField : UserControl
    {
        private readonly EMTFieldSummary summary;

        public EMTField()
        {
            this.summary = new EMTFieldSummary { Dock = DockStyle.Fill };
            this.Controls.Add(this.summary);
        }

        public eModuleID ModuleID { get; private set; }

        private ICoreController CoreController { get; set; }

        private cEMTFieldData FieldData { get; set; }

        public void Initialize(ICoreController coreController, eModuleID moduleID, long recordID)
        {
            this.CoreController = coreController;
            this.ModuleID = moduleID;
            this.FieldData = new cEMTFieldData(coreController);
            this.summary.Initialize(coreController);
            this.summary.Build(moduleID);
            if (recordID > 0) { this.Fill(recordID); }
        }

        public eRecordState Find()
        {
            using (fEMTSearch search = new fEMTSearch(this.CoreController, true, eEMTSearchListType.Field, this.ModuleID, this.FieldData.RecordID))
            {
                search.ShowDialog();
                if (search.RecordID > 0) { return this.Fill(search.RecordID); }
            }
            return eRecordState.Idle;
        }

        public eRecordState New(bool checkSave)
        {
            if (checkSave && this.Closing()) { return eRecordState.Edit; }
            this.FieldData.New(this.ModuleID);
            this.summary.New();
            return eRecordState.New;
        }

        public eRecordState Save()
        {
            this.FieldData.Save();
            return eRecordState.Edit;
        }

        public eRecordState Delete()
        {
            if (this.FieldData.RecordID > 0) { cDeleteEditFieldList.Execute(this.FieldData.RecordID); }
            this.FieldData.Close();
            this.summary.Clear();
            return eRecordState.Idle;
        }

        public eRecordState Cancel()
        {
            return this.FieldData.RecordID > 0 ? this.Fill(this.FieldData.RecordID) : eRecordState.Idle;
        }

        /// <summary>
        /// True when the close must stop (fEMTFieldMaint keeps the form open): there are changes and
        /// the user does not agree to drop them.
        /// </summary>
        public bool Closing()
        {
            if (this.FieldData == null || !this.FieldData.IsUpdateValue()) { return false; }
            return cShowMessageWindow.Execute(eMessageType.Question, "Changes have not been saved. Close anyway?") != eMessageResponse.Yes;
        }

        public void Close()
        {
            if (this.FieldData != null)
            {
                this.FieldData.DeleteEditRecordLock();
                this.FieldData.Close();
            }
        }

        public void SetUpUserSettings()
        {
        }

        public void KeepUserSettings()
        {
        }

        private eRecordState Fill(long recordID)
        {
            if (!this.FieldData.Fill(recordID)) { return eRecordState.Idle; }
            this.FieldData.SetEditRecordLock();
            this.summary.Fill(recordID);
            return eRecordState.Edit;
        }
    }
}
