/*
 * Builds a DataGridView of a module's fields and drives keyboard entry and navigation between
 * them. Build stores the core controller and module, subscribes to the module's update events and
 * lays out the columns; Close and Dispose remove those subscriptions again. The selected row's tag
 * supplies Field, and OccurrenceNumber picks its FieldElement. Keys are trapped in
 * ProcessKeyPreview and turned into a NavigationDirection, pending input is written through
 * ProcessInputValue or ProcessSystemValue, and the move happens in NavigateAfterInput once
 * UpdateValue or UpdateInput reports the value as passed. Launch, alternate-access and
 * multi-occurrence fields open modal dialogs instead and navigate by each dialog's result.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;
using LORLANIX.Utils.Logging;

using Xceed.Grid;

using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace LORLANIX.WinRecs
{
    public partial class InputGridX : UserControl
    {
        /// <summary>
        /// Cell indexes used throughout the class; they must match the order in which CreateColumns
        /// adds its six columns (GrpID, Status, Trigger, Header, Value, Desc), or every cell write
        /// lands in the wrong column.
        /// </summary>
        private const int COL_GROUP = 0;
        private const int COL_STATUS = 1;
        private const int COL_TRIGGER = 2;
        private const int COL_HEADER = 3;
        private const int COL_VALUE = 4;
        private const int COL_DESCRIPTION = 5;

        /// <summary>
        /// Set only by Build and cleared by Dispose, so any member that reads it, such as
        /// CreateColumns or the lookup and note dialogs, needs Build to have run first.
        /// </summary>
        private ICoreController CoreController { get; set; }
        /// <summary>
        /// Source of the update events this control listens to, and of the field list
        /// cFieldNavigate walks; set in Build, unsubscribed in Close and Dispose.
        /// </summary>
        private IModule Module { get; set; }
        /// <summary>
        /// Row that holds the current field in its Tag; Field reads it, so a null here makes Field
        /// and FieldElement null as well.
        /// </summary>
        private DataRow currentDataRow;
        /// <summary>
        /// Index of the first selected grid row, kept by gridControl_SelectionChanged; once it is
        /// -1 that handler stops updating it.
        /// </summary>
        private int RowIndex { get; set; }
        /// <summary>
        /// Which multiple-occurrence set this grid shows; rows, value updates and header updates
        /// for fields with a different MultipleIndex are skipped, except Title fields in
        /// AddRow_Field and Module_UpdateValueHandler.
        /// </summary>
        private long MultipleIndex { get; set; }
        private bool collapseExpand;
        /// <summary>
        /// While true, gridControl_DataRow_HeightChanged ignores height changes; SetUpDataGridView
        /// sets it before configuring the grid.
        /// </summary>
        private bool changingRowHeight;
        /// <summary>
        /// Direction recorded when a value is committed, read later by NavigateAfterInput or
        /// Module_UpdateValueHandler after the module reports the result; NavigateAfterInput sets
        /// it back to None after each move, but leaves None and Reset as they are.
        /// </summary>
        private eNavigationDirection NavigationDirection { get; set; }
        /// <summary>
        /// Target of a Move navigation, set by NavigateField and used both by the immediate move in
        /// ProcessInputValue and by the deferred one in NavigateAfterInput.
        /// </summary>
        private IField NavigationMoveField { get; set; }
        /// <summary>
        /// The active editor for the current field; null means there is no pending typed input, and
        /// most input paths check for that before touching it.
        /// </summary>
        private FieldInputBox FieldInputBox1 { get; set; }
        /// <summary>
        /// Set while a multiple-occurrence or launch dialog is open so a second selection event
        /// cannot open another one on top of it.
        /// </summary>
        private bool ShowingMultiple { get; set; }
        private ContextMenuStrip RightClickMenu { get; set; }

        /// <summary>
        /// Selects which element of Field.FieldElements the FieldElement property returns; Build
        /// sets it.
        /// </summary>
        public int OccurrenceNumber { get; set; }

        /// <summary>
        /// The current row's field, or null when no row is current or its Tag holds something other
        /// than an IField, such as the value FillRow stores.
        /// </summary>
        public IField Field
        {
            get
            {
                if (currentDataRow == null)
                    return null;

                if (!(currentDataRow.Tag is IField))
                    return null;

                return (IField)currentDataRow.Tag;
            }
        }

        /// <summary>
        /// Element of the current field at OccurrenceNumber; null only when Field is null, while an
        /// out-of-range occurrence is left to the FieldElements indexer.
        /// </summary>
        public IFieldElement FieldElement
        {
            get
            {
                if (Field == null)
                    return null;

                return Field.FieldElements[OccurrenceNumber];
            }
        }

        public event FieldColumnHeaderClickEvent FieldColumnHeaderClick;

        /// <summary>
        /// Only resets state here; the grid is not configured and no module events are received
        /// until Build is called.
        /// </summary>
        public InputGridX()
        {
            InitializeComponent();
            currentDataRow = null;
            FieldInputBox1 = null;
            collapseExpand = false;
            changingRowHeight = false;
            NavigationDirection = eNavigationDirection.None;
        }

        /// <summary>
        /// Makes the selected row look the same as any other by copying the normal colours into the
        /// selection colours, leaving the colour changes made in ChangeDataRowColour as the only
        /// highlight.
        /// </summary>
        private void SetUpDataGridView()
        {                        
            // Raised before the grid is reconfigured so row height changes caused by the template
            // and wrap mode are not handled as user resizing.
            changingRowHeight = true;

            gridControl.Dock = DockStyle.Fill;
            gridControl.BorderStyle = BorderStyle.FixedSingle;
            gridControl.RowTemplate.Height = 25;
            gridControl.DefaultCellStyle.WrapMode = DataGridViewTriState.True;                     
            gridControl.MultiSelect = false;
            gridControl.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridControl.AllowUserToResizeRows = true;
            gridControl.AllowUserToResizeColumns = true;            
            gridControl.AllowUserToOrderColumns = false;                    
            gridControl.AllowUserToAddRows = false;
            gridControl.AllowUserToDeleteRows = false;
            gridControl.ReadOnly = false;                        
            gridControl.EnableHeadersVisualStyles = false;             
            gridControl.ColumnHeadersDefaultCellStyle.SelectionBackColor = gridControl.ColumnHeadersDefaultCellStyle.BackColor;
            gridControl.ColumnHeadersDefaultCellStyle.SelectionForeColor = gridControl.ColumnHeadersDefaultCellStyle.ForeColor;
            gridControl.DefaultCellStyle.SelectionBackColor = gridControl.DefaultCellStyle.BackColor;
            gridControl.DefaultCellStyle.SelectionForeColor = gridControl.DefaultCellStyle.ForeColor;

            gridControl.Leave += gridControl_Leave;
            gridControl.Enter += gridControl_Enter;            
            gridControl.SelectionChanged += gridControl_SelectionChanged;
            gridControl.MouseDoubleClick += gridControl_MouseDoubleClick;
        }

        /// <summary>
        /// The hidden GrpID column goes first at index 0, then status and trigger at fixed widths
        /// of 17 and 20 pixels.
        /// </summary>
        private void CreateColumns()
        {

            AddColumn("GrpID", "", false, true, 0, 0);            

            //Status
            AddColumn("Status", "", true, true, 17, 17);

            //Trigger
            AddColumn("Trigger", "", true, true, 20, 20);

            //Header
            AddColumn("Header", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Field], true, true, 0,
                      cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["inputGrid_ColWH_" + Module.ModuleElement.ModuleID.ToString()], 150));
            
            //Value
            AddColumn("Value", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Value], true, false, 0,
                      cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["inputGrid_ColWV_" + Module.ModuleElement.ModuleID.ToString()], 150));
                       
            //Description
            AddColumn("Desc", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Description], true, true, 0,
                      cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["inputGrid_ColWD_" + Module.ModuleElement.ModuleID.ToString()], 150));
        }
        
        /// <summary>
        /// ReadOnly and Width are applied only to visible columns; a hidden column keeps the
        /// DataGridView defaults.
        /// </summary>
        private void AddColumn(string columnName, string title, bool visible, bool readOnly, int maxWidth, int colWidth)
        {
            DataGridViewColumn column = new DataGridViewTextBoxColumn();                        
            column.Name = columnName;
            column.HeaderText = title;
            column.Visible = visible;

            if (visible)
            {
                column.ReadOnly = readOnly;                    
                column.Width = colWidth;
            }

            gridControl.Columns.Add(column);
        }

        /// <summary>
        /// Fields marked INVISIBLE get no row; Group fields go to AddRow_Field and Checklist fields
        /// go to AddRow_Multi only when this grid shows the base set (MultipleIndex 0).
        /// </summary>
        private void AddRow(IField field)
        {
            if (field.FieldDetail.FieldVisible == eFieldVisible.INVISIBLE)            
                return;            
            
            switch (field.FieldDetail.GroupType)
            {
                case eGroupType.Group: AddRow_Field(field); break;
                case eGroupType.Checklist:
                    if (MultipleIndex == 0)
                        AddRow_Multi(field);
                    break;
            }
        }

        private void AddGroup()
        {
        }

        private void AddRow_Multi(IField field)
        {
        }

        /// <summary>
        /// A field from another multiple set is skipped unless it is a Title, and fields with
        /// access level None, Visible or Alternate get no row; Alternate fields are handled through
        /// SelectLaunchDataRow when selected.
        /// </summary>
        private void AddRow_Field(IField field)
        {
            if (field.FieldDetail.MultipleIndex != MultipleIndex && field.FieldDetail.FieldDataType != eFieldDataType.Title)
                return;

            if (field.FieldDetail.AccessLevel == eAccessLevel.None || field.FieldDetail.AccessLevel == eAccessLevel.Visible || field.FieldDetail.AccessLevel == eAccessLevel.Alternate)
                return;
            
            int index = gridControl.Rows.Add();
            DataGridViewRow row = gridControl.Rows[index];
            
            
            //Group
            row.Cells[COL_GROUP].Value = GetGroupHeader(field.FieldDetail.GroupID); ;

            
            //Status
            row.Cells[COL_STATUS].Style.BackColor = SystemColors.ButtonFace;
            row.Cells[COL_STATUS].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            
            //Header
            row.Cells[COL_HEADER].Value = field.FieldDetail.UserHeader;

            //Set the field as a tag of the row
            row.Tag = field;
        }
        
        private void FillRows()
        {
        }
       
        /// <summary>
        /// Writes the value into the group cell and the description into the status cell, and puts
        /// the cEMTFieldValue in the Tag, so Field returns null for a row filled this way.
        /// </summary>
        private void FillRow(DataGridViewRow row, cEMTFieldValue fieldValue)
        {
            row.Cells[COL_GROUP].Value = fieldValue.Value;
            row.Cells[COL_STATUS].Value = fieldValue.Description;
            row.Tag = fieldValue;
        }

        public void Fill()
        {
        }

        public void FieldInputFocus()
        {
        }

        /// <summary>
        /// Lookup fields whose element is not in the Enable state open the lookup dialog; otherwise
        /// only Note fields react, by opening the note editor, and all other fields ignore F2.
        /// </summary>
        public void ShowFieldF2(bool f2, string criteria)
        {
            if (Field == null || FieldElement == null)
                return;

            if (FieldElement.FieldEnabled != eFieldEnabled.Enable && Field.FieldDetail.MainDataType == eMainDataType.LookUp)
                ShowFieldLookUpF2(f2, criteria);
            else if (Field.FieldDetail.FieldDataType == eFieldDataType.Note)
                ShowFieldNoteF2();
        }

        private void ShowFieldLookUpF2(bool f2, string criteria)
        {
            if (Field == null || FieldElement == null || FieldElement.FieldEnabled == eFieldEnabled.Enable)
                return;

            string fieldHeader = Field.FieldDetail.UserHeader;
            // The lookup result is a string code: "-1" and "0" are handled specially, and anything
            // else is taken as the chosen value.
            string lookupReturn = cShowLookUp.Execute(CoreController.CoreControlDetail, Field, FieldElement, fieldHeader, criteria, f2);

            // "-1" colours the editor light salmon and resets the element's value.
            if (lookupReturn == "-1")
            {
                SetCellEditorManagerBackColor(Color.LightSalmon);
                FieldElement.ResetValue();
            }
            else if (lookupReturn != "0")
            {
                // A real choice is written as the system value with EnterDown, so the grid moves
                // to the next accessible field once the module reports the value as passed.
                ProcessSystemValue(eNavigationDirection.EnterDown, lookupReturn);
            }
            else
            {
                // "0" resets both the stored value and any typed text in the editor.
                FieldElement.ResetValue();

                if (FieldInputBox1 != null)
                    FieldInputBox1.ResetValue();
            }
        }

        private void ShowFieldNoteF2()
        {
            if (Field == null || FieldElement == null)
                return;

            // Shown modally, so this call returns only after the note dialog closes.
            fFieldNote fieldNote = new fFieldNote(CoreController, FieldElement);
            fieldNote.ShowDialog();
        }

        public void SetFontSize(int font)
        {
        }

        /// <summary>
        /// Commits typed input with direction None, so the value is written but NavigateAfterInput
        /// does not move afterwards.
        /// </summary>
        public void KeepInputValue()
        {
            ProcessInputValue(eNavigationDirection.None);
        }

        /// <summary>
        /// Returns "" when the record is idle or there is no current element; otherwise the
        /// editor's live text wins over the stored system value.
        /// </summary>
        public string GetInputGridText()
        {
            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle || FieldElement == null)
                return "";

            if (FieldInputBox1 != null)
                return FieldInputBox1.Text;

            return FieldElement[eFieldValueKey.System];
        }

        /// <summary>
        /// Ignored when the record is idle, when there is no current element or editor, or when the
        /// element is in any state other than Enable.
        /// </summary>
        public void SetInputGridText(string value)
        {
            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle || FieldElement == null)
                return;

            if (FieldElement.FieldEnabled == eFieldEnabled.Enable)
            {             
                if (FieldInputBox1 != null)
                    FieldInputBox1.Text = value;
            }
        }        
        
        /// <summary>
        /// Writes the current system value back with direction Reset; when the module then reports
        /// a pass, Module_UpdateValueHandler reselects the same field instead of moving.
        /// </summary>
        private void NavigateResetBuffer()
        {
            if (Field == null || FieldElement == null)
                return;

            ProcessSystemValue(eNavigationDirection.Reset, FieldElement[eFieldValueKey.System]);
        }

        /// <summary>
        /// Same path as NavigateResetBuffer: the current system value is rewritten with direction
        /// Reset.
        /// </summary>
        private void NavigateResetOriginal()
        {
            if (Field == null || FieldElement == null)
                return;

            ProcessSystemValue(eNavigationDirection.Reset, FieldElement[eFieldValueKey.System]);
        }

        /// <summary>
        /// Remembers the target before committing, because ProcessInputValue either moves straight
        /// away when there is nothing to commit or leaves the move to NavigateAfterInput.
        /// </summary>
        private void NavigateField(IField field)
        {
            if (Field == null || field == null)
                return;

            NavigationMoveField = field;
            ProcessInputValue(eNavigationDirection.Move);
        }

        /// <summary>
        /// Shift+Enter and Shift+Tab commit and go to the previous accessible field.
        /// </summary>
        private void NavigateShift()
        {
            ProcessInputValue(eNavigationDirection.EnterUp);
        }

        /// <summary>
        /// Enter and Tab commit and go to the next accessible field.
        /// </summary>
        private void Navigate()
        {
            ProcessInputValue(eNavigationDirection.EnterDown);
        }

        /// <summary>
        /// Arrow keys commit and step to the previous or next field through cFieldNavigate.Previous
        /// and Next rather than the Accessible variants.
        /// </summary>
        private void NavigateUp()
        {
            ProcessInputValue(eNavigationDirection.KeyUp);
        }

        private void NavigateDown()
        {
            ProcessInputValue(eNavigationDirection.KeyDown);
        }

        /// <summary>
        /// Page keys commit and jump by whole groups.
        /// </summary>
        private void NavigatePageUp()
        {
            ProcessInputValue(eNavigationDirection.PageUp);
        }

        private void NavigatePageDown()
        {
            ProcessInputValue(eNavigationDirection.PageDown);
        }


        /// <summary>
        /// Sequential layout keeps the fields in the declared order, matching the native window
        /// message record field by field.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct MSG
        {
            public IntPtr hwnd;
            public int message;
            public IntPtr wParam;
            public IntPtr lParam;
            public int time;
            public int pt_x;
            public int pt_y;
        }

        /// <summary>
        /// No effect when no editor is open, so the colour feedback from the update handlers only
        /// shows while input is pending.
        /// </summary>
        private void SetCellEditorManagerBackColor(Color color)
        {
            if (FieldInputBox1 == null)
                return;
            
            FieldInputBox1.BackColor = color;
        }

        /// <summary>
        /// Drops the editor reference first; DeselectDataRow must run while currentDataRow is still
        /// set, because it reads Field from that row to restore the row colours before the row is
        /// cleared.
        /// </summary>
        private void ClearValues()
        {
            FieldInputBox1 = null;
            if (currentDataRow != null && currentDataRow.Cells[COL_VALUE] != null)
            {
                DeselectDataRow();
                currentDataRow.Cells[COL_VALUE].ResetCellEditorManager();                
                currentDataRow = null; 
            }
        }

        private DataRow FindGridDataRow(IField field)
        {
            
            return null;
        }

        private void SelectDataRow(IField field)
        {          
        }

        /// <summary>
        /// Checking ShowingMultiple first keeps selection events raised during the modal dialog
        /// from opening a second one.
        /// </summary>
        private void SelectMultipleOccurrenceDataRow(IField field)
        {
            if (ShowingMultiple)
                return;

            // Title fields that do not need user-defined values open no dialog.
            if (field.FieldDetail.NeedForUserDefined == eNeedForUserDefined.NOT_NEEDED && field.FieldDetail.FieldDataType == eFieldDataType.Title)
                return;

            ShowingMultiple = true;

            // Opens the occurrence dialog modally for this field with occurrence 1; the flag is
            // cleared only after it closes.
            fMultiple multiple = new fMultiple(CoreController, Module, field, 1);
            multiple.ShowDialog();

            ShowingMultiple = false;
            // The group is reported complete before navigating, then the dialog's result picks
            // home, previous group or next group in the base set (multiple index 0, occurrence 1).
            Module.FieldGroupComplete(field.FieldDetail.GroupID, null);

            switch (multiple.MultiReturnNavigation)
            {
                case eMultiReturnNavigation.Home: cFieldNavigate.FirstField(Module.Fields, 0, 1); break;
                case eMultiReturnNavigation.Back: cFieldNavigate.PreviousGroup(Module.Fields, field, 0, 1); break; 
                case eMultiReturnNavigation.Next: cFieldNavigate.NextGroup(Module.Fields, field, 0, 1); break;                
            }

            cDockWindowManager.GetInstance().ShowActiveModuleToolWindow();
        }

        /// <summary>
        /// Navigation defaults to Home, so a field ID that no case below matches ends on the first
        /// field of the module.
        /// </summary>
        private void SelectLaunchDataRow(IField field, bool next)
        {
            if (ShowingMultiple)
                return;

            eMultiReturnNavigation multiReturnNavigation = eMultiReturnNavigation.Home;
            // Passed to FieldGroupComplete; nothing in this method sets it, so it stays null.
            object overrideReturn = null;

            ShowingMultiple = true;

            //GALNEVIK
            if (field.FieldDetail.GroupType == eGroupType.LAUNCH)
            {
                switch (field.FieldDetail.FieldID)
                {
                    // Both IDs open the nursing-area dialog only when the module's custom screen
                    // exists and reports HasTransfer; the custom screen must then be a
                    // GALNEVIK_CustomerScreen, or the cast throws InvalidCastException.
                    case 12801:
                    case 22801:
                        if (Module.GetCustomScreen() != null && ((GALNEVIK_CustomerScreen)Module.GetCustomScreen()).HasTransfer)
                        {
                            fGALNEVIK_NursingArea nursingArea = new fGALNEVIK_NursingArea(CoreController, Module);
                            nursingArea.ShowDialog();
                            multiReturnNavigation = nursingArea.MultiReturnNavigation;

                            // Leaving the dialog with F7 runs the service population, shows an
                            // error when any service day came out negative, then runs the SCU
                            // population.
                            if (nursingArea.KeyState == Keys.F7)
                            {
                                cGALNEVIK_PopulateService popService = new cGALNEVIK_PopulateService(Module);
                                popService.Execute();

                                if (popService.HasNegativeDays)
                                    cShowMessageWindow.Execute(eMessageType.Error, "Some patient service day has negative value");

                                cGALNEVIK_PopulateSCU popSCU = new cGALNEVIK_PopulateSCU(Module);
                                popSCU.Execute();
                            }
                        }
                        else if (next)
                            multiReturnNavigation = eMultiReturnNavigation.Next;
                        else
                            multiReturnNavigation = eMultiReturnNavigation.Back;

                        break;

                    case 12806: 
                    case 22806: 
                        // Same pattern as above for the surgical screen, gated on HasSurgical; F7
                        // on exit populates interventions.
                        if (Module.GetCustomScreen() != null && ((GALNEVIK_CustomerScreen)Module.GetCustomScreen()).HasSurgical)
                        {
                            fGALNEVIK_SurgicalScreen surgicalScreen = new fGALNEVIK_SurgicalScreen(CoreController, Module);
                            surgicalScreen.ShowDialog();
                            multiReturnNavigation = surgicalScreen.MultiReturnNavigation;

                            if (surgicalScreen.KeyState == Keys.F7)
                            {
                                cGALNEVIK_PopulateIntervention popIntervention = new cGALNEVIK_PopulateIntervention(Module);
                                popIntervention.Execute();
                            }
                        }
                        else if (next)
                            multiReturnNavigation = eMultiReturnNavigation.Next;
                        else
                            multiReturnNavigation = eMultiReturnNavigation.Back;
                        break;

                    case 12901:
                    case 12951:
                    case 22901:
                    case 22951:
                    case 32901:
                    case 32951:
                        // These six IDs open the override dialog only when the record setting
                        // CJRR_Module_Loaded is "1"; otherwise navigation stays Home.
                        if (Module.ModuleElement.RecordElement[eRecordSettingKey.CJRR_Module_Loaded] == "1")
                        {
                            fCJRR cjrOverride = new fCJRR(CoreController, Module);
                            cjrOverride.ShowDialog();
                            multiReturnNavigation = cjrOverride.MultiReturnNavigation;
                        }

                        break;
                }
            }
            else if (field.FieldDetail.AccessLevel == eAccessLevel.Alternate || field.FieldDetail.AccessLevel == eAccessLevel.Full)
            {
                // For Alternate and Full access fields the same six numbers are matched against
                // MultipleIndex rather than FieldID.
                switch (field.FieldDetail.MultipleIndex)
                {
                    case 12901:
                    case 12951:
                    case 22901:
                    case 22951:
                    case 32901:
                    case 32951:
                        if (Module.ModuleElement.RecordElement[eRecordSettingKey.CJRR_Module_Loaded] == "1")
                        {
                            fCJRR cjrOverride = new fCJRR(CoreController, Module);
                            cjrOverride.ShowDialog();
                            multiReturnNavigation = cjrOverride.MultiReturnNavigation;
                        }
                        break;
                }
            }          

            ShowingMultiple = false;
            // After the dialog, the group is completed and the result is used: Back and Next step
            // to accessible fields here, not to whole groups as in
            // SelectMultipleOccurrenceDataRow.
            Module.FieldGroupComplete(field.FieldDetail.GroupID, overrideReturn);
            
            switch (multiReturnNavigation)
            {
                case eMultiReturnNavigation.Home: cFieldNavigate.FirstField(Module.Fields, 0, 1); break;
                case eMultiReturnNavigation.Back: cFieldNavigate.PreviousAccessible(Module.Fields, field, 0, 1); break;
                case eMultiReturnNavigation.Next: cFieldNavigate.NextAccessible(Module.Fields, field, 0, 1); break;                
            }

            // Brings the active module's tool window back to the front after the modal dialogs.
            cDockWindowManager.GetInstance().ShowActiveModuleToolWindow();
        }

        /// <summary>
        /// Repaints the current row using element 1 of its field, regardless of OccurrenceNumber.
        /// </summary>
        private void DeselectDataRow()
        {
            IField field = Field;
            if (field == null)
                return;

            IFieldElement fieldElement = field.FieldElements[1];
            ChangeDataRowColour(currentDataRow, fieldElement);
        }

        /// <summary>
        /// Starts from the window colour; a null element paints light grey, a Title paints light
        /// steel blue including the header cell, and an element in the Enable state paints light
        /// grey.
        /// </summary>
        private void ChangeDataRowColour(DataRow dataRow, IFieldElement fieldElement)
        {                                     
            Color colour = SystemColors.Window;
           
            if (dataRow != null)
            {
                if (fieldElement == null)
                    colour = Color.LightGray;
                else if (fieldElement.FieldDetail.FieldDataType == eFieldDataType.Title)
                {
                    colour = Color.LightSteelBlue;
                    dataRow.Cells[COL_HEADER].BackColor = Color.LightSteelBlue;
                }                    
                else if (fieldElement.FieldEnabled == eFieldEnabled.Enable)                
                    colour = Color.LightGray;               
            }

            // Only the value and description cells are repainted here; the header text is
            // refreshed last.
            dataRow.Cells[COL_VALUE].BackColor = colour;
            dataRow.Cells[COL_DESCRIPTION].BackColor = colour;
            ChangeDataRowHeader(dataRow, fieldElement);
        }

        /// <summary>
        /// An updated element gets a "** " prefix on its header; Module_UpdateHeaderHandler looks
        /// for that prefix to keep it when the header text changes.
        /// </summary>
        private void ChangeDataRowHeader(DataRow dataRow, IFieldElement fieldElement)
        {
            if (dataRow != null)
            {
                if (fieldElement != null && fieldElement.IsUpdated)                
                    dataRow.Cells[COL_HEADER].Value = "** " + fieldElement.FieldDetail.UserHeader;                
                else if (fieldElement != null)
                    dataRow.Cells[COL_HEADER].Value = fieldElement.FieldDetail.UserHeader;
            }
        }

        /// <summary>
        /// Only Group fields accept a system value; for any other group type nothing is written and
        /// false is returned.
        /// </summary>
        private bool ProcessSystemValue(eNavigationDirection navigationDirection, string value)
        {
            IField f = Field;
            IFieldElement fe = FieldElement;

            if (f == null || fe == null || f.FieldDetail.GroupType != eGroupType.Group)
                return false;

            // The direction is stored before the value is written so the update handlers, which
            // run NavigateAfterInput once the module accepts the value, know where to go.
            NavigationDirection = navigationDirection;
            fe[eFieldValueKey.System] = value;

            return true;
        }

        /// <summary>
        /// When nothing can be committed, a pending Move still happens right away so a click on
        /// another row works without an open editor.
        /// </summary>
        private bool ProcessInputValue(eNavigationDirection navigationDirection)
        {
            IField f = Field;
            IFieldElement fe = FieldElement;

            if (FieldInputBox1 == null || f == null || fe == null || f.FieldDetail.GroupType != eGroupType.Group)
            {
                if (navigationDirection == eNavigationDirection.Move && NavigationMoveField != null)
                    cFieldNavigate.Move(Module.Fields, NavigationMoveField, MultipleIndex, OccurrenceNumber);

                return false;
            }

            // Both texts are read before the editor reference is dropped and the cell editor
            // reset, since the editor cannot be read after that.
            String systemText = FieldInputBox1.SystemText;
            String inputText = FieldInputBox1.Text;
            FieldInputBox1 = null;
            
            // currentDataRow is non-null here because Field, checked above, is null whenever
            // currentDataRow is.
            currentDataRow.Cells[COL_VALUE].ResetCellEditorManager();
            
            // SystemText takes priority; for example typed text "12" with an empty SystemText
            // stores "12" as the system value directly, while a non-empty SystemText goes through
            // ProcessSystemValue instead.
            if (systemText.Length == 0)
            {
                NavigationDirection = navigationDirection;
                fe[eFieldValueKey.System] = inputText;
                return true;
            }
            else
                return ProcessSystemValue(navigationDirection, systemText);
        }
                
        /// <summary>
        /// Returns false without moving for None and Reset; every other direction moves through
        /// cFieldNavigate, the direction is set back to None and true is returned.
        /// </summary>
        private bool NavigateAfterInput()
        {
            if (Field == null)
                return false;

            switch (NavigationDirection)
            {
                case eNavigationDirection.None: return false;
                case eNavigationDirection.Reset: return false;
                case eNavigationDirection.Move: cFieldNavigate.Move(Module.Fields, NavigationMoveField, MultipleIndex, OccurrenceNumber); break;
                // Enter moves to accessible fields, arrows to adjacent ones and page keys by
                // group, each within this grid's multiple set and occurrence.
                case eNavigationDirection.EnterUp: cFieldNavigate.PreviousAccessible(Module.Fields, Field, MultipleIndex, OccurrenceNumber); break;
                case eNavigationDirection.EnterDown: cFieldNavigate.NextAccessible(Module.Fields, Field, MultipleIndex, OccurrenceNumber); break;
                case eNavigationDirection.KeyUp: cFieldNavigate.Previous(Module.Fields, Field, MultipleIndex, OccurrenceNumber); break;
                case eNavigationDirection.KeyDown: cFieldNavigate.Next(Module.Fields, Field, MultipleIndex, OccurrenceNumber); break;
                case eNavigationDirection.PageUp: cFieldNavigate.PreviousGroup(Module.Fields, Field, MultipleIndex, OccurrenceNumber); break;
                case eNavigationDirection.PageDown: cFieldNavigate.NextGroup(Module.Fields, Field, MultipleIndex, OccurrenceNumber); break;
            }

            NavigationDirection = eNavigationDirection.None;
            return true;
        }

        #region Keyboard
        /// <summary>
        /// Each key handler returns whether the key was consumed; TrappedKeyDown and TrappedKeyUp
        /// mark the key handled and suppressed only when it returns true.
        /// </summary>
        private bool WhenKeyEscape()
        {
            NavigateResetBuffer();
            return true;
        }

        /// <summary>
        /// Space belongs to the editor; without one it is not consumed and reaches the grid as
        /// usual.
        /// </summary>
        private bool WhenKeySpace()
        {            
            if (FieldInputBox1 == null)
                return false;

            return FieldInputBox1.SpaceKey();
        }

        private bool WhenKeyUp()
        {                      
            NavigateUp();
            return true;
        }

        private bool WhenKeyDown()
        {            
            NavigateDown();
            return true;
        }

        private bool WhenKeyShiftEnter()
        {
            NavigateShift();
            return true;
        }

        private bool WhenKeyEnter()
        {
            Navigate();
            return true;
        }

        private bool WhenKeyPageUp()
        {
            NavigatePageUp();
            return true;
        }

        private bool WhenKeyPageDown()
        {
            NavigatePageDown();
            return true;
        }
        #endregion

        /// <summary>
        /// Raised only when there are subscribers, since invoking a null delegate would throw.
        /// </summary>
        private void OnFieldColumnHeaderClickEvent()
        {
            if (FieldColumnHeaderClick != null)
                FieldColumnHeaderClick();
        }
        
        private void FieldInputBox1_ExecuteF2(bool f2, string criteria)
        {
            ShowFieldF2(f2, criteria);
        }

        /// <summary>
        /// Leaving a record (Idle) drops the editor and current row; Read, New and Edit change
        /// nothing here.
        /// </summary>
        private void Module_UpdateRecordStateHandler(eRecordState recordState)
        {            
            switch (recordState)
            { 
                case eRecordState.Idle:
                    ClearValues();
                    break;
                case eRecordState.Read:
                case eRecordState.New:
                case eRecordState.Edit:
                    break;
            }
        }
                         
        private void Module_UpdateGroupCountHandler(IField field, int count)
        {
        }

        /// <summary>
        /// Title fields are updated whatever their multiple set; other fields only when they belong
        /// to this grid's set.
        /// </summary>
        private void Module_UpdateValueHandler(IField field, IFieldElement fieldElement, bool valueChanged)
        {
            if (field == null || fieldElement == null)
                return;

            if (field.FieldDetail.FieldDataType != eFieldDataType.Title && field.FieldDetail.MultipleIndex != MultipleIndex)
                return;

            DataRow dataRow = FindGridDataRow(field);
            
            if (dataRow != null)
            {
                // Both the value and description cells show the system value.
                dataRow.Cells[COL_VALUE].Value = fieldElement[eFieldValueKey.System];
                dataRow.Cells[COL_DESCRIPTION].Value = fieldElement[eFieldValueKey.System];
                ChangeDataRowColour(dataRow, fieldElement);                

                // A time of "99:99" is drawn in dark red in both time formats; any other value
                // gets the normal text colour back.
                if ((fieldElement.FieldDetail.FieldDataType == eFieldDataType.Time4Hr || fieldElement.FieldDetail.FieldDataType == eFieldDataType.Time) && fieldElement[eFieldValueKey.System] == "99:99")
                    dataRow.Cells[COL_VALUE].ForeColor = Color.DarkRed;
                else
                    dataRow.Cells[COL_VALUE].ForeColor = SystemColors.ControlText;
            }

            // Reloads the editor when it is on this field and its text no longer matches the
            // stored value, keeping editor and row in step.
            if (FieldInputBox1 != null && FieldInputBox1.Field.FieldDetail.FieldID == field.FieldDetail.FieldID && FieldInputBox1.Text != fieldElement[eFieldValueKey.System])
                FieldInputBox1.SetUpFieldInput(Module.CoreController.CoreControlDetail, field, fieldElement);           

            if (Field != null && field.FieldDetail.FieldID == Field.FieldDetail.FieldID)
            {
                switch (fieldElement.InputProcessStatus)
                {
                    case eInputProcessStatus.Pass:
                    case eInputProcessStatus.ManyMatchSearch:
                        SetCellEditorManagerBackColor(SystemColors.Window);

                        // After a Reset commit the field is selected again with next set to true;
                        // any other passed commit moves on via NavigateAfterInput.
                        if (NavigationDirection == eNavigationDirection.Reset)
                            Module_UpdateSelectedHandler(field, fieldElement, true, false);
                        else
                            NavigateAfterInput();

                        break;
                }
            }
        }

        private void Module_UpdateHeaderHandler(IField field)
        {
            if (field == null || field.FieldDetail.MultipleIndex != MultipleIndex)
                return;

            DataRow dataRow = FindGridDataRow(field);
            if (dataRow != null)
            {
                string addNew;

                // Keeps the "** " updated marker, if present, in front of the new header text.
                if (dataRow.Cells[COL_HEADER].Value.ToString().IndexOf("** ") == 0)
                    addNew = "** ";
                else
                    addNew = "";

                dataRow.Cells[COL_HEADER].Value = addNew + field.FieldDetail.UserHeader;
            }
        }

        /// <summary>
        /// Reacts only to input results for the current field; each failure status colours the
        /// editor and resets the element so the user can retype.
        /// </summary>
        private void Module_UpdateInputHandler(IField field, IFieldElement fieldElement)
        {
            if (field == null || fieldElement == null || field.FieldDetail.MultipleIndex != MultipleIndex)
                return;

            if (Field != null && field.FieldDetail.FieldID == Field.FieldDetail.FieldID)
            {
                switch (fieldElement.InputProcessStatus)
                {
                    case eInputProcessStatus.Pass:
                    case eInputProcessStatus.ManyMatchSearch:
                        SetCellEditorManagerBackColor(SystemColors.Window);
                        NavigateAfterInput();
                        break;

                    // Fail shows gold, Local shows aqua and NoMatchSearch shows light salmon.
                    case eInputProcessStatus.Fail:
                        SetCellEditorManagerBackColor(Color.Gold);
                        fieldElement.ResetValue();                        
                        break;

                    case eInputProcessStatus.Local:
                        SetCellEditorManagerBackColor(Color.Aqua);
                        fieldElement.ResetValue();
                        break;

                    case eInputProcessStatus.NoMatchSearch:
                        SetCellEditorManagerBackColor(Color.LightSalmon);
                        fieldElement.ResetValue();
                        break;
                                                  
                    // Asks the F2 handler to open with the current system value as criteria.
                    case eInputProcessStatus.FieldNotes:
                        ShowFieldF2(false, fieldElement[eFieldValueKey.System]);                        
                        break;                    
                }
            }
        }

        /// <summary>
        /// Status images are indexed from the status value minus one, so a status whose integer
        /// value is 3 shows image 2 from imglStatus; None clears the image.
        /// </summary>
        private void Module_UpdateStatusHandler(IField field, IFieldElement fieldElement)
        {
            if (field == null || fieldElement == null)
                return;

            DataRow dataRow = FindGridDataRow(field);
            if (dataRow == null)
                return;

            if (fieldElement.FieldStatus != eFieldStatus.None)
                ((VisualGridElement)dataRow.Cells[COL_STATUS]).BackgroundImage = imglStatus.Images[(int)fieldElement.FieldStatus - 1];                                              
            else
                ((VisualGridElement)dataRow.Cells[COL_STATUS]).BackgroundImage = null;
        }

        private void Module_UpdateEnabledHandler(IField field, IFieldElement fieldElement)
        {
            if (field == null || fieldElement == null)
                return;

            DataRow dataRow = FindGridDataRow(field);

            if (dataRow != null)
            {            
                ChangeDataRowColour(dataRow, fieldElement);

                // When the current editor's field turns to the Enable state, the editor is
                // reloaded, UnLock is set to false and the input is committed with EnterDown.
                if (fieldElement.FieldEnabled == eFieldEnabled.Enable)
                {
                    if (FieldInputBox1 != null && FieldInputBox1.Field != null && FieldInputBox1.Field.FieldDetail.FieldID == field.FieldDetail.FieldID)
                    {
                        FieldInputBox1.SetUpFieldInput(Module.CoreController.CoreControlDetail, field, fieldElement);
                        FieldInputBox1.UnLock = false;
                        Navigate();
                    }
                }
            }
        }

        /// <summary>
        /// Ignored while the module reports IsOutside; otherwise the old row is repainted before
        /// routing the new field.
        /// </summary>
        private void Module_UpdateSelectedHandler(IField field, IFieldElement fieldElement, bool next, bool cancel)
        {
            if (Module.IsOutside)
                return;
            
            DeselectDataRow();

            if (field == null)
                return;

            // Launch fields and Alternate or Full access fields open their dialogs; a multi-set
            // field selected from the base grid opens the occurrence dialog; anything else is
            // selected in the grid.
            if (field.FieldDetail.GroupType == eGroupType.LAUNCH || field.FieldDetail.AccessLevel == eAccessLevel.Alternate || field.FieldDetail.AccessLevel == eAccessLevel.Full)
                SelectLaunchDataRow(field, next);
            else if (MultipleIndex == 0 && field.FieldDetail.MultipleIndex > 0)
                SelectMultipleOccurrenceDataRow(field);                
            else
                SelectDataRow(field);
        }
        
        private void Module_RecordSavedHandler(IModule module)
        {
        }

        /// <summary>
        /// Needs at least one row and column; RowIndex then follows the first selected row unless
        /// it is -1.
        /// </summary>
        private void gridControl_SelectionChanged(Object sender, EventArgs e)
        {
            if (gridControl != null && gridControl.Rows.Count > 0 && gridControl.Columns.Count > 0)
            {
                if (RowIndex != -1)
                {
                    if (gridControl.SelectedRows.Count > 0)
                        RowIndex = (int)gridControl.SelectedRows[0].Index;
                }
            }
        }

        private void gridControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        private void gridControl_Leave(object sender, EventArgs e)
        {
        }

        private void gridControl_Enter(object sender, EventArgs e)
        {
        }

        private void group_CollapsedChanged(object sender, EventArgs e)
        {
        }        

        private void gridControl_GroupManagerRow_ClickHandler(object sender, EventArgs e)
        {
        }

        private void gridControl_InputXceedGridEscapeKeyPress(bool shiftKey)
        {
            WhenKeyEscape();
        }

        /// <summary>
        /// The grid's own Enter handling follows the same shift rule as the trapped keys.
        /// </summary>
        private void gridControl_InputXceedGridEnterKeyPress(bool shiftKey)
        {
            if (shiftKey)
                WhenKeyShiftEnter();
            else
                WhenKeyEnter();
        }

        private void gridControl_ColumnCell_Click(object sender, EventArgs e)
        {
            OnFieldColumnHeaderClickEvent();
        }

        /// <summary>
        /// Clicking the row already current, matched by FieldKey, does nothing, so clicks do not
        /// recommit input or move.
        /// </summary>
        private void DataCellSelect(IField field)
        {
            if (currentDataRow != null && currentDataRow.Tag is IField && ((IField)currentDataRow.Tag).FieldDetail.FieldKey == field.FieldDetail.FieldKey)
                return;

            NavigateField(field);
        }

        /// <summary>
        /// Only rows tagged with an IField react to clicks.
        /// </summary>
        private void gridControl_DataCell_Click(object sender, EventArgs e)
        {
            if (!(((DataCell)sender).ParentRow.Tag is IField))
                return;
            
            DataCellSelect((IField)((DataCell)sender).ParentRow.Tag);
        }

        private void gridControl_DataCell_MouseEnter(object sender, EventArgs e)
        {
        }

        private void gridControl_DataCell_MouseLeave(object sender, EventArgs e)
        {
        }

        private void gridControl_DataCell_MouseDown(object sender, MouseEventArgs e)
        {
        }
        
        /// <summary>
        /// Ignored while changingRowHeight is set and when the sender is not a Row.
        /// </summary>
        private void gridControl_DataRow_HeightChanged(object sender, EventArgs e)
        {
            if (changingRowHeight)
                return;
            
            Row row = null;
            
            if (sender is Row)
                row = (Row)sender;


            if (row == null)
                return;

            ChangeRowHeight(row.Height);
        }

        public void KeepSettings()
        {
        }

        /// <summary>
        /// The order matters: the references must be stored before the event subscriptions and
        /// before CreateColumns reads the module's settings.
        /// </summary>
        public void Build(ICoreController coreController, IModule module, long multipleIndex, int occurrence)
        {            
            CoreController = coreController;
            Module = module;            
            MultipleIndex = multipleIndex;
            OccurrenceNumber = occurrence;

            Module.UpdateRecordState += Module_UpdateRecordStateHandler;
            Module.UpdateGroupCount += Module_UpdateGroupCountHandler;
            Module.UpdateHeader += Module_UpdateHeaderHandler;
            Module.UpdateValue += Module_UpdateValueHandler;
            Module.UpdateInput += Module_UpdateInputHandler;
            Module.UpdateStatus += Module_UpdateStatusHandler;
            Module.UpdateEnabled += Module_UpdateEnabledHandler;
            Module.UpdateSelected += Module_UpdateSelectedHandler;
            Module.RecordSaved += Module_RecordSavedHandler;

            // The font size comes from the record profile's FontSize element, parsed as an
            // integer.
            SetFontSize(cCommonMethods.ParseInteger(module.CoreController.CoreControlDetail.Profile.GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize)));
                        
            SetUpDataGridView();
            CreateColumns();
        }

        /// <summary>
        /// Removing the same handlers again in Dispose does nothing for ordinary events, so calling
        /// Close and then disposing is fine.
        /// </summary>
        public void Close()
        {           
            Module.UpdateRecordState -= Module_UpdateRecordStateHandler;            
            Module.UpdateGroupCount -= Module_UpdateGroupCountHandler;
            Module.UpdateHeader -= Module_UpdateHeaderHandler;
            Module.UpdateValue -= Module_UpdateValueHandler;
            Module.UpdateInput -= Module_UpdateInputHandler;
            Module.UpdateStatus -= Module_UpdateStatusHandler;
            Module.UpdateEnabled -= Module_UpdateEnabledHandler;
            Module.UpdateSelected -= Module_UpdateSelectedHandler;
            Module.RecordSaved -= Module_RecordSavedHandler; 
        }

        /// <summary>
        /// Returns "" when the group has no header field.
        /// </summary>
        private string GetGroupHeader(int groupID)
        {
            IField f = Module.Fields.GetGroupHeaderField(groupID);

            if (f != null)
                return f.FieldDetail.UserHeader;

            return "";
        }

        private void ChangeRowHeight(int height)
        {
            changingRowHeight = true;
            changingRowHeight = false;
        }

        /// <summary>
        /// Set when a trapped key is suppressed; ProcessKeyPreview then swallows the character
        /// message that follows for that key.
        /// </summary>
        private bool removePendingChars;

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // A pending character is dropped once; any non-character message clears the flag
            // before handling, so only a character that directly follows the suppressed key is
            // removed.
            bool isChar = m.Msg == (int)Msgs.WM_CHAR || m.Msg == (int)Msgs.WM_SYSCHAR || m.Msg == (int)Msgs.WM_IME_CHAR;
            if (isChar && removePendingChars) { removePendingChars = false; return true; }
            if (!isChar) { removePendingChars = false; }
            KeyEventArgs e = null;

            //we dont want to process any cell editor inputs that will cause an invalid cast to CellRow or error
            if (m.Msg != (int)Msgs.WM_CHAR && m.Msg != (int)Msgs.WM_SYSCHAR && m.Msg != (int)Msgs.WM_IME_CHAR)
            {
                // The virtual key in WParam is combined with the current modifier state so
                // Shift+Enter and Shift+Tab are seen as shifted.
                e = new KeyEventArgs((Keys)(int)m.WParam.ToInt64() | ModifierKeys);

                // Escape, Space, Enter, Tab and the page keys act on key down, while Up and Down
                // act on key up in TrappedKeyUp.
                if (m.Msg == (int)Msgs.WM_KEYDOWN || m.Msg == (int)Msgs.WM_SYSKEYDOWN)
                {
                    TrappedKeyDown(e);
                }
                else if (m.Msg == (int)Msgs.WM_KEYUP || m.Msg == (int)Msgs.WM_SYSKEYUP)
                {
                    TrappedKeyUp(e);
                }

                if (e.SuppressKeyPress)
                {                    
                    RemovePendingMessages((int)Msgs.WM_CHAR, (int)Msgs.WM_CHAR);
                    RemovePendingMessages((int)Msgs.WM_SYSCHAR, (int)Msgs.WM_SYSCHAR);
                    RemovePendingMessages((int)Msgs.WM_IME_CHAR, (int)Msgs.WM_IME_CHAR); 
                }

                // A handled key stops here; everything else, including all character messages not
                // being dropped, goes to the base preview.
                if (e.Handled)
                    return e.Handled;
            }

            return base.ProcessKeyPreview(ref m);
        }

        private void RemovePendingMessages(int msgMin, int msgMax)
        {
            // user32 PeekMessage does not exist under Mono: the character message already queued for this
            // key is dropped by ProcessKeyPreview when it arrives (removePendingChars).
            removePendingChars = true;
        }

        /// <summary>
        /// Nothing is trapped while the record is idle, so keys reach the grid as usual.
        /// </summary>
        private void TrappedKeyDown(KeyEventArgs e)
        {            
            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
                return;
            
            if (e.KeyCode == Keys.Escape)
            {
                if (WhenKeyEscape())
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }
            else if (e.KeyCode == Keys.Space)
            {
                if (WhenKeySpace())
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }
            else if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                if (e.Shift)
                {
                    if (WhenKeyShiftEnter())
                    {
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                }
                else
                {
                    if (WhenKeyEnter())
                    {
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                }
            }
            else if (e.KeyCode == Keys.PageUp)
            {
                // Page keys are always consumed, whatever the handler returns.
                WhenKeyPageUp();                
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.PageDown)
            {
                WhenKeyPageDown();   
                e.Handled = true;
                e.SuppressKeyPress = true;
            }            
        }

        private void TrappedKeyUp(KeyEventArgs e)
        {
            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
                return;
            
            // Arrows are handled on release, so holding a key down moves only once per release.
            if (e.KeyCode == Keys.Up)
            {
                if (WhenKeyUp())
                {   
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }
            else if (e.KeyCode == Keys.Down)
            {
                if (WhenKeyDown())
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;   
                }
            }            
        }

        /// <summary>
        /// Besides the designer components, this removes the module subscriptions, releases
        /// references and disposes the editor and context menu if they exist.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                if (Module != null)
                {
                    Module.UpdateRecordState -= Module_UpdateRecordStateHandler;                                     
                    Module.UpdateGroupCount -= Module_UpdateGroupCountHandler;                    
                    Module.UpdateHeader -= Module_UpdateHeaderHandler;
                    Module.UpdateValue -= Module_UpdateValueHandler;
                    Module.UpdateInput -= Module_UpdateInputHandler;
                    Module.UpdateStatus -= Module_UpdateStatusHandler;
                    Module.UpdateEnabled -= Module_UpdateEnabledHandler;
                    Module.UpdateSelected -= Module_UpdateSelectedHandler;
                    Module.RecordSaved -= Module_RecordSavedHandler;
                }

                CoreController = null;
                Module = null;
                NavigationMoveField = null;
                currentDataRow = null;

                if (FieldInputBox1 != null)
                {
                    FieldInputBox1.Dispose();
                    FieldInputBox1 = null;
                }

                if (RightClickMenu != null)
                {
                    RightClickMenu.Dispose();
                    RightClickMenu = null;
                }
            }
            base.Dispose(disposing);
        }
    }
}
