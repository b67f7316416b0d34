/*
 * Shows the source look-up records that can be merged into a target look-up, and runs the merge
 * for the chosen source. Build stores the controller, layout, target ID and validation value, sets
 * up the Xceed grid and its five read-only columns, then Fill loads the rows and selects the first
 * one. Clicking a cell highlights its row and raises MaintenanceMergeSourceSelect with that row's
 * record ID. The merge button asks for confirmation, queues link, interchange and purge commands,
 * runs them in one ExecuteStatements call and raises MaintenanceMergeSourceMerged. The
 * changingRowHeight flag stops the height-change handler from reacting while the code itself
 * resizes or reloads the grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

using Xceed.Editors;
using Xceed.Grid;

using DataRow = Xceed.Grid.DataRow;

namespace LORLANIX.WinRecs
{
    public class MaintenanceMergeSourceLU : UserControl
    {
        /// <summary>
        /// The highlighted row. The merge button does nothing while this is null, which is the case
        /// before the first selection and after Clear.
        /// </summary>
        private DataRow currentDataRow;
        /// <summary>
        /// Set while the code changes row heights or reloads rows, so the HeightChanged events this
        /// raises do not call ChangeRowHeight again.
        /// </summary>
        private bool changingRowHeight;
        private IContainer components;
        private ImageList imglValid;
        private Panel pnlButtons;
        private WinRecsButton wbtnMerge;
        private GridControl gridControl;
        private DataRow dataRow1;
        private GroupByRow groupByRow2;
        private ColumnManagerRow columnManagerRow1;

        public event MaintenanceMergeSourceSelectEvent MaintenanceMergeSourceSelect;
        public event MaintenanceMergeSourceMergedEvent MaintenanceMergeSourceMerged;

        /// <summary>
        /// CoreController stays null until Build runs. Most methods read user settings or the
        /// profile through it, so Build must come before SetFontSize and the other calls that use
        /// it.
        /// </summary>
        public MaintenanceMergeSourceLU()
        {
            InitializeComponent();

            changingRowHeight = false;

            CoreController = null;

            LookUpLayout = null;

            TargetID = 0;

            SearchCount = 0;

            wbtnMerge.ToolTipText = "Merge Look Up";
            wbtnMerge.Click += new EventHandler(wbtnMerge_Click);
        }

        private ICoreController CoreController { get; set; }
        private cMaintenanceWorkAreaTypeAttributes LookUpLayout { get; set; }
        private long TargetID { get; set; }
        private string ValidateValue { get; set; }
        private long SearchCount { get; set; }

        /// <summary>
        /// Any HeightChanged events raised while the new height is applied arrive with the flag set
        /// and are ignored.
        /// </summary>
        private void ChangeRowHeight(int height)
        {
            changingRowHeight = true;

            cChangeGridRowHeight.Execute(gridControl, columnManagerRow1, height);

            changingRowHeight = false;
        }

        /// <summary>
        /// Each width is read from the setting "maintMergeSource_ColW_" plus the field name, with
        /// 100 passed as the default. KeepSettings writes back under the same keys. The order of
        /// the columns fixes the cell indexes that AddRow fills: 0 is UserCode and 4 is ValidTo.
        /// </summary>
        private void SetUpColumns()
        {
            AddColumn("UserCode", "User Code", 20, 0, cCheckUserSizeSetting.Execute
                (
                    CoreController.CoreControlDetail.User.UserSettings["maintMergeSource_ColW_UserCode"], 100
                ));
            AddColumn("ValidCode", "Validation Code", 20, 0, cCheckUserSizeSetting.Execute
                (
                    CoreController.CoreControlDetail.User.UserSettings["maintMergeSource_ColW_ValidCode"], 100
                ));
            AddColumn("UserDesc", "User Description", 20, 0, cCheckUserSizeSetting.Execute
                (
                    CoreController.CoreControlDetail.User.UserSettings["maintMergeSource_ColW_UserDesc"], 100
                ));
            AddColumn("ValidFrom", "Valid From", 20, 0, cCheckUserSizeSetting.Execute
                (
                    CoreController.CoreControlDetail.User.UserSettings["maintMergeSource_ColW_ValidFrom"], 100
                ));
            AddColumn("ValidTo", "Valid To", 20, 0, cCheckUserSizeSetting.Execute
                (
                    CoreController.CoreControlDetail.User.UserSettings["maintMergeSource_ColW_ValidTo"], 100
                ));
        }

        /// <summary>
        /// A maxWidth of 0 or less leaves the maximum unset. Every call here passes 0.
        /// </summary>
        private void AddColumn(string columnName, string title, int minWidth, int maxWidth, int colWidth)
        {
            Column column = new Column(columnName);
            
            column.Title = title;
            column.Tag = true;
            column.Visible = true;
            column.ReadOnly = true;
            column.MinWidth = minWidth;
            
            if (maxWidth > 0)
            {
                column.MaxWidth = maxWidth;
            }
            
            column.Width = colWidth;
            column.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            column.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            column.CanBeGrouped = false;
            column.CanBeSorted = true;

            gridControl.Columns.Add(column);
        }

        /// <summary>
        /// Loads the first table returned by cFetchLookUpMergeSources and sets SearchCount to its
        /// row count. The DataSet is disposed once its values are copied into the grid. The row
        /// height is then read from settings, with 20 as the default.
        /// </summary>
        private void Fill()
        {
            changingRowHeight = true;
            gridControl.BeginInit();
            gridControl.DataRows.Clear();

            DataSet set = cFetchLookUpMergeSources.Execute(CoreController, LookUpLayout, TargetID, ValidateValue);

            using (set)
            {
                SearchCount = set.Tables[0].Rows.Count;

                foreach (System.Data.DataRow record in set.Tables[0].Rows)
                {
                    AddRow(record);
                }
            }

            ChangeRowHeight(cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["maintMergeSource_ColH"], 20));

            gridControl.EndInit();
            changingRowHeight = false;

            // Runs after EndInit and selects the first row, which raises the select event. If the
            // grid is empty, FindGridDataRow returns null and no event is raised.
            SelectDataRow(0);
        }

        /// <summary>
        /// Column 0 of the record is the record ID. It is kept as a string in the row's Tag, and
        /// columns 1 to 5 fill cells 0 to 4. For example, a record of (42, "A", ...) gives a Tag of
        /// "42" and a first cell of "A".
        /// </summary>
        private void AddRow(System.Data.DataRow record)
        {
            DataRow dataRow;

            dataRow = gridControl.DataRows.AddNew();

            foreach (DataCell cell in dataRow.Cells)
            {
                cell.Click += new EventHandler(cell_Click);
            }

            dataRow.Tag = record[0].ToString();

            dataRow.Cells[0].Value = record[1].ToString();
            dataRow.Cells[1].Value = record[2].ToString();
            dataRow.Cells[2].Value = record[3].ToString();
            dataRow.Cells[3].Value = record[4].ToString();
            dataRow.Cells[4].Value = record[5].ToString();

            dataRow.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);

            dataRow.EndEdit();
        }

        /// <summary>
        /// Returns null for an index out of range, such as 0 on an empty grid or the -1 that
        /// IndexOf can return.
        /// </summary>
        private DataRow FindGridDataRow(int index)
        {
            if (index < 0 || index >= gridControl.DataRows.Count) { return null; }

            return gridControl.DataRows[index];
           
        }

        /// <summary>
        /// The previous row is always uncoloured first. The new row is coloured light blue, and its
        /// Tag is parsed back into the ID sent with the event, so a Tag of "42" raises the event
        /// with 42.
        /// </summary>
        private void SelectDataRow(int index)
        {
            DeselectDataRow();

            DataRow dataRow = FindGridDataRow(index);
            if (dataRow == null) { return; }

            foreach (DataCell cell in dataRow.Cells)
            {
                cell.BackColor = Color.LightBlue;
            }

            currentDataRow = dataRow;

            OnMaintenanceMergeSourceSelect(cCommonMethods.ParseLong(dataRow.Tag.ToString()));
        }

        /// <summary>
        /// Only the colours are reset. currentDataRow keeps its value until SelectDataRow assigns a
        /// new row or Clear empties the grid.
        /// </summary>
        private void DeselectDataRow()
        {
            if (currentDataRow == null) { return; }

            foreach (DataCell cell in currentDataRow.Cells)
            {
                cell.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// The early return covers the first Build: Clear calls this while CoreController is still
        /// null, but no columns exist yet. The height saved comes from the column manager row and
        /// is reused as the height of every row.
        /// </summary>
        public void KeepSettings()
        {
            if (gridControl.Columns.Count == 0) { return; }

            foreach (Column column in gridControl.Columns)
            {
                CoreController.CoreControlDetail.User.UserSettings["maintMergeSource_ColW_" + column.FieldName] = column.Width.ToString();
            }

            CoreController.CoreControlDetail.User.UserSettings["maintMergeSource_ColH"] = columnManagerRow1.Height.ToString();
        }

        public void Clear()
        {
            // Widths and height are saved before the rows go, so a later Build restores them.
            KeepSettings();

            SearchCount = 0;
            currentDataRow = null;

            changingRowHeight = true;
            gridControl.BeginInit();
            gridControl.DataRows.Clear();
            gridControl.EndInit();
            changingRowHeight = false;
        }

        /// <summary>
        /// Clear runs first. If the layout is null, the grid is left without rows, and the
        /// controller, target and validation value from any earlier Build are kept.
        /// </summary>
        public void Build(ICoreController coreController, cMaintenanceWorkAreaTypeAttributes lookUpLayout, long targetID, string validateValue)
        {
            Clear();

            if (lookUpLayout == null) { return; }

            CoreController = coreController;
            LookUpLayout = lookUpLayout;
            TargetID = targetID;
            ValidateValue = validateValue;

            // Placed after CoreController is assigned, because SetFontSize reads the profile
            // through it.
            SetFontSize(cCommonMethods.ParseInteger(
                CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.FontSize)));

            changingRowHeight = true;
            gridControl.BeginInit();
            // Clears the grid before the header row, handlers and columns are added again, since
            // Build can run more than once.
            gridControl.Clear();

            columnManagerRow1.AllowSort = true;
            columnManagerRow1.AllowColumnReorder = false;
            columnManagerRow1.ShowFixedColumnSplitter = Xceed.Grid.ShowFixedColumnSplitter.Always;
            // Both the header row and each data row report height changes, so resizing one row
            // gives every row the same height.
            columnManagerRow1.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);
            gridControl.DataRowTemplate.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);

            gridControl.FixedHeaderRows.Add(columnManagerRow1);
            gridControl.AllowCellNavigation = false;
            gridControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            gridControl.CellEditorDisplayConditions = Xceed.Grid.CellEditorDisplayConditions.None;
            gridControl.FixedColumnSplitter.AllowRepositioning = false;
            gridControl.HideSelection = true;
            gridControl.SelectionMode = System.Windows.Forms.SelectionMode.None;
            gridControl.ShowFocusRectangle = false;
            gridControl.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
            gridControl.RowSelectorPane.Visible = true;

            SetUpColumns();

            Fill();

            gridControl.EndInit();
            changingRowHeight = false;
        }

        /// <summary>
        /// Sizes below 8 are raised to 8, so a profile value of 6 gives 8-point text. The BoldGrid
        /// profile element chooses bold or regular.
        /// </summary>
        public void SetFontSize(int font)
        {
            if (font < 8) { font = 8; }

            FontStyle fStyle = FontStyle.Regular;
            if (cCommonMethods.ParseBoolean(
                CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.BoldGrid)))
            {
                fStyle = FontStyle.Bold;
            }

            gridControl.Font = new Font(gridControl.Font.FontFamily, font, fStyle);
        }

        private void OnMaintenanceMergeSourceSelect(long recordID)
        {
            if (MaintenanceMergeSourceSelect != null)
            {
                // ValidateValue is sent along with the ID.
                MaintenanceMergeSourceSelect(recordID, ValidateValue);
            }
        }

        private void OnMaintenanceMergeSourceMerged()
        {
            if (MaintenanceMergeSourceMerged != null)
            {
                // Sends the target ID, not the source ID, to listeners.
                MaintenanceMergeSourceMerged(TargetID);
            }
        }

        /// <summary>
        /// Runs only when a row is selected and the user answers Yes. The source ID comes from the
        /// selected row's Tag, and the look-up type ID comes from the layout's RecordID.
        /// </summary>
        private void wbtnMerge_Click(object sender, EventArgs e)
        {
            if (currentDataRow == null) { return; }

            if (cShowMessageWindow.Execute(eMessageType.Question, "This will merge the source look up into the target, this can not be undone. Are you sure want to continue?") != eMessageResponse.Yes)
            {
                return;
            }

            long sourceLuID = cCommonMethods.ParseLong(currentDataRow.Tag.ToString());
            long luTypeID = cCommonMethods.ParseLong(LookUpLayout["RecordID"]);

            cCommands commands = new cCommands();

            // Each row names a table (column 1) and a field (column 2). A link-merge command is
            // queued for each of these rows.
            DataSet set = cFetchLookUpMergeFields.Execute(luTypeID);
            using (set)
            {
                foreach (System.Data.DataRow fieldSet in set.Tables[0].Rows)
                {
                    string mergeTable = fieldSet[1].ToString();
                    string mergeField = fieldSet[2].ToString();

                    commands.Include(cMergeLookUpLinks.Execute(mergeTable, mergeField, sourceLuID, TargetID));
                }
            }

            // The purge of the source look-up is queued after the link and interchange commands
            // that use sourceLuID. All of them run in the single ExecuteStatements call below.
            commands.Include(cMergeLookUpInterchangePurge.Execute(LookUpLayout, sourceLuID, TargetID));
            commands.Include(cMergeLookUpInterchange.Execute(LookUpLayout, sourceLuID, TargetID));
            commands.Include(cMergeLookUpPurge.Execute(LookUpLayout, sourceLuID));

            cDataAccess.GetInstance().ExecuteStatements(commands);

            OnMaintenanceMergeSourceMerged();
        }

        /// <summary>
        /// If the cast or the lookup throws, the index stays 0, so the first row is selected. If
        /// the row is not in DataRows, IndexOf gives -1, and SelectDataRow then selects nothing.
        /// </summary>
        private void cell_Click(object sender, EventArgs e)
        {
            int selectIndex = 0;

            try
            {
                if (((DataCell)sender).ParentRow is DataRow)
                {
                    selectIndex = gridControl.DataRows.IndexOf((DataRow)((DataCell)sender).ParentRow);
                }
            }
            catch { }

            SelectDataRow(selectIndex);
        }

        /// <summary>
        /// Ignored while changingRowHeight is set. Otherwise the height of the row that changed is
        /// applied to all rows. Senders that are not a Row are ignored.
        /// </summary>
        private void gridControl_DataRow_HeightChanged(object sender, EventArgs e)
        {
            if (changingRowHeight) { return; }

            Row rowChanged = null;

            if (sender is Row)
            {
                rowChanged = (Row)sender;
            }

            if (rowChanged == null) { return; }

            ChangeRowHeight(rowChanged.Height);
        }

        /// <summary>
        /// Disposes the designer's container, which holds the image list.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the grid fills the control, and the merge button sits in a 31-pixel
        /// panel docked right. Build later overrides several of these grid settings, such as cell
        /// navigation and editor display.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintenanceMergeSourceLU));
            this.imglValid = new System.Windows.Forms.ImageList(this.components);
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.gridControl = new Xceed.Grid.GridControl();
            this.dataRow1 = new Xceed.Grid.DataRow();
            this.groupByRow2 = new Xceed.Grid.GroupByRow();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.wbtnMerge = new LORLANIX.WinRecs.WinRecsButton();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            this.SuspendLayout();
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
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.wbtnMerge);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlButtons.Location = new System.Drawing.Point(449, 0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(31, 307);
            this.pnlButtons.TabIndex = 17;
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
            this.gridControl.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.gridControl.ShowFocusRectangle = false;
            this.gridControl.Size = new System.Drawing.Size(449, 307);
            this.gridControl.TabIndex = 18;
            this.gridControl.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
            // 
            // groupByRow2
            // 
            this.groupByRow2.CellBackColor = System.Drawing.SystemColors.Control;
            this.groupByRow2.Visible = false;
            // 
            // wbtnMerge
            // 
            this.wbtnMerge.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.wbtnMerge.Image = ((System.Drawing.Image)(resources.GetObject("wbtnMerge.Image")));
            this.wbtnMerge.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.wbtnMerge.Location = new System.Drawing.Point(3, 3);
            this.wbtnMerge.Margins = new Xceed.Editors.Margins(0, 0, 0, 0);
            this.wbtnMerge.Name = "wbtnMerge";
            this.wbtnMerge.Size = new System.Drawing.Size(25, 25);
            this.wbtnMerge.TabIndex = 43;
            this.wbtnMerge.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MaintenanceMergeSourceLU
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.pnlButtons);
            this.Name = "MaintenanceMergeSourceLU";
            this.Size = new System.Drawing.Size(480, 307);
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
