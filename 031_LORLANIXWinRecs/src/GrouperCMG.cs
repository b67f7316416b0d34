/*
 * Shows the coded values of the current record's grouper fields in read-only Xceed grids, either
 * as one row with a column per field (horizontal) or as one row per field with a header and a
 * value column (vertical). A CMG grid and an HIG grid are built by the same layout code, and two
 * radio buttons pick which grid is visible. The HIG grid and its radio panel appear only when the
 * profile's HIG_Grouper CD key permission is not NONE and the province element is "ON" or "5".
 * Record events from the module call BuildGrid, which saves widths, row height and the radio
 * choice to user settings through KeepSettings, then clears both grids and rebuilds them from
 * field groups, reading those settings back. A changingRowHeight flag stops row-height syncing
 * from reacting to its own changes, and cell clicks open a popup menu or, on a left double click,
 * the batch optimizer dialog.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Utils.Collections;
using Timer = System.Windows.Forms.Timer;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The control is built with its orientation, controller and module, and stays subscribed to
    /// the module's record events until Dispose detaches them.
    /// </summary>
    public class GrouperCMG : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Indexes into each vertical-layout row: 0 is the Header column and 1 is the Value column,
        /// in the order SetUpColumnsV adds them.
        /// </summary>
        private const int COL_HEADER = 0;
        private const int COL_VALUE = 1;
        private const int COL_DESCRIPTION = 2;

        /// <summary>
        /// Raised while this code is itself changing row heights, so
        /// gridControl_DataRow_HeightChanged drops the HeightChanged events those changes raise
        /// instead of resyncing again.
        /// </summary>
        private bool changingRowHeight;

        /// <summary>
        /// Taken from the CMG grid's location and size at construction; cell_MouseDown ignores any
        /// click whose location falls outside it.
        /// </summary>
        private Rectangle doubleClickRectangle;
        /// <summary>
        /// Times the double-click window: a first left click starts it, and each 100 ms tick adds
        /// to milliseconds until the system double-click time is reached.
        /// </summary>
        private Timer doubleClickTimer = new Timer();
        private int milliseconds;
        /// <summary>
        /// True when the next left click starts a new double-click attempt; the first click clears
        /// it and the timer sets it again when the window runs out.
        /// </summary>
        private bool isFirstClick = true;

        public bool isFirst = false;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButtonHIG;
        private System.Windows.Forms.RadioButton radioButtonCMG;
        private Xceed.Grid.GridControl gridControlHIG;
        private Xceed.Grid.DataRow dataRow2;
        private Xceed.Grid.GroupByRow groupByRow1;
        private Xceed.Grid.ColumnManagerRow columnManagerRow2;
        private System.Windows.Forms.Panel panel2;
        private Xceed.Grid.GridControl gridControlCMG;
        private Xceed.Grid.DataRow dataRow1;
        private Xceed.Grid.GroupByRow groupByRow2;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;

        #region Constructor

        /// <summary>
        /// The three properties are assigned before anything else because the menu builder, the
        /// event wiring and the HIG check below all read them; module must not be null, since its
        /// events are subscribed at once.
        /// </summary>
        public GrouperCMG(eGrouperOrientation orientation, ICoreController coreController, IModule module)
        {
            Orientation = orientation;
            CoreController = coreController;
            Module = module;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The menu builder is handed this control; cell_MouseDown needs the resulting
            // PopUpMenu to be non-null before it handles any click.
            BuildDataRowContextMenu();

            // Each of these record events leads to the same gated rebuild; Dispose removes all
            // five subscriptions.
            this.Module.RecordFilled += new RecordFilledEventHandler(this.Module_RecordFilled);
            this.Module.RecordAdded += new RecordAddedEventHandler(this.Module_RecordAdded);
            this.Module.RecordSaved += new RecordSavedEventHandler(this.Module_RecordSaved);
            this.Module.RecordDeleted += new RecordDeletedEventHandler(this.Module_RecordDeleted);
            this.Module.RecordGrouper += new RecordGrouperEventHandler(this.Module_RecordGrouper);

            radioButtonCMG.Click += new EventHandler(radioButton_Click);
            radioButtonHIG.Click += new EventHandler(radioButton_Click);

            // Both grids fill panel2 and overlap, so only their Visible flags decide which one the
            // user sees.
            this.gridControlCMG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlHIG.Dock = System.Windows.Forms.DockStyle.Fill;

            // if the user doesnt have the HIG CD key or the profile element is not on 
            // hide the HIG radio button
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey.HIG_Grouper == eCDKeyPermission.NONE
                || (this.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber) != "ON" &&
                this.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber) != "5"))
            {
                // HIG is unavailable here, so only the CMG grid remains, and the designer already
                // marks its radio button as checked.
                this.panel1.Visible = false;
                this.gridControlHIG.Visible = false;
            }
            else
            {
                // if selected before highlight as preference
                if (cCommonMethods.ParseBoolean(this.Module.CoreController.CoreControlDetail.User.UserSettings["grouperHIG_Select" + this.Module.ModuleElement.ModuleID.ToString()]))
                {
                    // The stored preference is the string KeepSettings writes from
                    // radioButtonHIG.Checked; setting Checked in code raises no Click, so
                    // radioButton_Click is called directly to swap the visible grids.
                    radioButtonHIG.Checked = true;
                    this.radioButton_Click(null, null);
                }
            }

            // Captured once, here; later resizing of the control or grid does not change this
            // rectangle.
            doubleClickRectangle.Location = gridControlCMG.Location;
            doubleClickRectangle.Size = gridControlCMG.Size;
            // 100 ms matches the amount doubleClickTimer_Tick adds to milliseconds on each tick.
            doubleClickTimer.Interval = 100;
            doubleClickTimer.Tick += new EventHandler(this.doubleClickTimer_Tick);
        }

        #endregion Constructor

        #region Public Properties

        public eGrouperOrientation Orientation { get; set; }

        public IModule Module { get; private set; }

        #endregion

        #region Private Properties

        private ICoreController CoreController { get; set; }

        private IUser user { get; set; }

        private ContextMenuStrip PopUpMenu { get; set; }

        #endregion

        #region Method : BuildDataRowContextMenu

        /// <summary>
        /// Builds the popup menu once per control; every cell shares the same menu.
        /// </summary>
        private void BuildDataRowContextMenu()
        {
            cGrouperCMG_PopUpMenu jMenuBuilder = new cGrouperCMG_PopUpMenu(this);
            this.PopUpMenu = jMenuBuilder.GetPopUpMenu();
        }

        #endregion Method : BuildDataRowContextMenu

        #region Method : ChangeRowHeight

        /// <summary>
        /// Applies one height to the header row of both grids, holding changingRowHeight up
        /// meanwhile so the HeightChanged events this raises return early. The flag is false on
        /// return, even when the caller had raised it before the call.
        /// </summary>
        private void ChangeRowHeight(int height)
        {
            this.changingRowHeight = true;

            cChangeGridRowHeight.Execute(this.gridControlCMG, this.columnManagerRow1, height);
            cChangeGridRowHeight.Execute(this.gridControlHIG, this.columnManagerRow1, height);


            this.changingRowHeight = false;
        }

        #endregion Method : ChangeRowHeight

        #region Method : KeepSettings

        /// <summary>
        /// Saves the current layout before a rebuild discards the columns. With no columns (nothing
        /// built yet, or the record was Idle) nothing is written, so values stored earlier are
        /// kept.
        /// </summary>
        public void KeepSettings()
        {
            if (this.gridControlCMG.Columns.Count == 0)
            {
                return;
            }

            // this is the user setting to keep track of what radio button is being used
            this.Module.CoreController.CoreControlDetail.User.UserSettings["grouperHIG_Select" + this.Module.ModuleElement.ModuleID.ToString()] = this.radioButtonHIG.Checked.ToString();

            // Horizontal widths are stored per field key: a field keyed "ABC" in module 7 is saved
            // under "grouperCMG_ColWH_ABC_7", so a width follows its field even if the order
            // within a group changes.
            if (this.Orientation == eGrouperOrientation.Horizontal)
            {
                foreach (Column column in this.gridControlCMG.Columns)
                {
                    string fieldKey = "";

                    if (column.Tag is IField)
                    {
                        // We track is by fieldkey so no errors when the values change orders
                        fieldKey = ((IField)column.Tag).FieldDetail.FieldKey;
                    }

                    // An empty key means the column's Tag was not an IField, and such a column
                    // gets no setting.
                    if (fieldKey.Length > 0)
                    {
                        this.Module.CoreController.CoreControlDetail.User.UserSettings["grouperCMG_ColWH_" + fieldKey + "_" + this.Module.ModuleElement.ModuleID.ToString()] = column.Width.ToString();
                    }
                }

                // Height is read from the CMG header row, and horizontal and vertical layouts use
                // separate keys (RowHH and RowHV), so each orientation keeps its own height.
                this.CoreController.CoreControlDetail.User.UserSettings["grouperCMG_RowHH_" + this.Module.ModuleElement.ModuleID.ToString()] = this.columnManagerRow1.Height.ToString();
            }
            else
            {
                // The vertical layout has just the two columns, stored by position: the Header
                // width under ColWVH and the Value width under ColWVV.
                this.Module.CoreController.CoreControlDetail.User.UserSettings["grouperCMG_ColWVH_" + this.Module.ModuleElement.ModuleID.ToString()] = this.gridControlCMG.Columns[COL_HEADER].Width.ToString();
                this.Module.CoreController.CoreControlDetail.User.UserSettings["grouperCMG_ColWVV_" + this.Module.ModuleElement.ModuleID.ToString()] = this.gridControlCMG.Columns[COL_VALUE].Width.ToString();

                this.CoreController.CoreControlDetail.User.UserSettings["grouperCMG_RowHV_" + this.Module.ModuleElement.ModuleID.ToString()] = this.columnManagerRow1.Height.ToString();
            }
        }

        #endregion Method : KeepSettings

        #region Method : BuildGrid

        /// <summary>
        /// Entry point for every rebuild. KeepSettings must run first, while the old columns still
        /// exist, because BuildGridH and BuildGridV clear them and then read the saved values back.
        /// </summary>
        public void BuildGrid()
        {
            KeepSettings();

            if (this.Orientation == eGrouperOrientation.Horizontal)
            {
                BuildGridH();
            }
            else
            {
                BuildGridV();
            }
        }

        #endregion Method : BuildGrid

        #region Method : SetFontSize

        /// <summary>
        /// A size below 8, such as 6, is raised to 8 points; the BoldGrid profile element picks
        /// bold or regular, and both grids keep their current font family.
        /// </summary>
        public void SetFontSize(int font)
        {
            if (font < 8)
            {
                font = 8;
            }

            FontStyle jFontStyle = FontStyle.Regular;
            if (cCommonMethods.ParseBoolean(this.Module.CoreController.CoreControlDetail.Profile.GetProfileElement(this.Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.BoldGrid)))
            {
                jFontStyle = FontStyle.Bold;
            }

            this.gridControlCMG.Font = new Font(this.gridControlCMG.Font.FontFamily, font, jFontStyle);
            this.gridControlHIG.Font = new Font(this.gridControlHIG.Font.FontFamily, font, jFontStyle);
        }
        #endregion Method : SetFontSize

        #region Horizonatal Layout

        /// <summary>
        /// Horizontal layout has one data row, where each full-access field is a column. Fields from
        /// group 18001 come first, then group 18101, then group 18151 when HIG is enabled. A record
        /// in state None leaves the grid cleared and empty.
        /// </summary>
        private void BuildGridH()
        {
            // Both grids are cleared before the Idle check, so an Idle record leaves them empty
            // instead of showing the previous record's values.
            this.gridControlCMG.DataRows.Clear();
            this.gridControlCMG.Columns.Clear();

            this.gridControlHIG.DataRows.Clear();
            this.gridControlHIG.Columns.Clear();

            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return;
            }

            // The profile font size is applied before any column is built.
            int font = cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize));
            this.SetFontSize(font);

            // Held up for the whole build so HeightChanged events from the new rows do not start a
            // resync partway through.
            this.changingRowHeight = true;

            this.gridControlCMG.RowSelectorPane.Visible = true;

            // The header row allows no sorting or column reordering, so the field order stays as
            // the groups give it.
            this.columnManagerRow1.AllowSort = false;
            this.columnManagerRow1.AllowColumnReorder = false;
            this.columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.Always;

            // The header row is not cleared with the columns, so the handler is removed before it
            // is added and each BuildGrid leaves one subscription to the same event.
            this.columnManagerRow1.HeightChanged -= new EventHandler(this.gridControl_DataRow_HeightChanged);
            this.columnManagerRow1.HeightChanged += new EventHandler(this.gridControl_DataRow_HeightChanged);

            // Group 18001 and then group 18101 give the first columns, in that order; AddColumnH
            // puts each one into the HIG grid too.
            foreach (IField field in Module.Fields.GetFieldGroup(18001L))
            {
                AddColumnH(field);
            }

            foreach (IField field in Module.Fields.GetFieldGroup(18101L))
            {
                AddColumnH(field);
            }

            // AddRowH runs here, after the columns of the first two groups exist and before any
            // group 18151 columns are added.
            AddRowH();

            // If user dont have the HIG cd key and if user profile is not turned on, will stay in the original function
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey.HIG_Grouper != eCDKeyPermission.NONE  
                && (this.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber) == "ON" ||
                this.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber) == "5"))
            {
                // Same HIG condition as in the constructor; group 18151 columns go into both grids
                // through AddColumnH, then the HIG row is filled.
                foreach (IField field in Module.Fields.GetFieldGroup(18151L))
                {
                    AddColumnH(field);
                }

                AddRowH_HIG();
            }
            else
            {
                // Checked again on every build, so the HIG panel and grid are hidden whenever the
                // condition fails at rebuild time.
                this.panel1.Visible = false;
                this.gridControlHIG.Visible = false;
            }
            
            // Restores the saved horizontal height, default 20; ChangeRowHeight clears
            // changingRowHeight when it returns.
            ChangeRowHeight(cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["grouperCMG_RowHH_" + Module.ModuleElement.ModuleID.ToString()], 20));

            this.gridControlCMG.EndInit();

            this.changingRowHeight = false;

        }

        /// <summary>
        /// Only full-access fields get columns; other access levels are skipped. Each field gets a
        /// matching column in both grids, with the same key, title and Tag.
        /// </summary>
        private void AddColumnH(IField field)
        {
            // Fields without full access get no column, so they never show and their widths are
            // never saved.
            if (field.FieldDetail.AccessLevel != eAccessLevel.Full)
            {
                return;
            }

            // The column is keyed by field key, and its Tag keeps the IField so KeepSettings and
            // AddRowH can get back to the field.
            Xceed.Grid.Column column = new Xceed.Grid.Column(field.FieldDetail.FieldKey);

            column.Title = field.FieldDetail.UserHeader;

            column.Tag = field;

            column.MinWidth = 20;
            // The stored width, default 100, is raised to MinWidth when it lies between 1 and 19
            // (12 becomes 20); 0 or a negative value passes through unchanged.
            int colWidth = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["grouperCMG_ColWH_" + field.FieldDetail.FieldKey + "_" + Module.ModuleElement.ModuleID.ToString()], 100);
            if (colWidth < column.MinWidth && colWidth > 0)
            {
                colWidth = column.MinWidth;
            }
            column.Width = colWidth;
            column.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            column.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;

            column.ReadOnly = true;
            column.CanBeGrouped = false;
            column.CanBeSorted = false;

            // A hidden field still has its column and value; only its display is turned off.
            column.Visible = field.FieldDetail.FieldVisible == eFieldVisible.VISIBLE;

            this.gridControlCMG.Columns.Add(column);

            column = new Xceed.Grid.Column(field.FieldDetail.FieldKey);

            column.Title = field.FieldDetail.UserHeader;

            column.Tag = field;

            column.MinWidth = 20;
            column.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["grouperCMG_ColWH_" + field.FieldDetail.FieldKey + "_" + Module.ModuleElement.ModuleID.ToString()], 100);
            column.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            column.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;

            column.ReadOnly = true;
            column.CanBeGrouped = false;
            column.CanBeSorted = false;

            column.Visible = field.FieldDetail.FieldVisible == eFieldVisible.VISIBLE;

            this.gridControlHIG.Columns.Add(column);
        }

        private void AddRowH()
        {
            // AddNew creates the single data row with one cell for each column added so far.
            Xceed.Grid.DataRow dataRow = this.gridControlCMG.DataRows.AddNew();

            foreach (Xceed.Grid.DataCell dataCell in dataRow.Cells)
            {
                if (dataCell.ParentColumn.Tag is IField)
                {
                    // The value comes from the field element at index 1; a null element leaves the
                    // cell's Value and Tag unset, but the cell still gets the MouseDown handler.
                    IFieldElement fieldElement = ((IField)dataCell.ParentColumn.Tag).FieldElements[1];
                    if (fieldElement != null)
                    {
                        dataCell.Value = fieldElement[eFieldValueKey.System];
                        dataCell.Tag = fieldElement;
                    }
                }

                dataCell.MouseDown += new MouseEventHandler(this.cell_MouseDown);

            }

            // Resizing this row resyncs both grids through gridControl_DataRow_HeightChanged.
            dataRow.HeightChanged += new EventHandler(this.gridControl_DataRow_HeightChanged);

            // EndEdit commits the new row to the grid.
            dataRow.EndEdit();
        }

        private void AddRowH_HIG()
        {
            // Same steps as AddRowH, but on the HIG grid, whose columns include the group 18151
            // fields.
            Xceed.Grid.DataRow dataRow = this.gridControlHIG.DataRows.AddNew();

            foreach (Xceed.Grid.DataCell dataCell in dataRow.Cells)
            {
                if (dataCell.ParentColumn.Tag is IField)
                {
                    IFieldElement fieldElement = ((IField)dataCell.ParentColumn.Tag).FieldElements[1];
                    if (fieldElement != null)
                    {
                        dataCell.Value = fieldElement[eFieldValueKey.System];
                        dataCell.Tag = fieldElement;
                    }
                }

                dataCell.MouseDown += new MouseEventHandler(this.cell_MouseDown);

            }

            dataRow.HeightChanged += new EventHandler(this.gridControl_DataRow_HeightChanged);

            dataRow.EndEdit();
        }
        #endregion Horizonatal Layout

        #region Vertical Layout

        #region BuildGridV

        /// <summary>
        /// Vertical layout has one row per full-access field, with a Header column for the label and
        /// a Value column for the value. Both grids are cleared first. A record in state None
        /// leaves them empty.
        /// </summary>
        private void BuildGridV()
        {
            // Rows and columns of both grids are cleared before the Idle check, so an Idle record
            // leaves both empty.
            this.gridControlCMG.DataRows.Clear();
            this.gridControlCMG.Columns.Clear();

            this.gridControlHIG.DataRows.Clear();
            this.gridControlHIG.Columns.Clear();

            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return;
            }

            int font = cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize));
            this.SetFontSize(font);

            this.changingRowHeight = true;

            this.gridControlCMG.RowSelectorPane.Visible = true;

            this.columnManagerRow1.AllowSort = false;
            this.columnManagerRow1.AllowColumnReorder = false;
            this.columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.Always;

            // As in the horizontal build, the handler is removed before it is added, so Dispose
            // has one subscription to remove.
            this.columnManagerRow1.HeightChanged -= new EventHandler(this.gridControl_DataRow_HeightChanged);
            this.columnManagerRow1.HeightChanged += new EventHandler(this.gridControl_DataRow_HeightChanged);

            // Columns must exist before FillV: rows created by AddNew take their cells from the
            // current columns, and AddRowV indexes COL_HEADER and COL_VALUE.
            this.SetUpColumnsV();

            this.FillV();

            // Restores the saved vertical height, default 20, after the rows were created at 20.
            ChangeRowHeight(cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["grouperCMG_RowHV_" + Module.ModuleElement.ModuleID.ToString()], 20));

            this.gridControlCMG.EndInit();

            this.changingRowHeight = false;
        }

        private void SetUpColumnsV()
        {
            this.gridControlCMG.Columns.Clear();
            this.gridControlHIG.Columns.Clear();

            // Header column with a label from the string resources and a saved width, default 150;
            // the Value column below follows the same pattern.
            this.AddColumnV("Header",
                this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Header],
                cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["grouperCMG_ColWVH_" + Module.ModuleElement.ModuleID.ToString()], 150));


            this.AddColumnV("Value",
                this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Value],
                cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["grouperCMG_ColWVV_" + Module.ModuleElement.ModuleID.ToString()], 150));
        }

        /// <summary>
        /// As in AddColumnH, a width between 1 and 19 is raised to 20; the column is built twice,
        /// with the same name, title and width, once for each grid.
        /// </summary>
        private void AddColumnV(string columnName, string title, int colWidth)
        {
            Xceed.Grid.Column column = new Xceed.Grid.Column(columnName);

            column.Title = title;

            column.Visible = true;
            column.ReadOnly = true;

            column.MinWidth = 20;
            if (colWidth < column.MinWidth && colWidth > 0)
            {
                colWidth = column.MinWidth;
            }
            column.Width = colWidth;
            column.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            column.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            column.CanBeGrouped = false;
            column.CanBeSorted = false;
            
            this.gridControlCMG.Columns.Add(column);
            

            column = new Xceed.Grid.Column(columnName);

            column.Title = title;

            column.Visible = true;
            column.ReadOnly = true;

            column.MinWidth = 20;
            column.Width = colWidth;
            column.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            column.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            column.CanBeGrouped = false;
            column.CanBeSorted = false;

            this.gridControlHIG.Columns.Add(column);
        }
        #endregion BuildGridV

        #region FillV
        private void FillV()
        {
            // Clears the CMG rows and repeats the Idle check so FillV still gives an empty grid
            // when called on its own after SetUpColumnsV.
            this.gridControlCMG.DataRows.Clear();

            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return;
            }

            // Groups 18001 and 18101 give CMG rows, one for each full-access field with a non-null
            // element; group 18151 gives HIG rows under the same condition as the HIG columns.
            foreach (IField field in Module.Fields.GetFieldGroup(18001L))
            {
                AddRowV(field);
            }

            foreach (IField field in Module.Fields.GetFieldGroup(18101L))
            {
                AddRowV(field);
            }

            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey.HIG_Grouper != eCDKeyPermission.NONE
                && (this.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber) == "ON" ||
                    this.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber) == "5"))
            {
                foreach (IField field in Module.Fields.GetFieldGroup(18151L))
                {
                    AddRowV_HIG(field);
                }
            }

            // Called last so the visible grid matches the radio buttons after the rebuild; it
            // reads neither argument, so nulls are passed.
            this.radioButton_Click(null, null);
        }

        private void AddRowV(IField field)
        {


            // Fields without full access get no row.
            if (field.FieldDetail.AccessLevel != eAccessLevel.Full)
            {
                return;
            }

            // Index 1 element holds the value shown; a null element gives no row.
            IFieldElement fieldElement = field.FieldElements[1];

            if (field == null || fieldElement == null)
            {
                return;
            }

            Xceed.Grid.DataRow dataRow = this.gridControlCMG.DataRows.AddNew();
            // Rows start at 20 px; the end of BuildGridV then applies the saved height through
            // ChangeRowHeight.
            dataRow.Height = 20;

            // The row's Tag keeps the field element it shows.
            dataRow.Tag = fieldElement;

            foreach (Xceed.Grid.DataCell dataCell in dataRow.Cells)
            {
                dataCell.MouseDown += new MouseEventHandler(this.cell_MouseDown);
            }

            // The header cell cannot become current and is shaded as a button face, so it reads as
            // a label; the value cell gets the window colour and the element's System value.
            dataRow.Cells[COL_HEADER].CanBeCurrent = false;
            dataRow.Cells[COL_HEADER].BackColor = SystemColors.ButtonFace;
            dataRow.Cells[COL_HEADER].Value = field.FieldDetail.UserHeader;

            dataRow.Cells[COL_VALUE].BackColor = SystemColors.Window;
            dataRow.Cells[COL_VALUE].Value = fieldElement[eFieldValueKey.System];

            // A hidden field keeps its row, which is simply not shown.
            dataRow.Visible = field.FieldDetail.FieldVisible == eFieldVisible.VISIBLE;

            // Resizing any row resyncs both grids.
            dataRow.HeightChanged += new EventHandler(this.gridControl_DataRow_HeightChanged);

            dataRow.EndEdit();
        }

        /// <summary>
        /// Same steps as AddRowV, but it adds rows for group 18151 fields to the HIG grid.
        /// </summary>
        private void AddRowV_HIG(IField field)
        {
            if (field.FieldDetail.AccessLevel != eAccessLevel.Full)
            {
                return;
            }

            IFieldElement fieldElement = field.FieldElements[1];

            if (field == null || fieldElement == null)
            {
                return;
            }

            Xceed.Grid.DataRow dataRow = this.gridControlHIG.DataRows.AddNew();
            dataRow.Height = 20;

            dataRow.Tag = fieldElement;

            foreach (Xceed.Grid.DataCell dataCell in dataRow.Cells)
            {
                dataCell.MouseDown += new MouseEventHandler(this.cell_MouseDown);
            }

            dataRow.Cells[COL_HEADER].CanBeCurrent = false;
            dataRow.Cells[COL_HEADER].BackColor = SystemColors.ButtonFace;
            dataRow.Cells[COL_HEADER].Value = field.FieldDetail.UserHeader;

            dataRow.Cells[COL_VALUE].BackColor = SystemColors.Window;
            dataRow.Cells[COL_VALUE].Value = fieldElement[eFieldValueKey.System];

            dataRow.Visible = field.FieldDetail.FieldVisible == eFieldVisible.VISIBLE;

            dataRow.HeightChanged += new EventHandler(this.gridControl_DataRow_HeightChanged);

            dataRow.EndEdit();
        }
        #endregion FillV

        #endregion Vertical Layout

        #region Event : Module_RecordInfoChanged

        /// <summary>
        /// Rebuilds only when the control's grandparent is visible; Parent and Parent.Parent must
        /// be set, or the check throws NullReferenceException.
        /// </summary>
        private void Module_RecordInfoChanged(IModule module)
        {
            if (this.Parent.Parent.Visible)
            {
                BuildGrid();
            }
        }

        #endregion Event : Module_RecordInfoChanged

        #region Event : Module_RecordFilled

        /// <summary>
        /// Each record handler uses the same gate, so grids inside a hidden container are not
        /// rebuilt on every record change.
        /// </summary>
        private void Module_RecordFilled(IModule module)
        {
            if (this.Parent.Parent.Visible)
            {
                BuildGrid();
            }
        }

        #endregion Event : Module_RecordFilled

        #region Event : Module_RecordAdded

        private void Module_RecordAdded(IModule module)
        {
            if (this.Parent.Parent.Visible)
            {
                BuildGrid();
            }
        }

        #endregion Event : Module_RecordAdded

        #region Event : Module_RecordSaved

        private void Module_RecordSaved(IModule module)
        {
            if (this.Parent.Parent.Visible)
            {
                BuildGrid();
            }
        }

        #endregion Event : Module_RecordSaved

        #region Event : Module_RecordDeleted

        private void Module_RecordDeleted(IModule module)
        {
            if (this.Parent.Parent.Visible)
            {
                BuildGrid();
            }
        }

        #endregion Event : Module_RecordDeleted

        #region Event : Module_RecordGrouper

        /// <summary>
        /// Grouper events rebuild under the same visibility gate as the other record events.
        /// </summary>
        private void Module_RecordGrouper(IModule module)
        {
            if (this.Parent.Parent.Visible)
            {
                BuildGrid();
            }
        }
        #endregion Event : Module_RecordGrouper

        #region Event : doubleClickTimer_Tick
        /// <summary>
        /// Each tick adds 100 ms; with a system double-click time of 500 ms the fifth tick reaches
        /// 500, stops the timer, resets the counter and makes the next click a first click again.
        /// </summary>
        private void doubleClickTimer_Tick(object sender, EventArgs e)
        {
            milliseconds = milliseconds + 100;

            if (milliseconds >= SystemInformation.DoubleClickTime)
            {
                doubleClickTimer.Stop();
                isFirstClick = true;
                milliseconds = 0;
            }
        }
        #endregion Event : doubleClickTimer_Tick

        #region Event : cell_MouseDown
        /// <summary>
        /// Clicks are ignored when there is no popup menu or the location lies outside
        /// doubleClickRectangle. A right click shows the menu at the click point converted to grid
        /// coordinates, so sender must be an Xceed Cell.
        /// </summary>
        private void cell_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.PopUpMenu == null || !doubleClickRectangle.Contains(e.Location))
            {
                return;
            }

            if (e.Button == MouseButtons.Right)
            {
                this.PopUpMenu.Show(this, (sender as Xceed.Grid.Cell).ClientPointToGrid(new Point(e.X, e.Y)));
            }

            // A first left click starts the timer; a later left click counts as a double click
            // while milliseconds is below the double-click time. isFirstClick stays false until
            // the timer runs out, so further clicks in that window count as well.
            if (e.Button == MouseButtons.Left)
            {
                if (isFirstClick)
                {
                    isFirstClick = false;
                    doubleClickTimer.Start();
                }
                else
                {
                    if (doubleClickRectangle.Contains(e.Location) && milliseconds < SystemInformation.DoubleClickTime)
                    {
                        // A fiscal year below 2013, such as 2012, only shows a message; 2013 or
                        // later opens fBatchOptimizer modally with this controller and module.
                        if (this.Module.ModuleElement.RecordElement.FiscalYear < 2013)
                        {
                            MessageBox.Show("The Batch Optimizer cannot be used on abstracts coded prior 2013", "Batch Optimizer Unvailable", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            fBatchOptimizer frm = new fBatchOptimizer(CoreController, Module);
                            frm.ShowDialog();
                        }
                    }
                }
            }
        }
        #endregion Event : cell_MouseDown

        #region Event : gridControl_DataRow_HeightChanged

        /// <summary>
        /// Carries a user's row resize to both grids: dragging a row to 30 px calls
        /// ChangeRowHeight(30), whose own HeightChanged events then return at the flag check.
        /// Senders that are not Xceed rows are ignored.
        /// </summary>
        private void gridControl_DataRow_HeightChanged(object sender, EventArgs e)
        {
            if (this.changingRowHeight)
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
        #endregion Event : gridControl_DataRow_HeightChanged

        /// <summary>
        /// Shows exactly one grid, CMG when its radio button is checked and HIG otherwise; the
        /// constructor and FillV call it with nulls because it reads neither argument.
        /// </summary>
        private void radioButton_Click(object sender, EventArgs e)
        {
            if (this.radioButtonCMG.Checked == true)
            {
                this.gridControlCMG.Visible = true;
                this.gridControlHIG.Visible = false;
            }
            else
            {
                this.gridControlCMG.Visible = false;
                this.gridControlHIG.Visible = true;
            }

        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButtonCMG = new System.Windows.Forms.RadioButton();
            this.radioButtonHIG = new System.Windows.Forms.RadioButton();
            this.gridControlHIG = new Xceed.Grid.GridControl();
            this.dataRow2 = new Xceed.Grid.DataRow();
            this.groupByRow1 = new Xceed.Grid.GroupByRow();
            this.columnManagerRow2 = new Xceed.Grid.ColumnManagerRow();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gridControlCMG = new Xceed.Grid.GridControl();
            this.dataRow1 = new Xceed.Grid.DataRow();
            this.groupByRow2 = new Xceed.Grid.GroupByRow();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlHIG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCMG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LimeGreen;
            this.panel1.Controls.Add(this.radioButtonHIG);
            this.panel1.Controls.Add(this.radioButtonCMG);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(261, 30);
            this.panel1.TabIndex = 7;
            // 
            // radioButtonCMG
            // 
            this.radioButtonCMG.AutoSize = true;
            this.radioButtonCMG.Checked = true;
            this.radioButtonCMG.Location = new System.Drawing.Point(15, 6);
            this.radioButtonCMG.Name = "radioButtonCMG";
            this.radioButtonCMG.Size = new System.Drawing.Size(49, 17);
            this.radioButtonCMG.TabIndex = 0;
            this.radioButtonCMG.TabStop = true;
            this.radioButtonCMG.Text = "CMG";
            this.radioButtonCMG.UseVisualStyleBackColor = true;
            // 
            // radioButtonHIG
            // 
            this.radioButtonHIG.AutoSize = true;
            this.radioButtonHIG.Location = new System.Drawing.Point(81, 6);
            this.radioButtonHIG.Name = "radioButtonHIG";
            this.radioButtonHIG.Size = new System.Drawing.Size(44, 17);
            this.radioButtonHIG.TabIndex = 1;
            this.radioButtonHIG.Text = "HIG";
            this.radioButtonHIG.UseVisualStyleBackColor = true;
            // 
            // gridControlHIG
            // 
            this.gridControlHIG.AllowCellNavigation = true;
            this.gridControlHIG.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridControlHIG.CellEditorDisplayConditions = Xceed.Grid.CellEditorDisplayConditions.CellIsCurrent;
            this.gridControlHIG.DataRowTemplate = this.dataRow2;
            this.gridControlHIG.FixedColumnSplitter.AllowRepositioning = false;
            this.gridControlHIG.FixedHeaderRows.Add(this.groupByRow1);
            this.gridControlHIG.FixedHeaderRows.Add(this.columnManagerRow2);
            this.gridControlHIG.HideSelection = true;
            this.gridControlHIG.Location = new System.Drawing.Point(25, 20);
            this.gridControlHIG.Name = "gridControlHIG";
            this.gridControlHIG.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.gridControlHIG.ShowFocusRectangle = false;
            this.gridControlHIG.Size = new System.Drawing.Size(126, 82);
            this.gridControlHIG.TabIndex = 8;
            this.gridControlHIG.UIStyle = Xceed.UI.UIStyle.System;
            // 
            // groupByRow1
            // 
            this.groupByRow1.CellBackColor = System.Drawing.SystemColors.Control;
            this.groupByRow1.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gridControlCMG);
            this.panel2.Controls.Add(this.gridControlHIG);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 30);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(261, 259);
            this.panel2.TabIndex = 9;
            // 
            // gridControlCMG
            // 
            this.gridControlCMG.AllowCellNavigation = true;
            this.gridControlCMG.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridControlCMG.CellEditorDisplayConditions = Xceed.Grid.CellEditorDisplayConditions.CellIsCurrent;
            this.gridControlCMG.DataRowTemplate = this.dataRow1;
            this.gridControlCMG.FixedColumnSplitter.AllowRepositioning = false;
            this.gridControlCMG.FixedHeaderRows.Add(this.groupByRow2);
            this.gridControlCMG.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridControlCMG.HideSelection = true;
            this.gridControlCMG.Location = new System.Drawing.Point(25, 55);
            this.gridControlCMG.Name = "gridControlCMG";
            this.gridControlCMG.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.gridControlCMG.ShowFocusRectangle = false;
            this.gridControlCMG.Size = new System.Drawing.Size(205, 185);
            this.gridControlCMG.TabIndex = 9;
            this.gridControlCMG.UIStyle = Xceed.UI.UIStyle.System;
            // 
            // groupByRow2
            // 
            this.groupByRow2.CellBackColor = System.Drawing.SystemColors.Control;
            this.groupByRow2.Visible = false;
            // 
            // GrouperCMG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "GrouperCMG";
            this.Size = new System.Drawing.Size(261, 289);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlHIG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCMG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code

        #region Dispose : Dispose

        /// <summary>
        /// Disposes the designer components, then detaches the handlers this control attached, so
        /// the module and the CMG rows no longer hold delegates to it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            if (disposing)
            {
                if (this.Module != null)
                {
                    // Fresh delegate instances remove the earlier subscriptions because delegate
                    // equality compares target and method.
                    this.Module.RecordFilled -= new RecordFilledEventHandler(this.Module_RecordFilled);
                    this.Module.RecordAdded -= new RecordAddedEventHandler(this.Module_RecordAdded);
                    this.Module.RecordSaved -= new RecordSavedEventHandler(this.Module_RecordSaved);
                    this.Module.RecordDeleted -= new RecordDeletedEventHandler(this.Module_RecordDeleted);
                    this.Module.RecordGrouper -= new RecordGrouperEventHandler(this.Module_RecordGrouper);
                }

                if (this.gridControlCMG != null)
                {
                    if (this.columnManagerRow1 != null)
                    {
                        this.columnManagerRow1.HeightChanged -= new EventHandler(this.gridControl_DataRow_HeightChanged);
                    }

                    // Every CMG row and cell had handlers attached in AddRowH or AddRowV; they are
                    // removed before the grid is cleared and disposed.
                    foreach (Xceed.Grid.DataRow dataRow in this.gridControlCMG.DataRows)
                    {
                        foreach (Xceed.Grid.DataCell dataCell in dataRow.Cells)
                        {
                            dataCell.MouseDown -= new MouseEventHandler(this.cell_MouseDown);
                        }

                        dataRow.HeightChanged -= new EventHandler(this.gridControl_DataRow_HeightChanged);
                    }

                    this.gridControlCMG.Clear();
                    this.gridControlCMG.Dispose();

                }

                // Module is set to null only after its events are detached, since the detaching
                // needs it.
                this.CoreController = null;
                this.Module = null;
                
                // The popup menu built in the constructor is disposed and cleared.
                if (this.PopUpMenu != null)
                {
                    this.PopUpMenu.Dispose();
                    PopUpMenu = null;
                }
            }
            // The base class is disposed last, after this control's own cleanup.
            base.Dispose(disposing);
        }

        #endregion Dispose : Dispose
    }
}
