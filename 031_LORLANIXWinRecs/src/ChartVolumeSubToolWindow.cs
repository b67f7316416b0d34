/*
 * Shows a grid of the volumes linked to the current module's patient, and rebuilds it when the
 * module fills, adds, saves or deletes a record, or when one of a fixed set of fields updates,
 * provided the parent is visible. BuildGrid first saves the current column widths and header
 * height to user settings. BuildGridH then clears the grid, recreates the columns with the saved
 * widths and adds one row per volume from cGetVolumeList. A click raises VolumeHighLight with the
 * row's volume ID, and a double-click raises VolumeSelected. The button opens a visit-link dialog
 * filled from the selected row. The changingRowHeight flag stops height events raised by the
 * control's own resizing from feeding back into it.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Utils.Collections;
using DataRow = Xceed.Grid.DataRow;

#nullable disable
namespace LORLANIX.WinRecs;

public class ChartVolumeSubToolWindow : UserControl
{
  /// <summary>
  /// Positions of the fields in each volume-list row; index 10 is read from the data set but has no
  /// grid column, because SetUpColumnsH adds only positions 0 to 9.
  /// </summary>
  private const int COL_VOL_ID = 0;
  private const int COL_REGION_LINK = 1;
  private const int COL_HOSPITAL_LINK = 2;
  private const int COL_VOLUME_NUMBER = 3;
  private const int COL_VOLUME_TYPE = 4;
  private const int COL_CURRENT_LOCATION = 5;
  private const int COL_PERMANENT_LOCATION = 6;
  private const int COL_DIGITAL = 7;
  private const int COL_VALID_FROM = 8;
  private const int COL_VALID_TO = 9;
  private const int COL_DESTRUCTURE_DATE = 10;
  /// <summary>
  /// True while the control sets row heights itself, so gridControl_DataRow_HeightChanged ignores
  /// the resulting events instead of calling ChangeRowHeight again.
  /// </summary>
  private bool changingRowHeight;
  /// <summary>
  /// Set only during RefreshVolumes, so AddRowH reuses the stored RecordKey instead of reading the
  /// patient ID from the module again.
  /// </summary>
  private bool isFresh;
  /// <summary>
  /// Patient ID used to query volumes; "0" or blank makes AddRowH add no rows.
  /// </summary>
  private string RecordKey = "";
  /// <summary>
  /// Volume ID of the first loaded row or of the last clicked row; AddRowH empties it at the end of
  /// every load that gets past the key check.
  /// </summary>
  private string selectRecord = "";
  private IContainer components;
  private Panel panel1;
  private WinRecsButton cmdVolumeVisitLink;
  private Panel panel2;
  private Panel panel3;
  private GridControl gridControl;
  private DataRow dataRow1;
  private GroupByRow groupByRow2;
  private ColumnManagerRow columnManagerRow1;

  /// <summary>
  /// Raised on a cell double-click with the Volumes module ID, so listeners receive a volume record
  /// to open.
  /// </summary>
  public event VolumeSelectionEvent VolumeSelected;

  /// <summary>
  /// Raised after a load for the first row and on every cell click, tagged with the host module's
  /// ID rather than the Volumes ID.
  /// </summary>
  public event VolumeHighLightEvent VolumeHighLight;

  public ChartVolumeSubToolWindow(ICoreController coreController, IModule module)
  {
    this.CoreController = coreController;
    this.Module = module;
    this.InitializeComponent();
    // These subscriptions are removed again in Dispose, so the module stops calling into this
    // control once it is disposed.
    this.Module.RecordFilled += new RecordFilledEventHandler(this.Module_RecordFilled);
    this.Module.RecordAdded += new RecordAddedEventHandler(this.Module_RecordAdded);
    this.Module.RecordSaved += new RecordSavedEventHandler(this.Module_RecordSaved);
    this.Module.RecordDeleted += new RecordDeletedEventHandler(this.Module_RecordDeleted);
    this.Module.UpdateValue += new UpdateValueEventHandler(this.Module_UpdateValue);
    this.cmdVolumeVisitLink.Text = "Set Volume Visit Link";
    this.cmdVolumeVisitLink.TextAlign = ContentAlignment.MiddleCenter;
    
    this.cmdVolumeVisitLink.Click += new EventHandler(this.cmdVolumeVisitLink_Click);
    this.cmdVolumeVisitLink.ImageAlign = ContentAlignment.MiddleLeft;
    this.cmdVolumeVisitLink.Margins = new Xceed.Editors.Margins(5, 0, 1, 0);
  }

  /// <summary>
  /// Persists the column widths when the control is finalized; any exception is swallowed so it
  /// cannot escape the finalizer.
  /// </summary>
  ~ChartVolumeSubToolWindow()
  {
    try
    {
      this.KeepSettings();
    }
    catch
    {
    }
  }

  private ICoreController CoreController { get; set; }

  private ContextMenuStrip PopUpMenu { get; set; }

  public IModule Module { get; private set; }

  /// <summary>
  /// The flag brackets the resize, so HeightChanged events raised while every row is resized are
  /// ignored.
  /// </summary>
  private void ChangeRowHeight(int height)
  {
    this.changingRowHeight = true;
    cChangeGridRowHeight.Execute(this.gridControl, this.columnManagerRow1, height);
    this.changingRowHeight = false;
  }

  /// <summary>
  /// Stores the widths of grid positions 1 to 9 and the header row height as strings; SetUpColumnsH
  /// reads each key back for the same position. It does nothing when the grid has no columns, for
  /// example after BuildGridH cleared them for an idle record.
  /// </summary>
  public void KeepSettings()
  {
    if (this.gridControl.Columns.Count == 0)
      return;
    this.Module.CoreController.CoreControlDetail.User.UserSettings["VolumeSubTool_ColWH_Region"] = this.gridControl.Columns[1].Width.ToString();
    this.Module.CoreController.CoreControlDetail.User.UserSettings["VolumeSubTool_ColWH_Hospital"] = this.gridControl.Columns[2].Width.ToString();
    this.Module.CoreController.CoreControlDetail.User.UserSettings["VolumeSubTool_ColWH_Volume"] = this.gridControl.Columns[3].Width.ToString();
    this.Module.CoreController.CoreControlDetail.User.UserSettings["VolumeSubTool_ColWH_Type"] = this.gridControl.Columns[4].Width.ToString();
    this.Module.CoreController.CoreControlDetail.User.UserSettings["VolumeSubTool_ColWH_Current"] = this.gridControl.Columns[5].Width.ToString();
    this.Module.CoreController.CoreControlDetail.User.UserSettings["VolumeSubTool_ColWH_Permanent"] = this.gridControl.Columns[6].Width.ToString();
    this.Module.CoreController.CoreControlDetail.User.UserSettings["VolumeSubTool_ColWH_Digital"] = this.gridControl.Columns[7].Width.ToString();
    this.Module.CoreController.CoreControlDetail.User.UserSettings["VolumeSubTool_ColWH_ValidFrom"] = this.gridControl.Columns[8].Width.ToString();
    this.Module.CoreController.CoreControlDetail.User.UserSettings["VolumeSubTool_ColWH_ValidTo"] = this.gridControl.Columns[9].Width.ToString();
    this.CoreController.CoreControlDetail.User.UserSettings["VolumeSubTool_RowHH"] = this.columnManagerRow1.Height.ToString();
  }

  /// <summary>
  /// Saving before rebuilding lets the new columns pick up the widths the user has just set, rather
  /// than older stored values.
  /// </summary>
  public void BuildGrid()
  {
    this.KeepSettings();
    this.BuildGridH();
  }

  /// <summary>
  /// Reloads the volumes for the patient key already held; the grid is only rebuilt when the parent
  /// is visible.
  /// </summary>
  public void RefreshVolumes()
  {
    this.isFresh = true;
    if (this.Parent.Visible)
      this.BuildGrid();
    this.isFresh = false;
  }

  /// <summary>
  /// Sizes below 8 are raised to 8, so a stored size of 6 is drawn at 8 points; bold depends on the
  /// profile's BoldGrid element.
  /// </summary>
  public void SetFontSize(int font)
  {
    if (font < 8)
      font = 8;
    FontStyle fontStyle = FontStyle.Regular;
    if (cCommonMethods.ParseBoolean(this.Module.CoreController.CoreControlDetail.Profile.GetProfileElement(this.Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.BoldGrid)))
      fontStyle = FontStyle.Bold;
    this.gridControl.Font = new Font(this.gridControl.Font.FontFamily, (float) font, fontStyle);
  }

  private void BuildGridH()
  {
    // Rows and columns are cleared before the idle check, so an idle record leaves an empty grid.
    this.gridControl.DataRows.Clear();
    this.gridControl.Columns.Clear();
    if (this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
      return;
    this.SetFontSize(cCommonMethods.ParseInteger(this.Module.CoreController.CoreControlDetail.Profile.GetProfileElement(this.Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize)));
    // Set before any rows exist, so height events raised during the build are ignored until the
    // final height is applied.
    this.changingRowHeight = true;
    this.gridControl.RowSelectorPane.Visible = true;
    this.columnManagerRow1.AllowSort = false;
    this.columnManagerRow1.AllowColumnReorder = false;
    this.columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.Always;
    // Resizing the header row is copied to all rows through the same handler that data rows use.
    this.columnManagerRow1.HeightChanged += new EventHandler(this.gridControl_DataRow_HeightChanged);
    this.SetUpColumnsH();
    this.AddRowH();
    // The saved header height is applied to every row, with 20 passed as the fallback for the
    // setting.
    this.ChangeRowHeight(cCheckUserSizeSetting.Execute(this.CoreController.CoreControlDetail.User.UserSettings["VolumeSubTool_RowHH"], 20));
    this.gridControl.EndInit();
    this.changingRowHeight = false;
  }

  /// <summary>
  /// Position 0 holds the hidden volume ID with width 0. Each other column has a minimum width of
  /// 20, no maximum and a saved width with 100 as the fallback. The order must match the data-set
  /// indexes used by AddRowH and cmdVolumeVisitLink_Click.
  /// </summary>
  private void SetUpColumnsH()
  {
    this.AddColumnH("VID", "Volume ID", 0, 0, 0);
    this.AddColumnH("Reginal Link", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.RegionalLink], 20, 0, cCheckUserSizeSetting.Execute(this.Module.CoreController.CoreControlDetail.User.UserSettings["VolumeSubTool_ColWH_Region"], 100));
    this.AddColumnH("Hospital Link", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.HospitalLink], 20, 0, cCheckUserSizeSetting.Execute(this.Module.CoreController.CoreControlDetail.User.UserSettings["VolumeSubTool_ColWH_Hospital"], 100));
    this.AddColumnH("Volume Type", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.VolumeType], 20, 0, cCheckUserSizeSetting.Execute(this.Module.CoreController.CoreControlDetail.User.UserSettings["VolumeSubTool_ColWH_Volume"], 100));
    this.AddColumnH("Volume Number", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.VolumeNumber], 20, 0, cCheckUserSizeSetting.Execute(this.Module.CoreController.CoreControlDetail.User.UserSettings["VolumeSubTool_ColWH_Type"], 100));
    this.AddColumnH("Current Location", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ArchivedClinicalVolumeLastLoanedTo], 20, 0, cCheckUserSizeSetting.Execute(this.Module.CoreController.CoreControlDetail.User.UserSettings["VolumeSubTool_ColWH_Current"], 100));
    this.AddColumnH("Permanent Location", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.CurrentLocation], 20, 0, cCheckUserSizeSetting.Execute(this.Module.CoreController.CoreControlDetail.User.UserSettings["VolumeSubTool_ColWH_Permanent"], 100));
    this.AddColumnH("Digital", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Digital], 20, 0, cCheckUserSizeSetting.Execute(this.Module.CoreController.CoreControlDetail.User.UserSettings["VolumeSubTool_ColWH_Digital"], 100));
    this.AddColumnH("Valid From", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ValidFrom], 20, 0, cCheckUserSizeSetting.Execute(this.Module.CoreController.CoreControlDetail.User.UserSettings["VolumeSubTool_ColWH_ValidFrom"], 100));
    this.AddColumnH("Valid To", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ValidTo], 20, 0, cCheckUserSizeSetting.Execute(this.Module.CoreController.CoreControlDetail.User.UserSettings["VolumeSubTool_ColWH_ValidTo"], 100));
    this.gridControl.Columns[0].Visible = false;
  }

  /// <summary>
  /// A maxWidth of 0 means no maximum. A positive width below the minimum is raised to it, so a
  /// stored 12 with minimum 20 becomes 20. A width of 0 is kept, as the hidden ID column needs.
  /// </summary>
  private void AddColumnH(string columnName, string title, int minWidth, int maxWidth, int colWidth)
  {
    Column column = new Column(columnName);
    column.Title = title;
    column.Tag = true;
    column.Visible = true;
    column.ReadOnly = true;
    column.MinWidth = minWidth;
    if (maxWidth > 0)
      column.MaxWidth = maxWidth;
    if (colWidth < column.MinWidth && colWidth > 0)
      colWidth = column.MinWidth;
    column.Width = colWidth;
    column.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
    column.VerticalAlignment = VerticalAlignment.Center;
    column.CanBeGrouped = false;
    column.CanBeSorted = false;
    this.gridControl.Columns.Add(column);
  }

  private void AddRowH()
  {
    // During a refresh the stored key is kept; otherwise the key is read from the module's current
    // patient.
    if (!this.isFresh)
      this.RecordKey = cCommonMethods.GetModulePatientID(this.Module).ToString();
    // Returning here skips the query and leaves the button's enabled state unchanged.
    if (this.RecordKey == "0" || this.RecordKey.Trim().Length == 0)
      return;
    try
    {
      using (DataSet ds = cGetVolumeList.Execute(this.CoreController, this.RecordKey))
      {
        if (ds != null && ds.Tables[0].Rows.Count > 0)
        {
          for (int index = 0; index < ds.Tables[0].Rows.Count; ++index)
          {
            // Click and double-click handlers are attached to each cell of the new row, so any
            // cell selects or highlights the row's volume.
            DataRow row = this.gridControl.DataRows.AddNew();
            foreach (DataCell dataCell in row.Cells)
            {
              ((VisualGridElement) dataCell).Click += new EventHandler(this.cell_Click);
              ((VisualGridElement) dataCell).DoubleClick += new EventHandler(this.cell_DoubleClick);
            }
            row.Cells[0].Value = ds.Tables[0].Rows[index][0].ToString();
            // The first row's ID is remembered, so it can be highlighted after the loop and
            // enables the button.
            if (index == 0)
              this.selectRecord = ds.Tables[0].Rows[index][0].ToString();
            row.Cells[1].Value = ds.Tables[0].Rows[index][1].ToString();
            row.Cells[2].Value = ds.Tables[0].Rows[index][2].ToString();
            row.Cells[3].Value = ds.Tables[0].Rows[index][3].ToString();
            row.Cells[4].Value = ds.Tables[0].Rows[index][4].ToString();
            row.Cells[5].Value = ds.Tables[0].Rows[index][5].ToString();
            row.Cells[6].Value = ds.Tables[0].Rows[index][6].ToString();
            row.Cells[7].Value = ds.Tables[0].Rows[index][7].ToString();
            row.Cells[8].Value = ds.Tables[0].Rows[index][8].ToString();
            row.Cells[9].Value = ds.Tables[0].Rows[index][9].ToString();
            // A non-empty destruction date, which has no column of its own, marks the row red.
            if (ds.Tables[0].Rows[index][COL_DESTRUCTURE_DATE].ToString().Length > 0)
              row.BackColor = Color.Red;
            row.HeightChanged += new EventHandler(this.gridControl_DataRow_HeightChanged);
            row.CanBeSelected = true;
            row.EndEdit();
          }
          // Raised once per load, for the first volume only.
          this.OnVolumeHighLight(this.selectRecord);
        }
        // The button is enabled only when selectRecord holds an ID, which after a load with rows
        // is the first row's ID.
        if (this.selectRecord.Trim().Length > 0)
          this.cmdVolumeVisitLink.Enabled = true;
        else
          this.cmdVolumeVisitLink.Enabled = false;
      }
      // Cleared so the next load starts empty; later clicks set it again.
      this.selectRecord = "";
    }
    catch
    {
    }
  }

  private void Module_RecordInfoChanged(IModule module)
  {
    if (!this.Parent.Visible)
      return;
    this.BuildGrid();
  }

  private void Module_RecordFilled(IModule module)
  {
    if (!this.Parent.Visible)
      return;
    this.BuildGrid();
  }

  private void Module_RecordAdded(IModule module)
  {
    if (!this.Parent.Visible)
      return;
    this.BuildGrid();
  }

  private void Module_RecordSaved(IModule module)
  {
    if (!this.Parent.Visible)
      return;
    this.BuildGrid();
  }

  private void Module_RecordDeleted(IModule module)
  {
    if (!this.Parent.Visible)
      return;
    this.BuildGrid();
  }

  /// <summary>
  /// Only changes to these field keys trigger a rebuild; every other field update is ignored.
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
        if (!this.Parent.Visible)
          break;
        this.BuildGrid();
        break;
    }
  }

  private void cell_Click(object sender, EventArgs e)
  {
    if (!(sender is Cell))
      return;
    CellRow parentRow = ((Cell) sender).ParentRow;
    // The hidden column 0 supplies the volume ID of whichever cell was clicked.
    this.selectRecord = parentRow.Cells[0].Value.ToString();
    this.OnVolumeHighLight(parentRow.Cells[0].Value.ToString());
  }

  private void cell_DoubleClick(object sender, EventArgs e)
  {
    if (!(sender is Cell))
      return;
    this.OnVolumeSelected(((Cell) sender).ParentRow.Cells[0].Value.ToString());
  }

  /// <summary>
  /// Copies a user's resize of any row to all rows through ChangeRowHeight; events raised during
  /// that copy are ignored through changingRowHeight.
  /// </summary>
  private void gridControl_DataRow_HeightChanged(object sender, EventArgs e)
  {
    if (this.changingRowHeight)
      return;
    Row row = null;
    if (sender is Row)
      row = (Row) sender;
    if (row == null)
      return;
    this.ChangeRowHeight(row.Height);
  }

  private void OnVolumeSelected(string selectRecord)
  {
    // An ID that parses to 0 raises nothing.
    long recordID = cCommonMethods.ParseLong(selectRecord);
    if (recordID == 0L)
      return;
    if (this.VolumeSelected != null)
      this.VolumeSelected(new cSelectRecord(eModuleID.Volumes, recordID));
  }

  private void OnVolumeHighLight(string selectRecord)
  {
    // Same parsing as OnVolumeSelected, but the event is tagged with the host module's ID.
    long recordID = cCommonMethods.ParseLong(selectRecord);
    if (recordID == 0L)
      return;
    if (this.VolumeHighLight != null)
      this.VolumeHighLight(new cSelectRecord(this.Module.ModuleElement.ModuleID, recordID));
  }

  private void cmdVolumeVisitLink_Click(object sender, EventArgs e)
  {
    CellRow cellRow = null;
    // Takes the first selected row; the grid allows a single selection, and nothing happens when
    // no row is selected.
    foreach (CellRow selectedRow in this.gridControl.SelectedRows)
    {
      if (selectedRow.IsSelected)
      {
        cellRow = selectedRow;
        break;
      }
    }
    if (cellRow == null)
      return;
    fVolumeVisitLink fvolumeVisitLink = new fVolumeVisitLink(this.CoreController);
    fvolumeVisitLink.VolumeID = cCommonMethods.ParseLong(cellRow.Cells[0].Value.ToString());
    fvolumeVisitLink.PatientID = this.Module.ModuleDataAccess.RecordKey;
    // For a central patient index host, the chart, region and hospital come from the module's own
    // fields. Otherwise they are looked up by volume ID, and an empty lookup leaves those dialog
    // values unset.
    if (this.Module.ModuleElement.ModuleID == eModuleID.CentralPatientIndex)
    {
      fvolumeVisitLink.ChartNumber = this.Module.Fields["FK1016"].FieldElements[1][eFieldValueKey.System];
      fvolumeVisitLink.RegionID = cCommonMethods.ParseLong(this.Module.Fields["FK1012"].FieldElements[1][eFieldValueKey.System]);
      fvolumeVisitLink.RegionName = this.Module.Fields["FK1012"].FieldElements[1][eFieldValueKey.Display];
      fvolumeVisitLink.Hospital = cCommonMethods.ParseLong(this.Module.Fields["FK1013"].FieldElements[1][eFieldValueKey.System]);
      fvolumeVisitLink.HospitalName = this.Module.Fields["FK1013"].FieldElements[1][eFieldValueKey.Display];
    }
    else
    {
      using (DataSet dataSet = cGetHospitalLinkByVolume.Execute(cCommonMethods.ParseLong(cellRow.Cells[0].Value.ToString())))
      {
        if (dataSet != null && dataSet.Tables[0].Rows.Count > 0)
        {
          fvolumeVisitLink.ChartNumber = dataSet.Tables[0].Rows[0][0].ToString();
          fvolumeVisitLink.RegionID = cCommonMethods.ParseLong(dataSet.Tables[0].Rows[0][1].ToString());
          fvolumeVisitLink.RegionName = dataSet.Tables[0].Rows[0][2].ToString();
          fvolumeVisitLink.Hospital = cCommonMethods.ParseLong(dataSet.Tables[0].Rows[0][3].ToString());
          fvolumeVisitLink.HospitalName = dataSet.Tables[0].Rows[0][4].ToString();
        }
      }
    }
    // Row cells are copied by grid position: 8 and 9 give the validity range, 3 and 4 the number
    // and type, 5 and 6 the locations.
    fvolumeVisitLink.ValidFrom = cellRow.Cells[8].Value.ToString();
    fvolumeVisitLink.ValidTo = cellRow.Cells[9].Value.ToString();
    fvolumeVisitLink.VolumeType = cellRow.Cells[4].Value.ToString();
    fvolumeVisitLink.VolumeNumber = cellRow.Cells[3].Value.ToString();
    fvolumeVisitLink.PermanentLocation = cellRow.Cells[6].Value.ToString();
    fvolumeVisitLink.CurrentLocation = cellRow.Cells[5].Value.ToString();
    // IsOne is true only when the grid holds exactly one volume row.
    if (((ListBase) this.gridControl.DataRows).Count == 1)
      fvolumeVisitLink.IsOne = true;
    else
      fvolumeVisitLink.IsOne = false;
    // Shown modally; the grid is not rebuilt after the dialog closes.
    fvolumeVisitLink.ShowDialog();
    fvolumeVisitLink = (fVolumeVisitLink) null;
  }

  /// <summary>
  /// Removes the module, button, header-row and cell handlers, then clears and disposes the grid
  /// and drops the module and controller references, so module events no longer reach this control.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    if (disposing && this.components != null)
      this.components.Dispose();
    if (disposing)
    {
      if (this.Module != null)
      {
        this.Module.RecordFilled -= new RecordFilledEventHandler(this.Module_RecordFilled);
        this.Module.RecordAdded -= new RecordAddedEventHandler(this.Module_RecordAdded);
        this.Module.RecordSaved -= new RecordSavedEventHandler(this.Module_RecordSaved);
        this.Module.RecordDeleted -= new RecordDeletedEventHandler(this.Module_RecordDeleted);
        this.Module.UpdateValue -= new UpdateValueEventHandler(this.Module_UpdateValue);
      }
      this.cmdVolumeVisitLink.Click -= new EventHandler(this.cmdVolumeVisitLink_Click);
      if (this.gridControl != null)
      {
        if (this.columnManagerRow1 != null)
          this.columnManagerRow1.HeightChanged -= new EventHandler(this.gridControl_DataRow_HeightChanged);
        foreach (CellRow dataRow in this.gridControl.DataRows)
        {
          foreach (DataCell dataCell in dataRow.Cells)
            ((VisualGridElement) dataCell).Click -= new EventHandler(this.cell_Click);
          dataRow.HeightChanged -= new EventHandler(this.gridControl_DataRow_HeightChanged);
        }
        this.gridControl.Clear();
        this.gridControl.Dispose();
      }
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

  /// <summary>
  /// Lays out a 28-pixel top panel holding the button (disabled until a load finds volumes), a
  /// 10-pixel bottom spacer and a filling panel with the single-selection grid, whose group-by row
  /// is hidden.
  /// </summary>
  private void InitializeComponent()
  {
    this.panel1 = new Panel();
    this.cmdVolumeVisitLink = new WinRecsButton();
    this.panel2 = new Panel();
    this.panel3 = new Panel();
    this.gridControl = new GridControl();
    this.dataRow1 = new DataRow();
    this.groupByRow2 = new GroupByRow();
    this.columnManagerRow1 = new ColumnManagerRow();
    this.panel1.SuspendLayout();
    this.panel3.SuspendLayout();
    this.gridControl.BeginInit();
    ((System.ComponentModel.ISupportInitialize) this.dataRow1).BeginInit();
    ((System.ComponentModel.ISupportInitialize) this.columnManagerRow1).BeginInit();
    this.SuspendLayout();
    this.panel1.Controls.Add((Control) this.cmdVolumeVisitLink);
    this.panel1.Dock = DockStyle.Top;
    this.panel1.Location = new Point(0, 0);
    this.panel1.Name = "panel1";
    this.panel1.Size = new Size(400, 28);
    this.panel1.TabIndex = 7;
    this.cmdVolumeVisitLink.Dock = DockStyle.Fill;
    this.cmdVolumeVisitLink.Enabled = false;
    this.cmdVolumeVisitLink.Image = null;
    this.cmdVolumeVisitLink.ImageAlign = ContentAlignment.MiddleLeft;
    this.cmdVolumeVisitLink.Location = new Point(0, 0);
    this.cmdVolumeVisitLink.Margins = new Xceed.Editors.Margins(5, 0, 1, 0);
    this.cmdVolumeVisitLink.Name = "cmdVolumeVisitLink";
    this.cmdVolumeVisitLink.Size = new Size(400, 28);
    this.cmdVolumeVisitLink.TabIndex = 0;
    this.cmdVolumeVisitLink.TextAlign = ContentAlignment.MiddleLeft;
    this.panel2.Dock = DockStyle.Bottom;
    this.panel2.Location = new Point(0, 390);
    this.panel2.Name = "panel2";
    this.panel2.Size = new Size(400, 10);
    this.panel2.TabIndex = 8;
    this.panel3.Controls.Add((Control) this.gridControl);
    this.panel3.Dock = DockStyle.Fill;
    this.panel3.Location = new Point(0, 28);
    this.panel3.Name = "panel3";
    this.panel3.Size = new Size(400, 362);
    this.panel3.TabIndex = 9;
    this.gridControl.AllowCellNavigation = true;
    this.gridControl.BorderStyle = BorderStyle.FixedSingle;
    this.gridControl.CellEditorDisplayConditions = CellEditorDisplayConditions.CellIsCurrent;
    this.gridControl.DataRowTemplate = this.dataRow1;
    this.gridControl.Dock = DockStyle.Fill;
    this.gridControl.FixedColumnSplitter.AllowRepositioning = false;
    this.gridControl.FixedHeaderRows.Add((Row) this.groupByRow2);
    this.gridControl.FixedHeaderRows.Add((Row) this.columnManagerRow1);
    this.gridControl.HideSelection = true;
    this.gridControl.Location = new Point(0, 0);
    this.gridControl.Name = "gridControl";
    this.gridControl.SelectionMode = SelectionMode.One;
    this.gridControl.ShowFocusRectangle = false;
    this.gridControl.Size = new Size(400, 362);
    this.gridControl.TabIndex = 7;
    this.gridControl.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
    this.groupByRow2.CellBackColor = SystemColors.Control;
    this.groupByRow2.Visible = false;
    this.AutoScaleDimensions = new SizeF(6f, 13f);
    this.AutoScaleMode = AutoScaleMode.Font;
    this.Controls.Add((Control) this.panel3);
    this.Controls.Add((Control) this.panel2);
    this.Controls.Add((Control) this.panel1);
    this.Name = nameof (ChartVolumeSubToolWindow);
    this.Size = new Size(400, 400);
    this.panel1.ResumeLayout(false);
    this.panel3.ResumeLayout(false);
    this.gridControl.EndInit();
    ((System.ComponentModel.ISupportInitialize) this.dataRow1).EndInit();
    ((System.ComponentModel.ISupportInitialize) this.columnManagerRow1).EndInit();
    this.ResumeLayout(false);
  }
}
