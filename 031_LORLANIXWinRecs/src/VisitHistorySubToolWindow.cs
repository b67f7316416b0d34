/*
 * Shows a patient's visit history as a read-only grid inside a user control and raises
 * VisitSelected when the user picks a visit, either by double-clicking a row or from the full-list
 * dialog. BuildGrid drives each refresh: KeepSettings first saves the current column widths and
 * row height to user settings, then a fresh DataSet is fetched and buildGridH rebuilds the columns
 * and rows, reading those saved sizes back. The grid is rebuilt whenever the bound module adds,
 * fills, saves or deletes a record, or changes one of a fixed set of field keys, but only while
 * the parent is visible. The changingRowHeight flag is shared between the build code and the
 * height handler so that applying a height does not re-trigger it. Dispose removes every handler
 * that the constructor and row building attached.
 */
#region

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Grid.Viewers;
using Xceed.Utils.Collections;

#endregion

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Raised with the module and record key of the visit the user chose; the module may already
    /// have been replaced by checkModuleID.
    /// </summary>
    public delegate void VisitSelectedEvent(cSelectRecord select);

    /// <summary>
    /// Column 0 holds the status icon, columns 1 to 3 are hidden data columns, and the visible
    /// visit-history field columns follow.
    /// </summary>
    public class VisitHistorySubToolWindow : UserControl
    {
        private const string COL_VALID_ICON = "ValidIcon";
        /// <summary>
        /// The indexes of these three constants must match the order in which setUpColumnsH adds
        /// the hidden columns right after the icon column.
        /// </summary>
        private const int COL_RECORD_ID = 1;
        private const int COL_MODULE_ID = 2;
        private const int COL_IS_VALID = 3;
        /// <summary>
        /// While this is true, gridControl_DataRow_HeightChanged ignores height events, so heights
        /// set by code are not treated as user resizes.
        /// </summary>
        private bool changingRowHeight;

        private IContainer components;
        private Panel panel1;
        private Xceed.Grid.DataRow dataRowTemplate1;
        private ColumnManagerRow columnManagerRow1;
        private ImageList imglValid;
        private Xceed.Editors.WinButton wbtnOpenFullList;
        private Panel panel2;
        private GridControl gridControl;
        private Label lblChartTitle;

        #region Constructors & Destructors

        public VisitHistorySubToolWindow(ICoreController coreController, IModule module)
        {
            // Both values are assigned before InitializeComponent and the event wiring, because
            // the module handlers and BuildGrid read them.
            CoreController = coreController;
            Module = module;
            InitializeComponent();
            imglValid.EnsureNumericKeys();
            buildDataRowContextMenu();
            changingRowHeight = false;

            // Eliminate Flicker
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint,
                     true);
            UpdateStyles();
            wbtnOpenFullList.Click+=this.wbtnOpenFullList_Click;

            // These subscriptions keep this control referenced by the module until Dispose removes
            // them.
            Module.RecordAdded += new RecordAddedEventHandler(Module_RecordAdded);
            Module.RecordFilled += new RecordFilledEventHandler(Module_RecordFilled);
            Module.RecordSaved += new RecordSavedEventHandler(Module_RecordSaved);
            Module.RecordDeleted += new RecordDeletedEventHandler(Module_RecordDeleted);
            Module.UpdateValue += new UpdateValueEventHandler(Module_UpdateValue);
        }

        #endregion

        #region PROPERTIES & variables

        private ICoreController CoreController { get; set; }
        public ContextMenuStrip PopUpMenu { get; set; }
        public IModule Module { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the given module if the user has New access to it. Otherwise, for any
        /// CurrentNACRS0..3 module, it returns the first of CurrentNACRS3, 2, 1, 0 that has New
        /// access, and if none does it falls back to the input. Example: CurrentNACRS1 without
        /// access, NACRS3 denied, NACRS2 granted, gives CurrentNACRS2.
        /// </summary>
        private eModuleID checkModuleID(eModuleID moduleID)
        {
            if (CoreController.CoreControlDetail.UserModuleOperations[moduleID][eOperation.New] ==
                eOperationAccess.Yes)
            {
                return moduleID;
            }

            // Only the four CurrentNACRS values get the fallback search; every other module
            // without access is returned unchanged.
            if (moduleID == eModuleID.CurrentNACRS3 ||
                moduleID == eModuleID.CurrentNACRS2 ||
                moduleID == eModuleID.CurrentNACRS1 ||
                moduleID == eModuleID.CurrentNACRS0 
                )
            {
                if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS3][eOperation.New] ==
                    eOperationAccess.Yes)
                {
                    return eModuleID.CurrentNACRS3;
                }

                if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS2][eOperation.New] ==
                    eOperationAccess.Yes)
                {
                    return eModuleID.CurrentNACRS2;
                }

                if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS1][eOperation.New] ==
                    eOperationAccess.Yes)
                {
                    return eModuleID.CurrentNACRS1;
                }

                if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS0][eOperation.New] ==
                    eOperationAccess.Yes)
                {
                    return eModuleID.CurrentNACRS0;
                }
            }

            return moduleID;
        }

        private void buildDataRowContextMenu()
        {
        }


        /// <summary>
        /// The flag brackets the call so that HeightChanged events raised while
        /// cChangeGridRowHeight applies the height return early instead of recursing.
        /// </summary>
        private void ChangeRowHeight(int height)
        {
            changingRowHeight = true;
            cChangeGridRowHeight.Execute(gridControl, columnManagerRow1, height);
            changingRowHeight = false;
        }

        #endregion

        #region Grid Methods

        /// <summary>
        /// Settings must be saved before buildGridH clears the columns, or a user's width changes
        /// would be lost when the grid is rebuilt.
        /// </summary>
        public void BuildGrid()
        {
            KeepSettings();
            lblChartTitle.Text = cCommonMethods.GetModuleChartNumberDisplay(Module);
            // The DataSet is disposed when buildGridH returns; the grid keeps only string copies
            // of its values.
            DataSet ds = cGetVisitHistory.Execute(CoreController, cCommonMethods.GetModulePatientID(Module));
            using (ds)
            {
                buildGridH(ds);
            }
        }


        /// <summary>
        /// Only columns tagged with an IVisitHistoryField are saved, keyed by field key. The icon
        /// and hidden columns carry no such tag and are skipped. The row height is stored per
        /// module ID.
        /// </summary>
        public void KeepSettings()
        {
            // Returning on an empty grid keeps a first build from overwriting the saved row
            // height.
            if (gridControl.Columns.Count == 0)
            {
                return;
            }

            foreach (Column column in gridControl.Columns)
            {
                if (column.Tag is IVisitHistoryField)
                {
                    var field = (IVisitHistoryField) column.Tag;
                    var userKey = "visitHistoryTool_ColW_" + field.FieldKey;
                    Module.CoreController.CoreControlDetail.User.UserSettings[userKey] = column.Width.ToString();
                }
            }

            CoreController.CoreControlDetail.User.UserSettings[
                    "visitHistoryTool_RowH_" + Module.ModuleElement.ModuleID.ToString()] =
                columnManagerRow1.Height.ToString();
        }


        /// <summary>
        /// Sizes below 8 are raised to 8, so a profile font size of 0 gives an 8-point font; the
        /// BoldGrid profile element picks bold or regular.
        /// </summary>
        public void SetFontSize(int font)
        {
            if (font < 8)
            {
                font = 8;
            }

            var fontStyle = FontStyle.Regular;
            if (
                cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(
                                                Module.ModuleElement.RecordProfileLinks.ProfileElementLinks,
                                                eProfileElement.BoldGrid)))
            {
                fontStyle = FontStyle.Bold;
            }

            gridControl.Font = new Font(gridControl.Font.FontFamily, font, fontStyle);
        }


        #region Grid Creation and Formatting

        /// <summary>
        /// A record in the Idle state or a null DataSet leaves the grid cleared and empty, because
        /// the clearing happens before the check.
        /// </summary>
        private void buildGridH(DataSet dataSet)
        {
            gridControl.DataRows.Clear();
            gridControl.Columns.Clear();

            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle || dataSet == null)
            {
                return;
            }

            SetFontSize(
                cCommonMethods.ParseInteger(
                    Module.CoreController.CoreControlDetail.Profile.GetProfileElement(
                        Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize)));

            // The flag stays set for the whole build so that row heights set while the rows are
            // created are not handled as user resizes.
            changingRowHeight = true;
            gridControl.AllowCellNavigation = false;
            gridControl.BorderStyle = BorderStyle.FixedSingle;
            gridControl.CellEditorDisplayConditions = CellEditorDisplayConditions.None;
            gridControl.FixedColumnSplitter.AllowRepositioning = false;
            gridControl.HideSelection = true;
            gridControl.SelectionMode = SelectionMode.None;
            gridControl.ShowFocusRectangle = false;
            gridControl.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
            gridControl.RowSelectorPane.Visible = true;
            columnManagerRow1.AllowSort = true;
            columnManagerRow1.AllowColumnReorder = false;
            columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.WhenFixedColumnsExist;
            // The handler is removed before it is added so that repeated rebuilds do not attach it
            // more than once.
            columnManagerRow1.HeightChanged -= gridControl_DataRow_HeightChanged;
            columnManagerRow1.HeightChanged += gridControl_DataRow_HeightChanged;

            setUpColumnsH();
            // Rows whose module ID is CurrentCCR are added first and all others after them, so CCR
            // visits come first in insertion order.
            setUpRowsCCR(dataSet);
            setUpRows(dataSet);

            // The saved row height is read for this module, with 20 passed as the default, and
            // applied to every row.
            ChangeRowHeight(
                cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings["visitHistoryTool_RowH_" +
                                                                       Module.ModuleElement.ModuleID.ToString()], 20));
            FindCurrentRow();
            changingRowHeight = false;
            gridControl.EndInit();
        }


        /// <summary>
        /// The icon column is fixed at 17 pixels and can't be sorted. The hidden RecordID, ModuleID
        /// and IsV columns follow it and receive the first three DataSet columns.
        /// </summary>
        private void setUpColumnsH()
        {
            Column columnValidIcon = new Column(COL_VALID_ICON) {Title = ""};
            columnValidIcon.Visible = true;
            columnValidIcon.ReadOnly = true;
            columnValidIcon.MinWidth = 17;
            columnValidIcon.MaxWidth = 17;
            columnValidIcon.Width = 17;
            columnValidIcon.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            columnValidIcon.VerticalAlignment = VerticalAlignment.Center;
            columnValidIcon.CanBeGrouped = false;
            columnValidIcon.CanBeSorted = false;
            Column columnPictures = columnValidIcon;
            columnPictures.CellViewerManager = new ValidIconViewer(imglValid);


            gridControl.Columns.Add(columnPictures);

            AddColumnH("RecordID", "Record ID", 0, 0, 0);
            AddColumnH("ModuleID", "Module ID", 0, 0, 0);
            AddColumnH("IsV", "Valid Icon", 0, 0, 0);
            // Field columns are added in the order the sorted enumerator returns them, and AddRowH
            // fills cells by position, so this order must match the DataSet's column order after
            // its first three columns.
            var visitHistoryFieldIe = CoreController.CoreControlDetail.VisitHistoryFields.GetEnumeratorSort();

            foreach (IVisitHistoryField visitHistoryField in visitHistoryFieldIe)
            {
                AddColumnH(visitHistoryField);
            }

            // The three data columns stay hidden but keep their values, which selection,
            // highlighting and the icon code read.
            gridControl.Columns[1].Visible = false;
            gridControl.Columns[2].Visible = false;
            gridControl.Columns[3].Visible = false;
        }


        /// <summary>
        /// Fields with SortOrder 0 get no column. Each added column has a minimum width of 20 and a
        /// saved width with 100 passed as the default. Its Tag is replaced with the field so that
        /// KeepSettings can find it later.
        /// </summary>
        private void AddColumnH(IVisitHistoryField fld)
        {
            if (fld.SortOrder == 0)
            {
                return; // Don't show any with a sortorder of zero
            }

            var col = AddColumnH(fld.FieldKey, fld.Header, 20,
                0,
                cCheckUserSizeSetting.Execute(
                    Module.CoreController.CoreControlDetail.User.UserSettings["visitHistoryTool_ColW_" +
                                                                              fld.FieldKey], 100));
            col.Tag = fld;
        }


        /// <summary>
        /// A maxWidth of 0 leaves MaxWidth unset. A positive width below the minimum is raised to
        /// it, so with minimum 20 a saved 10 becomes 20, while a width of 0 stays 0.
        /// </summary>
        private Column AddColumnH(string columnName, string title, int minWidth, int maxWidth, int colWidth)
        {
            var newColumn = new Column(columnName);
            newColumn.Title = title;
            newColumn.Tag = true; // use tag for the ReadOnly flag
            newColumn.Visible = true;
            newColumn.ReadOnly = true;
            newColumn.MinWidth = minWidth;

            if (maxWidth > 0)
            {
                newColumn.MaxWidth = maxWidth;
            }

            if (colWidth < minWidth && colWidth > 0)
            {
                colWidth = minWidth;
            }

            newColumn.Width = colWidth;
            newColumn.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            newColumn.VerticalAlignment = VerticalAlignment.Center;
            newColumn.CanBeGrouped = false;
            newColumn.CanBeSorted = true;

            gridControl.Columns.Add(newColumn);
            return newColumn;
        }


        /// <summary>
        /// The DataSet's second column, row[1], holds the module ID, parsed with None as the
        /// default for unparsable text.
        /// </summary>
        private void setUpRowsCCR(DataSet dataSet)
        {
            using (dataSet)
            {
                foreach (System.Data.DataRow row in dataSet.Tables[0].Rows)
                {
                    if (cCommonMethods.ParseEnum<eModuleID>(row[1].ToString(), eModuleID.None) == eModuleID.CurrentCCR)
                    {
                        AddRowH(row);
                    }
                }
            }
        }


        /// <summary>
        /// This selects exactly the rows that setUpRowsCCR skipped, so every DataSet row is added
        /// exactly once over the two passes.
        /// </summary>
        private void setUpRows(DataSet dataSet)
        {
            using (dataSet)
            {
                foreach (System.Data.DataRow row in dataSet.Tables[0].Rows)
                {
                    if (cCommonMethods.ParseEnum<eModuleID>(row[1].ToString(), eModuleID.None) !=
                        eModuleID.CurrentCCR)
                    {
                        AddRowH(row);
                    }
                }
            }
        }


        /// <summary>
        /// Every cell gets the double-click and right-click handlers, including the icon and hidden
        /// cells; Dispose detaches them again.
        /// </summary>
        private void AddRowH(System.Data.DataRow record)
        {
            Xceed.Grid.DataRow row = gridControl.DataRows.AddNew();

            foreach (DataCell cell in row.Cells)
            {
                cell.DoubleClick += cell_DoubleClick;
                cell.MouseDown += cell_MouseDown;
            }

            // Cell i takes DataSet column i-1, since cell 0 is the icon. For a record ("123",
            // "CurrentCCR", "Y1/W3", ...), cell 1 becomes "123", cell 2 "CurrentCCR" and cell 3
            // "Y1/W3". A null entry becomes a null value.
            for (int i = 1; i < row.Cells.Count; i++)
            {
                row.Cells[i].Value = record[i - 1]?.ToString();
            }


            // Now calculate valid icon value
            int validIconInt = 0;

            // Each status code in cell 3 maps to an image index in imglValid, whose images are
            // keyed 0_Unknown through 9_L1E_L3N. Any code not listed, such as a null value, keeps
            // index 0, so "Y1/W3" gives 5 and "X" gives 0.
            switch (row.Cells[3].Value?.ToString())
            {
                case "Y":
                case "Y1":
                case "Y2":
                case "Y3":
                case "Y1/Y3":
                case "Y2/Y3":
                case "Y0-1/Y3":
                case "Y0-1-2/Y3":
                case "Y-O":
                case "Y-S":
                case "Y-C":
                    validIconInt = 1;
                    break;

                case "W":
                case "W1":
                case "W2":
                case "W3":
                case "W1/W3":
                case "W2/W3":
                case "W0-1/W3":
                case "W0-1-2/W3":
                case "W-O":
                case "W-S":
                case "W-C":
                    validIconInt = 2;
                    break;

                case "E":
                case "E1":
                case "E2":
                case "E3":
                case "E1/E3":
                case "E2/E3":
                case "E0-1/E3":
                case "E0-1-2/E3":
                case "E-O":
                case "E-S":
                case "E-C":
                    validIconInt = 3;
                    break;

                case "Y1/U3":
                case "Y2/U3":
                case "Y0-1/U3":
                case "Y0-1-2/U3":
                case "Y1/N3":
                case "Y2/N3":
                case "Y0-1/N3":
                case "Y0-1-2/N3":
                    validIconInt = 4;
                    break;

                case "Y1/W3":
                case "Y2/W3":
                case "Y0-1/W3":
                case "Y0-1-2/W3":
                    validIconInt = 5;
                    break;

                case "Y1/E3":
                case "Y2/E3":
                case "Y0-1/E3":
                case "Y0-1-2/E3":
                    validIconInt = 6;
                    break;

                case "W1/E3":
                case "W0-1/E3":
                case "W0-1-2/E3":
                    validIconInt = 7;
                    break;

                case "W1/N3":
                case "W2/N3":
                    validIconInt = 8;
                    break;

                case "E1/N3":
                case "E2/N3":
                    validIconInt = 9;
                    break;

                default:
                    break;
            }

            // An index with no image is shown as image 0. With only four images loaded, code 5
            // would fall back to 0.
            if (validIconInt < 0 || imglValid is not { Images: not null } || validIconInt >= imglValid.Images.Count)
            {
                validIconInt = 0;
            }

            Cell colCell = row.Cells[COL_VALID_ICON];
            colCell.CanBeCurrent = false; // Make the user not see up down arrow
            colCell.BackColor = SystemColors.Control;
            // The index is stored as text, which ValidIconViewer receives through the icon column
            // set up in setUpColumnsH.
            colCell.Value = validIconInt.ToString();
            row.HeightChanged += gridControl_DataRow_HeightChanged;
            row.EndEdit();
        }


        /// <summary>
        /// Marks every row whose record ID equals the module's current RecordKey with a light blue
        /// background on each cell past the ModuleID column. More than one row can match, for
        /// example the same key under different modules.
        /// </summary>
        private void FindCurrentRow()
        {
            foreach (Xceed.Grid.DataRow row in gridControl.DataRows)
            {
                long rowRecordID = cCommonMethods.ParseLong(row.Cells[COL_RECORD_ID].Value.ToString());
                var moduleID = cCommonMethods.ParseEnum<eModuleID>(row.Cells[COL_MODULE_ID].Value.ToString(),eModuleID.None);
                if (rowRecordID != Module.ModuleDataAccess.RecordKey)
                {
                    continue;
                }

                foreach (Cell cell in row.Cells)
                {
                    // don't highlight the icon, record ID or module ID fields
                    if (cell.ParentColumn.Index <= COL_MODULE_ID)
                    {
                        continue;
                    }

                    cell.BackColor = Color.LightBlue;
                }
            }
        }

        #endregion

        #endregion

       

        #region EVENTS

        public event VisitSelectedEvent VisitSelected;

        /// <summary>
        /// Nothing is raised if there are no subscribers, if the module is None, or if the record
        /// ID is zero or negative.
        /// </summary>
        private void OnVisitSelected(eModuleID moduleID, long recordID)
        {
            if (VisitSelected == null || moduleID == eModuleID.None || recordID <= 0)
            {
                return;
            }
            moduleID = checkModuleID(moduleID);
            VisitSelected(new cSelectRecord(moduleID, recordID));
            return;
        }


        /// <summary>
        /// The full history is shown in a modal dialog; a visit is selected only when the dialog
        /// returns a SearchResult.
        /// </summary>
        private void wbtnOpenFullList_Click(object sender, EventArgs e)
        {
            var ds = cGetVisitHistoryFull.Execute(CoreController, cCommonMethods.GetModulePatientID(Module));
            var frmVisitHistoryFullList = new fVisitHistoryFullList(CoreController, ds);
            frmVisitHistoryFullList.ShowDialog();
            if (frmVisitHistoryFullList.SearchResult != null)
            {
                OnVisitSelected(frmVisitHistoryFullList.SearchResult.ModuleID, frmVisitHistoryFullList.SearchResult.RecordKey);
            }
        }

        //EVENTS

        private void Module_RecordAdded(IModule module)
        {
            // Hidden instances skip the rebuild, so a grid that was hidden during changes shows
            // stale data until the next rebuild.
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


        private void Module_UpdateValue(IField field, IFieldElement fieldElement, bool valueChanged)
        {
            // Only changes to the listed field keys trigger a rebuild; changes to any other field
            // are ignored.
            switch (field.FieldDetail.FieldKey)
            {
                case "FK1016":
                case "FK2040104":
                case "FK2080202":
                case "FK2070202":
                case "FK2050106":
                case "FK10020":
                case "FK20020":
                case "FK30022":
                case "FK40121":
                case "FK50121":
                case "FK400020":
                case "FK100107":
                case "FK200211":
                case "FK700305":
                case "FK300103":
                    if (Parent.Visible)
                    {
                        BuildGrid();
                    }

                    break;
            }
        }


        /// <summary>
        /// The selection comes from the hidden ModuleID and RecordID cells of the clicked cell's
        /// row, whichever column was clicked.
        /// </summary>
        private void cell_DoubleClick(object sender, EventArgs e)
        {
            if (sender is not Cell)
            {
                return;
            }

            var parentRow = ((Cell) sender).ParentRow;
            var moduleID = cCommonMethods.ParseEnum<eModuleID>(parentRow.Cells[COL_MODULE_ID].Value.ToString(),
                                                               eModuleID.None);
            var recordID = cCommonMethods.ParseLong(parentRow.Cells[COL_RECORD_ID].Value.ToString());

            OnVisitSelected(moduleID, recordID);
        }


        /// <summary>
        /// Right clicks open PopUpMenu at the cell point converted by ClientPointToGrid; when no
        /// menu is set, mouse-downs are ignored.
        /// </summary>
        private void cell_MouseDown(object sender, MouseEventArgs e)
        {
            if (PopUpMenu == null)
            {
                return;
            }

            if (e.Button == MouseButtons.Right)
            {
                PopUpMenu.Show(this, (sender as Cell).ClientPointToGrid(new Point(e.X, e.Y)));
            }
        }


        /// <summary>
        /// User resizes of the header row or any data row are applied to all rows through
        /// ChangeRowHeight, whose flag blocks the nested events.
        /// </summary>
        private void gridControl_DataRow_HeightChanged(object sender, EventArgs e)
        {
            if (changingRowHeight)
            {
                return;
            }

            Xceed.Grid.Row dataRow = null;
            if (sender is Xceed.Grid.Row)
            {
                dataRow = (Xceed.Grid.Row) sender;
            }

            if (dataRow == null)
            {
                return;
            }

            ChangeRowHeight(dataRow.Height);
        }

        #endregion EVENTS

       

        #region Methods

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Besides the designer components, managed cleanup removes the module, button, header,
            // cell and row handlers, disposes the grid and the popup menu, and drops the
            // controller and module references.
            if (disposing && (components != null))
            {
                components.Dispose();
            }


            if (disposing)
            {
                wbtnOpenFullList.Click-=this.wbtnOpenFullList_Click;

                if (Module != null)
                {
                    // Removing with a new delegate works because delegates with the same target
                    // and method compare equal.
                    Module.RecordAdded -= new RecordAddedEventHandler(Module_RecordAdded);
                    Module.RecordFilled -= new RecordFilledEventHandler(Module_RecordFilled);
                    Module.RecordSaved -= new RecordSavedEventHandler(Module_RecordSaved);
                    Module.RecordDeleted -= new RecordDeletedEventHandler(Module_RecordDeleted);
                    Module.UpdateValue -= new UpdateValueEventHandler(Module_UpdateValue);
                }

                if (gridControl != null)
                {
                    if (columnManagerRow1 != null)
                    {
                        columnManagerRow1.HeightChanged -= gridControl_DataRow_HeightChanged;
                    }

                    foreach (Xceed.Grid.DataRow row in gridControl.DataRows)
                    {
                        foreach (DataCell cell in row.Cells)
                        {
                            cell.DoubleClick -= cell_DoubleClick;
                            cell.MouseDown -= cell_MouseDown;
                        }

                        row.HeightChanged -= gridControl_DataRow_HeightChanged;
                    }

                    // Handlers are detached before the grid is cleared, while the rows are still
                    // there to walk.
                    gridControl.Clear();
                    gridControl.Dispose();
                }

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

        #endregion

        #region Component Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VisitHistorySubToolWindow));
            panel1 = new Panel();
            wbtnOpenFullList = new Xceed.Editors.WinButton();
            lblChartTitle = new Label();
            dataRowTemplate1 = new Xceed.Grid.DataRow();
            columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            imglValid = new ImageList(components);
            panel2 = new Panel();
            gridControl = new GridControl();
            panel1.SuspendLayout();
            ((ISupportInitialize) dataRowTemplate1).BeginInit();
            ((ISupportInitialize) columnManagerRow1).BeginInit();
            panel2.SuspendLayout();
            ((ISupportInitialize) gridControl).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(wbtnOpenFullList);
            panel1.Controls.Add(lblChartTitle);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(324, 30);
            panel1.TabIndex = 19;
            // 
            // wbtnOpenFullList
            // 
            wbtnOpenFullList.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            wbtnOpenFullList.FlatStyle = FlatStyle.Flat;
            wbtnOpenFullList.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point,
                                             ((byte) (0)));
            wbtnOpenFullList.ImageAlign = ContentAlignment.MiddleLeft;
            wbtnOpenFullList.Location = new Point(298, 3);
            wbtnOpenFullList.Name = "wbtnOK";
            wbtnOpenFullList.Size = new Size(23, 23);
            wbtnOpenFullList.TabIndex = 34;
            wbtnOpenFullList.Text = "...";
            // 
            // lblChartTitle
            // 
            lblChartTitle.BackColor = SystemColors.Window;
            lblChartTitle.BorderStyle = BorderStyle.FixedSingle;
            lblChartTitle.Dock = DockStyle.Fill;
            lblChartTitle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point,
                                          ((byte) (0)));
            lblChartTitle.ForeColor = Color.LightSlateGray;
            lblChartTitle.Location = new Point(0, 0);
            lblChartTitle.Name = "lblChartTitle";
            lblChartTitle.Size = new Size(324, 30);
            lblChartTitle.TabIndex = 35;
            lblChartTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // imglValid
            // 
            imglValid.ImageStream = (ImageListStreamer) resources.GetObject("imglValid.ImageStream");
            imglValid.TransparentColor = Color.Transparent;
            imglValid.Images.SetKeyName(0, "0_Unknown.bmp");
            imglValid.Images.SetKeyName(1, "1_Valid.bmp");
            imglValid.Images.SetKeyName(2, "2_Warn.bmp");
            imglValid.Images.SetKeyName(3, "3_Error.bmp");
            imglValid.Images.SetKeyName(4, "4_L1V_L3U.bmp");
            imglValid.Images.SetKeyName(5, "5_L1V_L3W.bmp");
            imglValid.Images.SetKeyName(6, "6_L1V_L3E.bmp");
            imglValid.Images.SetKeyName(7, "7_L1W_L3E.bmp");
            imglValid.Images.SetKeyName(8, "8_L1W_L3N.bmp");
            imglValid.Images.SetKeyName(9, "9_L1E_L3N.bmp");
            // 
            // panel2
            // 
            panel2.Controls.Add(gridControl);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(0, 30);
            panel2.Name = "panel2";
            panel2.Size = new Size(324, 341);
            panel2.TabIndex = 21;
            // 
            // gridControl
            // 
            gridControl.AllowCellNavigation = false;
            gridControl.BackgroundImageLayout = ImageLayout.Center;
            gridControl.BorderStyle = BorderStyle.FixedSingle;
            gridControl.DataRowTemplate = dataRowTemplate1;
            gridControl.Dock = DockStyle.Fill;
            gridControl.FixedHeaderRows.Add(columnManagerRow1);
            gridControl.Location = new Point(0, 0);
            gridControl.Name = "gridControl";
            gridControl.SelectionMode = SelectionMode.One;
            gridControl.Size = new Size(324, 341);
            gridControl.TabIndex = 18;
            // 
            // VisitHistorySubToolWindow
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(panel2);
            Controls.Add(panel1);
            Name = "VisitHistorySubToolWindow";
            Size = new Size(324, 371);
            panel1.ResumeLayout(false);
            ((ISupportInitialize) dataRowTemplate1).EndInit();
            ((ISupportInitialize) columnManagerRow1).EndInit();
            panel2.ResumeLayout(false);
            ((ISupportInitialize) gridControl).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
