/*
 * Shows lookup search results in an Xceed grid and reports the row the user picks. Build stores
 * the field context, runs the field's lookup Find, copies the result into a new table with date
 * columns turned into formatted strings, binds it, then applies titles, saved widths, the saved
 * row height and the stored sort. Selection changes and cell clicks raise
 * LookUpFindResultsSelected with the row's key. KeepSettings writes widths and row height back to
 * user settings, and sort changes are persisted as they happen. The changingRowHeight flag keeps
 * height events caused by this control's own resizing from being handled again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using Xceed.Grid;
using Xceed.Utils.Collections;

namespace LORLANIX.WinRecs
{
    public class LookUpResultsGrid : UserControl
    {
        /// <summary>
        /// True while this control is setting row heights itself, so
        /// gridControl_DataRow_HeightChanged ignores the events it causes.
        /// </summary>
        private bool changingRowHeight;
        #region Constructors and Destructors
        public LookUpResultsGrid()
        {
            InitializeComponent();
            changingRowHeight = false;
            // Any selection change, including ones made by MoveCurrentRow, ends up in
            // SelectRecord(false).
            grdData.SelectedRowsChanged += GrdData_SelectedRowsChanged;
            grdData.SortedColumnsChanged += grdData_SortedColumnsChanged;
        }
        #endregion
        #region Events

        public event LookUpFindResultsSelectedEvent LookUpFindResultsSelected;

        #endregion
        #region Properties
        /// <summary>
        /// CoreControlDetail, Field, FieldElement and Criteria hold the context of the last Build
        /// call and are cleared in Dispose; KeepSettings and the event handlers read them.
        /// </summary>
        private ICoreControlDetail CoreControlDetail
        {
            get;
            set;
        }

        private IField Field
        {
            get;
            set;
        }

        private IFieldElement FieldElement
        {
            get;
            set;
        }

        private string Criteria
        {
            get;
            set;
        }

        #endregion
        #region Methods
        /// <summary>
        /// Saves each column width under "lookUpResultsGrid_ColW_" + field key + "_" + column field
        /// name, and the header row height under "lookUpResultsGrid_RowH_" + field key. For a
        /// column "Code" on key K the width key is "lookUpResultsGrid_ColW_K_Code".
        /// </summary>
        public void KeepSettings()
        {
            var count = grdData.Columns.Count;
            // An unbound grid has no columns, so nothing is saved before a successful Build.
            if (count == 0)
            {
                return;
            }

            foreach (Column column in grdData.Columns)
            {
                CoreControlDetail.User.UserSettings["lookUpResultsGrid_ColW_" + Field.FieldDetail.FieldKey + "_" + column.FieldName] = column.Width.ToString();
            }

            CoreControlDetail.User.UserSettings["lookUpResultsGrid_RowH_" + Field.FieldDetail.FieldKey] = columnManagerRow1.Height.ToString();
        }

        public void Clear()
        {
            ClearGrid();
        }

        /// <summary>
        /// Returns -1 when no data view can be produced (no field, not a lookup field, or Find
        /// returned null); otherwise returns the number of rows in the view.
        /// </summary>
        public long Build(ICoreControlDetail coreControlDetail, IField field, IFieldElement fieldElement, string criteria)
        {
            CoreControlDetail = coreControlDetail;
            Field = field;
            FieldElement = fieldElement;
            Criteria = criteria;

            changingRowHeight = true;
            ClearGrid();
            // The font size comes from the profile as an integer, and SetFontSize raises anything
            // under 8 to 8.
            SetFontSize(cCommonMethods.ParseInteger(CoreControlDetail.Profile.GetProfileElement(field.FieldDetail.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize)));

            var dataView = GetLookUpDataTable();

            if (dataView == null)
            {
                return -1;
            }

            grdData.BeginInit();

            columnManagerRow1.AllowSort = true;
            // These handlers are attached on every Build call.
            columnManagerRow1.HeightChanged += gridControl_DataRow_HeightChanged;
            grdData.DataRowTemplate.HeightChanged += gridControl_DataRow_HeightChanged;
            grdData.DataRowTemplate.BackColor = Color.LightYellow;
            grdData.SelectionBackColor = Color.LightBlue;
            grdData.SelectionForeColor = SystemColors.WindowText;
            grdData.InactiveSelectionBackColor = Color.LightBlue;
            grdData.InactiveSelectionForeColor = SystemColors.WindowText;
            grdData.FixedHeaderRows.Add(columnManagerRow1);

            // Any exception thrown from binding through EndInit is swallowed, so the later steps
            // in this block are skipped and Build still goes on to return the row count.
            try
            {
                grdData.SetDataBinding(dataView, null);
                SetColumnHeaders();
                SetColumnWidth();
                HideColumns();

                // Handlers are placed on the template's cells, from which the grid builds its data
                // rows.
                foreach (DataCell cell in grdData.DataRowTemplate.Cells)
                {
                    cell.DoubleClick += cell_DoubleClick;
                    cell.Click += cell_Click;
                }

                // Applies the saved row height, with 20 passed as the fallback, while the flag
                // suppresses the resulting height events.
                ChangeRowHeight(cCheckUserSizeSetting.Execute(CoreControlDetail.User.UserSettings["lookUpResultsGrid_RowH_" + Field.FieldDetail.FieldKey], 20));

                grdData.EndInit();
            }
            // bug in Find when it is the user that is selected. SOMETIMES the grdData.SetDataBinding(dataView, null); causes an error
            catch (Exception)
            {
            }

            // Reset only after all setup is done, so height changes made while binding are not
            // treated as user resizing.
            changingRowHeight = false;

            // For this field key, when there is more than one row, the current selection is
            // reported at once without waiting for a click.
            if (Field.FieldDetail.FieldKey == "FK2080906" && dataView.Count > 1)
            {
                SelectRecord(false);
            }

            // The stored sort is applied only when its column name is not blank and its direction
            // is above zero; the number is parsed as a SortDirection, defaulting to Ascending.
            if (Field.FieldDetail.LookSortColumn.Trim().Length > 0 && Field.FieldDetail.LookSortDirection > 0)
            {
                grdData.Columns[Field.FieldDetail.LookSortColumn].SortDirection = cCommonMethods.ParseEnum<SortDirection>(Field.FieldDetail.LookSortDirection.ToString(), SortDirection.Ascending);
            }

            return dataView.Count;
        }

        /// <summary>
        /// Once data is bound, the new current row is scrolled into view and made the only selected
        /// row, which raises SelectedRowsChanged and therefore reports it.
        /// </summary>
        public void MoveCurrentRow(VerticalDirection verticalDirection)
        {
            grdData.MoveCurrentRow(verticalDirection);
            if (grdData.DataSource != null)
            {
                grdData.CurrentRow.BringIntoView();
                grdData.SelectedRows.Clear();
                grdData.SelectedRows.Add(grdData.CurrentRow);
            }
        }

        /// <summary>
        /// Only the first selected row is reported; the designer sets the grid to single selection.
        /// </summary>
        public void SelectRecord(bool DoubleClick)
        {
            if (grdData.SelectedRows.Count <= 0)
            {
                return;
            }

            OnLookUpFindResultsSelected(((Xceed.Grid.DataRow)grdData.SelectedRows[0]), DoubleClick);
        }

        /// <summary>
        /// Example: a profile value of 6 becomes 8, while 12 is used unchanged.
        /// </summary>
        public void SetFontSize(int font)
        {
            if (font < 8)
            {
                font = 8;
            }

            grdData.Font = new Font(grdData.Font.FontFamily, font, FontStyle.Regular);
        }
        #endregion
        #region Control Methods
        private void ClearGrid()
        {
            grdData.BeginInit();
            grdData.Clear();
            grdData.EndInit();
        }
        #endregion
        #region Control Grid Methods
        /// <summary>
        /// Column 0 gets the record ID title and is hidden later by HideColumns. For the one
        /// special lookup key, columns 1 and 2 and the user code and description columns get
        /// alternative titles. Each layout column is titled only when its configured name is
        /// non-empty.
        /// </summary>
        private void SetColumnHeaders()
        {
            grdData.Columns[0].Title = CoreControlDetail.StringResource[eStringResourceLabels.RecordID];
            if (Field.FieldDetail.FieldLookUp.FieldDetail.FieldKey == "FK2070206")
            {
                grdData.Columns[1].Title = CoreControlDetail.StringResource[eStringResourceLabels.DisplayCode];
                grdData.Columns[2].Title = CoreControlDetail.StringResource[eStringResourceLabels.DisplayDescription];
            }

            if (Field.FieldDetail.FieldLookUp.FieldLookUpLayout.UserCodeColumn.Length > 0)
            {
                if (Field.FieldDetail.FieldLookUp.FieldDetail.FieldKey == "FK2070206")
                {
                    grdData.Columns[Field.FieldDetail.FieldLookUp.FieldLookUpLayout.UserCodeColumn].Title = CoreControlDetail.StringResource[eStringResourceLabels.Controls]; // "Controls";
                }
                else
                {
                    grdData.Columns[Field.FieldDetail.FieldLookUp.FieldLookUpLayout.UserCodeColumn].Title = CoreControlDetail.StringResource[eStringResourceLabels.UserCode];
                }
            }

            if (Field.FieldDetail.FieldLookUp.FieldLookUpLayout.UserDescriptionColumn.Length > 0)
            {
                if (Field.FieldDetail.FieldLookUp.FieldDetail.FieldKey == "FK2070206")
                {
                    grdData.Columns[Field.FieldDetail.FieldLookUp.FieldLookUpLayout.UserDescriptionColumn].Title = CoreControlDetail.StringResource[eStringResourceLabels.ControlData]; // "Control Data";
                }
                else
                {
                    grdData.Columns[Field.FieldDetail.FieldLookUp.FieldLookUpLayout.UserDescriptionColumn].Title = CoreControlDetail.StringResource[eStringResourceLabels.UserDescription];
                }
            }

            if (Field.FieldDetail.FieldLookUp.FieldLookUpLayout.ValidateCodeColumn.Length > 0)
            {
                grdData.Columns[Field.FieldDetail.FieldLookUp.FieldLookUpLayout.ValidateCodeColumn].Title = CoreControlDetail.StringResource[eStringResourceLabels.ValidateCode];
            }

            if (Field.FieldDetail.FieldLookUp.FieldLookUpLayout.ValidateDescriptionColumn.Length > 0)
            {
                grdData.Columns[Field.FieldDetail.FieldLookUp.FieldLookUpLayout.ValidateDescriptionColumn].Title = CoreControlDetail.StringResource[eStringResourceLabels.ValidateDescription];
            }

            if (Field.FieldDetail.FieldLookUp.FieldLookUpLayout.LookUpNoteColumn.Length > 0)
            {
                grdData.Columns[Field.FieldDetail.FieldLookUp.FieldLookUpLayout.LookUpNoteColumn].Title = CoreControlDetail.StringResource[eStringResourceLabels.LookUpNote];
            }

            if (Field.FieldDetail.FieldLookUp.FieldLookUpLayout.ValidFromColumn.Length > 0)
            {
                grdData.Columns[Field.FieldDetail.FieldLookUp.FieldLookUpLayout.ValidFromColumn].Title = CoreControlDetail.StringResource[eStringResourceLabels.ValidFrom];
            }

            if (Field.FieldDetail.FieldLookUp.FieldLookUpLayout.ValidToColumn.Length > 0)
            {
                grdData.Columns[Field.FieldDetail.FieldLookUp.FieldLookUpLayout.ValidToColumn].Title = CoreControlDetail.StringResource[eStringResourceLabels.ValidTo];
            }
        }

        /// <summary>
        /// Each column gets its saved width, with 100 passed as the fallback when no setting
        /// exists.
        /// </summary>
        private void SetColumnWidth()
        {
            foreach (Column column in grdData.Columns)
            {
                column.Width = cCheckUserSizeSetting.Execute(CoreControlDetail.User.UserSettings["lookUpResultsGrid_ColW_" + Field.FieldDetail.FieldKey + "_" + column.FieldName], 100);
            }
        }

        private void HideColumns()
        {
            grdData.Columns[0].Visible = false;
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Returns null when Field is null, when the field is not a lookup, or when Find returns
        /// null. Otherwise it copies the result into a new table, then keeps the Find view's sort,
        /// or sorts by the user code column when that sort is blank.
        /// </summary>
        private DataView GetLookUpDataTable()
        {
            if (Field == null)
            {
                return null;
            }

            if (Field.FieldDetail.MainDataType != eMainDataType.LookUp)
            {
                return null;
            }

            var dataView = (Field.FieldDetail.FieldLookUp.Find(FieldElement, Criteria));
            if (dataView == null)
            {
                return null;
            }

            var target = dataView.Table;
            var dataTable = new DataTable();
            //Create columns from SourceTable, converting any date columns to string
            foreach (DataColumn c in target.Columns)
            {
                var columnName = c.ColumnName;
                // DateTime columns are retyped as string so they can hold the formatted date text;
                // all other columns keep their type.
                var type = c.DataType == typeof(DateTime) ? typeof(string) : c.DataType;
                dataTable.Columns.Add(columnName, type);
            }

            //Add Data
            foreach (System.Data.DataRow r in target.Rows)
            {
                var row = dataTable.NewRow();
                foreach (DataColumn c in target.Columns)
                {
                    // Non-null dates are formatted through the profile date format; DBNull and all
                    // other values are copied unchanged.
                    var value = c.DataType == typeof(DateTime) && r[c] != DBNull.Value ? FormatDate(Convert.ToDateTime(r[c])) : r[c];

                    row[c.ColumnName] = value;
                }

                dataTable.Rows.Add(row);
            }

            // Any extra column is added to the table before the view is created over it.
            ProcessCustomize(FieldElement , ref dataTable);
            var dataView2 = new DataView(dataTable);

            if (dataView.Sort.Trim().Length > 0)
            {
                dataView2.Sort = dataView.Sort;
            }
            else
            {
                dataView2.Sort = Field.FieldDetail.FieldLookUp.FieldLookUpLayout.UserCodeColumn;
            }

            return dataView2;
        }

        /// <summary>
        /// The layout checked is the one on the FieldElement property; only a layout value of 101
        /// adds the description column.
        /// </summary>
        private void ProcessCustomize(IFieldElement FieldElemen , ref DataTable target)
        {
            if( FieldElement.FieldDetail.LookUpLayout == 101)
            {
                AddInstitutionTypeDesc(ref target);
            }
        }

        /// <summary>
        /// Adds a text column and fills it from each row's "Institution Type" code, leaving DBNull
        /// where the code is empty. Any exception, such as a missing "Institution Type" column, is
        /// swallowed, which can leave the new column partly filled or empty.
        /// </summary>
        private void AddInstitutionTypeDesc(ref DataTable target)
        {    
            try
            {     
                target.Columns.Add("Institution Type Description", typeof(string));  
                for (int i = 0; i < target.Rows.Count; i++)
                {
                    if (!String.IsNullOrEmpty(target.Rows[i]["Institution Type"].ToString()))
                    {
                        target.Rows[i]["Institution Type Description"] = GetInstitutionTypeDescription(target.Rows[i]["Institution Type"].ToString());
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Maps a single-character code to display text; any code not listed, such as "7", gives an
        /// empty string.
        /// </summary>
        private String GetInstitutionTypeDescription(String institutionType)
        {
            switch (institutionType)
            {
                case "0":
                    return "Community-based clinic";
                case "1":
                    return "Acute inpatient care";
                case "2":
                    return "Inpatient rehabilitation";
                case "3":
                    return "Inpatient complex continuing care";
                case "4":
                    return "Long-term care (24-hour nursing care)";
                case "5":
                    return "Inpatient psychiatry (mental health)";
                case "6":
                    return "Nursing stations";
                case "8":
                    return "Home care program";
                case "9":
                    return "Inpatient palliative care";
                case "A":
                    return "Day surgery";
                case "C":
                    return "Correctional facility";
                case "E":
                    return "Emergency department";
                case "F":
                    return "Other health facility";
                case "G":
                    return "Group living/supportive housing";
                case "H":
                    return "Transitional housing";
                case "J":
                    return "Other non-health facility";
                case "M":
                    return "Community mental health services";
                case "N":
                    return "Ambulatory care clinic";
                case "P":
                    return "Hospice/palliative care facility";
                case "T":
                    return "Mental health and/or addiction treatment centre";
                case "U":
                    return "Unknown facility";
                default:
                    return "";
            }
        }

        /// <summary>
        /// The date is first formatted with backslash separators and then converted to the
        /// profile's DateFormat.
        /// </summary>
        private string FormatDate(DateTime dt)
        {
            return cCommonMethods.FormatDateInput(CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat), cCommonMethods.GetDateFormatWithBackSlash(dt));
        }

        /// <summary>
        /// The flag stays set while cChangeGridRowHeight resizes the header and data rows, so their
        /// HeightChanged events do not call back into this method.
        /// </summary>
        private void ChangeRowHeight(int height)
        {
            changingRowHeight = true;
            cChangeGridRowHeight.Execute(grdData, columnManagerRow1, height);
            changingRowHeight = false;
        }
        #endregion
        #region Private Data Methods
        /// <summary>
        /// Does nothing when the column and direction match what is already stored. Otherwise it
        /// updates FieldElement in memory and saves the choice for this user, module and field.
        /// </summary>
        private void UpdateLookUpSortColumnOptions(string sortColumnName, int sortDirection)
        {
            if (sortColumnName == FieldElement.FieldDetail.LookSortColumn && sortDirection == FieldElement.FieldDetail.LookSortDirection)
            {
                return;
            }

            FieldElement.FieldDetail.LookSortColumn = sortColumnName;
            FieldElement.FieldDetail.LookSortDirection = sortDirection;

            cSaveFieldLookSortOptions.Execute(CoreControlDetail.User.UserID, Field.FieldDetail.ModuleElement.ModuleID, Field.FieldDetail.FieldID, sortColumnName, sortDirection);
        }
        #endregion
        #region Data Events
        /// <summary>
        /// The key passed to subscribers is the string value of the row's SelectKeyColumn cell.
        /// </summary>
        private void OnLookUpFindResultsSelected(Xceed.Grid.DataRow dataRow, bool DoubleClick)
        {
            // Raise the event in a thread-safe manner using the ?. operator.
            string key = ((CellRow)dataRow).Cells[Field.FieldDetail.FieldLookUp.FieldLookUpLayout.SelectKeyColumn].Value.ToString();
            LookUpFindResultsSelected?.Invoke(key, DoubleClick);
        }
        #endregion
        #region Control Events
        /// <summary>
        /// A single click reports the row only for this one field key; for other fields only a
        /// double-click or a selection change reports it.
        /// </summary>
        private void cell_Click(object sender, EventArgs e)
        {
            // Validations List
            if (Field.FieldDetail.FieldKey == "FK2080906")
            {
                SelectRecord(false);
            }
        }

        void cell_DoubleClick(object sender, EventArgs e)
        {
            SelectRecord(true);
        }

        /// <summary>
        /// A user resizing the header row or a data row has that height applied across the grid
        /// through ChangeRowHeight; the event is ignored while the flag is set or when the sender
        /// is not a Row.
        /// </summary>
        private void gridControl_DataRow_HeightChanged(object sender, EventArgs e)
        {
            if (changingRowHeight)
            {
                return;
            }

            Row row = null;
            if (sender is Row)
            {
                row = (Row)sender;
            }

            if (row == null)
            {
                return;
            }

            ChangeRowHeight(row.Height);
        }

        private void GrdData_SelectedRowsChanged(object sender, EventArgs e)
        {
            SelectRecord(false);
        }

        private void grdData_SortedColumnsChanged(object sender, EventArgs e)
        {
            if (grdData.SortedColumns.Count == 0)
            {
                return;
            }

            // Removing the handler before adding it keeps a column that is sorted again from
            // getting a second subscription.
            grdData.SortedColumns[0].SortDirectionChanged -= new EventHandler(grdData_SortDirectionChanged);
            grdData.SortedColumns[0].SortDirectionChanged += new EventHandler(grdData_SortDirectionChanged);
            // Only the first sorted column is persisted, with its direction stored as the enum's
            // integer value.
            UpdateLookUpSortColumnOptions(grdData.SortedColumns[0].FieldName, (int)grdData.SortedColumns[0].SortDirection);
        }

        /// <summary>
        /// Reversing the direction of a column that is already sorted can leave SortedColumns
        /// unchanged, so that case is caught here through the per-column event.
        /// </summary>
        private void grdData_SortDirectionChanged(object sender, EventArgs e)
        {
            if (grdData.SortedColumns.Count == 0)
            {
                return;
            }

            UpdateLookUpSortColumnOptions(grdData.SortedColumns[0].FieldName, (int)grdData.SortedColumns[0].SortDirection);
        }
        #endregion
        #region Component Designer
        private IContainer components;
        /// <summary>
        /// Unhooks the header-row and per-row handlers before clearing and disposing the inner
        /// grid, then drops the stored context references.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            if (disposing)
            {
                if (grdData != null)
                {
                    if (columnManagerRow1 != null)
                    {
                        columnManagerRow1.HeightChanged -= gridControl_DataRow_HeightChanged;
                    }

                    foreach (Xceed.Grid.DataRow dataRow in grdData.DataRows)
                    {
                        foreach (DataCell dataCell in dataRow.Cells)
                        {
                            dataCell.DoubleClick -= cell_DoubleClick;
                            dataCell.Click -= cell_Click;
                        }

                        dataRow.HeightChanged -= gridControl_DataRow_HeightChanged;
                    }

                    grdData.Clear();
                    grdData.Dispose();
                }

                CoreControlDetail = null;
                Field = null;
                FieldElement = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// grdData is the inner grid; groupByRow1 and columnManagerRow1 are its fixed header rows,
        /// and dataRowTemplate1 is its data row template.
        /// </summary>
        private Xceed.Grid.GridControl grdData;
        private Xceed.Grid.DataRow dataRowTemplate1;
        private Xceed.Grid.GroupByRow groupByRow1;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;

        /// <summary>
        /// Sets up the grid with cell navigation turned off and single-row selection, docked to
        /// fill the control.
        /// </summary>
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
            this.grdData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Tile;
            this.grdData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grdData.DataRowTemplate = this.dataRowTemplate1;
            this.grdData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdData.FixedHeaderRows.Add(this.groupByRow1);
            this.grdData.FixedHeaderRows.Add(this.columnManagerRow1);
            this.grdData.Location = new System.Drawing.Point(0, 0);
            this.grdData.Name = "grdData";
            this.grdData.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.grdData.Size = new System.Drawing.Size(526, 366);
            this.grdData.TabIndex = 17;
            // 
            // ResultsGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdData);
            this.Name = "ResultsGrid";
            this.Size = new System.Drawing.Size(526, 366);
            ((System.ComponentModel.ISupportInitialize)(this.grdData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
