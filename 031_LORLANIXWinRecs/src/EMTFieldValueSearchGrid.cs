/*
 * Shows lookup rows for one field and criteria in a grid, lets the user pick a row, and raises an
 * event with that row's first two cell values. Build stores the context, clears the grid, fetches
 * the data and binds it. It then sets column titles, applies saved widths and row height, and
 * hooks up the double-click and height-change handlers. A height change made by the user is passed
 * on to ChangeRowHeight, while the changingRowHeight flag mutes the events that code-driven
 * resizing raises. KeepSettings writes widths and the header row height back to the user settings,
 * using the Field and CoreControlDetail that Build stored.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;
using System.Data;
using System.Windows.Forms;
using Xceed.Grid;

namespace LORLANIX.WinRecs
{
    public partial class EMTFieldValueSearchGrid : UserControl
    {
        /// <summary>
        /// True while code is changing row heights, so gridControl_DataRow_HeightChanged ignores
        /// the events that this causes instead of feeding them back into ChangeRowHeight.
        /// </summary>
        private bool changingRowHeight;

        /// <summary>
        /// The default constructor.
        /// </summary>
        public EMTFieldValueSearchGrid()
            : base()
        {
            //
            // the following call is required by the windows forms designer
            //
            this.InitializeComponent();
            changingRowHeight = false;
        }

        private ICoreControlDetail CoreControlDetail { get; set; }

        private IField Field { get; set; }

        private string Criteria { get; set; }

        public void KeepSettings()
        {
            // With no bound columns nothing is written.
            if (grdData.Columns.Count == 0) { return;  }
            foreach (Xceed.Grid.Column col in grdData.Columns)
            {
                // The key is the prefix plus the field key plus the column's field name, the same
                // key SetColumnWidth reads.
                CoreControlDetail.User.UserSettings["EMTFieldValueSearchGrid_ColW_" + Field.FieldDetail.FieldKey + "_" + col.FieldName] = col.Width.ToString();
            }

            // Only the column manager row height is stored; Build reads it back under the same key
            // and passes it to ChangeRowHeight.
            CoreControlDetail.User.UserSettings["EMTFieldValueSearchGrid_RowH_" + Field.FieldDetail.FieldKey] = columnManagerRow1.Height.ToString();
        }

        public void Clear()
        { 
          ClearGrid();

        }

        /// <summary>
        /// Returns the number of bound rows, or -1 when the lookup gives no rows or when binding or
        /// setup throws. The flag is raised before clearing so height events fired during setup are
        /// ignored until the finally block resets it.
        /// </summary>
        public long Build(ICoreControlDetail coreControlDetail, IField field, string criteria)
        {
            CoreControlDetail = coreControlDetail;
            Field = field;
            Criteria = criteria;

            changingRowHeight = true;
            ClearGrid();
                
            // The profile font size goes through SetFontSize, which lifts values below 8 up to 8.
            SetFontSize(cCommonMethods.ParseInteger(CoreControlDetail.Profile.GetProfileElement(eProfileElement.FontSize)));
            DataView dataView = GetLookUpDataTable();

            // A null view comes from GetLookUpDataTable when no field is set.
            if (dataView == null || dataView.Count == 0)
            {
                return -1;
            }

            grdData.BeginInit();
            columnManagerRow1.AllowSort = true;
            columnManagerRow1.HeightChanged += this.gridControl_DataRow_HeightChanged;
            grdData.DataRowTemplate.HeightChanged += gridControl_DataRow_HeightChanged;
            grdData.DataRowTemplate.BackColor = System.Drawing.Color.LightYellow;
            grdData.SelectionBackColor = System.Drawing.Color.LightBlue;
            grdData.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            grdData.InactiveSelectionBackColor = System.Drawing.Color.LightBlue;
            grdData.InactiveSelectionForeColor = System.Drawing.SystemColors.WindowText;
            grdData.FixedHeaderRows.Add(this.columnManagerRow1);
            try
            {
                grdData.SetDataBinding(dataView, null);

                SetColumnHeaders();
                SetColumnWidth();
                // Double-clicking a cell selects the current record through SelectRecord.
                foreach (DataCell dataCell in grdData.DataRowTemplate.Cells)
                { dataCell.DoubleClick += this.cell_DoubleClick; }
                // The saved header height for this field, with 20 given as the fallback, is
                // applied through ChangeRowHeight while the flag is set.
                ChangeRowHeight(cCheckUserSizeSetting.Execute(CoreControlDetail.User.UserSettings["EMTFieldValueSearchGrid_RowH_" + Field.FieldDetail.FieldKey], 20));

            }

            catch (Exception)
            {
                return -1;
            }
            finally
            {
                grdData.EndInit();
                changingRowHeight = false;
            }
            return dataView.Count;
        }

        public void MoveCurrentRow(VerticalDirection verticalDirection)
        {
            grdData.MoveCurrentRow(verticalDirection);

            // Scrolling and selecting are done only when data is bound; any earlier selection is
            // replaced by the current row.
            if (grdData.DataSource != null)
            {
                grdData.CurrentRow.BringIntoView();
                grdData.SelectedRows.Clear();
                grdData.SelectedRows.Add(grdData.CurrentRow);

            }
        }

        public void SelectRecord()
        {
            if (grdData.SelectedRows.Count > 0)
            {


                // With SelectionMode.One, index 0 is the single selected row.
                OnLookUpFindResultsSelected((Xceed.Grid.DataRow)grdData.SelectedRows[0]);
            }
        }

        public void SetFontSize(int font) 
        {
            // For example, a profile size of 6 becomes 8, and 12 stays 12.
            if (font < 8) { font = 8; }
            grdData.Font = new System.Drawing.Font(grdData.Font.FontFamily, font);
        }

        public event EMTLookUpFindResultsSelectedEvent LookUpFindResultsSelected;

        private void ClearGrid()

        {
            grdData.BeginInit();
            grdData.Clear();
            grdData.EndInit();
        }

        private void SetColumnHeaders()
        {
            grdData.Columns[0].Title = CoreControlDetail.StringResource[eStringResourceLabels.MRN];
            grdData.Columns[1].Title = CoreControlDetail.StringResource[eStringResourceLabels.Last_Name];
            grdData.Columns[2].Title = CoreControlDetail.StringResource[eStringResourceLabels.First_Name];
            grdData.Columns[3].Title = CoreControlDetail.StringResource[eStringResourceLabels.Middle_Name];
            grdData.Columns[4].Title = CoreControlDetail.StringResource[eStringResourceLabels.Test_Score];
            grdData.Columns[5].Title = CoreControlDetail.StringResource[eStringResourceLabels.Age];
            grdData.Columns[6].Title = CoreControlDetail.StringResource[eStringResourceLabels.Sex];

           
        }

        private void SetColumnWidth()
        {
            foreach (Xceed.Grid.Column col in grdData.Columns)
            {
                col.Width = cCheckUserSizeSetting.Execute(CoreControlDetail.User.UserSettings["EMTFieldValueSearchGrid_ColW_" + Field.FieldDetail.FieldKey + "_" + col.FieldName], 100);
            }

        }

        private DataView GetLookUpDataTable()
        {
            if (Field == null)
            { return null; }
            DataView dataView = new DataView(cGetLookUpDataEMT.Execute(true,CoreControlDetail, Field, Criteria).Tables[0]);

            // The lookup is first run with true; if that gives no rows it is run again with false,
            // and that second result is returned even when it is empty.
            if (dataView.Count == 0) { dataView = new DataView(cGetLookUpDataEMT.Execute(false, CoreControlDetail, Field, Criteria).Tables[0]); }
            return dataView;
        }

        private void ChangeRowHeight(int height)
        {
            changingRowHeight = true;
            cChangeGridRowHeight.Execute(grdData, columnManagerRow1, height);
            changingRowHeight = false;
        }

        private void OnLookUpFindResultsSelected(Xceed.Grid.DataRow dataRow)
        {
            // Passes the text of cells 0 and 1, titled MRN and last name by SetColumnHeaders; with
            // no subscribers nothing is raised.
            LookUpFindResultsSelected?.Invoke(dataRow.Cells[0].Value.ToString(), dataRow.Cells[1].Value.ToString());
        }

        private void cell_DoubleClick(object sender, System.EventArgs e)
        {
            SelectRecord();
        }

        private void gridControl_DataRow_HeightChanged(object sender, System.EventArgs e)
        {
            // Events raised while code sets heights are dropped; senders that are not grid rows
            // are ignored too, and otherwise the resized row's height is applied through
            // ChangeRowHeight.
            if (changingRowHeight) { return; }
            Xceed.Grid.Row row = null;
            if (sender is Xceed.Grid.Row)
            {
                row = (Xceed.Grid.Row)sender;
            }

            if (row == null) { return; }
            ChangeRowHeight(row.Height);
        }

    }
}
