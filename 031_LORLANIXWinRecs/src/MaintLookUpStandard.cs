/*
 * Hosts the maintenance screen for one lookup record, driven from outside through the
 * ExecuteAction override, which dispatches Fill, New, Edit, Keep, Cancel, Release, Print and
 * Verify. Fill copies values from the shared MaintenanceElements record into the input boxes,
 * looking up each column name in the work-area type attributes, and Keep writes them back through
 * the same attribute keys. The input boxes are configured once by Build in the constructor, and
 * New or Fill may rebuild the validation-code box depending on record state and whether the user
 * is a LORLANIX coder. Change handlers set IsUpdated and mirror the display code and user
 * description into dependent fields. The interchange list in the right panel is built from
 * MaintenanceElements in Fill and saved in Keep.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.Common;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    public class MaintLookUpStandard : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        #region Other Declarations

        private System.ComponentModel.IContainer components;
        private MaintenanceInputBox mibValidTo;
        private MaintenanceInputBox mibValidFrom;
        private MaintenanceInputBox mibLookUpNote;
        private MaintenanceInputBox mibUserDescription;
        private MaintenanceInputBox mibDefaultDescription;
        private MaintenanceInputBox mibValidationCode;
        private System.Windows.Forms.Splitter splitter1;
        private MaintenanceInputBox mibUserDisplayCode;
        private System.Windows.Forms.Label lblValidTo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblValidFrom;
        private System.Windows.Forms.Label lblLookUpNote;
        private System.Windows.Forms.Label lblUserDescription;
        private System.Windows.Forms.Label lblDefaultDescription;
        private System.Windows.Forms.Label lblValidationCode;
        private System.Windows.Forms.Label lblUserDisplayCode;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Right-hand list control; it is rebuilt from MaintenanceElements on each Fill, enabled by
        /// New and Edit, saved by Keep, and any change to its multiple list marks the record
        /// updated.
        /// </summary>
        private MaintenanceInterchange maintenanceInterchange1;
        private MaintenanceInputBox mibInterfaceOut;
        private Label lblInterfaceOut;

        private Button btnProfileLinks;
        private MaintenanceInputBox mibDefaultValue;
        private Label lblDefaultValue;

        #endregion

        #region Public Methods

        /// <summary>
        /// Order matters here: the controls must exist before MaintenanceElements is stored, and
        /// the property must be set before Build, which reads CoreController and the type
        /// attributes from it. Event handlers are attached only after Build and the layout fetch
        /// have run.
        /// </summary>
        public MaintLookUpStandard( IMaintenanceElements maintenanceElements )
        {
            InitializeComponent();

            MaintenanceElements = maintenanceElements;

            Build();

            // Runs after Build and is passed the same attribute collection that Fill, Keep and New
            // later index by key.
            cFetchLookUpLayout.Execute( 1L, MaintenanceElements.MaintenanceWorkAreaTypeAttributes );

            // Every input box forwards its focus through one shared handler to
            // OnMaintenanceFieldFocus.
            mibUserDisplayCode.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibValidationCode.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibUserDescription.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibDefaultDescription.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibLookUpNote.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibValidFrom.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibValidTo.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibInterfaceOut.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibDefaultValue.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;

            // Display code, validation code and user description have dedicated handlers that also
            // derive other fields; the remaining boxes only mark the record updated.
            mibUserDisplayCode.MaintenanceInputValueChanged += mibUserDisplayCode_MaintenanceInputValueChanged;
            mibValidationCode.MaintenanceInputValueChanged += mibValidationCode_MaintenanceInputValueChanged;
            mibUserDescription.MaintenanceInputValueChanged += mibUserDescription_MaintenanceInputValueChanged;
            mibDefaultDescription.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibLookUpNote.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibValidFrom.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibValidTo.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibInterfaceOut.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibDefaultValue.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;

            maintenanceInterchange1.MaintenanceMultipleListChanged
                += maintenanceInterchange1_MaintenanceMultipleListChanged;

            btnProfileLinks.Click += btnProfileLinks_Click;
        }

        private IMaintenanceElements MaintenanceElements { get; set; }

        #endregion

        #region Private Methods

        /// <summary>
        /// Sets each input's data type and length limit: ValidFrom and ValidTo are date inputs with
        /// no length set, the rest are strings limited to 50 characters for codes and interface
        /// out, or 255 for descriptions and the note.
        /// </summary>
        private void Build()
        {
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            // build prinary key
            mibUserDisplayCode.Build(
                MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty( eMaintenanceInputDataType.String ) );
            mibUserDisplayCode.MaxLength = 50;

            // build validation code
            mibValidationCode.Build(
                MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty( eMaintenanceInputDataType.String ) );
            mibValidationCode.MaxLength = 50;

            // build user description
            mibUserDescription.Build(
                MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty( eMaintenanceInputDataType.String ) );
            mibUserDescription.MaxLength = 255;

            // build default description
            mibDefaultDescription.Build(
                MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty( eMaintenanceInputDataType.String ) );
            mibDefaultDescription.MaxLength = 255;

            // build look up note
            mibLookUpNote.Build(
                MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty( eMaintenanceInputDataType.String ) );
            mibLookUpNote.MaxLength = 255;

            // build valid from
            mibValidFrom.Build(
                MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty( eMaintenanceInputDataType.Date ) );
            mibValidTo.Build(
                MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty( eMaintenanceInputDataType.Date ) );
            mibInterfaceOut.Build(
                MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty( eMaintenanceInputDataType.String ) );
            mibInterfaceOut.MaxLength = 50;

            // Must follow the other builds because it decides whether the default-value row is
            // shown at all.
            BuildDefaultValue();
        }

        /// <summary>
        /// The default-value row stays hidden unless attribute "7" equals "30212"; only then is it
        /// built as a system combo over LU_LookUps with the key "30302", relabelled and shown. Fill
        /// and Keep still read and write DefaultValue while the row is hidden, so the box carries
        /// the record's existing value through unchanged.
        /// </summary>
        private void BuildDefaultValue()
        {
            lblDefaultValue.Visible = false;
            mibDefaultValue.Visible = false;

            if ( MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "7" ] == "30212" )
            {
                mibDefaultValue.Build(
                    MaintenanceElements.CoreController.CoreControlDetail,
                    new cMaintenanceInputProperty(
                        eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserCodeDescription, 40
                        , "LU_LookUps", "30302" ) );

                lblDefaultValue.Text = "Default Referred To (NACRS)";
                lblDefaultValue.Visible = true;
                mibDefaultValue.Visible = true;
            }
        }

        /// <summary>
        /// The list is built disabled, so it stays read-only until New or Edit enables it.
        /// </summary>
        private void FillInterfaceValue()
        {
            maintenanceInterchange1.Build( MaintenanceElements );
            maintenanceInterchange1.EnableControl( false );
        }

        private void KeepInterfaceValue()
        {
            maintenanceInterchange1.Keep();
        }

        #endregion

        #region Release Methods


        /// <summary>
        /// Writes the current box contents into MaintenanceElements through Keep and always reports
        /// success.
        /// </summary>
        private bool Release()
        {
            Keep();

            return true;
        }

        #endregion

        #region ExecuteAction Methods

        /// <summary>
        /// Clears every box, reloads them from MaintenanceElements, rebuilds the interchange list
        /// and applies the record state. IsUpdated is cleared last so that any change handlers run
        /// while values are loaded do not leave the record marked as edited.
        /// </summary>
        private void Fill()
        {
            cClearXceedControls.Execute( Controls );

            // if the record is not new  and validation code is editable
            if ( MaintenanceElements.RecordState != eMaintRecordState.New
                && !MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder
            )
            {
                // Rebuilding as a plain 50-character string box replaces a combo that New may have
                // set up for an earlier record.
                mibValidationCode.Build(
                    MaintenanceElements.CoreController.CoreControlDetail,
                    new cMaintenanceInputProperty( eMaintenanceInputDataType.String ) );
                mibValidationCode.MaxLength = 50;
            }

            // Each box reads the column whose name is stored under its attribute key, while
            // DefaultValue is read by its literal name. Keep writes back through the same keys, so
            // the two lists must stay in step.
            mibUserDisplayCode.InputText = MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "UserCodeColumn" ] ];
            mibValidationCode.InputText = MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "ValidateCodeColumn" ] ];
            mibUserDescription.InputText = MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "UserDescriptionColumn" ] ];
            mibDefaultDescription.InputText = MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "ValidateDescriptionColumn" ] ];
            mibLookUpNote.InputText = MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "LookUpNoteColumn" ] ];
            mibValidFrom.InputText = MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "ValidFromColumn" ] ];
            mibValidTo.InputText = MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "ValidToColumn" ] ];
            mibInterfaceOut.InputText = MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "InterfaceOutColumn" ] ];
            mibDefaultValue.InputText = MaintenanceElements[ "DefaultValue" ];

            // Running this on every Fill means Cancel also resets the interchange list.
            FillInterfaceValue();

            // Inputs are editable only when the record is in Edit or New state; any other state
            // leaves them read-only.
            cSetXceedControlsRecordState.Execute( Controls,
                MaintenanceElements.RecordState == eMaintRecordState.Edit ||
                MaintenanceElements.RecordState == eMaintRecordState.New );

            // Runs after the state pass above so that pass cannot re-enable these two boxes for a
            // non-coder on an existing record.
            if ( MaintenanceElements.RecordState != eMaintRecordState.New
                && !MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder )
            {
                mibValidationCode.EnableControl( false );
                mibDefaultDescription.EnableControl( false );
            }

            IsUpdated = false;
        }

        /// <summary>
        /// Prepares an empty record: all boxes and the interchange list are cleared and enabled,
        /// but IsUpdated is not reset and no values are read from MaintenanceElements. The
        /// validation-code box then becomes a combo or gets its length limit from attribute "5".
        /// </summary>
        private void New()
        {
            cClearXceedControls.Execute( Controls );

            maintenanceInterchange1.Clear();
            maintenanceInterchange1.EnableControl( true );
            cSetXceedControlsRecordState.Execute( Controls, true );

            // if validation code is enum (validation code is not editable)
            if ( !MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder
                && MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "4" ] == "50" )
            {
                // The combo shows validate codes and receives LU_LookUps and the value of
                // attribute "7".
                mibValidationCode.Build(
                    MaintenanceElements.CoreController.CoreControlDetail,
                    new cMaintenanceInputProperty(
                        eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.ValidateCode, 40,
                        "LU_LookUps", MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "7" ] ) );
            }
            else
            {
                // If attribute "5" parses to 12, the limit becomes 12; a result of 0 or less
                // leaves the 50 set by Build.
                var 
                    controlMaxCodeLength =
                        cCommonMethods.ParseInteger( MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "5" ] );

                if ( controlMaxCodeLength > 0 )
                {
                    mibValidationCode.MaxLength = controlMaxCodeLength;
                }
            }
        }

        /// <summary>
        /// Does not reload values and relies on the preceding Fill; it only unlocks the boxes and
        /// the interchange list, then locks validation code and default description again for
        /// non-coders.
        /// </summary>
        private void Edit()
        {
            maintenanceInterchange1.EnableControl( true );
            maintenanceInterchange1.EnableValue( true );
            cSetXceedControlsRecordState.Execute( Controls, true );

            if ( !MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder )
            {
                mibValidationCode.EnableControl( false );
                mibDefaultDescription.EnableControl( false );
            }
        }


        /// <summary>
        /// Copies every box into MaintenanceElements using the same keys as Fill and always returns
        /// true.
        /// </summary>
        private bool Keep()
        {
            MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "UserCodeColumn" ] ] =
                mibUserDisplayCode.InputText;
            MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "ValidateCodeColumn" ] ] =
                mibValidationCode.InputText;
            MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "UserDescriptionColumn" ] ] =
                mibUserDescription.InputText;
            MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "ValidateDescriptionColumn" ] ] =
                mibDefaultDescription.InputText;
            MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "LookUpNoteColumn" ] ] =
                mibLookUpNote.InputText;
            MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "ValidFromColumn" ] ] =
                mibValidFrom.InputText;
            MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "ValidToColumn" ] ] =
                mibValidTo.InputText;
            MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "InterfaceOutColumn" ] ] =
                mibInterfaceOut.InputText;
            MaintenanceElements[ "DefaultValue" ] = mibDefaultValue.InputText;

            // default interface out value
            if ( ( MaintenanceElements.RecordState == eMaintRecordState.New )
                && cDefaultInterfaceValue.Execute( MaintenanceElements, mibUserDisplayCode.InputText ) )
            {
                maintenanceInterchange1.Build( MaintenanceElements );
            }

            KeepInterfaceValue();

            return true;
        }


        /// <summary>
        /// Reloads from MaintenanceElements, so box contents not yet written by Keep or Release are
        /// lost.
        /// </summary>
        private void Cancel()
        {
            Fill();
        }

        #endregion

        #region ActionOverride

        /// <summary>
        /// Keep and Release return their own result and Verify returns true; Fill, New, Edit,
        /// Cancel, Print and any unlisted action return false.
        /// </summary>
        public override bool ExecuteAction( eMaintenanceAction maintenanceAction )
        {
            switch ( maintenanceAction )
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

                    // When LookUpTableName is "LU_LookUps" the report gets attribute "0"; for any
                    // other table name the name itself is passed.
                    string
                        versionTableID =
                            (
                                MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "LookUpTableName" ]
                                    == "LU_LookUps"
                            )
                                ? MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "0" ]
                                : MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "LookUpTableName" ];


                    // Opens report selection for the current record ID under the "LookUp" report
                    // kind.
                    cLaunchReportSelect.Execute(
                        MaintenanceElements.CoreController,
                        null,
                        // view name
                        MaintenanceElements.RecordID,
                        // parameter ID
                        versionTableID, // verstionTableID
                        "LookUp",
                        null );

                    break;
                
                case eMaintenanceAction.Verify:
                    return true;
            }

            return false;
        }

        #endregion

        #region Override Method

        /// <summary>
        /// Proper handling of enter as tab is not implemented while multiline is required to 
        /// fit maximum number of characters in MaintenanceInputDate field (MaskedTextEdit) ...
        /// pretty lame.
        /// </summary>
        protected override bool ProcessKeyPreview( ref Message m )
        {
            // A key-down message for the Enter key moves focus to the next control; the message is
            // still passed on to the base class afterwards.
            if ( m.Msg == 256 && ( int )m.WParam == 13 )
            {
                this.ProcessTabKey( true );
            }

            return base.ProcessKeyPreview( ref m );
        }

        #endregion


        #region Event Handlers

        /// <summary>
        /// Any add or remove in the interchange list counts as an edit.
        /// </summary>
        private void maintenanceInterchange1_MaintenanceMultipleListChanged()
        {
            IsUpdated = true;
        }

        /// <summary>
        /// Lets the host react to whichever input box received focus.
        /// </summary>
        private void MaintenanceInputFocus_EventHandler( MaintenanceInputBox maintenanceInputBox )
        {
            this.OnMaintenanceFieldFocus( maintenanceInputBox );
        }

        private void MaintenanceInputValueChanged_EventHandler( string value )
        {
            IsUpdated = true;
        }

        private void mibRegionLink_MaintenanceInputValueChanged( string value )
        {
            IsUpdated = true;
        }

        /// <summary>
        /// The mirror checks the stored record columns, not the boxes: while the stored validation
        /// code and interface out are empty, as on a new record before Keep, typing "abc" fills
        /// both boxes with "ABC". Once a record holds a value in either column, that column is no
        /// longer overwritten.
        /// </summary>
        private void mibUserDisplayCode_MaintenanceInputValueChanged( string value )
        {
            IsUpdated = true;

            if ( MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "ValidateCodeColumn" ] ].Length == 0 )
            {
                mibValidationCode.InputText = mibUserDisplayCode.InputText.ToUpper();
            }
            if ( MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "InterfaceOutColumn" ] ].Length == 0 )
            {
                mibInterfaceOut.InputText = mibUserDisplayCode.InputText.ToUpper();
            }
        }

        /// <summary>
        /// Forces upper case, so typing "ab1" leaves "AB1" in the box and later in the record.
        /// </summary>
        private void mibValidationCode_MaintenanceInputValueChanged( string value )
        {
            IsUpdated = true;

            mibValidationCode.InputText = mibValidationCode.InputText.ToUpper();
        }

        /// <summary>
        /// Copies the description without changing case, and only while the stored default
        /// description column is empty.
        /// </summary>
        private void mibUserDescription_MaintenanceInputValueChanged( string value )
        {
            IsUpdated = true;

            if ( MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "ValidateDescriptionColumn" ] ].Length == 0 )
            {
                mibDefaultDescription.InputText = mibUserDescription.InputText;
            }
        }

        /// <summary>
        /// Opens the profile links view for the current record's elements.
        /// </summary>
        private void btnProfileLinks_Click(object sender, EventArgs e)
        {
            cShowMaintenanceProfileLinks.Execute(MaintenanceElements);
        }

        #endregion

        #region Override Methods


        /// <summary>
        /// Disposes the component container only on an explicit dispose call, then lets the base
        /// class release the child controls.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                if ( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #endregion


        #region Component Designer generated code

        /// <summary>
        /// Designer layout: the left docked panel holds labels at x 16 and inputs at x 168 in rows
        /// 26 pixels apart, a 3-pixel splitter separates it from the right panel, and the
        /// interchange list fills that right panel.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MaintLookUpStandard));
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.lblValidTo = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.mibInterfaceOut = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblInterfaceOut = new System.Windows.Forms.Label();
            this.mibValidTo = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibValidFrom = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibLookUpNote = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibDefaultDescription = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibUserDescription = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibValidationCode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibUserDisplayCode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblValidFrom = new System.Windows.Forms.Label();
            this.lblLookUpNote = new System.Windows.Forms.Label();
            this.lblUserDescription = new System.Windows.Forms.Label();
            this.lblDefaultDescription = new System.Windows.Forms.Label();
            this.lblValidationCode = new System.Windows.Forms.Label();
            this.lblUserDisplayCode = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.maintenanceInterchange1 = new LORLANIX.WinRecs.MaintenanceInterchange();
            this.btnProfileLinks = new System.Windows.Forms.Button();
            this.mibDefaultValue = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblDefaultValue = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(367, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 317);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // lblValidTo
            // 
            this.lblValidTo.AutoSize = true;
            this.lblValidTo.Location = new System.Drawing.Point(16, 229);
            this.lblValidTo.Name = "lblValidTo";
            this.lblValidTo.Size = new System.Drawing.Size(46, 13);
            this.lblValidTo.TabIndex = 12;
            this.lblValidTo.Text = "Valid To";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.mibDefaultValue);
            this.panel1.Controls.Add(this.lblDefaultValue);
            this.panel1.Controls.Add(this.btnProfileLinks);
            this.panel1.Controls.Add(this.mibInterfaceOut);
            this.panel1.Controls.Add(this.lblInterfaceOut);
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
            this.panel1.Size = new System.Drawing.Size(367, 317);
            this.panel1.TabIndex = 0;
            // 
            // mibInterfaceOut
            // 
            this.mibInterfaceOut.BackColor = System.Drawing.SystemColors.Window;
            this.mibInterfaceOut.InputText = "";
            this.mibInterfaceOut.Location = new System.Drawing.Point(168, 251);
            this.mibInterfaceOut.MaintenanceInputProperty = null;
            this.mibInterfaceOut.MaxLength = 0;
            this.mibInterfaceOut.Name = "mibInterfaceOut";
            this.mibInterfaceOut.Size = new System.Drawing.Size(172, 20);
            this.mibInterfaceOut.TabIndex = 15;
            this.mibInterfaceOut.TagText = "";
            // 
            // lblInterfaceOut
            // 
            this.lblInterfaceOut.AutoSize = true;
            this.lblInterfaceOut.Location = new System.Drawing.Point(16, 255);
            this.lblInterfaceOut.Name = "lblInterfaceOut";
            this.lblInterfaceOut.Size = new System.Drawing.Size(69, 13);
            this.lblInterfaceOut.TabIndex = 14;
            this.lblInterfaceOut.Text = "Interface Out";
            // 
            // mibValidTo
            // 
            this.mibValidTo.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidTo.InputText = "";
            this.mibValidTo.Location = new System.Drawing.Point(168, 225);
            this.mibValidTo.MaintenanceInputProperty = null;
            this.mibValidTo.MaxLength = 0;
            this.mibValidTo.Name = "mibValidTo";
            this.mibValidTo.Size = new System.Drawing.Size(172, 20);
            this.mibValidTo.TabIndex = 13;
            this.mibValidTo.TagText = "";
            // 
            // mibValidFrom
            // 
            this.mibValidFrom.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidFrom.InputText = "";
            this.mibValidFrom.Location = new System.Drawing.Point(168, 199);
            this.mibValidFrom.MaintenanceInputProperty = null;
            this.mibValidFrom.MaxLength = 0;
            this.mibValidFrom.Name = "mibValidFrom";
            this.mibValidFrom.Size = new System.Drawing.Size(172, 20);
            this.mibValidFrom.TabIndex = 11;
            this.mibValidFrom.TagText = "";
            // 
            // mibLookUpNote
            // 
            this.mibLookUpNote.BackColor = System.Drawing.SystemColors.Window;
            this.mibLookUpNote.InputText = "";
            this.mibLookUpNote.Location = new System.Drawing.Point(168, 173);
            this.mibLookUpNote.MaintenanceInputProperty = null;
            this.mibLookUpNote.MaxLength = 0;
            this.mibLookUpNote.Name = "mibLookUpNote";
            this.mibLookUpNote.Size = new System.Drawing.Size(172, 20);
            this.mibLookUpNote.TabIndex = 9;
            this.mibLookUpNote.TagText = "";
            // 
            // mibDefaultDescription
            // 
            this.mibDefaultDescription.BackColor = System.Drawing.SystemColors.Window;
            this.mibDefaultDescription.InputText = "";
            this.mibDefaultDescription.Location = new System.Drawing.Point(168, 147);
            this.mibDefaultDescription.MaintenanceInputProperty = null;
            this.mibDefaultDescription.MaxLength = 0;
            this.mibDefaultDescription.Name = "mibDefaultDescription";
            this.mibDefaultDescription.Size = new System.Drawing.Size(172, 20);
            this.mibDefaultDescription.TabIndex = 7;
            this.mibDefaultDescription.TagText = "";
            // 
            // mibUserDescription
            // 
            this.mibUserDescription.BackColor = System.Drawing.SystemColors.Window;
            this.mibUserDescription.InputText = "";
            this.mibUserDescription.Location = new System.Drawing.Point(168, 121);
            this.mibUserDescription.MaintenanceInputProperty = null;
            this.mibUserDescription.MaxLength = 0;
            this.mibUserDescription.Name = "mibUserDescription";
            this.mibUserDescription.Size = new System.Drawing.Size(172, 20);
            this.mibUserDescription.TabIndex = 5;
            this.mibUserDescription.TagText = "";
            // 
            // mibValidationCode
            // 
            this.mibValidationCode.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidationCode.InputText = "";
            this.mibValidationCode.Location = new System.Drawing.Point(168, 95);
            this.mibValidationCode.MaintenanceInputProperty = null;
            this.mibValidationCode.MaxLength = 0;
            this.mibValidationCode.Name = "mibValidationCode";
            this.mibValidationCode.Size = new System.Drawing.Size(172, 20);
            this.mibValidationCode.TabIndex = 3;
            this.mibValidationCode.TagText = "";
            // 
            // mibUserDisplayCode
            // 
            this.mibUserDisplayCode.BackColor = System.Drawing.SystemColors.Window;
            this.mibUserDisplayCode.InputText = "";
            this.mibUserDisplayCode.Location = new System.Drawing.Point(168, 69);
            this.mibUserDisplayCode.MaintenanceInputProperty = null;
            this.mibUserDisplayCode.MaxLength = 0;
            this.mibUserDisplayCode.Name = "mibUserDisplayCode";
            this.mibUserDisplayCode.Size = new System.Drawing.Size(172, 20);
            this.mibUserDisplayCode.TabIndex = 1;
            this.mibUserDisplayCode.TagText = "";
            // 
            // lblValidFrom
            // 
            this.lblValidFrom.AutoSize = true;
            this.lblValidFrom.Location = new System.Drawing.Point(16, 203);
            this.lblValidFrom.Name = "lblValidFrom";
            this.lblValidFrom.Size = new System.Drawing.Size(56, 13);
            this.lblValidFrom.TabIndex = 10;
            this.lblValidFrom.Text = "Valid From";
            // 
            // lblLookUpNote
            // 
            this.lblLookUpNote.AutoSize = true;
            this.lblLookUpNote.Location = new System.Drawing.Point(16, 177);
            this.lblLookUpNote.Name = "lblLookUpNote";
            this.lblLookUpNote.Size = new System.Drawing.Size(74, 13);
            this.lblLookUpNote.TabIndex = 8;
            this.lblLookUpNote.Text = "Look Up Note";
            // 
            // lblUserDescription
            // 
            this.lblUserDescription.AutoSize = true;
            this.lblUserDescription.Location = new System.Drawing.Point(16, 125);
            this.lblUserDescription.Name = "lblUserDescription";
            this.lblUserDescription.Size = new System.Drawing.Size(85, 13);
            this.lblUserDescription.TabIndex = 4;
            this.lblUserDescription.Text = "User Description";
            // 
            // lblDefaultDescription
            // 
            this.lblDefaultDescription.AutoSize = true;
            this.lblDefaultDescription.Location = new System.Drawing.Point(16, 151);
            this.lblDefaultDescription.Name = "lblDefaultDescription";
            this.lblDefaultDescription.Size = new System.Drawing.Size(97, 13);
            this.lblDefaultDescription.TabIndex = 6;
            this.lblDefaultDescription.Text = "Default Description";
            // 
            // lblValidationCode
            // 
            this.lblValidationCode.AutoSize = true;
            this.lblValidationCode.Location = new System.Drawing.Point(16, 99);
            this.lblValidationCode.Name = "lblValidationCode";
            this.lblValidationCode.Size = new System.Drawing.Size(81, 13);
            this.lblValidationCode.TabIndex = 2;
            this.lblValidationCode.Text = "Validation Code";
            // 
            // lblUserDisplayCode
            // 
            this.lblUserDisplayCode.AutoSize = true;
            this.lblUserDisplayCode.Location = new System.Drawing.Point(16, 73);
            this.lblUserDisplayCode.Name = "lblUserDisplayCode";
            this.lblUserDisplayCode.Size = new System.Drawing.Size(94, 13);
            this.lblUserDisplayCode.TabIndex = 0;
            this.lblUserDisplayCode.Text = "User Display Code";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.maintenanceInterchange1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(370, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(401, 317);
            this.panel2.TabIndex = 1;
            // 
            // maintenanceInterchange1
            // 
            this.maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maintenanceInterchange1.Location = new System.Drawing.Point(0, 0);
            this.maintenanceInterchange1.Name = "maintenanceInterchange1";
            this.maintenanceInterchange1.Size = new System.Drawing.Size(401, 317);
            this.maintenanceInterchange1.TabIndex = 0;
            // 
            // btnProfileLinks
            // 
            this.btnProfileLinks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProfileLinks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProfileLinks.Image = ((System.Drawing.Image)(resources.GetObject("btnProfileLinks.Image")));
            this.btnProfileLinks.Location = new System.Drawing.Point(210, 3);
            this.btnProfileLinks.Name = "btnProfileLinks";
            this.btnProfileLinks.Size = new System.Drawing.Size(130, 47);
            this.btnProfileLinks.TabIndex = 18;
            this.btnProfileLinks.Text = "Profile Links";
            this.btnProfileLinks.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnProfileLinks.UseVisualStyleBackColor = true;
            // 
            // mibDefaultValue
            // 
            this.mibDefaultValue.BackColor = System.Drawing.SystemColors.Window;
            this.mibDefaultValue.InputText = "";
            this.mibDefaultValue.Location = new System.Drawing.Point(168, 279);
            this.mibDefaultValue.MaintenanceInputProperty = null;
            this.mibDefaultValue.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibDefaultValue.MaxLength = 0;
            this.mibDefaultValue.Name = "mibDefaultValue";
            this.mibDefaultValue.Size = new System.Drawing.Size(172, 20);
            this.mibDefaultValue.TabIndex = 17;
            this.mibDefaultValue.TagText = "";
            // 
            // lblDefaultValue
            // 
            this.lblDefaultValue.AutoSize = true;
            this.lblDefaultValue.Location = new System.Drawing.Point(16, 283);
            this.lblDefaultValue.Name = "lblDefaultValue";
            this.lblDefaultValue.Size = new System.Drawing.Size(71, 13);
            this.lblDefaultValue.TabIndex = 16;
            this.lblDefaultValue.Text = "Default Value";
            // 
            // MaintLookUpStandard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Name = "MaintLookUpStandard";
            this.Size = new System.Drawing.Size(771, 317);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }

}
