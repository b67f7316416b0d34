/*
 * Shows look-up results in a grid inside a WinForms user control and reports the chosen row's
 * first two cell values to subscribers. Build stores the look-up context, clears and restyles the
 * grid, fetches a DataView, binds it, and titles seven columns. It then restores column widths and
 * row height from user settings keyed by FieldKey, which KeepSettings writes back under the same
 * keys. The changingRowHeight flag makes the HeightChanged handler ignore height changes the
 * control makes itself. Double-clicking a cell or calling SelectRecord raises
 * LookUpFindResultsSelected.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using LORLANIX.ClientInterfaces;
using LORLANIX.ClassInterfaces;

using Xceed.Grid;
using Xceed.Utils.Collections;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
  #region Event Delegates
  /// <summary>
  /// Receives the string values of cell 0 and cell 1 of the selected row.
  /// </summary>
  public delegate void EELookUpFindResultsSelectedEvent(string recordID, string recordDescription);
  #endregion

  public class EELookUpResultsGrid : UserControl
  {
    #region Fields

    /// <summary>
    /// While true, gridControl_DataRow_HeightChanged returns at once, so heights set by code are
    /// not fed back into ChangeRowHeight.
    /// </summary>
    private bool changingRowHeight = false;

    #region Components
    private System.ComponentModel.IContainer components;
    private Xceed.Grid.GridControl grdData;
    private Xceed.Grid.DataRow dataRowTemplate1;
    private Xceed.Grid.GroupByRow groupByRow1;
    private Xceed.Grid.ColumnManagerRow columnManagerRow1;
    #endregion // Components

    #endregion // Fields

    #region Events

    public event EELookUpFindResultsSelectedEvent LookUpFindResultsSelected;

    #endregion // Events

    #region Constructors

    public EELookUpResultsGrid()
    {
      InitializeComponent();

      changingRowHeight = false;
    }

    #endregion // Constructors

    #region Private Properties

    /// <summary>
    /// Set only by Build; the settings, column and data methods read them, so they depend on a
    /// prior Build.
    /// </summary>
    private ICoreControlDetail CoreControlDetail { get; set; }
    private string FieldKey { get; set; }
    private string LookUpID { get; set; }
    private string TableName { get; set; }
    private string ValidateCodeColumn { get; set; }
    private string Criteria { get; set; }

    #endregion

    #region Public Methods

    /// <summary>
    /// Key example: FieldKey "X" and column field "Code" give "eelookUpResultsGrid_ColW_X_Code";
    /// SetColumnWidth and Build read the same keys back.
    /// </summary>
    public void KeepSettings()
    {
      if (grdData.Columns.Count == 0)
      {
        return;
      }

      foreach (Column column in grdData.Columns)
      {
        CoreControlDetail.User.UserSettings["eelookUpResultsGrid_ColW_" + FieldKey + "_" + column.FieldName] = column.Width.ToString();
      }

      // Only the header row height is stored; Build reapplies it to the grid through
      // ChangeRowHeight.
      CoreControlDetail.User.UserSettings["eelookUpResultsGrid_RowH_" + FieldKey] = columnManagerRow1.Height.ToString();

    }

    public void Clear()
    {
      ClearGrid();
    }

    /// <summary>
    /// Returns the number of result rows, or -1 when there is no data or binding and layout fail.
    /// </summary>
    public long Build(ICoreControlDetail coreControlDetail, string fieldKey, string lookUpID, string tableName,
      string validateCodeColumn, string criteria)
    {
     
     CoreControlDetail = coreControlDetail;
      FieldKey = fieldKey;
      LookUpID = lookUpID;
      TableName = tableName;
      ValidateCodeColumn = validateCodeColumn;
      Criteria = criteria;

      // Raised before the height handlers are attached below, so setup heights do not trigger
      // them.
      changingRowHeight = true;

      ClearGrid();   

      // SetFontSize raises any profile size below 8 to 8.
      SetFontSize(cCommonMethods.ParseInteger(CoreControlDetail.Profile.GetProfileElement(eProfileElement.FontSize)));

      DataView resultsGrid = GetLookUpDataTable();
      // A null view means FieldKey or ValidateCodeColumn was empty; in both cases the grid is
      // already cleared.
      if ((resultsGrid == null) || (resultsGrid.Count == 0))
      {
        return -1;
      }

      #region Setup Grid

      grdData.BeginInit();

      columnManagerRow1.AllowSort = true;

      // The header row and the data row template report height changes to the same handler.
      columnManagerRow1.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);
      grdData.DataRowTemplate.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);

      grdData.DataRowTemplate.BackColor = Color.LightYellow;
      grdData.SelectionBackColor = Color.LightBlue;
      grdData.SelectionForeColor = SystemColors.WindowText;
      grdData.InactiveSelectionBackColor = Color.LightBlue;
      grdData.InactiveSelectionForeColor = SystemColors.WindowText;

      grdData.FixedHeaderRows.Add(this.columnManagerRow1);

      // An exception while binding or laying out columns ends the init, clears the grid and makes
      // Build return -1.
      try
      {

       #region Grid Set Data - This section is when the main exceptions can occur

        // Binding generates the columns that SetColumnHeaders indexes 0 to 6; a view with fewer
        // columns throws and lands in the catch.
        grdData.SetDataBinding(resultsGrid, null);
        
        SetColumnHeaders();

        SetColumnWidth();

        // Each template cell routes double-clicks to SelectRecord.
        foreach (DataCell cell in grdData.DataRowTemplate.Cells)
        {
          cell.DoubleClick += new EventHandler(cell_DoubleClick);
        }
       
       // The saved row height is passed to cCheckUserSizeSetting with 20 as the fallback argument.
       ChangeRowHeight(cCheckUserSizeSetting.Execute(CoreControlDetail.User.UserSettings["eelookUpResultsGrid_RowH_" + FieldKey], 
       20));

        grdData.EndInit();

        #endregion 

      }
      catch (Exception)
      {
        grdData.EndInit();
        ClearGrid();
        changingRowHeight = false;
        return -1;
      }
      // Cleared so that later user resizes of a row are applied through the handler.
      changingRowHeight = false;

      return resultsGrid.Count;    

      #endregion
    }

    /// <summary>
    /// The selection follows the current row only while a data source is bound.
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
    /// SelectionMode is One, so index 0 is the single selected row.
    /// </summary>
    public void SelectRecord()
    {
      if (grdData.SelectedRows.Count <= 0)
      {
        return;
      }
      OnLookUpFindResultsSelected((Xceed.Grid.DataRow)grdData.SelectedRows[0]);

    }

    public void SetFontSize(int font)
    {
      if (font < 8)
      {
        font = 8;
      }

      // Keeps the grid's font family and changes only the size, for example a profile value of 6
      // becomes 8.
      grdData.Font = new Font(grdData.Font.FontFamily, font);
    }
    #endregion

    #region Private Methods

    private void ClearGrid()
    {
      grdData.BeginInit();
      grdData.Clear();
      grdData.EndInit();
    }

    private void SetColumnHeaders()
    {
      grdData.Columns[0].Title =
        CoreControlDetail.StringResource[eStringResourceLabels.UserCode];
     
     grdData.Columns[1].Title =
       CoreControlDetail.StringResource[eStringResourceLabels.UserDescription];
     
     grdData.Columns[2].Title =
     CoreControlDetail.StringResource[eStringResourceLabels.ValidateCode]; 

      grdData.Columns[3].Title =
        CoreControlDetail.StringResource[eStringResourceLabels.ValidateDescription];

      grdData.Columns[4].Title =
        CoreControlDetail.StringResource[eStringResourceLabels.LookUpNote];

      grdData.Columns[5].Title =
        CoreControlDetail.StringResource[eStringResourceLabels.ValidFrom];

      grdData.Columns[6].Title =
        CoreControlDetail.StringResource[eStringResourceLabels.ValidTo];
    }

    private void SetColumnWidth()
    {
      foreach (Xceed.Grid.Column col in grdData.Columns)
      {
      
        col.Width = cCheckUserSizeSetting.Execute(CoreControlDetail.User.UserSettings["eelookUpResultsGrid_ColW_" + 
          FieldKey + "_" + col.FieldName] ,
          100);
      }

    }

    
    #region Table access

   
    private DataView GetLookUpDataTable()
    {
      // An empty FieldKey or ValidateCodeColumn skips the query entirely.
      if ((FieldKey.Length == 0) || (ValidateCodeColumn == ""))
      {
        return null;
      }

      // Queries with true first, and repeats with false only if the first result has no rows. The
      // view may still be empty, which Build reports as -1.
      DataView resultsGrid = new DataView(cGetLookUpData.Execute(true, LookUpID, TableName, ValidateCodeColumn, Criteria).Tables[0]);
      if (resultsGrid.Count == 0)
      {
        resultsGrid = new DataView(cGetLookUpData.Execute(false, LookUpID, TableName, ValidateCodeColumn, Criteria).Tables[0]);
      }

      return resultsGrid;
    }


    #endregion


    private void ChangeRowHeight(int height)
    { 
      // Guards against the HeightChanged events that cChangeGridRowHeight may raise re-entering
      // this method.
      changingRowHeight = true;  
      cChangeGridRowHeight.Execute(grdData, columnManagerRow1, height);
      changingRowHeight = false;
    }

    #endregion

    #region Events Raised

    private void OnLookUpFindResultsSelected(Xceed.Grid.DataRow dataRow)
    {
      // Cells 0 and 1 are the columns SetColumnHeaders titles UserCode and UserDescription.
      LookUpFindResultsSelected?.Invoke(dataRow.Cells[0].Value.ToString(),
        dataRow.Cells[1].Value.ToString());
    }

    #endregion

    #region Event Handlers

    private void cell_DoubleClick(object sender, EventArgs e)
    {
      SelectRecord();
    }

    private void gridControl_DataRow_HeightChanged(object sender, EventArgs e)
    {
      if (changingRowHeight)
      {
        return;
      }

      Row row = null;
      // Any sender that is not a Row is ignored.
      if (sender is Row)
      {
        row = (Row)sender;
      }

      if (row == null)
      {
        return;
      }
      // A user drag of the header row to 30 passes 30 to cChangeGridRowHeight with the grid and
      // the header row.
      ChangeRowHeight(row.Height);

    }

    #endregion

    #region Miscellaneous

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
          if (columnManagerRow1 != null)
          {
            // Handlers are detached before grdData is cleared and disposed.
            columnManagerRow1.HeightChanged -= new EventHandler(gridControl_DataRow_HeightChanged);
          }

          foreach (Xceed.Grid.DataRow row in grdData.DataRows)
          {
            foreach (DataCell cell in row.Cells)
            {
              cell.DoubleClick -= new EventHandler(cell_DoubleClick);
            }
            row.HeightChanged -= new EventHandler(gridControl_DataRow_HeightChanged);
          }

          grdData.Clear();

          grdData.Dispose();
        }

        // Drops the context reference so the control no longer holds it after disposal.
        CoreControlDetail = null;
      }
      base.Dispose(disposing);



    }


    #endregion // Miscellaneous

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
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
