/*
 * Shows and edits one lookup record through nine input boxes and a MaintenanceInterchange panel,
 * reading from and writing to the MaintenanceElements store passed to the constructor. The host
 * drives the screen through ExecuteAction: Fill loads values and locks or unlocks controls by
 * record state, New and Edit unlock for input, Keep writes the boxes back, Cancel reloads, and
 * Release keeps. Most values are stored under column names looked up in
 * MaintenanceWorkAreaTypeAttributes, while the residence code uses a fixed key. Value-change
 * handlers set IsUpdated, and some of them copy a code or description into a companion box. The
 * constructor must run InitializeComponent, Build and the layout fetch before any handler is
 * attached.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Editors;

using LORLANIX.WinRecs;
using LORLANIX.WinRecs.EditEngineControls;


namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Maintenance work area for a lookup table: a left panel of labelled input boxes, a splitter,
    /// and a right panel holding the interchange list, all switched between read-only and editable
    /// states by the ExecuteAction commands.
    /// </summary>
    public class MaintLookUpPostalCode : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        private System.ComponentModel.IContainer components;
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
        private System.Windows.Forms.Label lblDefaultResidenceCode;
        /// <summary>
        /// Holds the record's interface values; it is rebuilt from MaintenanceElements on Fill and
        /// on some Keeps, and its own list changes mark the screen as updated.
        /// </summary>
        private MaintenanceInterchange maintenanceInterchange1;
        private MaintenanceInputBox mibDefaultResidenceCode;
        private MaintenanceInputBox mibValidTo;
        private MaintenanceInputBox mibValidFrom;
        private MaintenanceInputBox mibLookUpNote;
        private MaintenanceInputBox mibDefaultDescription;
        private MaintenanceInputBox mibUserDescription;
        private MaintenanceInputBox mibValidationCode;
        private MaintenanceInputBox mibUserDisplayCode;
        private Xceed.Editors.WinButton wbtnProfileLinks;
        private MaintenanceInputBox mibInterfaceOut;
        private System.Windows.Forms.Label lblInterfaceOut;

        /// <summary>
        /// Wires the control to the caller's MaintenanceElements; Build needs that store set first,
        /// because each input box is built from its CoreController detail.
        /// </summary>
        public MaintLookUpPostalCode(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();

            // Set private properties
            MaintenanceElements = maintenanceElements;

            // Build the work area
            Build();

            // Links to this table
            cFetchLookUpLayout.Execute(109, MaintenanceElements.MaintenanceWorkAreaTypeAttributes);

            // These are declared last since if we declare them earlier,
            // we get unwanted results from the events firing off while
            // instantiating the object.

            // Build Events

            this.mibUserDisplayCode.MaintenanceInputFocus += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            // Every input box reports focus through the same handler, which passes the box on to
            // OnMaintenanceFieldFocus.
            this.mibValidationCode.MaintenanceInputFocus += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibUserDescription.MaintenanceInputFocus += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibDefaultDescription.MaintenanceInputFocus += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibLookUpNote.MaintenanceInputFocus += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibValidFrom.MaintenanceInputFocus += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibValidTo.MaintenanceInputFocus += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibDefaultResidenceCode.MaintenanceInputFocus += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibInterfaceOut.MaintenanceInputFocus += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);

            // The first three boxes get dedicated value-changed handlers that also copy or
            // upper-case text; the remaining six only raise the IsUpdated flag.
            this.mibUserDisplayCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDisplayCode_MaintenanceInputValueChanged);
            this.mibValidationCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibValidationCode_MaintenanceInputValueChanged);
            this.mibUserDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDescription_MaintenanceInputValueChanged);
            this.mibDefaultDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            this.mibLookUpNote.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            this.mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            this.mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            this.mibDefaultResidenceCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            this.mibInterfaceOut.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);

            // The interchange list and the Profile Links button are wired last as well, so their
            // events cannot fire during construction either.
            this.maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent(this.maintenanceInterchange1_MaintenanceMultipleListChanged);
            this.wbtnProfileLinks.Click += new EventHandler(this.wbtnProfileLinks_Click);
        }

        /// <summary>
        /// Shared record store for the screen; its indexer is read by Fill and written by Keep,
        /// keyed by column name.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }

        /// <summary>
        /// Configures each input box with its data type and length limit; the limits are 50 for the
        /// display code and interface out, 6 for the validation code and 255 for the three text
        /// fields, while the date boxes get no MaxLength.
        /// </summary>
        private void Build()
        {
            // Prepare the header
            this.VisibleProgressBar = false;
            this.VisibleMessageView = false;
            this.VisibleStatusBar = true;

            // Build and set the property attributes
            mibUserDisplayCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibUserDisplayCode.MaxLength = 50;

            mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibValidationCode.MaxLength = 6;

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

            // The residence code is a lookup box built from LU_ResidenceCodes, shown as user code
            // plus description at width 40, and given a filter clause that compares getdate() with
            // ValidFrom and ValidTo.
            mibDefaultResidenceCode.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.LookSystem, eMaintenanceComboDisplay.UserCodeDescription, 40, "LU_ResidenceCodes", "", " (getdate() between ValidFrom and ValidTo) "));
        }

        /// <summary>
        /// Rebuilds the interchange list from the current record and leaves it disabled; New and
        /// Edit enable it again later.
        /// </summary>
        private void FillInterfaceValue()
        {
            // build interface value
            maintenanceInterchange1.Build(MaintenanceElements);

            // default disable
            maintenanceInterchange1.EnableControl(false);
        }

        private void KeepInterfaceValue()
        {
            // keep interface value
            maintenanceInterchange1.Keep();
        }

        /// <summary>
        /// Stores the screen into MaintenanceElements and reports success whatever Keep returns.
        /// </summary>
        private bool Release()
        {
            Keep();
            return true;
        }

        /// <summary>
        /// Reloads every box from MaintenanceElements, where the column key for each box is found
        /// by an attribute lookup; for example, if "UserCodeColumn" maps to some column X, the
        /// display code box shows the value stored under X.
        /// </summary>
        private void Fill()
        {
            // Clear the screen
            cClearXceedControls.Execute(this.Controls);

            // Fill each input box
            mibUserDisplayCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
            mibValidationCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
            mibUserDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
            mibDefaultDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
            mibLookUpNote.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
            mibValidFrom.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
            mibValidTo.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
            mibInterfaceOut.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]];
            mibDefaultResidenceCode.InputText = MaintenanceElements["DefaultResidenceCode"];

            // Fill Interface Value
            FillInterfaceValue();

            // Controls become editable only when the record is in Edit or New state; in any other
            // state the screen stays read-only.
            cSetXceedControlsRecordState.Execute(this.Controls, ((MaintenanceElements.RecordState == eMaintRecordState.Edit) || (MaintenanceElements.RecordState == eMaintRecordState.New)));

            // For existing records, users who are not LORLANIX coders cannot change the validation
            // code or the default description.
            if ((MaintenanceElements.RecordState != eMaintRecordState.New) && (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder))
            {
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }

            // Reset after all values are loaded, so a freshly filled screen counts as unmodified.
            IsUpdated = false;
        }

        /// <summary>
        /// Clears the boxes and the interchange list, then enables everything for a blank record;
        /// IsUpdated is not reset here.
        /// </summary>
        private void New()
        {
            // Clear the screen
            cClearXceedControls.Execute(this.Controls);

            // Clear the interface
            maintenanceInterchange1.Clear();

            // enabled the interface
            maintenanceInterchange1.EnableControl(true);

            // Enable the screen
            cSetXceedControlsRecordState.Execute(this.Controls, true);
        }

        /// <summary>
        /// Enables the interchange list and its values plus all boxes, then locks the two protected
        /// fields for users who are not coders, whatever the record state.
        /// </summary>
        private void Edit()
        {
            maintenanceInterchange1.EnableControl(true);
            maintenanceInterchange1.EnableValue(true);

            // Enable the screen
            cSetXceedControlsRecordState.Execute(this.Controls, true);

            if (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }
        }

        /// <summary>
        /// Writes every box back under the same keys Fill reads, so a Fill that follows Keep shows
        /// the stored text unchanged; it always returns true.
        /// </summary>
        private bool Keep()
        {
            // Keep each input box
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]] = mibUserDisplayCode.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]] = mibValidationCode.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]] = mibUserDescription.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]] = mibDefaultDescription.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]] = mibLookUpNote.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]] = mibValidFrom.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]] = mibValidTo.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]] = mibInterfaceOut.InputText;
            MaintenanceElements["DefaultResidenceCode"] = mibDefaultResidenceCode.InputText;

            // default interface value
            if ((MaintenanceElements.RecordState == eMaintRecordState.New) && (cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserDisplayCode.InputText)))
            {
                // build interface value
                maintenanceInterchange1.Build(MaintenanceElements);
            }

            // keep interface value
            KeepInterfaceValue();

            return true;
        }

        /// <summary>
        /// Discards screen edits by reloading from MaintenanceElements; this only restores the
        /// earlier values if Keep has not run since the last Fill.
        /// </summary>
        private void Cancel()
        {
            // Clear the screen and reset to original values
            Fill();
        }

        /// <summary>
        /// Dispatches host commands. Release and Keep return their own results and Verify returns
        /// true; Fill, New, Edit, Cancel, Print and any action not listed fall through and return
        /// false.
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

                case eMaintenanceAction.Print: // Launch report
                    // Opens report selection for the current RecordID, using the table name given
                    // by the LookUpTableName attribute and the report category "LookUp".
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController,
                                                       null, MaintenanceElements.RecordID,
                                                       MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"],
                                                       "LookUp", null);
                    break;

                case eMaintenanceAction.Verify:
                    return true;
            }

            return false;
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // A key-down message for the Enter key (Win32 message 0x100, virtual key 13) moves
            // focus to the next control, as Tab would.
            if ((m.Msg == 0x100) && ((int)m.WParam == 13))
            {
                this.ProcessTabKey(true);
            }

            // The message is still passed to the base class, so Enter is handled normally after
            // focus moves.
            return base.ProcessKeyPreview(ref m);
        }

        #region MaintenanceInputBox EVENTS
        /// <summary>
        /// Any change to the interchange list counts as a change to the record.
        /// </summary>
        private void maintenanceInterchange1_MaintenanceMultipleListChanged()
        {
            this.IsUpdated = true;
        }

        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            this.OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        /// <summary>
        /// Shared by the boxes that need no extra logic; the new value itself is ignored.
        /// </summary>
        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            this.IsUpdated = true;
        }

        /// <summary>
        /// While MaintenanceElements has no ValidateCode value, each edit of the display code is
        /// mirrored into the validation code box, and the same rule applies to the interface-out
        /// box with InterfaceOut; once those values are stored, later display code edits leave the
        /// boxes alone.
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

        /// <summary>
        /// Forces the validation code to upper case as it is typed; for example, entering "ab1"
        /// leaves "AB1" in the box.
        /// </summary>
        private void mibValidationCode_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            mibValidationCode.InputText = mibValidationCode.InputText.ToUpper();
        }

        /// <summary>
        /// Mirrors the user description into the default description box only while
        /// MaintenanceElements holds no ValidateDescription value.
        /// </summary>
        private void mibUserDescription_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;

            if (MaintenanceElements["ValidateDescription"].Length == 0)
            {
                mibDefaultDescription.InputText = mibUserDescription.InputText;
            }
        }

        /// <summary>
        /// Opens the profile links view for the current record.
        /// </summary>
        private void wbtnProfileLinks_Click(object sender, EventArgs e)
        {
            cShowMaintenanceProfileLinks.Execute(MaintenanceElements);
        }

        #endregion

        /// <summary>
        /// Disposes the designer's component container, which owns the two image lists, before the
        /// base class cleans up the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintLookUpPostalCode));
            panel1 = new System.Windows.Forms.Panel();
            mibInterfaceOut = new MaintenanceInputBox();
            lblInterfaceOut = new System.Windows.Forms.Label();
            wbtnProfileLinks = new Xceed.Editors.WinButton();
            mibDefaultResidenceCode = new MaintenanceInputBox();
            mibValidTo = new MaintenanceInputBox();
            mibValidFrom = new MaintenanceInputBox();
            mibLookUpNote = new MaintenanceInputBox();
            mibDefaultDescription = new MaintenanceInputBox();
            mibUserDescription = new MaintenanceInputBox();
            mibValidationCode = new MaintenanceInputBox();
            mibUserDisplayCode = new MaintenanceInputBox();
            lblDefaultResidenceCode = new System.Windows.Forms.Label();
            lblValidTo = new System.Windows.Forms.Label();
            lblValidFrom = new System.Windows.Forms.Label();
            lblLookUpNote = new System.Windows.Forms.Label();
            lblUserDescription = new System.Windows.Forms.Label();
            lblDefaultDescription = new System.Windows.Forms.Label();
            lblValidationCode = new System.Windows.Forms.Label();
            lblUserDisplayCode = new System.Windows.Forms.Label();
            splitter1 = new System.Windows.Forms.Splitter();
            panel2 = new System.Windows.Forms.Panel();
            maintenanceInterchange1 = new MaintenanceInterchange();
            imglStatus = new System.Windows.Forms.ImageList(components);
            imglTrigger = new System.Windows.Forms.ImageList(components);
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.AutoScroll = true;
            panel1.Controls.Add(mibInterfaceOut);
            panel1.Controls.Add(lblInterfaceOut);
            panel1.Controls.Add(wbtnProfileLinks);
            panel1.Controls.Add(mibDefaultResidenceCode);
            panel1.Controls.Add(mibValidTo);
            panel1.Controls.Add(mibValidFrom);
            panel1.Controls.Add(mibLookUpNote);
            panel1.Controls.Add(mibDefaultDescription);
            panel1.Controls.Add(mibUserDescription);
            panel1.Controls.Add(mibValidationCode);
            panel1.Controls.Add(mibUserDisplayCode);
            panel1.Controls.Add(lblDefaultResidenceCode);
            panel1.Controls.Add(lblValidTo);
            panel1.Controls.Add(lblValidFrom);
            panel1.Controls.Add(lblLookUpNote);
            panel1.Controls.Add(lblUserDescription);
            panel1.Controls.Add(lblDefaultDescription);
            panel1.Controls.Add(lblValidationCode);
            panel1.Controls.Add(lblUserDisplayCode);
            panel1.Dock = System.Windows.Forms.DockStyle.Left;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(336, 277);
            panel1.TabIndex = 0;
            // 
            // mibInterfaceOut
            // 
            mibInterfaceOut.BackColor = System.Drawing.SystemColors.Window;
            mibInterfaceOut.InputText = "";
            mibInterfaceOut.Location = new System.Drawing.Point(144, 240);
            mibInterfaceOut.MaintenanceInputProperty = null;
            mibInterfaceOut.MaxLength = 0;
            mibInterfaceOut.Name = "mibInterfaceOut";
            mibInterfaceOut.Size = new System.Drawing.Size(172, 20);
            mibInterfaceOut.TabIndex = 17;
            mibInterfaceOut.TagText = "";
            // 
            // lblInterfaceOut
            // 
            lblInterfaceOut.AutoSize = true;
            lblInterfaceOut.Location = new System.Drawing.Point(12, 244);
            lblInterfaceOut.Name = "lblInterfaceOut";
            lblInterfaceOut.Size = new System.Drawing.Size(69, 13);
            lblInterfaceOut.TabIndex = 16;
            lblInterfaceOut.Text = "Interface Out";
            // 
            // wbtnProfileLinks
            // 
            wbtnProfileLinks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            wbtnProfileLinks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            wbtnProfileLinks.Image = (Image)resources.GetObject("wbtnProfileLinks.Image");
            wbtnProfileLinks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            wbtnProfileLinks.Location = new System.Drawing.Point(194, 3);
            wbtnProfileLinks.Margins = new Margins(5, 12, 0, 5);
            wbtnProfileLinks.Name = "wbtnProfileLinks";
            wbtnProfileLinks.Size = new System.Drawing.Size(122, 35);
            wbtnProfileLinks.TabIndex = 18;
            wbtnProfileLinks.Text = "Profile Links";
            wbtnProfileLinks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mibDefaultResidenceCode
            // 
            mibDefaultResidenceCode.BackColor = System.Drawing.SystemColors.Window;
            mibDefaultResidenceCode.InputText = "";
            mibDefaultResidenceCode.Location = new System.Drawing.Point(144, 214);
            mibDefaultResidenceCode.MaintenanceInputProperty = null;
            mibDefaultResidenceCode.MaxLength = 0;
            mibDefaultResidenceCode.Name = "mibDefaultResidenceCode";
            mibDefaultResidenceCode.Size = new System.Drawing.Size(172, 20);
            mibDefaultResidenceCode.TabIndex = 15;
            mibDefaultResidenceCode.TagText = "";
            // 
            // mibValidTo
            // 
            mibValidTo.BackColor = System.Drawing.SystemColors.Window;
            mibValidTo.InputText = "";
            mibValidTo.Location = new System.Drawing.Point(144, 188);
            mibValidTo.MaintenanceInputProperty = null;
            mibValidTo.MaxLength = 0;
            mibValidTo.Name = "mibValidTo";
            mibValidTo.Size = new System.Drawing.Size(172, 20);
            mibValidTo.TabIndex = 13;
            mibValidTo.TagText = "";
            // 
            // mibValidFrom
            // 
            mibValidFrom.BackColor = System.Drawing.SystemColors.Window;
            mibValidFrom.InputText = "";
            mibValidFrom.Location = new System.Drawing.Point(144, 164);
            mibValidFrom.MaintenanceInputProperty = null;
            mibValidFrom.MaxLength = 0;
            mibValidFrom.Name = "mibValidFrom";
            mibValidFrom.Size = new System.Drawing.Size(172, 20);
            mibValidFrom.TabIndex = 11;
            mibValidFrom.TagText = "";
            // 
            // mibLookUpNote
            // 
            mibLookUpNote.BackColor = System.Drawing.SystemColors.Window;
            mibLookUpNote.InputText = "";
            mibLookUpNote.Location = new System.Drawing.Point(144, 140);
            mibLookUpNote.MaintenanceInputProperty = null;
            mibLookUpNote.MaxLength = 0;
            mibLookUpNote.Name = "mibLookUpNote";
            mibLookUpNote.Size = new System.Drawing.Size(172, 20);
            mibLookUpNote.TabIndex = 9;
            mibLookUpNote.TagText = "";
            // 
            // mibDefaultDescription
            // 
            mibDefaultDescription.BackColor = System.Drawing.SystemColors.Window;
            mibDefaultDescription.InputText = "";
            mibDefaultDescription.Location = new System.Drawing.Point(144, 116);
            mibDefaultDescription.MaintenanceInputProperty = null;
            mibDefaultDescription.MaxLength = 0;
            mibDefaultDescription.Name = "mibDefaultDescription";
            mibDefaultDescription.Size = new System.Drawing.Size(172, 20);
            mibDefaultDescription.TabIndex = 7;
            mibDefaultDescription.TagText = "";
            // 
            // mibUserDescription
            // 
            mibUserDescription.BackColor = System.Drawing.SystemColors.Window;
            mibUserDescription.InputText = "";
            mibUserDescription.Location = new System.Drawing.Point(144, 92);
            mibUserDescription.MaintenanceInputProperty = null;
            mibUserDescription.MaxLength = 0;
            mibUserDescription.Name = "mibUserDescription";
            mibUserDescription.Size = new System.Drawing.Size(172, 20);
            mibUserDescription.TabIndex = 5;
            mibUserDescription.TagText = "";
            // 
            // mibValidationCode
            // 
            mibValidationCode.BackColor = System.Drawing.SystemColors.Window;
            mibValidationCode.InputText = "";
            mibValidationCode.Location = new System.Drawing.Point(144, 68);
            mibValidationCode.MaintenanceInputProperty = null;
            mibValidationCode.MaxLength = 0;
            mibValidationCode.Name = "mibValidationCode";
            mibValidationCode.Size = new System.Drawing.Size(172, 20);
            mibValidationCode.TabIndex = 3;
            mibValidationCode.TagText = "";
            // 
            // mibUserDisplayCode
            // 
            mibUserDisplayCode.BackColor = System.Drawing.SystemColors.Window;
            mibUserDisplayCode.InputText = "";
            mibUserDisplayCode.Location = new System.Drawing.Point(144, 44);
            mibUserDisplayCode.MaintenanceInputProperty = null;
            mibUserDisplayCode.MaxLength = 0;
            mibUserDisplayCode.Name = "mibUserDisplayCode";
            mibUserDisplayCode.Size = new System.Drawing.Size(172, 20);
            mibUserDisplayCode.TabIndex = 1;
            mibUserDisplayCode.TagText = "";
            // 
            // lblDefaultResidenceCode
            // 
            lblDefaultResidenceCode.AutoSize = true;
            lblDefaultResidenceCode.Location = new System.Drawing.Point(12, 218);
            lblDefaultResidenceCode.Name = "lblDefaultResidenceCode";
            lblDefaultResidenceCode.Size = new System.Drawing.Size(123, 13);
            lblDefaultResidenceCode.TabIndex = 14;
            lblDefaultResidenceCode.Text = "Default Residence Code";
            // 
            // lblValidTo
            // 
            lblValidTo.AutoSize = true;
            lblValidTo.Location = new System.Drawing.Point(13, 192);
            lblValidTo.Name = "lblValidTo";
            lblValidTo.Size = new System.Drawing.Size(46, 13);
            lblValidTo.TabIndex = 12;
            lblValidTo.Text = "Valid To";
            // 
            // lblValidFrom
            // 
            lblValidFrom.AutoSize = true;
            lblValidFrom.Location = new System.Drawing.Point(13, 168);
            lblValidFrom.Name = "lblValidFrom";
            lblValidFrom.Size = new System.Drawing.Size(56, 13);
            lblValidFrom.TabIndex = 10;
            lblValidFrom.Text = "Valid From";
            // 
            // lblLookUpNote
            // 
            lblLookUpNote.AutoSize = true;
            lblLookUpNote.Location = new System.Drawing.Point(13, 144);
            lblLookUpNote.Name = "lblLookUpNote";
            lblLookUpNote.Size = new System.Drawing.Size(74, 13);
            lblLookUpNote.TabIndex = 8;
            lblLookUpNote.Text = "Look Up Note";
            // 
            // lblUserDescription
            // 
            lblUserDescription.AutoSize = true;
            lblUserDescription.Location = new System.Drawing.Point(13, 96);
            lblUserDescription.Name = "lblUserDescription";
            lblUserDescription.Size = new System.Drawing.Size(85, 13);
            lblUserDescription.TabIndex = 4;
            lblUserDescription.Text = "User Description";
            // 
            // lblDefaultDescription
            // 
            lblDefaultDescription.AutoSize = true;
            lblDefaultDescription.Location = new System.Drawing.Point(13, 120);
            lblDefaultDescription.Name = "lblDefaultDescription";
            lblDefaultDescription.Size = new System.Drawing.Size(97, 13);
            lblDefaultDescription.TabIndex = 6;
            lblDefaultDescription.Text = "Default Description";
            // 
            // lblValidationCode
            // 
            lblValidationCode.AutoSize = true;
            lblValidationCode.Location = new System.Drawing.Point(13, 72);
            lblValidationCode.Name = "lblValidationCode";
            lblValidationCode.Size = new System.Drawing.Size(81, 13);
            lblValidationCode.TabIndex = 2;
            lblValidationCode.Text = "Validation Code";
            // 
            // lblUserDisplayCode
            // 
            lblUserDisplayCode.AutoSize = true;
            lblUserDisplayCode.Location = new System.Drawing.Point(13, 48);
            lblUserDisplayCode.Name = "lblUserDisplayCode";
            lblUserDisplayCode.Size = new System.Drawing.Size(94, 13);
            lblUserDisplayCode.TabIndex = 0;
            lblUserDisplayCode.Text = "User Display Code";
            // 
            // splitter1
            // 
            splitter1.Location = new System.Drawing.Point(336, 0);
            splitter1.Name = "splitter1";
            splitter1.Size = new System.Drawing.Size(3, 277);
            splitter1.TabIndex = 23;
            splitter1.TabStop = false;
            // 
            // panel2
            // 
            panel2.Controls.Add(maintenanceInterchange1);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(339, 0);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(219, 277);
            panel2.TabIndex = 1;
            // 
            // maintenanceInterchange1
            // 
            maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Fill;
            maintenanceInterchange1.Location = new System.Drawing.Point(0, 0);
            maintenanceInterchange1.Name = "maintenanceInterchange1";
            maintenanceInterchange1.Size = new System.Drawing.Size(219, 277);
            maintenanceInterchange1.TabIndex = 0;
            // 
            // imglStatus
            // 
            imglStatus.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imglStatus.ImageStream");
            imglStatus.TransparentColor = System.Drawing.Color.Transparent;
            imglStatus.Images.SetKeyName(0, "SysRequire.bmp");
            imglStatus.Images.SetKeyName(1, "HospRequire.bmp");
            imglStatus.Images.SetKeyName(2, "CIHIError.bmp");
            imglStatus.Images.SetKeyName(3, "ProvError.bmp");
            imglStatus.Images.SetKeyName(4, "HospError.bmp");
            imglStatus.Images.SetKeyName(5, "HospWarn.bmp");
            imglStatus.Images.SetKeyName(6, "CIHISubmit.bmp");
            imglStatus.Images.SetKeyName(7, "ProvSubmit.bmp");
            // 
            // imglTrigger
            // 
            imglTrigger.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imglTrigger.ImageStream");
            imglTrigger.TransparentColor = System.Drawing.Color.Transparent;
            imglTrigger.Images.SetKeyName(0, "SqGreen.bmp");
            imglTrigger.Images.SetKeyName(1, "SqBlue.bmp");
            imglTrigger.Images.SetKeyName(2, "SqGreenBlue.bmp");
            imglTrigger.Images.SetKeyName(3, "SqRed.bmp");
            imglTrigger.Images.SetKeyName(4, "SqGreenRed.bmp");
            imglTrigger.Images.SetKeyName(5, "SqBlueRed.bmp");
            imglTrigger.Images.SetKeyName(6, "SqGreenBlueRed.bmp");
            imglTrigger.Images.SetKeyName(7, "SqYellow.bmp");
            imglTrigger.Images.SetKeyName(8, "SqGreenYellow.bmp");
            imglTrigger.Images.SetKeyName(9, "SqBlueYellow.bmp");
            imglTrigger.Images.SetKeyName(10, "SqGreenBlueYellow.bmp");
            imglTrigger.Images.SetKeyName(11, "SqRedYellow.bmp");
            imglTrigger.Images.SetKeyName(12, "SqGreenRedYellow.bmp");
            imglTrigger.Images.SetKeyName(13, "SqBlueRedYellow.bmp");
            imglTrigger.Images.SetKeyName(14, "SqGreenBlueRedYellow.bmp");
            // 
            // MaintLookUpPostalCode
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(panel2);
            Controls.Add(splitter1);
            Controls.Add(panel1);
            Name = "MaintLookUpPostalCode";
            Size = new System.Drawing.Size(558, 277);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            ResumeLayout(false);

        }
        #endregion
    }
}
