/*
 * Shows, in a read-only grid, the activity rows that cGetActivityList returns for one volume ID,
 * and keeps that grid in step with the hosting module. The module's record events and a change to
 * field FK1016 rebuild the grid through BuildGrid. A rebuild first saves column widths and the
 * header height to user settings, then clears and recreates the columns and rows, restoring the
 * saved sizes. The button and a cell double-click open other windows for a patient whose ID comes
 * from a module field chosen by module type. The changingRowHeight flag is shared by the build and
 * the height handler, so that heights set by code do not feed back into another resize.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Editors;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Needs a non-null module: the constructor subscribes to five of its events and Dispose
    /// removes them again.
    /// </summary>
    public class ChartVolumeActivitySubToolWindow : UserControl
    {
        #region  Class Level Variables

        /// <summary>
        /// Column positions used both to place cells and to read widths back. They must match the
        /// order in which SetUpColumnsH adds columns, and for 1 to 5 the ordinal order of the query
        /// columns read in AddRowH.
        /// </summary>
        private const int COL_VOL_ID = 0;
        private const int COL_HOSPITAL_LINK = 1;
        private const int COL_TRANSACTION_TYPE = 2;
        private const int COL_LOCATION = 3;
        private const int COL_DATE_FROM = 4;
        private const int COL_DATE_TO = 5;

        /// <summary>
        /// True while heights are being set by code. gridControl_DataRow_HeightChanged ignores
        /// height events while it is set, so applying one height to the rows does not start another
        /// round of ChangeRowHeight.
        /// </summary>
        private bool changingRowHeight = false;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private WinRecsButton cmdActivityDetail;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private Xceed.Grid.GridControl gridControl;
        private Xceed.Grid.DataRow dataRow1;
        private Xceed.Grid.GroupByRow groupByRow2;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;

        #endregion

        #region  Properties

        private LORLANIX.ClassInterfaces.ICoreController CoreController { get; set; }

        public LORLANIX.ClassInterfaces.IModule Module { get; private set; }

        /// <summary>
        /// Volume whose activity is shown. It is set after each build and reused by the activity
        /// button, both for its dialog and for the rebuild after it closes; BuildGrid() with no
        /// argument sets it to an empty string.
        /// </summary>
        private string VolumeID { get; set; }

        private System.Windows.Forms.ContextMenuStrip PopUpMenu { get; set; }

        #endregion

        public ChartVolumeActivitySubToolWindow(LORLANIX.ClassInterfaces.ICoreController coreController, LORLANIX.ClassInterfaces.IModule module)
        {
            CoreController = coreController;
            Module = module;

            // Must run before the button is configured below, because InitializeComponent is what
            // creates cmdActivityDetail and the grid.
            InitializeComponent();

            // These subscriptions are removed in Dispose; each handler rebuilds the grid only
            // while the parent is visible.
            Module.RecordFilled += Module_RecordFilled;
            Module.RecordAdded += Module_RecordAdded;
            Module.RecordSaved += Module_RecordSaved;
            Module.RecordDeleted += Module_RecordDeleted;
            Module.UpdateValue += Module_UpdateValue;

            cmdActivityDetail.Text = "Show Activity Detail";
            // Overrides the designer's MiddleLeft text alignment.
            this.cmdActivityDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cmdActivityDetail.Click += cmdActivityDetail_Click;
            this.cmdActivityDetail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdActivityDetail.Margins = new Xceed.Editors.Margins(5, 0, 1, 0);
        }

        ~ChartVolumeActivitySubToolWindow()
        {
            // Any exception is swallowed, because an exception escaping a finalizer ends the
            // process.
            try
            {
                KeepSettings();
            }
            catch { }
        }

        /// <summary>
        /// Writes the widths of the five visible columns and the header row height to user settings
        /// as strings, so that the next build can restore them; the hidden VID column is not saved.
        /// With no columns, as before the first build or after BuildGridH stopped early for a new
        /// record, there is nothing to read and it returns.
        /// </summary>
        public void KeepSettings()
        {
            if (gridControl.Columns.Count == 0)
            {
                return;
            }

            Module.CoreController.CoreControlDetail.User.UserSettings["ActiveSubTool_ColWH_Hospital"] = gridControl.Columns[COL_HOSPITAL_LINK].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["ActiveSubTool_ColWH_TransactionType"] = gridControl.Columns[COL_TRANSACTION_TYPE].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["ActiveSubTool_ColWH_Location"] = gridControl.Columns[COL_LOCATION].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["ActiveSubTool_ColWH_DateFrom"] = gridControl.Columns[COL_DATE_FROM].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["ActiveSubTool_ColWH_DateTo"] = gridControl.Columns[COL_DATE_TO].Width.ToString();

            CoreController.CoreControlDetail.User.UserSettings["ActiveSubTool_RowHH"] = columnManagerRow1.Height.ToString();
        }

        public void BuildGrid()
        {
            BuildGrid("");
        }

        /// <summary>
        /// Settings must be saved before BuildGridH clears the columns, or widths the user dragged
        /// would be lost. The volume ID is stored only after the build; for a record that is not
        /// new, BuildGrid("") leaves an empty grid and a disabled button.
        /// </summary>
        public void BuildGrid(string volumeID)
        {
            KeepSettings();

            BuildGridH(volumeID);

            VolumeID = volumeID;
        }

        /// <summary>
        /// Any size below 8, such as 0, is raised to 8. The style is bold only when the profile's
        /// BoldGrid element parses as true, and the font family is kept from the current grid font.
        /// </summary>
        public void SetFontSize(int font)
        {
            if (font < 8)
            {
                font = 8;
            }

            var _FontStyle = FontStyle.Regular;
            if (LORLANIX.Common.cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, LORLANIX.ClassInterfaces.eProfileElement.BoldGrid)))
            {
                _FontStyle = FontStyle.Bold;
            }

            gridControl.Font = new Font(gridControl.Font.FontFamily, (float)font, _FontStyle);
        }

        /// <summary>
        /// Raises the flag around the shared resize helper, so that the HeightChanged events it
        /// causes return early.
        /// </summary>
        private void ChangeRowHeight(int height)
        {
            changingRowHeight = true;

            cChangeGridRowHeight.Execute(gridControl, columnManagerRow1, height);

            changingRowHeight = false;
        }

        /// <summary>
        /// Rows and columns are cleared first so a rebuild never doubles them, and a new record
        /// stops there with an empty grid. The font is applied before the columns and the flag is
        /// held for the whole build. The saved header height, with 20 passed as the default, is
        /// applied once both columns and rows exist.
        /// </summary>
        private void BuildGridH(string VolumeID)
        {
            gridControl.DataRows.Clear();
            gridControl.Columns.Clear();

            if (Module.ModuleElement.RecordElement.RecordState == LORLANIX.ClassInterfaces.eRecordState.New)
            {
                return;
            }

            SetFontSize(LORLANIX.Common.cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, LORLANIX.ClassInterfaces.eProfileElement.FontSize)));

            changingRowHeight = true;

            gridControl.RowSelectorPane.Visible = true;
            columnManagerRow1.AllowSort = false;
            columnManagerRow1.AllowColumnReorder = false;
            columnManagerRow1.ShowFixedColumnSplitter = Xceed.Grid.ShowFixedColumnSplitter.WhenFixedColumnsExist;
            columnManagerRow1.HeightChanged += gridControl_DataRow_HeightChanged;

            SetUpColumnsH();

            AddRowH(VolumeID);

            ChangeRowHeight(cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["ActiveSubTool_RowHH"], 20));

            gridControl.EndInit();

            changingRowHeight = false;
        }

        /// <summary>
        /// Adds the columns in the index order of the COL_ constants. VID has width 0 and is
        /// hidden. The other five get a minimum of 20, no maximum, a title from the string
        /// resources, and a width from user settings with 100 passed as the default.
        /// </summary>
        private void SetUpColumnsH()
        {
            AddColumnH("VID", "Volume ID", 0, 0, 0);
            AddColumnH("Hospital Link", CoreController.CoreControlDetail.StringResource[LORLANIX.ClassInterfaces.eStringResourceLabels.HospitalLink], 20, 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["ActiveSubTool_ColWH_Hospital"], 100));
            AddColumnH("Transaction Type", CoreController.CoreControlDetail.StringResource[LORLANIX.ClassInterfaces.eStringResourceLabels.TransactionType], 20, 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["ActiveSubTool_ColWH_TransactionType"], 100));
            AddColumnH("Location", CoreController.CoreControlDetail.StringResource[LORLANIX.ClassInterfaces.eStringResourceLabels.TransactionLocation], 20, 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["ActiveSubTool_ColWH_Location"], 100));
            AddColumnH("Date From", CoreController.CoreControlDetail.StringResource[LORLANIX.ClassInterfaces.eStringResourceLabels.DateFrom], 20, 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["ActiveSubTool_ColWH_DateFrom"], 100));
            AddColumnH("Date To", CoreController.CoreControlDetail.StringResource[LORLANIX.ClassInterfaces.eStringResourceLabels.DateTo], 20, 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["ActiveSubTool_ColWH_DateTo"], 100));

            gridControl.Columns[0].Visible = false;
        }

        /// <summary>
        /// A maxWidth of 0 means no maximum is set. A positive width under the minimum is raised to
        /// it, while 0 passes through unchanged: with minWidth 20, colWidth 12 becomes 20, but
        /// colWidth 0 stays 0, as for VID.
        /// </summary>
        private void AddColumnH(string columnName, string title, int minWidth, int maxWidth, int colWidth)
        {
            Xceed.Grid.Column column = new Xceed.Grid.Column(columnName);

            column.Title = title;
            column.Tag = true;

            column.Visible = true;
            column.ReadOnly = true;

            column.MinWidth = minWidth;
            if (maxWidth > 0)
            {
                column.MaxWidth = maxWidth;
            }

            if (colWidth < column.MinWidth && colWidth > 0)
            {
                colWidth = column.MinWidth;
            }

            column.Width = colWidth;

            column.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            column.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            column.CanBeGrouped = false;
            column.CanBeSorted = false;

            gridControl.Columns.Add(column);
        }

        /// <summary>
        /// Adds one grid row per row of the query's first table. "0" or a blank ID returns before
        /// any query, leaving the button disabled. The button is enabled only if the query returned
        /// without throwing, even when it found no rows, and any exception is swallowed, keeping
        /// whatever rows were already added.
        /// </summary>
        private void AddRowH(string VolumeID)
        {
            cmdActivityDetail.Enabled = false;
            if (VolumeID == "0" || VolumeID.Trim().Length == 0)
            {
                return;
            }

            try
            {
                using (System.Data.DataSet _ActivityDataSet = cGetActivityList.Execute(CoreController, VolumeID))
                {

                    if (_ActivityDataSet != null && _ActivityDataSet.Tables[0].Rows.Count > 0)
                    {
                        for (int i = 0; i < _ActivityDataSet.Tables[0].Rows.Count; i++)
                        {
                            Xceed.Grid.DataRow dataRow = gridControl.DataRows.AddNew();

                            foreach (Xceed.Grid.DataCell _Cell in dataRow.Cells)
                            {
                                _Cell.Click += cell_Click;
                                _Cell.DoubleClick += cell_DoubleClick;
                            }

                            // Cell 0 gets the string passed in rather than the query's first
                            // column. Cells 1 to 5 take query ordinals 1 to 5 (Hosp ID, Type,
                            // Location, Date From, Date To) as text.
                            dataRow.Cells[COL_VOL_ID].Value = VolumeID;
                            dataRow.Cells[COL_HOSPITAL_LINK].Value = _ActivityDataSet.Tables[0].Rows[i][1].ToString();
                            dataRow.Cells[COL_TRANSACTION_TYPE].Value = _ActivityDataSet.Tables[0].Rows[i][2].ToString();
                            dataRow.Cells[COL_LOCATION].Value = _ActivityDataSet.Tables[0].Rows[i][3].ToString();
                            dataRow.Cells[COL_DATE_FROM].Value = _ActivityDataSet.Tables[0].Rows[i][4].ToString();
                            dataRow.Cells[COL_DATE_TO].Value = _ActivityDataSet.Tables[0].Rows[i][5].ToString();

                            // A user resize of this row is passed on to ChangeRowHeight through
                            // the shared handler.
                            dataRow.HeightChanged += gridControl_DataRow_HeightChanged;

                            // Commits the row that AddNew started.
                            dataRow.EndEdit();
                        }
                    }

                    cmdActivityDetail.Enabled = true;
                }
            }
            catch
            {

            }
        }

        #region  Module EventHandlers

        private void Module_RecordInfoChanged(LORLANIX.ClassInterfaces.IModule module)
        {
            if (Parent.Visible)
            {
                BuildGrid();
            }
        }

        /// <summary>
        /// Each record event rebuilds with no volume ID, so the grid stays empty until a caller
        /// passes one to BuildGrid; nothing happens while the parent is hidden.
        /// </summary>
        private void Module_RecordFilled(LORLANIX.ClassInterfaces.IModule module)
        {
            if (Parent.Visible)
            {
                BuildGrid();
            }
        }

        private void Module_RecordAdded(LORLANIX.ClassInterfaces.IModule module)
        {
            if (Parent.Visible)
            {
                BuildGrid();
            }
        }

        private void Module_RecordSaved(LORLANIX.ClassInterfaces.IModule module)
        {
            if (Parent.Visible)
            {
                BuildGrid();
            }
        }

        private void Module_RecordDeleted(LORLANIX.ClassInterfaces.IModule module)
        {
            if (Parent.Visible)
            {
                BuildGrid();
            }
        }

        private void Module_UpdateValue(LORLANIX.ClassInterfaces.IField field, LORLANIX.ClassInterfaces.IFieldElement fieldElement, bool valueChanged)
        {
            // Only a change to field FK1016, the same key GetChartNumber reads for CPI modules,
            // triggers the rebuild.
            if (field.FieldDetail.FieldKey == "FK1016" && Parent.Visible)
            {
                BuildGrid();
            }
        }

        private void cell_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the report window modally at the cursor for the current patient, and does nothing
        /// when no positive patient ID can be read. If reading the cursor position throws, the
        /// window is placed at the top-left corner instead.
        /// </summary>
        private void cell_DoubleClick(object sender, EventArgs e)
        {
            if (sender is Xceed.Grid.Cell)
            {
                long _PatientID = GetPatientID();

                if (_PatientID <= 0)
                {
                    return;
                }

                string chartNumber = GetChartNumber();

                fReportManager _ReportManager = new fReportManager(_PatientID.ToString(), CoreController, Module, "", "", 32, chartNumber, null);

                try
                {
                    _ReportManager.Top = System.Windows.Forms.Cursor.Position.Y;
                    _ReportManager.Left = System.Windows.Forms.Cursor.Position.X;
                }
                catch
                {
                    _ReportManager.Top = 0;
                    _ReportManager.Left = 0;
                }

                _ReportManager.ShowDialog();

                _ReportManager = null;
            }
        }

        #endregion

        private void gridControl_DataRow_HeightChanged(object sender, EventArgs e)
        {
            // Heights set by code are ignored. Otherwise the handler takes the height of the row
            // the user resized and passes it to ChangeRowHeight; senders that are not rows are
            // ignored.
            if (changingRowHeight)
            {
                return;
            }

            Xceed.Grid.Row row = null;

            if (sender is Xceed.Grid.Row)
            {
                row = (Xceed.Grid.Row)sender;
            }

            if (row == null)
            {
                return;
            }

            ChangeRowHeight(row.Height);
        }

        /// <summary>
        /// The dialog is modal, so the rebuild with the stored volume ID runs only after it closes,
        /// re-querying the activity list.
        /// </summary>
        private void cmdActivityDetail_Click(object sender, EventArgs e)
        {
            fChartActivity _Activity = new fChartActivity(CoreController, Module, GetPatientID(), VolumeID);
            _Activity.ShowDialog();

            BuildGrid(VolumeID);
        }

        /// <summary>
        /// Picks the field key that holds the patient ID for this module type, then parses the
        /// System value of field element 1. A module type with no case, a missing field or any
        /// exception gives 0, which cell_DoubleClick treats as no patient.
        /// </summary>
        private long GetPatientID()
        {
            long _PatientId = 0;

            string _PatientIDFieldKey = "";

            switch (Module.ModuleElement.ModuleType)
            {
                case LORLANIX.ClassInterfaces.eModuleType.CPI:
                    _PatientIDFieldKey = "FK1001";
                    break;
                case LORLANIX.ClassInterfaces.eModuleType.VOL:
                    _PatientIDFieldKey = "FK2040104";
                    break;
                case LORLANIX.ClassInterfaces.eModuleType.DEF:
                    _PatientIDFieldKey = "FK2070202";
                    break;
                case LORLANIX.ClassInterfaces.eModuleType.ROI:
                    _PatientIDFieldKey = "FK2080202";
                    break;
                case LORLANIX.ClassInterfaces.eModuleType.VHIST:
                    _PatientIDFieldKey = "FK2050106";
                    break;
                case LORLANIX.ClassInterfaces.eModuleType.DAD:
                    _PatientIDFieldKey = "FK10020";
                    break;
                case LORLANIX.ClassInterfaces.eModuleType.SDS:
                    _PatientIDFieldKey = "FK20020";
                    break;
                case LORLANIX.ClassInterfaces.eModuleType.NACRS:
                    _PatientIDFieldKey = "FK30022";
                    break;
                case LORLANIX.ClassInterfaces.eModuleType.VALREFEN:
                    _PatientIDFieldKey = "FK100107";
                    break;
                case LORLANIX.ClassInterfaces.eModuleType.CCRS:
                    _PatientIDFieldKey = "FK200211";
                    break;
                case LORLANIX.ClassInterfaces.eModuleType.IRRS:
                    _PatientIDFieldKey = "FK700305";
                    break;
                case LORLANIX.ClassInterfaces.eModuleType.MHRS:
                    _PatientIDFieldKey = "FK300103";
                    break;
                case LORLANIX.ClassInterfaces.eModuleType.ZENVAFEN:
                    _PatientIDFieldKey = "FK400020";
                    break;
                case LORLANIX.ClassInterfaces.eModuleType.OCAN:
                    _PatientIDFieldKey = "FK600106";
                    break;
                case LORLANIX.ClassInterfaces.eModuleType.CJRRH:
                    _PatientIDFieldKey = "FK40121";
                    break;
                case LORLANIX.ClassInterfaces.eModuleType.CJRRK:
                    _PatientIDFieldKey = "FK50121";
                    break;

            }

            try
            {
                if (_PatientIDFieldKey.Length > 0)
                {
                    _PatientId = LORLANIX.Common.cCommonMethods.ParseLong(Module.Fields[_PatientIDFieldKey].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System]);
                }
            }
            catch
            {
            }

            return _PatientId;
        }

        /// <summary>
        /// Uses the same module-type table as GetPatientID, except that CPI reads FK1016 instead of
        /// FK1001. Returns the System value of element 1 as text, or an empty string when no key
        /// matches or the read throws.
        /// </summary>
        private string GetChartNumber()
        {
            string chartNumber = "";

            string ChartNumberFieldKey = "";

            switch (Module.ModuleElement.ModuleType)
            {
                case LORLANIX.ClassInterfaces.eModuleType.CPI:
                    ChartNumberFieldKey = "FK1016";
                    break;
                case LORLANIX.ClassInterfaces.eModuleType.VOL:
                    ChartNumberFieldKey = "FK2040104";
                    break;
                case LORLANIX.ClassInterfaces.eModuleType.DEF:
                    ChartNumberFieldKey = "FK2070202";
                    break;
                case LORLANIX.ClassInterfaces.eModuleType.ROI:
                    ChartNumberFieldKey = "FK2080202";
                    break;
                case LORLANIX.ClassInterfaces.eModuleType.VHIST:
                    ChartNumberFieldKey = "FK2050106";
                    break;
                case LORLANIX.ClassInterfaces.eModuleType.DAD:
                    ChartNumberFieldKey = "FK10020";
                    break;
                case LORLANIX.ClassInterfaces.eModuleType.SDS:
                    ChartNumberFieldKey = "FK20020";
                    break;
                case LORLANIX.ClassInterfaces.eModuleType.NACRS:
                    ChartNumberFieldKey = "FK30022";
                    break;
                case LORLANIX.ClassInterfaces.eModuleType.VALREFEN:
                    ChartNumberFieldKey = "FK100107";
                    break;
                case LORLANIX.ClassInterfaces.eModuleType.CCRS:
                    ChartNumberFieldKey = "FK200211";
                    break;
                case LORLANIX.ClassInterfaces.eModuleType.IRRS:
                    ChartNumberFieldKey = "FK700305";
                    break;
                case LORLANIX.ClassInterfaces.eModuleType.MHRS:
                    ChartNumberFieldKey = "FK300103";
                    break;
                case LORLANIX.ClassInterfaces.eModuleType.ZENVAFEN:
                    ChartNumberFieldKey = "FK400020";
                    break;
                case LORLANIX.ClassInterfaces.eModuleType.OCAN:
                    ChartNumberFieldKey = "FK600106";
                    break;
                case LORLANIX.ClassInterfaces.eModuleType.CJRRH:
                    ChartNumberFieldKey = "FK40121";
                    break;
                case LORLANIX.ClassInterfaces.eModuleType.CJRRK:
                    ChartNumberFieldKey = "FK50121";
                    break;
            }

            try
            {
                if (ChartNumberFieldKey.Length > 0)
                {
                    chartNumber = Module.Fields[ChartNumberFieldKey].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System];
                }
            }
            catch
            {
            }

            return chartNumber;
        }

        #region Dispose

        /// <summary>
        /// Detaches the module events so the module no longer calls into this control. It then
        /// unhooks the button, the header row, each row and its cell clicks, clears and disposes
        /// the grid, and drops the controller and module references.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            if (disposing)
            {
                if (Module != null)
                {
                    Module.RecordFilled -= Module_RecordFilled;
                    Module.RecordAdded -= Module_RecordAdded;
                    Module.RecordSaved -= Module_RecordSaved;
                    Module.RecordDeleted -= Module_RecordDeleted;
                    Module.UpdateValue -= Module_UpdateValue;
                }

                // remove handlers
                this.cmdActivityDetail.Click -= cmdActivityDetail_Click;

                if (gridControl != null)
                {
                    if (columnManagerRow1 != null)
                    {
                        columnManagerRow1.HeightChanged -= gridControl_DataRow_HeightChanged;
                    }

                    foreach (Xceed.Grid.DataRow dataRow in gridControl.DataRows)
                    {
                        foreach (Xceed.Grid.DataCell _Cell in dataRow.Cells)
                        {
                            _Cell.Click -= cell_Click;
                        }

                        dataRow.HeightChanged -= gridControl_DataRow_HeightChanged;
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
        /// Designer layout: a 28-pixel top panel holds the button, which starts disabled; a
        /// 10-pixel bottom panel leaves a gap; the middle panel fills with the grid. The grid
        /// allows no selection and has a hidden group-by row above its column header row.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdActivityDetail = new WinRecsButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.gridControl = new Xceed.Grid.GridControl();
            this.dataRow1 = new Xceed.Grid.DataRow();
            this.groupByRow2 = new Xceed.Grid.GroupByRow();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmdActivityDetail);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(400, 28);
            this.panel1.TabIndex = 7;
            // 
            // cmdActivityDetail
            // 
            this.cmdActivityDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmdActivityDetail.Enabled = false;
            this.cmdActivityDetail.Image = null;
            this.cmdActivityDetail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdActivityDetail.Location = new System.Drawing.Point(0, 0);
            this.cmdActivityDetail.Margins = new Xceed.Editors.Margins(5, 0, 1, 0);
            this.cmdActivityDetail.Name = "cmdActivityDetail";
            this.cmdActivityDetail.Size = new System.Drawing.Size(400, 28);
            this.cmdActivityDetail.TabIndex = 0;
            this.cmdActivityDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 390);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(400, 10);
            this.panel2.TabIndex = 8;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.gridControl);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 28);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(400, 362);
            this.panel3.TabIndex = 9;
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
            this.gridControl.Size = new System.Drawing.Size(400, 362);
            this.gridControl.TabIndex = 7;
            this.gridControl.UIStyle = Xceed.UI.UIStyle.System;
            // 
            // groupByRow2
            // 
            this.groupByRow2.CellBackColor = System.Drawing.SystemColors.Control;
            this.groupByRow2.Visible = false;
            // 
            // ChartVolumeActivitySubToolWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "ChartVolumeActivitySubToolWindow";
            this.Size = new System.Drawing.Size(400, 400);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
