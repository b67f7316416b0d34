/*
 * Shows the save history of the module's current record in a read-only grid with three columns:
 * user, update time and executor. The constructor subscribes to four module record events, and
 * each handler calls BuildGrid while the parent is visible. BuildGrid first stores the current
 * column widths and row height in user settings keyed by module ID. It then fetches the history
 * DataSet and passes it to BuildGridH, which clears the grid, rebuilds the columns from the stored
 * widths, adds one row per history entry and copies the newest save time onto the record element.
 * The changingRowHeight flag keeps the height handler from reacting while heights are applied in
 * code.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Grid;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.BatchInterchange; 
using System.Data;
using System.Drawing;
using Xceed.Utils.Collections;

namespace LORLANIX.WinRecs
{
   /// <summary>
   /// All Record History tool window control. 
   /// </summary>
   public class RecordHistorySubToolWindow : UserControl
   {
      #region Constants

      /// <summary>
      /// Cell indexes used by AddRowH; they must match the order in which SetUpColumnsH adds the
      /// columns.
      /// </summary>
      private const int COL_USER = 0;
      private const int COL_DATE = 1;
      private const int COL_OWNER = 2;

      #endregion

      #region Class Property Declarations
 
      private ICoreController CoreController { get; set; }
      /// <summary>
      /// cell_MouseDown shows this menu on a right-click only when it is set; while it is null,
      /// right-clicks on cells do nothing.
      /// </summary>
      private ContextMenuStrip PopUpMenu { get; set; }

      #endregion

      #region Class Properties

      /// <summary>
      /// Module is the module instance object for a specific module.
      /// </summary>
      public IModule Module { get; private set; }

      #endregion

      #region Constructors

      /// <summary>
      /// Class constructor. 
      /// </summary>
      public RecordHistorySubToolWindow(ICoreController coreController, IModule module)
      {
         // set up
         CoreController = coreController;
         // The module must not be null, because the subscriptions below and most grid methods
         // dereference it.
         Module = module;
         
         // initialize the grid control
         InitializeComponent();

         BuildDataRowContextMenu();

         // handles events
         Module.RecordFilled += new RecordFilledEventHandler(Module_RecordFilled);
         // Every one of these handlers rebuilds the grid, so adding, filling, saving or deleting a
         // record refreshes the history.
         Module.RecordAdded += new RecordAddedEventHandler(Module_RecordAdded);
         Module.RecordSaved += new RecordSavedEventHandler(Module_RecordSaved);
         Module.RecordDeleted += new RecordDeletedEventHandler(Module_RecordDeleted);
      }

      #endregion

      #region Private Properties

      /// <summary>
      /// True while row heights are being set in code, so gridControl_DataRow_HeightChanged does
      /// not call ChangeRowHeight again in response to its own changes.
      /// </summary>
      private bool changingRowHeight;

      #endregion

      #region Private Methods (contextmenuright click)

      private void BuildDataRowContextMenu()
      {
      }

      #endregion

      #region Private Methods (grid)

      /// <summary>
      /// To change the height of the fixed and data rows.
      /// </summary>
      /// <param name="height">The new row height.</param>
      private void ChangeRowHeight(int height)
      {
        // The helper resizes the fixed and data rows, which raises HeightChanged; the flag makes
        // the handler ignore those events. The flag is always false on return, whatever it was on
        // entry.
        changingRowHeight = true;
        cChangeGridRowHeight.Execute(gridControl, columnManagerRow1, height);
        changingRowHeight = false;
      }

      /// <summary>
      /// To save any grid column settings.
      /// </summary>
      public void KeepSettings()
      {
         // safety valve
         if (gridControl.Columns.Count == 0)
         {
            // The grid holds either all three columns (after SetUpColumnsH) or none (before the
            // first build, or after BuildGridH returned early), so this check keeps the
            // Columns[0..2] indexes in range.
            return;
         }

         // save any grid column settings 
         Module.CoreController.CoreControlDetail.User.UserSettings["recordHistoryTool_ColWHU_" + Module.ModuleElement.ModuleID.ToString()] = gridControl.Columns[0].Width.ToString();
         // Each key joins a fixed prefix with the module ID, so every module keeps its own widths;
         // SetUpColumnsH reads back the same keys.
         Module.CoreController.CoreControlDetail.User.UserSettings["recordHistoryTool_ColWHD_" + Module.ModuleElement.ModuleID.ToString()] = gridControl.Columns[1].Width.ToString();
         Module.CoreController.CoreControlDetail.User.UserSettings["recordHistoryTool_ColWHO_" + Module.ModuleElement.ModuleID.ToString()] = gridControl.Columns[2].Width.ToString();

         // Stores the header row height; BuildGridH restores it through the same key, with 20
         // passed as the fallback.
         CoreController.CoreControlDetail.User.UserSettings["recordHistoryTool_RowHH_" + Module.ModuleElement.ModuleID.ToString()] = Convert.ToString((columnManagerRow1).Height);
      }

      /// <summary>
      /// To build the grid.
      /// </summary>
      public void BuildGrid()
      {
         // Saves the layout before BuildGridH clears the columns, so widths the user changed
         // survive the rebuild.
         KeepSettings();

         // Returns null when the record key is zero or negative, for example for a record that was
         // never saved; BuildGridH then leaves an empty grid.
         var ds = cGetRecordHistory.Execute(Module.ModuleElement.ModuleType, Module.ModuleDataAccess.RecordKey);
         
         // A null resource is allowed in a using statement; disposal is skipped in that case.
         using (ds)
         {
            BuildGridH(ds);
         }
      }

      /// <summary>
      /// Sets the grid font size, using at least 8 points; for example, a requested 6 becomes 8.
      /// </summary>
      public void SetFontSize(int font)
      {
          if (font < 8)
          {
              font = 8;
          }

          // The default FontStyle value is Regular; the style becomes Bold only when the profile's
          // BoldGrid element parses as true.
          FontStyle fs = new FontStyle();
          if (cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.BoldGrid)))
          {
              fs = FontStyle.Bold;
          }

          // Keeps the current font family and replaces only the size and style.
          gridControl.Font = new Font(gridControl.Font.FontFamily, font, fs);
      }

      /// <summary>
      /// Horizontal grid setup, called by the BuildGrid method.
      /// </summary>
      /// <param name="dataSet">The record history result set.</param>
      private void BuildGridH(DataSet dataSet)
      {
         // clean up before building the grid
         gridControl.DataRows.Clear();
         // Clearing happens before the guard, so an idle record or a missing result set leaves an
         // empty grid instead of stale rows.
         gridControl.Columns.Clear();
         
         // safety valve
         if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle || dataSet == null)
         {
            // Returning here, before the flag is set, means changingRowHeight is not left true.
            return;
         }

         SetFontSize(cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize)));

         // Blocks the height handler while rows are added and heights are restored below.
         changingRowHeight = true;

         gridControl.RowSelectorPane.Visible = true;

         // attrbiutes
         columnManagerRow1.AllowSort = false;
         columnManagerRow1.AllowColumnReorder = false;
         // Sorting and reordering are disabled, so the rows stay in the order of the result set
         // and the column positions stay fixed for the COL_ indexes.
         columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.WhenFixedColumnsExist;

         // handles events
         columnManagerRow1.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);

         // build the grid
         SetUpColumnsH();

         // process result set
         using (dataSet)
         {
            // Starts the search for the newest save time from an early sentinel date, which any
            // real row time replaces.
            DateTime lastSave = DateTime.Parse("1900-01-01");
            // Table 0 columns are user, operation time and executor, in that order. Example: rows
            // timed 10:00 and then 09:00 leave lastSave at 10:00.
            foreach (System.Data.DataRow result in dataSet.Tables[0].Rows)
            {
             
                // The cell shows the formatted date, while the comparison below uses the parsed
                // value.
                AddRowH(result[0].ToString(), cCommonMethods.FormatDateTime(result[1].ToString()), result[2].ToString());
               // CompareTo is negative when lastSave is earlier than this row's time, so only a
               // later time replaces it.
               if (lastSave.CompareTo(cCommonMethods.ParseDateTime(result[1].ToString())) < 0)
               {
                  lastSave = cCommonMethods.ParseDateTime(result[1].ToString());
               }
            }
            // Writes the date only when rows exist, so the sentinel date is never stored on the
            // record.
            if (dataSet.Tables[0].Rows.Count > 0)
            {
               Module.ModuleElement.RecordElement.LastSaveDate = lastSave;
            }
         }

         // the height based on the user saved settings
         ChangeRowHeight(cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["recordHistoryTool_RowHH_" + Module.ModuleElement.ModuleID.ToString()], 20));

         gridControl.EndInit();

         // ChangeRowHeight has already reset the flag; this keeps it false after EndInit.
         changingRowHeight = false;
      }

      /// <summary>
      /// Sets up all the grid columns to be displayed in the grid control.
      /// </summary>
      private void SetUpColumnsH()
      {
         // Each column's width is read from the user setting that KeepSettings writes under the
         // matching key, with 150 passed as the fallback. A maxWidth of 0 sets no maximum.
         AddColumnH("UserID", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Coder], 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["recordHistoryTool_ColWHU_" + Module.ModuleElement.ModuleID.ToString()], 150));
         AddColumnH("DateChng", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.UpdateDate], 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["recordHistoryTool_ColWHD_" + Module.ModuleElement.ModuleID.ToString()], 150));
         AddColumnH("Executed", "Executed", 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["recordHistoryTool_ColWHO_" + Module.ModuleElement.ModuleID.ToString()], 150));
      }

      /// <summary>
      /// Adds a column to the grid.
      /// </summary>
      /// <param name="columnName">The name of the column.</param>
      /// <param name="title">The title of the column.</param>
      /// <param name="maxWidth">The max width of the column.</param>
      /// <param name="colWidth">The current width of the column.</param>
      private void AddColumnH(string columnName, string title, int maxWidth, int colWidth)
      {
         Column column;

         // set up the grid columns
         column = new Column(columnName);
         column.Title = title;
         column.Tag = true;
         column.Visible = true;
         column.ReadOnly = true;
         column.MinWidth = 20;
         // A zero or negative maxWidth leaves the column's maximum width unchanged.
         if (maxWidth > 0)
         {
            column.MaxWidth = maxWidth;
         }
         // Widths from 1 to 19 are raised to the 20 minimum (for example, 12 becomes 20); zero or
         // negative values pass through unchanged.
         if (colWidth < column.MinWidth && colWidth > 0)
         {
            colWidth = column.MinWidth;
         }
         column.Width = colWidth;
         column.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
         column.VerticalAlignment = VerticalAlignment.Center;
         column.CanBeGrouped = false;
         column.CanBeSorted = false;

         // add column to grid control
         gridControl.Columns.Add(column);
      }

      /// <summary>
      /// Adds a row to the grid.
      /// </summary>
      /// <param name="coderNumber">Coder Number.</param>
      /// <param name="dateChanged">Last date changed.</param>
      /// <param name="moduleOwner">Last executor.</param>
      private void AddRowH(string coderNumber, string dateChanged, string moduleOwner)
      {
         // The new row takes its cells from the current columns, so SetUpColumnsH must run first
         // for the COL_ indexes to exist.
         Xceed.Grid.DataRow dataRow = gridControl.DataRows.AddNew();

         // Each cell gets the right-click handler; Dispose removes the handler from every cell
         // again.
         foreach (DataCell cell in dataRow.Cells)
         {
            cell.MouseDown += new MouseEventHandler(cell_MouseDown);
         }
         dataRow.Cells[COL_USER].Value = coderNumber;
         dataRow.Cells[COL_DATE].Value = dateChanged;
         dataRow.Cells[COL_OWNER].Value = moduleOwner;

         // handles events
         dataRow.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);

         // fill in the data row
         dataRow.EndEdit();
      }


      #endregion

      #region Event Subscriptions

      /// <summary>
      /// Rebuilds only when the hosting parent is visible. The control must have a parent by the
      /// time the module raises these events.
      /// </summary>
      private void Module_RecordFilled(IModule module)
      {
         if (Parent.Visible == true)
         {
            BuildGrid();
         }
      }

      private void Module_RecordAdded(IModule module)
      {
         if (Parent.Visible == true)
         {
            BuildGrid();
         }
      }

      private void Module_RecordSaved(IModule module)
      {
         if (Parent.Visible == true)
         {
            BuildGrid();
         }
      }

      private void Module_RecordDeleted(IModule module)
      {
         if (Parent.Visible == true)
         {
            BuildGrid();
         }  
      }

      #endregion

      #region Event Handlers (new supporting classes)

      private void cell_MouseDown(object sender, MouseEventArgs e)
      {
         if (PopUpMenu == null) return;

         if (e.Button == MouseButtons.Right)
         {
            // The point is converted from cell coordinates to grid coordinates. Because the grid
            // is docked to fill this control at its origin, those coordinates also place the menu
            // correctly relative to this control.
            PopUpMenu.Show(this, (sender as Cell).ClientPointToGrid(new Point(e.X, e.Y)));
         }
      }

      #endregion

      #region Event Handlers

      /// <summary>
      /// Handles height changes on the header row and on every data row; a resize of one row by the
      /// user is applied to all rows.
      /// </summary>
      private void gridControl_DataRow_HeightChanged(object sender, EventArgs e)
      {
         // safety valve
         if (changingRowHeight == true)
         {
            return;
         }

         Row row = null;

         // Other sender types are ignored.
         if (sender is Row)
         {
            row = (Row)sender;
         }

         if (row == null)
         {
            return;
         }

         // While this runs, the flag suppresses the HeightChanged events that the helper raises on
         // the other rows.
         ChangeRowHeight(row.Height);
      }             

      #endregion


      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            components?.Dispose();
         }

         if (disposing)
         {
            // safety valve
            if (Module != null)
            {
               // ubsubscribe
               Module.RecordFilled -= new RecordFilledEventHandler(Module_RecordFilled);
               Module.RecordAdded -= new RecordAddedEventHandler(Module_RecordAdded);
               Module.RecordSaved -= new RecordSavedEventHandler(Module_RecordSaved);
               Module.RecordDeleted -= new RecordDeletedEventHandler(Module_RecordDeleted);
            }

            // Removes the per-row and per-cell handlers before the grid is disposed, so the rows
            // no longer hold references back to this control.
            if (gridControl != null)
            {
               if (columnManagerRow1 != null)
               {
                  columnManagerRow1.HeightChanged -= new EventHandler(gridControl_DataRow_HeightChanged);
               }

               foreach (Xceed.Grid.DataRow dataRow in gridControl.DataRows)
               {
                  Xceed.Grid.DataRow row = dataRow as Xceed.Grid.DataRow;
                  foreach (DataCell cell in row.Cells)
                  {
                     cell.MouseDown -= new MouseEventHandler(cell_MouseDown); 
                  }
                   
                  (dataRow as Xceed.Grid.DataRow).HeightChanged -= new EventHandler(gridControl_DataRow_HeightChanged);
               }

               gridControl.Clear();
               gridControl.Dispose();
            }

            // clear
            CoreController = null;
            // Module is cleared only after its events have been unsubscribed above.
            Module = null;

            if (PopUpMenu != null)
            {
                PopUpMenu?.Dispose();
                PopUpMenu = null;
            }

         } 

         base.Dispose(disposing);
      }

      #region Designer Generated Code

      private void InitializeComponent()
      {
          this.dataRow1 = new Xceed.Grid.DataRow();
          this.gridControl = new Xceed.Grid.GridControl();
          this.groupByRow2 = new Xceed.Grid.GroupByRow();
          this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
          ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
          this.SuspendLayout();
          // 
          // gridControl
          // 
          this.gridControl.AllowCellNavigation = true;
          this.gridControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
          this.gridControl.CellEditorDisplayConditions = Xceed.Grid.CellEditorDisplayConditions.CellIsCurrent;
          this.gridControl.DataRowTemplate = this.dataRow1;
          this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
          // 
          // gridControl.FixedColumnSplitter
          // 
          this.gridControl.FixedColumnSplitter.AllowRepositioning = false;
          this.gridControl.FixedHeaderRows.Add(this.groupByRow2);
          this.gridControl.FixedHeaderRows.Add(this.columnManagerRow1);
          this.gridControl.HideSelection = true;
          this.gridControl.Location = new System.Drawing.Point(0, 0);
          this.gridControl.Name = "gridControl";
          this.gridControl.SelectionMode = System.Windows.Forms.SelectionMode.None;
          this.gridControl.ShowFocusRectangle = false;
          this.gridControl.Size = new System.Drawing.Size(261, 289);
          this.gridControl.TabIndex = 7;
          this.gridControl.UIStyle = Xceed.UI.UIStyle.System;
          // 
          // groupByRow2
          // 
          this.groupByRow2.CellBackColor = System.Drawing.SystemColors.Control;
          this.groupByRow2.Visible = false;
          // 
          // RecordHistorySubToolWindow
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.Controls.Add(this.gridControl);
          this.Name = "RecordHistorySubToolWindow";
          this.Size = new System.Drawing.Size(261, 289);
          ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
          this.ResumeLayout(false);

      }
        #endregion

        #region Designer Variables
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Template for the rows created by DataRows.AddNew in AddRowH.
        /// </summary>
        private Xceed.Grid.DataRow dataRow1;
        #endregion
        private Xceed.Grid.GridControl gridControl;
        private Xceed.Grid.GroupByRow groupByRow2;
        /// <summary>
        /// The header row whose height KeepSettings stores and ChangeRowHeight restores.
        /// </summary>
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;
    }
}
