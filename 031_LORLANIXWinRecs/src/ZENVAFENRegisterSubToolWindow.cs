/*
 * Shows a read-only grid of register entries for the current record, looked up by chart number,
 * health card number, province and regional ID. Record events from the module, and changes to
 * three watched fields, call BuildGrid, but only while the parent is visible. BuildGrid checks
 * Read access and saves the current column widths and header height to the user settings.
 * BuildGridH then clears the grid, rebuilds the columns from the saved widths, and has AddRowH
 * parse the filter, query the list and fill one row per result. A double-click on any cell raises
 * ZENVAFENSelected with that row's ID, and the changingRowHeight flag stops the code's own height
 * changes from being handled again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Xceed.Grid;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.ModuleManagement;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Lists the cancer-centre registrations for the current record and raises ZENVAFENSelected with the
    /// registration ID when a row is double-clicked.
    /// </summary>
    public class ZENVAFENRegisterSubToolWindow : System.Windows.Forms.UserControl
    {
        #region Column Constants
        /// <summary>
        /// These indices serve three uses: the grid column order built in SetUpColumnsH, the
        /// dataset column positions read in AddRowH, and the hard-coded indices in KeepSettings.
        /// The cell handlers read the ID from Cells[0], so column 0 must stay the ID column.
        /// </summary>
        private const int COL_ZENVAFEN_ID = 0;//do not touch
        private const int COL_ZENVAFEN_SEQUENCE = 1;
        private const int COL_ZENVAFEN_REGISTER_DATE = 2;
        private const int COL_ZENVAFEN_PROBLEM = 3;
        private const int COL_ZENVAFEN_HCPNumber = 4;
        private const int COL_ZENVAFEN_CHART = 5;
        private const int COL_CANCER_CENTRE = 6;
        private const int COL_HOSPITAL_LINK = 7;
        private const int COL_REGION_LINK = 8;
        #endregion
        #region Fields
        /// <summary>
        /// While true, gridControl_DataRow_HeightChanged ignores height events, so a resize made by
        /// the code itself does not trigger another resize.
        /// </summary>
        private bool changingRowHeight = false;
        /// <summary>
        /// The filter values here are set by ParseFilter. AddRowH uses them for the query and the
        /// preselected row, and Module_UpdateValue compares new field values against them.
        /// </summary>
        private long ZENVAFENRegisterID;
        private long chartNumber;
        private string healthCareNumber = "";
        private string HCNProvince = "";
        private string regionalPatientID = "";
        /// <summary>
        /// While false, AddRowH parses the filter again from the module's field before each query.
        /// </summary>
        private bool isFresh = false;
        /// <summary>
        /// Holds the ID of the last clicked row and is cleared after each AddRowH that does not
        /// throw.
        /// </summary>
        private string selectRecord = "";
        #endregion
        #region IComponent
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private Xceed.Grid.GridControl gridControl;
        private Xceed.Grid.DataRow dataRow1;
        private Xceed.Grid.GroupByRow groupByRow2;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;
        #endregion
        #region Constructors
        /// <summary>
        /// InitializeComponent runs before the module subscriptions, so the grid exists before any
        /// handler can call BuildGrid. Dispose removes these same subscriptions.
        /// </summary>
        public ZENVAFENRegisterSubToolWindow(ICoreController coreController, IModule module)
        {
            this.CoreController = coreController;
            this.Module = module;
            InitializeComponent();

            Module.RecordFilled += new RecordFilledEventHandler(Module_RecordFilled);
            Module.RecordAdded += new RecordAddedEventHandler(Module_RecordAdded);
            Module.RecordSaved += new RecordSavedEventHandler(Module_RecordSaved);
            Module.RecordDeleted += new RecordDeletedEventHandler(Module_RecordDeleted);
            Module.UpdateValue += new UpdateValueEventHandler(Module_UpdateValue);
        }
        ~ZENVAFENRegisterSubToolWindow()
        {
            // Any exception is discarded, so a failure to save settings does not escape the
            // finalizer.
            try { this.KeepSettings(); }
            catch { }
        }
        #endregion

        #region Properties
        private ICoreController CoreController { get; set; }
        private ContextMenuStrip PopUpMenu { get; set; }
        public IModule Module { get; private set; }
        #endregion

        #region Methods
        /// <summary>
        /// Sets the guard flag around the resize so the HeightChanged events it raises are ignored,
        /// and clears it afterwards.
        /// </summary>
        private void ChangeRowHeight(int height)
        {
            changingRowHeight = true;
            cChangeGridRowHeight.Execute(gridControl, columnManagerRow1, height);
            changingRowHeight = false;
        }
        public void KeepSettings()
        {
            // With no columns there is nothing to save. This happens before the first build, or
            // after a build for an Idle record cleared the columns, and the return avoids
            // out-of-range indices below.
            if (this.gridControl.Columns.Count == 0) { return; }

            // Indices 1 to 8 follow the COL_ constants. The hidden ID column 0 is not saved, and
            // each key is the one SetUpColumnsH reads back.
            Module.CoreController.CoreControlDetail.User.UserSettings["ZENVAFENSubTool_ColWH_ZENVAFEN_Centre"] = this.gridControl.Columns[6].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["ZENVAFENSubTool_ColWH_Region"] = this.gridControl.Columns[8].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["ZENVAFENSubTool_ColWH_Hospital"] = this.gridControl.Columns[7].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["ZENVAFENSubTool_ColWH_Chart"] = this.gridControl.Columns[5].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["ZENVAFENSubTool_ColWH_SEQ"] = this.gridControl.Columns[1].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["ZENVAFENSubTool_ColWH_DATE"] = this.gridControl.Columns[2].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["ZENVAFENSubTool_ColWH_PROBLEM"] = this.gridControl.Columns[3].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["ZENVAFENSubTool_ColWH_HCPNumber"] = this.gridControl.Columns[4].Width.ToString();

            // The column manager row's height is stored as the row height that BuildGridH restores
            // for all rows.
            CoreController.CoreControlDetail.User.UserSettings["ZENVAFENSubTool_RowHH"] = columnManagerRow1.Height.ToString();
        }
        public void BuildGrid()
        {
            // Without Read access the method returns before clearing anything, so the grid keeps
            // whatever rows it already showed.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentZENVAFEN_Register][eOperation.Read] == eOperationAccess.No)
            {
                return;
            }
            // Widths are saved before BuildGridH clears the columns, so widths the user dragged
            // survive the rebuild.
            this.KeepSettings();
            this.BuildGridH();
        }
        public void SetFontSize(int font)
        {
            // Sizes below 8 are raised to 8; for example, a profile size of 6 gives an 8-point
            // font.
            if (font < 8)
                font = 8;
            FontStyle fs = FontStyle.Regular;
            if (cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.BoldGrid)))
            {
                fs = FontStyle.Bold;
            }
            this.gridControl.Font = new Font(this.gridControl.Font.FontFamily, font, fs);
        }
        private void BuildGridH()
        {
            // Clearing comes before the state check, so an Idle record leaves an empty grid with
            // no columns.
            this.gridControl.DataRows.Clear();
            this.gridControl.Columns.Clear();

            if (this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return;
            }
            SetFontSize(cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize)));

            // Held true for the whole build, so heights set while columns and rows are added do
            // not start ChangeRowHeight.
            changingRowHeight = true;

            this.gridControl.RowSelectorPane.Visible = true;

            ((Xceed.Grid.ColumnManagerRow)columnManagerRow1).AllowSort = false;
            ((Xceed.Grid.ColumnManagerRow)columnManagerRow1).AllowColumnReorder = false;
            ((Xceed.Grid.ColumnManagerRow)columnManagerRow1).ShowFixedColumnSplitter = Xceed.Grid.ShowFixedColumnSplitter.Always;

            ((Xceed.Grid.ColumnManagerRow)columnManagerRow1).HeightChanged += new System.EventHandler(this.gridControl_DataRow_HeightChanged);


            // Columns must exist before AddRowH adds rows, because the cells are filled by the
            // COL_ indices.
            SetUpColumnsH();
            AddRowH();

            // Restores the saved header height, with 20 passed as the fallback.
            ChangeRowHeight(cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["ZENVAFENSubTool_RowHH"], 20));

            gridControl.EndInit();
            changingRowHeight = false;
        }
        private void SetUpColumnsH()
        {
            // The ID column is given zero width and zero minimum, so it holds the row ID without
            // taking visible space. The other columns get a minimum of 20, no maximum and a
            // fallback width of 100.
            AddColumnH("CCMID", "", 0, 0, 0);
            AddColumnH("Sequence", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Sequence], 20, 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["ZENVAFENSubTool_ColWH_SEQ"], 100));
            AddColumnH("Register Date", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleZENVAFEN_Register_Date], 20, 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["ZENVAFENSubTool_ColWH_DATE"], 100));
            AddColumnH("Problem", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleZENVAFEN_Problem], 20, 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["ZENVAFENSubTool_ColWH_PROBLEM"], 100));
            AddColumnH("HCP Number", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleZENVAFEN_HCP_Number], 20, 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["ZENVAFENSubTool_ColWH_HCPNumber"], 100));
            AddColumnH("Chart", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ChartNumber], 20, 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["ZENVAFENSubTool_ColWH_Chart"], 100));
            AddColumnH("Cancer Centre", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ZENVAFENCentre], 20, 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["ZENVAFENSubTool_ColWH_ZENVAFEN_Centre"], 100));
            AddColumnH("Hospital Link", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.HospitalLink], 20, 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["ZENVAFENSubTool_ColWH_Hospital"], 100));
            AddColumnH("Reginal Link", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.RegionalLink], 20, 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["ZENVAFENSubTool_ColWH_Region"], 100));
        }
        /// <summary>
        /// A maxWidth of 0 leaves the maximum unset. A positive colWidth below minWidth is raised
        /// to it, so 10 with a minimum of 20 becomes 20, while 0 stays 0. Every column is read-only
        /// and can't be sorted or grouped.
        /// </summary>
        private void AddColumnH(string columnName, string title, int minWidth, int maxWidth, int colWidth)
        {
            Column col = new Column(columnName);
            col.Title = title;
            col.Tag = true;
            col.Visible = true;
            col.ReadOnly = true;
            col.MinWidth = minWidth;
            if (maxWidth > 0)
            {
                col.MaxWidth = maxWidth;
            }
            if ((colWidth < col.MinWidth) && (colWidth > 0))
            {
                colWidth = col.MinWidth;
            }
            col.Width = colWidth;
            col.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            col.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            col.CanBeGrouped = false;
            col.CanBeSorted = false;
            col.Trimming = StringTrimming.Character;
            this.gridControl.Columns.Add(col);
        }
        private void ParseFilter(IFieldElement fieldElement)
        {
            // The values are reset first so a previous record's filter can't leak into this one. A
            // null element leaves them all cleared.
            ZENVAFENRegisterID = 0;
            chartNumber = 0;
            healthCareNumber = "";
            HCNProvince = "";
            regionalPatientID = "";

            if (fieldElement == null)
            {
                return;
            }
            ZENVAFENRegisterID = cCommonMethods.ParseLong(fieldElement[eFieldValueKey.System]);
            // The filter value is a semicolon list: chart;health card;province;regional ID. For
            // example, "123;AB456;ON;R9" gives chart 123, health card "AB456", province "ON" and
            // regional ID "R9". With fewer than four parts, everything but ZENVAFENRegisterID stays at
            // the cleared values.
            string[] values = fieldElement[eFieldValueKey.Filter].Split(';');
            if (values.Length < 4)
            {
                return;
            }
            // An empty part keeps its cleared value. For example, "123;;ON;" gives chart 123, an
            // empty health card, province "ON" and an empty regional ID.
            if (!String.IsNullOrEmpty(values[0]))
            {
                chartNumber = cCommonMethods.ParseLong(values[0]);
            }
            if (!String.IsNullOrEmpty(values[1]))
            {
                healthCareNumber = values[1];
            }
            if (!String.IsNullOrEmpty(values[2]))
            {
                HCNProvince = values[2];
            }
            if (!String.IsNullOrEmpty(values[3]))
            {
                regionalPatientID = values[3];
            }
        }
        private void AddRowH()
        {

            if (this.isFresh == false)
            {
                // Only a module of type ZENVAFEN supplies the filter, which comes from element 1
                // of field FK32602.
                if (Module.ModuleElement.ModuleType != eModuleType.ZENVAFEN)
                {
                    return;
                }
                ParseFilter(Module.Fields["FK32602"].FieldElements[1]);
            }
            // No query runs unless there is a chart number or a trimmed health card of at least
            // two characters. Chart 0 with "A " trims to "A", which is too short, while chart 123
            // with an empty card still queries.
            if ((chartNumber == 0) && (healthCareNumber.Trim().Length <= 1))
            {
                return;
            }

            try
            {
                // The using block disposes the returned DataSet once the rows are copied out.
                using (DataSet ds = cGetZENVAFENRegisterList.Execute(
                    CoreController,
                    chartNumber,
                    healthCareNumber,
                    HCNProvince,
                    regionalPatientID))
                {
                    if (ds != null)
                    {
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            // Dataset columns 0 to 8 are read in the same order as the COL_
                            // constants.
                            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                            {
                                Xceed.Grid.DataRow newRow = this.gridControl.DataRows.AddNew();
                                foreach (Xceed.Grid.DataCell datacell in (Xceed.Grid.Collections.CellList)newRow.Cells)
                                {
                                    // Every cell gets the handlers, so a click anywhere in the row
                                    // acts on the row.
                                    datacell.Click += new EventHandler(cell_Click);
                                    datacell.DoubleClick += new EventHandler(cell_DoubleClick);
                                }
                                newRow.Cells[COL_ZENVAFEN_ID].Value = ds.Tables[0].Rows[i][0].ToString();
                                newRow.Cells[COL_CANCER_CENTRE].Value = ds.Tables[0].Rows[i][6].ToString();
                                newRow.Cells[COL_REGION_LINK].Value = ds.Tables[0].Rows[i][8].ToString();
                                newRow.Cells[COL_HOSPITAL_LINK].Value = ds.Tables[0].Rows[i][7].ToString();
                                newRow.Cells[COL_ZENVAFEN_CHART].Value = ds.Tables[0].Rows[i][5].ToString();
                                newRow.Cells[COL_ZENVAFEN_SEQUENCE].Value = ds.Tables[0].Rows[i][1].ToString();
                                newRow.Cells[COL_ZENVAFEN_REGISTER_DATE].Value = ds.Tables[0].Rows[i][2].ToString();
                                newRow.Cells[COL_ZENVAFEN_PROBLEM].Value = ds.Tables[0].Rows[i][3].ToString();
                                newRow.Cells[COL_ZENVAFEN_HCPNumber].Value = ds.Tables[0].Rows[i][4].ToString();
                                // Each row reports its own height changes, so resizing one row
                                // resizes the rest through ChangeRowHeight.
                                newRow.HeightChanged += new System.EventHandler(this.gridControl_DataRow_HeightChanged);
                                newRow.CanBeSelected = true;
                                newRow.EndEdit();
                                // Preselects the row whose ID equals the register ID from the
                                // filter. An ID of 0 selects nothing.
                                if ((ZENVAFENRegisterID > 0) && (ZENVAFENRegisterID == cCommonMethods.ParseLong(newRow.Cells[COL_ZENVAFEN_ID].Value.ToString())))
                                {
                                    newRow.IsSelected = true;
                                }
                            }
                        }
                    }
                }
                this.selectRecord = "";
            }
            catch (Exception ex)
            {
                // A failure clears any rows added so far and shows the exception message to the
                // user.
                this.gridControl.DataRows.Clear();
                MessageBox.Show(this, ex.Message);
            }
        }
        #endregion
        #region EPR_Event Handling
        private void Module_RecordInfoChanged(IModule module)
        {
            if (Parent.Visible)
            {
                BuildGrid();
            }
        }
        /// <summary>
        /// This handler and the other record handlers rebuild only while the parent is visible. A
        /// hidden grid keeps its old rows until a later event comes while it is shown.
        /// </summary>
        private void Module_RecordFilled(IModule module)
        {
            if (Parent.Visible)
            {
                BuildGrid();
            }
        }
        private void Module_RecordAdded(IModule module)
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
        /// Only the chart (FK30022), health card (FK30102) and province (FK30104) fields can
        /// trigger a rebuild.
        /// </summary>
        private void Module_UpdateValue(IField field, IFieldElement fieldElement, bool valueChanged)
        {
            bool rebuildFlag = false;
            switch (field.FieldDetail.FieldKey)
            {
                case "FK30022":
                case "FK30102":
                case "FK30104":
                    rebuildFlag = true;
                    break;
                default:
                    break;
            }
            // When the grid has rows and the new value equals the current filter value, the
            // rebuild is skipped. For example, setting the chart field to 123 while chartNumber is
            // 123 does nothing. With an empty grid, any change to these fields rebuilds.
            if (this.gridControl.DataRows.Count > 0)
            {
                if (rebuildFlag)
                {
                    if ((field.FieldDetail.FieldKey == "FK30022" && cCommonMethods.ParseLong(field.FieldElements[1][eFieldValueKey.System]) == chartNumber))
                    {
                        rebuildFlag = false;
                    }
                    else if ((field.FieldDetail.FieldKey == "FK30102" && field.FieldElements[1][eFieldValueKey.System] == healthCareNumber))
                    {
                        rebuildFlag = false;
                    }
                    else if ((field.FieldDetail.FieldKey == "FK30104" && field.FieldElements[1][eFieldValueKey.System] == HCNProvince))
                    {
                        rebuildFlag = false;
                    }
                }
            }
            if (rebuildFlag && Parent.Visible)
            {
                // The rebuild reads its filter again from FK32602 in AddRowH, not from the field
                // that changed.
                BuildGrid();
            }
        }
        #endregion
        #region EPR_Cell Event Handling
        /// <summary>
        /// Stores the clicked row's ID from the hidden column 0. Nothing else in this class reads
        /// it before AddRowH clears it.
        /// </summary>
        private void cell_Click(object sender, EventArgs e)
        {
            if (sender is Xceed.Grid.Cell)
            {
                CellRow cellRow = ((Cell)sender).ParentRow;
                selectRecord = cellRow.Cells[0].Value.ToString();  // always the Uid
            }
            return;
        }
        /// <summary>
        /// A double-click on any cell raises the selection with that row's ID from column 0.
        /// </summary>
        private void cell_DoubleClick(object sender, EventArgs e)
        {
            if (sender is Xceed.Grid.Cell)
            {
                CellRow cellRow = ((Cell)sender).ParentRow;
                OnZENVAFENSelected(cellRow.Cells[0].Value.ToString());  // always the Uid
            }
            return;
        }
        private void gridControl_DataRow_HeightChanged(object sender, EventArgs e)
        {
            // Heights set by ChangeRowHeight or during a build are ignored here, which stops a
            // loop of resize events.
            if (changingRowHeight)
            {
                return;
            }
            Row row = null;
            if (sender is Xceed.Grid.Row)
                row = (Row)sender;
            if (row == null)
                return;
            // A row resized by the user passes its new height to ChangeRowHeight.
            ChangeRowHeight(row.Height);
        }

            #endregion
            #region ZENVAFENSelected
        public event ZENVAFENSelectionEvent ZENVAFENSelected;
        /// <summary>
        /// An ID that parses to 0 raises nothing, and the null check skips raising when there are
        /// no subscribers. The payload pairs the register module ID with the parsed ID.
        /// </summary>
        private void OnZENVAFENSelected(string selectRecord)
        {
            long uid = cCommonMethods.ParseLong(selectRecord);
            if (uid == 0)
            {
                return;
            }
            //GoTo Selection
            if (ZENVAFENSelected != null)
            {
                ZENVAFENSelected(new cSelectRecord(eModuleID.CurrentZENVAFEN_Register, uid));
            }
        }
        #endregion

        #region Component Initializer
        /// <summary>
        /// Removes the module subscriptions, so the module does not keep this control alive or call
        /// BuildGrid on it after disposal. It also detaches the grid's row and cell handlers and
        /// drops the controller and module references.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // Unsubscribe from EPR events.
                if (Module != null)
                {
                    Module.RecordFilled -= new RecordFilledEventHandler(Module_RecordFilled);
                    Module.RecordAdded -= new RecordAddedEventHandler(Module_RecordAdded);
                    Module.RecordSaved -= new RecordSavedEventHandler(Module_RecordSaved);
                    Module.RecordDeleted -= new RecordDeletedEventHandler(Module_RecordDeleted);
                    Module.UpdateValue -= new UpdateValueEventHandler(Module_UpdateValue);
                }

                // Remove all gridControl elements.
                if (gridControl != null)
                {
                    if (columnManagerRow1 != null)
                    {
                        columnManagerRow1.HeightChanged -= new EventHandler(gridControl_DataRow_HeightChanged);
                    }
                    foreach (Xceed.Grid.DataRow row in gridControl.DataRows)
                    {
                        foreach (Xceed.Grid.DataCell cell in row.Cells)
                        {
                            cell.Click -= new EventHandler(cell_Click);
                        }
                        row.HeightChanged -= new EventHandler(gridControl_DataRow_HeightChanged);
                    }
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
        /// <summary>
        /// Layout: a 10-pixel strip docked at the bottom and a filling panel holding the grid. The
        /// grid allows single selection, and its group-by row is hidden. The column manager row is
        /// the header whose height KeepSettings saves.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.gridControl = new Xceed.Grid.GridControl();
            this.dataRow1 = new Xceed.Grid.DataRow();
            this.groupByRow2 = new Xceed.Grid.GroupByRow();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 390);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(400, 10);
            this.panel2.TabIndex = 8;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.gridControl);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(400, 390);
            this.panel3.TabIndex = 9;
            // 
            // gridControl
            // 
            this.gridControl.AllowCellNavigation = true;
            this.gridControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridControl.CellEditorDisplayConditions = Xceed.Grid.CellEditorDisplayConditions.RowIsCurrent;
            this.gridControl.DataRowTemplate = this.dataRow1;
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.FixedColumnSplitter.AllowRepositioning = false;
            this.gridControl.FixedHeaderRows.Add(this.groupByRow2);
            this.gridControl.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridControl.HideSelection = true;
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.Name = "gridControl";
            this.gridControl.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridControl.ShowFocusRectangle = false;
            this.gridControl.Size = new System.Drawing.Size(400, 390);
            this.gridControl.TabIndex = 7;
            this.gridControl.UIStyle = Xceed.UI.UIStyle.WindowsXP;
            // 
            // groupByRow2
            // 
            this.groupByRow2.CellBackColor = System.Drawing.SystemColors.Control;
            this.groupByRow2.Visible = false;
            // 
            // ZENVAFENRegisterSubToolWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Name = "ZENVAFENRegisterSubToolWindow";
            this.Size = new System.Drawing.Size(400, 400);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
