/*
 * A WinForms user control that lists a record's change history as a two-column grid of user and
 * date, loaded through cFetchHistoryEMT for a rule type, module and record id. Build first saves
 * the current grid's column widths and header row height into the user's settings, then fetches
 * the data, rebuilds the columns and rows, and applies a row height read back from those settings.
 * Settings keys end in the numeric rule type, so each rule type keeps its own layout. One
 * HeightChanged handler is shared by the header row and every data row, and a flag stops the
 * code's own height changes from re-entering it.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Grid;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    public class EMTHistory : UserControl
    {
        /// <summary>
        /// These indexes address both grid columns and row cells, so they must match the order in
        /// which SetUpColumnsH adds the columns.
        /// </summary>
        private const int COL_USER = 0;
        private const int COL_DATE = 1;

        /// <summary>
        /// While true, gridControl_DataRow_HeightChanged returns early. This keeps a height change
        /// made by code from being handled as a user resize.
        /// </summary>
        private bool changingRowHeight = false;

        private System.ComponentModel.IContainer components = null;
        private Xceed.Grid.DataRow dataRow1;
        private Xceed.Grid.GridControl gridControl;
        private Xceed.Grid.GroupByRow groupByRow2;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;
        private System.Windows.Forms.Label lblHistory;
        private System.Windows.Forms.Panel panel1;

        public EMTHistory()
        {
            InitializeComponent();
        }

        private ICoreController CoreController { get; set; }
        private eEMTRuleType RuleType { get; set; } 
        private long RecordID { get; set; } 

        #region private functions
        /// <summary>
        /// Raises the guard so HeightChanged events fired by cChangeGridRowHeight are ignored. On
        /// return the flag is false, whatever it was before the call.
        /// </summary>
        private void ChangeRowHeight(int height)
        {
            changingRowHeight = true;
            cChangeGridRowHeight.Execute(gridControl, columnManagerRow1, height);
            changingRowHeight = false;
        }

        /// <summary>
        /// The controller, rule type and record id are stored before the fetch because BuildGridH
        /// and later KeepUserSettings read them. The data set is disposed once the grid is filled.
        /// </summary>
        private void BuildGrid(ICoreController coreController, eModuleID appID, eEMTRuleType ruleType, long recordID)
        {
            CoreController = coreController;
            RuleType = ruleType;
            RecordID = recordID;
            DataSet ds = cFetchHistoryEMT.Execute(ruleType, appID, recordID);
            using (ds)
            {
                BuildGridH(ds);
            }
        }

        public void Clear()
        {
            gridControl.DataRows.Clear();
            gridControl.Columns.Clear();
        }

        public void Build(ICoreController coreController, eModuleID moduleID, eEMTRuleType ruleType, long recordID)
        {
            // This must run before BuildGrid overwrites RuleType, so the current widths go to the
            // keys of the rule type being replaced.
            KeepUserSettings();
            BuildGrid(coreController, moduleID, ruleType, recordID);
        }

        public void SetFontSize(int font)
        {
            // Sizes below 8 are raised to 8; for example, 6 becomes 8.
            if (font < 8)
                font = 8;
            FontStyle newStyle = FontStyle.Regular;
            // This reads CoreController, which stays null until BuildGrid sets it, so call this
            // only after Build.
            if (cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.BoldGrid)))
                newStyle = FontStyle.Bold;
            gridControl.Font = new Font(gridControl.Font.FontFamily, font, newStyle);
        }

        /// <summary>
        /// Store size changes
        /// </summary>
        public void KeepUserSettings()
        {
            // On the first Build there are no columns and CoreController is still null, so
            // returning here avoids both an out-of-range column index and a null dereference. The
            // same applies after Clear or after a build with RecordID 0.
            if (gridControl.Columns.Count == 0)
                return;
            CoreController.CoreControlDetail.User.UserSettings["EMTHistoryTool_ColWHU_" + ((int)RuleType).ToString()] = gridControl.Columns[COL_USER].Width.ToString();
            CoreController.CoreControlDetail.User.UserSettings["EMTHistoryTool_ColWHD_" + ((int)RuleType).ToString()] = gridControl.Columns[COL_DATE].Width.ToString();
            CoreController.CoreControlDetail.User.UserSettings["EMTHistoryTool_RowHH_" + ((int)RuleType).ToString()] = columnManagerRow1.Height.ToString();
        }
        #endregion private functions
        #region grid styling
        private void BuildGridH(DataSet dataSet)
        {
            gridControl.DataRows.Clear();
            gridControl.Columns.Clear();
            // With RecordID 0 the grid is left without columns, so the next KeepUserSettings saves
            // nothing.
            if (RecordID == 0)
                return;
            int fontSize = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.FontSize));
            SetFontSize(fontSize);
            // The guard stays up while the header and rows are configured and filled.
            changingRowHeight = true;
            gridControl.RowSelectorPane.Visible = true;
            columnManagerRow1.AllowSort = false;
            columnManagerRow1.AllowColumnReorder = false;
            columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.WhenFixedColumnsExist;
            columnManagerRow1.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);
            SetUpColumnsH();
            using (dataSet)
            {
                // Only the first two fields of each row are used: field 0 is the user and field 1
                // is the date, which is passed through FormatDateTime as text.
                foreach (System.Data.DataRow dr in dataSet.Tables[0].Rows)
                    AddRowH(dr[0].ToString(), cCommonMethods.FormatDateTime(dr[1].ToString()));
            }
            // The saved header height, or 20 handed to cCheckUserSizeSetting as the fallback, is
            // applied through ChangeRowHeight.
            ChangeRowHeight(cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["EMTHistoryTool_RowHH_" + ((int)RuleType).ToString()], 20));
            gridControl.EndInit();
            changingRowHeight = false;
        }

        private void SetUpColumnsH()
        {
            // The call order fixes UserID at index 0 and DateChng at index 1. A maxWidth of 0
            // leaves the column with no upper limit.
            AddColumnH("UserID", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Coder], 0,
                cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["EMTHistoryTool_ColWHU_" + ((int)RuleType).ToString()], 150));
            AddColumnH("DateChng", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Date], 0,
                cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["EMTHistoryTool_ColWHD_" + ((int)RuleType).ToString()], 150));
        }

        private void AddColumnH(string columnName, string title, int maxWidth, int colWidth)
        {
            Column col = new Column(columnName);
            col.Title = title;
            col.Tag = true;
            col.Visible = true;
            col.ReadOnly = true;
            col.MinWidth = 20;
            if (maxWidth > 0)
                col.MaxWidth = maxWidth;
            col.Width = colWidth;
            col.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            col.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            col.CanBeGrouped = false;
            col.CanBeSorted = false;
            gridControl.Columns.Add(col);
        }

        private void AddRowH(string coderNumber, string dateChanged)
        {
            Xceed.Grid.DataRow dr = gridControl.DataRows.AddNew();
            dr.Cells[COL_USER].Value = coderNumber;
            dr.Cells[COL_DATE].Value = dateChanged;
            // Every data row shares the handler, so dragging any row's height applies that height
            // through ChangeRowHeight.
            dr.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);
            dr.EndEdit();
        }
        #endregion

        #region keep user changes
        private void gridControl_DataRow_HeightChanged(object sender, EventArgs e)
        {
            // This skips events raised while code is setting heights.
            if (changingRowHeight == true)
                return;
            Row row = null;
            // Senders that are not a Row are ignored.
            if (sender is Row)
                row = (Row)sender;
            if (row == null)
                return;
            // Apply new size
            ChangeRowHeight(row.Height);
        }
        #endregion
        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // Remove event handler
                if (gridControl != null)
                {
                    // The shared handler is detached from the header row and from each data row
                    // before the grid is cleared and disposed.
                    if (columnManagerRow1 != null)
                        columnManagerRow1.HeightChanged -= new EventHandler(gridControl_DataRow_HeightChanged);
                    foreach (Xceed.Grid.DataRow dataRow in gridControl.DataRows)
                        dataRow.HeightChanged -= new EventHandler(gridControl_DataRow_HeightChanged);
                    gridControl.Clear();
                    gridControl.Dispose();
                }
                CoreController = null;
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.dataRow1 = new Xceed.Grid.DataRow();
            this.gridControl = new Xceed.Grid.GridControl();
            this.groupByRow2 = new Xceed.Grid.GroupByRow();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.lblHistory = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.AllowCellNavigation = true;
            this.gridControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridControl.CellEditorDisplayConditions = Xceed.Grid.CellEditorDisplayConditions.CellIsCurrent;
            this.gridControl.DataRowTemplate = this.dataRow1;
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.FixedColumnSplitter.AllowRepositioning = false;
            this.gridControl.FixedHeaderRows.Add(this.groupByRow2);
            this.gridControl.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridControl.HideSelection = true;
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.Name = "gridControl";
            this.gridControl.Padding = new System.Windows.Forms.Padding(3);
            this.gridControl.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.gridControl.ShowFocusRectangle = false;
            this.gridControl.Size = new System.Drawing.Size(175, 167);
            this.gridControl.TabIndex = 0;
            this.gridControl.UIStyle = Xceed.UI.UIStyle.System;
            // 
            // groupByRow2
            // 
            this.groupByRow2.CellBackColor = System.Drawing.SystemColors.Control;
            this.groupByRow2.Visible = false;
            // 
            // lblHistory
            // 
            this.lblHistory.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHistory.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHistory.Location = new System.Drawing.Point(0, 0);
            this.lblHistory.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblHistory.Name = "lblHistory";
            this.lblHistory.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.lblHistory.Size = new System.Drawing.Size(175, 18);
            this.lblHistory.TabIndex = 0;
            this.lblHistory.Text = "Record Update History";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gridControl);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 18);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(175, 167);
            this.panel1.TabIndex = 9;
            // 
            // EMTHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblHistory);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "EMTHistory";
            this.Size = new System.Drawing.Size(175, 185);
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
