/*
 * Shows the current record's fields in two Xceed grids placed in one panel, with a pair of radio
 * buttons choosing which grid is visible. Record events from the module call BuildGrid. BuildGrid
 * first writes the present column widths and header row height into the user's settings, then
 * clears and rebuilds both grids for the chosen orientation. In the horizontal orientation the
 * fields are columns over one data row; in the vertical one there are Header and Value columns
 * with one row per field. Field group 202801 feeds the RUG 44 grid and group 202901 the RUG 34
 * grid.
 */
namespace LORLANIX.WinRecs
{
  using System;
  using System.ComponentModel;
  using System.Data.Common;
  using System.Drawing;
  using System.Threading;
  using System.Windows.Forms;
  using Xceed.Grid;
  using Xceed.Grid.Editors;
  using LORLANIX.ClassInterfaces;
  using LORLANIX.Common;

  /// <summary>
  /// Must sit at least two containers deep, because each hooked module event handler reads
  /// Parent.Parent.Visible before rebuilding.
  /// </summary>
  public class GrouperRUGS : System.Windows.Forms.UserControl
  {
    private const int COL_HEADER = 0;
    private const int COL_VALUE = 1;
    private const int COL_DESCRIPTION = 2;
    /// <summary>
    /// Raised while code is resizing rows. gridControl_DataRow_HeightChanged returns early while it
    /// is true, so heights set by code are not fed back into ChangeRowHeight.
    /// </summary>
    private bool changingRowHeight = false;
    private Rectangle doubleClickRectangle = new Rectangle();
    private System.Windows.Forms.Timer doubleClickTimer = new System.Windows.Forms.Timer();
    public bool isFirst = false;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.RadioButton radioButtonRUG34;
    private System.Windows.Forms.RadioButton radioButtonRUG44;
    private Xceed.Grid.GridControl gridControlRUG34;
    private Xceed.Grid.DataRow dataRow2;
    private Xceed.Grid.GroupByRow groupByRow1;
    private Xceed.Grid.ColumnManagerRow columnManagerRow2;
    private System.Windows.Forms.Panel panel2;
    private Xceed.Grid.GridControl gridControlRUG44;
    private Xceed.Grid.DataRow dataRow1;
    private Xceed.Grid.GroupByRow groupByRow2;
    private Xceed.Grid.ColumnManagerRow columnManagerRow1;

    /// <summary>
    /// InitializeComponent creates the radio buttons and grids, so it must run before their events
    /// are hooked and their Dock is set below. The module events subscribed here are removed again
    /// in Dispose.
    /// </summary>
    public GrouperRUGS(eGrouperOrientation orientation, ICoreController coreController, IModule module)
    {
      this.Orientation = orientation;
      this.CoreController = coreController;
      this.Module = module;
      this.InitializeComponent();
      this.BuildDataRowContextMenu();

      // Hook the module's events.
      this.Module.RecordFilled += Module_RecordFilled;
      this.Module.RecordAdded += Module_RecordAdded;
      this.Module.RecordSaved += Module_RecordSaved;
      this.Module.RecordDeleted += Module_RecordDeleted;
      this.Module.RecordGrouper += Module_RecordGrouper;

      //control events:
      this.radioButtonRUG44.Click += this.radioButton_Click;
      this.radioButtonRUG34.Click += this.radioButton_Click;

      this.gridControlRUG44.Dock = DockStyle.Fill;
      this.gridControlRUG34.Dock = DockStyle.Fill;
      this.doubleClickRectangle.Location = this.gridControlRUG44.Location;
      this.doubleClickRectangle.Size = this.gridControlRUG44.Size;
      this.doubleClickTimer.Interval = 100;
      this.doubleClickTimer.Tick += this.doubleClickTimer_Tick;
      // Both grids share one double-click handler. The cells and rows created by the build methods
      // are hooked to it as well, so a double-click on a cell, a row or the grid reaches the same
      // dialog logic.
      this.gridControlRUG44.DoubleClick += this.doubleClick_Grid;
      this.gridControlRUG34.DoubleClick += this.doubleClick_Grid;
      this.gridControlRUG34.Enabled = true;
      this.gridControlRUG44.Enabled = true;
    }

    #region Properties
    private ICoreController CoreController { get; set; }

    private IUser user { get; set; }

    private ContextMenuStrip PopUpMenu { get; set; }

    public eGrouperOrientation Orientation { get; set; }

    public IModule Module { get; private set; }

    #endregion

    #region Private Methods

    private void BuildDataRowContextMenu()
    {}

    /// <summary>
    /// Passes one height through cChangeGridRowHeight for both grids, with the flag raised so the
    /// HeightChanged events this causes are ignored instead of calling back into this method. For
    /// example, a user dragging a row to 30 pixels ends with 30 passed here for both grids.
    /// </summary>
    private void ChangeRowHeight(int height)
    {
      this.changingRowHeight = true;
      cChangeGridRowHeight.Execute(this.gridControlRUG44, this.columnManagerRow1, height);
      cChangeGridRowHeight.Execute(this.gridControlRUG34, this.columnManagerRow1, height);
      this.changingRowHeight = false;
    }

    /// <summary>
    /// Stores the start up settings.
    /// </summary>
    public void KeepSettings()//Read for current (or previous) grid - to save settings and reset the new grid
    {
      // Nothing is saved before the first build or after a build that returned early for an idle
      // record, since both build paths clear the columns before that check.
      if(this.gridControlRUG44.Columns.Count == 0)
      {
        return;
      }

      // The horizontal layout saves one width per field, keyed by prefix, field key and module ID,
      // so each field keeps its width across records and rebuilds. The vertical layout saves only
      // the two fixed column widths.
      if(this.Orientation == eGrouperOrientation.Horizontal)
      {
        foreach(Xceed.Grid.Column column in this.gridControlRUG44.Columns)
        {
          string fieldKey = "";
          // A column whose Tag isn't an IField leaves the key empty and is skipped by the length
          // check below.
          if(column.Tag is IField)
          {
            fieldKey = (column.Tag as IField).FieldDetail.FieldKey;
          }

          if(fieldKey.Length > 0)
          {
            //individual field codes are the key
            Module.CoreController.CoreControlDetail.User.UserSettings["grouperRUG44_ColWH_" + fieldKey + "_" + Module.ModuleElement.ModuleID.ToString()] = column.Width.ToString();
          }
        }

        //Overall settings common to all codes
        this.CoreController.CoreControlDetail.User.UserSettings["grouperRUG44_RowHH_" + this.Module.ModuleElement.ModuleID.ToString()] = this.columnManagerRow1.Height.ToString();
      }
      else
      {
        //VERTICAL
        Module.CoreController.CoreControlDetail.User.UserSettings["grouperRUG44_ColWVH_" + this.Module.ModuleElement.ModuleID.ToString()] = this.gridControlRUG44.Columns[0].Width.ToString();//header
        // Columns[0] and Columns[1] are the Header and Value columns that SetUpColumnsV adds in
        // that order.
        Module.CoreController.CoreControlDetail.User.UserSettings["grouperRUG44_ColWVV_" + this.Module.ModuleElement.ModuleID.ToString()] = this.gridControlRUG44.Columns[1].Width.ToString();//value

        this.CoreController.CoreControlDetail.User.UserSettings["grouperRUG44_RowHV_" + this.Module.ModuleElement.ModuleID.ToString()] = this.columnManagerRow1.Height.ToString();
      }
    }

    public void BuildGrid()
    {
      // Saving must come first, because both build paths clear the columns and would otherwise
      // lose the widths the user set.
      this.KeepSettings();
      if(this.Orientation == eGrouperOrientation.Horizontal)
      {
        this.BuildGridH();
      }
      else
      {
        this.BuildGridV();
      }
    }

    public void SetFontSize(int font)
    {
      // Sizes under 8 are raised to 8, so a profile size of 6 or 0 becomes 8; sizes of 8 and above
      // pass unchanged.
      if(font < 8)
      {
        font = 8;
      }
      FontStyle fnt = FontStyle.Regular;

      // Bold is used only when the profile's BoldGrid element parses as true; otherwise the style
      // is Regular. Each grid keeps its own font family.
      if(cCommonMethods.ParseBoolean(this.Module.CoreController.CoreControlDetail.Profile.GetProfileElement(this.Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.BoldGrid)))
      {
        fnt = FontStyle.Bold;
      }

      this.gridControlRUG44.Font = new Font(this.gridControlRUG44.Font.FontFamily, font, fnt);
      this.gridControlRUG34.Font = new Font(this.gridControlRUG34.Font.FontFamily, font, fnt);
    }
    #region Grid Horizontal - Fields in columns and dummy row
    //Set the layout - while defined as Static - we don't know what fields will be filled.
    private void BuildGridH()
    {
      // Both grids are emptied before the idle check, so an idle record leaves them blank.
      gridControlRUG44.DataRows.Clear();
      gridControlRUG44.Columns.Clear();

      gridControlRUG34.DataRows.Clear();
      gridControlRUG34.Columns.Clear();

      if(Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
      {
        return;
      }

      int intrhh = cCommonMethods.ParseInteger(this.Module.CoreController.CoreControlDetail.Profile.GetProfileElement(this.Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize));
      SetFontSize(intrhh);
      // Raised before any rows exist, so heights set during the build don't trigger syncing
      // through the HeightChanged handler.
      this.changingRowHeight = true;

      this.gridControlRUG44.RowSelectorPane.Visible = true;
      this.columnManagerRow1.AllowSort = false;
      this.columnManagerRow1.AllowColumnReorder = false;
      this.columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.Always;
      // Unhooking and then hooking leaves exactly one subscription on the header row across
      // repeated builds. That row persists between rebuilds because only data rows and columns are
      // cleared.
      this.columnManagerRow1.HeightChanged -= this.gridControl_DataRow_HeightChanged;
      this.columnManagerRow1.HeightChanged += this.gridControl_DataRow_HeightChanged;

      // AddColumnH adds group A fields to the first grid and group B fields to the second grid.
      // Only group A's values are filled into the first grid's row.
      IFieldGroup groupA = Module.Fields.GetFieldGroup(202801L);
      if(groupA != null)
      {
        foreach(IField field in groupA)
        {
          this.AddColumnH(field, false);
        }
        // Called once, after all group A columns exist, since the new row's cells come from the
        // columns present when it is added.
        AddRowH();
      }

      IFieldGroup groupB = Module.Fields.GetFieldGroup(202901L);
      if(groupB != null)
      {
        foreach(IField field in groupB)
        {
          this.AddColumnH(field, true);
        }
        // The second grid's single row is filled from whichever columns carry a field, which are
        // the group B columns.
        AddRowH_RUG34();
      }

      // Restores the header height saved under the horizontal key, with 20 handed to
      // cCheckUserSizeSetting alongside the stored text.
      ChangeRowHeight(cCheckUserSizeSetting.Execute(this.CoreController.CoreControlDetail.User.UserSettings["grouperRUG44_RowHH_" + Module.ModuleElement.ModuleID.ToString()], 20));
      this.gridControlRUG44.EndInit();
      this.changingRowHeight = false;
    }

    /// <summary>
    /// A field without Full access gets no column in either grid. Two columns are built from the
    /// same field and saved width, but only the one for the grid named by groupB is added: the RUG
    /// 44 grid for false and the RUG 34 grid for true.
    /// </summary>
    private void AddColumnH(IField field, bool groupB)
    {
      if(field.FieldDetail.AccessLevel != eAccessLevel.Full)
      {
        return;
      }

      Xceed.Grid.Column column = new Xceed.Grid.Column(field.FieldDetail.FieldKey);
      column.Title = field.FieldDetail.UserHeader;
      // The Tag carries the field, so KeepSettings and the row builders can reach its key and
      // elements from the column.
      column.Tag = field;

      column.MinWidth = 20;
      int colWidth = cCheckUserSizeSetting.Execute(this.CoreController.CoreControlDetail.User.UserSettings["grouperRUG44_ColWH_" + field.FieldDetail.FieldKey + "_" + Module.ModuleElement.ModuleID.ToString()], 100);
      // A stored width between 1 and 19 is raised to the 20 minimum, so 12 becomes 20. Zero and
      // negative widths are left untouched by this check.
      if(colWidth < column.MinWidth && colWidth > 0)
      {
        colWidth = column.MinWidth;
      }
      column.Width = colWidth;
      column.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
      column.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
      column.ReadOnly = true;
      column.CanBeGrouped = false;
      column.CanBeSorted = false;
      // A hidden group A field still gets a column that is not shown, so KeepSettings keeps
      // writing its width.
      column.Visible = field.FieldDetail.FieldVisible == eFieldVisible.VISIBLE;
      if(!groupB) this.gridControlRUG44.Columns.Add(column);


      column = new Xceed.Grid.Column(field.FieldDetail.FieldKey);
      column.Title = field.FieldDetail.UserHeader;
      column.Tag = field;

      column.MinWidth = 20;
      column.Width = cCheckUserSizeSetting.Execute(this.CoreController.CoreControlDetail.User.UserSettings["grouperRUG44_ColWH_" + field.FieldDetail.FieldKey + "_" + Module.ModuleElement.ModuleID.ToString()], 100);
      column.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
      column.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
      column.ReadOnly = true;
      column.CanBeGrouped = false;
      column.CanBeSorted = false;
      column.Visible = field.FieldDetail.FieldVisible == eFieldVisible.VISIBLE;
      if(groupB) this.gridControlRUG34.Columns.Add(column);

    }

    /// <summary>
    /// Builds the single data row of the RUG 44 grid. Each cell under a field column shows the
    /// System value of that field's element at index 1 and keeps the element in its Tag. Other
    /// cells stay empty but still get the mouse and double-click handlers.
    /// </summary>
    private void AddRowH()
    {
      Xceed.Grid.DataRow row = this.gridControlRUG44.DataRows.AddNew();
      foreach(DataCell cell in row.Cells)
      {
        if(cell.ParentColumn.Tag is IField)
        {
          IFieldElement fe = (cell.ParentColumn.Tag as IField).FieldElements[1];
          if(fe != null)
          {
            cell.Value = fe[eFieldValueKey.System];
            cell.Tag = fe;
          }
        }
        cell.MouseDown += this.cell_MouseDown;
        cell.DoubleClick += this.doubleClick_Grid;
      }
      row.HeightChanged += this.gridControl_DataRow_HeightChanged;
      // EndEdit commits the row that AddNew opened for editing.
      row.EndEdit();
      row.DoubleClick += this.doubleClick_Grid;
    }

    /// <summary>
    /// Fills the same way as AddRowH, but for the RUG 34 grid, whose columns at this point are the
    /// group B columns.
    /// </summary>
    private void AddRowH_RUG34()
    {
      Xceed.Grid.DataRow row = this.gridControlRUG34.DataRows.AddNew();
      foreach(DataCell cell in row.Cells)
      {
        if(cell.ParentColumn.Tag is IField)
        {
          IFieldElement fe = (cell.ParentColumn.Tag as IField).FieldElements[1];
          if(fe != null)
          {
            cell.Value = fe[eFieldValueKey.System];
            cell.Tag = fe;
          }
        }
        cell.MouseDown += this.cell_MouseDown;
        cell.DoubleClick += this.doubleClick_Grid;
      }
      row.HeightChanged += this.gridControl_DataRow_HeightChanged;
      row.EndEdit();
      row.DoubleClick += this.doubleClick_Grid;
    }
    #endregion
    #region Grid Vertical - Fields in rows and a variable columns.

    //Here we want to define a static header, but a dynamic Value and description.
    private void BuildGridV()
    {
      // Here the fields are rows and the two columns are fixed, so a record with many fields grows
      // the grid downward, not sideways.
      gridControlRUG44.DataRows.Clear();
      gridControlRUG44.Columns.Clear();

      gridControlRUG34.DataRows.Clear();
      gridControlRUG34.Columns.Clear();

      if(Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
      {
        return;
      }

      int intrhh = cCommonMethods.ParseInteger(this.Module.CoreController.CoreControlDetail.Profile.GetProfileElement(this.Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize));
      SetFontSize(intrhh);
      this.changingRowHeight = true;

      this.gridControlRUG44.RowSelectorPane.Visible = true;
      this.columnManagerRow1.AllowSort = false;
      this.columnManagerRow1.AllowColumnReorder = false;
      this.columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.Always;
      this.columnManagerRow1.HeightChanged -= this.gridControl_DataRow_HeightChanged;
      this.columnManagerRow1.HeightChanged += this.gridControl_DataRow_HeightChanged;

      // Columns must exist before FillV adds rows, because each new row's cells are created from
      // the current columns and the row builders write Cells[0] and Cells[1].
      SetUpColumnsV();
      FillV();

      // Uses the vertical height key, which is separate from the horizontal one, so each
      // orientation keeps its own header height.
      ChangeRowHeight(cCheckUserSizeSetting.Execute(this.CoreController.CoreControlDetail.User.UserSettings["grouperRUG44_RowHV_" + Module.ModuleElement.ModuleID.ToString()], 20));
      this.gridControlRUG44.EndInit();
      this.changingRowHeight = false;
    }

    //Setup the columns.
    private void SetUpColumnsV()
    {
      this.gridControlRUG44.Columns.Clear();
      this.gridControlRUG34.Columns.Clear();
      // Header is added first and Value second; KeepSettings reads their widths back by those
      // positions.
      AddColumnV("Header", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Header], cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["grouperRUG44_ColWVH_" + Module.ModuleElement.ModuleID.ToString()], 150));
      AddColumnV("Value", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Value], cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["grouperRUG44_ColWVV_" + Module.ModuleElement.ModuleID.ToString()], 150));
    }

    /// <summary>
    /// Adds a column with the same name, title and width to each grid, so both grids share the
    /// vertical layout. The width is clamped as in AddColumnH before either copy uses it.
    /// </summary>
    private void AddColumnV(string columnName, string title, int colWidth)
    {
      Xceed.Grid.Column col = new Xceed.Grid.Column(columnName);
      col.Title = title;
      col.Visible = true;
      col.ReadOnly = true;
      col.MinWidth = 20;
      if(colWidth < col.MinWidth && colWidth > 0)
      {
        colWidth = col.MinWidth;
      }
      col.Width = colWidth;
      col.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
      col.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
      col.CanBeGrouped = false;
      col.CanBeSorted = false;

      this.gridControlRUG44.Columns.Add(col);


      col = new Xceed.Grid.Column(columnName);
      col.Title = title;
      col.Visible = true;
      col.ReadOnly = true;
      col.MinWidth = 20;
      col.Width = colWidth;
      col.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
      col.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
      col.CanBeGrouped = false;
      col.CanBeSorted = false;

      this.gridControlRUG34.Columns.Add(col);
    }

    //Fill the rows - a row for each field.
    private void FillV()
    {
      gridControlRUG44.DataRows.Clear();

      if(Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
      {
        return;
      }

      IFieldGroup groupA = Module.Fields.GetFieldGroup(202801L);
      if(groupA != null)
      {
        foreach(IField field in groupA)
        {
          this.AddRowV(field);
        }
      }

      IFieldGroup groupB = Module.Fields.GetFieldGroup(202901L);
      if(groupB != null)
      {
        foreach(IField field in groupB)
        {
          AddRowV_RUG34(field);
        }
      }
      // Shows the grid that matches the checked radio button. The handler reads neither argument,
      // so passing nulls works.
      radioButton_Click(null, null);
    }

    /// <summary>
    /// Adds a row only for a field with Full access and a non-null element at index 1. Cell 0 holds
    /// the header text and can't become current. Cell 1 holds the element's Description value, not
    /// the System value that the horizontal layout shows.
    /// </summary>
    private void AddRowV(IField field)
    {
      if(field.FieldDetail.AccessLevel != eAccessLevel.Full)
      {
        return;
      }

      IFieldElement fe = field.FieldElements[1];
      if(field == null || fe == null)
      {
        return;
      }

      //create a grid row
      Xceed.Grid.DataRow row = this.gridControlRUG44.DataRows.AddNew();
      // Each row starts at 20 pixels; BuildGridV later passes the stored height to
      // ChangeRowHeight.
      row.Height = 20;
      // The row's Tag holds the field element here, whereas the horizontal layout keeps the
      // element on each cell.
      row.Tag = fe;
      foreach(DataCell cell in row.Cells)
      {
        cell.DoubleClick += this.doubleClick_Grid;
        cell.MouseDown += this.cell_MouseDown;
      }

      row.Cells[0].CanBeCurrent = false;
      row.Cells[0].BackColor = SystemColors.ButtonFace;
      row.Cells[0].Value = field.FieldDetail.UserHeader;

      row.Cells[1].BackColor = SystemColors.Window;
      row.Cells[1].Value = fe[eFieldValueKey.Description];

      // A hidden field still gets a row that stays invisible, so row order matches the group
      // order.
      row.Visible = field.FieldDetail.FieldVisible == eFieldVisible.VISIBLE;
      row.HeightChanged += this.gridControl_DataRow_HeightChanged;
      row.EndEdit();
      row.DoubleClick += this.doubleClick_Grid;
    }

    /// <summary>
    /// Mirrors AddRowV for the RUG 34 grid, which is fed from group B.
    /// </summary>
    private void AddRowV_RUG34(IField field)
    {
      if(field.FieldDetail.AccessLevel != eAccessLevel.Full)
      {
        return;
      }

      IFieldElement fe = field.FieldElements[1];
      if(field == null || fe == null)
      {
        return;
      }

      //create a grid row
      Xceed.Grid.DataRow row = this.gridControlRUG34.DataRows.AddNew();
      row.Height = 20;
      row.Tag = fe;
      foreach(DataCell cell in row.Cells)
      {
        cell.DoubleClick += this.doubleClick_Grid;
        cell.MouseDown += this.cell_MouseDown;
      }

      row.Cells[0].CanBeCurrent = false;
      row.Cells[0].BackColor = SystemColors.ButtonFace;
      row.Cells[0].Value = field.FieldDetail.UserHeader;

      row.Cells[1].BackColor = SystemColors.Window;
      row.Cells[1].Value = fe[eFieldValueKey.Description];

      row.Visible = field.FieldDetail.FieldVisible == eFieldVisible.VISIBLE;
      row.HeightChanged += this.gridControl_DataRow_HeightChanged;
      row.EndEdit();
      row.DoubleClick += this.doubleClick_Grid;
    }

    #endregion

    #endregion

    #region Module_EventHandlers

    private void Module_RecordInfoChanged(IModule module)
    {
      if(this.Parent.Parent.Visible)
      {
        BuildGrid();
      }
    }

    private void Module_RecordFilled(IModule module)
    {
      // Rebuilds only while the grandparent container is visible. A hidden grouper keeps its old
      // contents until an event arrives while it is shown.
      if(this.Parent.Parent.Visible)
      {
        BuildGrid();
      }
    }

    private void Module_RecordAdded(IModule module)
    {
      if(this.Parent.Parent.Visible)
      {
        BuildGrid();
      }
    }

    private void Module_RecordSaved(IModule module)
    {
      if(this.Parent.Parent.Visible)
      {
        BuildGrid();
      }
    }

    private void Module_RecordDeleted(IModule module)
    {
      if(this.Parent.Parent.Visible)
      {
        BuildGrid();
      }
    }

    /// <summary>
    /// This uses the same visibility check. Each of the five hooked module events leads to the same
    /// full rebuild.
    /// </summary>
    private void Module_RecordGrouper(IModule module)
    {
      if(this.Parent.Parent.Visible)
      {
        BuildGrid();
      }
    }

    #endregion

    #region EventHandlers

    private void doubleClickTimer_Tick(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Opens the fields dialog only for these four module IDs; for other modules a double-click
    /// does nothing. The checked radio button picks the number passed to it: 44, 34, or 0 if
    /// neither is checked. ShowDialog blocks until the dialog closes, and the grid isn't rebuilt
    /// here afterwards.
    /// </summary>
    private void doubleClick_Grid(object sender, EventArgs e)
    {
      eModuleID mID = this.Module.ModuleElement.ModuleID;
      if(mID == eModuleID.CurrentCCRS_0A || mID == eModuleID.CurrentCCRS_09 || mID == eModuleID.CurrentCCRS_17 || mID == eModuleID.CurrentCCRS_05)
      {
        int radio = 0;
        if(radioButtonRUG44.Checked)
        {
          radio = 44;
        }
        else if(radioButtonRUG34.Checked)
        {
          radio = 34;
        }
        fCCRS_RUGs_Fields fcrug = new fCCRS_RUGs_Fields(this.CoreController, this.Module, radio);
        fcrug.ShowDialog();
      }
    }

    private void cell_MouseDown(object sender, MouseEventArgs e)
    {
    }

    /// <summary>
    /// When the user changes any row's height, ChangeRowHeight applies that height to both grids.
    /// Heights changed by code are ignored while changingRowHeight is raised, which stops
    /// ChangeRowHeight from triggering itself, and senders that aren't a Row are ignored.
    /// </summary>
    private void gridControl_DataRow_HeightChanged(object sender, System.EventArgs e)
    {
      if(this.changingRowHeight)
      {
        return;
      }
      Xceed.Grid.Row row = null;
      if(sender is Xceed.Grid.Row)
      {
        row = (Xceed.Grid.Row)sender;
      }

      if(row == null)
      {
        return;
      }

      this.ChangeRowHeight(row.Height);
    }

    /// <summary>
    /// After this runs, exactly one grid is visible: RUG 44 when its button is checked, otherwise
    /// RUG 34.
    /// </summary>
    private void radioButton_Click(object sender, System.EventArgs e)
    {
      if (radioButtonRUG44.Checked)
      {
        this.gridControlRUG44.Visible = true;
        this.gridControlRUG34.Visible = false;
      }
      else
      {
        this.gridControlRUG44.Visible = false;
        this.gridControlRUG34.Visible = true;
      }
    }
    #endregion

    #region  Disposer
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if(disposing)
      {
        if(this.components != null)
        {
          this.components.Dispose();
        }
      }
      if(disposing)
      {
        // Unsubscribing stops the module from keeping this control reachable through its handlers
        // and from calling BuildGrid after disposal.
        if(this.Module != null)
        {
          this.Module.RecordFilled -= Module_RecordFilled;
          this.Module.RecordAdded -= Module_RecordAdded;
          this.Module.RecordSaved -= Module_RecordSaved;
          this.Module.RecordDeleted -= Module_RecordDeleted;
          this.Module.RecordGrouper -= Module_RecordGrouper;
        }

        if (gridControlRUG44 != null)
        {
          if(this.columnManagerRow1 != null)
          {
            this.columnManagerRow1.HeightChanged -= this.gridControl_DataRow_HeightChanged;
          }

          foreach(Xceed.Grid.DataRow row in this.gridControlRUG44.DataRows)
          {
            foreach(DataCell cell in row.Cells)
            {
              cell.MouseDown -= this.cell_MouseDown;
            }
            row.HeightChanged -= this.gridControl_DataRow_HeightChanged;
          }
          this.gridControlRUG44.Clear();
          this.gridControlRUG44.Dispose();
        }

        // References are dropped only after unhooking, because the unsubscription above needs
        // Module.
        this.CoreController = null;
        this.Module = null;
        if (this.PopUpMenu != null)
        {
          this.PopUpMenu.Dispose();
          this.PopUpMenu = null;
        }
      }
      base.Dispose(disposing);
    }
    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.panel1 = new System.Windows.Forms.Panel();
      this.radioButtonRUG34 = new System.Windows.Forms.RadioButton();
      this.radioButtonRUG44 = new System.Windows.Forms.RadioButton();
      this.gridControlRUG34 = new Xceed.Grid.GridControl();
      this.dataRow2 = new Xceed.Grid.DataRow();
      this.groupByRow1 = new Xceed.Grid.GroupByRow();
      this.columnManagerRow2 = new Xceed.Grid.ColumnManagerRow();
      this.panel2 = new System.Windows.Forms.Panel();
      this.gridControlRUG44 = new Xceed.Grid.GridControl();
      this.dataRow1 = new Xceed.Grid.DataRow();
      this.groupByRow2 = new Xceed.Grid.GroupByRow();
      this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridControlRUG34)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataRow2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).BeginInit();
      this.panel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridControlRUG44)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.Color.LimeGreen;
      this.panel1.Controls.Add(this.radioButtonRUG34);
      this.panel1.Controls.Add(this.radioButtonRUG44);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(261, 30);
      this.panel1.TabIndex = 7;
      // 
      // radioButtonRUG34
      // 
      this.radioButtonRUG34.AutoSize = true;
      this.radioButtonRUG34.Location = new System.Drawing.Point(81, 6);
      this.radioButtonRUG34.Name = "radioButtonRUG34";
      this.radioButtonRUG34.Size = new System.Drawing.Size(64, 17);
      this.radioButtonRUG34.TabIndex = 1;
      this.radioButtonRUG34.Text = "RUG 34";
      this.radioButtonRUG34.UseVisualStyleBackColor = true;
      // 
      // radioButtonRUG44
      // 
      this.radioButtonRUG44.AutoSize = true;
      this.radioButtonRUG44.Checked = true;
      this.radioButtonRUG44.Location = new System.Drawing.Point(15, 6);
      this.radioButtonRUG44.Name = "radioButtonRUG44";
      this.radioButtonRUG44.Size = new System.Drawing.Size(64, 17);
      this.radioButtonRUG44.TabIndex = 0;
      this.radioButtonRUG44.TabStop = true;
      this.radioButtonRUG44.Text = "RUG 44";
      this.radioButtonRUG44.UseVisualStyleBackColor = true;
      // 
      // gridControlRUG34
      // 
      this.gridControlRUG34.AllowCellNavigation = true;
      this.gridControlRUG34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.gridControlRUG34.CellEditorDisplayConditions = Xceed.Grid.CellEditorDisplayConditions.CellIsCurrent;
      this.gridControlRUG34.DataRowTemplate = this.dataRow2;
      this.gridControlRUG34.FixedColumnSplitter.AllowRepositioning = false;
      this.gridControlRUG34.FixedHeaderRows.Add(this.groupByRow1);
      this.gridControlRUG34.FixedHeaderRows.Add(this.columnManagerRow2);
      this.gridControlRUG34.HideSelection = true;
      this.gridControlRUG34.Location = new System.Drawing.Point(25, 20);
      this.gridControlRUG34.Name = "gridControlRUG34";
      this.gridControlRUG34.SelectionMode = System.Windows.Forms.SelectionMode.None;
      this.gridControlRUG34.ShowFocusRectangle = false;
      this.gridControlRUG34.Size = new System.Drawing.Size(126, 82);
      this.gridControlRUG34.TabIndex = 8;
      this.gridControlRUG34.UIStyle = Xceed.UI.UIStyle.WindowsXP;
      // 
      // groupByRow1
      // 
      this.groupByRow1.CellBackColor = System.Drawing.SystemColors.Control;
      this.groupByRow1.Visible = false;
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.gridControlRUG44);
      this.panel2.Controls.Add(this.gridControlRUG34);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel2.Location = new System.Drawing.Point(0, 30);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(261, 259);
      this.panel2.TabIndex = 9;
      // 
      // gridControlRUG44
      // 
      this.gridControlRUG44.AllowCellNavigation = true;
      this.gridControlRUG44.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.gridControlRUG44.CellEditorDisplayConditions = Xceed.Grid.CellEditorDisplayConditions.RowIsBeingEdited;
      this.gridControlRUG44.DataRowTemplate = this.dataRow1;
      this.gridControlRUG44.FixedColumnSplitter.AllowRepositioning = false;
      this.gridControlRUG44.FixedHeaderRows.Add(this.groupByRow2);
      this.gridControlRUG44.FixedHeaderRows.Add(this.columnManagerRow1);
      this.gridControlRUG44.HideSelection = false;
      this.gridControlRUG44.Location = new System.Drawing.Point(25, 55);
      this.gridControlRUG44.Name = "gridControlRUG44";
      this.gridControlRUG44.SelectionMode = System.Windows.Forms.SelectionMode.One;
      this.gridControlRUG44.ShowFocusRectangle = false;
      this.gridControlRUG44.Size = new System.Drawing.Size(205, 185);
      this.gridControlRUG44.TabIndex = 9;
      // 
      // groupByRow2
      // 
      this.groupByRow2.CellBackColor = System.Drawing.SystemColors.Control;
      this.groupByRow2.Visible = false;
      // 
      // GrouperRUGS
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.panel1);
      this.Name = "GrouperRUGS";
      this.Size = new System.Drawing.Size(261, 289);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridControlRUG34)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataRow2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).EndInit();
      this.panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridControlRUG44)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

  }
}
