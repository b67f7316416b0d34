using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Xceed.Grid;
using LORLANIX.ClassInterfaces;
using DataRow = Xceed.Grid.DataRow;

namespace LORLANIX.WinRecs.EditEngineControls {
  public partial class EELookUpResultsGrid : UserControl {

    /// <summary>
    /// True only while ChangeRowHeight runs. It stops the HeightChanged handler from re-entering
    /// while every row is resized.
    /// </summary>
    bool changingRowHeight;

    public EELookUpResultsGrid() {
      InitializeComponent();
      changingRowHeight = false;
    }

    #region Properties

    /// <summary>
    /// Core control detail user control and system settings
    /// </summary>
    private ICoreControlDetail CoreControlDetail { get; set; }

    /// <summary>
    /// String containing the field key, used to remember users settings on a screen by screen basis.
    /// </summary>
    private string FieldKey { get; set; }

    /// <summary>
    /// String containing the Look Up ID, used to control the SQL to pull appropiate results to display in the user grid.
    /// </summary>
    private string LookUpID { get; set; }

    /// <summary>
    /// String containing the Table Name , used to control the SQL to pull appropiate results to display in the user grid.
    /// </summary>
    private string TableName { get; set; }

    /// <summary>
    /// String containing any search criteria, used to control the SQL to pull appropiate results to display in the user grid.
    /// </summary>
    private string Criteria { get; set; }

    #endregion

    #region Events

    /// <summary>
    /// Returns the selected records details
    /// </summary>
    public event EELookUpFindResultsSelectedEvent LookUpFindResultsSelected;

    #endregion

    #region Public Methods

    /// <summary>
    /// Stores all results grid users settings into the user settings.
    /// </summary>
    public void KeepSettings() {

      // exit if no columns defined in grid
      if (grdData.Columns.Count == 0) return;

      // loop results grid columns
      foreach (Column column in grdData.Columns) {

        // save column width
        CoreControlDetail.User.UserSettings["eelookUpResultsGrid_ColW_" + FieldKey + "_" + column.FieldName] = column.Width.ToString();
      }

      // save row height
      CoreControlDetail.User.UserSettings["eelookUpResultsGrid_RowH_" + FieldKey] = columnManagerRow1.Height.ToString();
    }

    /// <summary>
    /// Clears Data From Results Grid
    /// </summary>
    public void Clear() {
      ClearGrid();
    }

    /// <summary>
    /// Moves the results grid current row in a specified direction.
    /// </summary>
    /// <param name="verticalDirection"> Determines what been moved up a down the grid.</param>
    public void MoveCurrentRow(VerticalDirection verticalDirection) {
      // Scrolling and selecting need bound data. Otherwise the current row is made the single
      // selected row, so SelectRecord returns the row the user moved to.
      grdData.MoveCurrentRow(verticalDirection);
      if (grdData.DataSource != null) {
        grdData.CurrentRow.BringIntoView();
        grdData.SelectedRows.Clear();
        grdData.SelectedRows.Add(grdData.CurrentRow);
      }
    }

    /// <summary>
    /// Raises an event with the selected records details
    /// </summary>
    public void SelectRecord() {
      // Only the first selected row is reported. With no selection no event is raised.
      if (grdData.SelectedRows.Count > 0) OnLookUpFindResultsSelected((DataRow)grdData.SelectedRows[0]);
    }

    /// <summary>
    /// Changes the results grids font size
    /// </summary>
    /// <param name="font"></param>
    public void SetFontSize(int font) {
      // Sizes below 8 are raised to 8, so 6 becomes 8. The style is always reset to Regular.
      if (font < 8) font = 8;
      grdData.Font = new System.Drawing.Font(grdData.Font.FontFamily, font, System.Drawing.FontStyle.Regular);
    }
    #endregion

    #region Private Methods

    private void ClearGrid() {
      // BeginInit and EndInit wrap the clear so the grid updates once.
      grdData.BeginInit();
      grdData.Clear();
      grdData.EndInit();
    }

    /// <summary>
    /// Sets the results grids column headers
    /// </summary>
    private void SetColumnHeaders() {
      // Assumes the lookup data has at least seven columns in this order. Column 0 is hidden but
      // still supplies the first value of the selection event.
      grdData.Columns[0].Visible = false;
      grdData.Columns[1].Title = "User Code";
      grdData.Columns[2].Title = "User Description";
      grdData.Columns[3].Title = "Validate Code";
      grdData.Columns[4].Title = "Validate Description";
      grdData.Columns[5].Title = "Valid From";
      grdData.Columns[6].Title = "Valid To";
    }

    /// <summary>
    /// sets the results grids column widths based on users setting if found or defaults.
    /// </summary>
    private void SetColumnWidth() {
      foreach (Column column in grdData.Columns) {
        // The key must match the one KeepSettings writes. FieldKey "A" and column "Code" give
        // "eelookUpResultsGrid_ColW_A_Code". 100 is passed as the default width.
        column.Width = cCheckUserSizeSetting.Execute(CoreControlDetail.User.UserSettings["eelookUpResultsGrid_ColW_" +
          FieldKey + "_" + column.FieldName], 100);
      }
    }

    /// <summary>
    /// Returns the search results in the format of a datatable
    /// </summary>
    /// <returns></returns>
    private DataView GetLookUpDataTable() {

      // if field is blank exit
      if (FieldKey.Length == 0) return null;

      // Only the first table of the result set is shown.
      DataView dataView = new DataView(cGetLookUpData.Execute(true, LookUpID, TableName, Criteria).Tables[0]);

      // if no results try again but search all codes, not just valid codes.
      if (dataView.Count == 0) dataView = new DataView(cGetLookUpData.Execute(false, LookUpID, TableName, Criteria).Tables[0]);

      // Returns null when FieldKey is empty. Otherwise the view can still be empty if neither
      // query finds rows.
      return dataView;
    }

    /// <summary>
    /// Changes column manager rows height and also updates all visible rows height to match.
    /// </summary>
    /// <param name="height">Row height</param>
    private void ChangeRowHeight(int height) {

      // stops the RowHeight event been fired
      changingRowHeight = true;

      // update row height
      cChangeGridRowHeight.Execute(grdData, columnManagerRow1, height);

      // allows the RowHeight been fired
      changingRowHeight = false;

    }

    private void OnLookUpFindResultsSelected(DataRow dataRow) {
      // Sends the hidden column 0 value first, then the values of columns 1 and 2, as strings.
      LookUpFindResultsSelected?.Invoke
        (dataRow.Cells[0].Value.ToString(), dataRow.Cells[1].Value.ToString(), dataRow.Cells[2].Value.ToString());
    }

    #endregion

    #region EventCallBacks

    /// <summary>
    /// When double click the results grid the selected record will be returned via the 'LookUp Find Results Selected' event
    /// </summary>
    private void cell_DoubleClick(object sender, EventArgs e) {
      SelectRecord();
    }

    /// <summary>
    /// When a row height changes set the column manager to the same height.
    /// </summary>
    private void gridControl_DataRow_HeightChanged(object sender, EventArgs e) {

      // exit if indefed deep level changing row heights
      if (changingRowHeight) return;

      // get sending row
      Row row = null;
      if (sender is Row) row = (Row)sender;

      // Height changes from anything other than a Row are ignored.
      if (row == null) return;

      // change row height
      ChangeRowHeight(row.Height);
    }

    #endregion


  }
}
