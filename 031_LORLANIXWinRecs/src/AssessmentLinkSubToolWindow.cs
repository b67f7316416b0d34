/*
 * Shows, in a read-only grid, the records that share the current module record's link key, and
 * lets the user open one of them. BuildGrid saves the current column widths and row height to the
 * user settings, then gets a data set from cGetAssessmentLink. BuildGridH rebuilds the columns and
 * rows from that data set and highlights the module's current record. The module's add, fill, save
 * and delete events, and changes to three fields, call BuildGrid again while the parent is
 * visible. A double-click raises VisitSelected, and a right-click shows PopUpMenu. The
 * changingRowHeight flag keeps row-height changes from feeding back into themselves.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using System.Text;
using System.Data;

namespace LORLANIX.WinRecs
{
    public partial class AssessmentLinkSubToolWindow : UserControl
    {
        /// <summary>
        /// These indexes match the order in which SetUpColumnsH adds columns and the order of the
        /// query's select list. AddRowH copies record[0] to record[4] into these positions, so all
        /// three must change together.
        /// </summary>
        const int COL_RECORD_ID = 0;
        const int COL_MODULE_ID = 1;
        const int COL_VISIT_DATE = 2;
        const int COL_ASSESS_TYPE = 3;
        const int COL_ASSESS_DESC = 4;

        /// <summary>
        /// True while the code itself resizes rows, so that gridControl_DataRow_HeightChanged
        /// ignores the HeightChanged events raised by those resizes instead of calling
        /// ChangeRowHeight again.
        /// </summary>
        private bool changingRowHeight;

        /// <summary>
        /// Raised from a cell double-click, and only when a listener is attached, the module ID
        /// parsed from the hidden column is not None and the record ID is positive.
        /// </summary>
        public event VisitSelectedEvent VisitSelected;

        #region Constructors

        /// <summary>
        /// Module is assigned before the event subscriptions because the handlers read Module and
        /// Parent. Dispose removes these same five subscriptions.
        /// </summary>
        public AssessmentLinkSubToolWindow(ICoreController coreController, IModule module)
        {
            CoreController = coreController;
            Module = module;
            InitializeComponent();
            BuildDataRowContextMenu();
            changingRowHeight = false;
            Module.RecordAdded += new RecordAddedEventHandler(Module_RecordAdded);
            Module.RecordFilled += new RecordFilledEventHandler(Module_RecordFilled);
            Module.RecordSaved += new RecordSavedEventHandler(Module_RecordSaved);
            Module.RecordDeleted += new RecordDeletedEventHandler(Module_RecordDeleted);
            Module.UpdateValue += new UpdateValueEventHandler(Module_UpdateValue);
        }

        #endregion Constructors

        #region Properties

        private ICoreController CoreController { get; set; }
        /// <summary>
        /// Optional. When it is null, cell_MouseDown returns at once. Dispose disposes it and
        /// clears it.
        /// </summary>
        public ContextMenuStrip PopUpMenu { get; set; }
        public IModule Module { get; private set; }

        #endregion Properties

        /// <summary>
        /// Layout is saved before the rebuild so that widths the user dragged survive it. A link
        /// key of zero or less makes the query step return null, and BuildGridH then leaves the
        /// grid empty and hidden.
        /// </summary>
        public void BuildGrid()
        {
            KeepSettings();
            DataSet dataSet = cGetAssessmentLink.Execute(CoreController, Module.ModuleDataAccess.LinkKey);

            using (dataSet)
            {
                BuildGridH(dataSet);
            }
        }

        public void KeepSettings()
        {
            // After the first build, or after a build that returned early, there are no columns to
            // read. Indexing Columns would then fail, so nothing is saved.
            if (gridControl.Columns.Count == 0) return;

            // Each key carries the module ID, so each module keeps its own widths. SetUpColumnsH
            // and BuildGridH read the same keys back on the next build.
            Module.CoreController.CoreControlDetail.User.UserSettings["assessLinkTool_ColWVD_"
                + Module.ModuleElement.ModuleID.ToString()] = gridControl.Columns[COL_VISIT_DATE].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["assessLinkTool_ColWAT_"
                + Module.ModuleElement.ModuleID.ToString()] = gridControl.Columns[COL_ASSESS_TYPE].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["assessLinkTool_ColWAD_"
                + Module.ModuleElement.ModuleID.ToString()] = gridControl.Columns[COL_ASSESS_DESC].Width.ToString();
            // The header row's height is stored and passed to ChangeRowHeight when the grid is
            // next built.
            CoreController.CoreControlDetail.User.UserSettings["assessLinkTool_RowH_" +
                Module.ModuleElement.ModuleID.ToString()] = columnManagerRow1.Height.ToString();
        }

        /// <summary>
        /// Sizes below 8 points are raised to 8, so a profile value of 5 or 0 gives an 8-point
        /// font. Bold is used only when the profile's BoldGrid element parses as true.
        /// </summary>
        public void SetFontSize(int font)
        {
            if (font < 8)
            {
                font = 8;
            }

            FontStyle fontStyle = FontStyle.Regular;

            if (cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks,
                eProfileElement.BoldGrid)))
            {
                fontStyle = FontStyle.Bold;
            }

            gridControl.Font = new Font(gridControl.Font.FontFamily, font, fontStyle);
        }

        /// <summary>
        /// The old rows and columns are always cleared and the grid hidden. If the data set is null
        /// or the module record is Idle, the grid stays that way and is not shown again until a
        /// later build succeeds.
        /// </summary>
        private void BuildGridH(DataSet dataSet)
        {
            gridControl.DataRows.Clear();
            gridControl.Columns.Clear();
            gridControl.Visible = false;

            if (dataSet == null || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle) return;

            SetFontSize(cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks,
                eProfileElement.FontSize)));
            // The flag is set before rows are added and sized, so that height events raised during
            // setup do not trigger ChangeRowHeight.
            changingRowHeight = true;
            gridControl.AllowCellNavigation = false;
            gridControl.BorderStyle = BorderStyle.FixedSingle;
            gridControl.CellEditorDisplayConditions = CellEditorDisplayConditions.None;
            gridControl.FixedColumnSplitter.AllowRepositioning = false;
            gridControl.HideSelection = true;
            gridControl.SelectionMode = SelectionMode.None;
            gridControl.ShowFocusRectangle = false;
            gridControl.UIStyle = Xceed.UI.UIStyle.WindowsXP;
            gridControl.RowSelectorPane.Visible = true;
            columnManagerRow1.AllowSort = true;
            columnManagerRow1.AllowColumnReorder = false;
            columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.Always;
            // Header height changes go through the same handler as data row height changes, so
            // dragging either one resizes the grid's rows.
            columnManagerRow1.HeightChanged += new System.EventHandler(gridControl_DataRow_HeightChanged);
            SetUpColumnsH();

            // Populate the grid.
            using (dataSet)
            {
                // Only the first table is read. Each record becomes one grid row in query order,
                // which is newest visit first.
                foreach (System.Data.DataRow record in dataSet.Tables[0].Rows)
                {
                    AddRowH(record);
                }
            }

            // Resize the rows.
            ChangeRowHeight(cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["assessLinkTool_RowH_"
                + Module.ModuleElement.ModuleID.ToString()], 20));
            // This runs after the saved row height is applied, with 20 passed as the fallback. It
            // marks the current record before the grid is made visible.
            FindCurrentRow();
            gridControl.EndInit();
            gridControl.Visible = true;
            changingRowHeight = false;
        }

        #region Column and Row Handlers

        /// <summary>
        /// Five columns are added in the order of the COL_ constants. The first two have width 0
        /// and are hidden, but they still carry the IDs that the double-click and highlight code
        /// read. The three visible columns have a minimum of 20 and take saved widths, with 100, 50
        /// and 50 passed as fallbacks.
        /// </summary>
        private void SetUpColumnsH()
        {
            AddColumnH("RecordID", "Record ID", 0, 0, 0);
            AddColumnH("ModuleID", "Module ID", 0, 0, 0);

            // 5307  Visit Date
            AddColumnH("VisitTime", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.VisitTime].ToString(), 20, 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["assessLinkTool_ColWVD_"
                + Module.ModuleElement.ModuleID.ToString()], 100));

            // 5332  Type
            AddColumnH("AssessType", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Type].ToString(), 20, 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["assessLinkTool_ColWAT_"
               + Module.ModuleElement.ModuleID.ToString()], 50));

            // 5337  Description
            AddColumnH("AssessDesc", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Description].ToString(), 20, 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["assessLinkTool_ColWAD_"
               + Module.ModuleElement.ModuleID.ToString()], 50));

            gridControl.Columns[0].Visible = false;
            gridControl.Columns[1].Visible = false;
        }

        /// <summary>
        /// A maxWidth of 0 means no maximum is set. For example, a colWidth of 10 with a minWidth
        /// of 20 becomes 20, while a colWidth of 0 stays 0, as it does for the hidden ID columns.
        /// </summary>
        private void AddColumnH(string columnName, string title, int minWidth, int maxWidth, int colWidth)
        {
            Column column = new Column(columnName)
            {
                Title = title,
                Tag = true,
                Visible = true,
                ReadOnly = true,
                MinWidth = minWidth
            };
            if (maxWidth > 0)
            {
                column.MaxWidth = maxWidth;
            }

            // A set width can not be smaller than MinWidth.
            if (colWidth < minWidth && colWidth > 0)
            {
                colWidth = minWidth;
            }

            column.Width = colWidth;

            column.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            column.VerticalAlignment = VerticalAlignment.Top;
            column.CanBeGrouped = false;
            column.CanBeSorted = true;

            gridControl.Columns.Add(column);
        }

        private void AddRowH(System.Data.DataRow record)
        {
            // Handlers are attached to each cell of the new row. Dispose walks the same rows and
            // cells to detach them.
            Xceed.Grid.DataRow dataRow = gridControl.DataRows.AddNew();
            foreach (DataCell cell in dataRow.Cells)
            {
                cell.DoubleClick += new System.EventHandler(this.cell_DoubleClick);
                cell.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cell_MouseDown);
            }

            // Every value is stored as a string. The ID cells are parsed back with ParseLong and
            // ParseEnum when they are read.
            dataRow.Cells[COL_RECORD_ID].Value = record[0].ToString();
            dataRow.Cells[COL_MODULE_ID].Value = record[1].ToString();

            dataRow.Cells[COL_VISIT_DATE].Value = record[2].ToString();
            dataRow.Cells[COL_ASSESS_TYPE].Value = record[3].ToString();
            dataRow.Cells[COL_ASSESS_DESC].Value = record[4].ToString();
            dataRow.HeightChanged += new System.EventHandler(gridControl_DataRow_HeightChanged);
            // Commits the values set on the new row.
            dataRow.EndEdit();
        }

        #endregion Column and Row Handlers

        #region Private Methods

        private void OnVisitSelected(eModuleID moduleID, long recordID)
        {
            if (VisitSelected != null && moduleID != eModuleID.None && recordID > 0)
            {
                moduleID = CheckModuleID(moduleID);
                VisitSelected(new cSelectRecord(moduleID, recordID));
            }
        }

        private eModuleID CheckModuleID(eModuleID moduleID)
        {
            bool canEdit = CoreController.CoreControlDetail.UserModuleOperations[moduleID][eOperation.Edit] == eOperationAccess.Yes;
            return moduleID;
        }

        #endregion Private Methods

        #region Public Methods

        private void BuildDataRowContextMenu()
        {
        }

        /// <summary>
        /// The flag brackets the resize so that the HeightChanged events raised by
        /// cChangeGridRowHeight return early instead of recursing.
        /// </summary>
        private void ChangeRowHeight(int height)
        {
            changingRowHeight = true;
            cChangeGridRowHeight.Execute(gridControl, columnManagerRow1, height);
            changingRowHeight = false;
        }

        /// <summary>
        /// Compares each row's hidden RecordID with the module's current RecordKey. Any matching
        /// row has its three visible cells tinted light blue.
        /// </summary>
        private void FindCurrentRow()
        {
            foreach (Xceed.Grid.DataRow row in gridControl.DataRows)
            {
                long dataRecordID = cCommonMethods.ParseLong((row.Cells[COL_RECORD_ID].Value).ToString());
                if (dataRecordID == Module.ModuleDataAccess.RecordKey)
                {
                    row.Cells[2].BackColor = Color.LightBlue;
                    row.Cells[3].BackColor = Color.LightBlue;
                    row.Cells[4].BackColor = Color.LightBlue;
                }
            }
        }

        #endregion Public Methods

        #region Overridden Methods
        /// <summary>
        /// Module events are detached before the grid is disposed, so a later module event cannot
        /// rebuild a disposed grid. Cell and row handlers are detached before the grid is cleared,
        /// and the references are nulled last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (disposing && Module != null)
            {
                Module.RecordAdded -= new RecordAddedEventHandler(Module_RecordAdded);
                Module.RecordFilled -= new RecordFilledEventHandler(Module_RecordFilled);
                Module.RecordSaved -= new RecordSavedEventHandler(Module_RecordSaved);
                Module.RecordDeleted -= new RecordDeletedEventHandler(Module_RecordDeleted);
                Module.UpdateValue -= new UpdateValueEventHandler(Module_UpdateValue);
            }

            if (disposing && gridControl != null)
            {
                if (columnManagerRow1 != null)
                {
                    columnManagerRow1.HeightChanged -= new System.EventHandler(gridControl_DataRow_HeightChanged);
                }

                foreach (Xceed.Grid.DataRow row in gridControl.DataRows)
                {
                    foreach (DataCell cell in row.Cells)
                    {
                        cell.DoubleClick -= new System.EventHandler(cell_DoubleClick);
                        cell.MouseDown -= new System.Windows.Forms.MouseEventHandler(cell_MouseDown);
                    }
                    row.HeightChanged -= new System.EventHandler(gridControl_DataRow_HeightChanged);
                }
                gridControl.Clear();
                gridControl.Dispose();
            }

            if (disposing)
            {
                CoreController = null;
                Module = null;

                if (PopUpMenu != null)
                {
                    PopUpMenu.Dispose();
                    PopUpMenu = null;
                }
            }
            base.Dispose(disposing);
        }

        #endregion Overridden Methods

        #region Event Handlers

        /// <summary>
        /// Rebuilds only while the containing window is visible. Otherwise the grid keeps its old
        /// contents until a later event or an explicit BuildGrid call.
        /// </summary>
        private void Module_RecordAdded(IModule module)
        {
            if (Parent.Visible)
            {
                BuildGrid();
            }
        }

        private void Module_RecordFilled(IModule module)
        {
            if (Parent.Visible)
            {
                BuildGrid();
            }
        }

        private void Module_RecordSaved(IModule module)
        {
            if (Parent.Visible)
            {
                BuildGrid();
            }
        }

        private void Module_RecordDeleted(IModule module)
        {
            if (Parent.Visible)
            {
                BuildGrid();
            }
        }

        /// <summary>
        /// Only changes to these three field keys rebuild the grid. Every other field change is
        /// ignored.
        /// </summary>
        private void Module_UpdateValue(IField field, IFieldElement fieldElement, bool valueChanged)
        {
            string fieldKey = field.FieldDetail.FieldKey;
            if ((fieldKey == "FK100107")
            || (fieldKey == "FK200211")
            || (fieldKey == "FK300103"))
            {
                if (Parent.Visible)
                {
                    BuildGrid();
                }
            }
        }

        /// <summary>
        /// Reads the hidden module and record IDs from the clicked cell's row. An unparsable module
        /// ID becomes None, which OnVisitSelected then rejects.
        /// </summary>
        private void cell_DoubleClick(object sender, System.EventArgs e)
        {
            Cell senderGrid;
            if (sender is Cell)
            {
                senderGrid = (Cell)sender;
                CellRow dataRow = senderGrid.ParentRow;
                eModuleID moduleID = cCommonMethods.ParseEnum(dataRow.Cells[COL_MODULE_ID].Value.ToString(), eModuleID.None);
                long dataRecordID = cCommonMethods.ParseLong(dataRow.Cells[COL_RECORD_ID].Value.ToString());

                OnVisitSelected(moduleID, dataRecordID);
            }
        }

        /// <summary>
        /// Only the right button shows the menu. The point is converted from cell to grid
        /// coordinates and shown relative to this control. That works because the grid fills a
        /// panel that itself fills this control at (0,0), so both coordinate systems line up.
        /// </summary>
        private void cell_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (PopUpMenu == null)
            {
                return;
            }

            // Show our own context menu instead of the default one.
            if (e.Button == MouseButtons.Right)
            {
                PopUpMenu.Show(this, (sender as Cell).ClientPointToGrid(new Point(e.X, e.Y)));
            }
        }
        #endregion Event Handlers

        /// <summary>
        /// Handles height changes to any data row and to the header. If the user drags a row to 30,
        /// this calls ChangeRowHeight(30). The HeightChanged events that call raises see
        /// changingRowHeight set and return early.
        /// </summary>
        private void gridControl_DataRow_HeightChanged(object sender, System.EventArgs e)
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
    }

    /// <summary>
    /// Builds and runs the query that lists the records sharing a link ID.
    /// </summary>
    internal static class cGetAssessmentLink
    {
        /// <summary>
        ///     Gets the records that belong to the given link.
        ///     If no link ID is supplied, this function just returns null.
        /// </summary>
        public static DataSet Execute(ICoreController coreController, long linkID)
        {
            DataSet dataSet = null;

            // A link ID of zero or less returns null without querying the database.
            if (linkID <= 0)
            {
                return dataSet;
            }

            dataSet = cDataAccess.GetInstance().RetrieveStatement(Command(coreController, linkID));

            return dataSet;
        }

        private static ICommand Command(ICoreController coreController, long linkID)
        {
            // The date format comes from the profile and is passed to the SQL date conversion, so
            // the visit date arrives as a preformatted string.
            string dateFormat = cCommonMethods.GetSQLDateFormat(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));

            StringBuilder sB = new StringBuilder();
            // The select order (RecordID, AppID, visit date, type, description) must match the
            // COL_ constants. AppID is read as the module ID.
            sB.Append($"select r.RecordID, r.AppID, dbo.ConvertToDateString(v.VisitDate, {dateFormat}) as [Visit Date], ");
            sB.Append("case ");
            // The type combines the l1 code with the l2 code when l2 has one, otherwise with the
            // l3 code, otherwise uses l1 alone. For example, l1 "A", an empty l2 and l3 "B" give
            // "A-B".
            sB.Append("when len(isnull(l2.UserCode, '')) > 0 then l1.UserCode + '-' + l2.UserCode ");
            sB.Append("when len(isnull(l3.UserCode, '')) > 0 then l1.UserCode + '-' + l3.UserCode ");
            sB.Append("else l1.UserCode end as [Type], ");
            sB.Append("l1.UserDescription as [Description] ");

            sB.Append(" from VH_Record r with(nolock) ");
            sB.Append(" left join VH_Visit v with(nolock) on r.RecordID = v.RecordID ");
            sB.Append(" left join IRRS_SecA ia with(nolock) on r.RecordID = ia.RecordID ");
            sB.Append(" left join LU_LookUps l1 with(nolock) on l1.RecordID = r.AssessmentType ");
            sB.Append(" left join LU_LookUps l2 with(nolock) on l2.RecordID = ia.DischAssessType ");
            sB.Append(" left join LU_LookUps l3 with(nolock) on l3.RecordID = ia.DischTrackType ");

            // Excludes records flagged as profile or deleted, and treats null flags as not set.
            sB.Append(" where (r.IsProfile is null or r.IsProfile = 0) and (r.IsDelete is null or r.IsDelete = 0) ");
            sB.Append(" and r.LinkID = ");
            sB.Append(linkID.ToString());

            // Orders by newest visit first, breaking ties by admit date and then discharge date,
            // both newest first.
            sB.Append(" order by v.VisitDate desc, v.AdmitDate desc, v.DischargeDate desc ");

            // The statement is sent as plain text.
            ICommand command = new cCommand(eCommandType.TextStatement, sB.ToString(), "");

            return command;
        }
    }
}
