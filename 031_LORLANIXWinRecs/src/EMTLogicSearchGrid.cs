/*
 * Shows lookup results for a field in an Xceed grid and raises LookUpFindResultsSelected with the
 * first two cell values of the chosen row. Build stores the control detail, field and criteria,
 * fetches a DataView, binds it, titles the columns and restores saved column widths and row height
 * from user settings. KeepSettings writes those widths and the height back under keys built from
 * the field key, so it needs Build to have set CoreControlDetail and Field first. The
 * changingRowHeight flag stops the height-change handler from reacting to heights the code sets
 * itself.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utils;
using Xceed.Grid;
using Xceed.Utils.Data;

namespace LORLANIX.WinRecs
{
    public class EMTLogicSearchGrid : UserControl
    {
        public event EMTLookUpFindResultsSelectedEvent LookUpFindResultsSelected;

        /// <summary>
        /// True while heights are being set in code, so gridControl_DataRow_HeightChanged ignores
        /// the HeightChanged events this raises.
        /// </summary>
        private bool changingRowHeight;
        private System.ComponentModel.IContainer components;
        private Xceed.Grid.GridControl grdData;
        private Xceed.Grid.DataRow dataRowTemplate1;
        private Xceed.Grid.GroupByRow groupByRow1;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;

        public EMTLogicSearchGrid()
        {
            InitializeComponent();
            changingRowHeight = false;
        }

        private ICoreControlDetail CoreControlDetail { get; set; }
        private IField Field { get; set; }
        private string Criteria { get; set; }

        public void KeepSettings()
        {
            if (grdData.Columns.Count == 0) return;
            foreach (Column column in grdData.Columns)
            {
                // Key per field and column, e.g. field key K and column Name give
                // "EMTFieldValueSearchGrid_ColW_K_Name"; SetColumnWidth reads the same key.
                CoreControlDetail.User.UserSettings["EMTFieldValueSearchGrid_ColW_" + Field.FieldDetail.FieldKey + "_" + column.FieldName] = column.Width.ToString();
            }
            // One row height per field; Build reads it back through the same key.
            CoreControlDetail.User.UserSettings["EMTFieldValueSearchGrid_RowH_" + Field.FieldDetail.FieldKey] = columnManagerRow1.Height.ToString();
        }

        public void Clear()
        {
            ClearGrid();
        }

        public long Build(ICoreControlDetail coreControlDetail, IField field, string criteria)
        {
            CoreControlDetail = coreControlDetail;
            Field = field;
            Criteria = criteria;

            // Set before ClearGrid and the font change so any height events they raise are
            // ignored.
            changingRowHeight = true;

            ClearGrid();

            SetFontSize(cCommonMethods.ParseInteger(CoreControlDetail.Profile.GetProfileElement(eProfileElement.FontSize)));

            var dataView = GetLookUpDataTable();
            // The grid has already been cleared, so a null or empty result leaves it empty and
            // returns -1.
            if (dataView == null || dataView.Count == 0) return -1;

            grdData.BeginInit();

            columnManagerRow1.AllowSort = true;
            columnManagerRow1.HeightChanged += gridControl_DataRow_HeightChanged;
            grdData.DataRowTemplate.HeightChanged += gridControl_DataRow_HeightChanged;

            grdData.DataRowTemplate.BackColor = Color.LightYellow;
            grdData.SelectionBackColor = Color.LightBlue;
            grdData.SelectionForeColor = SystemColors.WindowText;
            grdData.InactiveSelectionBackColor = Color.LightBlue;
            grdData.InactiveSelectionForeColor = SystemColors.WindowText;
            grdData.FixedHeaderRows.Add(columnManagerRow1);

            try
            {
                grdData.SetDataBinding(dataView, null);

                SetColumnHeaders();
                SetColumnWidth();

                // Handlers go on the data row template's cells, so a double-click on a data cell
                // reaches SelectRecord.
                foreach (DataCell dataCell in grdData.DataRowTemplate.Cells)
                {
                    dataCell.DoubleClick += cell_DoubleClick;
                }

                // Uses 20 when cCheckUserSizeSetting gets no usable saved height.
                ChangeRowHeight(cCheckUserSizeSetting.Execute(CoreControlDetail.User.UserSettings["EMTFieldValueSearchGrid_RowH_" + Field.FieldDetail.FieldKey], 20));

            }
            catch (Exception)
            {
                // Any failure while binding or formatting returns -1; the finally block still ends
                // the init and clears the flag.
                return -1;
            }
            finally
            {
                grdData.EndInit();
                changingRowHeight = false;
            }

            // The count of rows bound, which callers can tell apart from the -1 failure value.
            return dataView.Count;
        }

        public void MoveCurrentRow(VerticalDirection verticalDirection)
        {
            grdData.MoveCurrentRow(verticalDirection);
            // With no data bound there is no current row to show or select.
            if (grdData.DataSource == null) return;
            grdData.CurrentRow.BringIntoView();
            grdData.SelectedRows.Clear();
            // Makes the current row the only selected row, because SelectRecord reads
            // SelectedRows[0].
            grdData.SelectedRows.Add(grdData.CurrentRow);
        }

        public void SelectRecord()
        {
            if (grdData.SelectedRows.Count <= 0) return;
            // Does nothing when no row is selected.
            OnLookUpFindResultsSelected((Xceed.Grid.DataRow)grdData.SelectedRows[0]);
        }

        public void SetFontSize(int font)
        {
            // Sizes below 8 are raised to 8, e.g. a profile value of 6 gives an 8-point font.
            if (font < 8) font = 8;
            grdData.Font = new Font(grdData.Font.FontFamily, font, FontStyle.Regular);
        }

        private void ClearGrid()
        {
            grdData.BeginInit();
            grdData.Clear();
            grdData.EndInit();
        }

        private void SetColumnHeaders()
        {
            // Titles columns by position, so the lookup table must have at least seven columns in
            // this order.
            grdData.Columns[0].Title = CoreControlDetail.StringResource[eStringResourceLabels.StringFLDV];
            grdData.Columns[1].Title = CoreControlDetail.StringResource[eStringResourceLabels.StringFLDL];
            grdData.Columns[2].Title = CoreControlDetail.StringResource[eStringResourceLabels.StringFLDO];
            grdData.Columns[3].Title = CoreControlDetail.StringResource[eStringResourceLabels.StringPrpV];
            grdData.Columns[4].Title = CoreControlDetail.StringResource[eStringResourceLabels.StringPrpDesc];
            grdData.Columns[5].Title = CoreControlDetail.StringResource[eStringResourceLabels.StringPrtV];
            grdData.Columns[6].Title = CoreControlDetail.StringResource[eStringResourceLabels.StringPLUH6];
        }

        private void SetColumnWidth()
        {
            foreach (Column column in grdData.Columns)
            {
                // Uses 100 when cCheckUserSizeSetting gets no usable saved width for this field
                // and column.
                column.Width = cCheckUserSizeSetting.Execute(CoreControlDetail.User.UserSettings["EMTFieldValueSearchGrid_ColW_" + Field.FieldDetail.FieldKey + "_" + column.FieldName], 100);
            }
        }

        private DataView GetLookUpDataTable()
        {
            // With no field there is nothing to look up, and Build then returns -1.
            if (Field == null) return null;
            var dataView = new DataView(cGetLookUpDataEMT.Execute(true, CoreControlDetail, Field, Criteria).Tables[0]);
            // If the query with true yields no rows, runs it again with false and returns that
            // view even if it is empty too.
            if (dataView.Count == 0) dataView = new DataView(cGetLookUpDataEMT.Execute(false, CoreControlDetail, Field, Criteria).Tables[0]);
            return dataView;
        }

        private void ChangeRowHeight(int height)
        {
            // The flag is held while cChangeGridRowHeight resizes, so the HeightChanged events it
            // raises return early instead of calling back into this method.
            changingRowHeight = true;
            cChangeGridRowHeight.Execute(grdData, columnManagerRow1, height);
            changingRowHeight = false;
        }

        private void OnLookUpFindResultsSelected(Xceed.Grid.DataRow dataRow)
        {
            // Passes cells 0 and 1 as strings; the event is raised only when someone has
            // subscribed.
            LookUpFindResultsSelected?.Invoke(dataRow.Cells[0].Value.ToString(), dataRow.Cells[1].Value.ToString());
        }

        private void cell_DoubleClick(object sender, EventArgs e)
        {
            SelectRecord();
        }

        private void gridControl_DataRow_HeightChanged(object sender, EventArgs e)
        {
            // Only a height change not made by the code itself is passed on.
            if (changingRowHeight) return;
            Row row = null;
            if (sender is Row)
            {
                row = (Row)sender;
            }
            if (row == null) return;
            // Applies the height from the row that changed, header or data row, to the grid
            // through cChangeGridRowHeight.
            ChangeRowHeight(row.Height);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                if (grdData != null)
                {
                    // Detaches the handlers that Build attached before the grid is cleared and
                    // disposed.
                    if (columnManagerRow1 != null) columnManagerRow1.HeightChanged -= gridControl_DataRow_HeightChanged;
                    foreach (Xceed.Grid.DataRow dataRow in grdData.DataRows)
                    {
                        foreach (DataCell dataCell in dataRow.Cells)
                        {
                            dataCell.DoubleClick -= cell_DoubleClick;
                        }
                        dataRow.HeightChanged -= gridControl_DataRow_HeightChanged;
                    }
                    grdData.Clear();
                    grdData.Dispose();
                }
                CoreControlDetail = null;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grdData = new Xceed.Grid.GridControl();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.groupByRow1 = new Xceed.Grid.GroupByRow();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            ((System.ComponentModel.ISupportInitialize)(this.grdData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            this.SuspendLayout();
            // 
            // grdData
            // 
            this.grdData.AllowCellNavigation = false;
            this.grdData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.grdData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grdData.DataRowTemplate = this.dataRowTemplate1;
            this.grdData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdData.FixedHeaderRows.Add(this.groupByRow1);
            this.grdData.FixedHeaderRows.Add(this.columnManagerRow1);
            this.grdData.Location = new System.Drawing.Point(0, 0);
            this.grdData.Name = "grdData";
            this.grdData.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.grdData.Size = new System.Drawing.Size(526, 366);
            this.grdData.TabIndex = 0;
            // 
            // EMTLogicSearchGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdData);
            this.Name = "EMTLogicSearchGrid";
            this.Size = new System.Drawing.Size(526, 366);
            ((System.ComponentModel.ISupportInitialize)(this.grdData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
