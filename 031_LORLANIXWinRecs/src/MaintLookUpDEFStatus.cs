/*
 * Edits one lookup record, held in an IMaintenanceElements object, through a panel of input boxes
 * and an interchange list, with the host driving it through ExecuteAction. Fill copies element
 * values into the boxes and Keep copies them back with the same mapping: most fields use column
 * names read from MaintenanceWorkAreaTypeAttributes, while the number of days, suspension type and
 * letter name use fixed keys. New and Edit only change which controls are enabled, and Cancel
 * reloads from the elements, so box edits reach the record only through Keep, which Release also
 * calls. Value-changed handlers set IsUpdated, and some copy the display code or user description
 * into related fields that are still empty. The validation code and default description stay
 * locked unless the record is new or the user is a LORLANIX coder.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.UI;
using Xceed.Grid;
using Xceed.Editors;

using LORLANIX.ClientInterfaces;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// Maintenance work area for the DEF status look up.
	/// </summary>
	public class MaintLookUpDEFStatus : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
        #region Fields and Properties
		/// <summary> 
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ImageList imglStatus;
        private System.Windows.Forms.ImageList imglTrigger;
        private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// List of the record's interface values. It is built from MaintenanceElements when the
		/// record is filled, and rebuilt after Keep for a new record. Any change to its list marks
		/// the work area as updated.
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
        private MaintenanceInputBox mibSuspensionType;
        private System.Windows.Forms.Label lblSuspensionType;
        private MaintenanceInputBox mibDays;
        private System.Windows.Forms.Label lblDays;
        private MaintenanceInputBox mibLetterName;
        private System.Windows.Forms.Label lblLetterName;
        private WinButton wbtnProfileLinks;
        private MaintenanceInputBox mibInterfaceOut;
        private System.Windows.Forms.Label lblInterfaceOut;
        /// <summary>
        /// Storage for IMaintenanceElements
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }
        #endregion // Fields and Properties

        #region Constructors
		/// <summary>
		/// The steps must run in this order: controls are created, the elements are stored, the
		/// boxes are built, and only then are event handlers attached.
		/// </summary>
		public MaintLookUpDEFStatus(IMaintenanceElements maintenanceElements)
		{
			// Creates every control that Build and the subscriptions below touch, so it must come
			// first.
			InitializeComponent();
            
            // Must be set before Build, which reads CoreController from this property.
            MaintenanceElements = maintenanceElements;
			Build();

            // Passes 310 and the work-area attributes to the layout fetch; Fill, Keep and Print
            // later look names up in these same attributes.
            cFetchLookUpLayout.Execute(310, MaintenanceElements.MaintenanceWorkAreaTypeAttributes);

            // Focus on any box is passed on unchanged through OnMaintenanceFieldFocus.
            mibUserDisplayCode.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibValidationCode.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibUserDescription.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibDefaultDescription.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibLookUpNote.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibValidFrom.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibValidTo.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibDays.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibSuspensionType.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibLetterName.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibInterfaceOut.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;

            // The display code, validation code and user description have their own handlers
            // because they also change other boxes; the rest only set IsUpdated.
            mibUserDisplayCode.MaintenanceInputValueChanged += mibUserDisplayCode_MaintenanceInputValueChanged;
            mibValidationCode.MaintenanceInputValueChanged += mibValidationCode_MaintenanceInputValueChanged;
            mibUserDescription.MaintenanceInputValueChanged += mibUserDescription_MaintenanceInputValueChanged;
            mibDefaultDescription.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibLookUpNote.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibValidFrom.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;  
            mibValidTo.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibDays.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibSuspensionType.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibLetterName.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibInterfaceOut.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;

            maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent(maintenanceInterchange1_MaintenanceMultipleListChanged);

            wbtnProfileLinks.Click += wbtnProfileLinks_Click;
		}
        #endregion //Constructors

        #region Methods
		/// <summary>
		/// This builds the maintLookUpDEFStatus user control
		/// </summary>
		/// <returns>void</returns>
		private void Build()
		{
			VisibleProgressBar = false;
			VisibleMessageView = false;
			VisibleStatusBar   = true;

            // Each box is built against the same CoreControlDetail with its data type, and
            // MaxLength is set after its Build call.
            mibUserDisplayCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibUserDisplayCode.MaxLength = 50;
            mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			// The validation code is limited to one character, and its value-changed handler turns
			// that character to upper case.
			mibValidationCode.MaxLength = 1;
            mibUserDescription.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibUserDescription.MaxLength = 255;
            mibDefaultDescription.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibDefaultDescription.MaxLength = 255;
            mibLookUpNote.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibLookUpNote.MaxLength = 255;
            // The two date boxes get no MaxLength here.
            mibValidFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            mibValidTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            mibInterfaceOut.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibInterfaceOut.MaxLength = 50;
			mibDays.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Numeric, eMaintenanceComboDisplay.UserDescription, 5, "", ""));
			mibSuspensionType.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Numeric, eMaintenanceComboDisplay.UserDescription, 5, "", ""));
			mibLetterName.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 100, "", ""));
			mibInterfaceOut.MaxLength = 100;
		}

		/// <summary>
		/// This will fill the interface value controls with the data
		/// </summary>
		/// <returns>void</returns>
		private void FillInterfaceValue()
		{
			// Rebuilds the interchange list from the current elements, so it reflects whatever
			// record MaintenanceElements now holds.
			maintenanceInterchange1.Build(MaintenanceElements);
        }

		/// <summary>
		/// This will keep the changes for the interface value
		/// </summary>
		/// <returns>void</returns>
		private void KeepInterfaceValue()
		{
			// Stores the list's edits into the elements before disabling it, leaving it read-only
			// until Edit or New enables it again.
			maintenanceInterchange1.Keep();
			maintenanceInterchange1.EnableControl(false);
        }

        /// <summary>
        /// Keeps the data and releases it.
        /// </summary>
        /// <returns></returns>
        private bool Release()
        {
            // Writes the box values into the elements, then reports success whatever Keep did.
            Keep();
            return true;
        }

        /// <summary>
        /// Fills the controls with the data held in the MaintenanceElements, using the
        /// column names given in the MaintenanceWorkAreaTypeAttributes.
        /// </summary>
        /// <returns>void</returns>
        private void Fill()
        {
            // Clears every control first so that nothing from the previously shown record remains
            // in a box.
            cClearXceedControls.Execute(this.Controls);
            //fill the controls with the data from the MaintenanceElements
            mibUserDisplayCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
            // Each attribute entry supplies the element column name for one box, so the same box
            // can serve lookup tables with different column names.
            mibValidationCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
            mibUserDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
            mibDefaultDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
            mibLookUpNote.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
            mibValidFrom.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
            mibValidTo.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
            mibInterfaceOut.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]];
            // These three read fixed element keys rather than attribute-supplied names; Keep
            // writes back to the same three keys.
            mibDays.InputText = MaintenanceElements["NumberDays"];
            mibSuspensionType.InputText = MaintenanceElements["SuspensionType"];
            mibLetterName.InputText = MaintenanceElements["LetterName"];

            // The interchange list is built after the boxes, from the same elements.
            FillInterfaceValue();

            // Controls are enabled only for the Edit and New states; in any other state the whole
            // panel is read-only.
            cSetXceedControlsRecordState.Execute(this.Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);

            // This must run after the record state call above, which enables every control. Only a
            // new record, or a user who is a LORLANIX coder, may change the validation code and
            // default description.
            if (   MaintenanceElements.RecordState != eMaintRecordState.New
                && MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder == false)
            {   
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }

            // Reset last, so the record counts as unchanged right after loading, even if setting
            // the boxes above raised change events.
            IsUpdated = false;
        }

		/// <summary>
		/// Creates a new record
		/// </summary>
		/// <returns>void</returns>
		private void New()
		{
            //clear the controls
            cClearXceedControls.Execute(this.Controls);
			// Unlike Fill, this leaves MaintenanceElements untouched; only the controls are
			// emptied.
			maintenanceInterchange1.Clear();
            maintenanceInterchange1.EnableControl(true);
            // Every box is enabled, including the validation code and default description, which
            // matches Fill's rule that a new record may set them.
            cSetXceedControlsRecordState.Execute(this.Controls, true);
        }

		/// <summary>
		/// Enable the controls for editing
		/// </summary>
		/// <returns>void</returns>
		private void Edit()
		{
            // Re-enables the list that KeepInterfaceValue disabled after the last save.
            maintenanceInterchange1.EnableControl(true);
			maintenanceInterchange1.EnableValue(true);
            // Enables every box first and then locks two for non-coders; reversing the order would
            // unlock them again.
            cSetXceedControlsRecordState.Execute(this.Controls, true);
            if (MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder == false)
            {
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }
        }

		/// <summary>
		/// This will take all the changes made to the controls and save them back
		/// into the MaintenanceElements ( Think of it as persistence layer )
		/// </summary>
		/// <returns>void</returns>
		private bool Keep()
		{
            //store the string values into the MaintenanceElements object
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]] = mibUserDisplayCode.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]] = mibValidationCode.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]] = mibUserDescription.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]] = mibDefaultDescription.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]] = mibLookUpNote.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]] = mibValidFrom.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]] = mibValidTo.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]] = mibInterfaceOut.InputText;
            // Fixed keys that mirror the ones read in Fill.
            MaintenanceElements["NumberDays"] = mibDays.InputText;
            MaintenanceElements["SuspensionType"] = mibSuspensionType.InputText;
            MaintenanceElements["LetterName"] = mibLetterName.InputText;

            // Stores the interchange list and disables it.
            KeepInterfaceValue();

            //a new record gets its default interface value and the interface controls are rebuilt
            if (MaintenanceElements.RecordState == eMaintRecordState.New
                && cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserDisplayCode.InputText))
            {
                // The list is rebuilt so that it shows the default just applied. For a new record
                // with display code "ABC", cDefaultInterfaceValue receives the elements and "ABC",
                // and the list is rebuilt only if that call returns true.
                maintenanceInterchange1.Build(MaintenanceElements);
            }

			// Returns true on every path, so ExecuteAction's Keep and Release results are always
			// true.
			return true;
		}

		/// <summary>
		/// Cancel an add or an edit and return the data to its original state before it was edited
		/// </summary>
		/// <returns>void</returns>
		private void Cancel()
		{
			// Reloads the boxes from the elements, so any box edits not yet kept are lost and the
			// record-state enabling is applied again.
			Fill();
        }
        #endregion // Methods

        #region Interface Methods
        /// <summary>
		/// This is an interface methods and it handles pretty
		/// much everything.  Initialize, refresh, display data, save.
		/// </summary>
		/// <param name="maintenanceAction"></param>
		/// <returns></returns>
		public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
		{
			// Release, Keep and Verify return true; Fill, New, Edit, Cancel, Print and any
			// unlisted action fall through and return false.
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
                case eMaintenanceAction.Print:  // launch the report selection
                    // Opens report selection for this record, using the table name taken from the
                    // work-area attributes and "LookUp" as the kind.
                    cLaunchReportSelect.Execute(
                                MaintenanceElements.CoreController,
                                null,
                                MaintenanceElements.RecordID,
                                MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"],
                                "LookUp",
                                null);
                    break;
                case eMaintenanceAction.Verify: // no verify functionality here
                    return true;
            }
			return false;
        }
        #endregion // Interface Methods

		#region API Functions

		protected override bool ProcessKeyPreview(ref Message m)
		{
			// 0x100 is the Windows key-down message and 13 is the Enter key, so Enter moves focus
			// to the next control as Tab does.
			if(m.Msg == 0x100 && (int) m.WParam == 13)
			{
				ProcessTabKey(true);
			}
			// The message is still passed to the base class, so moving focus does not swallow the
			// key.
			return base.ProcessKeyPreview (ref m);
        }
		#endregion

		#region Event Functions
		private void maintenanceInterchange1_MaintenanceMultipleListChanged()
		{
			// An edit to the interchange list counts as a change to the record.
			IsUpdated = true;
        }

		private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
		{        
			// Forwards the focused box to the base class's field-focus handling.
			OnMaintenanceFieldFocus(maintenanceInputBox);
        }
		private void MaintenanceInputValueChanged_EventHandler( string value)
		{
			// Shared by every box that needs no side effect beyond marking the record changed.
			IsUpdated = true;
        }
		
		private void mibRegionLink_MaintenanceInputValueChanged( string value) 
		{
			IsUpdated = true;
        }

        private void mibUserDisplayCode_MaintenanceInputValueChanged(string value)
        {
            // The checks read the stored "ValidateCode" and "InterfaceOut" elements, not the
            // boxes. So while the stored values are empty, for example on a new record, typing
            // "AB" into the display code copies "AB" into both boxes on each change.
            IsUpdated = true;
            // Update the ValidateCode box but only if it is zero length/null
            if (MaintenanceElements["ValidateCode"].Length == 0)
            { 
                mibValidationCode.InputText = mibUserDisplayCode.InputText;
            }
            // now Update the Interface box but only if it is zero length/null
            if (MaintenanceElements["InterfaceOut"].Length == 0)
            {
                mibInterfaceOut.InputText = mibUserDisplayCode.InputText;
            }

        }

        private void mibValidationCode_MaintenanceInputValueChanged(string value)
        {
            // Rewrites its own text in upper case, so typing "a" leaves "A" in the box.
            IsUpdated = true;
            
            // Make sure it's capitalized
            mibValidationCode.InputText = mibValidationCode.InputText.ToUpper();
        }

        private void mibUserDescription_MaintenanceInputValueChanged(string value)
        {
            // While the stored "ValidateDescription" element is empty, each change to the user
            // description is copied into the default description box. For example, "Active"
            // becomes "Active" in both boxes.
            IsUpdated = true;
            // The default description follows the user description while it is empty
            if (MaintenanceElements["ValidateDescription"].Length == 0)
            {
                mibDefaultDescription.InputText = mibUserDescription.InputText;
            }
        }
        private void wbtnProfileLinks_Click(object sender, EventArgs e)
        {
            // Opens the profile links for the record held in MaintenanceElements.
            cShowMaintenanceProfileLinks.Execute(MaintenanceElements);
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Only an explicit dispose releases the components container, which owns the image
			// lists created in InitializeComponent.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base dispose runs on both the explicit and the finalizer path.
			base.Dispose( disposing );
        }
        #endregion // Event Functions

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintLookUpDEFStatus));
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.imglStatus = new System.Windows.Forms.ImageList(components);
			this.imglTrigger = new System.Windows.Forms.ImageList(components);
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
			this.mibLetterName = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.lblLetterName = new System.Windows.Forms.Label();
			this.mibSuspensionType = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.lblSuspensionType = new System.Windows.Forms.Label();
			this.mibDays = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.lblDays = new System.Windows.Forms.Label();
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
			this.splitter1.Size = new System.Drawing.Size(3, 333);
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
			this.panel2.Size = new System.Drawing.Size(215, 333);
			this.panel2.TabIndex = 1;
			// 
			// maintenanceInterchange1
			// 
			this.maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Right;
			this.maintenanceInterchange1.Location = new System.Drawing.Point(0, 0);
			this.maintenanceInterchange1.Name = "maintenanceInterchange1";
			this.maintenanceInterchange1.Size = new System.Drawing.Size(215, 333);
			this.maintenanceInterchange1.TabIndex = 0;
			// 
			// lblUserDisplayCode
			// 
			this.lblUserDisplayCode.AutoSize = true;
			this.lblUserDisplayCode.Location = new System.Drawing.Point(9, 48);
			this.lblUserDisplayCode.Name = "lblUserDisplayCode";
			this.lblUserDisplayCode.Size = new System.Drawing.Size(94, 13);
			this.lblUserDisplayCode.TabIndex = 0;
			this.lblUserDisplayCode.Text = "User Display Code";
			// 
			// lblValidationCode
			// 
			this.lblValidationCode.AutoSize = true;
			this.lblValidationCode.Location = new System.Drawing.Point(9, 73);
			this.lblValidationCode.Name = "lblValidationCode";
			this.lblValidationCode.Size = new System.Drawing.Size(81, 13);
			this.lblValidationCode.TabIndex = 2;
			this.lblValidationCode.Text = "Validation Code";
			// 
			// lblDefaultDescription
			// 
			this.lblDefaultDescription.AutoSize = true;
			this.lblDefaultDescription.Location = new System.Drawing.Point(9, 123);
			this.lblDefaultDescription.Name = "lblDefaultDescription";
			this.lblDefaultDescription.Size = new System.Drawing.Size(97, 13);
			this.lblDefaultDescription.TabIndex = 6;
			this.lblDefaultDescription.Text = "Default Description";
			// 
			// lblUserDescription
			// 
			this.lblUserDescription.AutoSize = true;
			this.lblUserDescription.Location = new System.Drawing.Point(9, 98);
			this.lblUserDescription.Name = "lblUserDescription";
			this.lblUserDescription.Size = new System.Drawing.Size(85, 13);
			this.lblUserDescription.TabIndex = 4;
			this.lblUserDescription.Text = "User Description";
			// 
			// lblLookUpNote
			// 
			this.lblLookUpNote.AutoSize = true;
			this.lblLookUpNote.Location = new System.Drawing.Point(9, 148);
			this.lblLookUpNote.Name = "lblLookUpNote";
			this.lblLookUpNote.Size = new System.Drawing.Size(74, 13);
			this.lblLookUpNote.TabIndex = 8;
			this.lblLookUpNote.Text = "Look Up Note";
			// 
			// lblValidFrom
			// 
			this.lblValidFrom.AutoSize = true;
			this.lblValidFrom.Location = new System.Drawing.Point(9, 173);
			this.lblValidFrom.Name = "lblValidFrom";
			this.lblValidFrom.Size = new System.Drawing.Size(56, 13);
			this.lblValidFrom.TabIndex = 10;
			this.lblValidFrom.Text = "Valid From";
			// 
			// lblValidTo
			// 
			this.lblValidTo.AutoSize = true;
			this.lblValidTo.Location = new System.Drawing.Point(9, 198);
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
			this.panel1.Controls.Add(this.mibLetterName);
			this.panel1.Controls.Add(this.lblLetterName);
			this.panel1.Controls.Add(this.mibSuspensionType);
			this.panel1.Controls.Add(this.lblSuspensionType);
			this.panel1.Controls.Add(this.mibDays);
			this.panel1.Controls.Add(this.lblDays);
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
			this.panel1.Size = new System.Drawing.Size(308, 333);
			this.panel1.TabIndex = 0;
			// 
			// mibInterfaceOut
			// 
			this.mibInterfaceOut.BackColor = System.Drawing.SystemColors.Window;
			this.mibInterfaceOut.InputText = "";
			this.mibInterfaceOut.Location = new System.Drawing.Point(127, 298);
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
			this.lblInterfaceOut.Location = new System.Drawing.Point(9, 302);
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
			this.wbtnProfileLinks.Location = new System.Drawing.Point(164, 3);
			this.wbtnProfileLinks.Margins = new Xceed.Editors.Margins(5, 12, 0, 5);
			this.wbtnProfileLinks.Name = "wbtnProfileLinks";
			this.wbtnProfileLinks.Size = new System.Drawing.Size(122, 35);
			this.wbtnProfileLinks.TabIndex = 22;
			this.wbtnProfileLinks.Text = "Profile Links";
			this.wbtnProfileLinks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mibLetterName
			// 
			this.mibLetterName.BackColor = System.Drawing.SystemColors.Window;
			this.mibLetterName.InputText = "";
			this.mibLetterName.Location = new System.Drawing.Point(127, 272);
			this.mibLetterName.MaintenanceInputProperty = null;
			this.mibLetterName.MaxLength = 0;
			this.mibLetterName.Name = "mibLetterName";
			this.mibLetterName.Size = new System.Drawing.Size(159, 20);
			this.mibLetterName.TabIndex = 19;
			this.mibLetterName.TagText = "";
			// 
			// lblLetterName
			// 
			this.lblLetterName.AutoSize = true;
			this.lblLetterName.Location = new System.Drawing.Point(9, 276);
			this.lblLetterName.Name = "lblLetterName";
			this.lblLetterName.Size = new System.Drawing.Size(65, 13);
			this.lblLetterName.TabIndex = 18;
			this.lblLetterName.Text = "Letter Name";
			// 
			// mibSuspensionType
			// 
			this.mibSuspensionType.BackColor = System.Drawing.SystemColors.Window;
			this.mibSuspensionType.InputText = "";
			this.mibSuspensionType.Location = new System.Drawing.Point(127, 246);
			this.mibSuspensionType.MaintenanceInputProperty = null;
			this.mibSuspensionType.MaxLength = 0;
			this.mibSuspensionType.Name = "mibSuspensionType";
			this.mibSuspensionType.Size = new System.Drawing.Size(159, 20);
			this.mibSuspensionType.TabIndex = 17;
			this.mibSuspensionType.TagText = "";
			// 
			// lblSuspensionType
			// 
			this.lblSuspensionType.AutoSize = true;
			this.lblSuspensionType.Location = new System.Drawing.Point(9, 250);
			this.lblSuspensionType.Name = "lblSuspensionType";
			this.lblSuspensionType.Size = new System.Drawing.Size(89, 13);
			this.lblSuspensionType.TabIndex = 16;
			this.lblSuspensionType.Text = "Suspension Type";
			// 
			// mibDays
			// 
			this.mibDays.BackColor = System.Drawing.SystemColors.Window;
			this.mibDays.InputText = "";
			this.mibDays.Location = new System.Drawing.Point(127, 220);
			this.mibDays.MaintenanceInputProperty = null;
			this.mibDays.MaxLength = 0;
			this.mibDays.Name = "mibDays";
			this.mibDays.Size = new System.Drawing.Size(159, 20);
			this.mibDays.TabIndex = 15;
			this.mibDays.TagText = "";
			// 
			// lblDays
			// 
			this.lblDays.AutoSize = true;
			this.lblDays.Location = new System.Drawing.Point(9, 224);
			this.lblDays.Name = "lblDays";
			this.lblDays.Size = new System.Drawing.Size(83, 13);
			this.lblDays.TabIndex = 14;
			this.lblDays.Text = "Number of Days";
			// 
			// mibValidTo
			// 
			this.mibValidTo.BackColor = System.Drawing.SystemColors.Window;
			this.mibValidTo.InputText = "";
			this.mibValidTo.Location = new System.Drawing.Point(127, 194);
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
			this.mibValidFrom.Location = new System.Drawing.Point(127, 169);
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
			this.mibLookUpNote.Location = new System.Drawing.Point(127, 144);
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
			this.mibDefaultDescription.Location = new System.Drawing.Point(127, 119);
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
			this.mibUserDescription.Location = new System.Drawing.Point(127, 94);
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
			this.mibValidationCode.Location = new System.Drawing.Point(127, 69);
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
			this.mibUserDisplayCode.Location = new System.Drawing.Point(127, 44);
			this.mibUserDisplayCode.MaintenanceInputProperty = null;
			this.mibUserDisplayCode.MaxLength = 0;
			this.mibUserDisplayCode.Name = "mibUserDisplayCode";
			this.mibUserDisplayCode.Size = new System.Drawing.Size(159, 20);
			this.mibUserDisplayCode.TabIndex = 1;
			this.mibUserDisplayCode.TagText = "";
			// 
			// MaintLookUpDEFStatus
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panel1);
			this.Name = "MaintLookUpDEFStatus";
			this.Size = new System.Drawing.Size(526, 333);
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
        #endregion // Component Designer generated code
    }
}
