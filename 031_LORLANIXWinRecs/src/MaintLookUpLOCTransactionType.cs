/*
 * A maintenance screen for one lookup record: eight input boxes on the left and a
 * MaintenanceInterchange list on the right, all read from and written to the shared
 * MaintenanceElements record. The host drives it through ExecuteAction. Fill loads the record into
 * the boxes, New and Edit unlock the controls, Keep writes the boxes back and stores the
 * interchange values, Cancel reloads, and Release saves through Keep. Every input change and every
 * interchange list change sets IsUpdated, and Fill clears it. The constructor must create the
 * controls and build the boxes before it hooks their events.
 */
using System.ComponentModel;

using Xceed.Editors;
using Xceed.Grid;
using Xceed.SmartUI;

using LORLANIX.ClientInterfaces;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
  //--------------------------------------------------------------------
  // UserControl - MaintLookUpLOCTransactionType
  //--------------------------------------------------------------------
  public class MaintLookUpLOCTransactionType : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
  {
    /// <summary>
    /// Receives the shared record and controller. Every later method reads or writes through this
    /// same MaintenanceElements instance.
    /// </summary>
    public MaintLookUpLOCTransactionType(IMaintenanceElements maintenanceElements)
    {
      // Must run first, because the input boxes and the interchange that the following lines use
      // are only created here.
      InitializeComponent();
      MaintenanceElements = maintenanceElements;
      // Build reads CoreController from MaintenanceElements, so the assignment above has to come
      // before it.
      Build();
      // Hands the constant 315L and the work-area attribute set to cFetchLookUpLayout.
      cFetchLookUpLayout.Execute(315L, MaintenanceElements.MaintenanceWorkAreaTypeAttributes);

      // All eight boxes share one focus handler that forwards the box to OnMaintenanceFieldFocus.
      mibUserDisplayCode.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
      mibValidationCode.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
      mibUserDescription.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
      mibDefaultDescription.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
      mibLookUpNote.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
      mibValidFrom.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
      mibValidTo.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
      mibInterfaceOut.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
      
      // Three fields get their own handlers, which can also fill dependent fields. The other five
      // only mark the record as updated.
      mibUserDisplayCode.MaintenanceInputValueChanged += mibUserDisplayCode_MaintenanceInputValueChanged;
      mibValidationCode.MaintenanceInputValueChanged += mibValidationCode_MaintenanceInputValueChanged;
      mibUserDescription.MaintenanceInputValueChanged += mibUserDescription_MaintenanceInputValueChanged;
      mibDefaultDescription.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
      mibLookUpNote.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
      mibValidFrom.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
      mibValidTo.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
      mibInterfaceOut.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;

      // Changes to the interchange list count as edits too, so the dirty flag covers both panels.
      maintenanceInterchange1.MaintenanceMultipleListChanged += maintenanceInterchange1_MaintenanceMultipleListChanged;

      wbtnProfileLinks.Click += wbtnProfileLinks_Click;
    }

    /// <summary>
    /// Record values are indexed by column name. The same object also carries the work-area
    /// attributes, the record state, the record id and the controller.
    /// </summary>
    private IMaintenanceElements MaintenanceElements { get; set; }

    /// <summary>
    /// Gives each box a data type and, for the string boxes, a maximum length. The two date boxes
    /// get no MaxLength and keep the designer value of 0.
    /// </summary>
    private void Build()
    {
      //--------------------------------------------------------------
      // Set Look Up MaintenanceWorkArea
      //--------------------------------------------------------------
      VisibleProgressBar = false;
      VisibleMessageView = false;
      VisibleStatusBar = true;
      //--------------------------------------------------------------

      mibUserDisplayCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
      mibUserDisplayCode.MaxLength = 50;

      mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
      // The validation code is one character long. Its change handler also uppercases what is
      // typed.
      mibValidationCode.MaxLength = 1;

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
    /// Rebuilds the interchange panel from the current record values.
    /// </summary>
    private void FillInterfaceValue()
    {
      maintenanceInterchange1.Build(MaintenanceElements);
    }

    /// <summary>
    /// Stores the interchange values and then disables the panel, so it stays read-only until New
    /// or Edit enables it again.
    /// </summary>
    private void KeepInterfaceValue()
    {
      maintenanceInterchange1.Keep();

      maintenanceInterchange1.EnableControl(false);
    }

    /// <summary>
    /// Saves the current input through Keep, ignores Keep's result and always reports success.
    /// </summary>
    private bool Release()
    {
      //--------------------------------------------------------------
      // Release any maintenance resources
      //--------------------------------------------------------------
      Keep();

      return true;
    }

    /// <summary>
    /// Reloads the screen from the record, discarding whatever the controls were showing.
    /// </summary>
    private void Fill()
    {
      cClearXceedControls.Execute(Controls);
        
      // Each value is found in two steps. An attribute such as "UserCodeColumn" gives the column
      // name, and that name then indexes the record. The same attribute keys are used in Keep, so
      // both directions stay paired.
      mibUserDisplayCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
      mibValidationCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
      mibUserDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
      mibDefaultDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
      mibLookUpNote.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
      mibValidFrom.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
      mibValidTo.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
      mibInterfaceOut.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]];

      FillInterfaceValue();

      // The controls are editable only when the record state is Edit or New. In any other state
      // the loaded values are shown read-only.
      cSetXceedControlsRecordState.Execute(Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);

      // Cleared last, so the freshly loaded record starts out unmodified even if loading raised
      // the flag.
      IsUpdated = false;
    }

    /// <summary>
    /// Empties the boxes and the interchange and unlocks everything for a new entry. IsUpdated is
    /// left as it was.
    /// </summary>
    private void New()
    {
      cClearXceedControls.Execute(Controls);
      maintenanceInterchange1.Clear();
      maintenanceInterchange1.EnableControl(true);

      cSetXceedControlsRecordState.Execute(Controls, true);
    }

    /// <summary>
    /// Keeps the values already shown and only unlocks the boxes and the interchange.
    /// </summary>
    private void Edit()
    {
      maintenanceInterchange1.EnableControl(true);

      cSetXceedControlsRecordState.Execute(Controls, true);
    }

    /// <summary>
    /// The reverse of Fill: each box's text goes to the column named by the same attribute key.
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

      // The && means cDefaultInterfaceValue is only called for new records. When it returns true,
      // the interchange is rebuilt from the record before being stored.
      if (MaintenanceElements.RecordState == eMaintRecordState.New && cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserDisplayCode.InputText))
      {
        maintenanceInterchange1.Build(MaintenanceElements);
      }
      // Runs in every state, so the interchange ends up stored and disabled after each save. Keep
      // itself always returns true.
      KeepInterfaceValue();
      return true;
    }

    /// <summary>
    /// Works because Keep has not run, so the record still holds the last saved values, and Fill
    /// also resets IsUpdated.
    /// </summary>
    private void Cancel()
    {
      Fill();
    }

    //--------------------------------------------------------------------
    // ExecuteAction method
    //--------------------------------------------------------------------
    public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
    {
      // Release and Keep return their own results and Verify always returns true. Fill, New, Edit,
      // Cancel, Print and any action not listed fall through and return false.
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
          // Opens report selection for this record, passing its id, the table name taken from the
          // "LookUpTableName" attribute, and the fixed category "LookUp".
          cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "LookUp", null);
          break;
        case eMaintenanceAction.Verify:
          return true;
      }
      return false;
    }
    //--------------------------------------------------------------------
    //--------------------------------------------------------------------

    //-------------------------------------------------------------------
    // ProcessKeyPreview
    //-------------------------------------------------------------------
    protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
    {
      // 0x0100 is the Windows key-down message. Enter moves focus forward the way Tab does, and
      // the message is still passed to the base handler afterwards.
      if (m.Msg == 0x0100)
        if ((int)(m.WParam) == (int)System.Windows.Forms.Keys.Enter)
          ProcessTabKey(true);

      return base.ProcessKeyPreview(ref m);
    }
    //-------------------------------------------------------------------
    //-------------------------------------------------------------------

    //--------------------------------------------------------------------
    // maintenanceInterchange1_MaintenanceMultipleListChanged Event Handler
    //--------------------------------------------------------------------
    private void maintenanceInterchange1_MaintenanceMultipleListChanged()
    {
      // Any add or remove in the interchange list marks the record as changed.
      IsUpdated = true;
    }
    //--------------------------------------------------------------------
    //--------------------------------------------------------------------

    //-------------------------------------------------------------------
    // MaintenanceInputFocus_EventHandler
    //-------------------------------------------------------------------
    private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
    {
      // Lets the base work area react to whichever box gained focus.
      OnMaintenanceFieldFocus(maintenanceInputBox);
    }
    //-------------------------------------------------------------------
    //-------------------------------------------------------------------

    //-------------------------------------------------------------------
    // MaintenanceInputValueChanged_EventHandler
    //-------------------------------------------------------------------
    private void MaintenanceInputValueChanged_EventHandler(string value)
    {
      IsUpdated = true;
    }

    private void mibRegionLink_MaintenanceInputValueChanged(string value)
    {
      IsUpdated = true;
    }

    /// <summary>
    /// Marks the record updated and copies the display code into fields that have no stored value
    /// yet.
    /// </summary>
    private void mibUserDisplayCode_MaintenanceInputValueChanged(string value)
    {
      IsUpdated = true;

      // Tests the stored "ValidateCode" column, not the box. While that column is empty, each edit
      // of the display code overwrites the validation box; for example, typing "abc" there puts
      // "abc" into it. These literal keys differ from the attribute-resolved names used in Fill
      // and Keep.
      if (MaintenanceElements[@"ValidateCode"].Length == 0)
      {
        mibValidationCode.InputText = mibUserDisplayCode.InputText;
      }
      // The same rule applies to "InterfaceOut": it follows the display code until the record has
      // its own value.
      if (MaintenanceElements["InterfaceOut"].Length == 0)
      {
        mibInterfaceOut.InputText = mibUserDisplayCode.InputText;
      }      
    }

    private void mibValidationCode_MaintenanceInputValueChanged(string value)
    {
      IsUpdated = true;
      // Rewrites the box in uppercase, so "a" becomes "A".
      mibValidationCode.InputText = mibValidationCode.InputText.ToUpper();
    }

    private void mibUserDescription_MaintenanceInputValueChanged(string value)
    {
      IsUpdated = true;
      // The default description mirrors the user description only while the stored
      // "ValidateDescription" column is empty.
      if (MaintenanceElements[@"ValidateDescription"].Length == 0)
      {
        mibDefaultDescription.InputText = mibUserDescription.InputText;
      }
    }
    //-------------------------------------------------------------------
    //-------------------------------------------------------------------

    //----------------------------------------------------------
    // wbtnProfileLinks Click Handler
    //----------------------------------------------------------
    private void wbtnProfileLinks_Click(object sender, System.EventArgs e)
    {
      // Opens the profile links view for the current record.
      cShowMaintenanceProfileLinks.Execute(MaintenanceElements);
    }
    //----------------------------------------------------------
    //----------------------------------------------------------

    protected override void Dispose(bool disposing)
    {
      // Frees the designer container only on an explicit dispose, not during finalization, and
      // then lets the base class clean up.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    //--------------------------------------------------------------------
    // Windows Form Designer generated code
    //--------------------------------------------------------------------
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintLookUpLOCTransactionType));
      this.splitter1 = new System.Windows.Forms.Splitter();
      this.imglStatus = new System.Windows.Forms.ImageList(this.components);
      this.imglTrigger = new System.Windows.Forms.ImageList(this.components);
      this.panel2 = new System.Windows.Forms.Panel();
      this.maintenanceInterchange1 = new LORLANIX.WinRecs.MaintenanceInterchange();
      this.lblUserDisplayCode = new System.Windows.Forms.Label();
      this.lblValidationCode = new System.Windows.Forms.Label();
      this.lblDefaultDescription = new System.Windows.Forms.Label();
      this.lblUserDescription = new System.Windows.Forms.Label();
      this.lblLookUpNote = new System.Windows.Forms.Label();
      this.lblValidFrom = new System.Windows.Forms.Label();
      this.lblValidTo = new System.Windows.Forms.Label();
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
      this.panel2.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // splitter1
      // 
      this.splitter1.Location = new System.Drawing.Point(308, 0);
      this.splitter1.Name = "splitter1";
      this.splitter1.Size = new System.Drawing.Size(3, 259);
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
      this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel2.Location = new System.Drawing.Point(311, 0);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(227, 259);
      this.panel2.TabIndex = 1;
      // 
      // maintenanceInterchange1
      // 
      this.maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Right;
      this.maintenanceInterchange1.Location = new System.Drawing.Point(0, 0);
      this.maintenanceInterchange1.Name = "maintenanceInterchange1";
      this.maintenanceInterchange1.Size = new System.Drawing.Size(227, 259);
      this.maintenanceInterchange1.TabIndex = 0;
      // 
      // lblUserDisplayCode
      // 
      this.lblUserDisplayCode.AutoSize = true;
      this.lblUserDisplayCode.Location = new System.Drawing.Point(12, 48);
      this.lblUserDisplayCode.Name = "lblUserDisplayCode";
      this.lblUserDisplayCode.Size = new System.Drawing.Size(94, 13);
      this.lblUserDisplayCode.TabIndex = 0;
      this.lblUserDisplayCode.Text = "User Display Code";
      // 
      // lblValidationCode
      // 
      this.lblValidationCode.AutoSize = true;
      this.lblValidationCode.Location = new System.Drawing.Point(12, 73);
      this.lblValidationCode.Name = "lblValidationCode";
      this.lblValidationCode.Size = new System.Drawing.Size(81, 13);
      this.lblValidationCode.TabIndex = 2;
      this.lblValidationCode.Text = "Validation Code";
      // 
      // lblDefaultDescription
      // 
      this.lblDefaultDescription.AutoSize = true;
      this.lblDefaultDescription.Location = new System.Drawing.Point(12, 123);
      this.lblDefaultDescription.Name = "lblDefaultDescription";
      this.lblDefaultDescription.Size = new System.Drawing.Size(97, 13);
      this.lblDefaultDescription.TabIndex = 6;
      this.lblDefaultDescription.Text = "Default Description";
      // 
      // lblUserDescription
      // 
      this.lblUserDescription.AutoSize = true;
      this.lblUserDescription.Location = new System.Drawing.Point(12, 98);
      this.lblUserDescription.Name = "lblUserDescription";
      this.lblUserDescription.Size = new System.Drawing.Size(85, 13);
      this.lblUserDescription.TabIndex = 4;
      this.lblUserDescription.Text = "User Description";
      // 
      // lblLookUpNote
      // 
      this.lblLookUpNote.AutoSize = true;
      this.lblLookUpNote.Location = new System.Drawing.Point(12, 148);
      this.lblLookUpNote.Name = "lblLookUpNote";
      this.lblLookUpNote.Size = new System.Drawing.Size(74, 13);
      this.lblLookUpNote.TabIndex = 8;
      this.lblLookUpNote.Text = "Look Up Note";
      // 
      // lblValidFrom
      // 
      this.lblValidFrom.AutoSize = true;
      this.lblValidFrom.Location = new System.Drawing.Point(12, 173);
      this.lblValidFrom.Name = "lblValidFrom";
      this.lblValidFrom.Size = new System.Drawing.Size(56, 13);
      this.lblValidFrom.TabIndex = 10;
      this.lblValidFrom.Text = "Valid From";
      // 
      // lblValidTo
      // 
      this.lblValidTo.AutoSize = true;
      this.lblValidTo.Location = new System.Drawing.Point(12, 198);
      this.lblValidTo.Name = "lblValidTo";
      this.lblValidTo.Size = new System.Drawing.Size(46, 13);
      this.lblValidTo.TabIndex = 12;
      this.lblValidTo.Text = "Valid To";
      // 
      // panel1
      // 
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
      this.panel1.Size = new System.Drawing.Size(308, 259);
      this.panel1.TabIndex = 0;
      // 
      // mibInterfaceOut
      // 
      this.mibInterfaceOut.BackColor = System.Drawing.SystemColors.Window;
      this.mibInterfaceOut.InputText = "";
      this.mibInterfaceOut.Location = new System.Drawing.Point(130, 220);
      this.mibInterfaceOut.MaintenanceInputProperty = null;
      this.mibInterfaceOut.MaxLength = 0;
      this.mibInterfaceOut.Name = "mibInterfaceOut";
      this.mibInterfaceOut.Size = new System.Drawing.Size(159, 20);
      this.mibInterfaceOut.TabIndex = 15;
      this.mibInterfaceOut.TagText = "";
      // 
      // lblInterfaceOut
      // 
      this.lblInterfaceOut.AutoSize = true;
      this.lblInterfaceOut.Location = new System.Drawing.Point(12, 224);
      this.lblInterfaceOut.Name = "lblInterfaceOut";
      this.lblInterfaceOut.Size = new System.Drawing.Size(69, 13);
      this.lblInterfaceOut.TabIndex = 14;
      this.lblInterfaceOut.Text = "Interface Out";
      // 
      // wbtnProfileLinks
      // 
      this.wbtnProfileLinks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.wbtnProfileLinks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.wbtnProfileLinks.Image = ((System.Drawing.Image)(resources.GetObject("wbtnProfileLinks.Image")));
      this.wbtnProfileLinks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.wbtnProfileLinks.Location = new System.Drawing.Point(167, 3);
      this.wbtnProfileLinks.Margins = new Xceed.Editors.Margins(5, 12, 0, 5);
      this.wbtnProfileLinks.Name = "wbtnProfileLinks";
      this.wbtnProfileLinks.Size = new System.Drawing.Size(122, 35);
      this.wbtnProfileLinks.TabIndex = 16;
      this.wbtnProfileLinks.Text = "Profile Links";
      this.wbtnProfileLinks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // mibValidTo
      // 
      this.mibValidTo.BackColor = System.Drawing.SystemColors.Window;
      this.mibValidTo.InputText = "";
      this.mibValidTo.Location = new System.Drawing.Point(130, 194);
      this.mibValidTo.MaintenanceInputProperty = null;
      this.mibValidTo.MaxLength = 0;
      this.mibValidTo.Name = "mibValidTo";
      this.mibValidTo.Size = new System.Drawing.Size(159, 20);
      this.mibValidTo.TabIndex = 13;
      this.mibValidTo.TagText = "";
      // 
      // mibValidFrom
      // 
      this.mibValidFrom.BackColor = System.Drawing.SystemColors.Window;
      this.mibValidFrom.InputText = "";
      this.mibValidFrom.Location = new System.Drawing.Point(130, 169);
      this.mibValidFrom.MaintenanceInputProperty = null;
      this.mibValidFrom.MaxLength = 0;
      this.mibValidFrom.Name = "mibValidFrom";
      this.mibValidFrom.Size = new System.Drawing.Size(159, 20);
      this.mibValidFrom.TabIndex = 11;
      this.mibValidFrom.TagText = "";
      // 
      // mibLookUpNote
      // 
      this.mibLookUpNote.BackColor = System.Drawing.SystemColors.Window;
      this.mibLookUpNote.InputText = "";
      this.mibLookUpNote.Location = new System.Drawing.Point(130, 144);
      this.mibLookUpNote.MaintenanceInputProperty = null;
      this.mibLookUpNote.MaxLength = 0;
      this.mibLookUpNote.Name = "mibLookUpNote";
      this.mibLookUpNote.Size = new System.Drawing.Size(159, 20);
      this.mibLookUpNote.TabIndex = 9;
      this.mibLookUpNote.TagText = "";
      // 
      // mibDefaultDescription
      // 
      this.mibDefaultDescription.BackColor = System.Drawing.SystemColors.Window;
      this.mibDefaultDescription.InputText = "";
      this.mibDefaultDescription.Location = new System.Drawing.Point(130, 119);
      this.mibDefaultDescription.MaintenanceInputProperty = null;
      this.mibDefaultDescription.MaxLength = 0;
      this.mibDefaultDescription.Name = "mibDefaultDescription";
      this.mibDefaultDescription.Size = new System.Drawing.Size(159, 20);
      this.mibDefaultDescription.TabIndex = 7;
      this.mibDefaultDescription.TagText = "";
      // 
      // mibUserDescription
      // 
      this.mibUserDescription.BackColor = System.Drawing.SystemColors.Window;
      this.mibUserDescription.InputText = "";
      this.mibUserDescription.Location = new System.Drawing.Point(130, 94);
      this.mibUserDescription.MaintenanceInputProperty = null;
      this.mibUserDescription.MaxLength = 0;
      this.mibUserDescription.Name = "mibUserDescription";
      this.mibUserDescription.Size = new System.Drawing.Size(159, 20);
      this.mibUserDescription.TabIndex = 5;
      this.mibUserDescription.TagText = "";
      // 
      // mibValidationCode
      // 
      this.mibValidationCode.BackColor = System.Drawing.SystemColors.Window;
      this.mibValidationCode.InputText = "";
      this.mibValidationCode.Location = new System.Drawing.Point(130, 69);
      this.mibValidationCode.MaintenanceInputProperty = null;
      this.mibValidationCode.MaxLength = 0;
      this.mibValidationCode.Name = "mibValidationCode";
      this.mibValidationCode.Size = new System.Drawing.Size(159, 20);
      this.mibValidationCode.TabIndex = 3;
      this.mibValidationCode.TagText = "";
      // 
      // mibUserDisplayCode
      // 
      this.mibUserDisplayCode.BackColor = System.Drawing.SystemColors.Window;
      this.mibUserDisplayCode.InputText = "";
      this.mibUserDisplayCode.Location = new System.Drawing.Point(130, 44);
      this.mibUserDisplayCode.MaintenanceInputProperty = null;
      this.mibUserDisplayCode.MaxLength = 0;
      this.mibUserDisplayCode.Name = "mibUserDisplayCode";
      this.mibUserDisplayCode.Size = new System.Drawing.Size(159, 20);
      this.mibUserDisplayCode.TabIndex = 1;
      this.mibUserDisplayCode.TagText = "";
      // 
      // MaintLookUpLOCTransactionType
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.splitter1);
      this.Controls.Add(this.panel1);
      this.Name = "MaintLookUpLOCTransactionType";
      this.Size = new System.Drawing.Size(538, 259);
      this.panel2.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.ResumeLayout(false);
    }
    //----------------------------------------------------------------------------
    //----------------------------------------------------------------------------

    //----------------------------------------------------------------------------
    // Required designer variable.
    //----------------------------------------------------------------------------
    private System.ComponentModel.IContainer components;
    //----------------------------------------------------------------------------
    //----------------------------------------------------------------------------
    private System.Windows.Forms.Splitter splitter1;

    /// <summary>
    /// The right-hand list panel. Fill builds it, New clears it, and Keep stores and disables it.
    /// </summary>
    private MaintenanceInterchange maintenanceInterchange1;
    private System.Windows.Forms.ImageList imglStatus;
    private System.Windows.Forms.ImageList imglTrigger;
    private System.Windows.Forms.Panel panel2;

    #region Label Definition
    private System.Windows.Forms.Label lblUserDisplayCode;
    private System.Windows.Forms.Label lblValidationCode;
    private System.Windows.Forms.Label lblDefaultDescription;
    private System.Windows.Forms.Label lblUserDescription;
    private System.Windows.Forms.Label lblLookUpNote;
    private System.Windows.Forms.Label lblValidFrom;
    private System.Windows.Forms.Label lblValidTo;
    private System.Windows.Forms.Panel panel1;
    /// <summary>
    /// The input boxes, created in InitializeComponent and configured in Build. Their text moves to
    /// and from the record in Fill and Keep.
    /// </summary>
    private MaintenanceInputBox mibValidTo;
    private MaintenanceInputBox mibValidFrom;
    private MaintenanceInputBox mibLookUpNote;
    private MaintenanceInputBox mibDefaultDescription;
    private MaintenanceInputBox mibUserDescription;
    private MaintenanceInputBox mibValidationCode;
    private MaintenanceInputBox mibUserDisplayCode;
    /// <summary>
    /// Its Click opens the profile links. The handler is wired in the constructor, not in the
    /// designer.
    /// </summary>
    private Xceed.Editors.WinButton wbtnProfileLinks;
    private MaintenanceInputBox mibInterfaceOut;
    private System.Windows.Forms.Label lblInterfaceOut;
    #endregion
  }
}
