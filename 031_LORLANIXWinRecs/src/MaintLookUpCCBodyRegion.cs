/*
 * Edits one lookup record with a body region code in a WinForms maintenance work area, moving
 * values between the input boxes and the shared MaintenanceElements record. The constructor builds
 * the input boxes and wires their events, and the host then drives the screen through
 * ExecuteAction. Fill loads the boxes from the record, using column names read from the work area
 * attributes, and Keep writes them back the same way. New and Edit unlock controls, and Cancel
 * reloads from the record. Value-change handlers set IsUpdated and copy the display code and user
 * description into dependent boxes while the record holds none yet.
 */
#region System References
using System;
using System.Windows.Forms;
using System.Drawing;
#endregion System References

#region Component References
using LORLANIX.ClientInterfaces;
using LORLANIX.WinRecs.EditEngineControls;
#endregion Component References


namespace LORLANIX.WinRecs
{
	/// <summary>
	/// Host-facing entry point is ExecuteAction; every other member is private or an override used
	/// by the base control.
	/// </summary>
	public class MaintLookUpCCBodyRegion : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.ImageList imglStatus;
		private System.Windows.Forms.ImageList imglTrigger;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Right-hand interchange list, rebuilt from the record in Fill and stored and locked in
        /// Keep; any change to its list marks the screen updated.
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
        private MaintenanceInputBox mibBodyRegion;
        private System.Windows.Forms.Label lblBodyRegion;
        private Xceed.Editors.WinButton wbtnProfileLinks;
        /// <summary>
        /// Output interface code, filled from the user display code while the record's
        /// "InterfaceOut" value is empty.
        /// </summary>
        private MaintenanceInputBox mibInterfaceOut;
        private System.Windows.Forms.Label lblInterfaceOut;

        /// <summary>
        /// InitializeComponent must run first because it creates the controls that Build
        /// configures, and MaintenanceElements must be set before Build because Build reads its
        /// CoreController.
        /// </summary>
        public MaintLookUpCCBodyRegion( IMaintenanceElements maintenanceElements )
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            MaintenanceElements = maintenanceElements;

            Build();

            // Fill, Keep and Print later read column names and the table name from
            // MaintenanceWorkAreaTypeAttributes, the same collection passed here.
            cFetchLookUpLayout.Execute( 323L, MaintenanceElements.MaintenanceWorkAreaTypeAttributes );


            // Every input box sends focus to one shared handler, which raises
            // OnMaintenanceFieldFocus for the host.
            mibUserDisplayCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
            mibValidationCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
            mibUserDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
            mibDefaultDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
            mibLookUpNote.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
            mibValidFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
            mibValidTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
            mibBodyRegion.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibInterfaceOut.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);


            // The display code, validation code and user description have their own handlers
            // because they also copy or upper-case text; the other boxes only set IsUpdated.
            mibUserDisplayCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( mibUserDisplayCode_MaintenanceInputValueChanged );
            mibValidationCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( mibValidationCode_MaintenanceInputValueChanged );
            mibUserDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( mibUserDescription_MaintenanceInputValueChanged );
            mibDefaultDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( MaintenanceInputValueChanged_EventHandler );
            mibLookUpNote.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( MaintenanceInputValueChanged_EventHandler );
            mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( MaintenanceInputValueChanged_EventHandler );
            mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( MaintenanceInputValueChanged_EventHandler );
            mibBodyRegion.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibInterfaceOut.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);

            maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent(maintenanceInterchange1_MaintenanceMultipleListChanged);

            wbtnProfileLinks.Click += new EventHandler(wbtnProfileLinks_Click);

		}

        private IMaintenanceElements MaintenanceElements { get; set; }
        
        /// <summary>
        /// Gives each box its data type. The designer leaves MaxLength at 0, so each limit is set
        /// here after Build.
        /// </summary>
        private void Build()
        {
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true; // Used to track updated records...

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

            // The two date boxes get no MaxLength.
            mibValidFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            mibValidTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));

            mibInterfaceOut.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibInterfaceOut.MaxLength = 50;

            // The body region box takes extra combo-display arguments besides its data type, and
            // it is the only box built this way.
            mibBodyRegion.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 50, "", ""));
            mibBodyRegion.MaxLength = 50;
        }

        private void FillInterfaceValue()
        {
            maintenanceInterchange1.Build( MaintenanceElements );
        }

        /// <summary>
        /// Locks the interchange after storing it, so it stays read-only until Edit or New enables
        /// it again.
        /// </summary>
        private void KeepInterfaceValue()
        {
            maintenanceInterchange1.Keep();
            maintenanceInterchange1.EnableControl( false );
        }

        /// <summary>
        /// Returns true even when Keep reports otherwise; Keep as written always returns true
        /// anyway.
        /// </summary>
        private bool Release()
        {
            Keep();
            return true;
        }

        /// <summary>
        /// Clears all controls first so values from a previously shown record cannot remain in
        /// boxes the record leaves empty.
        /// </summary>
        private void Fill()
        {
            cClearXceedControls.Execute( this.Controls );

            // Each value is looked up in two steps: the attribute gives the column name, and that
            // name indexes the record.
            mibUserDisplayCode.InputText = MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"] ];
            mibValidationCode.InputText = MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"] ];
            mibUserDescription.InputText = MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"] ];
            mibDefaultDescription.InputText = MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"] ];
            mibLookUpNote.InputText = MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"] ];
            mibValidFrom.InputText = MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"] ];
            mibValidTo.InputText = MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"] ];
            mibInterfaceOut.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]];
            // The body region uses the fixed "BodyGroup" key rather than an attribute-supplied
            // column name.
            mibBodyRegion.InputText = (string)MaintenanceElements["BodyGroup"];

            FillInterfaceValue();

            // Controls become editable only when the record is in Edit or New state; in any other
            // state they are locked.
            cSetXceedControlsRecordState.Execute( Controls, ( MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New ) );

            // Existing records keep the validation code and default description read-only unless
            // the user is a LORLANIX coder. New records leave both open so they can be set at
            // creation.
            if (MaintenanceElements.RecordState != eMaintRecordState.New && !MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }

            // Cleared last, after every box and the interchange are loaded, so a freshly filled
            // record starts as unchanged.
            IsUpdated = false;
        }

        /// <summary>
        /// Leaves the boxes empty rather than loading defaults, and does not reset IsUpdated.
        /// </summary>
        private void New()
        {
            cClearXceedControls.Execute( this.Controls );

            maintenanceInterchange1.Clear();
            maintenanceInterchange1.EnableControl( true );
            
            cSetXceedControlsRecordState.Execute( Controls, true );
        }

		/// <summary>
		/// Unlike Fill, this locks the validation code and default description for every non-coder,
		/// with no exception for New records.
		/// </summary>
		private void Edit()
		{
            maintenanceInterchange1.EnableControl( true );
            maintenanceInterchange1.EnableValue( true );

            cSetXceedControlsRecordState.Execute( this.Controls, true );

            if (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }
		}

        /// <summary>
        /// Mirrors Fill field for field, so a column added to one must be added to the other.
        /// </summary>
        private bool Keep()
        {
            MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"] ] = mibUserDisplayCode.InputText;
            MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"] ] = mibValidationCode.InputText;
            MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"] ] = mibUserDescription.InputText;
            MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"] ] = mibDefaultDescription.InputText;
            MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"] ] = mibLookUpNote.InputText;
            MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"] ] = mibValidFrom.InputText;
            MaintenanceElements[ MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"] ] = mibValidTo.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]] = mibInterfaceOut.InputText;
            MaintenanceElements["BodyGroup"] = mibBodyRegion.InputText;

            // Stores the interchange and locks it, so after a save it is read-only until the next
            // Edit or New.
            KeepInterfaceValue();

            // Runs only for new records, because the && skips the call otherwise. When
            // cDefaultInterfaceValue returns true for the typed display code, the interchange is
            // rebuilt from the record so it shows the values that call placed there.
            if (MaintenanceElements.RecordState == eMaintRecordState.New && cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserDisplayCode.InputText))
            {
                maintenanceInterchange1.Build( MaintenanceElements );
            }

            // Always reports success; no box is validated here.
            return true;
        }

        /// <summary>
        /// Works because Keep has not run, so the record still holds its last saved values and Fill
        /// overwrites the boxes with them.
        /// </summary>
        private void Cancel()
        {
            Fill();
        }

        /// <summary>
        /// Release and Keep return their own results and Verify returns true. Fill, New, Edit,
        /// Cancel, Print and any action not listed return false. For example, Edit returns false
        /// even though it has done its work.
        /// </summary>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            switch( maintenanceAction )
            {
                case eMaintenanceAction.Release :
                    return Release();
                case eMaintenanceAction.Fill :
                    Fill();
                    break;
                case eMaintenanceAction.New :
                    New();
                    break;
                case eMaintenanceAction.Edit :
                    Edit();
                    break;
                case eMaintenanceAction.Keep :
                    return Keep();
                case eMaintenanceAction.Cancel :
                    Cancel();
                    break;
                case eMaintenanceAction.Print :
                    // Passes the record id, the attribute-supplied lookup table name and the fixed
                    // kind "LookUp".
                    cLaunchReportSelect.Execute( MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes[ "LookUpTableName" ], "LookUp", null );
                    break;
                case eMaintenanceAction.Verify :

                    return true;
            }
            return false;
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 256 is WM_KEYDOWN and 13 is the Enter key, so Enter moves focus to the next control
            // as Tab would; the message is still passed on to the base.
            if (m.Msg == 256 && ((int)m.WParam) == 13)
            {
                this.ProcessTabKey(true);
            }
            return base.ProcessKeyPreview(ref m);
        }

        private void maintenanceInterchange1_MaintenanceMultipleListChanged()
        {
            IsUpdated = true;
        }

		private void MaintenanceInputFocus_EventHandler( MaintenanceInputBox maintenanceInputBox )
		{
			OnMaintenanceFieldFocus ( maintenanceInputBox );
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
        /// Tests the record's stored "ValidateCode" and "InterfaceOut" values, not the boxes, so
        /// text typed into those boxes does not stop the copying. With both stored values empty,
        /// typing "ABC" here sets both boxes to "ABC".
        /// </summary>
        private void mibUserDisplayCode_MaintenanceInputValueChanged( string value )
		{
            IsUpdated = true;

            if ( MaintenanceElements["ValidateCode"].Length == 0 )
            {
                mibValidationCode.InputText = mibUserDisplayCode.InputText;
            }

            if ( MaintenanceElements["InterfaceOut"].Length == 0 )
            {
                mibInterfaceOut.InputText = mibUserDisplayCode.InputText;
            }
		}

		private void mibValidationCode_MaintenanceInputValueChanged( string value )
		{
			IsUpdated = true;
            // Keeps the validation code in upper case, so typing "abc" leaves "ABC" in the box.
            mibValidationCode.InputText = mibValidationCode.InputText.ToUpper();
		}

		private void mibUserDescription_MaintenanceInputValueChanged( string value )
		{
            IsUpdated = true;

            // While the record's "ValidateDescription" is empty, the default description follows
            // the user description as it is typed.
            if ( MaintenanceElements["ValidateDescription"].Length == 0 )
            {
                mibDefaultDescription.InputText = mibUserDescription.InputText;
            }
        }

        private void wbtnProfileLinks_Click(object sender, EventArgs e)
        {
            // Opens the profile links for the current record through the shared
            // MaintenanceElements.
            cShowMaintenanceProfileLinks.Execute(MaintenanceElements);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The components container, which holds the two image lists, is disposed only on the
            // explicit disposing path; the base class disposes the child controls.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintLookUpCCBodyRegion));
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
            this.mibBodyRegion = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblBodyRegion = new System.Windows.Forms.Label();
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
            this.splitter1.Size = new System.Drawing.Size(3, 332);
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
            this.panel2.Size = new System.Drawing.Size(227, 332);
            this.panel2.TabIndex = 1;
            // 
            // maintenanceInterchange1
            // 
            this.maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Right;
            this.maintenanceInterchange1.Location = new System.Drawing.Point(0, 0);
            this.maintenanceInterchange1.Name = "maintenanceInterchange1";
            this.maintenanceInterchange1.Size = new System.Drawing.Size(227, 332);
            this.maintenanceInterchange1.TabIndex = 0;
            // 
            // lblUserDisplayCode
            // 
            this.lblUserDisplayCode.AutoSize = true;
            this.lblUserDisplayCode.Location = new System.Drawing.Point(13, 46);
            this.lblUserDisplayCode.Name = "lblUserDisplayCode";
            this.lblUserDisplayCode.Size = new System.Drawing.Size(94, 13);
            this.lblUserDisplayCode.TabIndex = 0;
            this.lblUserDisplayCode.Text = "User Display Code";
            // 
            // lblValidationCode
            // 
            this.lblValidationCode.AutoSize = true;
            this.lblValidationCode.Location = new System.Drawing.Point(13, 71);
            this.lblValidationCode.Name = "lblValidationCode";
            this.lblValidationCode.Size = new System.Drawing.Size(81, 13);
            this.lblValidationCode.TabIndex = 2;
            this.lblValidationCode.Text = "Validation Code";
            // 
            // lblDefaultDescription
            // 
            this.lblDefaultDescription.AutoSize = true;
            this.lblDefaultDescription.Location = new System.Drawing.Point(13, 121);
            this.lblDefaultDescription.Name = "lblDefaultDescription";
            this.lblDefaultDescription.Size = new System.Drawing.Size(97, 13);
            this.lblDefaultDescription.TabIndex = 6;
            this.lblDefaultDescription.Text = "Default Description";
            // 
            // lblUserDescription
            // 
            this.lblUserDescription.AutoSize = true;
            this.lblUserDescription.Location = new System.Drawing.Point(13, 96);
            this.lblUserDescription.Name = "lblUserDescription";
            this.lblUserDescription.Size = new System.Drawing.Size(85, 13);
            this.lblUserDescription.TabIndex = 4;
            this.lblUserDescription.Text = "User Description";
            // 
            // lblLookUpNote
            // 
            this.lblLookUpNote.AutoSize = true;
            this.lblLookUpNote.Location = new System.Drawing.Point(13, 146);
            this.lblLookUpNote.Name = "lblLookUpNote";
            this.lblLookUpNote.Size = new System.Drawing.Size(74, 13);
            this.lblLookUpNote.TabIndex = 8;
            this.lblLookUpNote.Text = "Look Up Note";
            // 
            // lblValidFrom
            // 
            this.lblValidFrom.AutoSize = true;
            this.lblValidFrom.Location = new System.Drawing.Point(13, 171);
            this.lblValidFrom.Name = "lblValidFrom";
            this.lblValidFrom.Size = new System.Drawing.Size(56, 13);
            this.lblValidFrom.TabIndex = 10;
            this.lblValidFrom.Text = "Valid From";
            // 
            // lblValidTo
            // 
            this.lblValidTo.AutoSize = true;
            this.lblValidTo.Location = new System.Drawing.Point(13, 196);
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
            this.panel1.Controls.Add(this.mibBodyRegion);
            this.panel1.Controls.Add(this.lblBodyRegion);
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
            this.panel1.Size = new System.Drawing.Size(308, 332);
            this.panel1.TabIndex = 0;
            // 
            // mibInterfaceOut
            // 
            this.mibInterfaceOut.BackColor = System.Drawing.SystemColors.Window;
            this.mibInterfaceOut.InputText = "";
            this.mibInterfaceOut.Location = new System.Drawing.Point(131, 244);
            this.mibInterfaceOut.MaintenanceInputProperty = null;
            this.mibInterfaceOut.MaxLength = 0;
            this.mibInterfaceOut.Name = "mibInterfaceOut";
            this.mibInterfaceOut.Size = new System.Drawing.Size(159, 20);
            this.mibInterfaceOut.TabIndex = 21;
            this.mibInterfaceOut.TagText = "";
            // 
            // lblInterfaceOut
            // 
            this.lblInterfaceOut.AutoSize = true;
            this.lblInterfaceOut.Location = new System.Drawing.Point(13, 248);
            this.lblInterfaceOut.Name = "lblInterfaceOut";
            this.lblInterfaceOut.Size = new System.Drawing.Size(69, 13);
            this.lblInterfaceOut.TabIndex = 20;
            this.lblInterfaceOut.Text = "Interface Out";
            // 
            // wbtnProfileLinks
            // 
            this.wbtnProfileLinks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wbtnProfileLinks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wbtnProfileLinks.Image = ((System.Drawing.Image)(resources.GetObject("wbtnProfileLinks.Image")));
            this.wbtnProfileLinks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wbtnProfileLinks.Location = new System.Drawing.Point(168, 3);
            this.wbtnProfileLinks.Margins = new Xceed.Editors.Margins(5, 12, 0, 5);
            this.wbtnProfileLinks.Name = "wbtnProfileLinks";
            this.wbtnProfileLinks.Size = new System.Drawing.Size(122, 35);
            this.wbtnProfileLinks.TabIndex = 22;
            this.wbtnProfileLinks.Text = "Profile Links";
            this.wbtnProfileLinks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mibBodyRegion
            // 
            this.mibBodyRegion.BackColor = System.Drawing.SystemColors.Window;
            this.mibBodyRegion.InputText = "";
            this.mibBodyRegion.Location = new System.Drawing.Point(131, 218);
            this.mibBodyRegion.MaintenanceInputProperty = null;
            this.mibBodyRegion.MaxLength = 0;
            this.mibBodyRegion.Name = "mibBodyRegion";
            this.mibBodyRegion.Size = new System.Drawing.Size(159, 20);
            this.mibBodyRegion.TabIndex = 15;
            this.mibBodyRegion.TagText = "";
            // 
            // lblBodyRegion
            // 
            this.lblBodyRegion.AutoSize = true;
            this.lblBodyRegion.Location = new System.Drawing.Point(13, 222);
            this.lblBodyRegion.Name = "lblBodyRegion";
            this.lblBodyRegion.Size = new System.Drawing.Size(96, 13);
            this.lblBodyRegion.TabIndex = 14;
            this.lblBodyRegion.Text = "Body Region Code";
            // 
            // mibValidTo
            // 
            this.mibValidTo.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidTo.InputText = "";
            this.mibValidTo.Location = new System.Drawing.Point(131, 192);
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
            this.mibValidFrom.Location = new System.Drawing.Point(131, 167);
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
            this.mibLookUpNote.Location = new System.Drawing.Point(131, 142);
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
            this.mibDefaultDescription.Location = new System.Drawing.Point(131, 117);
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
            this.mibUserDescription.Location = new System.Drawing.Point(131, 92);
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
            this.mibValidationCode.Location = new System.Drawing.Point(131, 67);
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
            this.mibUserDisplayCode.Location = new System.Drawing.Point(131, 42);
            this.mibUserDisplayCode.MaintenanceInputProperty = null;
            this.mibUserDisplayCode.MaxLength = 0;
            this.mibUserDisplayCode.Name = "mibUserDisplayCode";
            this.mibUserDisplayCode.Size = new System.Drawing.Size(159, 20);
            this.mibUserDisplayCode.TabIndex = 1;
            this.mibUserDisplayCode.TagText = "";
            // 
            // MaintLookUpCCBodyRegion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Name = "MaintLookUpCCBodyRegion";
            this.Size = new System.Drawing.Size(538, 332);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
    }
}
