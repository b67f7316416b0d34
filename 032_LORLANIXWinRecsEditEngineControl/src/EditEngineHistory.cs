using System;
using System.Windows.Forms;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using Xceed.Grid;
using Xceed.Utils.Collections;

namespace LORLANIX.WinRecs.EditEngineControls
{
    /// <summary>
    /// Displays the update history of an edit engine rule.
    /// </summary>
    public partial class EditEngineHistory : UserControl
    {

        /// <summary>
        /// Displays the User ID column.
        /// </summary>
        private const int COL_USER = 0;

        /// <summary>
        /// Displays the Date Changed column.
        /// </summary>
        private const int COL_DATE = 1;

        /// <summary>
        /// Indicates the row 
        /// height is being updated on other rows.
        /// </summary>
        private bool changingRowHeight;


        /// <summary>
        /// Initializes a new instance of the EditEngineHistory class.
        /// </summary>
        public EditEngineHistory()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Gets or sets the core controller.
        /// </summary>
        private ICoreController CoreController { get; set; }


        /// <summary>
        /// Gets or sets the rule type.
        /// </summary>
        private eEngineRuleType RuleType { get; set; }

        /// <summary>
        /// Gets or sets the record ID.
        /// </summary>
        private long RecordID { get; set; }


        /// <summary>
        /// Changes the row height for all the rows.
        /// </summary>
        private void ChangeRowHeight(int height)
        {
            // Raise the flag so the HeightChanged events fired while every row is resized return
            // early instead of calling back into this method.
            changingRowHeight = true;
            cChangeGridRowHeight.Execute(gridControl, columnManagerRow1, height);
            changingRowHeight = false;
        }

        /// <summary>
        /// Builds the grid.
        /// </summary>
        /// <param name="recordID">Record ID to display</param>
        private void BuildGrid(ICoreController coreController, eEngineRuleType ruleType, long recordID, eModuleID appID)
        {
            // Kept so KeepSettings and SetUpColumnsH can build the per-rule-type setting keys
            // after the build.
            CoreController = coreController;
            RuleType = ruleType;
            RecordID = recordID;
            DataSet ds = cFetchEditHistory.Execute(ruleType, recordID, appID);
            // The data set is disposed once the grid is filled, because the rows only receive
            // string copies of its values.
            using (ds)
            {
                BuildGridH(ds);
            }
        }


        /// <summary>
        /// Builds the update history.
        /// </summary>
        /// <param name="coreController">Current core controller.</param>
        /// <param name="ruleType">Rule type</param>
        /// <param name="recordID">Record ID</param>
        public void Build(ICoreController coreController, eEngineRuleType ruleType, eOperation operation, long recordID, eModuleID moduleID)
        {
            // Only an Update refreshes the history; any other operation leaves the grid as it is.
            if (operation == eOperation.Save)
            {
                // Save the current sizes before the grid is cleared, so the rebuild reads back the
                // user's latest widths and row height.
                KeepSettings();
                BuildGrid(coreController, ruleType, recordID, moduleID);
            }
        }


        /// <summary>
        /// Sets the font size in the control.
        /// </summary>
        /// <param name="font">Font size</param>
        public void SetFontSize(int font)
        {
            //
            // Set the font.
            //
            if (font < 8)
            {
                // Sizes below 8 points are raised to 8, so a profile value of 6 gives an 8-point
                // font.
                font = 8;
            }
            gridControl.Font = new System.Drawing.Font(gridControl.Font.FontFamily, font, System.Drawing.FontStyle.Regular);
        }


        /// <summary>
        /// Keeps the current settings.
        /// </summary>
        public void KeepSettings()
        {
            // There are no columns before the first build or after a build for record 0. Returning
            // here also avoids touching CoreController before it has been set.
            if (gridControl.Columns.Count == 0)
            {
                return;
            }

            // Each key ends with the numeric rule type, so each rule type keeps its own sizes. For
            // example, rule type 3 stores "editHistoryTool_ColWHU_3".
            CoreController.CoreControlDetail.User.UserSettings["editHistoryTool_ColWHU_" + ((int)RuleType).ToString()] = gridControl.Columns[COL_USER].Width.ToString();
            CoreController.CoreControlDetail.User.UserSettings["editHistoryTool_ColWHD_" + ((int)RuleType).ToString()] = gridControl.Columns[COL_DATE].Width.ToString();
            CoreController.CoreControlDetail.User.UserSettings["editHistoryTool_RowHH_" + ((int)RuleType).ToString()] = columnManagerRow1.Height.ToString();
        }


        /// <summary>
        /// Builds the grid.
        /// </summary>
        /// <param name="dataSet">Data set containing the update history</param>
        private void BuildGridH(DataSet dataSet)
        {
            //
            // Clear the grid.
            //
            gridControl.DataRows.Clear();
            // Clear the grid before the record check, so record 0 shows an empty grid rather than
            // the previous rule's history.
            gridControl.Columns.Clear();
            //
            // Setup the columns.
            //
            if (RecordID == 0)
            {
                return;
            }

            SetFontSize(cCommonMethods.ParseInteger(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.FontSize)));
            // Row height events are ignored until the saved height has been applied to all added
            // rows. The flag is cleared again below.
            changingRowHeight = true;
            gridControl.RowSelectorPane.Visible = true;
            columnManagerRow1.AllowSort = false;
            columnManagerRow1.AllowColumnReorder = false;
            columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.WhenFixedColumnsExist;
            columnManagerRow1.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);
            SetUpColumnsH();
            //
            // Add the rows.
            //
            using (dataSet)
            {
                // Column 0 holds the user and column 1 the operation time, in the select order of
                // cFetchEditHistory.
                foreach (System.Data.DataRow dataRow in dataSet.Tables[0].Rows)
                {
                    AddRowH(dataRow[0].ToString(), cCommonMethods.FormatDateTime(dataRow[1].ToString()));
                }
            }
            //
            // Set the row height.
            //
            ChangeRowHeight(cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["editHistoryTool_RowHH_" + ((int)RuleType).ToString()], 20));
            //
            // Refresh the grid.
            //
            gridControl.EndInit();
            // ChangeRowHeight has already cleared the flag. This repeats it once the grid is
            // ended.
            changingRowHeight = false;
        }


        /// <summary>
        /// Sets up the grid columns.
        /// </summary>
        private void SetUpColumnsH()
        {
            // The column order must match COL_USER, COL_DATE and the cell indexes in AddRowH. Each
            // width comes from the per-rule-type setting, with 150 passed alongside it.
            AddColumnH("UserID", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.UserLogUser], 0, cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["editHistoryTool_ColWHU_" + ((int)RuleType).ToString()], 150));
            AddColumnH("DateChng", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Updated], 0, cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["editHistoryTool_ColWHD_" + ((int)RuleType).ToString()], 150));
        }


        /// <summary>
        /// Adds the columns to the grid.
        /// </summary>
        /// <param name="columnName">Column name</param>
        /// <param name="title">Title of the column</param>
        /// <param name="maxWidth">Maximum width</param>
        /// <param name="colWidth">Column width</param>
        private void AddColumnH(string columnName, string title, int maxWidth, int colWidth)
        {
            Column column = new Column(columnName);
            column.Title = title;
            column.Tag = true;
            column.Visible = true;
            column.ReadOnly = true;
            column.MinWidth = 20;
            // A maxWidth of 0 leaves no maximum. Both callers pass 0.
            if (maxWidth > 0)
            {
                column.MaxWidth = maxWidth;
            }

            column.Width = colWidth;
            column.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            column.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            column.CanBeGrouped = false;
            column.CanBeSorted = false;
            gridControl.Columns.Add(column);
        }


        /// <summary>
        /// Adds the rows to the grid.
        /// </summary>
        /// <param name="coderNumber">User that made the change</param>
        /// <param name="dateChanged">Date of the change</param>
        private void AddRowH(string coderNumber, string dateChanged)
        {
            Xceed.Grid.DataRow dataRow = gridControl.DataRows.AddNew();
            dataRow.Cells[0].Value = coderNumber;
            dataRow.Cells[1].Value = dateChanged;
            // Every row shares the header's handler, so dragging any one row's height resizes all
            // of them.
            dataRow.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);
            // Commits the new row to the grid.
            dataRow.EndEdit();
        }



        /// <summary>
        /// Handles the gridControl_DataRow_HeightChanged event.
        /// Updates the row height setttings.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void gridControl_DataRow_HeightChanged(object sender, EventArgs e)
        {
            // Skip events raised by this control's own resizing.
            if (changingRowHeight)
            {
                return;
            }
            Row updatedRow = null;
            //
            if (sender is Row)
            {
                updatedRow = (Row)sender;
            }
            //
            if (updatedRow == null)
            {
                return;
            }
            // Apply the height the user dragged to every row and the header.
            ChangeRowHeight(updatedRow.Height);
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Set to true to release both managed and unmanaged resources; 
        /// false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            //
            if (disposing)
            {
                //
                // Clear the grid.
                //
                if (gridControl != null)
                {
                    if (columnManagerRow1 != null)
                    {
                        // Detach the handlers before the grid is cleared and disposed.
                        columnManagerRow1.HeightChanged -= new EventHandler(gridControl_DataRow_HeightChanged);
                    }
                    foreach (Xceed.Grid.DataRow datarow in gridControl.DataRows)
                    {
                        datarow.HeightChanged -= new EventHandler(gridControl_DataRow_HeightChanged);
                    }
                    gridControl.Clear();
                    gridControl.Dispose();
                }
                //
                CoreController = null;
            }
            //
            base.Dispose(disposing);
        }



    }
}
