/*
 * Provides an editing panel for one numbered project data field: its title, status and default
 * value and, for field indexes of 13 or less, a grid of lookup rows that are edited one at a time
 * in a detail pane. The constructor builds the controls, wires their events and calls Build. Build
 * reads DataFieldIndex from MaintenanceElements and picks the layout. The host drives record-level
 * work through ExecuteAction. The grid drives row-level work through its occurrence-select event,
 * which dispatches to InsertRow, EditRow, KeepRow, CancelRow and RemoveRow. Row data lives in
 * MaintenanceElements.MaintenanceMultipleList[DataFieldIndex], addressed by column name and
 * occurrence, and those methods share OccurrenceNumber and IsNewListItem to track the row open in
 * the pane.
 */
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.WinRecs.EditEngineControls;


namespace LORLANIX.WinRecs;
public class ProjectDataField : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
{
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Panel pnlTop;
    private System.Windows.Forms.Panel pnlGrid;
    private MaintenanceMultipleGrid maintenanceMultipleGrid1;
    private System.Windows.Forms.Panel pnlFields;
    private MaintenanceInputBox mibDataFieldDefault;
    private System.Windows.Forms.Label lblDataFieldDefault;
    private MaintenanceInputBox mibDataFieldState;
    private System.Windows.Forms.Label lblDataFieldState;
    private MaintenanceInputBox mibDataFieldTitle;
    private System.Windows.Forms.Label lblDataFieldTitle;
    private System.Windows.Forms.Panel pnlInterchange;
    private MaintenanceInterchange maintenanceInterchange1;
    private System.Windows.Forms.Splitter splitter1;
    private System.Windows.Forms.Panel pnlLookUpFields;
    private MaintenanceInputBox mibValidTo;
    private MaintenanceInputBox mibValidFrom;
    private MaintenanceInputBox mibLookUpNote;
    private MaintenanceInputBox mibValidateDescription;
    private MaintenanceInputBox mibUserDescription;
    private MaintenanceInputBox mibValidateCode;
    private MaintenanceInputBox mibUserCode;
    private System.Windows.Forms.Label lblValidTo;
    private System.Windows.Forms.Label lblValidFrom;
    private System.Windows.Forms.Label lblLookUpNote;
    private System.Windows.Forms.Label lblUserDescription;
    private System.Windows.Forms.Label lblDefaultDescription;
    private System.Windows.Forms.Label lblValidationCode;
    private System.Windows.Forms.Label lblUserDisplayCode;
    private MaintenanceInputBox mibInterfaceOut;
    private System.Windows.Forms.Label lblInterfaceOut;

    /// <summary>
    /// InitializeComponent must run first because Build configures the controls it creates. The
    /// properties must be assigned before Build, which reads CoreController and DataFieldIndex from
    /// MaintenanceElements.
    /// </summary>
    public ProjectDataField(IMaintenanceElements maintenanceElements, string questionIndex)
    {
        InitializeComponent();

        MaintenanceElements = maintenanceElements;
        QuestionIndex = questionIndex;
        IsNewListItem = false;

        Build();

        // Every input box reports focus to one handler, which forwards the box to the host through
        // OnMaintenanceFieldFocus.
        mibDataFieldTitle.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
        mibDataFieldState.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
        mibDataFieldDefault.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
        mibUserCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
        mibValidateCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
        mibUserDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
        mibValidateDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
        mibLookUpNote.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
        mibValidFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
        mibValidTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
        mibInterfaceOut.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

        // Any edit in any box sets IsUpdated. Fill clears it again at its end.
        mibDataFieldTitle.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
        mibDataFieldState.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
        mibDataFieldDefault.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
        mibUserCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
        mibValidateCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
        mibUserDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
        mibValidateDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
        mibLookUpNote.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
        mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
        mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
        mibInterfaceOut.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);

        // Insert, edit, keep, cancel and remove requests from the grid all arrive through this
        // single event.
        maintenanceMultipleGrid1.MaintenanceMultipleOccurrenceSelect += new MaintenanceMultipleOccurrenceSelectEvent(maintenanceMultipleGrid1_MaintenanceMultipleOccurrenceSelect);

        // With the splitter hidden, the fields pane and the interchange pane cannot be resized by
        // the user.
        this.splitter1.Visible = false;
    }

    private IMaintenanceElements MaintenanceElements { get; set; }
    /// <summary>
    /// Set once in Build. It selects the multiple list used for rows and the numeric suffix of the
    /// header keys, so index 7 reads "DataFieldHeader7".
    /// </summary>
    private int DataFieldIndex { get; set; }
    /// <summary>
    /// The grid occurrence currently loaded in the detail pane. A value of 0 means no row is open,
    /// and RemoveValues resets it to 0.
    /// </summary>
    private int OccurrenceNumber { get; set; }
    private string QuestionIndex { get; set; }
    /// <summary>
    /// True only from InsertRow until the row is kept, cancelled or removed. CancelRow uses it to
    /// delete an inserted row instead of reverting it.
    /// </summary>
    private Boolean IsNewListItem { get; set; }

    /// <summary>
    /// Configures each input's type and length limit, then chooses between the plain layout and the
    /// lookup-grid layout based on DataFieldIndex.
    /// </summary>
    private void Build()
    {
        VisibleProgressBar = false;
        VisibleMessageView = false;
        VisibleStatusBar = true;

        mibDataFieldTitle.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
        mibDataFieldTitle.MaxLength = 100;

        // The state box is a combo filled from the LU_Maintenance lookup, section FieldStatus, and
        // shows code plus description.
        mibDataFieldState.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserCodeDescription, 30, "LU_Maintenance", "FieldStatus"));

        mibUserCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
        mibUserCode.MaxLength = 50;

        mibValidateCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
        mibValidateCode.MaxLength = 50;

        mibUserDescription.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
        mibUserDescription.MaxLength = 255;

        mibValidateDescription.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
        mibValidateDescription.MaxLength = 255;

        mibLookUpNote.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
        mibLookUpNote.MaxLength = 255;

        mibValidFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));

        mibValidTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));

        mibInterfaceOut.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
        mibInterfaceOut.MaxLength = 50;

        // Overrides the designer's true. A Remove action from the grid is still handled in the
        // occurrence-select handler.
        maintenanceMultipleGrid1.AllowRemove = false;

        // The index arrives as a string element and is parsed to an integer.
        DataFieldIndex = cCommonMethods.ParseInteger(MaintenanceElements["DataFieldIndex"]);

        // For example, index 14 hides the grid and lookup panes and makes the default a free-text
        // box of up to 50 characters. Index 5 makes the default a combo over LU_ProjectDataField
        // section "5", with a FilterLink clause on the current RecordID, and builds the grid from
        // list 5.
        if (DataFieldIndex > 13)
        {
            this.pnlGrid.Visible = false;
            this.pnlLookUpFields.Visible = false;

            mibDataFieldDefault.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibDataFieldDefault.MaxLength = 50;
        }
        else
        {
            this.pnlGrid.Visible = true;
            this.pnlLookUpFields.Visible = true;

            mibDataFieldDefault.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserCodeDescription, 35, "LU_ProjectDataField", DataFieldIndex.ToString(), " FilterLink = " + cCommonMethods.FormatVarchar(MaintenanceElements.RecordID.ToString())));

            // The multiple list is only touched for indexes of 13 or less. Every row method below
            // assumes this layout.
            maintenanceMultipleGrid1.Build(MaintenanceElements.MaintenanceMultipleList[DataFieldIndex]);
        }
    }

    /// <summary>
    /// Appends a new slot to every column's value collection, so the occurrence number supplied by
    /// the grid must match the slot that New() adds.
    /// </summary>
    private void InsertRow(int occurrenceNumber)
    {
        IsNewListItem = true;
        OccurrenceNumber = occurrenceNumber;

        foreach (cMaintenanceMultipleGridField field in MaintenanceElements.MaintenanceMultipleList[DataFieldIndex])
        {
            field.MaintenanceMultipleGridFieldValues.New();
        }

        // Prepares the interchange data for the new occurrence. FillInterfaceValue reads this data
        // right after.
        MaintenanceElements.MaintenanceMultipleList[DataFieldIndex].SetUpInterfaceIn(occurrenceNumber);

        // The new row's RecordID system value is given the next key from the data-access layer, so
        // each inserted row gets its own key.
        MaintenanceElements.MaintenanceMultipleList[DataFieldIndex]["RecordID"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System] =
            cDataAccess.GetInstance().GetNextLookUpKey().ToString();

        FillValues();
        FillInterfaceValue();

        maintenanceMultipleGrid1.InsertRow(MaintenanceElements.MaintenanceMultipleList[DataFieldIndex], occurrenceNumber);
        // Must come after FillValues, which ends by locking the pane.
        UnLock(true);
    }

    /// <summary>
    /// Loads an existing row into the pane and marks it as not new, so a later cancel reverts the
    /// row instead of deleting it.
    /// </summary>
    private void EditRow(int occurrenceNumber)
    {
        IsNewListItem = false;
        OccurrenceNumber = occurrenceNumber;

        FillValues();
        FillInterfaceValue();

        maintenanceMultipleGrid1.EditRow(occurrenceNumber);

        UnLock(true);
    }

    /// <summary>
    /// KeepValues as written always returns true, so the row is always committed. Values go into
    /// the list first, the grid then redraws the row from that list, and finally the pane is
    /// cleared and OccurrenceNumber is reset to 0.
    /// </summary>
    private void KeepRow()
    {
        if (KeepValues())
        {
            maintenanceMultipleGrid1.KeepSettings();

            maintenanceMultipleGrid1.KeepRow(MaintenanceElements.MaintenanceMultipleList[DataFieldIndex], OccurrenceNumber);

            RemoveValues();
        }
    }

    /// <summary>
    /// A freshly inserted row is discarded completely. An existing row is handed back to the grid
    /// to restore its display, and the pane is then cleared.
    /// </summary>
    private void CancelRow()
    {
		if (IsNewListItem)
		{
			RemoveRow(OccurrenceNumber);
		}
		else
		{
			maintenanceMultipleGrid1.CancelRow(MaintenanceElements.MaintenanceMultipleList[DataFieldIndex], OccurrenceNumber);
			RemoveValues();
		}
	}

    /// <summary>
    /// An occurrence of 0 means no row, so the data removal is skipped but the pane is still
    /// cleared. Interchange data is removed before the column slots, and the grid row is removed
    /// last.
    /// </summary>
    private void RemoveRow(int occurrenceNumber)
    {
        if (occurrenceNumber > 0)
        {
            MaintenanceElements.MaintenanceMultipleList[DataFieldIndex].RemoveInterfaceIn(occurrenceNumber);

            foreach (cMaintenanceMultipleGridField field in MaintenanceElements.MaintenanceMultipleList[DataFieldIndex])
            {
                field.MaintenanceMultipleGridFieldValues.Remove(occurrenceNumber);
            }

            maintenanceMultipleGrid1.RemoveRow(occurrenceNumber);
        }

        RemoveValues();
    }

    /// <summary>
    /// Copies each column's System value for the open occurrence into its box. With no row open
    /// (OccurrenceNumber below 1), it returns and leaves the boxes unchanged.
    /// </summary>
    private void FillValues()
    {
        if (OccurrenceNumber < 1)
            return;

        mibUserCode.InputText =
            MaintenanceElements.MaintenanceMultipleList[DataFieldIndex]["UserCode"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System];

        mibValidateCode.InputText =
            MaintenanceElements.MaintenanceMultipleList[DataFieldIndex]["ValidateCode"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System];

        mibUserDescription.InputText =
            MaintenanceElements.MaintenanceMultipleList[DataFieldIndex]["UserDescription"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System];

        mibValidateDescription.InputText =
            MaintenanceElements.MaintenanceMultipleList[DataFieldIndex]["ValidateDescription"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System];

        mibLookUpNote.InputText =
            MaintenanceElements.MaintenanceMultipleList[DataFieldIndex]["LookUpNote"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System];

        mibValidFrom.InputText =
            MaintenanceElements.MaintenanceMultipleList[DataFieldIndex]["ValidFrom"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System];

        mibValidTo.InputText =
            MaintenanceElements.MaintenanceMultipleList[DataFieldIndex]["ValidTo"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System];

        mibInterfaceOut.InputText =
            MaintenanceElements.MaintenanceMultipleList[DataFieldIndex]["InterfaceOut"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System];

        // Leaves the pane read-only. InsertRow and EditRow unlock it afterwards.
        UnLock(false);
    }

    /// <summary>
    /// Loads the first sub-interface entry of the open occurrence into the interchange control.
    /// </summary>
    private void FillInterfaceValue()
    {
        maintenanceInterchange1.Build(MaintenanceElements, MaintenanceElements.MaintenanceMultipleList[DataFieldIndex].GetSubInterfaceIn(OccurrenceNumber)[0]);
    }

    /// <summary>
    /// Writes the same text to both the System and Display slots of each column, so the grid shows
    /// exactly what was typed, dates included. No validation is done here.
    /// </summary>
    private Boolean KeepValues()
    {
        MaintenanceElements.MaintenanceMultipleList[DataFieldIndex]["UserCode"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System] =
            mibUserCode.InputText;

        MaintenanceElements.MaintenanceMultipleList[DataFieldIndex]["UserCode"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.Display] =
            mibUserCode.InputText;

        MaintenanceElements.MaintenanceMultipleList[DataFieldIndex]["ValidateCode"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System] =
            mibValidateCode.InputText;

        MaintenanceElements.MaintenanceMultipleList[DataFieldIndex]["ValidateCode"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.Display] =
            mibValidateCode.InputText;

        MaintenanceElements.MaintenanceMultipleList[DataFieldIndex]["UserDescription"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System] =
            mibUserDescription.InputText;

        MaintenanceElements.MaintenanceMultipleList[DataFieldIndex]["UserDescription"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.Display] =
            mibUserDescription.InputText;

        MaintenanceElements.MaintenanceMultipleList[DataFieldIndex]["ValidateDescription"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System] =
            mibValidateDescription.InputText;

        MaintenanceElements.MaintenanceMultipleList[DataFieldIndex]["ValidateDescription"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.Display] =
            mibValidateDescription.InputText;

        MaintenanceElements.MaintenanceMultipleList[DataFieldIndex]["LookUpNote"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System] =
            mibLookUpNote.InputText;

        MaintenanceElements.MaintenanceMultipleList[DataFieldIndex]["LookUpNote"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.Display] =
            mibLookUpNote.InputText;

        MaintenanceElements.MaintenanceMultipleList[DataFieldIndex]["ValidFrom"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System] =
            mibValidFrom.InputText;

        MaintenanceElements.MaintenanceMultipleList[DataFieldIndex]["ValidFrom"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.Display] =
            mibValidFrom.InputText;

        MaintenanceElements.MaintenanceMultipleList[DataFieldIndex]["ValidTo"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System] =
            mibValidTo.InputText;

        MaintenanceElements.MaintenanceMultipleList[DataFieldIndex]["ValidTo"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.Display] =
            mibValidTo.InputText;

        MaintenanceElements.MaintenanceMultipleList[DataFieldIndex]["InterfaceOut"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System] =
            mibInterfaceOut.InputText;

        MaintenanceElements.MaintenanceMultipleList[DataFieldIndex]["InterfaceOut"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.Display] =
            mibInterfaceOut.InputText;

        return true;
    }

    /// <summary>
    /// Returns the pane to its idle state: no open row, not new, boxes emptied, interchange cleared
    /// and all inputs disabled.
    /// </summary>
    private void RemoveValues()
    {
        IsNewListItem = false;
        OccurrenceNumber = 0;

        mibUserCode.InputText = "";
        mibValidateCode.InputText = "";
        mibUserDescription.InputText = "";
        mibValidateDescription.InputText = "";
        mibLookUpNote.InputText = "";
        mibValidFrom.InputText = "";
        mibValidTo.InputText = "";

        this.maintenanceInterchange1.Clear();

        UnLock(false);
    }

    /// <summary>
    /// Enables or disables only the row-detail boxes and the interchange control. The title, state
    /// and default boxes get their enabled state from cSetXceedControlsRecordState.
    /// </summary>
    private void UnLock(Boolean unlock)
    {
        mibUserCode.EnableControl(unlock);
        mibValidateCode.EnableControl(unlock);
        mibUserDescription.EnableControl(unlock);
        mibValidateDescription.EnableControl(unlock);
        mibLookUpNote.EnableControl(unlock);
        mibValidFrom.EnableControl(unlock);
        mibValidTo.EnableControl(unlock);

        maintenanceInterchange1.EnableControl(unlock);
    }

    /// <summary>
    /// Saves the header fields back into MaintenanceElements, but always reports false to the
    /// caller.
    /// </summary>
    private Boolean Release()
    {
        Keep();
        return false;
    }

    /// <summary>
    /// Reloads every control from MaintenanceElements for the current record, so it also serves as
    /// the cancel path.
    /// </summary>
    private void Fill()
    {
        cClearXceedControls.Execute(Controls);

        if (DataFieldIndex <= 13)
        {
		    // The default combo is rebuilt so that its FilterLink uses the RecordID of the record
		    // being filled, not the one current when the control was constructed.
		    mibDataFieldDefault.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserCodeDescription, 35, "LU_ProjectDataField", DataFieldIndex.ToString(), " FilterLink = " + cCommonMethods.FormatVarchar(MaintenanceElements.RecordID.ToString())));
        }

        // Header values come from keys built from the index, for example "DataFieldStatus3" when
        // the index is 3.
        mibDataFieldTitle.InputText = MaintenanceElements["DataFieldHeader" + DataFieldIndex.ToString()];
        mibDataFieldState.InputText = MaintenanceElements["DataFieldStatus" + DataFieldIndex.ToString()];
		mibDataFieldDefault.InputText = MaintenanceElements["DataFieldDefault" + DataFieldIndex.ToString()];

        if (DataFieldIndex <= 13)
        {
            maintenanceMultipleGrid1.Fill(MaintenanceElements.MaintenanceMultipleList[DataFieldIndex]);
        }
            // Controls are made editable only when the record is in the Edit or New state, and
            // read-only otherwise.
            cSetXceedControlsRecordState.Execute(Controls,
            (MaintenanceElements.RecordState == eMaintRecordState.Edit ||
            MaintenanceElements.RecordState == eMaintRecordState.New));

        RemoveValues();
        // Reset last, so that any value-changed event raised while the boxes were being filled
        // does not leave the panel marked as changed.
        IsUpdated = false;
    }

    /// <summary>
    /// Clears the controls, the detail pane and the grid display, then makes everything editable.
    /// The multiple list in MaintenanceElements is not altered here.
    /// </summary>
    private void New()
    {
        cClearXceedControls.Execute(Controls);
        
        RemoveValues();
        maintenanceMultipleGrid1.Clear();

        cSetXceedControlsRecordState.Execute(Controls, true);
    }

    /// <summary>
    /// Unlocks the record-level controls and closes any open row in the pane.
    /// </summary>
    private void Edit()
    {
        cSetXceedControlsRecordState.Execute(Controls, true);

        RemoveValues();
    }

    /// <summary>
    /// Commits pending grid settings, then writes the three header inputs back to their suffixed
    /// keys. Row edits reach the list earlier, through KeepRow.
    /// </summary>
    private Boolean Keep()
    {
        maintenanceMultipleGrid1.KeepSettings();

        MaintenanceElements["DataFieldHeader" + DataFieldIndex.ToString()] = mibDataFieldTitle.InputText;
        MaintenanceElements["DataFieldStatus" + DataFieldIndex.ToString()] = mibDataFieldState.InputText;
        MaintenanceElements["DataFieldDefault" + DataFieldIndex.ToString()] = mibDataFieldDefault.InputText;

        return true;
    }

    /// <summary>
    /// Discards unsaved header edits by reloading from MaintenanceElements.
    /// </summary>
    private void Cancel()
    {
        Fill();
    }

    /// <summary>
    /// Only Release (false), Keep (true) and Verify (true) return their own result. Every other
    /// action falls through and returns false.
    /// </summary>
    public override Boolean ExecuteAction(eMaintenanceAction maintenanceAction)
    {
        switch (maintenanceAction)
        {
            case eMaintenanceAction.Release:
                return Release();

            case eMaintenanceAction.Fill:
                Fill();
                break;

            case eMaintenanceAction.New:
                New();
                break;

            case eMaintenanceAction.Edit:
                Edit();
                break;

            case eMaintenanceAction.Keep:
                return Keep();

            case eMaintenanceAction.Cancel:
                Cancel();
                break;

            case eMaintenanceAction.Print:

                // The report key uses QuestionIndex, not DataFieldIndex. For example, "3" gives
                // "LU_ProjectDataField3".
                cLaunchReportSelect.Execute(
                    MaintenanceElements.CoreController, 
                    null,
                    MaintenanceElements.RecordID,
                    "LU_ProjectDataField" + QuestionIndex,
                    "Project", 
                    null);

                break;

            case eMaintenanceAction.Verify:
                return true;

            default:
                break;
        }

        return false;
    }

    protected override Boolean ProcessKeyPreview(ref System.Windows.Forms.Message m)
    {
        // 0x0100 is the Win32 WM_KEYDOWN message. Enter is turned into a forward tab between
        // inputs.
        if (m.Msg == 0x0100) 
        {
            if ((int)m.WParam == (int)System.Windows.Forms.Keys.Enter)
            {
                this.ProcessTabKey(true);
            }
        }

        // The message is still passed to the base class, so the Enter key press is not swallowed.
        return base.ProcessKeyPreview(ref m);
    }

    // ********************************
    // Event Handlers
    // ********************************

    private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
    {
        OnMaintenanceFieldFocus(maintenanceInputBox);
    }

    private void MaintenanceInputValueChanged_EventHandler(String value)
    {
        // Marks the panel as changed for the host. The changed value itself is not used.
        IsUpdated = true;
    }

    /// <summary>
    /// Maps each grid action to its row method. Only Insert, Edit and Remove use the occurrence
    /// number passed in. Keep and Cancel act on the stored OccurrenceNumber.
    /// </summary>
    private void maintenanceMultipleGrid1_MaintenanceMultipleOccurrenceSelect(eMaintenanceMultipleAction maintenanceMultipleAction, int occurrenceNumber)
    {
        switch (maintenanceMultipleAction)
        {
            case eMaintenanceMultipleAction.Insert:
                InsertRow(occurrenceNumber);
                break;
            case eMaintenanceMultipleAction.Edit:
                EditRow(occurrenceNumber);
                break;
            case eMaintenanceMultipleAction.Keep:
                KeepRow();
                break;
            case eMaintenanceMultipleAction.Cancel:
                CancelRow();
                break;
            case eMaintenanceMultipleAction.Remove:
                RemoveRow(occurrenceNumber);
                break;
        }
    }

    #region Class Designer Code

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(Boolean disposing)
    {
        if (disposing)
        {
            if (components != null)
                components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        pnlTop = new System.Windows.Forms.Panel();
        pnlInterchange = new System.Windows.Forms.Panel();
        maintenanceInterchange1 = new MaintenanceInterchange();
        splitter1 = new System.Windows.Forms.Splitter();
        pnlFields = new System.Windows.Forms.Panel();
        pnlLookUpFields = new System.Windows.Forms.Panel();
        mibInterfaceOut = new MaintenanceInputBox();
        lblInterfaceOut = new System.Windows.Forms.Label();
        mibValidTo = new MaintenanceInputBox();
        mibValidFrom = new MaintenanceInputBox();
        mibLookUpNote = new MaintenanceInputBox();
        mibValidateDescription = new MaintenanceInputBox();
        mibUserDescription = new MaintenanceInputBox();
        mibValidateCode = new MaintenanceInputBox();
        mibUserCode = new MaintenanceInputBox();
        lblValidTo = new System.Windows.Forms.Label();
        lblValidFrom = new System.Windows.Forms.Label();
        lblLookUpNote = new System.Windows.Forms.Label();
        lblUserDescription = new System.Windows.Forms.Label();
        lblDefaultDescription = new System.Windows.Forms.Label();
        lblValidationCode = new System.Windows.Forms.Label();
        lblUserDisplayCode = new System.Windows.Forms.Label();
        mibDataFieldDefault = new MaintenanceInputBox();
        lblDataFieldDefault = new System.Windows.Forms.Label();
        mibDataFieldState = new MaintenanceInputBox();
        lblDataFieldState = new System.Windows.Forms.Label();
        mibDataFieldTitle = new MaintenanceInputBox();
        lblDataFieldTitle = new System.Windows.Forms.Label();
        pnlGrid = new System.Windows.Forms.Panel();
        maintenanceMultipleGrid1 = new MaintenanceMultipleGrid();
        pnlTop.SuspendLayout();
        pnlInterchange.SuspendLayout();
        pnlFields.SuspendLayout();
        pnlLookUpFields.SuspendLayout();
        pnlGrid.SuspendLayout();
        SuspendLayout();
        // 
        // pnlTop
        // 
        pnlTop.Controls.Add(pnlInterchange);
        pnlTop.Controls.Add(splitter1);
        pnlTop.Controls.Add(pnlFields);
        pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
        pnlTop.Location = new System.Drawing.Point(0, 0);
        pnlTop.Name = "pnlTop";
        pnlTop.Size = new System.Drawing.Size(774, 286);
        pnlTop.TabIndex = 13;
        // 
        // pnlInterchange
        // 
        pnlInterchange.Controls.Add(maintenanceInterchange1);
        pnlInterchange.Dock = System.Windows.Forms.DockStyle.Fill;
        pnlInterchange.Location = new System.Drawing.Point(356, 0);
        pnlInterchange.Name = "pnlInterchange";
        pnlInterchange.Size = new System.Drawing.Size(418, 286);
        pnlInterchange.TabIndex = 48;
        // 
        // maintenanceInterchange1
        // 
        maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Fill;
        maintenanceInterchange1.Location = new System.Drawing.Point(0, 0);
        maintenanceInterchange1.Name = "maintenanceInterchange1";
        maintenanceInterchange1.Size = new System.Drawing.Size(418, 286);
        maintenanceInterchange1.TabIndex = 2;
        // 
        // splitter1
        // 
        splitter1.Location = new System.Drawing.Point(353, 0);
        splitter1.Name = "splitter1";
        splitter1.Size = new System.Drawing.Size(3, 286);
        splitter1.TabIndex = 49;
        splitter1.TabStop = false;
        // 
        // pnlFields
        // 
        pnlFields.Controls.Add(pnlLookUpFields);
        pnlFields.Controls.Add(mibDataFieldDefault);
        pnlFields.Controls.Add(lblDataFieldDefault);
        pnlFields.Controls.Add(mibDataFieldState);
        pnlFields.Controls.Add(lblDataFieldState);
        pnlFields.Controls.Add(mibDataFieldTitle);
        pnlFields.Controls.Add(lblDataFieldTitle);
        pnlFields.Dock = System.Windows.Forms.DockStyle.Left;
        pnlFields.Location = new System.Drawing.Point(0, 0);
        pnlFields.Name = "pnlFields";
        pnlFields.Size = new System.Drawing.Size(353, 286);
        pnlFields.TabIndex = 47;
        // 
        // pnlLookUpFields
        // 
        pnlLookUpFields.Controls.Add(mibInterfaceOut);
        pnlLookUpFields.Controls.Add(lblInterfaceOut);
        pnlLookUpFields.Controls.Add(mibValidTo);
        pnlLookUpFields.Controls.Add(mibValidFrom);
        pnlLookUpFields.Controls.Add(mibLookUpNote);
        pnlLookUpFields.Controls.Add(mibValidateDescription);
        pnlLookUpFields.Controls.Add(mibUserDescription);
        pnlLookUpFields.Controls.Add(mibValidateCode);
        pnlLookUpFields.Controls.Add(mibUserCode);
        pnlLookUpFields.Controls.Add(lblValidTo);
        pnlLookUpFields.Controls.Add(lblValidFrom);
        pnlLookUpFields.Controls.Add(lblLookUpNote);
        pnlLookUpFields.Controls.Add(lblUserDescription);
        pnlLookUpFields.Controls.Add(lblDefaultDescription);
        pnlLookUpFields.Controls.Add(lblValidationCode);
        pnlLookUpFields.Controls.Add(lblUserDisplayCode);
        pnlLookUpFields.Dock = System.Windows.Forms.DockStyle.Bottom;
        pnlLookUpFields.Location = new System.Drawing.Point(0, 77);
        pnlLookUpFields.Name = "pnlLookUpFields";
        pnlLookUpFields.Size = new System.Drawing.Size(353, 209);
        pnlLookUpFields.TabIndex = 67;
        // 
        // mibInterfaceOut
        // 
        mibInterfaceOut.BackColor = System.Drawing.SystemColors.Window;
        mibInterfaceOut.InputText = "";
        mibInterfaceOut.Location = new System.Drawing.Point(117, 174);
        mibInterfaceOut.MaintenanceInputProperty = null;
        mibInterfaceOut.MaxLength = 0;
        mibInterfaceOut.Name = "mibInterfaceOut";
        mibInterfaceOut.Size = new System.Drawing.Size(230, 20);
        mibInterfaceOut.TabIndex = 15;
        mibInterfaceOut.TagText = "";
        // 
        // lblInterfaceOut
        // 
        lblInterfaceOut.AutoSize = true;
        lblInterfaceOut.Location = new System.Drawing.Point(5, 178);
        lblInterfaceOut.Name = "lblInterfaceOut";
        lblInterfaceOut.Size = new System.Drawing.Size(69, 13);
        lblInterfaceOut.TabIndex = 14;
        lblInterfaceOut.Text = "Interface Out";
        // 
        // mibValidTo
        // 
        mibValidTo.BackColor = System.Drawing.SystemColors.Window;
        mibValidTo.InputText = "";
        mibValidTo.Location = new System.Drawing.Point(117, 148);
        mibValidTo.MaintenanceInputProperty = null;
        mibValidTo.MaxLength = 0;
        mibValidTo.Name = "mibValidTo";
        mibValidTo.Size = new System.Drawing.Size(230, 20);
        mibValidTo.TabIndex = 13;
        mibValidTo.TagText = "";
        // 
        // mibValidFrom
        // 
        mibValidFrom.BackColor = System.Drawing.SystemColors.Window;
        mibValidFrom.InputText = "";
        mibValidFrom.Location = new System.Drawing.Point(117, 124);
        mibValidFrom.MaintenanceInputProperty = null;
        mibValidFrom.MaxLength = 0;
        mibValidFrom.Name = "mibValidFrom";
        mibValidFrom.Size = new System.Drawing.Size(230, 20);
        mibValidFrom.TabIndex = 11;
        mibValidFrom.TagText = "";
        // 
        // mibLookUpNote
        // 
        mibLookUpNote.BackColor = System.Drawing.SystemColors.Window;
        mibLookUpNote.InputText = "";
        mibLookUpNote.Location = new System.Drawing.Point(117, 100);
        mibLookUpNote.MaintenanceInputProperty = null;
        mibLookUpNote.MaxLength = 0;
        mibLookUpNote.Name = "mibLookUpNote";
        mibLookUpNote.Size = new System.Drawing.Size(230, 20);
        mibLookUpNote.TabIndex = 9;
        mibLookUpNote.TagText = "";
        // 
        // mibValidateDescription
        // 
        mibValidateDescription.BackColor = System.Drawing.SystemColors.Window;
        mibValidateDescription.InputText = "";
        mibValidateDescription.Location = new System.Drawing.Point(117, 76);
        mibValidateDescription.MaintenanceInputProperty = null;
        mibValidateDescription.MaxLength = 0;
        mibValidateDescription.Name = "mibValidateDescription";
        mibValidateDescription.Size = new System.Drawing.Size(230, 20);
        mibValidateDescription.TabIndex = 7;
        mibValidateDescription.TagText = "";
        // 
        // mibUserDescription
        // 
        mibUserDescription.BackColor = System.Drawing.SystemColors.Window;
        mibUserDescription.InputText = "";
        mibUserDescription.Location = new System.Drawing.Point(117, 52);
        mibUserDescription.MaintenanceInputProperty = null;
        mibUserDescription.MaxLength = 0;
        mibUserDescription.Name = "mibUserDescription";
        mibUserDescription.Size = new System.Drawing.Size(230, 20);
        mibUserDescription.TabIndex = 5;
        mibUserDescription.TagText = "";
        // 
        // mibValidateCode
        // 
        mibValidateCode.BackColor = System.Drawing.SystemColors.Window;
        mibValidateCode.InputText = "";
        mibValidateCode.Location = new System.Drawing.Point(117, 28);
        mibValidateCode.MaintenanceInputProperty = null;
        mibValidateCode.MaxLength = 0;
        mibValidateCode.Name = "mibValidateCode";
        mibValidateCode.Size = new System.Drawing.Size(230, 20);
        mibValidateCode.TabIndex = 3;
        mibValidateCode.TagText = "";
        // 
        // mibUserCode
        // 
        mibUserCode.BackColor = System.Drawing.SystemColors.Window;
        mibUserCode.InputText = "";
        mibUserCode.Location = new System.Drawing.Point(117, 4);
        mibUserCode.MaintenanceInputProperty = null;
        mibUserCode.MaxLength = 0;
        mibUserCode.Name = "mibUserCode";
        mibUserCode.Size = new System.Drawing.Size(230, 20);
        mibUserCode.TabIndex = 1;
        mibUserCode.TagText = "";
        // 
        // lblValidTo
        // 
        lblValidTo.AutoSize = true;
        lblValidTo.Location = new System.Drawing.Point(5, 152);
        lblValidTo.Name = "lblValidTo";
        lblValidTo.Size = new System.Drawing.Size(46, 13);
        lblValidTo.TabIndex = 12;
        lblValidTo.Text = "Valid To";
        // 
        // lblValidFrom
        // 
        lblValidFrom.AutoSize = true;
        lblValidFrom.Location = new System.Drawing.Point(5, 128);
        lblValidFrom.Name = "lblValidFrom";
        lblValidFrom.Size = new System.Drawing.Size(56, 13);
        lblValidFrom.TabIndex = 10;
        lblValidFrom.Text = "Valid From";
        // 
        // lblLookUpNote
        // 
        lblLookUpNote.AutoSize = true;
        lblLookUpNote.Location = new System.Drawing.Point(5, 104);
        lblLookUpNote.Name = "lblLookUpNote";
        lblLookUpNote.Size = new System.Drawing.Size(74, 13);
        lblLookUpNote.TabIndex = 8;
        lblLookUpNote.Text = "Look Up Note";
        // 
        // lblUserDescription
        // 
        lblUserDescription.AutoSize = true;
        lblUserDescription.Location = new System.Drawing.Point(5, 56);
        lblUserDescription.Name = "lblUserDescription";
        lblUserDescription.Size = new System.Drawing.Size(85, 13);
        lblUserDescription.TabIndex = 4;
        lblUserDescription.Text = "User Description";
        // 
        // lblDefaultDescription
        // 
        lblDefaultDescription.AutoSize = true;
        lblDefaultDescription.Location = new System.Drawing.Point(5, 80);
        lblDefaultDescription.Name = "lblDefaultDescription";
        lblDefaultDescription.Size = new System.Drawing.Size(97, 13);
        lblDefaultDescription.TabIndex = 6;
        lblDefaultDescription.Text = "Default Description";
        // 
        // lblValidationCode
        // 
        lblValidationCode.AutoSize = true;
        lblValidationCode.Location = new System.Drawing.Point(5, 32);
        lblValidationCode.Name = "lblValidationCode";
        lblValidationCode.Size = new System.Drawing.Size(81, 13);
        lblValidationCode.TabIndex = 2;
        lblValidationCode.Text = "Validation Code";
        // 
        // lblUserDisplayCode
        // 
        lblUserDisplayCode.AutoSize = true;
        lblUserDisplayCode.Location = new System.Drawing.Point(5, 8);
        lblUserDisplayCode.Name = "lblUserDisplayCode";
        lblUserDisplayCode.Size = new System.Drawing.Size(94, 13);
        lblUserDisplayCode.TabIndex = 0;
        lblUserDisplayCode.Text = "User Display Code";
        // 
        // mibDataFieldDefault
        // 
        mibDataFieldDefault.BackColor = System.Drawing.SystemColors.Window;
        mibDataFieldDefault.InputText = "";
        mibDataFieldDefault.Location = new System.Drawing.Point(117, 51);
        mibDataFieldDefault.MaintenanceInputProperty = null;
        mibDataFieldDefault.MaxLength = 0;
        mibDataFieldDefault.Name = "mibDataFieldDefault";
        mibDataFieldDefault.Size = new System.Drawing.Size(230, 20);
        mibDataFieldDefault.TabIndex = 65;
        mibDataFieldDefault.TagText = "";
        // 
        // lblDataFieldDefault
        // 
        lblDataFieldDefault.AutoSize = true;
        lblDataFieldDefault.Location = new System.Drawing.Point(5, 55);
        lblDataFieldDefault.Name = "lblDataFieldDefault";
        lblDataFieldDefault.Size = new System.Drawing.Size(92, 13);
        lblDataFieldDefault.TabIndex = 64;
        lblDataFieldDefault.Text = "Data Field Default";
        // 
        // mibDataFieldState
        // 
        mibDataFieldState.BackColor = System.Drawing.SystemColors.Window;
        mibDataFieldState.InputText = "";
        mibDataFieldState.Location = new System.Drawing.Point(117, 27);
        mibDataFieldState.MaintenanceInputProperty = null;
        mibDataFieldState.MaxLength = 0;
        mibDataFieldState.Name = "mibDataFieldState";
        mibDataFieldState.Size = new System.Drawing.Size(230, 20);
        mibDataFieldState.TabIndex = 63;
        mibDataFieldState.TagText = "";
        // 
        // lblDataFieldState
        // 
        lblDataFieldState.AutoSize = true;
        lblDataFieldState.Location = new System.Drawing.Point(5, 31);
        lblDataFieldState.Name = "lblDataFieldState";
        lblDataFieldState.Size = new System.Drawing.Size(83, 13);
        lblDataFieldState.TabIndex = 62;
        lblDataFieldState.Text = "Data Field State";
        // 
        // mibDataFieldTitle
        // 
        mibDataFieldTitle.BackColor = System.Drawing.SystemColors.Window;
        mibDataFieldTitle.InputText = "";
        mibDataFieldTitle.Location = new System.Drawing.Point(117, 3);
        mibDataFieldTitle.MaintenanceInputProperty = null;
        mibDataFieldTitle.MaxLength = 0;
        mibDataFieldTitle.Name = "mibDataFieldTitle";
        mibDataFieldTitle.Size = new System.Drawing.Size(230, 20);
        mibDataFieldTitle.TabIndex = 61;
        mibDataFieldTitle.TagText = "";
        // 
        // lblDataFieldTitle
        // 
        lblDataFieldTitle.AutoSize = true;
        lblDataFieldTitle.Location = new System.Drawing.Point(5, 7);
        lblDataFieldTitle.Name = "lblDataFieldTitle";
        lblDataFieldTitle.Size = new System.Drawing.Size(78, 13);
        lblDataFieldTitle.TabIndex = 60;
        lblDataFieldTitle.Text = "Data Field Title";
        // 
        // pnlGrid
        // 
        pnlGrid.Controls.Add(maintenanceMultipleGrid1);
        pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        pnlGrid.Location = new System.Drawing.Point(0, 286);
        pnlGrid.Name = "pnlGrid";
        pnlGrid.Size = new System.Drawing.Size(774, 355);
        pnlGrid.TabIndex = 16;
        // 
        // maintenanceMultipleGrid1
        // 
        maintenanceMultipleGrid1.AllowRemove = true;
        maintenanceMultipleGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
        maintenanceMultipleGrid1.Location = new System.Drawing.Point(0, 0);
        maintenanceMultipleGrid1.Name = "maintenanceMultipleGrid1";
        maintenanceMultipleGrid1.Size = new System.Drawing.Size(774, 355);
        maintenanceMultipleGrid1.TabIndex = 0;
        // 
        // ProjectDataField
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(pnlGrid);
        Controls.Add(pnlTop);
        Name = "ProjectDataField";
        Size = new System.Drawing.Size(774, 641);
        pnlTop.ResumeLayout(false);
        pnlInterchange.ResumeLayout(false);
        pnlFields.ResumeLayout(false);
        pnlFields.PerformLayout();
        pnlLookUpFields.ResumeLayout(false);
        pnlLookUpFields.PerformLayout();
        pnlGrid.ResumeLayout(false);
        ResumeLayout(false);
    }

    #endregion
}
