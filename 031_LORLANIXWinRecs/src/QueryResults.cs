using System;
using System.Data;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The result list of fQueryResults and fEditEngineFind: runs the IQuerySearch's Query and lists
    /// its rows (all columns). SelectRecord (Enter, double-click) raises QueryResultSelected with the
    /// row's first column as SelectValue (the record key the callers parse) and the row's
    /// "MultipleIndex" column, when the query has one, as LinkMultipleIndex. Cancel empties the list.
    /// Column widths are kept in the user's settings per search name. Written from its callers.
    /// </summary>
    public class QueryResults : UserControl
    {
        private readonly ListView listView;

        public event QueryResultSelectedEvent QueryResultSelected;

        public QueryResults()
        {
            listView = new ListView();
            listView.Dock = DockStyle.Fill;
            listView.View = View.Details;
            listView.FullRowSelect = true;
            listView.MultiSelect = false;
            listView.HideSelection = false;
            listView.Name = "listView";
            listView.DoubleClick += new EventHandler(listView_DoubleClick);
            listView.KeyDown += new KeyEventHandler(listView_KeyDown);
            this.Controls.Add(listView);
            this.Name = "QueryResults";
        }

        private ICoreControlDetail CoreControlDetail { get; set; }
        private IQuerySearch QuerySearch { get; set; }
        private bool AlwaysShow { get; set; }
        private DataTable Results { get; set; }

        public long SearchCount { get; private set; }

        public void Initialize(ICoreControlDetail coreControlDetail, IQuerySearch querySearch, bool alwaysShow, bool useTopCount)
        {
            CoreControlDetail = coreControlDetail;
            QuerySearch = querySearch;
            AlwaysShow = alwaysShow;
            QuerySearch.UseTopCount = useTopCount;
        }

        /// <summary>Runs the query and lists the rows; returns the number of rows.</summary>
        public long Build()
        {
            Cancel();
            DataSet dataSet = QuerySearch.Query();
            if (dataSet == null || dataSet.Tables.Count == 0)
                return SearchCount;

            Results = dataSet.Tables[0];
            listView.BeginUpdate();
            foreach (DataColumn column in Results.Columns)
            {
                int width = cCommonMethods.ParseInteger(GetSetting("qrW" + column.Ordinal));
                listView.Columns.Add(column.ColumnName, width > 0 ? width : 120);
            }
            foreach (DataRow row in Results.Rows)
            {
                ListViewItem item = new ListViewItem(row[0].ToString());
                for (int i = 1; i < Results.Columns.Count; i++)
                    item.SubItems.Add(row[i].ToString());
                item.Tag = row;
                listView.Items.Add(item);
            }
            listView.EndUpdate();
            if (listView.Items.Count > 0)
                listView.Items[0].Selected = true;
            SearchCount = listView.Items.Count;
            return SearchCount;
        }

        /// <summary>Raises QueryResultSelected for the selected row (the first row when none is selected).</summary>
        public void SelectRecord()
        {
            if (listView.Items.Count == 0)
                return;
            ListViewItem item = listView.SelectedItems.Count > 0 ? listView.SelectedItems[0] : listView.Items[0];
            DataRow row = (DataRow)item.Tag;
            string multipleIndex = row.Table.Columns.Contains("MultipleIndex") ? row["MultipleIndex"].ToString() : "";
            if (QueryResultSelected != null)
                QueryResultSelected(new cQueryResult(row[0].ToString(), "", multipleIndex));
        }

        public void Cancel()
        {
            listView.Items.Clear();
            listView.Columns.Clear();
            Results = null;
            SearchCount = 0;
        }

        public void KeepSettings()
        {
            for (int i = 0; i < listView.Columns.Count; i++)
                SetSetting("qrW" + i, listView.Columns[i].Width.ToString());
        }

        public new void Focus()
        {
            listView.Focus();
        }

        private string GetSetting(string name)
        {
            if (CoreControlDetail == null || CoreControlDetail.User == null) return "";
            return CoreControlDetail.User.UserSettings[name + QuerySearch.SearchName];
        }

        private void SetSetting(string name, string value)
        {
            if (CoreControlDetail == null || CoreControlDetail.User == null) return;
            CoreControlDetail.User.UserSettings[name + QuerySearch.SearchName] = value;
        }

        private void listView_DoubleClick(object sender, EventArgs e)
        {
            SelectRecord();
        }

        private void listView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                SelectRecord();
            }
        }
    }
}
