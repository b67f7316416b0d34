/*
 * Shows the items of the current module record in a read-only Xceed grid and lets the user mark
 * one item or all items with a status. Each occurrence number in field "FK2070403" becomes one
 * row, with code, number and status taken from "FK2070408", "FK2070404" and "FK2070414". Record
 * events from the module, and value updates to those three fields, rebuild the grid through
 * BuildGrid while the parent is visible. BuildGrid first stores the current column widths and
 * header height in user settings, then rebuilds the columns and rows from those settings. A cell
 * click stores the row's occurrence number in selectRecord, which cmdComplete_Click uses. Both
 * complete handlers update the module fields, then may save through SetDeficiencyComplete and
 * raise DeficiencyCompleteSelected with RecordKey.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Editors;
using Xceed.Grid;
using Xceed.Utils.Collections;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    //delegates
    public delegate void DeficiencyCompleteEvent(cSelectRecord selectRecord,
        bool IsAll);
    /// <summary>
    /// Signature of ProviderSelected; OnProviderSelected(cSelectRecord) passes its request straight
    /// to the subscribers.
    /// </summary>
    public delegate void ProviderMaintainenceEvent(cSelectRecord selectRecord);


    /// <summary>
    /// Layout is docked: the provider button is at the top, the grid fills the middle, and the
    /// Complete and Complete All buttons sit at the bottom. The module and button subscriptions
    /// made in the constructor are removed in Dispose.
    /// </summary>
    public class DeficiencyCompleteSubToolWindow : System.Windows.Forms.UserControl
    {
        //modual vars
        const int COL_OCC = 0;
        /// <summary>
        /// Cell indexes follow the order in which SetUpColumnsH adds the columns. AddRowH,
        /// cell_Click, KeepSettings and the complete handlers all index cells by these constants,
        /// so reordering the columns means changing these values as well.
        /// </summary>
        const int COL_CODE = 1;
        const int COL_NUMBER = 2;
        const int COL_STATUS = 3;
        /// <summary>
        /// Captured from field "FK2070001" in AddRowH, and in SetDeficiencyComplete only while
        /// still empty. It is sent as the record id of DeficiencyCompleteSelected, where a value
        /// that parses to 0 suppresses the event.
        /// </summary>
        string RecordKey = "";
        /// <summary>
        /// True while this control resizes rows itself, so gridControl_DataRow_HeightChanged
        /// ignores the HeightChanged events raised by that resize instead of calling
        /// ChangeRowHeight again.
        /// </summary>
        bool changingRowHeight = false;


        //event subs
        public event DeficiencyCompleteEvent DeficiencyCompleteSelected;
        /// <summary>
        /// Raised only through OnProviderSelected(cSelectRecord); the handler checks for null
        /// subscribers first.
        /// </summary>
        public event ProviderMaintainenceEvent ProviderSelected;

        //Code objects
        private LORLANIX.ClassInterfaces.ICoreController CoreController { get; set; }

        //popup menu
        private System.Windows.Forms.ContextMenuStrip PopUpMenu { get; set; }

        //constructor
        public DeficiencyCompleteSubToolWindow(LORLANIX.ClassInterfaces.ICoreController coreController,
            LORLANIX.ClassInterfaces.IModule module)
        {
            // Module must be assigned before the subscriptions below, which are made on it.
            CoreController = coreController;
            Module = module;

            InitializeComponent();


            // These five subscriptions are removed in Dispose with matching delegates.
            this.Module.RecordFilled += new RecordFilledEventHandler(Module_RecordFilled);
            this.Module.RecordAdded += new RecordAddedEventHandler(Module_RecordAdded);
            this.Module.RecordSaved += new RecordSavedEventHandler(Module_RecordSaved);
            this.Module.RecordDeleted += new RecordDeletedEventHandler(Module_RecordDeleted);
            this.Module.UpdateValue += new UpdateValueEventHandler(Module_UpdateValue);



            // The designer sets no button text, so captions come from the string resources here.
            // TextAlign is also overridden from the designer's MiddleLeft to MiddleCenter.
            cmdProviderDetail.Text = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.DeficiencyProviderDetail];
            cmdProviderDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            cmdProviderDetail.Click += new EventHandler(cmdProviderDetail_Click);
            cmdProviderDetail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            cmdProviderDetail.Margins = new Margins(5, 0, 1, 0);

            cmdComplete.Text = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.DeficiencyComplete];
            cmdComplete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            cmdComplete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            cmdComplete.Margins = new Margins(5, 0, 1, 0);
            cmdComplete.Click += new EventHandler(cmdComplete_Click);

            cmdCompleteAll.Text = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.DeficiencyCompleteAll];
            cmdCompleteAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            cmdCompleteAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            cmdCompleteAll.Margins = new Margins(5, 0, 1, 0);
            cmdCompleteAll.Click += new EventHandler(cmdCompleteAll_Click);
        }

        /// <summary>
        /// Passes the grid and its column manager row to cChangeGridRowHeight with one height. The
        /// flag is raised around the call so the HeightChanged events it triggers are not fed back
        /// into this method.
        /// </summary>
        private void ChangeRowHeight(int height)
        {
            changingRowHeight = true;
            cChangeGridRowHeight.Execute(gridControl,columnManagerRow1, height);
            changingRowHeight = false;
        }

        /// <summary>
        /// The setter is private; Dispose sets it to null after unsubscribing.
        /// </summary>
        public LORLANIX.ClassInterfaces.IModule Module { get; private set; }

        #region Utilities

        /// <summary>
        /// Record-level completion. FK2070503 is set to "8" unless it already reads "C". FK2070505
        /// gets the value of GetDateFormatWithBackSlash when it does not hold a date. The record is
        /// then saved.
        /// </summary>
        private void SetDeficiencyComplete()
        {
            if (Module.Fields["FK2070503"].FieldElements[1][eFieldValueKey.System] != "C")
            {
                Module.Fields["FK2070503"].FieldElements[1][eFieldValueKey.System] = "8";
            }

            if (cCommonMethods.IsDate(Module.Fields["FK2070505"].FieldElements[1][eFieldValueKey.System]) == false)
            {
                Module.Fields["FK2070505"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash();
            }

            // Edit is called after the field values are written and before cRecordSave.Execute.
            Module.Edit();
            cRecordSave.Execute(Module);
            // RecordKey normally keeps the value captured by AddRowH; FK2070001 is read here only
            // when that value is empty.
            if (RecordKey == "")
            {
                RecordKey = Module.Fields["FK2070001"].FieldElements[1][eFieldValueKey.System];
            }
        }

        /// <summary>
        /// Stores the widths of the three visible columns and the header row height so BuildGridH
        /// can restore them. It returns when the grid has no columns, which happens before the
        /// first build and after BuildGridH has cleared the grid for a new record.
        /// </summary>
        public void KeepSettings()
        {
            if (this.gridControl.Columns.Count == 0)
            {
                return;
            }
            // Keys end with the module ID enum name. For ChartDeficiency the key is
            // "deficiencyComplete_ColWH_Code_ChartDeficiency".
            Module.CoreController.CoreControlDetail.User.UserSettings["deficiencyComplete_ColWH_Code_" + Module.ModuleElement.ModuleID.ToString()] = this.gridControl.Columns[COL_CODE].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["deficiencyComplete_ColWH_Number_" + Module.ModuleElement.ModuleID.ToString()] = this.gridControl.Columns[COL_NUMBER].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["deficiencyComplete_ColWH_Status_" + Module.ModuleElement.ModuleID.ToString()] = this.gridControl.Columns[COL_STATUS].Width.ToString();

            CoreController.CoreControlDetail.User.UserSettings["deficiencyComplete_RowHH_" + Module.ModuleElement.ModuleID.ToString()] = columnManagerRow1.Height.ToString();
        }

        /// <summary>
        /// Order matters: KeepSettings must read the widths from the existing columns before
        /// BuildGridH clears them. Otherwise each rebuild would lose the user's resizing.
        /// </summary>
        public void BuildGrid()
        {
            KeepSettings();
            BuildGridH();
        }

        /// <summary>
        /// Sizes below 8 are raised to 8, so a profile value of 0 or 6 gives an 8 point font. The
        /// style is bold only when the profile's BoldGrid element parses as true.
        /// </summary>
        public void SetFontSize( int font)
        {
            if (font < 8)
            {
                font = 8;
            }
            System.Drawing.FontStyle fs = System.Drawing.FontStyle.Regular;
            if (cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.BoldGrid)) == true)
            {
                fs = System.Drawing.FontStyle.Bold;
            }
            // A new Font is built because the size and style change together; the family stays the
            // current one.
            this.gridControl.Font = new System.Drawing.Font(this.gridControl.Font.FontFamily, (float)font, fs);
        }

        /// <summary>
        /// Public entry for the same actions as the two buttons. The handlers never read sender or
        /// e, so passing null for both is enough.
        /// </summary>
        public void CompleteDeficiency(bool all)
        {
            if (all)
            {
                cmdCompleteAll_Click(null, null);
            }
            else
            {
                cmdComplete_Click(null, null);
            }
        }
        #endregion

        #region Build grid
        /// <summary>
        /// Builds what fields to show and displays it in a cell editor
        /// for each field in the element.
        /// </summary>
        private void BuildGridH()
        {
            // Rows and columns are cleared before the state check, so a new record leaves the grid
            // empty.
            this.gridControl.DataRows.Clear();
            this.gridControl.Columns.Clear();
            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.New)
            {
                return;
            }

            int font = cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize));
            SetFontSize(font);

            // Raised for the whole build so the HeightChanged events raised while adding rows are
            // ignored. ChangeRowHeight clears the flag at its end, so the flag is already false by
            // EndInit.
            changingRowHeight = true;

            this.gridControl.RowSelectorPane.Visible = true;
            columnManagerRow1.AllowSort = false;
            columnManagerRow1.AllowColumnReorder = false;
            columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.Always;
            // Resizing the header row is also spread to every row through
            // gridControl_DataRow_HeightChanged.
            columnManagerRow1.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);
            SetUpColumnsH();//creates the column layout
            AddRowH();//put in the items

            // Uses the stored header height for this module, or 20 as the fallback passed to
            // cCheckUserSizeSetting.
            ChangeRowHeight( cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["deficiencyComplete_RowHH_" + Module.ModuleElement.ModuleID.ToString()], 20));

            this.gridControl.EndInit();

            changingRowHeight = false;
        }

        /// <summary>
        /// Sets up the columns in the grid control
        /// </summary>
        private void SetUpColumnsH()
        {
            // Hidden column, width 0, that keeps each row's occurrence number. cell_Click reads it
            // to map a row back to its module field elements.
            AddColumnH("Occ", "Occ ID", 0, 0, 0);
            // Each visible column has a minimum width of 20 and falls back to 100 when no width is
            // stored for this module.
            AddColumnH("Def. Code", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.DeficiencyCode], 20, 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["deficiencyComplete_ColWH_Code_" + Module.ModuleElement.ModuleID.ToString()], 100));
            AddColumnH("Detail Number", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.DeficiencyDetailNumber], 20, 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["deficiencyComplete_ColWH_Number_" + Module.ModuleElement.ModuleID.ToString()], 100));
            AddColumnH("Status", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.DeficiencyDetailStatus], 20, 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["deficiencyComplete_ColWH_Status_" + Module.ModuleElement.ModuleID.ToString()], 100));

            this.gridControl.Columns[COL_OCC].Visible = false;
        }


        /// <summary>
        /// A maxWidth of 0 means no maximum. A positive colWidth below the minimum is raised to it,
        /// so a stored 12 with a minimum of 20 becomes 20. A colWidth of 0, as for the Occ column,
        /// passes through unchanged.
        /// </summary>
        private void AddColumnH(string columnName, string title, int minWidth, int maxWidth, int colWidth)
        {
            Column col = new Column(columnName);
            col.Title = title;
            col.Tag = true;
            col.Visible = true;
            col.ReadOnly = true;

            col.MinWidth = minWidth;
            if (maxWidth > 0)
            {
                col.MaxWidth = maxWidth;
            }
            if ((colWidth < col.MinWidth) && (colWidth > 0))
            {
                colWidth = col.MinWidth;
            }
            col.Width = colWidth;
            col.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            col.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;

            col.CanBeGrouped = false;
            // The complete handlers address rows by position (DataRows[itemCount - 1]), which
            // relies on rows keeping the order in which AddRowH added them.
            col.CanBeSorted = false;

            this.gridControl.Columns.Add(col);
        }
        #endregion

        #region Data functions
        /// <summary>
        /// AddRow adds one row to the grid
        /// note Record element uses record order while module element
        /// uses ie order.
        /// </summary>
        private void AddRowH()
        {
            // Only the ChartDeficiency module has the fields read below; for any other module the
            // grid stays empty and the buttons keep their state.
            if (Module.ModuleElement.ModuleID != eModuleID.ChartDeficiency)
            {
                return;
            }

            // Both values are captured on each build: RecordKey for the completion event and
            // selectProvider for the provider button.
            RecordKey = Module.Fields["FK2070001"].FieldElements[1][eFieldValueKey.System];
            selectProvider = Module.Fields["FK2070302"].FieldElements[1][eFieldValueKey.System];

            // Any exception while filling rows ends the loop silently. The rows added so far stay
            // in the grid, the buttons keep their earlier state, and selectRecord is not cleared.
            try
            {
                int itemCount;
                // Each element of FK2070403 holds an occurrence number that indexes the matching
                // element of the code, number and status fields. For example, an element value of
                // "2" fills the row from FieldElements[2] of each field.
                foreach (IFieldElement det in Module.Fields["FK2070403"].FieldElements)
                {
                    Xceed.Grid.DataRow gridRow = this.gridControl.DataRows.AddNew();
                    foreach (Xceed.Grid.DataCell cell in gridRow.Cells)
                    {
                        // Every cell gets the click handler, so a click anywhere in a row selects
                        // that row's occurrence. Dispose removes these handlers again.
                        cell.Click += new EventHandler(cell_Click);
                    }
                    itemCount = cCommonMethods.ParseInteger(det[eFieldValueKey.System]);
                    gridRow.Cells[COL_OCC].Value = itemCount.ToString();
                    gridRow.Cells[COL_CODE].Value = Module.Fields["FK2070408"].FieldElements[itemCount][eFieldValueKey.System];
                    gridRow.Cells[COL_NUMBER].Value = Module.Fields["FK2070404"].FieldElements[itemCount][eFieldValueKey.System];
                    gridRow.Cells[COL_STATUS].Value = Module.Fields["FK2070414"].FieldElements[itemCount][eFieldValueKey.System];

                    gridRow.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);
                    gridRow.EndEdit();
                }
                //activate button
                if (this.gridControl.DataRows.Count > 0)
                {
                    cmdProviderDetail.Enabled = true;
                    cmdComplete.Enabled = true;
                    cmdCompleteAll.Enabled = true;
                }
                else
                {
                    cmdProviderDetail.Enabled = false;
                    cmdComplete.Enabled = false;
                    cmdCompleteAll.Enabled = false;
                }
                // This overrides the provider button state set just above: it depends only on
                // whether the provider value is non-blank, even when there are no rows.
                if (selectProvider.Trim().Length > 0)
                {
                    cmdProviderDetail.Enabled = true;
                }
                else{
                    cmdProviderDetail.Enabled = false;
                }
                // Clears the previous selection so a stale occurrence is not applied to the
                // rebuilt grid. Complete then does nothing until a cell is clicked.
                selectRecord = "";
            }
            catch
            {
            }
        }
        #endregion

        #region event handlers

        //module events
        private void Module_RecordInfoChanged(ClassInterfaces.IModule module)
        {
            if (this.Parent.Visible)
                BuildGrid();
        }
        /// <summary>
        /// Each module event rebuilds only while the parent container is visible; while hidden, the
        /// grid keeps its earlier contents.
        /// </summary>
        private void Module_RecordFilled(ClassInterfaces.IModule module)
        {
            if (this.Parent.Visible)
                BuildGrid();
        }

        private void Module_RecordAdded(ClassInterfaces.IModule module)
        {
            if (this.Parent.Visible)
                BuildGrid();
        }

        private void Module_RecordSaved(ClassInterfaces.IModule module)
        {
            if (this.Parent.Visible)
                BuildGrid();
        }

        private void Module_RecordDeleted(ClassInterfaces.IModule module)
        {
            if (this.Parent.Visible)
                BuildGrid();
        }

        /// <summary>
        /// Only changes to the code, number and status fields shown in the grid trigger a rebuild;
        /// updates to other fields are ignored.
        /// </summary>
        private void Module_UpdateValue(ClassInterfaces.IField field, ClassInterfaces.IFieldElement fieldElement, bool valueChanged)
        {
            // all of the updating fields
            string key = field.FieldDetail.FieldKey;
            if ((key == "FK2070408")
                || (key == "FK2070404")
                || (key == "FK2070414")
                )
            {
                if (this.Parent.Visible)
                    BuildGrid();
            }
        }

        /// <summary>
        /// Stores the hidden Occ value of the clicked row as text. cmdComplete_Click parses it to
        /// choose the item to complete.
        /// </summary>
        private void cell_Click(object sender, EventArgs e)
        {
            if (sender is Cell)
            {
                CellRow selectedRow = ((Cell)sender).ParentRow;
                selectRecord = selectedRow.Cells[COL_OCC].Value.ToString();
            }
        }

        /// <summary>
        /// Spreads a user resize of any single row or of the header to the whole grid. Events
        /// raised while changingRowHeight is set are ignored.
        /// </summary>
        private void gridControl_DataRow_HeightChanged(object sender, EventArgs e)
        {
            if (changingRowHeight)
            {
                return;
            }

            Row selectedRow = null;
            if (sender is Row)
            {
                selectedRow = (Row)sender;
            }
            if (selectedRow == null)
            {
                return;
            }
            ChangeRowHeight(selectedRow.Height);

        } //end of CellRow Height changed

        #endregion

        #region send events

        /// <summary>
        /// Turns the module name and record key into a cSelectRecord. "ChartDeficiency" with "1234"
        /// gives cSelectRecord(ChartDeficiency, 1234). A name that parses to None, or a key that
        /// parses to 0, raises nothing.
        /// </summary>
        private void OnDeficiencyCompletedSelected(string selectModule, string selectRecord, bool IsAll)
        {
            eModuleID module = cCommonMethods.ParseEnum<eModuleID>(selectModule, eModuleID.None);
            Int64 record = cCommonMethods.ParseLong(selectRecord);

            if ((module == eModuleID.None) || (record == 0))
            {
                return;
            }

            
            if (this.DeficiencyCompleteSelected != null)
            {
                this.DeficiencyCompleteSelected(new cSelectRecord(module, record), IsAll);
            }
        }
        #endregion

        #region Provider Maintenance
        private void OnProviderSelected(string selectModule)
        {
            Int64 record = cCommonMethods.ParseLong(selectProvider);

            if (selectProvider.Trim().Length > 0)
            {
            }
        }

        /// <summary>
        /// Raises ProviderSelected only when it has subscribers.
        /// </summary>
        private void OnProviderSelected(cSelectRecord selectRequest)
        {
            if (ProviderSelected != null)
            {
                ProviderSelected(selectRequest);
            }
        }
        #endregion

        #region response buttons
        /// <summary>
        /// Completes the row chosen by cell_Click. The module status becomes "8" unless it already
        /// reads "C", and the grid cell shows "C" at once. If FK2070406 holds no date, it is filled
        /// and FK2070407 gets the day difference from FK2070405.
        /// </summary>
        void cmdComplete_Click(object sender, EventArgs e)
        {
            int itemCount = cCommonMethods.ParseInteger(selectRecord);
            // Returns without change when there is no module, the module is not ChartDeficiency,
            // the parsed occurrence is negative, or no row has been selected.
            if ((Module == null) || (Module.ModuleElement.ModuleID != eModuleID.ChartDeficiency) || (itemCount < 0) || (selectRecord.Trim().Length == 0))
            {
                return;
            }
            //set the populated for the item selecter as Complete
            if (Module.Fields["FK2070414"].FieldElements[itemCount][eFieldValueKey.System] != "C")
            {
                Module.Fields["FK2070414"].FieldElements[itemCount][eFieldValueKey.System] = "8";
                // Occurrence 1 maps to DataRows[0]. This assumes the occurrence numbers run from 1
                // in the same order as the rows.
                this.gridControl.DataRows[itemCount-1].Cells[COL_STATUS].Value="C"; //quicker but not saved, must be done as well
            }
            //calculate days to complete
            if (cCommonMethods.IsDate(Module.Fields["FK2070406"].FieldElements[itemCount][eFieldValueKey.System]) == false)
            {
                Module.Fields["FK2070406"].FieldElements[itemCount][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash();
                int days = (int)cCommonMethods.DateDiffDays(Module.Fields["FK2070405"].FieldElements[itemCount][eFieldValueKey.System], Module.Fields["FK2070406"].FieldElements[itemCount][eFieldValueKey.System]);
                Module.Fields["FK2070407"].FieldElements[itemCount][eFieldValueKey.System] = days.ToString();
            }

            //check for deficiency complete
            bool completed = true;
            // Returns at the first item that has an occurrence of 0 or less, a blank code, or a
            // module status other than "C". In those cases neither SetDeficiencyComplete nor the
            // event runs.
            foreach (IFieldElement det in Module.Fields["FK2070403"].FieldElements)
            {
                itemCount = cCommonMethods.ParseInteger(det[eFieldValueKey.System]);
                if (itemCount <= 0 || Module.Fields["FK2070408"].FieldElements[itemCount][eFieldValueKey.System].Trim().Length == 0)
                {
                    return;
                }
                if (Module.Fields["FK2070414"].FieldElements[itemCount][eFieldValueKey.System] != "C")
                {
                    completed = false;
                    return;
                }
            }//end of check
            if (completed)
            {
                SetDeficiencyComplete();
            }
            //build new list
            OnDeficiencyCompletedSelected(eModuleID.ChartDeficiency.ToString(), RecordKey, false);
        }

        /// <summary>
        /// Applies the same per-item steps as cmdComplete_Click to every occurrence. It then always
        /// calls SetDeficiencyComplete and raises the event with IsAll true.
        /// </summary>
        void cmdCompleteAll_Click(object sender, EventArgs e)
        {
            int itemCount = cCommonMethods.ParseInteger(selectRecord);
            //do for all
            foreach (IFieldElement det in Module.Fields["FK2070403"].FieldElements)
            {
                itemCount = cCommonMethods.ParseInteger(det[eFieldValueKey.System]);
                // An occurrence of 0 or less, or a blank code, stops the whole action. Later items
                // stay untouched, and the save and the event are skipped.
                if (itemCount <= 0 || Module.Fields["FK2070408"].FieldElements[itemCount][eFieldValueKey.System].Trim().Length == 0)
                {
                    return;
                }
                if (Module.Fields["FK2070414"].FieldElements[itemCount][eFieldValueKey.System] != "C")
                {
                    Module.Fields["FK2070414"].FieldElements[itemCount][eFieldValueKey.System] = "8";
                    this.gridControl.DataRows[itemCount - 1].Cells[COL_STATUS].Value = "C"; //quicker but not saved, must be done as well
                }
                //calculate days to complete
                if (cCommonMethods.IsDate(Module.Fields["FK2070406"].FieldElements[itemCount][eFieldValueKey.System]) == false)
                {
                    Module.Fields["FK2070406"].FieldElements[itemCount][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash();
                    int days = (int)cCommonMethods.DateDiffDays(Module.Fields["FK2070405"].FieldElements[itemCount][eFieldValueKey.System], Module.Fields["FK2070406"].FieldElements[itemCount][eFieldValueKey.System]);
                    Module.Fields["FK2070407"].FieldElements[itemCount][eFieldValueKey.System] = days.ToString();
                }
            }//end of check
            SetDeficiencyComplete();

            //build new list
            OnDeficiencyCompletedSelected(eModuleID.ChartDeficiency.ToString(), RecordKey, true);
        }
        /// <summary>
        /// Occurrence number of the last clicked row, as text. It is cleared at the end of each
        /// successful AddRowH.
        /// </summary>
        string selectRecord = "";


        #endregion

        #region Provider Detail Code
        /// <summary>
        /// Opens the provider maintenance work type through cLoadSystemMaintWorkType, using the
        /// controller only.
        /// </summary>
        void cmdProviderDetail_Click(object sender, EventArgs e)
        {
            cLoadSystemMaintWorkType.Execute(CoreController,eMaintenanceWorkType.Provider);
        }

        

        /// <summary>
        /// Provider value from FK2070302, captured in AddRowH. The provider button is enabled only
        /// while this value is non-blank.
        /// </summary>
        string selectProvider = "";
        #endregion


        #region IDisposable Members

        /// <summary>
        /// Removal uses new delegate instances, which works because C# delegate removal matches on
        /// target and method, not on instance. Events are detached before the grid is cleared and
        /// disposed, and the references are set to null afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            if (disposing == true)
            {
                //release events

                if (this.Module != null)
                {
                    this.Module.RecordFilled -= new RecordFilledEventHandler(Module_RecordFilled);
                    this.Module.RecordAdded -= new RecordAddedEventHandler(Module_RecordAdded);
                    this.Module.RecordSaved -= new RecordSavedEventHandler(Module_RecordSaved);
                    this.Module.RecordDeleted -= new RecordDeletedEventHandler(Module_RecordDeleted);
                    this.Module.UpdateValue -= new UpdateValueEventHandler(Module_UpdateValue);
                }

                //button
                cmdProviderDetail.Click -= new System.EventHandler(this.cmdProviderDetail_Click);
                cmdComplete.Click -= new System.EventHandler(this.cmdComplete_Click);
                cmdCompleteAll.Click -= new System.EventHandler(this.cmdCompleteAll_Click);

                //row height changed
                if (this.gridControl != null)
                {
                    //columns
                    if (columnManagerRow1 != null)
                    {
                        // The header row's subscription is added in BuildGridH, so it is removed
                        // here along with the per-row and per-cell handlers.
                        columnManagerRow1.HeightChanged -= new System.EventHandler(this.gridControl_DataRow_HeightChanged);
                    }
                    //datarows
                    foreach (Xceed.Grid.DataRow row in this.gridControl.DataRows)
                    {
                        foreach (Xceed.Grid.DataCell cell in row.Cells)
                        {
                            cell.Click -= new System.EventHandler(this.cell_Click);
                        }
                        row.HeightChanged -= new System.EventHandler(this.gridControl_DataRow_HeightChanged);
                    }

                    // release grid pointers
                    this.gridControl.Clear();
                    this.gridControl.Dispose();
                }

                // release local pointers
                this.CoreController = null;
                this.Module = null;

                // remove the menu
                if (this.PopUpMenu != null)
                {
                    this.PopUpMenu.Dispose();
                    this.PopUpMenu = null;
                }
            }

            // The base class disposes the child controls after the handlers and references above
            // have been released.
            base.Dispose(disposing);
        }

        #endregion IDisposable Members

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private WinRecsButton cmdProviderDetail;
        private System.Windows.Forms.Panel panel2;
        private WinRecsButton cmdCompleteAll;
        private WinRecsButton cmdComplete;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Rows are added at runtime by AddRowH; the designer supplies only the template row, the
        /// header rows and the docking.
        /// </summary>
        private Xceed.Grid.GridControl gridControl;
        private Xceed.Grid.DataRow dataRow1;
        /// <summary>
        /// Hidden; grouping is never used, since AddColumnH disables it on every column.
        /// </summary>
        private Xceed.Grid.GroupByRow groupByRow2;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;

        /// <summary>
        /// Designer layout: panel1 at the top holds the provider button, panel2 at the bottom holds
        /// Complete above Complete All, and panel3 fills the rest with the grid. All three buttons
        /// start disabled until AddRowH enables them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeficiencyCompleteSubToolWindow));
            panel1 = new System.Windows.Forms.Panel();
            cmdProviderDetail = new WinRecsButton();
            panel2 = new System.Windows.Forms.Panel();
            cmdCompleteAll = new WinRecsButton();
            cmdComplete = new WinRecsButton();
            panel3 = new System.Windows.Forms.Panel();
            gridControl = new Xceed.Grid.GridControl();
            dataRow1 = new Xceed.Grid.DataRow();
            groupByRow2 = new Xceed.Grid.GroupByRow();
            columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataRow1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)columnManagerRow1).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(cmdProviderDetail);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(400, 28);
            panel1.TabIndex = 7;
            // 
            // cmdProviderDetail
            // 
            cmdProviderDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            cmdProviderDetail.Enabled = false;
            cmdProviderDetail.Image = (System.Drawing.Image)resources.GetObject("cmdProviderDetail.Image");
            cmdProviderDetail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            cmdProviderDetail.Location = new System.Drawing.Point(0, 0);
            cmdProviderDetail.Margins = new Margins(5, 0, 1, 0);
            cmdProviderDetail.Name = "cmdProviderDetail";
            cmdProviderDetail.Size = new System.Drawing.Size(400, 28);
            cmdProviderDetail.TabIndex = 0;
            cmdProviderDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            panel2.Controls.Add(cmdCompleteAll);
            panel2.Controls.Add(cmdComplete);
            panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel2.Location = new System.Drawing.Point(0, 344);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(400, 56);
            panel2.TabIndex = 8;
            // 
            // cmdCompleteAll
            // 
            cmdCompleteAll.Dock = System.Windows.Forms.DockStyle.Bottom;
            cmdCompleteAll.Enabled = false;
            cmdCompleteAll.Image = (System.Drawing.Image)resources.GetObject("cmdCompleteAll.Image");
            cmdCompleteAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            cmdCompleteAll.Location = new System.Drawing.Point(0, 28);
            cmdCompleteAll.Margins = new Margins(5, 0, 1, 0);
            cmdCompleteAll.Name = "cmdCompleteAll";
            cmdCompleteAll.Size = new System.Drawing.Size(400, 28);
            cmdCompleteAll.TabIndex = 1;
            cmdCompleteAll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmdComplete
            // 
            cmdComplete.Dock = System.Windows.Forms.DockStyle.Top;
            cmdComplete.Enabled = false;
            cmdComplete.Image = (System.Drawing.Image)resources.GetObject("cmdComplete.Image");
            cmdComplete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            cmdComplete.Location = new System.Drawing.Point(0, 0);
            cmdComplete.Margins = new Margins(5, 0, 1, 0);
            cmdComplete.Name = "cmdComplete";
            cmdComplete.Size = new System.Drawing.Size(400, 28);
            cmdComplete.TabIndex = 0;
            cmdComplete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            panel3.Controls.Add(gridControl);
            panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            panel3.Location = new System.Drawing.Point(0, 28);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(400, 316);
            panel3.TabIndex = 9;
            // 
            // gridControl
            // 
            gridControl.AllowCellNavigation = true;
            gridControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            gridControl.CellEditorDisplayConditions = Xceed.Grid.CellEditorDisplayConditions.CellIsCurrent;
            gridControl.DataRowTemplate = dataRow1;
            gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl.FixedColumnSplitter.AllowRepositioning = false;
            gridControl.FixedHeaderRows.Add(groupByRow2);
            gridControl.FixedHeaderRows.Add(columnManagerRow1);
            gridControl.HideSelection = true;
            gridControl.Location = new System.Drawing.Point(0, 0);
            gridControl.Name = "gridControl";
            gridControl.SelectionMode = System.Windows.Forms.SelectionMode.None;
            gridControl.ShowFocusRectangle = false;
            gridControl.Size = new System.Drawing.Size(400, 316);
            gridControl.TabIndex = 7;
            gridControl.UIStyle = Xceed.UI.UIStyle.System;
            // 
            // groupByRow2
            // 
            groupByRow2.CellBackColor = System.Drawing.SystemColors.Control;
            groupByRow2.Visible = false;
            // 
            // DeficiencyCompleteSubToolWindow
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(panel3);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Name = "DeficiencyCompleteSubToolWindow";
            Size = new System.Drawing.Size(400, 400);
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataRow1).EndInit();
            ((System.ComponentModel.ISupportInitialize)columnManagerRow1).EndInit();
            ResumeLayout(false);

        }

        #endregion /Windows Form Designer generated code

    }//end of class
}//end of file
