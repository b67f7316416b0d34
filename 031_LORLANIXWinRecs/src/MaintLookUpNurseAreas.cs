/*
 * A maintenance work area for a nurse-area lookup record: it loads the record's fields from
 * MaintenanceElements into input boxes, lets the user edit them, and writes them back.
 * ExecuteAction is the entry point; the host's Fill, New, Edit, Keep, Release, Cancel, Print and
 * Verify actions are routed to the matching private method. Fill and Keep use the same mapping,
 * where each box reads and writes the record column named by a work-area type attribute such as
 * "UserCodeColumn". Typing in the boxes sets the inherited IsUpdated flag, and some boxes copy
 * their text into empty related fields. The maintenanceInterchange1 list is built, cleared,
 * enabled and kept alongside the boxes.
 */
using LORLANIX.WinRecs.EditEngineControls;
namespace LORLANIX.WinRecs
{
  using System;
  using System.Windows.Forms;

  using LORLANIX.Common;

  public partial class MaintLookUpNurseAreas : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
  {
    public MaintLookUpNurseAreas(IMaintenanceElements maintenanceElements)
    {
      // The designer controls must exist before Build configures them.
      InitializeComponent();

      // Set before Build, which reads CoreController through this property.
      MaintenanceElements = maintenanceElements;
      Build();

      // fetch language label to anything that is MaintenanceWorkAreaTypeAttributes
      cFetchLookUpLayout.Execute(302L, MaintenanceElements.MaintenanceWorkAreaTypeAttributes);

      // Every box forwards focus to OnMaintenanceFieldFocus in the base class.
      mibUserDisplayCode.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
      mibValidationCode.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
      mibUserDescription.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
      mibDefaultDescription.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
      mibLookUpNote.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
      mibValidFrom.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
      mibValidTo.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
      mibInterfaceOut.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;

      // The user display code, validation code and user description boxes have their own handlers;
      // the other five only mark the record as updated.
      mibUserDisplayCode.MaintenanceInputValueChanged += mibUserDisplayCode_MaintenanceInputValueChanged;
      mibValidationCode.MaintenanceInputValueChanged += mibValidationCode_MaintenanceInputValueChanged;
      mibUserDescription.MaintenanceInputValueChanged += mibUserDescription_MaintenanceInputValueChanged;
      mibDefaultDescription.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
      mibLookUpNote.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
      mibValidFrom.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
      mibValidTo.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
      mibInterfaceOut.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;

      maintenanceInterchange1.MaintenanceMultipleListChanged += maintenanceInterchange1_MaintenanceMultipleListChanged;

      wbtnProfileLinks.Click += wbtnProfileLinks_Click;
    }

    #region Properties

    /// <summary>
    /// Gives access to the record's column values, its record state, type attributes and the core
    /// controller.
    /// </summary>
    private IMaintenanceElements MaintenanceElements { get; set; }

    #endregion Properties

    #region Usual Methods

    /// <summary>
    /// Hides the progress bar and message view and shows the status bar. Each box is then built
    /// with its data type; the text boxes get a MaxLength of 50 or 255, and the two date boxes get
    /// no length limit here.
    /// </summary>
    private void Build()
    {
      VisibleProgressBar = false;
      VisibleMessageView = false;
      VisibleStatusBar = true;

      mibUserDisplayCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
      mibUserDisplayCode.MaxLength = 50;

      mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
      mibValidationCode.MaxLength = 50;

      mibUserDescription.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
      mibUserDescription.MaxLength = 255;

      mibDefaultDescription.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
      mibDefaultDescription.MaxLength = 255;

      mibLookUpNote.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
      mibLookUpNote.MaxLength = 255;

      mibValidFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
      mibValidTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));

      mibInterfaceOut.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
      mibInterfaceOut.MaxLength = 50;
    }

    /// <summary>
    /// Rebuilds the interchange list from the current record and leaves it read-only until New or
    /// Edit enables it.
    /// </summary>
    private void FillInterfaceValue()
    {
      maintenanceInterchange1.Build(MaintenanceElements);
      maintenanceInterchange1.EnableControl(false);
    }

    private void KeepInterfaceValue()
    {
      maintenanceInterchange1.Keep();
    }

    /// <summary>
    /// Releasing saves the same way as Keep, so it returns whatever Keep returns.
    /// </summary>
    private bool Release()
    {
      return Keep();
    }

    /// <summary>
    /// Clears the controls, copies each mapped column into its box, rebuilds the interchange list,
    /// then enables the controls only in Edit or New state.
    /// </summary>
    private void Fill()
    {
      cClearXceedControls.Execute(Controls);

      mibUserDisplayCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
      mibValidationCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
      mibUserDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
      mibDefaultDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
      mibLookUpNote.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
      mibValidFrom.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
      mibValidTo.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
      mibInterfaceOut.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]];
      FillInterfaceValue();

      // The second argument is true only when the record is being edited or created, so a record
      // that is only being viewed shows read-only controls.
      cSetXceedControlsRecordState.Execute(Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);

      // Only coders can change these validation fields, unless the record is New
      if (MaintenanceElements.RecordState != eMaintRecordState.New &&
          !MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
      {
        mibValidationCode.EnableControl(false);
        mibDefaultDescription.EnableControl(false);
      }

      // Reset last, so that any change events raised while the boxes were loaded do not leave the
      // record marked as changed.
      IsUpdated = false;
    }

    /// <summary>
    /// Starts a blank record: clears every control and the interchange list, then enables them all
    /// for input.
    /// </summary>
    private void New()
    {
      cClearXceedControls.Execute(Controls);
      maintenanceInterchange1.Clear();
      maintenanceInterchange1.EnableControl(true);

      cSetXceedControlsRecordState.Execute(Controls, true);
    }

    /// <summary>
    /// Enables input without reloading values, so the boxes keep what Fill showed. The validation
    /// code and default description boxes are then locked again for non-coders.
    /// </summary>
    private void Edit()
    {
      maintenanceInterchange1.EnableControl(true);
      maintenanceInterchange1.EnableValue(true);

      cSetXceedControlsRecordState.Execute(Controls, true);

      // Only coders can change these validation fields
      if (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
      {
        mibValidationCode.EnableControl(false);
        mibDefaultDescription.EnableControl(false);
      }
    }

    /// <summary>
    /// Writes each box back to the same column that Fill read it from.
    /// </summary>
    private bool Keep()
    {
      MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]] = mibUserDisplayCode.InputText;
      MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]] = mibValidationCode.InputText;
      MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]] = mibUserDescription.InputText;
      MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]] = mibDefaultDescription.InputText;
      MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]] = mibLookUpNote.InputText;
      MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]] = mibValidFrom.InputText;
      MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]] = mibValidTo.InputText;
      MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]] = mibInterfaceOut.InputText;

      // On New, take the user display code and set automatically in the  InterfaceValue
      if (MaintenanceElements.RecordState == eMaintRecordState.New &&
          cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserDisplayCode.InputText))
      {
        maintenanceInterchange1.Build(MaintenanceElements);
      }

      KeepInterfaceValue();

      // Always reports success; no field is validated here.
      return true;
    }

    /// <summary>
    /// Discards edits by reloading every box from the record values, which Keep has not changed.
    /// </summary>
    private void Cancel()
    {
      Fill();
    }

    /// <summary>
    /// Release and Keep return their own result and Verify always returns true. The other handled
    /// actions, and any unlisted action, return false.
    /// </summary>
    public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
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
          // Opens report selection for the current record, passing the lookup table name from the
          // type attributes.
          cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "LookUp", null);
          break;
        case eMaintenanceAction.Verify:
          return true;
      }

      return false;
    }

    protected override bool ProcessKeyPreview(ref Message m)
    {
      // 0x0100 is the Windows key-down message; Enter moves focus forward like Tab, and the
      // message is still passed to the base handler.
      if (m.Msg == 0x0100 && m.WParam.ToInt32() == (int)Keys.Enter)
      {
        ProcessTabKey(true);
      }

      return base.ProcessKeyPreview(ref m);
    }
    #endregion Usual Methods

    #region Events

    #region Maint Events

    private void maintenanceInterchange1_MaintenanceMultipleListChanged()
    {
      IsUpdated = true;
    }

    private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
    {
      OnMaintenanceFieldFocus(maintenanceInputBox);
    }

    private void MaintenanceInputValueChanged_EventHandler(string value)
    {
      IsUpdated = true;
    }

    private void mibRegionLink_MaintenanceInputValueChanged(string value)
    {
      IsUpdated = true;
    }

    /// <summary>
    /// While the stored ValidateCode or InterfaceOut value is empty, for example on a new record,
    /// typing a display code copies the same text into that box. For example, typing "ICU" fills
    /// both the validation code box and the interface out box with "ICU".
    /// </summary>
    private void mibUserDisplayCode_MaintenanceInputValueChanged(string value)
    {
      IsUpdated = true;

      if (MaintenanceElements["ValidateCode"].Length == 0)
      {
        mibValidationCode.InputText = mibUserDisplayCode.InputText;
      }

      if (MaintenanceElements["InterfaceOut"].Length == 0)
      {
        mibInterfaceOut.InputText = mibUserDisplayCode.InputText;
      }
    }

    private void mibValidationCode_MaintenanceInputValueChanged(string value)
    {
      IsUpdated = true;
      // Forces the validation code to upper case, so "icu" is shown as "ICU".
      mibValidationCode.InputText = mibValidationCode.InputText.ToUpper();
    }

    private void mibUserDescription_MaintenanceInputValueChanged(string value)
    {
      IsUpdated = true;

      // The default description follows the user description only while the stored
      // ValidateDescription value is empty.
      if (MaintenanceElements["ValidateDescription"].Length == 0)
      {
        mibDefaultDescription.InputText = mibUserDescription.InputText;
      }
    }
    #endregion Maint Events

    #region Profile Links

    private void wbtnProfileLinks_Click(object sender, EventArgs e)
    {
      // Opens the profile links view for the current record.
      cShowMaintenanceProfileLinks.Execute(MaintenanceElements);
    }
    #endregion Profile Links

    #endregion Events
  }
}
