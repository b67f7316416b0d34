/*
 * Provides an editing panel for one look-up record, with eight input boxes on the left and a
 * multiple-list interchange on the right. All of it is read from and written back to the shared
 * IMaintenanceElements. The host drives the panel through ExecuteAction, which maps each
 * maintenance action to Fill, New, Edit, Keep, Cancel, Release or a report launch. Each box finds
 * its column name through a key in the work-area type attributes, so Fill and Keep must use the
 * same keys. Value-changed handlers set IsUpdated and copy some values into still-empty related
 * fields, and Fill clears the flag after loading.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClientInterfaces;
using Xceed.Editors;
using Xceed.UI;
using LORLANIX.Common;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Also implements IMaintenanceWorkAreaType, so the host can hand it maintenance actions
    /// through the ExecuteAction override below.
    /// </summary>
    public class MaintLookUpSites : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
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
        /// <summary>
        /// Right-hand list control; it is rebuilt from MaintenanceElements on Fill and sometimes on
        /// Keep, and cleared on New.
        /// </summary>
        private MaintenanceInterchange maintenanceInterchange1;
        private MaintenanceInputBox mibValidTo;
        private MaintenanceInputBox mibValidFrom;
        private MaintenanceInputBox mibLookUpNote;
        private MaintenanceInputBox mibDefaultDescription;
        private MaintenanceInputBox mibUserDescription;
        private MaintenanceInputBox mibValidationCode;
        private MaintenanceInputBox mibUserDisplayCode;
        private Xceed.Editors.WinButton wbtnProfileLinks;
        private MaintenanceInputBox mibInterfaceOut;
        private Label lblInterfaceOut;

        /// <summary>
        /// Order matters here. InitializeComponent creates the boxes, MaintenanceElements must be
        /// set before Build reads its CoreController, and handlers are attached only after both.
        /// </summary>
        public MaintLookUpSites(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();

            MaintenanceElements = maintenanceElements;
            
            Build();

            // Receives the same MaintenanceWorkAreaTypeAttributes that Fill and Keep later use to
            // find column names.
            cFetchLookUpLayout.Execute(301, MaintenanceElements.MaintenanceWorkAreaTypeAttributes);

            mibUserDisplayCode.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibValidationCode.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibUserDescription.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibDefaultDescription.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibLookUpNote.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibValidFrom.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibValidTo.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibInterfaceOut.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;

            // Three boxes get their own handlers, which add copying or upper-casing; the other
            // boxes only mark the record as updated.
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

        /// <summary>
        /// Set once in the constructor; every action reads and writes record data through it.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }
        
        /// <summary>
        /// Binds each box to the core control detail with a data type and sets length caps: 50 for
        /// the display code and interface-out, 1 for the validation code, and 255 for the
        /// descriptions and the note. The date boxes get no cap here and keep MaxLength 0 from
        /// InitializeComponent.
        /// </summary>
        private void Build()
        {
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            mibUserDisplayCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibUserDisplayCode.MaxLength = 50;

            mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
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
        /// Leaves the interchange disabled after building it, so a loaded record shows its list
        /// read-only until New or Edit enables it.
        /// </summary>
        private void FillInterfaceValue()
        {
            maintenanceInterchange1.Build(MaintenanceElements);
            maintenanceInterchange1.EnableControl(false);
            maintenanceInterchange1.EnableValue(false);
        }

        /// <summary>
        /// Writes the boxes back through Keep and reports success whatever Keep returns.
        /// </summary>
        private bool Release()
        {
            Keep();
                       
            return true;
        }
        
        private void Fill()
        {
            cClearXceedControls.Execute(Controls);

            // Each box reads the element whose column name comes from its attribute key; Keep
            // writes to the same keys, so renaming a key in one place requires the other.
            mibUserDisplayCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
            mibValidationCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
            mibUserDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
            mibDefaultDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
            mibLookUpNote.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
            mibValidFrom.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
            mibValidTo.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
            mibInterfaceOut.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]];

            FillInterfaceValue();

            // Controls are editable only in Edit or New state; any other state locks them.
            cSetXceedControlsRecordState.Execute(Controls, (MaintenanceElements.RecordState == eMaintRecordState.Edit ||
                                                            MaintenanceElements.RecordState == eMaintRecordState.New));
            
            // This must follow the record-state call above, which enables every control. For
            // existing records, only a user with IsLORLANIXCoder keeps validation code and default
            // description editable; new records leave them open to everyone.
            if (MaintenanceElements.RecordState != eMaintRecordState.New && !MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }
            
            // Cleared last so the record just loaded counts as unchanged, even if the assignments
            // above fired value-changed handlers that set it.
            IsUpdated = false;
        }

        /// <summary>
        /// Empties every box and the interchange and unlocks everything with no IsLORLANIXCoder
        /// check. Every user can therefore set the validation code and default description on a new
        /// record. IsUpdated is not reset here.
        /// </summary>
        private void New()
        {
            cClearXceedControls.Execute(Controls);
            maintenanceInterchange1.Clear();

            maintenanceInterchange1.EnableControl(true);
            maintenanceInterchange1.EnableValue(true);

            cSetXceedControlsRecordState.Execute(Controls, true);
        }

        /// <summary>
        /// Unlocks the interchange and all boxes, then relocks the validation code and default
        /// description for users without IsLORLANIXCoder. The relock must come after the
        /// record-state call, which would otherwise enable them again.
        /// </summary>
        private void Edit()
        {
            maintenanceInterchange1.EnableControl(true);
            maintenanceInterchange1.EnableValue(true);

            cSetXceedControlsRecordState.Execute(Controls, true);
            
            if (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }
        }

        /// <summary>
        /// Mirrors Fill by copying each box into the element named by its attribute key. It always
        /// returns true.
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

            // Only for a new record: if cDefaultInterfaceValue returns true for the entered
            // display code, the interchange is rebuilt from the updated elements.
            if ((MaintenanceElements.RecordState == eMaintRecordState.New) &&
                (cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserDisplayCode.InputText)))
            {
                maintenanceInterchange1.Build(MaintenanceElements);
            }

            return true;
        }
        
        /// <summary>
        /// Reloads from the elements, so box edits not yet written by Keep are dropped. Fill also
        /// resets IsUpdated and relocks controls unless the state is still Edit or New.
        /// </summary>
        private void Cancel()
        {
            Fill();
        }

        /// <summary>
        /// Release, Keep and Verify return their own result, and Verify is always true. Fill, New,
        /// Edit, Cancel and Print break out and return false, as does any action not listed. For
        /// example, Keep returns true, while Edit returns false even though it ran.
        /// </summary>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            switch (maintenanceAction)
            {
                case eMaintenanceAction.Release:
                    {
                        return Release();
                    }

                case eMaintenanceAction.Fill:
                    {
                        Fill();
                        break;
                    }

                case eMaintenanceAction.New:
                    {
                        New();
                        break;
                    }

                case eMaintenanceAction.Edit:
                    {
                        Edit();
                        break;
                    }

                case eMaintenanceAction.Keep:
                    {
                        return Keep();
                    }

                case eMaintenanceAction.Cancel:
                    {
                        Cancel();
                        break;
                    }

                case eMaintenanceAction.Print:
                    {
                        // Passes no second argument, the current record id, the LookUpTableName
                        // attribute and the fixed type "LookUp" to the report selection.
                        cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null,
                                                    MaintenanceElements.RecordID,
                                                    MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "LookUp");
                        break;
                    }

                case eMaintenanceAction.Verify:
                    {
                        return true;
                    }
            }

            return false;
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // When message 256 carries the Enter key, focus moves to the next control as Tab
            // would; the message still goes on to the base handler below.
            if ((m.Msg == 256) && ((int)m.WParam == (int)Keys.Enter))
            {
                ProcessTabKey(true);
            }

            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// A change in the interchange list counts as an edit to the record.
        /// </summary>
        private void maintenanceInterchange1_MaintenanceMultipleListChanged()
        {
            IsUpdated = true;
        }

        /// <summary>
        /// Forwards focus from any box to the base class's field-focus notification.
        /// </summary>
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }
        
        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            IsUpdated = true;
        }
        
        /// <summary>
        /// Besides marking the record updated, copies the display code into the validation code and
        /// interface-out boxes, each only while its stored element is empty. The checks read the
        /// element keys ValidateCode and InterfaceOut directly, not through the attribute column
        /// names. They therefore depend on stored data, not on what the boxes currently show.
        /// Example: with both stored values empty, typing X sets both boxes to X.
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
        /// Forces upper case, so typing a leaves A. If the assignment raises this event again, that
        /// pass finds the text already upper-case and assigns the same value.
        /// </summary>
        private void mibValidationCode_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            mibValidationCode.InputText = mibValidationCode.InputText.ToUpper();
        }

        /// <summary>
        /// Copies the user description into the default description while the stored element
        /// ValidateDescription is empty, in the same way the display code feeds the validation
        /// code.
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
        /// Shows profile links for the current elements through cShowMaintenanceProfileLinks.
        /// </summary>
        private void wbtnProfileLinks_Click(object sender, System.EventArgs e)
        {
            cShowMaintenanceProfileLinks.Execute(MaintenanceElements);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on explicit disposal; base disposal runs
            // in both cases.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintLookUpSites));
            this.panel1 = new System.Windows.Forms.Panel();
            this.mibInterfaceOut = new MaintenanceInputBox();
            this.lblInterfaceOut = new System.Windows.Forms.Label();
            this.wbtnProfileLinks = new Xceed.Editors.WinButton();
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
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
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
            this.panel1.Size = new System.Drawing.Size(308, 264);
            this.panel1.TabIndex = 0;
            // 
            // mibInterfaceOut
            // 
            this.mibInterfaceOut.BackColor = System.Drawing.SystemColors.Window;
            this.mibInterfaceOut.InputText = "";
            this.mibInterfaceOut.Location = new System.Drawing.Point(121, 226);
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
            this.lblInterfaceOut.Location = new System.Drawing.Point(16, 230);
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
            this.wbtnProfileLinks.Location = new System.Drawing.Point(171, 3);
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
            this.mibValidTo.Location = new System.Drawing.Point(121, 200);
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
            this.mibValidFrom.Location = new System.Drawing.Point(121, 174);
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
            this.mibLookUpNote.Location = new System.Drawing.Point(121, 148);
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
            this.mibDefaultDescription.Location = new System.Drawing.Point(121, 122);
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
            this.mibUserDescription.Location = new System.Drawing.Point(121, 96);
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
            this.mibValidationCode.Location = new System.Drawing.Point(121, 70);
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
            this.mibUserDisplayCode.Location = new System.Drawing.Point(121, 44);
            this.mibUserDisplayCode.MaintenanceInputProperty = null;
            this.mibUserDisplayCode.MaxLength = 0;
            this.mibUserDisplayCode.Name = "mibUserDisplayCode";
            this.mibUserDisplayCode.Size = new System.Drawing.Size(172, 20);
            this.mibUserDisplayCode.TabIndex = 1;
            this.mibUserDisplayCode.TagText = "";
            // 
            // lblValidTo
            // 
            this.lblValidTo.AutoSize = true;
            this.lblValidTo.Location = new System.Drawing.Point(16, 204);
            this.lblValidTo.Name = "lblValidTo";
            this.lblValidTo.Size = new System.Drawing.Size(46, 13);
            this.lblValidTo.TabIndex = 12;
            this.lblValidTo.Text = "Valid To";
            // 
            // lblValidFrom
            // 
            this.lblValidFrom.AutoSize = true;
            this.lblValidFrom.Location = new System.Drawing.Point(16, 178);
            this.lblValidFrom.Name = "lblValidFrom";
            this.lblValidFrom.Size = new System.Drawing.Size(56, 13);
            this.lblValidFrom.TabIndex = 10;
            this.lblValidFrom.Text = "Valid From";
            // 
            // lblLookUpNote
            // 
            this.lblLookUpNote.AutoSize = true;
            this.lblLookUpNote.Location = new System.Drawing.Point(16, 152);
            this.lblLookUpNote.Name = "lblLookUpNote";
            this.lblLookUpNote.Size = new System.Drawing.Size(74, 13);
            this.lblLookUpNote.TabIndex = 8;
            this.lblLookUpNote.Text = "Look Up Note";
            // 
            // lblUserDescription
            // 
            this.lblUserDescription.AutoSize = true;
            this.lblUserDescription.Location = new System.Drawing.Point(16, 100);
            this.lblUserDescription.Name = "lblUserDescription";
            this.lblUserDescription.Size = new System.Drawing.Size(85, 13);
            this.lblUserDescription.TabIndex = 4;
            this.lblUserDescription.Text = "User Description";
            // 
            // lblDefaultDescription
            // 
            this.lblDefaultDescription.AutoSize = true;
            this.lblDefaultDescription.Location = new System.Drawing.Point(16, 126);
            this.lblDefaultDescription.Name = "lblDefaultDescription";
            this.lblDefaultDescription.Size = new System.Drawing.Size(97, 13);
            this.lblDefaultDescription.TabIndex = 6;
            this.lblDefaultDescription.Text = "Default Description";
            // 
            // lblValidationCode
            // 
            this.lblValidationCode.AutoSize = true;
            this.lblValidationCode.Location = new System.Drawing.Point(16, 74);
            this.lblValidationCode.Name = "lblValidationCode";
            this.lblValidationCode.Size = new System.Drawing.Size(81, 13);
            this.lblValidationCode.TabIndex = 2;
            this.lblValidationCode.Text = "Validation Code";
            // 
            // lblUserDisplayCode
            // 
            this.lblUserDisplayCode.AutoSize = true;
            this.lblUserDisplayCode.Location = new System.Drawing.Point(16, 48);
            this.lblUserDisplayCode.Name = "lblUserDisplayCode";
            this.lblUserDisplayCode.Size = new System.Drawing.Size(94, 13);
            this.lblUserDisplayCode.TabIndex = 0;
            this.lblUserDisplayCode.Text = "User Display Code";
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(308, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 264);
            this.splitter1.TabIndex = 23;
            this.splitter1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.maintenanceInterchange1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(311, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(179, 264);
            this.panel2.TabIndex = 1;
            // 
            // maintenanceInterchange1
            // 
            this.maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maintenanceInterchange1.Location = new System.Drawing.Point(0, 0);
            this.maintenanceInterchange1.Name = "maintenanceInterchange1";
            this.maintenanceInterchange1.Size = new System.Drawing.Size(179, 264);
            this.maintenanceInterchange1.TabIndex = 0;
            // 
            // MaintLookUpSites
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Name = "MaintLookUpSites";
            this.Size = new System.Drawing.Size(490, 264);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }

}
