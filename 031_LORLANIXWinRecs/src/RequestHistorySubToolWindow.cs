/*
 * Shows the request history of the module's current patient in a read-only Xceed grid, and
 * rebuilds it when the module adds, fills, saves or deletes a record, or when one of a set of
 * watched fields changes while the parent is visible. BuildGrid first saves the current column
 * widths and header row height to the user's settings through KeepSettings. It then fetches a
 * DataSet through cGetRequestHistory and passes it to BuildGridH, which recreates the columns,
 * adds one row per record and restores the saved sizes. The COL_ constants are positions that must
 * match both the column order in SetUpColumnsH and the field order of the query. Double-clicking a
 * cell raises RequestSelected, and the changingRowHeight flag stops the height handlers from
 * reacting to the grid's own resizing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using Xceed.Grid;
using Xceed.Grid.Viewers;
using Xceed.UI;

namespace LORLANIX.WinRecs;

public class RequestHistorySubToolWindow : UserControl
{
    #region Data Members

    /// <summary>
    /// True while code is resizing rows itself, so gridControl_DataRow_HeightChanged ignores the
    /// HeightChanged events that this resizing fires instead of re-entering ChangeRowHeight.
    /// </summary>
    private bool changingRowHeight;
    private IContainer components;

    #endregion

    #region Events

    /// <summary>
    /// Raised from a cell double-click with the row's module and record key; it is not raised when
    /// the record key is 0.
    /// </summary>
    public event RequestSelectedEvent RequestSelected;

    #endregion Events

    #region constructor

    public RequestHistorySubToolWindow(ICoreController coreController, IModule module)
    {
        CoreController = coreController;
        Module = module;

        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();
        imglValid.EnsureNumericKeys();
        BuildDataRowContextMenu();
        changingRowHeight = false;

        // Turns on double-buffered user painting so frequent grid rebuilds redraw without flicker.
        SetStyle(
            ControlStyles.AllPaintingInWmPaint |
            ControlStyles.UserPaint |
            ControlStyles.OptimizedDoubleBuffer, true);
        UpdateStyles();

        // These subscriptions keep the control attached to the module; Dispose removes the same
        // five handlers.
        Module.RecordAdded += Module_RecordAdded;
        Module.RecordFilled += Module_RecordFilled;
        Module.RecordSaved += Module_RecordSaved;
        Module.RecordDeleted += Module_RecordDeleted;
        Module.UpdateValue += Module_UpdateValue;
    }

    #endregion constructor

    #region Properties


    private ICoreController CoreController { get; set; }


    /// <summary>
    /// Optional context menu; while it is null, right-clicking a cell does nothing.
    /// </summary>
    public ContextMenuStrip PopUpMenu { get; set; }

    public IModule Module { get; private set; }

    #endregion Properties

    #region Methods
    private void BuildDataRowContextMenu()
    {
    }

    /// <summary>
    /// Applies one height to the grid's rows through cChangeGridRowHeight, with the flag raised so
    /// the HeightChanged events this causes are not handled again.
    /// </summary>
    private void ChangeRowHeight(int height)
    {
        changingRowHeight = true;
        cChangeGridRowHeight.Execute(gridControl, columnManagerRow1, height);
        changingRowHeight = false;
    }

    #region builds, loads and preserves grid info

    /// <summary>
    /// Settings must be kept before the rebuild, because BuildGridH clears the columns whose widths
    /// KeepSettings reads.
    /// </summary>
    public void BuildGrid()
    {
        //save user's settings
        KeepSettings();

        //load and build the grid
        var dataSet = cGetRequestHistory.Execute(CoreController, cCommonMethods.GetModulePatientID(Module));
        using (dataSet)
        {
            BuildGridH(dataSet);
        }
    }

    /// <summary>
    /// Each setting key is the prefix plus the module ID, and each suffix must match the key that
    /// SetUpColumnsH reads for the same column: for example, Columns[3] is HospitalID and is stored
    /// under ColWHI. Column 0 (the icon) and the hidden columns 1 and 2 are not stored.
    /// </summary>
    public void KeepSettings()
    {
        //don't call if grid hasn't been built
        if (gridControl.Columns.Count == 0)
        {
            return;
        }

        // Reaching the indexes 3 to 9 is only safe because the grid either has no columns (checked
        // above) or the full set of ten built by SetUpColumnsH.
        Module.CoreController.CoreControlDetail.User.UserSettings["RequestHistoryTool_ColWHI_" + Module.ModuleElement.ModuleID.ToString()] = gridControl.Columns[3].Width.ToString();
        Module.CoreController.CoreControlDetail.User.UserSettings["RequestHistoryTool_ColWDC_" + Module.ModuleElement.ModuleID.ToString()] = gridControl.Columns[4].Width.ToString();
        Module.CoreController.CoreControlDetail.User.UserSettings["RequestHistoryTool_ColWIN_" + Module.ModuleElement.ModuleID.ToString()] = gridControl.Columns[9].Width.ToString();

        Module.CoreController.CoreControlDetail.User.UserSettings["RequestHistoryTool_ColWVD_" + Module.ModuleElement.ModuleID.ToString()] = gridControl.Columns[5].Width.ToString();
        Module.CoreController.CoreControlDetail.User.UserSettings["RequestHistoryTool_ColWVT_" + Module.ModuleElement.ModuleID.ToString()] = gridControl.Columns[6].Width.ToString();
        Module.CoreController.CoreControlDetail.User.UserSettings["RequestHistoryTool_ColWIV_" + Module.ModuleElement.ModuleID.ToString()] = gridControl.Columns[7].Width.ToString();
        Module.CoreController.CoreControlDetail.User.UserSettings["RequestHistoryTool_ColWPT_" + Module.ModuleElement.ModuleID.ToString()] = gridControl.Columns[8].Width.ToString();



        CoreController.CoreControlDetail.User.UserSettings["RequestHistoryTool_RowH_" + Module.ModuleElement.ModuleID.ToString()] = columnManagerRow1.Height.ToString();


    }

    /// <summary>
    /// Sizes below 8 are raised to 8, so a missing or zero profile value still gives readable text;
    /// bold comes from the BoldGrid profile flag.
    /// </summary>
    public void SetFontSize(int font)
    {
        if (font < 8) font = 8;
        FontStyle style = FontStyle.Regular;
        if (cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.BoldGrid))) style = FontStyle.Bold;
        gridControl.Font = new Font(gridControl.Font.FontFamily, (float)font, style);

    }
    /// <summary>
    /// Clears the grid first, so an idle record or a null DataSet (for example, when there is no
    /// positive patient ID) leaves an empty grid with no columns.
    /// </summary>
    private void BuildGridH(DataSet dataSet)
    {
        gridControl.DataRows.Clear();
        gridControl.Columns.Clear();

        if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle || dataSet == null)
            return;

        SetFontSize(cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize)));

        // The flag stays raised while columns and rows are created, so rows that get their initial
        // height do not start a grid-wide resize.
        changingRowHeight = true;

        gridControl.AllowCellNavigation = false;
        gridControl.BorderStyle = BorderStyle.FixedSingle;
        gridControl.CellEditorDisplayConditions = CellEditorDisplayConditions.None;
        gridControl.FixedColumnSplitter.AllowRepositioning = false;
        gridControl.HideSelection = true;
        gridControl.SelectionMode = SelectionMode.None;
        gridControl.ShowFocusRectangle = false;

        gridControl.UIStyle = Xceed.UI.UIStyle.System;
        gridControl.RowSelectorPane.Visible = true;

        columnManagerRow1.AllowSort = false;
        columnManagerRow1.AllowColumnReorder = false;
        columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.WhenFixedColumnsExist;

        // Removing the handler before adding it keeps repeated rebuilds from attaching it to the
        // header row more than once.
        columnManagerRow1.HeightChanged -= gridControl_DataRow_HeightChanged;
        columnManagerRow1.HeightChanged += gridControl_DataRow_HeightChanged;

        SetUpColumnsH();

        //load data
        using (dataSet)
        {
            // Only the first table is read, and each DataRow is mapped to grid cells by field
            // position in AddRowH.
            foreach (System.Data.DataRow record in dataSet.Tables[0].Rows)
            {
                AddRowH(record);
            }
        }

        // Restores the saved header and row height for this module, with 20 passed as the default
        // height; after this, FindCurrentRow highlights the record that is open.
        ChangeRowHeight(cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["RequestHistoryTool_RowH_" + Module.ModuleElement.ModuleID.ToString()], 20));
        FindCurrentRow();
        gridControl.EndInit();
        changingRowHeight = false;
    }

    /// <summary>
    /// The icon column is looked up by name; the integer constants are column indexes that follow
    /// the order in which SetUpColumnsH adds the columns, after the icon column at index 0.
    /// </summary>
    private const string COL_VALID_ICON = "ValidIcon";
    private const int COL_RECORD_ID = 1;
    private const int COL_MODULE_ID = 2;
    private const int COL_HOSPITAL_ID = 3;
    private const int COL_REQUEST_NUM = 4;
    private const int COL_REQUEST_DATE = 5;
    private const int COL_REQUEST_TYPE = 6;
    private const int COL_REQUESTER_ID = 7;
    private const int COL_REQUESTER_TYPE = 8;
    private const int COL_REQUEST_STATUS = 9;


    /// <summary>
    /// Builds the column at index 0 by hand with a fixed width of 17 and an icon viewer, then adds
    /// the nine data columns in the order of the COL_ constants. Each visible width comes from the
    /// user's settings, with defaults of 100, 150 or 50.
    /// </summary>
    private void SetUpColumnsH()
    {
        Column column = new Column(COL_VALID_ICON);
        column.Title = "";
        column.Visible = true;
        column.ReadOnly = true;
        column.MinWidth = 17;
        column.MaxWidth = 17;
        column.Width = 17;
        column.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
        column.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
        column.CanBeGrouped = false;
        column.CanBeSorted = false;


        Column idNameViewerColumn = column;
        idNameViewerColumn.CellViewerManager = new ValidIconViewer(imglValid);

        gridControl.Columns.Add(idNameViewerColumn);

        // The ID columns get width 0 and are hidden below; they exist only so that double-click
        // and highlighting can read the keys.
        AddColumnH(columnName: "RecordID", title: "Record ID", minWidth: 0, maxWidth: 0, colWidth: 0);
        AddColumnH(columnName: "ModuleID", title: "Module ID", minWidth: 0, maxWidth: 0, colWidth: 0);
        AddColumnH(columnName: "HospitalID", title: CoreController.CoreControlDetail.StringResource[eStringResourceLabels.HospitalID], minWidth: 20, maxWidth: 0, colWidth: cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["RequestHistoryTool_ColWHI_" + Module.ModuleElement.ModuleID.ToString()], 100));

        AddColumnH(columnName: "RequestNumber", title: CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ReqNo], minWidth: 20, maxWidth: 0, colWidth: cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["RequestHistoryTool_ColWDC_" + Module.ModuleElement.ModuleID.ToString()], 100));

        AddColumnH(columnName: "Date", title: CoreController.CoreControlDetail.StringResource[eStringResourceLabels.RequestDateLabel_Singular], minWidth: 20, maxWidth: 0, colWidth: cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["RequestHistoryTool_ColWVD_" + Module.ModuleElement.ModuleID.ToString()], 100));

        AddColumnH(columnName: "RequestType", title: CoreController.CoreControlDetail.StringResource[eStringResourceLabels.RType], minWidth: 20, maxWidth: 0, colWidth: cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["RequestHistoryTool_ColWVT_" + Module.ModuleElement.ModuleID.ToString()], 100));

        AddColumnH(columnName: "RequesterID", title: CoreController.CoreControlDetail.StringResource[eStringResourceLabels.RequesterLabel_Singular], minWidth: 20, maxWidth: 0, colWidth: cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["RequestHistoryTool_ColWIV_" + Module.ModuleElement.ModuleID.ToString()], 150));

        AddColumnH(columnName: "RequesterType", title: CoreController.CoreControlDetail.StringResource[eStringResourceLabels.RequesterTypeLabel_Singular], minWidth: 20, maxWidth: 0, colWidth: cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["RequestHistoryTool_ColWPT_" + Module.ModuleElement.ModuleID.ToString()], 100));

        AddColumnH(columnName: "Status", title: CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Status], minWidth: 20, maxWidth: 0, colWidth: cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["RequestHistoryTool_ColWIN_" + Module.ModuleElement.ModuleID.ToString()], 50));

        gridControl.Columns[COL_RECORD_ID].Visible = false; //-- record id, hidden
        gridControl.Columns[COL_MODULE_ID].Visible = false; //-- module id, hidden
    }
    /// <summary>
    /// A maxWidth of 0 means no maximum is set. A positive width below the minimum is raised to it
    /// (12 with a minimum of 20 becomes 20), but a width of 0 is kept, as the hidden ID columns
    /// need.
    /// </summary>
    private void AddColumnH(string columnName, string title, int minWidth, int maxWidth, int colWidth)
    {
        Column column = new Column(columnName);
        column.Title = title;
        // Tag is set to true on every column this method adds, which sets them apart from the icon
        // column.
        column.Tag = true;
        column.Visible = true;
        column.ReadOnly = true;
        column.MinWidth = minWidth;
        if (maxWidth > 0) column.MaxWidth = maxWidth;

        if (colWidth < minWidth && colWidth > 0) colWidth = minWidth;
        column.Width = colWidth;
        column.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
        column.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
        column.CanBeGrouped = false;
        column.CanBeSorted = false;
        gridControl.Columns.Add(column);
    }

    /// <summary>
    /// Copies the query's fields 0 to 8 into grid columns 1 to 9 as strings, so the SELECT order in
    /// cGetRequestHistory must not change without updating this mapping.
    /// </summary>
    private void AddRowH(System.Data.DataRow record)
    {
        var row = gridControl.DataRows.AddNew();
        foreach (DataCell cell in row.Cells)
        {
            // Every cell gets both handlers, so double-click and right-click work anywhere in the
            // row; Dispose detaches them cell by cell.
            cell.DoubleClick += cell_DoubleClick;
            cell.MouseDown += cell_MouseDown;
        }
        row.Cells[COL_RECORD_ID].Value = record[0].ToString(); //-- record id
        row.Cells[COL_MODULE_ID].Value = record[1].ToString(); //moduleid
        row.Cells[COL_HOSPITAL_ID].Value = record[2].ToString(); //-- hosp id
        row.Cells[COL_REQUEST_NUM].Value = record[3].ToString(); //-- req #
        // Reformats the date text with the date format from the profile, so the display follows
        // the user's profile rather than the database's string.
        row.Cells[COL_REQUEST_DATE].Value = cCommonMethods.FormatDateInput(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.DateFormat), record[4].ToString()); //-- date
        row.Cells[COL_REQUEST_TYPE].Value = record[5].ToString(); //-- q type
        row.Cells[COL_REQUESTER_ID].Value = record[6].ToString(); //-- id...requester
        row.Cells[COL_REQUESTER_TYPE].Value = record[7].ToString(); //-- r type
        row.Cells[COL_REQUEST_STATUS].Value = record[8].ToString(); //-- status

        int iResVal = 0;
        if (iResVal < 0 || imglValid == null || imglValid.Images == null || iResVal >= imglValid.Images.Count) iResVal = 0;

        Cell validIconCell = row.Cells[COL_VALID_ICON];

        // The icon cell cannot take focus, so clicks do not move a current-cell marker onto it.
        validIconCell.CanBeCurrent = false;
        validIconCell.Value = iResVal.ToString();

        // Each data row reports its own resizing, so dragging one row's height is applied to all
        // rows.
        row.HeightChanged += gridControl_DataRow_HeightChanged;
        row.EndEdit();
    }

    /// <summary>
    /// Compares every row's hidden record ID with the module's open RecordKey and colours the seven
    /// visible data cells of each match light blue; the icon cell is left as it is.
    /// </summary>
    private void FindCurrentRow()
    {
        foreach (Xceed.Grid.DataRow row in gridControl.DataRows)
        {
            var recordID = cCommonMethods.ParseLong(row.Cells[COL_RECORD_ID].Value.ToString());

            var moduleID = cCommonMethods.ParseEnum(row.Cells[COL_MODULE_ID].Value.ToString(), eModuleID.None);
            if (recordID == Module.ModuleDataAccess.RecordKey )
            {
                var row1 = row;
                row1.Cells[COL_REQUEST_NUM].BackColor = Color.LightBlue;
                row1.Cells[COL_HOSPITAL_ID].BackColor = Color.LightBlue;
                row1.Cells[COL_REQUEST_STATUS].BackColor = Color.LightBlue;
                row1.Cells[COL_REQUEST_DATE].BackColor = Color.LightBlue;
                row1.Cells[COL_REQUEST_TYPE].BackColor = Color.LightBlue;
                row1.Cells[COL_REQUESTER_ID].BackColor = Color.LightBlue;
                row1.Cells[COL_REQUESTER_TYPE].BackColor = Color.LightBlue;
            }
            
        }
    }

    #endregion builds, loads and preserves grid info



    #region event handlers

    /// <summary>
    /// Both values arrive as cell text and are parsed here; a record key of 0 returns without
    /// raising the event.
    /// </summary>
    private void OnRequestSelected(string selectModule, string selectRecord)
    {
        var eModuleValue = cCommonMethods.ParseEnum(selectModule, eModuleID.None);
        var selectedRecordKey = cCommonMethods.ParseLong(selectRecord);
        
        if (selectedRecordKey == 0)
            return;
        RequestSelected?.Invoke(new cSelectRecord(eModuleValue, selectedRecordKey));
    }


    /// <summary>
    /// These four handlers rebuild only while the parent is visible, so a hidden tool window does
    /// no query work.
    /// </summary>
    private void Module_RecordAdded(IModule module)
    {
        if (this.Parent.Visible)
            BuildGrid();
    }

    private void Module_RecordFilled(IModule module)
    {
        if (this.Parent.Visible)
            BuildGrid();
    }

    private void Module_RecordSaved(IModule module)
    {
        if (this.Parent.Visible)
            BuildGrid();
    }

    private void Module_RecordDeleted(IModule module)
    {
        if (this.Parent.Visible)
            BuildGrid();
    }
    /// <summary>
    /// Only the field keys listed here trigger a rebuild; any other field change leaves the grid as
    /// it is.
    /// </summary>
    private void Module_UpdateValue(IField field, IFieldElement fieldElement, bool valueChanged)
    {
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
            case "FK200211":
                //-- refresh the grid, to preview any changes
                if (this.Parent.Visible)
                    BuildGrid();
                break;
            default:
                break;
        }
    }


    #endregion event handlers

    #region overrides / UI event handlers

    private void cell_DoubleClick(Object sender, EventArgs e)
    {
        if (sender is Cell)
        {
            var row = ((Cell)sender).ParentRow;
            // Reads the hidden module and record ID cells of the clicked cell's row, not of the
            // selected row, since the grid's selection mode is None.
            OnRequestSelected(row.Cells[COL_MODULE_ID].Value.ToString(), row.Cells[COL_RECORD_ID].Value.ToString());

        }
    }

    private void cell_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
    {
        if (PopUpMenu == null) return;
        if (e.Button == MouseButtons.Right)
        {
            // Converts the cell-relative mouse point to grid coordinates and shows the menu
            // relative to this control, so it opens at the cursor.
            PopUpMenu.Show(this, ((sender as Cell)).ClientPointToGrid(new Point(e.X, e.Y)));
        }
    }

    /// <summary>
    /// A header or data row resized by the user is propagated to every row; the flag check comes
    /// first because ChangeRowHeight itself fires HeightChanged again.
    /// </summary>
    private void gridControl_DataRow_HeightChanged(Object sender, EventArgs e)
    {
        if (changingRowHeight)
            return;

        Row row = null;
        if (sender is Row)
        {
            row = (Row)sender;
        }
        if (row == null)
            return;

        ChangeRowHeight(row.Height);
    }

    /// <summary>
    /// Detaches the module events so the module no longer calls into a disposed control, then
    /// removes every cell and row handler added by AddRowH and BuildGridH before disposing the grid
    /// and the popup menu.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null) components.Dispose();
        }
        if (disposing)
        {
            if (Module != null)
            {
                Module.RecordAdded -= Module_RecordAdded;
                Module.RecordFilled -= Module_RecordFilled;
                Module.RecordSaved -= Module_RecordSaved;
                Module.RecordDeleted -= Module_RecordDeleted;
                Module.UpdateValue -= Module_UpdateValue;
            }
            if (gridControl != null)
            {
                if (columnManagerRow1 != null)
                    columnManagerRow1.HeightChanged -= gridControl_DataRow_HeightChanged;
                foreach (Xceed.Grid.DataRow row in gridControl.DataRows)
                {
                    foreach (DataCell cell in row.Cells)
                    {
                        cell.DoubleClick -= cell_DoubleClick;
                        cell.MouseDown -= cell_MouseDown;
                    }
                    row.HeightChanged -= gridControl_DataRow_HeightChanged;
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

    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RequestHistorySubToolWindow));
            this.gridControl = new Xceed.Grid.GridControl();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.imglValid = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.AllowCellNavigation = false;
            this.gridControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.gridControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridControl.DataRowTemplate = this.dataRowTemplate1;
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.Name = "gridControl";
            this.gridControl.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridControl.Size = new System.Drawing.Size(261, 289);
            this.gridControl.TabIndex = 18;
            // 
            // imglValid
            // 
            this.imglValid.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglValid.ImageStream")));
            this.imglValid.TransparentColor = System.Drawing.Color.Transparent;
            this.imglValid.Images.SetKeyName(0, "0_Unknown.bmp");
            this.imglValid.Images.SetKeyName(1, "1_Valid.bmp");
            this.imglValid.Images.SetKeyName(2, "2_Warn.bmp");
            this.imglValid.Images.SetKeyName(3, "3_Error.bmp");
            this.imglValid.Images.SetKeyName(4, "4_L1V_L3U.bmp");
            this.imglValid.Images.SetKeyName(5, "5_L1V_L3W.bmp");
            this.imglValid.Images.SetKeyName(6, "6_L1V_L3E.bmp");
            this.imglValid.Images.SetKeyName(7, "7_L1W_L3E.bmp");
            // 
            // RequestHistorySubToolWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl);
            this.Name = "RequestHistorySubToolWindow";
            this.Size = new System.Drawing.Size(261, 289);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.ResumeLayout(false);

    }

    #endregion Component Designer generated code

    #region members

    /// <summary>
    /// Created in InitializeComponent; the grid holds the header row (columnManagerRow1) whose
    /// height is saved, and imglValid supplies the icons that ValidIconViewer draws.
    /// </summary>
    private Xceed.Grid.GridControl gridControl;
    private Xceed.Grid.DataRow dataRowTemplate1;
    private Xceed.Grid.ColumnManagerRow columnManagerRow1;
    private System.Windows.Forms.ImageList imglValid;

    #endregion members


    #endregion
}
