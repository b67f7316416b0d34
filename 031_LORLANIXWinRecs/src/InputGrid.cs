/*
 * Shows a module's fields as rows of a grouped grid and drives data entry one field at a time.
 * Build hooks the grid to the module's update events and adds a row for each shown field, with the
 * row's Tag holding its IField. currentDataRow marks the selected row, and its value cell hosts a
 * FieldInputBox created in the EnteringEdit handler. Keys and clicks commit that editor through
 * ProcessInputValue, which writes to the field element and stores the wanted move in
 * NavigationDirection; the UpdateInput and UpdateValue handlers check the element's
 * InputProcessStatus and, on success, NavigateAfterInput spends that move through cFieldNavigate,
 * while the UpdateSelected handler picks the row to edit. Build must run before most other
 * members, because they read Module.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using Xceed.Grid;
using Xceed.Grid.Editors;
using LORLANIX.ModuleManagement;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using Xceed.Utils.Collections;


namespace LORLANIX.WinRecs
{
    public partial class InputGrid : UserControl
    {
        #region Constant
        /// <summary>
        /// Cell indexes into each row; they must follow the order in which SetUpColumns adds the
        /// six columns (GrpID, Status, Trigger, Header, Value, Desc), or every cell read or write
        /// lands in the wrong column.
        /// </summary>
        const int COL_GROUP = 0;
        const int COL_STATUS = 1;
        const int COL_TRIGGER = 2;
        const int COL_HEADER = 3;
        const int COL_VALUE = 4;
        const int COL_DESCRIPTION = 5;
        /// <summary>
        /// Windows message identifiers checked in ProcessKeyPreview to tell key-down and key-up
        /// messages from the character messages that follow them.
        /// </summary>
        const int WM_KEYDOWN = 0x0100;
        const int WM_KEYUP = 0x0101;
        const int WM_CHAR = 0x0102;
        const int WM_SYSKEYDOWN = 0x0104;
        const int WM_SYSKEYUP = 0x0105;
        const int WM_SYSCHAR = 0x0106;
        const int WM_IME_CHAR = 0x0286;
        const int PM_REMOVE = 1;
        #endregion
        #region Element
        /// <summary>
        /// The row whose field is being edited; Field and FieldElement are derived from its Tag, so
        /// every step that depends on the current field goes through this reference. It is null
        /// before the first selection and after ClearValues.
        /// </summary>
        DataRow currentDataRow;
        /// <summary>
        /// Set by group_CollapsedChanged when a group collapses, so the group-header click that
        /// comes with that collapse is not read as a request to jump to that group's field.
        /// </summary>
        bool collapseExpand;
        /// <summary>
        /// True while row heights are being applied in code, so gridControl_DataRow_HeightChanged
        /// ignores the height events this raises instead of re-applying the height.
        /// </summary>
        bool changingRowHeight;
        #endregion
        #region Property
        ICoreController CoreController { get; set; }
        /// <summary>
        /// Index into Field.FieldElements used for the value that is shown and edited;
        /// DeselectDataRow, the saved handler and the tooltip use element 1 instead.
        /// </summary>
        public int OccurrenceNumber { get; set; }
        IModule Module { get; set; }
        /// <summary>
        /// Set by Build. With 0, multiple-header rows are added and choosing one opens the multiple
        /// dialog; fields whose own MultipleIndex differs are left out unless they are field
        /// groups.
        /// </summary>
        long MultipleIndex { get; set; }
        /// <summary>
        /// The move to make once the module has handled a value. ProcessInputValue and
        /// ProcessSystemValue set it, NavigateAfterInput spends it and puts it back to None.
        /// </summary>
        eNavigationDirection NavigationDirection { get; set; }
        /// <summary>
        /// Target of a pending Move; NavigateField sets it and both ProcessInputValue and
        /// NavigateAfterInput pass it to cFieldNavigate.Move.
        /// </summary>
        IField NavigationMoveField { get; set; }
        public IField Field
        {
            get
            {
                // Null with no selected row, and also when that row's Tag is not an IField.
                if (currentDataRow == null) { return null; }
                if (currentDataRow.Tag is IField == false) { return null; }
                return (IField)currentDataRow.Tag;
            }
        }
        public IFieldElement FieldElement
        {
            get
            {
                // Uses the grid's OccurrenceNumber; a null Field gives null rather than throwing.
                if (Field == null) { return null; }
                return Field.FieldElements[OccurrenceNumber];
            }
        }
        FieldInputBox FieldInputBox1 { get; set; }
        /// <summary>
        /// Guard around the modal dialogs in SelectMultipleOccurrenceDataRow and
        /// SelectLaunchDataRow, so a second selection arriving while one is open returns at once.
        /// </summary>
        bool ShowingMultiple { get; set; }
        ContextMenuStrip RightClickMenu { get; set; }
        #endregion
        #region Event
        /// <summary>
        /// Raised when any cell of the column header row is clicked; with no subscribers nothing
        /// happens.
        /// </summary>
        public event FieldColumnHeaderClickEvent FieldColumnHeaderClick;
        #endregion

        // Public Methods
        #region Public
        /// <summary>
        /// Constructor for InputGrid
        /// </summary>
        public InputGrid()
        {
            // Registers the license keys of the three grid libraries before InitializeComponent
            // creates any of their controls.
            Licenser.LicenseKey = "<XCEED_GRID_LICENSE_KEY>";
            Xceed.Editors.Licenser.LicenseKey = "<XCEED_EDITORS_LICENSE_KEY>";
            Xceed.SmartUI.Licenser.LicenseKey = "<XCEED_SMARTUI_LICENSE_KEY>";
            InitializeComponent();
            currentDataRow = null;
            FieldInputBox1 = null;
            collapseExpand = false;
            changingRowHeight = false;
            NavigationDirection = eNavigationDirection.None;
            // The grid raises its own Escape and Enter events; these feed the same WhenKey methods
            // as the key preview path further down.
            this.gridControl.InputXceedGridEscapeKeyPress += new InputXceedGridEscapeKeyPressEvent(gridControl_InputXceedGridEscapeKeyPress);
            this.gridControl.InputXceedGridEnterKeyPress += new InputXceedGridEnterKeyPressEvent(gridControl_InputXceedGridEnterKeyPress);
            // The right-click menu is built once here and kept; gridControl_DataCell_MouseDown
            // does nothing while it is null.
            cInputGridRightClickMenuResults rightClickMenuItems = new cInputGridRightClickMenuResults(this);
            RightClickMenu = rightClickMenuItems.GetMenu();
        }

        /// <summary>
        /// Fill the grid with the current field values
        /// </summary>
        public void Fill()
        {
            // Refreshes each field row by running the value handler with valueChanged false. For
            // the currently selected field that handler also reads InputProcessStatus, so a Pass
            // or Skip status can start a pending navigation.
            foreach (DataRow row in gridControl.DataRows)
            {
                if (row.Tag is IField)
                {
                    Module_UpdateValueHandler((IField)row.Tag, ((IField)row.Tag).FieldElements[OccurrenceNumber], false);
                }
            }
        }

        /// <summary>
        /// Used to focus on the input box.
        /// </summary>
        public void FieldInputFocus()
        {
            // Focus goes to the grid first and then to the editor inside it; with no editor open
            // nothing is focused.
            if (FieldInputBox1 == null) { return; }
            gridControl.Focus();
            FieldInputBox1.Focus();
        }

        /// <summary>
        /// Show the f2 window for the current field.
        /// </summary>
        public void ShowFieldF2(bool f2, string criteria)
        {
            if (Field == null || FieldElement == null) { return; }
            // Lookup fields open the lookup window only while their element is not disabled; a
            // disabled lookup field falls through to the note test and otherwise does nothing.
            if (FieldElement.FieldEnabled != eFieldEnabled.Disable && Field.FieldDetail.MainDataType == eMainDataType.LookUp)
            {
                ShowFieldLookUpF2(f2, criteria);
                return;
            }

            if (Field.FieldDetail.FieldDataType == eFieldDataType.Note)
            {
                ShowFieldNoteF2();
                return;
            }
        }

        public void SetFontSize(int font)
        {
            // Font sizes below 8 are raised to 8, so a profile value of 6, or 0 from a value that
            // does not parse, gives an 8-point font.
            if(font < 8) { font = 8; }
            FontStyle fontStyle = FontStyle.Regular;
            // The bold choice comes from the record's profile, so this needs Module to be set by
            // Build before it runs.
            if(cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.BoldGrid)))
            {
                fontStyle = FontStyle.Bold;
            }

            // A new Font replaces the grid's font, keeping its family and applying the size and
            // style chosen above.
            gridControl.Font = new Font(gridControl.Font.FontFamily,font,fontStyle);
        }
        
        /// <summary>
        /// Commits whatever the editor holds without moving; with direction None,
        /// NavigateAfterInput returns false and the selection stays where it is.
        /// </summary>
        public void KeepInputValue()
        {
            ProcessInputValue(eNavigationDirection.None);
        }
        /// <summary>
        /// Returns the editor's live text while an editor is open, otherwise the stored display
        /// value, and an empty string when the record is idle or there is no current element.
        /// </summary>
        public string GetInputGridText()
        {
            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle || FieldElement == null)
            {
                return "";
            }
            if(FieldInputBox1 != null)
            {
                return FieldInputBox1.Text;
            }
            return FieldElement[eFieldValueKey.Display];
        }

        public void SetInputGridText(string value)
        {
            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle || FieldElement == null)
            {
                return;
            }
            // Only an enabled field with an open editor takes the text; the value is not committed
            // until ProcessInputValue runs.
            if (FieldElement.FieldEnabled == eFieldEnabled.Enable && FieldInputBox1 != null)
            {
                FieldInputBox1.Text = value;
            }
        }
        #endregion

        // Navigation
        #region Navigation
        private void NavigateResetBuffer()
        {
            // Escape path: writes the element's Buffer value back as its system value with
            // direction Reset, so when the value handler sees Pass or Skip it reselects the same
            // row instead of moving on.
            if (Field == null || FieldElement == null) { return; }
            ProcessSystemValue(eNavigationDirection.Reset, FieldElement[eFieldValueKey.Buffer]);
        }
        private void NavigateResetOriginal()
        {
            if (Field == null || FieldElement == null) { return; }
            ProcessSystemValue(eNavigationDirection.Reset, FieldElement[eFieldValueKey.Original]);
        }
        /// <summary>
        /// Does nothing without a current field. Otherwise the target is kept in
        /// NavigationMoveField and the editor is committed first; if no editor is open,
        /// ProcessInputValue moves at once.
        /// </summary>
        private void NavigateField(IField field)
        {
            if (Field == null || field == null) { return; }
            NavigationMoveField = field;
            ProcessInputValue(eNavigationDirection.Move);
        }
        private void NavigateShift()
        {
            // Shift+Enter and Shift+Tab commit and then move to the previous accessible field.
            ProcessInputValue(eNavigationDirection.EnterUp);
        }
        private void Navigate()
        {
            // Enter and Tab commit and then move to the next accessible field; this is also how a
            // field that has just become disabled is skipped.
            ProcessInputValue(eNavigationDirection.EnterDown);
        }
        private void NavigateUp()
        {
            ProcessInputValue(eNavigationDirection.KeyUp);
        }
        private void NavigateDown()
        {
            ProcessInputValue(eNavigationDirection.KeyDown);
        }
        /// <summary>
        /// Page keys commit and then jump a whole group back or forward.
        /// </summary>
        private void NavigatePageUp()
        {
            ProcessInputValue(eNavigationDirection.PageUp);
        }
        private void NavigatePageDown()
        {
            ProcessInputValue(eNavigationDirection.PageDown);
        }
        #endregion
        #region Show
        private void ShowFieldLookUpF2(bool f2, string criteria)
        {
            // The lookup window returns a string: "-1" cancels and paints the editor salmon, "0"
            // clears both element and editor, and anything else is a chosen value.
            if (Field == null || FieldElement == null || FieldElement.FieldEnabled == eFieldEnabled.Disable) { return; }
            string header = Field.FieldDetail.UserHeader;
            string python = cShowLookUp.Execute(CoreController.CoreControlDetail, Field, FieldElement, header, criteria, f2);
            if (python == "-1")
            {
                // Cancel the selection and reset.
                SetCellEditorManagerBackColor(Color.LightSalmon);
                FieldElement.ResetValue();
            }
            else if (python == "0")
            {
                FieldElement.ResetValue();
                if (FieldInputBox1 != null)
                {
                    FieldInputBox1.ResetValue();
                }
            }
            else
            {
                // Set the value to the system field.
                ProcessSystemValue(eNavigationDirection.EnterDown, python);
            }
        }
        private void ShowFieldNoteF2()
        {
            if (Field == null || FieldElement == null) { return; }
            // The note window is modal; any change it makes is left to the field element and its
            // events.
            fFieldNote fieldNote = new fFieldNote(CoreController, FieldElement);
            fieldNote.ShowDialog();
        }
        #endregion
        #region Row Colour
        private void SetCellEditorManagerBackColor(Color color)
        {
            // Editor colours show the parse result (salmon, gold, aqua); with no editor open the
            // colour change is skipped.
            if (FieldInputBox1 == null) { return; }
            FieldInputBox1.BackColor = color;
        }
        #endregion
        #region Clear
        /// <summary>
        /// Runs when the record becomes idle. Every field row loses its value and description, and
        /// its status image goes back to the field's original status.
        /// </summary>
        private void ClearValues()
        {
            foreach (DataRow row in gridControl.DataRows)
            {
                if (row.Tag is IField)
                {
                    row.Cells[COL_VALUE].Value = "";
                    row.Cells[COL_DESCRIPTION].Value = "";
                    row.Cells[COL_STATUS].BackgroundImage = null;
                    // Status images are indexed by status value minus one; for example a status
                    // whose integer value is 3 shows image 2, and None shows none.
                    if (((IField)row.Tag).FieldDetail.OriginalFieldStatus != eFieldStatus.None)
                    {
                        row.Cells[COL_STATUS].BackgroundImage = imglStatus.Images[(int)((IField)row.Tag).FieldDetail.OriginalFieldStatus - 1];
                    }
                }
            }
            // The editor reference is dropped before the row is reset. DeselectDataRow still works
            // here because Field reads currentDataRow, which is cleared only afterwards.
            FieldInputBox1 = null;
            if (currentDataRow != null && currentDataRow.Cells[COL_VALUE] != null)
            {
                DeselectDataRow();
                currentDataRow.Cells[COL_VALUE].ResetCellEditorManager();
                currentDataRow = null;
            }
        }

        #endregion

        // DataRow
        #region Current DataRow

        #endregion
        #region DataRow
        private DataRow FindGridDataRow(IField field)
        {
            // Matches rows by FieldKey. An exception while walking the rows is swallowed and gives
            // null, the same result as no match, so callers only need a null check.
            try
            {
                if (gridControl != null && gridControl.DataRows != null)
                {
                    foreach (DataRow row in gridControl.DataRows)
                    {
                        // Every row's Tag is cast to IField, so any row that does not hold one
                        // throws here and ends the search with null.
                        if (((IField)row.Tag).FieldDetail.FieldKey == field.FieldDetail.FieldKey)
                        {
                            return row;
                        }
                    }
                }
                return null;
            }
            catch
            {
                // shut here incase the grid is beening populated
            }
            return null;
        }

        /// <summary>
        /// Moves the selection to the field's row; a field that has no row in this grid is ignored.
        /// </summary>
        private void SelectDataRow(IField field)
        {
            if (field == null) { return; }
            DataRow row = FindGridDataRow(field);
            if (row == null) { return; }


            // The previous row's editor is dropped and its editor manager reset before the new row
            // becomes current, so only one FieldInputBox is live at a time.
            if (currentDataRow != null)
            {
                FieldInputBox1 = null;
                currentDataRow.Cells[COL_VALUE].ResetCellEditorManager();
            }
            currentDataRow = row;
            // Yellow marks the row being edited; DeselectDataRow repaints it later through
            // ChangeDataRowColour.
            row.Cells[COL_VALUE].BackColor = Color.Yellow;
            row.BringIntoView();
            gridControl.CurrentRow = row;
            try
            {
                if (row.Cells[COL_VALUE].IsBeingEdited == false)
                {
                    // Entering edit fires gridControl_DataCell_EnteringEdit, which normally builds
                    // a new FieldInputBox and stores it in FieldInputBox1 before this call
                    // returns.
                    row.Cells[COL_VALUE].EnterEdit();
                }
            }
            catch
            {
                // catch change from YesNoInputBox to InputBox
            }
            // If the EnteringEdit handler did not supply the editor, an existing FieldInputBox
            // already hosted in the cell is taken over and set up for this field and occurrence.
            if (FieldInputBox1 == null)
            {
                if (currentDataRow.Cells[COL_VALUE].CellEditorControl is FieldInputBox)
                {
                    IFieldElement fieldElement = field.FieldElements[OccurrenceNumber];

                    if (fieldElement != null)
                    {
                        FieldInputBox1 = (FieldInputBox)row.Cells[COL_VALUE].CellEditorControl;

                        FieldInputBox1.SetUpFieldInput(Module.CoreController.CoreControlDetail, field, fieldElement);
                        // A disabled element still gets an editor, but a locked one, so it can be
                        // selected and read but not changed.
                        if (fieldElement.FieldEnabled == eFieldEnabled.Disable)
                        {
                            FieldInputBox1.UnLock = false;
                        }
                    }
                }
            }
        }
        private void SelectMultipleOccurrenceDataRow(IField field)
        {

            // Optional field groups open no dialog. Other fields open the multiple-occurrence
            // dialog at occurrence 1, and when it closes the group is marked complete before
            // navigation.
            if (ShowingMultiple) { return; }
            if (field.FieldDetail.NeedForUserDefined == eNeedForUserDefined.Optional && field.FieldDetail.FieldDataType == eFieldDataType.FieldGroup)
            {
                return;
            }
            ShowingMultiple = true;
            fMultiple multiple = new fMultiple(CoreController, Module, field, 1);
            multiple.ShowDialog();
            ShowingMultiple = false;

            // The group is completed with no item before navigating, so group-level work runs for
            // the entries made in the dialog.
            Module.FieldGroupComplete(field.FieldDetail.GroupID, null);
            // The dialog's answer picks where the top-level grid goes next, with multiple index 0
            // and occurrence 1: first field, previous group or next group. Any other answer stays
            // put.
            switch (multiple.MultiReturnNavigation)
            {
                case eMultiReturnNavigation.Home:
                    cFieldNavigate.FirstField(Module.Fields, 0, 1);
                    break;
                case eMultiReturnNavigation.Back:
                    cFieldNavigate.PreviousGroup(Module.Fields, field, 0, 1);
                    break;
                case eMultiReturnNavigation.Next:
                    cFieldNavigate.NextGroup(Module.Fields, field, 0, 1);
                    break;
                default:
                    break;
            }

            // Brings the active module's tool window forward again after the modal dialog.
            cDockWindowManager.GetInstance().ShowActiveModuleToolWindow();

        }
        /// <summary>
        /// Handles form-group and alternate-access rows, which hold no value of their own. Some of
        /// them open a modal screen; all of them then complete their group and navigate by
        /// direction.
        /// </summary>
        private void SelectLaunchDataRow(IField field, bool next)
        {

            if (ShowingMultiple) { return; }
            // Home is the default, so a form group whose FieldID is not listed below, or an
            // alternate field with no match, ends on the module's first field.
            eMultiReturnNavigation navigationDirection = eMultiReturnNavigation.Home;
            // item stays null here and is passed as-is to FieldGroupComplete.
            object item = null;
            ShowingMultiple = true;
            if (field.FieldDetail.GroupType == eGroupType.FormGroup)
            {
                // Form groups are matched on FieldID, each pair of IDs getting the same handling.
                switch (field.FieldDetail.FieldID)
                {
                    case 12801:
                    case 22801:

                        // GetCustomScreen must return a GALNEVIK_CustomerScreen here, or the cast
                        // throws.
                        if (Module.GetCustomScreen() != null && ((GALNEVIK_CustomerScreen)Module.GetCustomScreen()).HasTransfer)
                        {
                            fGALNEVIK_NursingArea area = new fGALNEVIK_NursingArea(CoreController, Module);
                            area.ShowDialog();
                            navigationDirection = area.MultiReturnNavigation;

                            // F7 as the closing key also runs the population steps after the
                            // screen closes; a negative day count only shows an information
                            // message.
                            if (area.KeyState == Keys.F7)
                            {
                                cGALNEVIK_PopulateService populateService = new cGALNEVIK_PopulateService(Module);
                                populateService.Execute();
                                if (populateService.HasNegativeDays)
                                {
                                    cShowMessageWindow.Execute(eMessageType.Information, "Some patient service day has negative value");
                                }
                                new cGALNEVIK_PopulateSCU(Module).Execute();
                            }
                        }
                        else
                        {
                            // Without the custom screen the row is passed over in the direction of
                            // travel. For example, FieldID 12801 reached with next true sets Next;
                            // the break leaves the switch, not the if.
                            if (next)
                            {
                                navigationDirection = eMultiReturnNavigation.Next;
                                break;
                            }

                            navigationDirection = eMultiReturnNavigation.Back;
                        }
                        break;
                    case 12806:
                    case 22806:
                        if (Module.GetCustomScreen() != null && ((GALNEVIK_CustomerScreen)Module.GetCustomScreen()).HasSurgical)
                        {
                            fGALNEVIK_SurgicalScreen surgicalScreen = new fGALNEVIK_SurgicalScreen(CoreController, Module);
                            surgicalScreen.ShowDialog();
                            navigationDirection = surgicalScreen.MultiReturnNavigation;
                            if (surgicalScreen.KeyState == Keys.F7)
                            {
                                new cGALNEVIK_PopulateIntervention(Module).Execute();
                            }
                        }
                        else
                        {
                            if (next)
                            {
                                navigationDirection = eMultiReturnNavigation.Next;
                                break;
                            }
                            navigationDirection = eMultiReturnNavigation.Back;
                        }
                        break;
                    case 12901:
                    case 12951:
                    case 22901:
                    case 22951:
                    case 32901:
                    case 32951:
                        // This screen opens only when the record setting equals "1"; otherwise
                        // navigationDirection stays Home.
                        if (Module.ModuleElement.RecordElement[eRecordSettingKey.System_FIM] == "1")
                        {
                            fCJRR CJRR = new fCJRR(CoreController, Module);
                            CJRR.ShowDialog();
                            navigationDirection = CJRR.MultiReturnNavigation;
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (field.FieldDetail.AccessLevel == eAccessLevel.Alternate || field.FieldDetail.AccessLevel == eAccessLevel.AltVisible)
            {
                // Alternate-access fields are matched on their MultipleIndex, not on FieldID,
                // against the same six values.
                switch (field.FieldDetail.MultipleIndex)
                {
                    case 12901:
                    case 12951:
                    case 22901:
                    case 22951:
                    case 32901:
                    case 32951:
                        if (Module.ModuleElement.RecordElement[eRecordSettingKey.System_FIM] == "1")
                        {
                            fCJRR CJRR = new fCJRR(CoreController, Module);
                            CJRR.ShowDialog();
                            navigationDirection = CJRR.MultiReturnNavigation;
                        }
                        break;
                }
            }
            // The guard is cleared before FieldGroupComplete and navigation, so the selection that
            // follows can open another screen.
            ShowingMultiple = false;

            Module.FieldGroupComplete(field.FieldDetail.GroupID, item);
            
            // Unlike the multiple dialog, these moves skip to the previous or next accessible
            // field rather than a whole group.
            switch (navigationDirection)
            {
                case eMultiReturnNavigation.Home:
                    cFieldNavigate.FirstField(Module.Fields, 0, 1);
                    break;
                case eMultiReturnNavigation.Back:
                    cFieldNavigate.PreviousAccessible(Module.Fields, field, 0, 1);
                    break;
                case eMultiReturnNavigation.Next:
                    cFieldNavigate.NextAccessible(Module.Fields, field, 0, 1);
                    break;
                default:
                    break;
            }

            cDockWindowManager.GetInstance().ShowActiveModuleToolWindow();

        }
        /// <summary>
        /// Repaints the selected row using element 1 of its field, not OccurrenceNumber; with no
        /// current field it does nothing.
        /// </summary>
        private void DeselectDataRow()
        {
            IField field = Field;
            if (field == null) { return; }
            IFieldElement fieldElement = field.FieldElements[1];
            ChangeDataRowColour(currentDataRow, fieldElement);
        }
        private void ChangeDataRowColour(DataRow dataRow, IFieldElement fieldElement)
        {
            // Colour rules in order: no element gives light grey, a field group gives light steel
            // blue including the header cell, a disabled element gives light grey, anything else
            // the window colour.
            Color color = SystemColors.Window;
            if(dataRow != null)
            {
                if(fieldElement == null)
                {
                    color = Color.LightGray;
                }
                else if(fieldElement.FieldDetail.FieldDataType == eFieldDataType.FieldGroup)
                {
                    color = Color.LightSteelBlue;
                    dataRow.Cells[COL_HEADER].BackColor = Color.LightSteelBlue;
                }
                else if(fieldElement.FieldEnabled == eFieldEnabled.Disable)
                {
                    color = Color.LightGray;
                }
            }
            // The value and description cells are always painted, so callers must pass a row; only
            // the colour choice above guards against null.
            dataRow.Cells[COL_VALUE].BackColor = color;
            dataRow.Cells[COL_DESCRIPTION].BackColor = color;
            ChangeDataRowHeader(dataRow, fieldElement);
        }
        private void ChangeDataRowHeader(DataRow dataRow, IFieldElement fieldElement)
        {
            if (dataRow != null)
            {
                // An updated element's header gets a "** " prefix; otherwise the plain header is
                // restored. A null element leaves the header as it is.
                if (fieldElement != null && fieldElement.IsUpdated)
                {
                    dataRow.Cells[COL_HEADER].Value = "** " + fieldElement.FieldDetail.UserHeader;
                }
                else if (fieldElement != null)
                {
                    dataRow.Cells[COL_HEADER].Value = fieldElement.FieldDetail.UserHeader;
                }
            }
        }
        #endregion

        // Process Value
        #region Process Field Value
        private bool ProcessSystemValue(eNavigationDirection navigationDirection, string value)
        {
            // Writes a value that is already in system form, bypassing parsing of typed text, and
            // stores the direction for NavigateAfterInput.
            IField field = Field;
            IFieldElement fieldElement = FieldElement;
            // Only ordinary (NONE) fields accept values. Form groups, launch rows and multiple
            // headers return false and nothing is written.
            if (field == null || fieldElement == null || field.FieldDetail.GroupType != eGroupType.NONE) { return false; }
            NavigationDirection = navigationDirection;
            // Assigning a value key on the element hands the value to the module; the grid reacts
            // only in its UpdateValue and UpdateInput handlers.
            fieldElement[eFieldValueKey.System] = value;
            return true;
        }
        /// <summary>
        /// Commits whatever the editor holds and records where to go once the module has handled
        /// it. Returns false when no editor is open or the field is not an ordinary (NONE) field.
        /// </summary>
        private bool ProcessInputValue(eNavigationDirection navigationDirection)
        {
            IField field = Field;
            IFieldElement fieldElement = FieldElement;

            // With no commit possible, a pending Move still goes ahead directly, so clicking
            // another row works even when no editor is open.
            if (FieldInputBox1 == null || field == null || fieldElement == null || field.FieldDetail.GroupType != eGroupType.NONE)
            {
                if(navigationDirection == eNavigationDirection.Move && NavigationMoveField != null)
                {
                    cFieldNavigate.Move(Module.Fields, NavigationMoveField, MultipleIndex, OccurrenceNumber);
                }
                return false;
            }

            string system = FieldInputBox1.SystemText;
            string display = FieldInputBox1.Text;
            // An empty SystemText means the editor has no coded value yet, so the typed display
            // text goes to the Input key for the module to parse. For example, Text "abc" with
            // SystemText "" stores Input "abc"; a non-empty SystemText is stored as the System
            // value.
            if (system.Length == 0)
            {
                NavigationDirection = navigationDirection;
                fieldElement[eFieldValueKey.Input] = display;
                return true;
            }
            return ProcessSystemValue(navigationDirection, system);
        }

        /// <summary>
        /// Spends the stored direction. Every move first drops the editor and resets the value
        /// cell's editor manager, so the next EnteringEdit builds a fresh box for the new row.
        /// </summary>
        private bool NavigateAfterInput()
        {
            if (Field == null) { return false; }

            switch (NavigationDirection)
            {
                // None and Reset return false and leave the direction unchanged, so a Reset is not
                // cleared here.
                case eNavigationDirection.None:
                    return false;
                case eNavigationDirection.Reset:
                    return false;
                case eNavigationDirection.Move:
                    FieldInputBox1 = null;
                    currentDataRow.Cells[COL_VALUE].ResetCellEditorManager();
                    cFieldNavigate.Move(Module.Fields, NavigationMoveField, MultipleIndex, OccurrenceNumber);
                    break;
                case eNavigationDirection.EnterUp:
                    FieldInputBox1 = null;
                    currentDataRow.Cells[COL_VALUE].ResetCellEditorManager();
                    cFieldNavigate.PreviousAccessible(Module.Fields, Field, MultipleIndex, OccurrenceNumber);
                    break;
                case eNavigationDirection.EnterDown:
                    FieldInputBox1 = null;
                    currentDataRow.Cells[COL_VALUE].ResetCellEditorManager();
                    cFieldNavigate.NextAccessible(Module.Fields, Field, MultipleIndex, OccurrenceNumber);
                    break;

                case eNavigationDirection.KeyUp:
                    FieldInputBox1 = null;
                    currentDataRow.Cells[COL_VALUE].ResetCellEditorManager();
                    cFieldNavigate.Previous(Module.Fields, Field, MultipleIndex, OccurrenceNumber);
                    break;
                case eNavigationDirection.KeyDown:                    
                    FieldInputBox1 = null;
                    currentDataRow.Cells[COL_VALUE].ResetCellEditorManager();
                    cFieldNavigate.Next(Module.Fields, Field, MultipleIndex, OccurrenceNumber);
                    break;

                case eNavigationDirection.PageUp:
                    FieldInputBox1 = null;
                    currentDataRow.Cells[COL_VALUE].ResetCellEditorManager();
                    cFieldNavigate.PreviousGroup(Module.Fields, Field, MultipleIndex, OccurrenceNumber);
                    break;
                case eNavigationDirection.PageDown:
                    FieldInputBox1 = null;
                    currentDataRow.Cells[COL_VALUE].ResetCellEditorManager();
                    cFieldNavigate.NextGroup(Module.Fields, Field, MultipleIndex, OccurrenceNumber);
                    break;
                default:
                    break;
            }

            // Cleared after the move so a later value event for the same field does not move a
            // second time.
            NavigationDirection = eNavigationDirection.None;
            return true;
        }
        #endregion

        // Key
        #region Trapped Key
        private bool WhenKeyEscape()
        {
            // Escape is always reported handled, even when there is no current field and nothing
            // is reset.
            NavigateResetBuffer();
            return true;
        }
        private bool WhenKeySpace()
        {
            // Space is handled only if the editor's SpaceKey says it used it; otherwise it reaches
            // the grid as normal.
            if (FieldInputBox1 == null) { return false; }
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
            return  true;
        }
        private bool WhenKeyEnter()
        {
            Navigate();
            return true;
        }
        private bool WhenKeyPageUp()
        {
            NavigatePageUp();
            return  true;
        }
        private bool WhenKeyPageDown()
        {
            NavigatePageDown();
            return  true;
        }
        /// <summary>
        /// Raises FieldColumnHeaderClick only when something is subscribed.
        /// </summary>
        private void OnFieldColumnHeaderClickEvent()
        {
            if (FieldColumnHeaderClick != null)
            {
                FieldColumnHeaderClick();
            }
        }
        #endregion
        #region Input Box Event
        /// <summary>
        /// The editor's F2 request, with its criteria, goes to the same lookup or note window as
        /// ShowFieldF2.
        /// </summary>
        private void FieldInputBox1_ExecuteF2(bool f2, string criteria)
        {
            ShowFieldF2(f2, criteria);
        }
        #endregion

        // Click
        #region Event Handler
        private void Module_UpdateRecordStateHandler(eRecordState recordState)
        {
            // Only the change to Idle is acted on; it clears all values and the selection.
            switch (recordState)
            {
                case eRecordState.Idle:
                    ClearValues();
                    break;
                default:
                    break;
            }
        }

        private void Module_UpdateGroupCountHandler(IField field, int count)
        {
            string header = field.FieldDetail.UserHeader + " -[" + count.ToString() + "]";
            int groupKey = field.FieldDetail.GroupID;
        }
        /// <summary>
        /// Refreshes a field's row from its element and, when the field is the selected one,
        /// continues any pending navigation.
        /// </summary>
        private void Module_UpdateValueHandler(IField field, IFieldElement fieldElement, bool valueChanged)
        {
            // Ignores fields of another multiple index, except field groups, which are shown in
            // every grid.
            if (field == null || fieldElement == null || (field.FieldDetail.FieldDataType != eFieldDataType.FieldGroup && field.FieldDetail.MultipleIndex != MultipleIndex)) { return; }
            DataRow dataRow = FindGridDataRow(field);
            if (dataRow != null)
            {
                dataRow.Cells[COL_VALUE].Value = fieldElement[eFieldValueKey.Display];
                dataRow.Cells[COL_DESCRIPTION].Value = fieldElement[eFieldValueKey.Description];
                
                ChangeDataRowColour(dataRow, fieldElement);
                if (fieldElement.FieldDetail.FieldDataType == eFieldDataType.Time || fieldElement.FieldDetail.FieldDataType == eFieldDataType.DateTime)
                {
                    // For Time and DateTime fields a system value of exactly "99:99" is drawn in
                    // dark red; every other value uses the normal text colour.
                    if(fieldElement[eFieldValueKey.System] == "99:99")
                    {
                        dataRow.Cells[COL_VALUE].ForeColor = Color.DarkRed;
                    }
                    else
                    {
                        dataRow.Cells[COL_VALUE].ForeColor = SystemColors.ControlText;
                    }
                }
                else
                {
                    dataRow.Cells[COL_VALUE].ForeColor = SystemColors.ControlText; 
                }
            }
            if (FieldInputBox1 != null)
            {
                // When the open editor belongs to this field and its text differs from the
                // element's Input value, the editor is set up again so it shows what the module
                // now holds.
                if (FieldInputBox1.Field.FieldDetail.FieldID == field.FieldDetail.FieldID)
                {
                    if(FieldInputBox1.Text != fieldElement[eFieldValueKey.Input])
                    {
                        FieldInputBox1.SetUpFieldInput(Module.CoreController.CoreControlDetail, field, fieldElement);
                    }
                }
            }
            if (Field != null)
            {
                if (field.FieldDetail.FieldID == Field.FieldDetail.FieldID)
                {
                    // Only Pass and Skip act here. A Reset direction reselects the same row,
                    // coming back as if selected, and anything else goes on to NavigateAfterInput.
                    eInputProcessStatus inputProcessStatus = fieldElement.InputProcessStatus;
                    switch (inputProcessStatus)
                    {
                        case eInputProcessStatus.Pass:
                        case eInputProcessStatus.Skip:
                            SetCellEditorManagerBackColor(SystemColors.Window);
                            if (NavigationDirection == eNavigationDirection.Reset)
                            {
                                Module_UpdateSelectedHandler(field, fieldElement, true, false);
                            }
                            else
                            {
                                NavigateAfterInput();
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Keeps the "** " marker when the header text changes; for example "** Name" renamed to
        /// "Full name" becomes "** Full name".
        /// </summary>
        private void Module_UpdateHeaderHandler(IField field)
        {
            if (field == null || field.FieldDetail.MultipleIndex != MultipleIndex) { return; }
            DataRow dataRow = FindGridDataRow(field);
            if (dataRow != null)
            {
                string updatedMarker;
                // Reads the cell as text, so this needs the header cell to hold a value, which
                // AddRow_Field always sets.
                if (dataRow.Cells[COL_HEADER].Value.ToString().IndexOf("** ") == 0)
                {
                    updatedMarker = "** ";
                }
                else
                {
                    updatedMarker = "";
                }
                dataRow.Cells[COL_HEADER].Value = updatedMarker + field.FieldDetail.UserHeader;
            }
        }
        /// <summary>
        /// Reacts to the result of parsing typed input. A clean result continues the pending
        /// navigation. Invalid (gold), blank (aqua) and failed (salmon) results reset the value and
        /// keep the user on the field, unless a click has already moved the grid to another row.
        /// </summary>
        private void Module_UpdateInputHandler(IField field, IFieldElement fieldElement)
        {
            // Only results for the selected field in this grid's multiple index are handled.
            if (field == null || fieldElement == null || field.FieldDetail.MultipleIndex != MultipleIndex) { return; }
            if (Field != null)
            {
                if (field.FieldDetail.FieldID == Field.FieldDetail.FieldID)
                {
                    switch (fieldElement.InputProcessStatus)
                    {
                        case eInputProcessStatus.Pass:
                        case eInputProcessStatus.Skip:
                            SetCellEditorManagerBackColor(SystemColors.Window);
                            NavigateAfterInput();
                            break;

                        // Fail paints the editor gold, Blank aqua and InvalidSearch light salmon;
                        // each one resets the element value and leaves the selection in place.
                        case eInputProcessStatus.Fail:
                            SetCellEditorManagerBackColor(Color.Gold);
                            fieldElement.ResetValue();
                            break;
                        case eInputProcessStatus.Blank:
                            SetCellEditorManagerBackColor(Color.Aqua);
                            fieldElement.ResetValue();
                            break;
                        case eInputProcessStatus.InvalidSearch:
                            SetCellEditorManagerBackColor(Color.LightSalmon);
                            fieldElement.ResetValue();
                            break;
                        // When typed text matches several entries, the lookup window opens with
                        // that text as its criteria instead of resetting.
                        case eInputProcessStatus.ManyMatchSearch:
                            ShowFieldF2(false, fieldElement[eFieldValueKey.System]);
                            break;
                        default:
                            break;
                    }
                    // A click has already moved the grid off this row: a refused value does not hold the move back.
                    if (NavigationDirection == eNavigationDirection.Move) { NavigateAfterInput(); }
                }
            }
        }
        /// <summary>
        /// Shows the element's current status image, indexed as status value minus one, or clears
        /// it for None.
        /// </summary>
        private void Module_UpdateStatusHandler(IField field, IFieldElement fieldElement)
        {
            if (field == null || fieldElement == null) { return; }
            DataRow dataRow = FindGridDataRow(field);
            if (dataRow == null) { return; }

            if (fieldElement.FieldStatus != eFieldStatus.None)
            {
                dataRow.Cells[COL_STATUS].BackgroundImage = imglStatus.Images[(int)fieldElement.FieldStatus - 1];
            }
            else
            {
                dataRow.Cells[COL_STATUS].BackgroundImage = null;
            }
        }
        private void Module_UpdateEnabledHandler(IField field, IFieldElement fieldElement)
        {
            if (field == null || fieldElement == null) { return; }
            DataRow dataRow = FindGridDataRow(field);
            if (dataRow != null)
            {
                ChangeDataRowColour(dataRow, fieldElement);
                // If the field being edited becomes disabled, its editor is rebuilt locked and
                // Navigate commits and moves down, so the user is not left on a field they cannot
                // change.
                if ( fieldElement.FieldEnabled == eFieldEnabled.Disable && FieldInputBox1 != null && FieldInputBox1.Field != null && FieldInputBox1.Field.FieldDetail.FieldID == field.FieldDetail.FieldID)
                {
                    FieldInputBox1.SetUpFieldInput(Module.CoreController.CoreControlDetail, field, fieldElement);
                    FieldInputBox1.UnLock = false;
                    Navigate();
                }
            }
        }
        /// <summary>
        /// Entry point for selection changes. A cancel reselects the current field with element 1,
        /// and the old row is repainted before the new one is chosen.
        /// </summary>
        private void Module_UpdateSelectedHandler(IField field, IFieldElement fieldElement, bool next, bool cancel)
        {

            // While the module reports itself as outside, selection requests are ignored.
            if (Module.IsOutside == true) { return; }
            if (cancel)
            {
                field = Field;
                if (field == null) { return; }
                fieldElement = field.FieldElements[1];
            }
            DeselectDataRow();
            if (field == null) { return; }
            // Form groups and alternate-access fields are launched rather than edited; in a
            // top-level grid a field with a multiple index above 0 opens the multiple dialog
            // instead of a row.
            if (field.FieldDetail.GroupType == eGroupType.FormGroup || field.FieldDetail.AccessLevel == eAccessLevel.Alternate || field.FieldDetail.AccessLevel == eAccessLevel.AltVisible)
            {
                SelectLaunchDataRow(field, next);
                return;
            }
            if (MultipleIndex == 0 && field.FieldDetail.MultipleIndex > 0)
            {
                SelectMultipleOccurrenceDataRow(field);
                return;
            }
            SelectDataRow(field);
        }
        private void Module_RecordSavedHandler(IModule module)
        {
            // After a save, every field row is repainted from element 1, which updates the "** "
            // markers as well, and the current field is selected again so its editor is rebuilt.
            foreach (DataRow dataRow in gridControl.DataRows)
            {
                if (dataRow.Tag is IField)
                {
                    ChangeDataRowColour(dataRow, ((IField)dataRow.Tag ).FieldElements[1]);
                }
            }
            if (Field != null)
            {
                SelectDataRow(Field);
            }
        }

        #endregion
        #region Control Event Handler

        private void group_CollapsedChanged(object sender, EventArgs e)
        {
            // Only collapsing sets the flag; expanding leaves it false, so an expand click is
            // still read as a jump to that group.
            if (((Group)sender).Collapsed == true)
            {
                collapseExpand = true;
            }
        }
        private void gridControl_GroupManagerRow_ClickHandler(object sender, EventArgs e)
        {
            IField field = null;
            // The click that goes with a collapse only reselects the current field if it sits in
            // that group, to restore its editor, and then clears the flag.
            if (collapseExpand == true)
            {
                collapseExpand = false;
                if (currentDataRow == null) { return; }
                if (currentDataRow.ParentGroup == ((GroupManagerRow)sender).ParentGroup)
                {
                    SelectDataRow(Field);
                }
                return;
            }
            else if (sender is GroupManagerRow)
            {
                // The group's field is found by matching the header row's title text, so two
                // groups with the same header text resolve to whichever GetFieldByHeader returns.
                field = Module.Fields.GetFieldByHeader(((GroupManagerRow)sender).Title);
                if (field == null) { return; }
                if (Field == null || Field.FieldDetail.FieldKey != field.FieldDetail.FieldKey)
                {
                    NavigateField(field);
                }
            }
        }


        #endregion
        #region Grid Event Handler
        private void gridControl_InputXceedGridEscapeKeyPress(bool shiftKey)
        {
            WhenKeyEscape();
        }
        /// <summary>
        /// Shift+Enter from the grid moves back; a plain Enter moves forward.
        /// </summary>
        private void gridControl_InputXceedGridEnterKeyPress(bool shiftKey)
        {
            if (shiftKey)
            {
                WhenKeyShiftEnter();
                return;
            }
            WhenKeyEnter();
        }
        private void gridControl_ColumnCell_Click(object sender, EventArgs e)
        {
            OnFieldColumnHeaderClickEvent();
        }
        /// <summary>
        /// Clicking the row already being edited does nothing; any other field row is reached
        /// through NavigateField, which commits the current value first.
        /// </summary>
        private void DataCellSelect(IField field)
        {
            if (currentDataRow != null && currentDataRow.Tag is IField)
            {
                IField activeField = (IField)currentDataRow.Tag;
                if (activeField.FieldDetail.FieldKey == field.FieldDetail.FieldKey)
                {
                    return;
                }
            }
            NavigateField(field);
        }
        private void gridControl_DataCell_Click(object sender, EventArgs e)
        {
            // Clicks on rows that do not hold a field, such as group rows, are ignored.
            if ((((DataCell)sender).ParentRow.Tag is IField) == false) { return; }
            DataCellSelect((IField)((DataCell)sender).ParentRow.Tag);
        }
        private void gridControl_DataCell_MouseEnter(object sender, EventArgs e)
        {
            IField messageField = null;
            if (((Cell)sender).ParentRow.Tag is IField)
            {
                messageField = ((IField)((Cell)sender).ParentRow.Tag);
            }
            if (messageField == null) { return; }

            // The tooltip reads element 1 and shows "Display - Description" when the description
            // is not blank, for example "12 - Units", or just the display value otherwise.
            IFieldElement messageFieldElement = messageField.FieldElements[1];
            if (messageFieldElement == null) { return; }

            string message = messageFieldElement[eFieldValueKey.Display];
            if (messageFieldElement[eFieldValueKey.Description].Trim().Length > 0)
            {
                message = messageFieldElement[eFieldValueKey.Display] + " - " + messageFieldElement[eFieldValueKey.Description];
            }
            // One tooltip is attached to the whole grid and its text swapped as the mouse moves
            // between cells; MouseLeave sets it to an empty string.
            toolTip1.SetToolTip(gridControl, message );
        }
        private void gridControl_DataCell_MouseLeave(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(gridControl, "");
        }
        private void gridControl_DataCell_MouseDown(object sender, MouseEventArgs e)
        {
            // Ignored while the record is idle, for senders that are not cells, for rows without a
            // field and when there is no right-click menu.
            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle || (sender is Cell == false) || (((Cell)sender).ParentRow.Tag is IField == false) || RightClickMenu == null) { return; }
            // Any button selects the clicked field first; only then is a right click on a disabled
            // field given the menu.
            DataCellSelect((IField)((Cell)sender).ParentRow.Tag);

            if (e.Button == MouseButtons.Right)
            {
                Cell dataCell = sender as Cell;
                CellRow dataRow = dataCell.ParentRow;
                if (((dataRow.Tag is IField) == true) && (((IField)dataRow.Tag).FieldElements[1].FieldEnabled == eFieldEnabled.Disable))
                {
                    // The mouse position is turned from cell coordinates into grid coordinates so
                    // the menu opens where the user clicked.
                    RightClickMenu.Show(gridControl, dataCell.ClientPointToGrid(new Point(e.X, e.Y)));
                }
            }
        }
        private void gridControl_DataCell_EnteringEdit(object sender, EnteringEditEventArgs e)
        {
            // Editing is refused until a row has been selected, so clicks alone never open an
            // editor; selection goes through SelectDataRow.
            if (currentDataRow == null)
            {
                e.Cancel = true;
                return;
            }
            IField messageField = null;
            IField activeField = null;
            if (((Cell)sender).ParentRow.Tag is IField)
            {
                messageField = ((IField)((Cell)sender).ParentRow.Tag);
            }
            if (currentDataRow.Tag is IField)
            {
                activeField = ((IField)currentDataRow.Tag);
            }
            // A cell of another field trying to edit puts a plain TextEditor on the current row's
            // value cell, and the edit is refused below.
            if (messageField != null && activeField != null && messageField.FieldDetail.FieldID != activeField.FieldDetail.FieldID)
            {
                currentDataRow.Cells[COL_VALUE].CellEditorManager = new TextEditor();
            }
            if (messageField == null || activeField == null || messageField.FieldDetail.FieldID != activeField.FieldDetail.FieldID)
            {
                e.Cancel = true;
                return;
            }
            // The old editor is unhooked from ExecuteF2 and disposed before a new one is made, so
            // F2 events from it stop.
            if (FieldInputBox1 != null)
            {
                FieldInputBox1.ExecuteF2 -= new ExecuteF2Event(FieldInputBox1_ExecuteF2);
                FieldInputBox1.Dispose();
                FieldInputBox1 = null;
            }
            // An element missing at OccurrenceNumber refuses the edit rather than showing an empty
            // editor.
            IFieldElement fieldElement = messageField.FieldElements[OccurrenceNumber];
            if (fieldElement == null)
            {
                e.Cancel = true;
                return;
            }
            ((Cell)sender).ResetCellEditorManager();
            gridControl.Columns[COL_VALUE].ResetCellEditorManager();
            gridControl.Columns[COL_VALUE].ResetCellEditorDisplayConditions();
            FieldInputBox1 = new FieldInputBox();
            FieldInputBox1.ExecuteF2 += new ExecuteF2Event(FieldInputBox1_ExecuteF2);
            FieldInputBox1.ShowFieldHeader = false;
            FieldInputBox1.SetUpFieldInput(Module.CoreController.CoreControlDetail, messageField, fieldElement);
            // The editor takes the row's height so it fills the cell.
            FieldInputBox1.Height = ((Cell)sender).ParentRow.Height;
            if (fieldElement.FieldEnabled == eFieldEnabled.Disable)
            {
                FieldInputBox1.UnLock = false;
            }
            if (fieldElement.FieldDetail.FieldDataType == eFieldDataType.Note)
            {
                FieldInputBox1.ShowFullNote();
            }

            // The FieldInputBox is wrapped in an editor manager and handed back through the event
            // arguments; the grid shows it in the cell.
            Xceed.Grid.Editors.CellEditorManager cellEditorManager = new CellEditorManager(FieldInputBox1, "FakeText", true, false);
            e.CellEditorManager = cellEditorManager;
        }
        private void gridControl_DataCell_LeavingEdit(object sender, LeavingEditEventArgs e)
        {
            // While a row is selected, leaving edit is cancelled, which keeps the editor in the
            // value cell open.
            if (currentDataRow != null)
            {
                currentDataRow.Cells[COL_VALUE].ResetCellEditorManager();
                e.Cancel = true;
            }
        }


        private void gridControl_DataRow_HeightChanged(object sender, EventArgs e)
        {
            // Heights set in code are ignored; a height change made by the user on any row is
            // applied to all rows through ChangeRowHeight.
            if (changingRowHeight == true) { return; }
            Row row = null;
            if (sender is Row)
            {
                row = (Row)sender;
            }
            if (row == null) { return; }
            ChangeRowHeight(row.Height);
        }
        #endregion

        //public
        #region Public
        public void KeepSettings()
        {
            // Stores the three visible column widths and the header row height in user settings,
            // with the module ID as key suffix, for Build and SetUpColumns to read back.
            if (gridControl.Columns.Count == 0) { return; }
            Module.CoreController.CoreControlDetail.User.UserSettings["inputGrid_ColWH_" + Module.ModuleElement.ModuleID.ToString()] = gridControl.Columns[COL_HEADER].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["inputGrid_ColWV_" + Module.ModuleElement.ModuleID.ToString()] = gridControl.Columns[COL_VALUE].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["inputGrid_ColWD_" + Module.ModuleElement.ModuleID.ToString()] = gridControl.Columns[COL_DESCRIPTION].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["inputGrid_RowH_" + Module.ModuleElement.ModuleID.ToString()] = columnManagerRow1.Height.ToString();
        }
        /// <summary>
        /// Must run once before other members: it sets the controller, module, multiple index and
        /// occurrence, and hooks the module's nine events, which Close or Dispose remove again.
        /// </summary>
        public void Build(ICoreController coreController, IModule module, long multipleIndex, int occurrence)
        {
            DateTime Start = System.DateTime.Now;


            CoreController = coreController;
            Module = module;
            MultipleIndex = multipleIndex;
            OccurrenceNumber = occurrence;
            Module.UpdateRecordState += new UpdateRecordStateEventHandler(Module_UpdateRecordStateHandler);
            Module.UpdateGroupCount += new UpdateGroupCountEventHandler(Module_UpdateGroupCountHandler);
            Module.UpdateHeader += new UpdateHeaderEventHandler(Module_UpdateHeaderHandler);
            Module.UpdateValue += new UpdateValueEventHandler(Module_UpdateValueHandler);
            Module.UpdateInput += new UpdateInputEventHandler(Module_UpdateInputHandler);
            Module.UpdateStatus += new UpdateStatusEventHander(Module_UpdateStatusHandler);
            Module.UpdateEnabled += new UpdateEnabledEventHandler(Module_UpdateEnabledHandler);
            Module.UpdateSelected += new UpdateSelectedEventHandler(Module_UpdateSelectedHandler);
            Module.RecordSaved += new RecordSavedEventHandler(Module_RecordSavedHandler);
            // The profile's font size string goes through ParseInteger and then SetFontSize, where
            // anything below 8 becomes 8.
            SetFontSize(cCommonMethods.ParseInteger(module.CoreController.CoreControlDetail.Profile.GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize)));

            // Build the Grid
            this.gridControl.BeginInit();
            // Set while the grid is built so that height events from new rows do not trigger
            // ChangeRowHeight.
            this.changingRowHeight = true;
            this.gridControl.AllowCellNavigation = true;
            this.gridControl.BorderStyle = BorderStyle.FixedSingle;
            // The editor is shown only in the current cell, so there is at most one FieldInputBox
            // on screen.
            this.gridControl.CellEditorDisplayConditions = CellEditorDisplayConditions.CellIsCurrent;
            this.gridControl.FixedColumnSplitter.AllowRepositioning = false;
            this.gridControl.HideSelection = true;
            this.gridControl.SelectionMode = SelectionMode.None;
            this.gridControl.ShowFocusRectangle = false;
            this.gridControl.UIStyle = Xceed.UI.UIStyle.WindowsXP;
            this.gridControl.RowSelectorPane.Visible = true;

            this.columnManagerRow1.AllowSort = false;
            this.columnManagerRow1.AllowColumnReorder = false;
            this.columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.WhenFixedColumnsExist;
            this.columnManagerRow1.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);
            SetUpColumns();

            foreach (Cell cell in this.columnManagerRow1.Cells)
            {
                cell.Click += new EventHandler(gridControl_ColumnCell_Click);
            }

            // One pass over the module's fields in order; AddRow decides which fields get a row,
            // so row order follows field order.
            foreach (IField field in module.Fields)
            {
                AddRow(field);
            }
            // Grouping by the hidden GrpID column runs once all rows exist, so each row falls
            // under the header of its group.
            AddGroup();

            // Set Height of the Rows
            ChangeRowHeight(cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["inputGrid_RowH_" + Module.ModuleElement.ModuleID.ToString()], 20));
            this.gridControl.EndInit();
            this.changingRowHeight = false;

            DateTime Stop = System.DateTime.Now;
            TimeSpan time = Stop.Subtract(Start);

        }
        /// <summary>
        /// Removes the same nine module handlers that Build adds; removing a handler that is not
        /// attached does nothing, so calling this before Dispose does no harm.
        /// </summary>
        public void Close()
        {
            Module.UpdateRecordState -= new UpdateRecordStateEventHandler(Module_UpdateRecordStateHandler);
            Module.UpdateGroupCount -= new UpdateGroupCountEventHandler(Module_UpdateGroupCountHandler);
            Module.UpdateHeader -= new UpdateHeaderEventHandler(Module_UpdateHeaderHandler);
            Module.UpdateValue -= new UpdateValueEventHandler(Module_UpdateValueHandler);
            Module.UpdateInput -= new UpdateInputEventHandler(Module_UpdateInputHandler);
            Module.UpdateStatus -= new UpdateStatusEventHander(Module_UpdateStatusHandler);
            Module.UpdateEnabled -= new UpdateEnabledEventHandler(Module_UpdateEnabledHandler);
            Module.UpdateSelected -= new UpdateSelectedEventHandler(Module_UpdateSelectedHandler);
            Module.RecordSaved -= new RecordSavedEventHandler(Module_RecordSavedHandler);
        }
        #endregion

        // Private
        #region Add Column
        private void SetUpColumns()
        {
            // Column order here sets the COL_ indexes. GrpID is hidden and only feeds grouping;
            // Value is the only column that is not read-only.
            gridControl.Columns.Clear();
            AddColumn("GrpID", "", false, true, 0, 0);
            // Status and Trigger get a maximum equal to their width, 17 and 20, so they cannot
            // grow; a maximum of 0 leaves the other columns without a limit.
            AddColumn("Status", "", true, true, 17, 17);
            AddColumn("Trigger", "", true, true, 20, 20);
            // Header, Value and Desc widths come from user settings, with 150 passed as the
            // default for each.
            AddColumn("Header", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Header], true, true, 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["inputGrid_ColWH_" + Module.ModuleElement.ModuleID.ToString()], 150));
            AddColumn("Value", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Value], true, false, 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["inputGrid_ColWV_" + Module.ModuleElement.ModuleID.ToString()], 150));
            AddColumn("Desc", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Description], true, true, 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["inputGrid_ColWD_" + Module.ModuleElement.ModuleID.ToString()], 150));
        }
        private void AddColumn(string columnName, string title, bool visible, bool readOnly, int maxWidth, int colWidth)
        {
            Column column = new Column(columnName);
            column.Title = title;
            column.Tag = true;
            column.Visible = visible;
            // Hidden columns keep the grid's defaults; width, alignment and the sorting and
            // grouping locks apply only to shown columns.
            if (visible)
            {
                column.ReadOnly = readOnly;
                column.MinWidth = 20;
                if (maxWidth > 0)
                {
                    column.MaxWidth = maxWidth;
                }
                column.Width = colWidth;
                column.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
                column.VerticalAlignment = VerticalAlignment.Center;
                column.WordWrap = false;
                column.CanBeGrouped = false;
                column.CanBeSorted = false;
            }
            gridControl.Columns.Add(column);
        }
        #endregion
        #region Add Row
        private void AddRow(IField field)
        {
            // Invisible fields get no row. Ordinary fields get an edit row, multiple headers a
            // hidden row only in the top-level grid, and any other group type nothing.
            if (field.FieldDetail.FieldVisible == eFieldVisible.INVISIBLE) { return; }
            switch (field.FieldDetail.GroupType)
            {
                case eGroupType.NONE:
                    AddRow_Field(field);
                    break;
                case eGroupType.MULTI_HEADER:
                    if (MultipleIndex == 0)
                    {
                        AddRow_Multi(field);
                    }
                    break;
                default:
                    break;
            }
        }
        private void AddGroup()
        {
            // One group template grouped on the GrpID column; its header rows show the group's
            // title and their clicks navigate to that group.
            Group group = new Group();
            GroupManagerRow groupManagerRow = new GroupManagerRow();

            group.GroupBy = "GrpID";
            group.SideMargin.Width = 0;
            group.VerticalAlignment = VerticalAlignment.Center;
            group.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            group.CollapsedChanged += new EventHandler(group_CollapsedChanged);

            // Group headers use the bold form of the first column's font.
            groupManagerRow.Font = new Font(gridControl.Columns[0].Font.FontFamily, gridControl.Columns[0].Font.Size, FontStyle.Bold);
            groupManagerRow.BackColor = Color.LightSteelBlue;
            groupManagerRow.TitleFormat = "%GROUPTITLE%";
            groupManagerRow.Click += new EventHandler(gridControl_GroupManagerRow_ClickHandler);
            // Group header heights feed the same handler, so resizing a header resizes every row.
            groupManagerRow.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);

            group.HeaderRows.Add(groupManagerRow);

            gridControl.GroupTemplates.Add(group);
            gridControl.UpdateGrouping();


        }
        private void AddRow_Multi(IField field)
        {
            // Rows with access level None, Grouper or Alternate are skipped. The row is hidden and
            // only has a click handler, but FindGridDataRow can still find it.
            if (field.FieldDetail.AccessLevel == eAccessLevel.None || field.FieldDetail.AccessLevel == eAccessLevel.Grouper || field.FieldDetail.AccessLevel == eAccessLevel.Alternate) { return; }

            DataRow dataRow = gridControl.DataRows.AddNew();
            foreach (DataCell cell in dataRow.Cells)
            {
                cell.Click += new EventHandler(gridControl_DataCell_Click);
            }

            dataRow.Cells[COL_GROUP].Value = GetGroupHeader(field.FieldDetail.GroupID);
            dataRow.Tag = field;

            dataRow.Visible = false;

            dataRow.EndEdit();
        }
        private void AddRow_Field(IField field)
        {
            // Rows are added for fields of this grid's multiple index or for field groups, and
            // never for access levels None, Grouper or Alternate.
            if (field.FieldDetail.MultipleIndex != MultipleIndex && field.FieldDetail.FieldDataType != eFieldDataType.FieldGroup) { return; }
            if (field.FieldDetail.AccessLevel == eAccessLevel.None || field.FieldDetail.AccessLevel == eAccessLevel.Grouper || field.FieldDetail.AccessLevel == eAccessLevel.Alternate) { return; }

            DataRow dataRow = gridControl.DataRows.AddNew();
            foreach (DataCell cell in dataRow.Cells)
            {
                cell.Click += new EventHandler(gridControl_DataCell_Click);
                cell.MouseEnter += new EventHandler(gridControl_DataCell_MouseEnter);
                cell.MouseLeave += new EventHandler(gridControl_DataCell_MouseLeave);
                cell.MouseDown += new MouseEventHandler(gridControl_DataCell_MouseDown);
                cell.EnteringEdit += new EnteringEditEventHandler(gridControl_DataCell_EnteringEdit);
                cell.LeavingEdit += new LeavingEditEventHandler(gridControl_DataCell_LeavingEdit);
            }
            // Row height changes made by dragging this row are shared with all rows.
            dataRow.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);
            dataRow.Cells[COL_GROUP].Value = GetGroupHeader(field.FieldDetail.GroupID);
            // Status, Trigger and Header cells cannot become current, so cell navigation and
            // editing land on the value cell.
            dataRow.Cells[COL_STATUS].CanBeCurrent = false;
            
            dataRow.Cells[COL_STATUS].BackColor = SystemColors.ButtonFace;
            dataRow.Cells[COL_STATUS].BackgroundImageAlignment = ContentAlignment.MiddleCenter;
            dataRow.Cells[COL_STATUS].BackgroundImageStyle = ImageStyle.Align;
            if (field.FieldDetail.OriginalFieldStatus != eFieldStatus.None)
            {
                dataRow.Cells[COL_STATUS].BackgroundImage = imglStatus.Images[(int)field.FieldDetail.OriginalFieldStatus - 1];
            }

            dataRow.Cells[COL_TRIGGER].CanBeCurrent = false;
            dataRow.Cells[COL_TRIGGER].BackColor = SystemColors.ButtonFace;
            dataRow.Cells[COL_TRIGGER].BackgroundImageAlignment = ContentAlignment.MiddleCenter;
            dataRow.Cells[COL_TRIGGER].BackgroundImageStyle = ImageStyle.Align;
            if (field.FieldDetail.FieldTrigger != eFieldTrigger.None)
            {
                // Trigger images are indexed as trigger value minus one, like status images; None
                // leaves the cell blank.
                dataRow.Cells[COL_TRIGGER].BackgroundImage = imglTrigger.Images[(int)field.FieldDetail.FieldTrigger - 1];
            }

            dataRow.Cells[COL_HEADER].CanBeCurrent = false;
            dataRow.Cells[COL_HEADER].BackColor = SystemColors.ButtonFace;
            dataRow.Cells[COL_HEADER].Value = field.FieldDetail.UserHeader;
            dataRow.Cells[COL_VALUE].BackColor = SystemColors.Window;
            dataRow.Cells[COL_DESCRIPTION].BackColor = SystemColors.Window;

            // Field groups get the steel blue of group rows and disabled fields light grey,
            // matching the colours ChangeDataRowColour uses later.
            if (field.FieldDetail.FieldDataType == eFieldDataType.FieldGroup)
            {
                dataRow.Cells[COL_HEADER].BackColor = Color.LightSteelBlue;
                dataRow.Cells[COL_VALUE].BackColor = Color.LightSteelBlue;
                dataRow.Cells[COL_DESCRIPTION].BackColor = Color.LightSteelBlue;
            }
            else if (field.FieldDetail.OriginalFieldEnabled == eFieldEnabled.Disable)
            {
                dataRow.Cells[COL_VALUE].BackColor = Color.LightGray;
                dataRow.Cells[COL_DESCRIPTION].BackColor = Color.LightGray;
            }

            // The Tag is set last; every handler relies on it to map the row back to its field.
            dataRow.Tag = field;
            dataRow.EndEdit();
        }

        #endregion

        /// <summary>
        /// Group text for the hidden GrpID column; a group without a header field gives an empty
        /// string, so such rows share one unnamed group.
        /// </summary>
        private string GetGroupHeader(int groupID)
        {
            IField groupHeaderField = Module.Fields.GetGroupHeaderField(groupID);
            if (groupHeaderField != null)
            {
                return groupHeaderField.FieldDetail.UserHeader;
            }
            return "";
        }

        private void ChangeRowHeight(int height)
        {
            // The flag brackets the call so the HeightChanged events it causes do not call back
            // into this method.
            this.changingRowHeight = true;
            cChangeGridRowHeight.Execute(gridControl, columnManagerRow1, height);
            this.changingRowHeight = false;
        }
        #region Keys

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
        /// Set when a key is suppressed; the next character message is then swallowed, and any
        /// other message clears it.
        /// </summary>
        private bool removePendingChars;

        /// <summary>
        /// Sees key messages before the child controls do. Key-down and key-up become KeyEventArgs
        /// with the current modifiers; handled keys stop here, and characters from suppressed keys
        /// are dropped on arrival.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            bool isChar = m.Msg == WM_CHAR || m.Msg == WM_SYSCHAR || m.Msg == WM_IME_CHAR;
            // A character message arriving while the flag is set is eaten, returning true so the
            // editor never sees it, and the flag is cleared.
            if (isChar && removePendingChars) { removePendingChars = false; return true; }
            if (!isChar) { removePendingChars = false; }
            KeyEventArgs keyEventArgs = null;
            if (m.Msg != WM_CHAR && m.Msg != WM_SYSCHAR && m.Msg != WM_IME_CHAR)
            {
                keyEventArgs = new KeyEventArgs((Keys)(int)m.WParam | ModifierKeys);
                if (m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN)
                {
                    TrappedKeyDown(keyEventArgs);
                }
                else if (m.Msg == WM_KEYUP || m.Msg == WM_SYSKEYUP)
                {
                    TrappedKeyUp(keyEventArgs);
                }
                // Suppression only sets the flag; the three calls share one flag, so they have the
                // effect of a single call.
                if (keyEventArgs.SuppressKeyPress)
                {
                    RemovePendingMessages(WM_CHAR, WM_CHAR);
                    RemovePendingMessages(WM_SYSCHAR, WM_SYSCHAR);
                    RemovePendingMessages(WM_IME_CHAR, WM_IME_CHAR);
                }
                // A handled key stops here; anything else, including all character messages, goes
                // to the base key preview.
                if (keyEventArgs.Handled)
                {
                    return keyEventArgs.Handled;
                }
            }
            return base.ProcessKeyPreview(ref m);
        }
        private void RemovePendingMessages(int msgMin, int msgMax)
        {
            // user32 PeekMessage does not exist under Mono: the character message already queued for this
            // key is dropped by ProcessKeyPreview when it arrives (removePendingChars).
            removePendingChars = true;
        }
        private void TrappedKeyDown(KeyEventArgs e)
        {
            // While the record is idle no keys are trapped, so they reach the grid and editor
            // unchanged.
            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle) { return; }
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
                WhenKeyPageUp();
                e.Handled = true;
                e.SuppressKeyPress = true;
                return;
            }
            else if(e.KeyCode == Keys.PageDown)
            {
                WhenKeyPageDown();
                e.Handled = true;
                e.SuppressKeyPress = true;
                return;
            }
        }
        private void TrappedKeyUp(KeyEventArgs e)
        {
            // Up and Down are acted on at key release, so holding a key down moves only once, when
            // it is let go.
            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle) { return; }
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
        #endregion
        #region Destructor
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components, then removes every handler hooked by Build,
            // AddRow_Field, AddGroup and the constructor, and frees the editor and the right-click
            // menu.
            if (disposing && components != null) { components.Dispose(); }
            if (disposing)
            {
                // Module is null if Build never ran, so there are no module handlers to remove.
                if (Module != null)
                {
                    Module.UpdateRecordState -= new UpdateRecordStateEventHandler(Module_UpdateRecordStateHandler);
                    Module.UpdateGroupCount -= new UpdateGroupCountEventHandler(Module_UpdateGroupCountHandler);
                    Module.UpdateHeader -= new UpdateHeaderEventHandler(Module_UpdateHeaderHandler);
                    Module.UpdateValue -= new UpdateValueEventHandler(Module_UpdateValueHandler);
                    Module.UpdateInput -= new UpdateInputEventHandler(Module_UpdateInputHandler);
                    Module.UpdateStatus -= new UpdateStatusEventHander(Module_UpdateStatusHandler);
                    Module.UpdateEnabled -= new UpdateEnabledEventHandler(Module_UpdateEnabledHandler);
                    Module.UpdateSelected -= new UpdateSelectedEventHandler(Module_UpdateSelectedHandler);
                    Module.RecordSaved -= new RecordSavedEventHandler(Module_RecordSavedHandler);
                }
                CoreController = null;
                Module = null;
                NavigationMoveField = null;
                currentDataRow = null;

                if (gridControl != null)
                {
                    gridControl.InputXceedGridEscapeKeyPress -= new InputXceedGridEscapeKeyPressEvent(gridControl_InputXceedGridEscapeKeyPress);
                    gridControl.InputXceedGridEnterKeyPress -= new InputXceedGridEnterKeyPressEvent(gridControl_InputXceedGridEnterKeyPress);
                    if (columnManagerRow1 != null)
                    {
                        columnManagerRow1.HeightChanged -= new EventHandler(gridControl_DataRow_HeightChanged);
                    }
                    foreach (Group group in gridControl.GroupTemplates)
                    {
                        foreach (GroupManagerRow groupManagerRow in group.HeaderRows)
                        {
                            groupManagerRow.Click -= new EventHandler(gridControl_GroupManagerRow_ClickHandler);
                            groupManagerRow.HeightChanged -= new EventHandler(gridControl_DataRow_HeightChanged);
                        }
                        group.CollapsedChanged -= new EventHandler(group_CollapsedChanged);
                    }
                    // Reads columnManagerRow1 without a null check, unlike the HeightChanged
                    // removal above.
                    foreach (Cell cell in this.columnManagerRow1.Cells)
                    {
                        cell.Click -= new EventHandler(gridControl_ColumnCell_Click);
                    }
                    foreach (DataRow dataRow in gridControl.DataRows)
                    {
                        foreach (DataCell cell in dataRow.Cells)
                        {
                            cell.Click -= new EventHandler(gridControl_DataCell_Click);
                            cell.MouseEnter -= new EventHandler(gridControl_DataCell_MouseEnter);
                            cell.MouseLeave -= new EventHandler(gridControl_DataCell_MouseLeave);
                            cell.MouseDown -= new MouseEventHandler(gridControl_DataCell_MouseDown);
                            cell.EnteringEdit -= new EnteringEditEventHandler(gridControl_DataCell_EnteringEdit);
                            cell.LeavingEdit -= new LeavingEditEventHandler(gridControl_DataCell_LeavingEdit);
                        }
                        dataRow.HeightChanged -= new EventHandler(gridControl_DataRow_HeightChanged);
                    }
                    // The grid is cleared and disposed only after its row and cell handlers are
                    // unhooked.
                    gridControl.Clear();
                    gridControl.Dispose();
                }

                // The editor is disposed separately because each EnteringEdit call made it outside
                // the designer's component container.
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
        #endregion
    }
}
