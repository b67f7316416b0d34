/*
 * Shows one patient's deficiency records in a read-only Xceed grid. The grid is rebuilt from
 * cGetDeficiencyList whenever the bound module adds, fills, saves or deletes a record, or changes
 * one of a listed set of fields, while the parent is visible. BuildGrid first stores the current
 * column widths and row height in per-module user settings. BuildGridH then clears the grid,
 * recreates the columns from those settings and adds one grid row per query row. The first two
 * columns hold the patient ID and chart number and are kept at zero width. The changingRowHeight
 * flag is shared by the build and the height handlers to stop them re-entering each other.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using Xceed.Grid;
using LORLANIX.Common;
using System.Data;
using Xceed.Utils.Collections;
using DataRow = System.Data.DataRow;

namespace LORLANIX.WinRecs
{
    public class DeficiencyListSubToolWindow : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Grid column positions; they must match the order in which SetUpColumnsH adds columns:
        /// two hidden identifier columns, then Status ahead of Hospital.
        /// </summary>
        private const int COL_RECORD_ID = 0;
        private const int COL_CHART_NUMBER = 1;
        private const int COL_DEFICIENCY_STATUS = 2;
        private const int COL_HOSPITAL_ID = 3;
        private const int COL_DEFICIENCY_NUM = 4;
        private const int COL_DEFICIENCY_PROVIDER = 5;
        private const int COL_DEFICIENCY_PROVIDER_NAME = 6;
        private const int COL_DEFICIENCY_VISITDATE = 7;


        #region Events/Constructors ==========================================================

        /// <summary>
        /// Raised only by OnDeficiencyListSelected, and only when the record ID is non-zero.
        /// </summary>
        public event DeficiencyListSelectedEvent DeficiencyListSelected;

        /// <summary>
        /// Subscribes five handlers to the module. Dispose removes the same five, so both lists
        /// must be changed together.
        /// </summary>
        public DeficiencyListSubToolWindow(ICoreController coreController, IModule module)
        {
            CoreController = coreController;
            Module = module;
            InitializeComponent();
            BuildDataRowContextMenu();
            changingRowHeight = false;

            Module.RecordAdded += new RecordAddedEventHandler(Module_RecordAdded);
            Module.RecordFilled += new RecordFilledEventHandler(Module_RecordFilled);
            Module.RecordSaved += new RecordSavedEventHandler(Module_RecordSaved);
            Module.RecordDeleted += new RecordDeletedEventHandler(Module_RecordDeleted);
            Module.UpdateValue += new UpdateValueEventHandler(Module_UpdateValue);
        }

        private ICoreController CoreController { get; set; }

        #endregion


        /// <summary>
        /// Optional. When it is null a right-click shows nothing. Dispose disposes it and clears
        /// the property.
        /// </summary>
        public ContextMenuStrip PopUpMenu { get; set; }

        /// <summary>
        /// Set to null in Dispose, so no member that reads Module may run after disposal.
        /// </summary>
        public IModule Module { get; private set; }


        private void BuildDataRowContextMenu()
        {
        }

        #region Methods ======================================================================
        /// <summary>
        /// The flag stays raised during the resize, so HeightChanged events fired by
        /// cChangeGridRowHeight are ignored by gridControl_DataRow_HeightChanged instead of calling
        /// back into this method.
        /// </summary>
        private void ChangeRowHeight(int height)
        {
            changingRowHeight = true;
            cChangeGridRowHeight.Execute(gridControl, columnManagerRow1, height);
            changingRowHeight = false;
        }

        public void BuildGrid()
        {
            // Widths have to be saved before BuildGridH clears the columns, or any resizing since
            // the last build would be lost.
            KeepSettings();
            bool showAll = false;
            PatientID = cCommonMethods.GetModulePatientID(Module);
            // With no patient the grid is emptied and hidden and no query runs.
            if (PatientID == 0)
            {
                this.ClearGrid();
                return;
            }
            ChartNumber = cCommonMethods.GetModuleChartNumberValidate(Module);
            // showAll is false, so the query leaves out the two closed statuses it filters on.
            DataSet data = cGetDeficiencyList.Execute(CoreController, PatientID, showAll,
                Module.CoreController.CoreControlDetail.User.UserRegionProfileLinks,
                Module.CoreController.CoreControlDetail.User.UserHospitalProfileLinks);
            using (data)
            {
                BuildGridH(data);
            }
        }

        /// <summary>
        /// Writes each visible column's width, and the header row height, as strings under keys
        /// that end with the ModuleID, so each module keeps its own layout. SetUpColumnsH and
        /// BuildGridH read the same keys back.
        /// </summary>
        public void KeepSettings()
        {
            if (this.gridControl.Columns.Count == 0)//Can't read settings in this case
                return;
            Module.CoreController.CoreControlDetail.User.UserSettings["DeficiencyListTool_ColWHI_" + this.Module.ModuleElement.ModuleID.ToString()] = this.gridControl.Columns[COL_HOSPITAL_ID].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["DeficiencyListTool_ColWDC_" + this.Module.ModuleElement.ModuleID.ToString()] = this.gridControl.Columns[COL_DEFICIENCY_NUM].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["DeficiencyListTool_ColWPR_" + this.Module.ModuleElement.ModuleID.ToString()] = this.gridControl.Columns[COL_DEFICIENCY_PROVIDER].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["DeficiencyListTool_ColWCL_" + this.Module.ModuleElement.ModuleID.ToString()] = this.gridControl.Columns[COL_DEFICIENCY_PROVIDER_NAME].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["DeficiencyListTool_ColWST_" + this.Module.ModuleElement.ModuleID.ToString()] = this.gridControl.Columns[COL_DEFICIENCY_VISITDATE].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["DeficiencyListTool_ColWSS_" + this.Module.ModuleElement.ModuleID.ToString()] = this.gridControl.Columns[COL_DEFICIENCY_STATUS].Width.ToString();
            this.CoreController.CoreControlDetail.User.UserSettings["DeficiencyListTool_RowH_" + this.Module.ModuleElement.ModuleID.ToString()] = this.columnManagerRow1.Height.ToString();
        }

        /// <summary>
        /// Values below 8 are raised to 8; for example, a profile font size of 0 gives an 8-point
        /// regular font in the grid's current family.
        /// </summary>
        public void SetFontSize(int font)
        {
            if (font < 8)// just in case
                font = 8;
            this.gridControl.Font = new System.Drawing.Font(this.gridControl.Font.FontFamily, font, System.Drawing.FontStyle.Regular);
        }

        /// <summary>
        /// Leaves the grid hidden; only a full BuildGridH makes it visible again.
        /// </summary>
        private void ClearGrid()
        {
            this.gridControl.DataRows.Clear();
            this.gridControl.Columns.Clear();
            gridControl.Visible = false;
        }

        private void BuildGridH(DataSet dataSet)
        {
            this.ClearGrid();

            // An Idle record leaves the grid cleared and hidden.
            if (this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
                return;

            SetFontSize(cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(this.Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize)));
            // Raised for the whole setup, so height changes caused while columns and rows are
            // created do not trigger the header-height handler.
            changingRowHeight = true;
            this.gridControl.AllowCellNavigation = false;
            this.gridControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridControl.CellEditorDisplayConditions = Xceed.Grid.CellEditorDisplayConditions.None;
            this.gridControl.FixedColumnSplitter.Visible = false;
            this.gridControl.HideSelection = true;
            this.gridControl.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.gridControl.ShowFocusRectangle = false;
            this.gridControl.UIStyle = Xceed.UI.UIStyle.WindowsXP;
            this.gridControl.RowSelectorPane.Visible = true;
            // 
            // columnManagerRow1
            // 
            this.columnManagerRow1.AllowSort = false;
            this.columnManagerRow1.AllowColumnReorder = false;
            this.columnManagerRow1.ShowFixedColumnSplitter = Xceed.Grid.ShowFixedColumnSplitter.Always;
            // Links the header row height to every data row through
            // gridControl_DataRow_HeightChanged.
            this.columnManagerRow1.HeightChanged += new System.EventHandler(this.gridControl_DataRow_HeightChanged);
            this.SetUpColumnsH();
            using (dataSet)
            {
                foreach (DataRow record in dataSet.Tables[0].Rows)
                {
                    this.AddRowH(record);
                }
            }
            // Restores the saved row height for this module; 20 is passed with the setting as its
            // default.
            ChangeRowHeight(cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DeficiencyListTool_RowH_" +
                Module.ModuleElement.ModuleID.ToString()], 20));
            this.gridControl.EndInit();
            changingRowHeight = false;
            gridControl.Visible = true;
        }

        /// <summary>
        /// The call order sets the column indexes used by the COL_ constants. RecordID and
        /// ChartNumber get a width of 0, so they carry data but stay hidden.
        /// </summary>
        private void SetUpColumnsH()
        {
            AddColumnH("RecordID", "Record ID", 0, 0, 0);
            AddColumnH("ChartNumber", "Chart Number", 0, 0, 0);
            this.AddColumnH("Status", "Status", 20, 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["DeficiencyListTool_ColWSS_" +
                Module.ModuleElement.ModuleID.ToString()], 50)); //settings have status before hospital
            this.AddColumnH("HospitalID", "Hospital", 20, 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["DeficiencyListTool_ColWHI_" +
                Module.ModuleElement.ModuleID.ToString()], 100));
            this.AddColumnH("DeficiencyNumber", "DEF #", 20, 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["DeficiencyListTool_ColWDC_" +
                Module.ModuleElement.ModuleID.ToString()], 100));
            this.AddColumnH("Provider", "Provider", 20, 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["DeficiencyListTool_ColWPR_" +
                Module.ModuleElement.ModuleID.ToString()], 100));
            this.AddColumnH("ProviderName", "Provider Name", 20, 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["DeficiencyListTool_ColWCL_" +
                Module.ModuleElement.ModuleID.ToString()], 100));
            this.AddColumnH("VisitDate", "Visit Date", 20, 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["DeficiencyListTool_ColWST_" +
                Module.ModuleElement.ModuleID.ToString()], 50));

             // Only the two hidden columns are watched, so any width given to them is reset to 0.
             this.gridControl.Columns[0].WidthChanged += new EventHandler(column_WidthChanged); //RecordID   
             this.gridControl.Columns[1].WidthChanged += new EventHandler(column_WidthChanged); //ChartNumber
        }

        /// <summary>
        /// A maxWidth of 0 means no maximum is set. A positive colWidth below minWidth is raised to
        /// it; for example, a saved 12 with a minimum of 20 gives 20. A colWidth of 0 is kept, so a
        /// column can be hidden.
        /// </summary>
        private void AddColumnH(string columnName, string title, int minWidth, int maxWidth, int colWidth)
        {
            var column = new Xceed.Grid.Column(columnName);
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

        /// <summary>
        /// The query returns Status, Hosp ID, Def. ID, Dr. #, Name and Disch. Date, in that order.
        /// This maps them to grid columns 3, 4, 5, 6, 7 and then 2, so record[0] lands in the
        /// Status column. The two hidden cells get the same PatientID and ChartNumber on every row.
        /// </summary>
        private void AddRowH(DataRow record)
        {
            var dataRow = this.gridControl.DataRows.AddNew();

            // These handlers are added per cell and removed per cell in Dispose.
            foreach (Xceed.Grid.DataCell cell in dataRow.Cells)
            {
                cell.DoubleClick += new EventHandler(cell_DoubleClick);
                cell.MouseDown += new MouseEventHandler(cell_MouseDown);
            }
            //load row
            dataRow.Cells[COL_RECORD_ID].Value = PatientID.ToString();
            dataRow.Cells[COL_CHART_NUMBER].Value = ChartNumber;
            dataRow.Cells[3].Value = record[1].ToString();//Hospital
            dataRow.Cells[COL_DEFICIENCY_NUM].Value = record[2].ToString(); //"Def. Num", 
            dataRow.Cells[COL_DEFICIENCY_PROVIDER].Value = record[3].ToString(); //"Provider", 
            dataRow.Cells[COL_DEFICIENCY_PROVIDER_NAME].Value = record[4].ToString(); //"Provider Name", 
            dataRow.Cells[COL_DEFICIENCY_VISITDATE].Value = record[5].ToString(); //"Visit Date", 
            dataRow.Cells[COL_DEFICIENCY_STATUS].Value = record[0].ToString(); //"Status"

            dataRow.EndEdit();
        }

        private void FindCurrentRow()
        {
        }

        /// <summary>
        /// The module name is parsed into eModuleID and the record text into a long. A record ID of
        /// 0 sends no event.
        /// </summary>
        private void OnDeficiencyListSelected(string selectModule, string selectRecord)
        {
            eModuleID moduleID = cCommonMethods.ParseEnum<eModuleID>(selectModule);
            long recordID = cCommonMethods.ParseLong(selectRecord);
            if (recordID == 0)
                return;

            if (DeficiencyListSelected != null)
            {
                DeficiencyListSelected(new cSelectRecord(moduleID, recordID));
            }            
        }

        #endregion

        #region Objects Events ================================================================
        /// <summary>
        /// Parent is dereferenced without a check, so this handler and the three after it assume
        /// the control already sits in a container. A hidden parent skips the rebuild until the
        /// next event.
        /// </summary>
        private void Module_RecordAdded(IModule module)
        {
            if (Parent.Visible)
            {
                this.BuildGrid();
            }
        }

        private void Module_RecordFilled(IModule module)
        {
            if (Parent.Visible)
            {
                this.BuildGrid();
            }
        }

        private void Module_RecordSaved(IModule module)
        {
            if (Parent.Visible)
            {
                this.BuildGrid();
            }
        }

        private void Module_RecordDeleted(IModule module)
        {
            if (Parent.Visible)
            {
                this.BuildGrid();
            }
        }

        /// <summary>
        /// Only the listed field keys cause a rebuild; changes to any other field are ignored.
        /// </summary>
        private void Module_UpdateValue(IField field, IFieldElement fieldElement, bool valueChanged)
        {
            switch (field.FieldDetail.FieldKey)
            {
                case "FK1016": //deficiency- demographic- deficiency #
                case "FK2040104": //deficiency -provider- number
                case "FK2080202": //deficiency- review infomation- status
                case "FK2070202": //deficiency- review infomation- date
                case "FK2050106": //deficiency- referraldata - none
                case "FK10020": //patient- none
                case "FK20020": //VH Demo - date of admission
                case "FK30022": //sources- date of admit
                case "FK40121":
                case "FK50121":
                case "FK400020":
                case "FK200211"://VH Demo - no
                    if (Parent.Visible)
                    {
                        this.BuildGrid();
                    }
                    break;
            }
        }

        /// <summary>
        /// Opens a modal report manager for the whole chart, whichever cell was clicked. Nothing
        /// opens when ChartNumber is empty.
        /// </summary>
        private void cell_DoubleClick(Object sender, EventArgs e)
        {
            if (sender is Xceed.Grid.Cell)
            {
                Xceed.Grid.Cell myCell = (Xceed.Grid.Cell)sender;
                Xceed.Grid.Row myRow = myCell.ParentRow;
                if (String.IsNullOrEmpty(ChartNumber))
                    return;

                fReportManager frmReportMan = new fReportManager((string)ChartNumber, CoreController, Module, "", "", 7, ChartNumber, null);
                // Top and Left are this control's position within its parent, not screen
                // coordinates.
                frmReportMan.Top = Top;
                frmReportMan.Left = Left;
                frmReportMan.ShowDialog();
            }
        }

        void cell_MouseDown(object sender, MouseEventArgs e)
        {
            // The count check keeps the indexing below from failing on a grid with fewer columns
            // than expected.
            if (gridControl.Columns.Count > 2)//just in case condition
            {
                if (gridControl.Columns[0].Width > 0)
                    gridControl.Columns[0].Width = 0;
                if (gridControl.Columns[1].Width > 0)
                    gridControl.Columns[1].Width = 0;
            }

            if (PopUpMenu == null)
                return;
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // The mouse point is relative to the clicked cell, so it is converted to grid
                // coordinates before the menu is shown.
                PopUpMenu.Show(this, (sender as Xceed.Grid.Cell).ClientPointToGrid(new System.Drawing.Point(e.X, e.Y)));
            }
        }
        //To rescue from saved setting when windows size changed        
        void column_WidthChanged(object sender, EventArgs e)
        {
            // Setting a width to 0 raises WidthChanged again, but the > 0 checks make that second
            // call do nothing, so it does not loop.
            if (gridControl.Columns[0].Width > 0)
                gridControl.Columns[0].Width = 0;
            if (gridControl.Columns[1].Width > 0)
                gridControl.Columns[1].Width = 0;
        }

        /// <summary>
        /// When the header row is resized, ChangeRowHeight applies the same height to the grid.
        /// Sender must be a Row; anything else is ignored.
        /// </summary>
        private void gridControl_DataRow_HeightChanged(object sender, EventArgs e)
        {
            // Skips events that ChangeRowHeight or BuildGridH triggered themselves.
            if (changingRowHeight)
                return;
            Xceed.Grid.Row headerRow = null;
            if (sender is Xceed.Grid.Row)
                headerRow = (Xceed.Grid.Row)sender;
            if (headerRow == null)
                return;
            ChangeRowHeight(headerRow.Height);
        }

        #endregion

        #region Dispose ======================================================================
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // Unsubscribing stops the module from keeping this control reachable and from
                // calling BuildGrid on a disposed grid. Removing a newly created delegate works
                // because delegates compare by target and method.
                if (Module != null)
                {
                    Module.RecordAdded -= new RecordAddedEventHandler(Module_RecordAdded);
                    Module.RecordFilled -= new RecordFilledEventHandler(Module_RecordFilled);
                    Module.RecordSaved -= new RecordSavedEventHandler(Module_RecordSaved);
                    Module.RecordDeleted -= new RecordDeletedEventHandler(Module_RecordDeleted);
                    Module.UpdateValue -= new UpdateValueEventHandler(Module_UpdateValue);
                }
                if (gridControl != null)
                {
                    if (this.columnManagerRow1 != null)
                        this.columnManagerRow1.HeightChanged -= new System.EventHandler(this.gridControl_DataRow_HeightChanged);
                    // Cell handlers are detached before the grid is cleared and disposed.
                    foreach (Xceed.Grid.DataRow dataRow in gridControl.DataRows)
                    {
                        foreach (Xceed.Grid.DataCell cell in dataRow.Cells)
                        {
                            cell.DoubleClick -= new EventHandler(cell_DoubleClick);
                            cell.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.cell_MouseDown);
                        }
                        dataRow.HeightChanged -= new System.EventHandler(this.gridControl_DataRow_HeightChanged);
                    }
                    gridControl.Clear();
                    gridControl.Dispose();
                }
                CoreController = null;
                Module = null;
                if (PopUpMenu != null)
                {
                    this.PopUpMenu.Dispose();
                    this.PopUpMenu = null;
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code ==========================================
        /// <summary>
        /// Designer defaults; BuildGridH later overrides several of them, such as SelectionMode,
        /// which it changes from One to None.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeficiencyListSubToolWindow));
            this.gridControl = new Xceed.Grid.GridControl();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.imglValid = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)this.gridControl).BeginInit();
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
            this.gridControl.Size = new System.Drawing.Size(299, 301);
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
            // DeficiencyListSubToolWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl);
            this.Name = "DeficiencyListSubToolWindow";
            this.Size = new System.Drawing.Size(299, 301);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.ResumeLayout(false);

        }

        private Xceed.Grid.GridControl gridControl;
        private Xceed.Grid.DataRow dataRowTemplate1;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;
        private System.Windows.Forms.ImageList imglValid;
        /// <summary>
        /// True while the code itself is changing row heights; gridControl_DataRow_HeightChanged
        /// checks it to avoid re-entry.
        /// </summary>
        private bool changingRowHeight;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Vars
        /// <summary>
        /// Set by BuildGrid; 0 means no patient and an empty, hidden grid.
        /// </summary>
        long PatientID;
        /// <summary>
        /// Written into every row's hidden column and used by cell_DoubleClick to open the report
        /// manager.
        /// </summary>
        string ChartNumber;
        #endregion
    }
}
