/*
 * Implements a WinForms maintenance panel that edits one row of a lookup table through seven input
 * boxes and an interchange panel. Each box is tied to a record column whose name comes from
 * MaintenanceWorkAreaTypeAttributes: Fill reads the record into the boxes and Keep writes the
 * boxes back through the same mapping. The host drives the panel through ExecuteAction, which
 * routes each action to Fill, New, Edit, Keep, Cancel, Release or Print. Value-changed handlers
 * mark the panel as updated (IsUpdated), and some of them copy one field into another. The
 * constructor must call InitializeComponent before Build, because Build configures the controls
 * that the designer creates.
 */
using System.Windows.Forms;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
  /// <summary>
  /// the GALNEVIK/OR SA Look Up maintenance item
  ///</summary>
  public class MaintLookUpFHAORASAClass : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
  {
    /// <summary>
    /// Windows key-down message id; ProcessKeyPreview compares incoming messages against it.
    /// </summary>
    private const int WM_KEYDOWN = 0x0100;

    #region Designer Fields
    //=================================================================
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Splitter splitter1;
    private System.Windows.Forms.ImageList imglStatus;
    private System.Windows.Forms.ImageList imglTrigger;
    private System.Windows.Forms.Panel panel2;
    /// <summary>
    /// Interchange panel that FillInterfaceValue loads, KeepInterfaceValue saves and locks, and
    /// Keep rebuilds for new records; its list-changed event marks the panel updated.
    /// </summary>
    private MaintenanceInterchange maintenanceInterchange1;
    private System.Windows.Forms.Label lblUserDisplayCode;
    private System.Windows.Forms.Label lblValidationCode;
    private System.Windows.Forms.Label lblDefaultDescription;
    private System.Windows.Forms.Label lblUserDescription;
    private System.Windows.Forms.Label lblLookUpNote;
    private System.Windows.Forms.Label lblValidFrom;
    private System.Windows.Forms.Label lblValidTo;
    private System.Windows.Forms.Panel panel1;
    private MaintenanceInputBox mibValidTo;
    private MaintenanceInputBox mibValidFrom;
    private MaintenanceInputBox mibLookUpNote;
    private MaintenanceInputBox mibDefaultDescription;
    private MaintenanceInputBox mibUserDescription;
    private MaintenanceInputBox mibValidationCode;
    private MaintenanceInputBox mibUserDisplayCode;
    private Xceed.Editors.WinButton wbtnProfileLinks;

    #endregion Designer Fields

    #region MaintenanceElements
    //=================================================================
    private IMaintenanceElements MaintenanceElements { get; set; }

    #endregion MaintenanceElements

    #region Constructor
    //=================================================================
    /// <summary>
    /// a MaintLookUpFHAORASAClass' constructor parameters 
    /// </summary>
    /// <param name="maintenanceElements">an IMaintenanceElements</param>
    //-----------------------------------------------------------------
    public MaintLookUpFHAORASAClass(IMaintenanceElements maintenanceElements)
    {
      // The designer controls must exist before Build configures them and before the event
      // subscriptions below attach to them.
      InitializeComponent();
      MaintenanceElements = maintenanceElements;
      // Build reads CoreController from MaintenanceElements, so the property must be assigned
      // first.
      Build();
      //-----
      cFetchLookUpLayout.Execute(1012L, MaintenanceElements.MaintenanceWorkAreaTypeAttributes);
      //-----
      mibUserDisplayCode.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
      // Every box's focus event goes to one handler, which forwards it to OnMaintenanceFieldFocus.
      mibValidationCode.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
      mibUserDescription.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
      mibDefaultDescription.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
      mibLookUpNote.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
      mibValidFrom.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
      mibValidTo.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
      //-----
      mibUserDisplayCode.MaintenanceInputValueChanged += mibUserDisplayCode_MaintenanceInputValueChanged;
      // The first three boxes have their own handlers that also copy or upper-case text; the
      // remaining boxes share the handler that only sets IsUpdated.
      mibValidationCode.MaintenanceInputValueChanged += mibValidationCode_MaintenanceInputValueChanged;
      mibUserDescription.MaintenanceInputValueChanged += mibUserDescription_MaintenanceInputValueChanged;
      mibDefaultDescription.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
      mibLookUpNote.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
      mibValidFrom.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler; 
      mibValidTo.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler; 
      //-----
      maintenanceInterchange1.MaintenanceMultipleListChanged += maintenanceInterchange1_MaintenanceMultipleListChanged;
      // Opens the profile links for the current record.
      wbtnProfileLinks.Click += wbtnProfileLinks_Click;
    }
    #endregion Constructor 

    #region Public Methods
    //=================================================================
    /// <summary>
    ///  Process a MaintenanceWorkAreaUserControl's action
    /// </summary>
    /// <param name="maintenanceAction">a eMaintenanceAction</param>
    //-----------------------------------------------------------------
    public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
    {
      // Returns true only for Release, Keep and Verify, and Release and Keep always succeed; every
      // other action, including Fill and Cancel, returns false.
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
          // Print passes the record ID and the table name from the "LookUpTableName" attribute to
          // the report selector.
          cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "LookUp", null);
          break;
        //-----
        case eMaintenanceAction.Verify:
          // Verify performs no field checks and always reports success.
          return true;
      }
      return false;
    }

    #endregion Public Methods

    #region Protected Methods
    /// <summary>
    /// Enter first moves focus to the next control, then the message still goes to the base handler
    /// as usual.
    /// </summary>
    protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
    {
      // Convert [Enter] to [Tab]
      if (m.Msg == WM_KEYDOWN && (int)m.WParam == (int)Keys.Enter)
        this.ProcessTabKey(true);
      return base.ProcessKeyPreview(ref m);
    }

    //=================================================================
    protected override void Dispose(bool disposing)
    {
      // components holds the two image lists created in InitializeComponent.
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    #endregion Protected Methods

    #region Private Methods

    //=================================================================
    private void Build()
    {
      // Only the status bar is shown; the progress bar and message view stay hidden.
      VisibleProgressBar = false;
      VisibleMessageView = false;
      VisibleStatusBar = true;
      mibUserDisplayCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
      // Codes are limited to 50 characters and descriptions and the note to 255; the two date
      // boxes below get no length limit here.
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
    }

    //=================================================================
    private void FillInterfaceValue()
    {
      // Rebuilds the interchange from the current MaintenanceElements, replacing what it showed
      // before.
      maintenanceInterchange1.Build(MaintenanceElements);
    }

    //=================================================================
    private void KeepInterfaceValue()
    {
      // Saves the interchange and then locks it, so it stays read-only until Edit or New enables
      // it again.
      maintenanceInterchange1.Keep();
      maintenanceInterchange1.EnableControl(false);
    }

    //=================================================================
    private bool Release()
    {
      // Saving through Keep is the whole release step; Keep always returns true, so its result is
      // not checked.
      Keep();
      return true;
    }

    //=================================================================
    private void Fill()
    {
      // All controls are cleared first. Each attribute then names the column to read: for example,
      // the "UserCodeColumn" attribute supplies the key used to look up the display code in
      // MaintenanceElements.
      cClearXceedControls.Execute(Controls);  
      // Line Elements
      mibUserDisplayCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]]; 
      mibValidationCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]]; 
      mibUserDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
      mibDefaultDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];  
      mibLookUpNote.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
      mibValidFrom.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
      mibValidTo.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
      FillInterfaceValue();
      // Controls are editable only while the record is in the Edit or New state.
      cSetXceedControlsRecordState.Execute(Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);
      // read only field
      if (!(MaintenanceElements.RecordState == eMaintRecordState.New) && !MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
      {
        // For an existing record, the validation code and default description stay locked unless
        // the user IsLORLANIXCoder. A new record leaves them open so the copying handlers can fill
        // them.
        mibValidationCode.EnableControl(false);
        mibDefaultDescription.EnableControl(false);
      }
      // Cleared after all boxes and the interchange are loaded, so a freshly loaded record starts
      // out unmodified.
      IsUpdated = false;
    }

    //=================================================================
    private void New()
    {
      // Clears the screen and unlocks it without touching MaintenanceElements or IsUpdated; values
      // reach the record only when Keep runs.
      cClearXceedControls.Execute(Controls);
      // Display
      maintenanceInterchange1.Clear();
      // The interchange is emptied and made editable so it can take the new record's entries.
      maintenanceInterchange1.EnableControl(true);
      //
      cSetXceedControlsRecordState.Execute(Controls, true);
    }

    //=================================================================
    private void Edit()
    {
      // Unlike Fill, Edit also calls EnableValue on the interchange.
      maintenanceInterchange1.EnableControl(true);
      maintenanceInterchange1.EnableValue(true);
      cSetXceedControlsRecordState.Execute(Controls, true);
      // read only field
      if (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
      {
        // This lock depends only on the user, not on the record state.
        mibValidationCode.EnableControl(false);
        mibDefaultDescription.EnableControl(false);
      }
    }

    //=================================================================
    private bool Keep()
    {
      // Writes each box back under the same attribute-mapped column names that Fill reads, so the
      // two lists must stay paired. Date boxes are stored as their InputText strings.
      MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]] = mibUserDisplayCode.InputText; 
      MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]] = mibValidationCode.InputText; 
      MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]] = mibUserDescription.InputText; 
      MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]] = mibDefaultDescription.InputText;  
      MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]] = mibLookUpNote.InputText; 
      MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]] = mibValidFrom.InputText; 
      MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]] = mibValidTo.InputText;  
      // The interchange is saved and locked before the defaults check, so any rebuild below
      // replaces the saved view.
      KeepInterfaceValue();
      // Default Interface Value
      if (MaintenanceElements.RecordState == eMaintRecordState.New && cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserDisplayCode.InputText))
        maintenanceInterchange1.Build(MaintenanceElements);
      // The check above rebuilds the interchange only for a new record, and only when
      // cDefaultInterfaceValue, given the elements and the display code, returns true. Keep
      // returns true on every path.
      return true;
    }

    //=================================================================
    private void Cancel()
    {
      // Discards unsaved edits by reloading from MaintenanceElements, which only Keep writes. This
      // also reapplies the state-based locking and clears IsUpdated.
      Fill();
    }
    #endregion Private Methods

    #region Event Handlers

    //=================================================================
    // a OnMaintenanceMultipleListChanged_Handler's event
    //-----------------------------------------------------------------
    private void maintenanceInterchange1_MaintenanceMultipleListChanged()
    {
      // Any change to the interchange lists marks the panel as changed.
      IsUpdated = true;
    }

    //=================================================================
    // Invoke OnMaintenanceInputField_GotFocus's event
    //-----------------------------------------------------------------
    private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
    {
      // Passes the focused box to the base class's focus notification.
      OnMaintenanceFieldFocus(maintenanceInputBox);
    }

    //=================================================================
    // Invoke MaintenanceInputValueChanged_Handler's event
    //-----------------------------------------------------------------
    private void MaintenanceInputValueChanged_EventHandler(string value)
    {
      // Shared by the date, note and default-description boxes; it only flags the change.
      IsUpdated = true;
    }

    //=================================================================
    // Invoke mibRegionLink_MaintenanceInputValueChanged_Handler's event
    //-----------------------------------------------------------------
    private void mibRegionLink_MaintenanceInputValueChanged(string value)
    {
      // Only sets IsUpdated.
      IsUpdated = true;
    }

    //=================================================================
    // Invoke mibUserDisplayCode_MaintenanceInputValueChanged_Handler's event
    //-----------------------------------------------------------------
    private void mibUserDisplayCode_MaintenanceInputValueChanged(string value)
    {
      IsUpdated = true;
      // While the stored "ValidateCode" element is empty, typing in the display code also fills
      // the validation code. For example, "abc" is copied over, and the validation box's own
      // handler turns it into "ABC".
      if (MaintenanceElements["ValidateCode"].Length == 0)
        mibValidationCode.InputText = mibUserDisplayCode.InputText;
    }

    //=================================================================
    // Invoke mibValidationCode_MaintenanceInputValueChanged_Handler's event
    //-----------------------------------------------------------------
    private void mibValidationCode_MaintenanceInputValueChanged(string value)
    {
      IsUpdated = true;
      // Forces the validation code to upper case; for example, "ab1" becomes "AB1".
      mibValidationCode.InputText = mibValidationCode.InputText.ToUpper();
    }

    //=================================================================
    // Invoke mibUserDescription_MaintenanceInputValueChanged_Handler's event
    //-----------------------------------------------------------------
    private void mibUserDescription_MaintenanceInputValueChanged(string value)
    {
      IsUpdated = true;
      // While the stored "ValidateDescription" element is empty, the user description is copied
      // into the default description without any case change.
      if (MaintenanceElements["ValidateDescription"].Length == 0)
        mibDefaultDescription.InputText = mibUserDescription.InputText;
    }

    //=================================================================
    private void wbtnProfileLinks_Click(object sender, System.EventArgs e)
    {
      // Shows the profile links for the record held in MaintenanceElements.
      cShowMaintenanceProfileLinks.Execute(MaintenanceElements);
    }
    #endregion Event Handlers

    #region Component Designer generated code
    //=================================================================
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintLookUpFHAORASAClass));
      this.splitter1 = new System.Windows.Forms.Splitter();
      this.imglStatus = new System.Windows.Forms.ImageList(this.components);
      this.imglTrigger = new System.Windows.Forms.ImageList(this.components);
      this.panel2 = new System.Windows.Forms.Panel();
      this.maintenanceInterchange1 = new MaintenanceInterchange();
      this.lblUserDisplayCode = new System.Windows.Forms.Label();
      this.lblValidationCode = new System.Windows.Forms.Label();
      this.lblDefaultDescription = new System.Windows.Forms.Label();
      this.lblUserDescription = new System.Windows.Forms.Label();
      this.lblLookUpNote = new System.Windows.Forms.Label();
      this.lblValidFrom = new System.Windows.Forms.Label();
      this.lblValidTo = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.mibValidTo = new MaintenanceInputBox();
      this.mibValidFrom = new MaintenanceInputBox();
      this.mibLookUpNote = new MaintenanceInputBox();
      this.mibDefaultDescription = new MaintenanceInputBox();
      this.mibUserDescription = new MaintenanceInputBox();
      this.mibValidationCode = new MaintenanceInputBox();
      this.mibUserDisplayCode = new MaintenanceInputBox();
      this.wbtnProfileLinks = new Xceed.Editors.WinButton();
      this.panel2.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // splitter1
      // 
      this.splitter1.Location = new System.Drawing.Point(308, 0);
      this.splitter1.Name = "splitter1";
      this.splitter1.Size = new System.Drawing.Size(3, 225);
      this.splitter1.TabIndex = 23;
      this.splitter1.TabStop = false;
      // 
      // imglStatus
      // 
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
      // 
      // imglTrigger
      // 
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
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.maintenanceInterchange1);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel2.Location = new System.Drawing.Point(311, 0);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(227, 225);
      this.panel2.TabIndex = 1;
      // 
      // maintenanceInterchange1
      // 
      this.maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.maintenanceInterchange1.Location = new System.Drawing.Point(0, 0);
      this.maintenanceInterchange1.Name = "maintenanceInterchange1";
      this.maintenanceInterchange1.Size = new System.Drawing.Size(227, 225);
      this.maintenanceInterchange1.TabIndex = 0;
      // 
      // lblUserDisplayCode
      // 
      this.lblUserDisplayCode.AutoSize = true;
      this.lblUserDisplayCode.Location = new System.Drawing.Point(16, 48);
      this.lblUserDisplayCode.Name = "lblUserDisplayCode";
      this.lblUserDisplayCode.Size = new System.Drawing.Size(94, 13);
      this.lblUserDisplayCode.TabIndex = 4;
      this.lblUserDisplayCode.Text = "User Display Code";
      // 
      // lblValidationCode
      // 
      this.lblValidationCode.AutoSize = true;
      this.lblValidationCode.Location = new System.Drawing.Point(16, 73);
      this.lblValidationCode.Name = "lblValidationCode";
      this.lblValidationCode.Size = new System.Drawing.Size(81, 13);
      this.lblValidationCode.TabIndex = 6;
      this.lblValidationCode.Text = "Validation Code";
      // 
      // lblDefaultDescription
      // 
      this.lblDefaultDescription.AutoSize = true;
      this.lblDefaultDescription.Location = new System.Drawing.Point(16, 123);
      this.lblDefaultDescription.Name = "lblDefaultDescription";
      this.lblDefaultDescription.Size = new System.Drawing.Size(97, 13);
      this.lblDefaultDescription.TabIndex = 10;
      this.lblDefaultDescription.Text = "Default Description";
      // 
      // lblUserDescription
      // 
      this.lblUserDescription.AutoSize = true;
      this.lblUserDescription.Location = new System.Drawing.Point(16, 98);
      this.lblUserDescription.Name = "lblUserDescription";
      this.lblUserDescription.Size = new System.Drawing.Size(85, 13);
      this.lblUserDescription.TabIndex = 8;
      this.lblUserDescription.Text = "User Description";
      // 
      // lblLookUpNote
      // 
      this.lblLookUpNote.AutoSize = true;
      this.lblLookUpNote.Location = new System.Drawing.Point(16, 148);
      this.lblLookUpNote.Name = "lblLookUpNote";
      this.lblLookUpNote.Size = new System.Drawing.Size(74, 13);
      this.lblLookUpNote.TabIndex = 12;
      this.lblLookUpNote.Text = "Look Up Note";
      // 
      // lblValidFrom
      // 
      this.lblValidFrom.AutoSize = true;
      this.lblValidFrom.Location = new System.Drawing.Point(16, 173);
      this.lblValidFrom.Name = "lblValidFrom";
      this.lblValidFrom.Size = new System.Drawing.Size(56, 13);
      this.lblValidFrom.TabIndex = 14;
      this.lblValidFrom.Text = "Valid From";
      // 
      // lblValidTo
      // 
      this.lblValidTo.AutoSize = true;
      this.lblValidTo.Location = new System.Drawing.Point(16, 198);
      this.lblValidTo.Name = "lblValidTo";
      this.lblValidTo.Size = new System.Drawing.Size(46, 13);
      this.lblValidTo.TabIndex = 16;
      this.lblValidTo.Text = "Valid To";
      // 
      // panel1
      // 
      this.panel1.AutoScroll = true;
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
      this.panel1.Size = new System.Drawing.Size(308, 225);
      this.panel1.TabIndex = 0;
      // 
      // mibValidTo
      // 
      this.mibValidTo.BackColor = System.Drawing.SystemColors.Window;
      this.mibValidTo.InputText = "";
      this.mibValidTo.Location = new System.Drawing.Point(128, 194);
      this.mibValidTo.MaintenanceInputProperty = null;
      this.mibValidTo.Name = "mibValidTo";
      this.mibValidTo.Size = new System.Drawing.Size(159, 20);
      this.mibValidTo.TabIndex = 17;
      this.mibValidTo.TagText = "";
      // 
      // mibValidFrom
      // 
      this.mibValidFrom.BackColor = System.Drawing.SystemColors.Window;
      this.mibValidFrom.InputText = "";
      this.mibValidFrom.Location = new System.Drawing.Point(128, 169);
      this.mibValidFrom.MaintenanceInputProperty = null;
      this.mibValidFrom.Name = "mibValidFrom";
      this.mibValidFrom.Size = new System.Drawing.Size(159, 20);
      this.mibValidFrom.TabIndex = 15;
      this.mibValidFrom.TagText = "";
      // 
      // mibLookUpNote
      // 
      this.mibLookUpNote.BackColor = System.Drawing.SystemColors.Window;
      this.mibLookUpNote.InputText = "";
      this.mibLookUpNote.Location = new System.Drawing.Point(128, 144);
      this.mibLookUpNote.MaintenanceInputProperty = null;
      this.mibLookUpNote.Name = "mibLookUpNote";
      this.mibLookUpNote.Size = new System.Drawing.Size(159, 20);
      this.mibLookUpNote.TabIndex = 13;
      this.mibLookUpNote.TagText = "";
      // 
      // mibDefaultDescription
      // 
      this.mibDefaultDescription.BackColor = System.Drawing.SystemColors.Window;
      this.mibDefaultDescription.InputText = "";
      this.mibDefaultDescription.Location = new System.Drawing.Point(128, 119);
      this.mibDefaultDescription.MaintenanceInputProperty = null;
      this.mibDefaultDescription.Name = "mibDefaultDescription";
      this.mibDefaultDescription.Size = new System.Drawing.Size(159, 20);
      this.mibDefaultDescription.TabIndex = 11;
      this.mibDefaultDescription.TagText = "";
      // 
      // mibUserDescription
      // 
      this.mibUserDescription.BackColor = System.Drawing.SystemColors.Window;
      this.mibUserDescription.InputText = "";
      this.mibUserDescription.Location = new System.Drawing.Point(128, 94);
      this.mibUserDescription.MaintenanceInputProperty = null;
      this.mibUserDescription.Name = "mibUserDescription";
      this.mibUserDescription.Size = new System.Drawing.Size(159, 20);
      this.mibUserDescription.TabIndex = 9;
      this.mibUserDescription.TagText = "";
      // 
      // mibValidationCode
      // 
      this.mibValidationCode.BackColor = System.Drawing.SystemColors.Window;
      this.mibValidationCode.InputText = "";
      this.mibValidationCode.Location = new System.Drawing.Point(128, 69);
      this.mibValidationCode.MaintenanceInputProperty = null;
      this.mibValidationCode.Name = "mibValidationCode";
      this.mibValidationCode.Size = new System.Drawing.Size(159, 20);
      this.mibValidationCode.TabIndex = 7;
      this.mibValidationCode.TagText = "";
      // 
      // mibUserDisplayCode
      // 
      this.mibUserDisplayCode.BackColor = System.Drawing.SystemColors.Window;
      this.mibUserDisplayCode.InputText = "";
      this.mibUserDisplayCode.Location = new System.Drawing.Point(128, 44);
      this.mibUserDisplayCode.MaintenanceInputProperty = null;
      this.mibUserDisplayCode.Name = "mibUserDisplayCode";
      this.mibUserDisplayCode.Size = new System.Drawing.Size(159, 20);
      this.mibUserDisplayCode.TabIndex = 5;
      this.mibUserDisplayCode.TagText = "";
      // 
      // wbtnProfileLinks
      // 
      this.wbtnProfileLinks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.wbtnProfileLinks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.wbtnProfileLinks.Image = ((System.Drawing.Image)(resources.GetObject("wbtnProfileLinks.Image")));
      this.wbtnProfileLinks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.wbtnProfileLinks.Location = new System.Drawing.Point(165, 3);
      this.wbtnProfileLinks.Margins = new Xceed.Editors.Margins(5, 12, 0, 5);
      this.wbtnProfileLinks.Name = "wbtnProfileLinks";
      this.wbtnProfileLinks.Size = new System.Drawing.Size(122, 35);
      this.wbtnProfileLinks.TabIndex = 36;
      this.wbtnProfileLinks.Text = "Profile Links";
      this.wbtnProfileLinks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // MaintLookUpFHAORASAClass
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.splitter1);
      this.Controls.Add(this.panel1);
      this.Name = "MaintLookUpFHAORASAClass";
      this.Size = new System.Drawing.Size(538, 225);
      this.panel2.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.ResumeLayout(false);
    }
    #endregion Component Designer generated code

  }
}
