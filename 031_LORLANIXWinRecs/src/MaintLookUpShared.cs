/*
 * Shows and edits one lookup record in a two-pane maintenance work area: labelled inputs on the
 * left and a MaintenanceInterchange list on the right, divided by a splitter. The host drives it
 * through ExecuteAction, which routes to Fill, New, Edit, Keep, Cancel, Release or Print. Fill and
 * Keep move values between the inputs and MaintenanceElements, using column names taken from the
 * work-area attribute map under keys such as "UserCodeColumn". Input edits and interchange list
 * changes set IsUpdated, and Fill clears it after loading. In Fill for records that are not new,
 * and in Edit, users who are not LORLANIX coders get the validation code and default description
 * inputs disabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Xceed.Editors;
using Xceed.SmartUI;

using LORLANIX.Utility;

using LORLANIX.ClassInterfaces;

using LORLANIX.Tools;
using LORLANIX.ClientInterfaces;
using LORLANIX.BatchInterchange;
using LORLANIX.EditsRules;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
  public class MaintLookUpShared : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
  {
    /// <summary>
    /// Right-pane list that shows the record's interface values; Fill builds it read-only, New and
    /// Edit enable it, and Keep stores its values.
    /// </summary>
    private LORLANIX.WinRecs.MaintenanceInterchange maintenanceInterchange1;
    private System.Windows.Forms.Panel panel1;
    private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibValidTo;
    private System.Windows.Forms.Label lblValidTo;
    private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibValidFrom;
    private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibLookUpNote;
    private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibDefaultDescription;
    private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibUserDescription;
    private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibValidationCode;
    private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibUserDisplayCode;
    private System.Windows.Forms.Label lblValidFrom;
    private System.Windows.Forms.Label lblLookUpNote;
    private System.Windows.Forms.Label lblUserDescription;
    private System.Windows.Forms.Label lblDefaultDescription;
    private System.Windows.Forms.Label lblValidationCode;
    private System.Windows.Forms.Label lblUserDisplayCode;
    private System.Windows.Forms.Splitter splitter1;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.ImageList imglStatus;
    private System.Windows.Forms.ImageList imglTrigger;
    /// <summary>
    /// Container for the two image lists, released in Dispose.
    /// </summary>
    private IContainer components;

    /// <summary>
    /// The order matters here: InitializeComponent creates the inputs, and MaintenanceElements must
    /// be set before Build because Build reads CoreController from it. The layout is then fetched
    /// into the same attribute map that Fill and Keep later read column names from. Every input
    /// shares one focus handler. All value-changed events set IsUpdated, but the user description
    /// has its own handler that also mirrors text into the default description.
    /// </summary>
    public MaintLookUpShared(IMaintenanceElements maintenanceElements, int lookupLayout)
    {
      this.InitializeComponent();

      this.MaintenanceElements = maintenanceElements;
      this.Build();
      cFetchLookUpLayout.Execute(lookupLayout, MaintenanceElements.MaintenanceWorkAreaTypeAttributes);

      mibUserDisplayCode.MaintenanceInputFocus += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
      mibValidationCode.MaintenanceInputFocus += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
      mibUserDescription.MaintenanceInputFocus += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
      mibDefaultDescription.MaintenanceInputFocus += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
      mibLookUpNote.MaintenanceInputFocus += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
      mibValidFrom.MaintenanceInputFocus += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
      mibValidTo.MaintenanceInputFocus += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
      mibInterfaceOut.MaintenanceInputFocus += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);

      mibUserDisplayCode.MaintenanceInputValueChanged += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputValueChangedEvent(this.mibUserDisplayCode_MaintenanceInputValueChanged);
      mibValidationCode.MaintenanceInputValueChanged += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputValueChangedEvent(this.mibValidationCode_MaintenanceInputValueChanged);
      mibUserDescription.MaintenanceInputValueChanged += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputValueChangedEvent(this.mibUserDescription_MaintenanceInputValueChanged);
      mibDefaultDescription.MaintenanceInputValueChanged += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
      mibLookUpNote.MaintenanceInputValueChanged += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
      mibValidFrom.MaintenanceInputValueChanged += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
      mibValidTo.MaintenanceInputValueChanged += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
      mibInterfaceOut.MaintenanceInputValueChanged += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);

      maintenanceInterchange1.MaintenanceMultipleListChanged += new LORLANIX.WinRecs.MaintenanceMultipleListChangedEvent(maintenanceInterchange1_MaintenanceMultipleListChanged);
      wbtnProfileLinks.Click += wbtnProfileLinks_Click;
    }

    /// <summary>
    /// Record data and attributes for the work area; it is set once in the constructor and read by
    /// every action.
    /// </summary>
    IMaintenanceElements MaintenanceElements { get; set; }

    /// <summary>
    /// Shows only the status bar, then binds each input to the core control detail with its data
    /// type. String inputs get limits of 50 characters for codes and interface out, and 255 for
    /// descriptions and notes. The two date inputs get no MaxLength here, so they keep the
    /// designer's value of 0.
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
    private void  FillInterfaceValue()
    {
      maintenanceInterchange1.Build(MaintenanceElements);
      maintenanceInterchange1.EnableControl(false); //default lookup cannot be edited
    }

    private void  KeepInterfaceValue()
    {
      maintenanceInterchange1.Keep();
    }



    /// <summary>
    /// Saves the inputs through Keep and reports success whatever Keep does.
    /// </summary>
    private bool Release()
    {
      Keep();
      return true;
    }

    /// <summary>
    /// Loads the record. The controls are cleared first so that an empty stored value cannot leave
    /// text from an earlier record behind.
    /// </summary>
    private void Fill()
    {

      cClearXceedControls.Execute(this.Controls);
      mibUserDisplayCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
      mibValidationCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
      mibUserDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
      mibDefaultDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
      mibLookUpNote.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
      mibValidFrom.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
      mibValidTo.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
      mibInterfaceOut.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]];

      // The interchange list is rebuilt from the record and locked after the inputs are loaded.
      FillInterfaceValue();

      // Inputs are editable only when the record state is Edit or New; in any other state, such as
      // viewing, they stay locked.
      cSetXceedControlsRecordState.Execute(this.Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);
      if (MaintenanceElements.RecordState != eMaintRecordState.New)
      {
        if (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
        {
          mibValidationCode.EnableControl(false);
          mibDefaultDescription.EnableControl(false);
        }
      }
      // This reset comes last, so change events raised while the inputs were being loaded do not
      // leave the record flagged as changed.
      IsUpdated = false;
    }

    /// <summary>
    /// Prepares a blank record: empties the inputs and the interchange list and makes both
    /// editable. It does not touch IsUpdated.
    /// </summary>
    private void New()
    {

      cClearXceedControls.Execute(this.Controls);
      maintenanceInterchange1.Clear();
      maintenanceInterchange1.EnableControl(true);      
      cSetXceedControlsRecordState.Execute(this.Controls, true);
    }

    /// <summary>
    /// Unlocks the interchange list, including its values, and every input. It then re-locks the
    /// two coder-only fields for other users; unlike Fill, this check ignores the record state.
    /// </summary>
    private void Edit()
    {
      maintenanceInterchange1.EnableControl(true);
      maintenanceInterchange1.EnableValue(true);
      cSetXceedControlsRecordState.Execute(this.Controls, true);
      if (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
      {
        mibValidationCode.EnableControl(false);
        mibDefaultDescription.EnableControl(false);
      }
    }

    /// <summary>
    /// Writes every input back to its mapped column. Because these writes happen first, the
    /// interchange rebuild below sees the new user display code.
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
      // Only for a new record: if cDefaultInterfaceValue returns true for the entered user display
      // code, the interchange list is rebuilt from the updated record before its values are kept.
      if (((MaintenanceElements.RecordState == eMaintRecordState.New) && (cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserDisplayCode.InputText) == true)))
      {
        maintenanceInterchange1.Build(MaintenanceElements);
      }
      KeepInterfaceValue();

      // Always reports success; Keep performs no validation itself.
      return true;
    }

    /// <summary>
    /// Discards unsaved edits by reloading from MaintenanceElements, which Keep has not updated
    /// since the last save.
    /// </summary>
    private void Cancel()
    {
      Fill();
    }

    /// <summary>
    /// Release, Keep and Verify return their own results, and Verify always returns true. Fill,
    /// New, Edit, Cancel and Print run and then fall through to false, as does any action not
    /// listed.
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
          // Opens report selection for this record ID, using the table name held under the
          // "LookUpTableName" attribute and the "LookUp" category.
          cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "LookUp", null);
          break;
        case eMaintenanceAction.Verify:
          return true;
      }
      return false;
    }

    /// <summary>
    /// When the message matches the code tested here and its WParam is Enter, focus moves forward
    /// as if Tab had been pressed. The base preview processing still runs afterwards.
    /// </summary>
    protected override bool ProcessKeyPreview(ref Message m)
    {
      if (m.Msg == 0x0100)
      {
        if ((int)m.WParam == (int)Keys.Enter)
          ProcessTabKey(true);
      }
      return base.ProcessKeyPreview(ref m);
    }

    /// <summary>
    /// A change in the interchange list counts as a record edit.
    /// </summary>
    private void maintenanceInterchange1_MaintenanceMultipleListChanged()
    {
      IsUpdated = true;
    }
    #region MaintenanceInputBox events

    /// <summary>
    /// Passes the focused input on to the base work area's field-focus notification.
    /// </summary>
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
    private void mibUserDisplayCode_MaintenanceInputValueChanged(string value)
    {
      IsUpdated = true;
    }

    private void mibValidationCode_MaintenanceInputValueChanged(string value)
    {
      IsUpdated = true;
    }

    private void mibUserDescription_MaintenanceInputValueChanged(string value)
    {
      IsUpdated = true;
      // The check reads the stored "ValidateDescription" element, not the default description box.
      // For example, if that stored value is empty and the user types "Red" as the user
      // description, the default description box also becomes "Red".
      if (MaintenanceElements["ValidateDescription"].Length == 0)
      {
        mibDefaultDescription.InputText = mibUserDescription.InputText;
      }
    }

    #endregion
    /// <summary>
    /// Opens the profile links view for the current record.
    /// </summary>
    private void wbtnProfileLinks_Click(object sender, EventArgs e)
    {
      cShowMaintenanceProfileLinks.Execute(MaintenanceElements);
    }

    /// <summary>
    /// Disposes the component container, and with it the image lists, only on explicit disposal;
    /// base disposal always follows.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
          components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Designer layout. panel1 is docked left with the inputs in tab order from user display code
    /// to interface out, then a 3-pixel splitter, then panel2 filling the rest with the interchange
    /// list. The button image and both image lists are loaded from the resource manager of
    /// MaintLookUpMBTransferFacilities.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintLookUpMBTransferFacilities));
      this.panel1 = new System.Windows.Forms.Panel();
      this.mibInterfaceOut = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.lblInterfaceOut = new System.Windows.Forms.Label();
      this.wbtnProfileLinks = new Xceed.Editors.WinButton();
      this.mibValidTo = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.mibValidFrom = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.mibLookUpNote = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.mibDefaultDescription = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.mibUserDescription = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.mibValidationCode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.mibUserDisplayCode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.lblValidTo = new System.Windows.Forms.Label();
      this.lblValidFrom = new System.Windows.Forms.Label();
      this.lblLookUpNote = new System.Windows.Forms.Label();
      this.lblUserDescription = new System.Windows.Forms.Label();
      this.lblDefaultDescription = new System.Windows.Forms.Label();
      this.lblValidationCode = new System.Windows.Forms.Label();
      this.lblUserDisplayCode = new System.Windows.Forms.Label();
      this.splitter1 = new System.Windows.Forms.Splitter();
      this.panel2 = new System.Windows.Forms.Panel();
      this.maintenanceInterchange1 = new LORLANIX.WinRecs.MaintenanceInterchange();
      this.imglStatus = new System.Windows.Forms.ImageList(this.components);
      this.imglTrigger = new System.Windows.Forms.ImageList(this.components);
      this.panel1.SuspendLayout();
      this.panel2.SuspendLayout();
      this.SuspendLayout();
      #region Setup: Content
      #region panel1
      this.panel1.AutoScroll = true;
      this.panel1.Controls.Add(this.mibInterfaceOut);
      this.panel1.Controls.Add(this.lblInterfaceOut);
      this.panel1.Controls.Add(this.wbtnProfileLinks);
      this.panel1.Controls.Add(this.mibValidTo);
      this.panel1.Controls.Add(this.mibValidFrom);
      this.panel1.Controls.Add(this.mibLookUpNote);
      this.panel1.Controls.Add(this.mibDefaultDescription);
      this.panel1.Controls.Add(this.mibUserDescription);
      this.panel1.Controls.Add(this.mibValidationCode);
      this.panel1.Controls.Add(this.mibUserDisplayCode);
      this.panel1.Controls.Add(this.lblValidTo);
      this.panel1.Controls.Add(this.lblValidFrom);
      this.panel1.Controls.Add(this.lblLookUpNote);
      this.panel1.Controls.Add(this.lblUserDescription);
      this.panel1.Controls.Add(this.lblDefaultDescription);
      this.panel1.Controls.Add(this.lblValidationCode);
      this.panel1.Controls.Add(this.lblUserDisplayCode);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(308, 245);
      this.panel1.TabIndex = 0;
      #region mibInterfaceOut
      this.mibInterfaceOut.BackColor = System.Drawing.SystemColors.Window;
      this.mibInterfaceOut.InputText = "";
      this.mibInterfaceOut.Location = new System.Drawing.Point(119, 214);
      this.mibInterfaceOut.MaintenanceInputProperty = null;
      this.mibInterfaceOut.MaxLength = 0;
      this.mibInterfaceOut.Name = "mibInterfaceOut";
      this.mibInterfaceOut.Size = new System.Drawing.Size(172, 20);
      this.mibInterfaceOut.TabIndex = 15;
      this.mibInterfaceOut.TagText = "";
      #endregion
      #region lblInterfaceOut
      this.lblInterfaceOut.AutoSize = true;
      this.lblInterfaceOut.Location = new System.Drawing.Point(14, 218);
      this.lblInterfaceOut.Name = "lblInterfaceOut";
      this.lblInterfaceOut.Size = new System.Drawing.Size(69, 13);
      this.lblInterfaceOut.TabIndex = 14;
      this.lblInterfaceOut.Text = "Interface Out";
      #endregion
      #region wbtnProfileLinks
      this.wbtnProfileLinks.FlatStyle = FlatStyle.Flat;
      this.wbtnProfileLinks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.wbtnProfileLinks.Image = ((System.Drawing.Image)(resources.GetObject("wbtnProfileLinks.Image")));
      this.wbtnProfileLinks.ImageAlign = ContentAlignment.MiddleLeft;
      this.wbtnProfileLinks.Location = new System.Drawing.Point(169, 3);
      this.wbtnProfileLinks.Margins = new Xceed.Editors.Margins(5, 12, 0, 5);
      this.wbtnProfileLinks.Name = "wbtnProfileLinks";
      this.wbtnProfileLinks.Size = new System.Drawing.Size(122, 35);
      this.wbtnProfileLinks.TabIndex = 16;
      this.wbtnProfileLinks.Text = "Profile Links";
      this.wbtnProfileLinks.TextAlign = ContentAlignment.MiddleRight;
      #endregion
      #region mibValidTo
      this.mibValidTo.BackColor = System.Drawing.SystemColors.Window;
      this.mibValidTo.InputText = "";
      this.mibValidTo.Location = new System.Drawing.Point(119, 188);
      this.mibValidTo.MaintenanceInputProperty = null;
      this.mibValidTo.MaxLength = 0;
      this.mibValidTo.Name = "mibValidTo";
      this.mibValidTo.Size = new System.Drawing.Size(172, 20);
      this.mibValidTo.TabIndex = 13;
      this.mibValidTo.TagText = "";
      #endregion
      #region mibValidFrom
      this.mibValidFrom.BackColor = System.Drawing.SystemColors.Window;
      this.mibValidFrom.InputText = "";
      this.mibValidFrom.Location = new System.Drawing.Point(119, 164);
      this.mibValidFrom.MaintenanceInputProperty = null;
      this.mibValidFrom.MaxLength = 0;
      this.mibValidFrom.Name = "mibValidFrom";
      this.mibValidFrom.Size = new System.Drawing.Size(172, 20);
      this.mibValidFrom.TabIndex = 11;
      this.mibValidFrom.TagText = "";
      #endregion
      #region mibLookUpNote
      this.mibLookUpNote.BackColor = System.Drawing.SystemColors.Window;
      this.mibLookUpNote.InputText = "";
      this.mibLookUpNote.Location = new System.Drawing.Point(119, 140);
      this.mibLookUpNote.MaintenanceInputProperty = null;
      this.mibLookUpNote.MaxLength = 0;
      this.mibLookUpNote.Name = "mibLookUpNote";
      this.mibLookUpNote.Size = new System.Drawing.Size(172, 20);
      this.mibLookUpNote.TabIndex = 9;
      this.mibLookUpNote.TagText = "";
      #endregion
      #region mibDefaultDescription
      this.mibDefaultDescription.BackColor = System.Drawing.SystemColors.Window;
      this.mibDefaultDescription.InputText = "";
      this.mibDefaultDescription.Location = new System.Drawing.Point(119, 116);
      this.mibDefaultDescription.MaintenanceInputProperty = null;
      this.mibDefaultDescription.MaxLength = 0;
      this.mibDefaultDescription.Name = "mibDefaultDescription";
      this.mibDefaultDescription.Size = new System.Drawing.Size(172, 20);
      this.mibDefaultDescription.TabIndex = 7;
      this.mibDefaultDescription.TagText = "";
      #endregion
      #region mibUserDescription
      this.mibUserDescription.BackColor = System.Drawing.SystemColors.Window;
      this.mibUserDescription.InputText = "";
      this.mibUserDescription.Location = new System.Drawing.Point(119, 92);
      this.mibUserDescription.MaintenanceInputProperty = null;
      this.mibUserDescription.MaxLength = 0;
      this.mibUserDescription.Name = "mibUserDescription";
      this.mibUserDescription.Size = new System.Drawing.Size(172, 20);
      this.mibUserDescription.TabIndex = 5;
      this.mibUserDescription.TagText = "";
      #endregion
      #region mibValidationCode
      this.mibValidationCode.BackColor = System.Drawing.SystemColors.Window;
      this.mibValidationCode.InputText = "";
      this.mibValidationCode.Location = new System.Drawing.Point(119, 68);
      this.mibValidationCode.MaintenanceInputProperty = null;
      this.mibValidationCode.MaxLength = 0;
      this.mibValidationCode.Name = "mibValidationCode";
      this.mibValidationCode.Size = new System.Drawing.Size(172, 20);
      this.mibValidationCode.TabIndex = 3;
      this.mibValidationCode.TagText = "";
      #endregion
      #region mibUserDisplayCode
      this.mibUserDisplayCode.BackColor = System.Drawing.SystemColors.Window;
      this.mibUserDisplayCode.InputText = "";
      this.mibUserDisplayCode.Location = new System.Drawing.Point(119, 44);
      this.mibUserDisplayCode.MaintenanceInputProperty = null;
      this.mibUserDisplayCode.MaxLength = 0;
      this.mibUserDisplayCode.Name = "mibUserDisplayCode";
      this.mibUserDisplayCode.Size = new System.Drawing.Size(172, 20);
      this.mibUserDisplayCode.TabIndex = 1;
      this.mibUserDisplayCode.TagText = "";
      #endregion
      #region lblValidTo
      this.lblValidTo.AutoSize = true;
      this.lblValidTo.Location = new System.Drawing.Point(14, 192);
      this.lblValidTo.Name = "lblValidTo";
      this.lblValidTo.Size = new System.Drawing.Size(46, 13);
      this.lblValidTo.TabIndex = 12;
      this.lblValidTo.Text = "Valid To";
      #endregion
      #region lblValidFrom
      this.lblValidFrom.AutoSize = true;
      this.lblValidFrom.Location = new System.Drawing.Point(14, 168);
      this.lblValidFrom.Name = "lblValidFrom";
      this.lblValidFrom.Size = new System.Drawing.Size(56, 13);
      this.lblValidFrom.TabIndex = 10;
      this.lblValidFrom.Text = "Valid From";
      #endregion
      #region lblLookUpNote
      this.lblLookUpNote.AutoSize = true;
      this.lblLookUpNote.Location = new System.Drawing.Point(14, 144);
      this.lblLookUpNote.Name = "lblLookUpNote";
      this.lblLookUpNote.Size = new System.Drawing.Size(74, 13);
      this.lblLookUpNote.TabIndex = 8;
      this.lblLookUpNote.Text = "Look Up Note";
      #endregion
      #region lblUserDescription
      this.lblUserDescription.AutoSize = true;
      this.lblUserDescription.Location = new System.Drawing.Point(14, 96);
      this.lblUserDescription.Name = "lblUserDescription";
      this.lblUserDescription.Size = new System.Drawing.Size(85, 13);
      this.lblUserDescription.TabIndex = 4;
      this.lblUserDescription.Text = "User Description";
      #endregion
      #region lblDefaultDescription
      this.lblDefaultDescription.AutoSize = true;
      this.lblDefaultDescription.Location = new System.Drawing.Point(14, 120);
      this.lblDefaultDescription.Name = "lblDefaultDescription";
      this.lblDefaultDescription.Size = new System.Drawing.Size(97, 13);
      this.lblDefaultDescription.TabIndex = 6;
      this.lblDefaultDescription.Text = "Default Description";
      #endregion
      #region lblValidationCode
      this.lblValidationCode.AutoSize = true;
      this.lblValidationCode.Location = new System.Drawing.Point(14, 72);
      this.lblValidationCode.Name = "lblValidationCode";
      this.lblValidationCode.Size = new System.Drawing.Size(81, 13);
      this.lblValidationCode.TabIndex = 2;
      this.lblValidationCode.Text = "Validation Code";
      #endregion
      #region lblUserDisplayCode
      this.lblUserDisplayCode.AutoSize = true;
      this.lblUserDisplayCode.Location = new System.Drawing.Point(14, 48);
      this.lblUserDisplayCode.Name = "lblUserDisplayCode";
      this.lblUserDisplayCode.Size = new System.Drawing.Size(94, 13);
      this.lblUserDisplayCode.TabIndex = 0;
      this.lblUserDisplayCode.Text = "User Display Code";
      #endregion
      #endregion
      #region splitter1
      this.splitter1.Location = new System.Drawing.Point(308, 0);
      this.splitter1.Name = "splitter1";
      this.splitter1.Size = new System.Drawing.Size(3, 245);
      this.splitter1.TabIndex = 23;
      this.splitter1.TabStop = false;
      #endregion
      #region panel2
      this.panel2.Controls.Add(this.maintenanceInterchange1);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel2.Location = new System.Drawing.Point(311, 0);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(202, 245);
      this.panel2.TabIndex = 1;
      #region maintenanceInterchange1
      this.maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.maintenanceInterchange1.Location = new System.Drawing.Point(0, 0);
      this.maintenanceInterchange1.Name = "maintenanceInterchange1";
      this.maintenanceInterchange1.Size = new System.Drawing.Size(202, 245);
      this.maintenanceInterchange1.TabIndex = 0;
      #endregion
      #endregion
      #endregion
      #region Setup: Images
      #region imglStatus
      this.imglStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglStatus.ImageStream")));
      this.imglStatus.TransparentColor = System.Drawing.Color.Transparent;
      this.imglStatus.Images.SetKeyName(0, "SysRequire.bmp");
      this.imglStatus.Images.SetKeyName(1, "HospRequire.bmp");
      this.imglStatus.Images.SetKeyName(2, "CIHIError.bmp");
      this.imglStatus.Images.SetKeyName(3, "ProvError.bmp");
      this.imglStatus.Images.SetKeyName(4, "HospError.bmp");
      this.imglStatus.Images.SetKeyName(5, "HospWarn.bmp");
      this.imglStatus.Images.SetKeyName(6, "CIHISubmit.bmp");
      this.imglStatus.Images.SetKeyName(7, "ProvSubmit.bmp");
      #endregion
      #region imglTrigger
      this.imglTrigger.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglTrigger.ImageStream")));
      this.imglTrigger.TransparentColor = System.Drawing.Color.Transparent;
      this.imglTrigger.Images.SetKeyName(0, "SqGreen.bmp");
      this.imglTrigger.Images.SetKeyName(1, "SqBlue.bmp");
      this.imglTrigger.Images.SetKeyName(2, "SqGreenBlue.bmp");
      this.imglTrigger.Images.SetKeyName(3, "SqRed.bmp");
      this.imglTrigger.Images.SetKeyName(4, "SqGreenRed.bmp");
      this.imglTrigger.Images.SetKeyName(5, "SqBlueRed.bmp");
      this.imglTrigger.Images.SetKeyName(6, "SqGreenBlueRed.bmp");
      this.imglTrigger.Images.SetKeyName(7, "SqYellow.bmp");
      this.imglTrigger.Images.SetKeyName(8, "SqGreenYellow.bmp");
      this.imglTrigger.Images.SetKeyName(9, "SqBlueYellow.bmp");
      this.imglTrigger.Images.SetKeyName(10, "SqGreenBlueYellow.bmp");
      this.imglTrigger.Images.SetKeyName(11, "SqRedYellow.bmp");
      this.imglTrigger.Images.SetKeyName(12, "SqGreenRedYellow.bmp");
      this.imglTrigger.Images.SetKeyName(13, "SqBlueRedYellow.bmp");
      this.imglTrigger.Images.SetKeyName(14, "SqGreenBlueRedYellow.bmp");
      #endregion
      #endregion
      #region MaintLookUpMBTransferFacilities
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.splitter1);
      this.Controls.Add(this.panel1);
      this.Name = "MaintLookUpMBTransferFacilities";
      this.Size = new System.Drawing.Size(513, 245);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.ResumeLayout(false);
      #endregion
    }

    #endregion
    /// <summary>
    /// Button that opens profile links; its Click handler is attached in the constructor.
    /// </summary>
    private Xceed.Editors.WinButton wbtnProfileLinks;
    /// <summary>
    /// Interface-out input, mapped to the "InterfaceOutColumn" attribute and limited to 50
    /// characters by Build.
    /// </summary>
    private MaintenanceInputBox mibInterfaceOut;
    private Label lblInterfaceOut;
  }
}
