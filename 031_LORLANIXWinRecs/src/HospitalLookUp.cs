/*
 * Edits one hospital lookup record in a WinForms user control. Eight input boxes on a left panel
 * mirror named string fields of the IMaintenanceElements passed in, and an interchange list on the
 * right shows its interface values. The host drives the control only through ExecuteAction: Fill
 * and New load the boxes, Keep writes them back, Release keeps before leaving, Cancel reloads, and
 * Verify runs the date checks. Any value change sets IsUpdated. The from and to date boxes also
 * rerun their checks, whose messages are shown or hidden through the base class.
 */
#region Using Directives
using System;
using System.Drawing;
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;

using Xceed.Grid;
using Xceed.Editors;
using LORLANIX.WinRecs.EditEngineControls;
#endregion Using Directives

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// Maintenance work area for a hospital lookup record.
	/// </summary>
	public class HospitalLookUp : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        private Panel panel1;
        private MaintenanceInputBox mibValidTo;
        private MaintenanceInputBox mibValidFrom;
        private MaintenanceInputBox mibLookUpNote;
        private MaintenanceInputBox mibValidateDescription;
        private MaintenanceInputBox mibUserDescription;
        private MaintenanceInputBox mibValidateCode;
        private MaintenanceInputBox mibUserCode;
        private Label lblValidTo;
        private Label lblValidFrom;
        private Label lblLookUpNote;
        private Label lblValidateDescription;
        private Label lblUserDescription;
        private Label lblValidateCode;
        private Label lblUserCode;
        /// <summary>
        /// Right-hand list built from MaintenanceElements in FillInterfaceValue and rebuilt by Keep
        /// for new records. Any change to its list marks the control as updated.
        /// </summary>
        private MaintenanceInterchange maintenanceInterchange1;
        private Splitter splitter1;
        private WinButton wbtnProfileLinks;
        private MaintenanceInputBox mibInterfaceOut;
        private Label lblInterfaceOut;

        /// <summary>
        /// Order matters here. InitializeComponent creates the controls first. MaintenanceElements
        /// must be set before Build, because Build reads its CoreController. Handlers are attached
        /// last, so building the boxes cannot reach them.
        /// </summary>
        public HospitalLookUp(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();

            MaintenanceElements = maintenanceElements;
            // The validator must be a cHospitalProfileValidate; any other type makes this cast
            // throw InvalidCastException and the control is never built.
            MaintenanceValidate = (cHospitalProfileValidate)maintenanceElements.MaintenanceValidate;
            Build();

            // All eight boxes share one focus handler, which forwards the focused box to
            // OnMaintenanceFieldFocus.
            mibUserCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidateCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibUserDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidateDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibLookUpNote.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibInterfaceOut.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

            // UserCode has its own handler, but it does the same as the shared one. Only the
            // ValidFrom and ValidTo handlers add date checks on top of setting IsUpdated.
            mibUserCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserCode_MaintenanceInputValueChanged);
            mibValidateCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibUserDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibValidateDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibLookUpNote.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibValidFrom_MaintenanceInputValueChanged);
            mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibValidTo_MaintenanceInputValueChanged);
            mibInterfaceOut.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);

            maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent(maintenanceInterchange1_MaintenanceMultipleListChanged);

            wbtnProfileLinks.Click += new EventHandler(wbtnProfileLinks_Click);
        }

        #region Properties
        private IMaintenanceElements MaintenanceElements { get; set; }
        private cHospitalProfileValidate MaintenanceValidate { get; set; }
        #endregion Properties

        /// <summary>
        /// Gives each box the core control detail and its data type. The two validity boxes are
        /// Date and the other six are String.
        /// </summary>
        private void Build()
        {
            VisibleProgressBar = false;
            VisibleMessageView = true;
            VisibleStatusBar = true;

            mibUserCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibValidateCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibUserDescription.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibValidateDescription.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibLookUpNote.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibValidFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            mibValidTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            mibInterfaceOut.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
        }

        /// <summary>
        /// Rebuilds the list from the current elements and leaves it read-only; only Edit turns its
        /// control and values back on.
        /// </summary>
        private void FillInterfaceValue()
        {
            maintenanceInterchange1.Build(MaintenanceElements);
            maintenanceInterchange1.EnableControl(false);
            maintenanceInterchange1.EnableValue(false);
        }

        /// <summary>
        /// Keep's result is ignored here; returning false tells the caller not to abort leaving the
        /// area, so any typed values are saved on the way out.
        /// </summary>
        private bool Release()
        {
            //// Keep data when leaving area.
            Keep();

            //// Return false - do not abort ReleaseArea
            return false;
        }

        /// <summary>
        /// Loads the record into the screen. Clearing every Xceed control first stops values from a
        /// previously shown record surviving in a field.
        /// </summary>
        private void Fill()
        {
            cClearXceedControls.Execute(this.Controls);

            // Each key here matches the key Keep writes, so a Fill after a Keep shows exactly what
            // was kept.
            mibUserCode.InputText = MaintenanceElements["UserCode"];
            mibValidateCode.InputText = MaintenanceElements["ValidateCode"];
            mibUserDescription.InputText = MaintenanceElements["UserDescription"];
            mibValidateDescription.InputText = MaintenanceElements["ValidateDescription"];
            mibLookUpNote.InputText = MaintenanceElements["LookUpNote"];
            mibValidFrom.InputText = MaintenanceElements["ValidFrom"];
            mibValidTo.InputText = MaintenanceElements["ValidTo"];
            mibInterfaceOut.InputText = MaintenanceElements["InterfaceOut"];
            FillInterfaceValue();

            // Inputs are editable only when the record is in Edit or New state; in any other state
            // they are set read-only.
            cSetXceedControlsRecordState.Execute(this.Controls,
                MaintenanceElements.RecordState == eMaintRecordState.Edit ||
                MaintenanceElements.RecordState == eMaintRecordState.New);

 
            // Date checks run only in Edit and New states. Here they just show or clear messages, and the
            // result is ignored.
            Validation();

            // Outside New, the validate code, validate description and both dates are locked even
            // in Edit, so these four can only be typed while creating a record.
            if (MaintenanceElements.RecordState != eMaintRecordState.New)
            {
                mibValidateCode.EnableControl(false);
                mibValidateDescription.EnableControl(false);
                mibValidFrom.EnableControl(false);
                mibValidTo.EnableControl(false);
            }

            // Cleared after all loading steps, so the record starts unmodified whatever those
            // steps did to the flag.
            IsUpdated = false;
        }

        /// <summary>
        /// Unlocks the interchange list and every control without reloading values, then locks the
        /// same four fields Fill locks for non-new records. Validation runs only to refresh the
        /// date messages.
        /// </summary>
        private void Edit()
        {
            maintenanceInterchange1.EnableControl(true);
            maintenanceInterchange1.EnableValue(true);

            cSetXceedControlsRecordState.Execute(this.Controls,
                true);

            Validation();
            mibValidateCode.EnableControl(false);
            mibValidateDescription.EnableControl(false);
            mibValidFrom.EnableControl(false);
            mibValidTo.EnableControl(false);
        }

        /// <summary>
        /// Copies each box back under the same key Fill reads. No validation is done here; the host
        /// calls Verify for that.
        /// </summary>
        private bool Keep()
        {
            MaintenanceElements["UserCode"] = mibUserCode.InputText;
            MaintenanceElements["ValidateCode"] = mibValidateCode.InputText;
            MaintenanceElements["UserDescription"] = mibUserDescription.InputText;
            MaintenanceElements["ValidateDescription"] = mibValidateDescription.InputText;
            MaintenanceElements["LookUpNote"] = mibLookUpNote.InputText;
            MaintenanceElements["ValidFrom"] = mibValidFrom.InputText;
            MaintenanceElements["ValidTo"] = mibValidTo.InputText;
            MaintenanceElements["InterfaceOut"] = mibInterfaceOut.InputText;

            // Only for a new record, cDefaultInterfaceValue is given the typed user code. When it
            // returns true the list is rebuilt so the new interface values appear.
            if (MaintenanceElements.RecordState == eMaintRecordState.New)
                if (cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserCode.InputText))
                    maintenanceInterchange1.Build(MaintenanceElements);

            return true;
        }

        /// <summary>
        /// Discards unsaved edits by reloading from the elements, which still hold the last kept
        /// values.
        /// </summary>
        private void Cancel()
        {
            Fill();
        }

        private bool Verify()
        {
            return Validation();
        }

        #region IMaintenanceObjectType Members

        /// <summary>
        /// Only Release, Keep and Verify return a computed result. New and Fill share one path, and
        /// Fill, New, Edit, Cancel and Print return false once done, as does any action not listed.
        /// </summary>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            switch (maintenanceAction)
            {
                //// Action releaseArea
                case eMaintenanceAction.Release:
                    return Release();

                //// Action fill
                case eMaintenanceAction.New:
                case eMaintenanceAction.Fill:
                    Fill();
                    break;
                

                //// Action edit
                case eMaintenanceAction.Edit:
                    Edit();
                    break;
                

                //// Action keep
                case eMaintenanceAction.Keep:
                    return Keep();
                

                //// Action cancel
                case eMaintenanceAction.Cancel:
                    Cancel();
                    break;

                ////Action print
                case eMaintenanceAction.Print:
                    // Report selection gets the record id, the LookUpTableName attribute of this
                    // work area and the literal "Hospital"; the other two arguments are passed as
                    // null.
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController,
                        null,
                        MaintenanceElements.RecordID,
                        MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"],
                        "Hospital",
                        null);
                    break;

                ////Action verify
                case eMaintenanceAction.Verify:
                    return Verify();

            }
            return false;
        }
        #endregion IMaintenanceObjectType Members

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 0x0100 is the Win32 WM_KEYDOWN message. Enter moves focus to the next control in tab
            // order, and the base class still processes the key afterwards.
            if (m.Msg == 0x0100 && (int)m.WParam == (int)Keys.Enter)
                ProcessTabKey(true);
            return base.ProcessKeyPreview(ref m);
        }

        #region Event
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

        private void mibUserCode_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }

        /// <summary>
        /// Checks the from date on its own, then the from-before-to pair. Results are ignored; only
        /// the messages change as the user types.
        /// </summary>
        private void mibValidFrom_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            vCheckValidFromDate();
            vCheckBeforeValidToDate();
        }

        /// <summary>
        /// Mirror of the ValidFrom handler: the to date on its own, then the same pair check, so a
        /// fix to either date can clear the pair message.
        /// </summary>
        private void mibValidTo_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            vCheckValidToDate();
            vCheckBeforeValidToDate();
        }

        /// <summary>
        /// Opens profile links in Read state whatever the current record state, so links are only
        /// viewed from here.
        /// </summary>
        void wbtnProfileLinks_Click(object sender, System.EventArgs e)
        {
            cShowMaintenanceProfileLinks.Execute(eMaintRecordState.Read, MaintenanceElements);
        }
        #endregion Event

        #region Validation
        /// <summary>
        /// All three checks always run, with no short-circuit, so every date message is shown or
        /// cleared in one pass. In any state other than Edit or New, this returns true
        /// without checking.
        /// </summary>
        private bool Validation()
        {
            // b records any failure, and the method returns its inverse. Example: from date
            // passes, to date fails, pair passes, so b becomes true and the method returns false.
            bool b = false;
            if (MaintenanceElements.RecordState == eMaintRecordState.Edit ||
                MaintenanceElements.RecordState == eMaintRecordState.New)
            {
                if (!vCheckValidFromDate()) b = true;
                if (!vCheckValidToDate()) b = true;
                if (!vCheckBeforeValidToDate()) b = true;
            }

            return !b;
        }

        private bool vCheckValidFromDate()
        {
            // Each check follows one pattern. If the validator's message has ShowMessage set, the
            // message is shown and false returned. Otherwise that message number is hidden and
            // true returned, so a corrected field clears its old warning.
            cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vCheckValidFromDate("mibValidFrom", mibValidFrom.InputText);
            if (maintenanceMessage.ShowMessage)
            {
                OnMaintenanceMessageShow(maintenanceMessage);
                return false;
            }
            OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
            return true;
        }

        private bool vCheckValidToDate()
        {
            cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vCheckValidToDate("mibValidTo", mibValidTo.InputText);
            if (maintenanceMessage.ShowMessage)
            {
                OnMaintenanceMessageShow(maintenanceMessage);
                return false;
            }
            OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
            return true;
        }

        private bool vCheckBeforeValidToDate()
        {
            // The pair check is reported against the mibValidFrom field name, so its message is
            // tied to the from box even when the to date is the one changed.
            cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vCheckBeforeValidToDate("mibValidFrom",
                mibValidFrom.InputText,
                mibValidTo.InputText);
            if (maintenanceMessage.ShowMessage)
            {
                OnMaintenanceMessageShow(maintenanceMessage);
                return false;
            }
            OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
            return true;
        }
        #endregion Validation

        #region Dispose
        /// <summary> 
        /// Ruim alle gebruikte bronnen op.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is initialised to null and InitializeComponent never assigns it, so the
            // check skips its disposal; base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose

        #region Component Designer generated code
        /// <summary> 
        /// Vereiste methode voor ontwerpondersteuning - wijzig de inhoud
        /// van deze methode niet met de code-editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HospitalLookUp));
            this.panel1 = new System.Windows.Forms.Panel();
            this.mibInterfaceOut = new MaintenanceInputBox();
            this.lblInterfaceOut = new System.Windows.Forms.Label();
            this.wbtnProfileLinks = new Xceed.Editors.WinButton();
            this.mibValidTo = new MaintenanceInputBox();
            this.mibValidFrom = new MaintenanceInputBox();
            this.mibLookUpNote = new MaintenanceInputBox();
            this.mibValidateDescription = new MaintenanceInputBox();
            this.mibUserDescription = new MaintenanceInputBox();
            this.mibValidateCode = new MaintenanceInputBox();
            this.mibUserCode = new MaintenanceInputBox();
            this.lblValidTo = new System.Windows.Forms.Label();
            this.lblValidFrom = new System.Windows.Forms.Label();
            this.lblLookUpNote = new System.Windows.Forms.Label();
            this.lblValidateDescription = new System.Windows.Forms.Label();
            this.lblUserDescription = new System.Windows.Forms.Label();
            this.lblValidateCode = new System.Windows.Forms.Label();
            this.lblUserCode = new System.Windows.Forms.Label();
            this.maintenanceInterchange1 = new MaintenanceInterchange();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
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
            this.panel1.Controls.Add(this.mibValidateDescription);
            this.panel1.Controls.Add(this.mibUserDescription);
            this.panel1.Controls.Add(this.mibValidateCode);
            this.panel1.Controls.Add(this.mibUserCode);
            this.panel1.Controls.Add(this.lblValidTo);
            this.panel1.Controls.Add(this.lblValidFrom);
            this.panel1.Controls.Add(this.lblLookUpNote);
            this.panel1.Controls.Add(this.lblValidateDescription);
            this.panel1.Controls.Add(this.lblUserDescription);
            this.panel1.Controls.Add(this.lblValidateCode);
            this.panel1.Controls.Add(this.lblUserCode);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(448, 443);
            this.panel1.TabIndex = 0;
            // 
            // mibInterfaceOut
            // 
            this.mibInterfaceOut.BackColor = System.Drawing.SystemColors.Window;
            this.mibInterfaceOut.InputText = "";
            this.mibInterfaceOut.Location = new System.Drawing.Point(182, 348);
            this.mibInterfaceOut.MaintenanceInputProperty = null;
            this.mibInterfaceOut.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibInterfaceOut.MaxLength = 0;
            this.mibInterfaceOut.Name = "mibInterfaceOut";
            this.mibInterfaceOut.Size = new System.Drawing.Size(258, 31);
            this.mibInterfaceOut.TabIndex = 15;
            this.mibInterfaceOut.TagText = "";
            // 
            // lblInterfaceOut
            // 
            this.lblInterfaceOut.AutoSize = true;
            this.lblInterfaceOut.Location = new System.Drawing.Point(21, 354);
            this.lblInterfaceOut.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInterfaceOut.Name = "lblInterfaceOut";
            this.lblInterfaceOut.Size = new System.Drawing.Size(103, 20);
            this.lblInterfaceOut.TabIndex = 14;
            this.lblInterfaceOut.Text = "Interface Out";
            // 
            // wbtnProfileLinks
            // 
            this.wbtnProfileLinks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wbtnProfileLinks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wbtnProfileLinks.Image = ((System.Drawing.Image)(resources.GetObject("wbtnProfileLinks.Image")));
            this.wbtnProfileLinks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wbtnProfileLinks.Location = new System.Drawing.Point(256, 5);
            this.wbtnProfileLinks.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wbtnProfileLinks.Margins = new Xceed.Editors.Margins(5, 12, 0, 5);
            this.wbtnProfileLinks.Name = "wbtnProfileLinks";
            this.wbtnProfileLinks.Size = new System.Drawing.Size(183, 54);
            this.wbtnProfileLinks.TabIndex = 16;
            this.wbtnProfileLinks.Text = "Profile Links";
            this.wbtnProfileLinks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mibValidTo
            // 
            this.mibValidTo.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidTo.InputText = "";
            this.mibValidTo.Location = new System.Drawing.Point(182, 308);
            this.mibValidTo.MaintenanceInputProperty = null;
            this.mibValidTo.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibValidTo.MaxLength = 0;
            this.mibValidTo.Name = "mibValidTo";
            this.mibValidTo.Size = new System.Drawing.Size(258, 31);
            this.mibValidTo.TabIndex = 13;
            this.mibValidTo.TagText = "";
            // 
            // mibValidFrom
            // 
            this.mibValidFrom.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidFrom.InputText = "";
            this.mibValidFrom.Location = new System.Drawing.Point(182, 268);
            this.mibValidFrom.MaintenanceInputProperty = null;
            this.mibValidFrom.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibValidFrom.MaxLength = 0;
            this.mibValidFrom.Name = "mibValidFrom";
            this.mibValidFrom.Size = new System.Drawing.Size(258, 31);
            this.mibValidFrom.TabIndex = 11;
            this.mibValidFrom.TagText = "";
            // 
            // mibLookUpNote
            // 
            this.mibLookUpNote.BackColor = System.Drawing.SystemColors.Window;
            this.mibLookUpNote.InputText = "";
            this.mibLookUpNote.Location = new System.Drawing.Point(182, 228);
            this.mibLookUpNote.MaintenanceInputProperty = null;
            this.mibLookUpNote.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibLookUpNote.MaxLength = 0;
            this.mibLookUpNote.Name = "mibLookUpNote";
            this.mibLookUpNote.Size = new System.Drawing.Size(258, 31);
            this.mibLookUpNote.TabIndex = 9;
            this.mibLookUpNote.TagText = "";
            // 
            // mibValidateDescription
            // 
            this.mibValidateDescription.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidateDescription.InputText = "";
            this.mibValidateDescription.Location = new System.Drawing.Point(182, 188);
            this.mibValidateDescription.MaintenanceInputProperty = null;
            this.mibValidateDescription.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibValidateDescription.MaxLength = 0;
            this.mibValidateDescription.Name = "mibValidateDescription";
            this.mibValidateDescription.Size = new System.Drawing.Size(258, 31);
            this.mibValidateDescription.TabIndex = 7;
            this.mibValidateDescription.TagText = "";
            // 
            // mibUserDescription
            // 
            this.mibUserDescription.BackColor = System.Drawing.SystemColors.Window;
            this.mibUserDescription.InputText = "";
            this.mibUserDescription.Location = new System.Drawing.Point(182, 148);
            this.mibUserDescription.MaintenanceInputProperty = null;
            this.mibUserDescription.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibUserDescription.MaxLength = 0;
            this.mibUserDescription.Name = "mibUserDescription";
            this.mibUserDescription.Size = new System.Drawing.Size(258, 31);
            this.mibUserDescription.TabIndex = 5;
            this.mibUserDescription.TagText = "";
            // 
            // mibValidateCode
            // 
            this.mibValidateCode.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidateCode.InputText = "";
            this.mibValidateCode.Location = new System.Drawing.Point(182, 108);
            this.mibValidateCode.MaintenanceInputProperty = null;
            this.mibValidateCode.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibValidateCode.MaxLength = 0;
            this.mibValidateCode.Name = "mibValidateCode";
            this.mibValidateCode.Size = new System.Drawing.Size(258, 31);
            this.mibValidateCode.TabIndex = 3;
            this.mibValidateCode.TagText = "";
            // 
            // mibUserCode
            // 
            this.mibUserCode.BackColor = System.Drawing.SystemColors.Window;
            this.mibUserCode.InputText = "";
            this.mibUserCode.Location = new System.Drawing.Point(182, 68);
            this.mibUserCode.MaintenanceInputProperty = null;
            this.mibUserCode.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibUserCode.MaxLength = 0;
            this.mibUserCode.Name = "mibUserCode";
            this.mibUserCode.Size = new System.Drawing.Size(258, 31);
            this.mibUserCode.TabIndex = 1;
            this.mibUserCode.TagText = "";
            // 
            // lblValidTo
            // 
            this.lblValidTo.AutoSize = true;
            this.lblValidTo.Location = new System.Drawing.Point(21, 314);
            this.lblValidTo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblValidTo.Name = "lblValidTo";
            this.lblValidTo.Size = new System.Drawing.Size(66, 20);
            this.lblValidTo.TabIndex = 12;
            this.lblValidTo.Text = "Valid To";
            // 
            // lblValidFrom
            // 
            this.lblValidFrom.AutoSize = true;
            this.lblValidFrom.Location = new System.Drawing.Point(21, 274);
            this.lblValidFrom.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblValidFrom.Name = "lblValidFrom";
            this.lblValidFrom.Size = new System.Drawing.Size(89, 20);
            this.lblValidFrom.TabIndex = 10;
            this.lblValidFrom.Text = "Valid From ";
            // 
            // lblLookUpNote
            // 
            this.lblLookUpNote.AutoSize = true;
            this.lblLookUpNote.Location = new System.Drawing.Point(21, 234);
            this.lblLookUpNote.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLookUpNote.Name = "lblLookUpNote";
            this.lblLookUpNote.Size = new System.Drawing.Size(111, 20);
            this.lblLookUpNote.TabIndex = 8;
            this.lblLookUpNote.Text = "Look Up Note ";
            // 
            // lblValidateDescription
            // 
            this.lblValidateDescription.AutoSize = true;
            this.lblValidateDescription.Location = new System.Drawing.Point(21, 194);
            this.lblValidateDescription.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblValidateDescription.Name = "lblValidateDescription";
            this.lblValidateDescription.Size = new System.Drawing.Size(151, 20);
            this.lblValidateDescription.TabIndex = 6;
            this.lblValidateDescription.Text = "Validate Description";
            // 
            // lblUserDescription
            // 
            this.lblUserDescription.AutoSize = true;
            this.lblUserDescription.Location = new System.Drawing.Point(21, 154);
            this.lblUserDescription.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUserDescription.Name = "lblUserDescription";
            this.lblUserDescription.Size = new System.Drawing.Size(127, 20);
            this.lblUserDescription.TabIndex = 4;
            this.lblUserDescription.Text = "User Description";
            // 
            // lblValidateCode
            // 
            this.lblValidateCode.AutoSize = true;
            this.lblValidateCode.Location = new System.Drawing.Point(21, 114);
            this.lblValidateCode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblValidateCode.Name = "lblValidateCode";
            this.lblValidateCode.Size = new System.Drawing.Size(109, 20);
            this.lblValidateCode.TabIndex = 2;
            this.lblValidateCode.Text = "Validate Code";
            // 
            // lblUserCode
            // 
            this.lblUserCode.AutoSize = true;
            this.lblUserCode.Location = new System.Drawing.Point(21, 74);
            this.lblUserCode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUserCode.Name = "lblUserCode";
            this.lblUserCode.Size = new System.Drawing.Size(85, 20);
            this.lblUserCode.TabIndex = 0;
            this.lblUserCode.Text = "User Code";
            // 
            // maintenanceInterchange1
            // 
            this.maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maintenanceInterchange1.Location = new System.Drawing.Point(452, 0);
            this.maintenanceInterchange1.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.maintenanceInterchange1.Name = "maintenanceInterchange1";
            this.maintenanceInterchange1.Size = new System.Drawing.Size(344, 443);
            this.maintenanceInterchange1.TabIndex = 1;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(448, 0);
            this.splitter1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(4, 443);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // HospitalLookUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.maintenanceInterchange1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "HospitalLookUp";
            this.Size = new System.Drawing.Size(796, 443);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code
    }
}
