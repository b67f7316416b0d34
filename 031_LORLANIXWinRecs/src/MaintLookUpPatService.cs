/*
 * Maintenance work area that edits one look-up record through eight input boxes and a
 * MaintenanceInterchange list, and the host drives it through ExecuteAction. The host's shared
 * IMaintenanceElements object is both source and sink. Fill copies its column values into the
 * boxes and Keep writes them back, with each column name read from
 * MaintenanceWorkAreaTypeAttributes. Record state decides what can be edited: the Fill, New and
 * Edit paths unlock controls only for the Edit or New states. For users who are not coders, the
 * validation code and default description stay locked on existing records. Every input box, the
 * interchange list and the link dialogs can set IsUpdated, and Fill clears it again.
 */
using LORLANIX.WinRecs.EditEngineControls;
namespace LORLANIX.WinRecs
{
	public class MaintLookUpPatService : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblValidTo;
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
        /// List control in the right-hand panel. It is rebuilt from MaintenanceElements on Fill
        /// and, when the default check passes, on Keep of a new record.
        /// </summary>
        private MaintenanceInterchange maintenanceInterchange1;
        private MaintenanceInputBox mibValidTo;
        private MaintenanceInputBox mibValidFrom;
        private MaintenanceInputBox mibLookUpNote;
        private MaintenanceInputBox mibDefaultDescription;
        private MaintenanceInputBox mibUserDescription;
        private MaintenanceInputBox mibValidationCode;
        private MaintenanceInputBox mibUserDisplayCode;
        private System.Windows.Forms.Panel pnlButtons;
        private Xceed.Editors.WinButton wbtnProfileLinks;
        private WinRecsButton wbtnInterventionLinks;
        private WinRecsButton wbtnDiagnosisLinks;
        private WinRecsButton wbtnProjectLink;
        private MaintenanceInputBox mibInterfaceOut;
        private System.Windows.Forms.Label lblInterfaceOut;

        /// <summary>
        /// The assignment must come before Build, because Build reads CoreController from
        /// MaintenanceElements to set up every input box.
        /// </summary>
        public MaintLookUpPatService(IMaintenanceElements maintenanceElements)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

            //
            // Assign shared passing variable
            //
            this.MaintenanceElements = maintenanceElements;

            // Build must run before the layout fetch and the handler wiring, so the boxes already
            // have their data types and lengths when events start to flow.
            Build();

            // Passes 104 together with the work area attribute collection. Fill, Keep and Print
            // later read their column and table names from that same collection.
            cFetchLookUpLayout.Execute(104, MaintenanceElements.MaintenanceWorkAreaTypeAttributes);

            wbtnProjectLink.ToolTipText = "Project Links";
            wbtnDiagnosisLinks.ToolTipText = "Diagnosis Links";
            wbtnInterventionLinks.ToolTipText = "Intervention Links";
            
            //
            // Initialize event handling
            //
            wbtnProjectLink.Click += new System.EventHandler(wbtnProjectLink_Click);
            wbtnDiagnosisLinks.Click += new System.EventHandler(wbtnDiagnosisLinks_Click);
            wbtnInterventionLinks.Click += new System.EventHandler(wbtnInterventionLinks_Click);

            // All eight input boxes share one focus handler that reports the focused box to the
            // base class.
            mibUserDisplayCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidationCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibUserDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibDefaultDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibLookUpNote.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibInterfaceOut.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

            // Every value-changed subscription ends up setting IsUpdated. The user description
            // handler also mirrors its text into the default description.
            mibUserDisplayCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDisplayCode_MaintenanceInputValueChanged);
            mibValidationCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibValidationCode_MaintenanceInputValueChanged);
            mibUserDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDescription_MaintenanceInputValueChanged);
            mibDefaultDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibLookUpNote.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibInterfaceOut.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            // Changes in the interchange list count as record edits in the same way as typed
            // input.
            maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent(maintenanceInterchange1_MaintenanceMultipleListChanged);

            // Unlike the three icon buttons above, this one gets no tooltip and has no
            // record-state guard in its handler.
            wbtnProfileLinks.Click += new System.EventHandler(wbtnProfileLinks_Click);
		}
        /// <summary>
        /// Shared record holder handed in by the host. It is indexed by column name to get and set
        /// field text.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }

        /// <summary>
        /// The designer leaves every MaxLength at 0, so the limits set here after each Build are
        /// the ones that apply. The two date boxes get no explicit limit.
        /// </summary>
        private void Build()
        {            
            // Turn off to allow maint tree to setting it:
            //
            this.VisibleProgressBar = false;
            this.VisibleMessageView = false;
            this.VisibleStatusBar = true;

            mibUserDisplayCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibUserDisplayCode.MaxLength = 50;

            mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibValidationCode.MaxLength = 3;

            mibUserDescription.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibUserDescription.MaxLength = 255;

            mibDefaultDescription.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibDefaultDescription.MaxLength = 255;

            mibLookUpNote.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibLookUpNote.MaxLength = 255;
            
            // Both validity boxes use the Date input type rather than String.
            mibValidFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            mibValidTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));

            mibInterfaceOut.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibInterfaceOut.MaxLength = 50;
        }
        /// <summary>
        /// Rebuilds the interchange list from the current elements, then disables it, so a freshly
        /// filled record shows its list read-only.
        /// </summary>
        private void FillInterfaceValue()
        {
            maintenanceInterchange1.Build(MaintenanceElements);
            maintenanceInterchange1.EnableControl(false);
        }
        /// <summary>
        /// Hands the interchange list's current content to its own Keep. Keep calls this after it
        /// has written the text fields.
        /// </summary>
        private void KeepInterfaceValue()
        {
            maintenanceInterchange1.Keep();
        }
        /// <summary>
        /// Release is treated as an implicit Keep and always reports success.
        /// </summary>
        private bool Release()
        {
            Keep();
            return true;
        }
        /// <summary>
        /// Reloads every control from MaintenanceElements, so it also serves as the discard path
        /// for Cancel.
        /// </summary>
        private void Fill()
        {
            // Clearing first means no value from the previous record is left showing in any
            // control.
            cClearXceedControls.Execute(this.Controls);

            // Each field takes two lookups. The attribute key gives the column name, and that name
            // indexes the record.
            mibUserDisplayCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
            mibValidationCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
            mibUserDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];           
            mibDefaultDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
            mibLookUpNote.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
            mibValidFrom.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
            mibValidTo.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
            mibInterfaceOut.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]];

            // The interchange list is built after the text fields, and it is left disabled until
            // Edit or New enables it.
            FillInterfaceValue();

            // Controls are unlocked only in the Edit or New states. Any other state, such as Idle,
            // leaves the whole form read-only.
            cSetXceedControlsRecordState.Execute(this.Controls, (MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New));

            // Example: a non-coder opening an existing record in Edit state gets everything
            // unlocked by the line above, and then these two boxes are locked again. In New state
            // they stay open for everyone.
            if (MaintenanceElements.RecordState != eMaintRecordState.New && !MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                this.mibValidationCode.EnableControl(false);
                this.mibDefaultDescription.EnableControl(false);
            }

            // Reset last, after all fields are loaded, so the record starts out unmodified even if
            // the assignments above set the flag.
            this.IsUpdated = false;
        }
        /// <summary>
        /// Starts a blank record. Unlike Edit, it does not lock the validation code or the default
        /// description.
        /// </summary>
        private void New()
        {	
            cClearXceedControls.Execute(this.Controls);

            // The interchange list is cleared and enabled, whereas Fill builds it and disables it.
            maintenanceInterchange1.Clear();
            maintenanceInterchange1.EnableControl(true);

            cSetXceedControlsRecordState.Execute(this.Controls, true);
        }
        /// <summary>
        /// Opens the current values for editing without reloading them, so the text already shown
        /// is kept.
        /// </summary>
        private void Edit()
        {	
            maintenanceInterchange1.EnableControl(true);
            maintenanceInterchange1.EnableValue(true);

            cSetXceedControlsRecordState.Execute(this.Controls, true);

            // The same lock as in Fill. It applies here whatever the record state, because this
            // path is only taken for editing an existing record.
            if (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                this.mibValidationCode.EnableControl(false);
                this.mibDefaultDescription.EnableControl(false);
            }
        }
        /// <summary>
        /// Mirrors Fill column for column. Adding a field means adding it in both Fill and Keep
        /// under the same attribute key.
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

            // The default-interface step runs only for new records, and it takes the user display
            // code as its input.
            if (MaintenanceElements.RecordState == eMaintRecordState.New)
            {
                // When this returns true the list is rebuilt from the elements. That happens
                // before KeepInterfaceValue below, so the kept list reflects the rebuilt content.
                if (cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserDisplayCode.InputText))
                {
                    maintenanceInterchange1.Build(MaintenanceElements);
                }
            }
            KeepInterfaceValue();

            // Always true. The host gets no failure signal from Keep.
            return true;
        }
        /// <summary>
        /// Reloads from MaintenanceElements, which overwrites anything typed since the last Keep
        /// and resets IsUpdated.
        /// </summary>
        private void Cancel()
        {
            Fill();
        }
		/// <summary>
		/// Release, Keep and Verify return true. Fill, New, Edit, Cancel and Print fall through to
		/// false, and so does any action not listed here.
		/// </summary>
		public override bool ExecuteAction(eMaintenanceAction maintenanceAction) 
		{
			switch (maintenanceAction)
			{
                case eMaintenanceAction.Release:
                    return (Release());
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
					return (Keep());
				case eMaintenanceAction.Cancel:
					Cancel();
					break;
                // Opens report selection for the current record ID, using the table name from the
                // work area attributes and the fixed category "LookUp".
                case eMaintenanceAction.Print:
                    cLaunchReportSelect.Execute(this.MaintenanceElements.CoreController
                                                          , null
                                                          , this.MaintenanceElements.RecordID
                                                          , this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"]
                                                          , "LookUp"
                                                          , null);
                    break;
                // No field checks are made, so verification always passes.
                case eMaintenanceAction.Verify:
                    return true;
			}
			return false;
		}
        /// <summary>
        /// Previews key messages before the focused control sees them.
        /// </summary>
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == 0x100) //WM_KEYDOWN
            {
                // Enter advances focus to the next control as Tab would. The message is still
                // passed to the base afterwards, so it is not swallowed.
                if (((int)m.WParam) == ((int)System.Windows.Forms.Keys.Return))
                {
                                this.ProcessTabKey(true);
               
                }
            }
            return base.ProcessKeyPreview(ref m);
        }
        /// <summary>
        /// Any change reported by the interchange list marks the record as modified.
        /// </summary>
        private void maintenanceInterchange1_MaintenanceMultipleListChanged()
        {
            IsUpdated = true;
        }
        /// <summary>
        /// The pattern is shared by the three icon buttons below. They do nothing without elements
        /// or in the Idle state, then open a modal dialog on the same elements.
        /// </summary>
        private void wbtnProjectLink_Click(object sender, System.EventArgs e)
        {
            if (MaintenanceElements == null || MaintenanceElements.RecordState == eMaintRecordState.Idle)
                return;

            fMaintenanceProjectLinks maint = new fMaintenanceProjectLinks(MaintenanceElements);
            maint.ShowDialog();

            // The flag is only ever raised here, never cleared. Closing an unchanged dialog leaves
            // an earlier modification mark in place.
            if (maint.IsUpdated)
                this.IsUpdated = true;
        }
        private void wbtnDiagnosisLinks_Click(object sender, System.EventArgs e)
        {
            if (MaintenanceElements == null || MaintenanceElements.RecordState == eMaintRecordState.Idle)
                return;

            fMaintenanceDiagnosisLinks maint = new fMaintenanceDiagnosisLinks(MaintenanceElements);
            maint.ShowDialog();

            if (maint.IsUpdated)
                this.IsUpdated = true;
        }
        private void wbtnInterventionLinks_Click(object sender, System.EventArgs e)
        {
            if (MaintenanceElements == null || MaintenanceElements.RecordState == eMaintRecordState.Idle)
                return;

            fMaintenanceInterventionLinks maint = new fMaintenanceInterventionLinks(MaintenanceElements);
            maint.ShowDialog();

            if (maint.IsUpdated)
                this.IsUpdated = true;
        }
        /// <summary>
        /// Forwards focus to the base class so the host can react to the field that became active.
        /// </summary>
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }
        /// <summary>
        /// Shared by the default description, note, both dates and the interface-out box.
        /// </summary>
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
        /// <summary>
        /// As well as marking the record updated, this mirrors the user description into the
        /// default description while the record's ValidateDescription value is empty.
        /// </summary>
        private void mibUserDescription_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;

            // Example: ValidateDescription is "" and the user types "Clinic", so the default
            // description box also shows "Clinic". Once that value is non-empty, the two boxes are
            // independent.
            if (MaintenanceElements["ValidateDescription"].Length == 0)
            {
                this.mibDefaultDescription.InputText = mibUserDescription.InputText;
            }
        }

        /// <summary>
        /// Delegates to cShowMaintenanceProfileLinks and does not set IsUpdated afterwards.
        /// </summary>
        private void wbtnProfileLinks_Click(object sender, System.EventArgs e)
        {
            cShowMaintenanceProfileLinks.Execute(this.MaintenanceElements);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The child controls are released by the
            // base Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Layout: a 308-pixel panel docked left holds the button strip and the label and input
        /// pairs, a splitter follows, and the interchange list fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintLookUpPatService));
            this.panel1 = new System.Windows.Forms.Panel();
            this.mibInterfaceOut = new MaintenanceInputBox();
            this.lblInterfaceOut = new System.Windows.Forms.Label();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.wbtnProfileLinks = new Xceed.Editors.WinButton();
            this.wbtnInterventionLinks = new WinRecsButton();
            this.wbtnDiagnosisLinks = new WinRecsButton();
            this.wbtnProjectLink = new WinRecsButton();
            this.mibValidTo = new MaintenanceInputBox();
            this.mibValidFrom = new MaintenanceInputBox();
            this.mibLookUpNote = new MaintenanceInputBox();
            this.mibDefaultDescription = new MaintenanceInputBox();
            this.mibUserDescription = new MaintenanceInputBox();
            this.mibValidationCode = new MaintenanceInputBox();
            this.mibUserDisplayCode = new MaintenanceInputBox();
            this.lblValidTo = new System.Windows.Forms.Label();
            this.lblValidFrom = new System.Windows.Forms.Label();
            this.lblLookUpNote = new System.Windows.Forms.Label();
            this.lblUserDescription = new System.Windows.Forms.Label();
            this.lblDefaultDescription = new System.Windows.Forms.Label();
            this.lblValidationCode = new System.Windows.Forms.Label();
            this.lblUserDisplayCode = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.maintenanceInterchange1 = new MaintenanceInterchange();
            this.imglStatus = new System.Windows.Forms.ImageList(this.components);
            this.imglTrigger = new System.Windows.Forms.ImageList(this.components);
            this.panel1.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.mibInterfaceOut);
            this.panel1.Controls.Add(this.lblInterfaceOut);
            this.panel1.Controls.Add(this.pnlButtons);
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
            this.panel1.Size = new System.Drawing.Size(308, 258);
            this.panel1.TabIndex = 0;
            // 
            // mibInterfaceOut
            // 
            this.mibInterfaceOut.BackColor = System.Drawing.SystemColors.Window;
            this.mibInterfaceOut.InputText = "";
            this.mibInterfaceOut.Location = new System.Drawing.Point(105, 221);
            this.mibInterfaceOut.MaintenanceInputProperty = null;
            this.mibInterfaceOut.MaxLength = 0;
            this.mibInterfaceOut.Name = "mibInterfaceOut";
            this.mibInterfaceOut.Size = new System.Drawing.Size(185, 20);
            this.mibInterfaceOut.TabIndex = 15;
            this.mibInterfaceOut.TagText = "";
            // 
            // lblInterfaceOut
            // 
            this.lblInterfaceOut.AutoSize = true;
            this.lblInterfaceOut.Location = new System.Drawing.Point(7, 225);
            this.lblInterfaceOut.Name = "lblInterfaceOut";
            this.lblInterfaceOut.Size = new System.Drawing.Size(69, 13);
            this.lblInterfaceOut.TabIndex = 14;
            this.lblInterfaceOut.Text = "Interface Out";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.wbtnProfileLinks);
            this.pnlButtons.Controls.Add(this.wbtnInterventionLinks);
            this.pnlButtons.Controls.Add(this.wbtnDiagnosisLinks);
            this.pnlButtons.Controls.Add(this.wbtnProjectLink);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButtons.Location = new System.Drawing.Point(0, 0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(308, 45);
            this.pnlButtons.TabIndex = 16;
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
            this.wbtnProfileLinks.TabIndex = 3;
            this.wbtnProfileLinks.Text = "Profile Links";
            this.wbtnProfileLinks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wbtnInterventionLinks
            // 
            this.wbtnInterventionLinks.Image = ((System.Drawing.Image)(resources.GetObject("wbtnInterventionLinks.Image")));
            this.wbtnInterventionLinks.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.wbtnInterventionLinks.Location = new System.Drawing.Point(65, 8);
            this.wbtnInterventionLinks.Margins = new Xceed.Editors.Margins(1, 0, 1, 0);
            this.wbtnInterventionLinks.Name = "wbtnInterventionLinks";
            this.wbtnInterventionLinks.Size = new System.Drawing.Size(25, 25);
            this.wbtnInterventionLinks.TabIndex = 2;
            this.wbtnInterventionLinks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wbtnDiagnosisLinks
            // 
            this.wbtnDiagnosisLinks.Image = ((System.Drawing.Image)(resources.GetObject("wbtnDiagnosisLinks.Image")));
            this.wbtnDiagnosisLinks.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.wbtnDiagnosisLinks.Location = new System.Drawing.Point(34, 8);
            this.wbtnDiagnosisLinks.Margins = new Xceed.Editors.Margins(1, 0, 1, 0);
            this.wbtnDiagnosisLinks.Name = "wbtnDiagnosisLinks";
            this.wbtnDiagnosisLinks.Size = new System.Drawing.Size(25, 25);
            this.wbtnDiagnosisLinks.TabIndex = 1;
            this.wbtnDiagnosisLinks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wbtnProjectLink
            // 
            this.wbtnProjectLink.Image = ((System.Drawing.Image)(resources.GetObject("wbtnProjectLink.Image")));
            this.wbtnProjectLink.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.wbtnProjectLink.Location = new System.Drawing.Point(3, 8);
            this.wbtnProjectLink.Margins = new Xceed.Editors.Margins(1, 0, 1, 0);
            this.wbtnProjectLink.Name = "wbtnProjectLink";
            this.wbtnProjectLink.Size = new System.Drawing.Size(25, 25);
            this.wbtnProjectLink.TabIndex = 0;
            this.wbtnProjectLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mibValidTo
            // 
            this.mibValidTo.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidTo.InputText = "";
            this.mibValidTo.Location = new System.Drawing.Point(105, 195);
            this.mibValidTo.MaintenanceInputProperty = null;
            this.mibValidTo.MaxLength = 0;
            this.mibValidTo.Name = "mibValidTo";
            this.mibValidTo.Size = new System.Drawing.Size(185, 20);
            this.mibValidTo.TabIndex = 13;
            this.mibValidTo.TagText = "";
            // 
            // mibValidFrom
            // 
            this.mibValidFrom.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidFrom.InputText = "";
            this.mibValidFrom.Location = new System.Drawing.Point(105, 171);
            this.mibValidFrom.MaintenanceInputProperty = null;
            this.mibValidFrom.MaxLength = 0;
            this.mibValidFrom.Name = "mibValidFrom";
            this.mibValidFrom.Size = new System.Drawing.Size(185, 20);
            this.mibValidFrom.TabIndex = 11;
            this.mibValidFrom.TagText = "";
            // 
            // mibLookUpNote
            // 
            this.mibLookUpNote.BackColor = System.Drawing.SystemColors.Window;
            this.mibLookUpNote.InputText = "";
            this.mibLookUpNote.Location = new System.Drawing.Point(105, 147);
            this.mibLookUpNote.MaintenanceInputProperty = null;
            this.mibLookUpNote.MaxLength = 0;
            this.mibLookUpNote.Name = "mibLookUpNote";
            this.mibLookUpNote.Size = new System.Drawing.Size(185, 20);
            this.mibLookUpNote.TabIndex = 9;
            this.mibLookUpNote.TagText = "";
            // 
            // mibDefaultDescription
            // 
            this.mibDefaultDescription.BackColor = System.Drawing.SystemColors.Window;
            this.mibDefaultDescription.InputText = "";
            this.mibDefaultDescription.Location = new System.Drawing.Point(105, 123);
            this.mibDefaultDescription.MaintenanceInputProperty = null;
            this.mibDefaultDescription.MaxLength = 0;
            this.mibDefaultDescription.Name = "mibDefaultDescription";
            this.mibDefaultDescription.Size = new System.Drawing.Size(185, 20);
            this.mibDefaultDescription.TabIndex = 7;
            this.mibDefaultDescription.TagText = "";
            // 
            // mibUserDescription
            // 
            this.mibUserDescription.BackColor = System.Drawing.SystemColors.Window;
            this.mibUserDescription.InputText = "";
            this.mibUserDescription.Location = new System.Drawing.Point(105, 99);
            this.mibUserDescription.MaintenanceInputProperty = null;
            this.mibUserDescription.MaxLength = 0;
            this.mibUserDescription.Name = "mibUserDescription";
            this.mibUserDescription.Size = new System.Drawing.Size(185, 20);
            this.mibUserDescription.TabIndex = 5;
            this.mibUserDescription.TagText = "";
            // 
            // mibValidationCode
            // 
            this.mibValidationCode.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidationCode.InputText = "";
            this.mibValidationCode.Location = new System.Drawing.Point(105, 75);
            this.mibValidationCode.MaintenanceInputProperty = null;
            this.mibValidationCode.MaxLength = 0;
            this.mibValidationCode.Name = "mibValidationCode";
            this.mibValidationCode.Size = new System.Drawing.Size(185, 20);
            this.mibValidationCode.TabIndex = 3;
            this.mibValidationCode.TagText = "";
            // 
            // mibUserDisplayCode
            // 
            this.mibUserDisplayCode.BackColor = System.Drawing.SystemColors.Window;
            this.mibUserDisplayCode.InputText = "";
            this.mibUserDisplayCode.Location = new System.Drawing.Point(105, 51);
            this.mibUserDisplayCode.MaintenanceInputProperty = null;
            this.mibUserDisplayCode.MaxLength = 0;
            this.mibUserDisplayCode.Name = "mibUserDisplayCode";
            this.mibUserDisplayCode.Size = new System.Drawing.Size(185, 20);
            this.mibUserDisplayCode.TabIndex = 1;
            this.mibUserDisplayCode.TagText = "";
            // 
            // lblValidTo
            // 
            this.lblValidTo.AutoSize = true;
            this.lblValidTo.Location = new System.Drawing.Point(7, 199);
            this.lblValidTo.Name = "lblValidTo";
            this.lblValidTo.Size = new System.Drawing.Size(46, 13);
            this.lblValidTo.TabIndex = 12;
            this.lblValidTo.Text = "Valid To";
            // 
            // lblValidFrom
            // 
            this.lblValidFrom.AutoSize = true;
            this.lblValidFrom.Location = new System.Drawing.Point(7, 175);
            this.lblValidFrom.Name = "lblValidFrom";
            this.lblValidFrom.Size = new System.Drawing.Size(56, 13);
            this.lblValidFrom.TabIndex = 10;
            this.lblValidFrom.Text = "Valid From";
            // 
            // lblLookUpNote
            // 
            this.lblLookUpNote.AutoSize = true;
            this.lblLookUpNote.Location = new System.Drawing.Point(7, 151);
            this.lblLookUpNote.Name = "lblLookUpNote";
            this.lblLookUpNote.Size = new System.Drawing.Size(74, 13);
            this.lblLookUpNote.TabIndex = 8;
            this.lblLookUpNote.Text = "Look Up Note";
            // 
            // lblUserDescription
            // 
            this.lblUserDescription.AutoSize = true;
            this.lblUserDescription.Location = new System.Drawing.Point(7, 103);
            this.lblUserDescription.Name = "lblUserDescription";
            this.lblUserDescription.Size = new System.Drawing.Size(85, 13);
            this.lblUserDescription.TabIndex = 4;
            this.lblUserDescription.Text = "User Description";
            // 
            // lblDefaultDescription
            // 
            this.lblDefaultDescription.AutoSize = true;
            this.lblDefaultDescription.Location = new System.Drawing.Point(7, 127);
            this.lblDefaultDescription.Name = "lblDefaultDescription";
            this.lblDefaultDescription.Size = new System.Drawing.Size(97, 13);
            this.lblDefaultDescription.TabIndex = 6;
            this.lblDefaultDescription.Text = "Default Description";
            // 
            // lblValidationCode
            // 
            this.lblValidationCode.AutoSize = true;
            this.lblValidationCode.Location = new System.Drawing.Point(7, 79);
            this.lblValidationCode.Name = "lblValidationCode";
            this.lblValidationCode.Size = new System.Drawing.Size(81, 13);
            this.lblValidationCode.TabIndex = 2;
            this.lblValidationCode.Text = "Validation Code";
            // 
            // lblUserDisplayCode
            // 
            this.lblUserDisplayCode.AutoSize = true;
            this.lblUserDisplayCode.Location = new System.Drawing.Point(7, 55);
            this.lblUserDisplayCode.Name = "lblUserDisplayCode";
            this.lblUserDisplayCode.Size = new System.Drawing.Size(94, 13);
            this.lblUserDisplayCode.TabIndex = 0;
            this.lblUserDisplayCode.Text = "User Display Code";
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(308, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 258);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.maintenanceInterchange1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(311, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(311, 258);
            this.panel2.TabIndex = 1;
            // 
            // maintenanceInterchange1
            // 
            this.maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maintenanceInterchange1.Location = new System.Drawing.Point(0, 0);
            this.maintenanceInterchange1.Name = "maintenanceInterchange1";
            this.maintenanceInterchange1.Size = new System.Drawing.Size(311, 258);
            this.maintenanceInterchange1.TabIndex = 0;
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
            // MaintLookUpPatService
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Name = "MaintLookUpPatService";
            this.Size = new System.Drawing.Size(622, 258);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
	}
}
