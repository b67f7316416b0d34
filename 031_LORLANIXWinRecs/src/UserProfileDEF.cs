/*
 * Edits per-module operation rights as eight check boxes: Read, New, Edit, Delete, Purge, Print, a
 * Select All flag and a "PromptDef" flag. All values are strings in an IMaintenanceElements keyed
 * collection. The containing form drives the panel through ExecuteAction: Fill copies stored
 * values into the boxes, Keep writes them back, and New and Edit unlock the boxes for entry.
 * Enabling happens in two layers. SetControlsRecordState first sets every control on or off, and
 * CheckReadAccess then refines that from the Read box. The value-change handlers mark the panel as
 * updated, and Select All and Read also cascade onto the other boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using LORLANIX.Common;
using LORLANIX.WinRecs;
using Xceed.SmartUI;
using Xceed.Grid;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Hosted as a maintenance work area; the containing form reaches it only through the
    /// ExecuteAction override.
    /// </summary>
    public class UserProfileDEF : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        #region Constants

        #endregion

        #region Variables

        private System.ComponentModel.IContainer components;
        #endregion

        #region Controls

        private System.Windows.Forms.Label lblPrint;
        private System.Windows.Forms.Label lblPurge;
        private System.Windows.Forms.Label lblDelete;
        private System.Windows.Forms.Label lblEdit;
        private System.Windows.Forms.Label lblNew;
        private System.Windows.Forms.Label lblRead;
        private MaintenanceInputBox mibRead;
        private MaintenanceInputBox mibNew;
        private MaintenanceInputBox mibEdit;
        private MaintenanceInputBox mibDelete;
        private MaintenanceInputBox mibPurge;
        private MaintenanceInputBox mibPrint;
        private MaintenanceInputBox mibSelectAll;
        private System.Windows.Forms.Label label1;
        private MaintenanceInputBox mibDef;
        private System.Windows.Forms.Label lblDef;

        #endregion

        #region Constructors

        #endregion

        #region Properties

        /// <summary>
        /// Assigned once in the constructor. It serves both as a string-keyed store of field values
        /// and as the source of RecordState, RecordID, CoreController and work-area attributes.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }

        #endregion

        #region Functions

        #endregion

        #region Procedures

        /// <summary>
        /// InitializeComponent must run before Build and the handler wiring below, because both use
        /// the input boxes it creates.
        /// </summary>
        public UserProfileDEF( IMaintenanceElements maintenanceElements) : base()
        {
            InitializeComponent();

            // Store Parameters
            MaintenanceElements = maintenanceElements;

            // Build Form
            this.Build();

            // MaintenanceInput's Focus Event
            this.mibSelectAll.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibRead.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibNew.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibEdit.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibDelete.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibPurge.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibPrint.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibDef.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);

            // MaintenanceInput's ValueChanged Event
            this.mibSelectAll.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibSelectAll_MaintenanceInputValueChanged);
            // Read and Select All get their own value-changed handlers because changing them
            // alters other boxes; the remaining six only flag the panel as updated.
            this.mibRead.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibRead_MaintenanceInputValueChanged);
            this.mibNew.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            this.mibEdit.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            this.mibDelete.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            this.mibPurge.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            this.mibPrint.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            this.mibDef.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
        }        
        
        /// <summary>
        /// Every box is built with the Check data type, and CheckReadAccess finds boxes by that
        /// type. A box built with another type would be ignored by its enabling and clearing loops.
        /// </summary>
        private void Build()
        {
            this.VisibleProgressBar = false;
            this.VisibleMessageView = false;
            this.VisibleStatusBar = true;

            this.mibSelectAll.Build( MaintenanceElements.CoreController.CoreControlDetail,  new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            this.mibRead.Build( MaintenanceElements.CoreController.CoreControlDetail,  new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            this.mibNew.Build(  MaintenanceElements.CoreController.CoreControlDetail,  new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            this.mibEdit.Build( MaintenanceElements.CoreController.CoreControlDetail,  new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            this.mibDelete.Build( MaintenanceElements.CoreController.CoreControlDetail,  new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            this.mibPurge.Build( MaintenanceElements.CoreController.CoreControlDetail,  new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            this.mibPrint.Build( MaintenanceElements.CoreController.CoreControlDetail,  new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            this.mibDef.Build(MaintenanceElements.CoreController.CoreControlDetail,  new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
        }

        /// <summary>
        /// The caller's enable flag is overridden when ParseLong of "RoleID" is above zero. For
        /// example, RoleID "5" in Edit state still disables every control.
        /// </summary>
        private void SetControlsRecordState(bool enable)
        {
            if (LORLANIX.Common.cCommonMethods.ParseLong(this.MaintenanceElements["RoleID"]) > 0)
                enable = false;

            cSetXceedControlsRecordState.Execute(base.Controls, enable);
        }

        /// <summary>
        /// Runs after SetControlsRecordState and only refines its result. With Read at "1", check
        /// boxes are re-enabled only in Edit or New state with RoleID 0; otherwise the earlier
        /// state stands. With Read anything else, including the empty text left by clearing, the
        /// other rights are zeroed and locked in any record state.
        /// </summary>
        private void CheckReadAccess()
        {
            if (this.mibRead.InputText == "1")
            {
                if ((this.MaintenanceElements.RecordState == eMaintRecordState.Edit || this.MaintenanceElements.RecordState == eMaintRecordState.New) && LORLANIX.Common.cCommonMethods.ParseLong(this.MaintenanceElements["RoleID"]) == 0)
                {
                    foreach (Control control in base.Controls)
                    {
                        // The type test precedes the cast, so labels and other controls in
                        // base.Controls are skipped.
                        if (control is LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox && ((LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox)control).MaintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.Check)
                        {
                            ((LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox)control).EnableControl(true);
                        }
                    }
                }
            }
            else
            {
                foreach (Control control in base.Controls)
                {
                    if (control is LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox)
                    {
                        // Read and Select All are excluded by their designer Name strings, so
                        // renaming either control in the designer would make this loop zero and
                        // lock it as well.
                        if (((LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox)control).MaintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.Check 
                            && control.Name != "mibRead" && control.Name != "mibSelectAll")
                        {
                            ((LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox)control).InputText = "0";
                            ((LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox)control).EnableControl(false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the box values through Keep, then returns false regardless of Keep's result;
        /// ExecuteAction passes this value straight to the form.
        /// </summary>
        private bool Release()
        {            
            // Keep any Field edits for Form
            this.Keep();

            return false;
        }

        private void Fill()
        {
            // Every control is cleared before loading, so no value from a previously shown record
            // remains on screen.
            cClearXceedControls.Execute(base.Controls);                        
            
            // Keys are the constant 2070000 joined to an operation name, such as
            // "ModuleOperation2070000Read". The Select All key has no prefix ("2070000SelectAll"),
            // and Keep must write under exactly these keys.
            this.mibSelectAll.InputText = this.MaintenanceElements[(2070000).ToString() + "SelectAll"];
            this.mibRead.InputText = this.MaintenanceElements[ "ModuleOperation" + (2070000).ToString() + "Read"];
            this.mibNew.InputText = this.MaintenanceElements[ "ModuleOperation" + (2070000).ToString() + "New"];
            this.mibEdit.InputText = this.MaintenanceElements[ "ModuleOperation" + (2070000).ToString() + "Edit"];
            this.mibDelete.InputText = this.MaintenanceElements[ "ModuleOperation" + (2070000).ToString() + "Delete"];
            this.mibPurge.InputText = this.MaintenanceElements[ "ModuleOperation" + (2070000).ToString() + "Purge"];
            this.mibPrint.InputText = this.MaintenanceElements[ "ModuleOperation" + (2070000).ToString() + "Print"];
            this.mibDef.InputText = this.MaintenanceElements["PromptDef"];

            // This order is required: the record-state pass sets the baseline, and the Read check
            // then overrides parts of it.
            this.SetControlsRecordState(this.MaintenanceElements.RecordState == eMaintRecordState.Edit || this.MaintenanceElements.RecordState == eMaintRecordState.New);
            // An unchecked Read loaded from the store zeroes the other five operation boxes and
            // the PromptDef box on screen right away. The stored values are only changed if Keep
            // later runs.
            this.CheckReadAccess();

            // UnSet DataChanged Flag
            this.IsUpdated = false;
        }

        /// <summary>
        /// Read access is re-checked after clearing, so the other rights stay locked until Read is checked.
        /// </summary>
        private void New()
        {
            cClearXceedControls.Execute(base.Controls);
            // Passing true still leaves everything disabled when RoleID is positive.
            this.SetControlsRecordState(true);
            this.CheckReadAccess();
        }

        /// <summary>
        /// Unlike New, nothing is cleared, so the loaded values stay unless an unchecked Read
        /// forces the other rights to "0".
        /// </summary>
        private void Edit()
        {
            this.SetControlsRecordState(true);
            this.CheckReadAccess();             
        }

        /// <summary>
        /// Writes all eight values whether or not they changed, under the same keys Fill reads, and
        /// always returns true.
        /// </summary>
        private bool Keep()
        {
            // Store modified values to DataSet            
            this.MaintenanceElements[ (2070000).ToString() + "SelectAll"] = this.mibSelectAll.InputText;
            this.MaintenanceElements[ "ModuleOperation" + (2070000).ToString() + "Read"] = this.mibRead.InputText;
            this.MaintenanceElements[ "ModuleOperation" + (2070000).ToString() + "New"] = this.mibNew.InputText;
            this.MaintenanceElements[ "ModuleOperation" + (2070000).ToString() + "Edit"] = this.mibEdit.InputText;
            this.MaintenanceElements[ "ModuleOperation" + (2070000).ToString() + "Delete"] = this.mibDelete.InputText;
            this.MaintenanceElements[ "ModuleOperation" + (2070000).ToString() + "Purge"] = this.mibPurge.InputText;
            this.MaintenanceElements[ "ModuleOperation" + (2070000).ToString() + "Print"] = this.mibPrint.InputText;
            this.MaintenanceElements[ "PromptDef"] = this.mibDef.InputText;

            return true;
        }

        /// <summary>
        /// Reloads from the collection, discarding whatever is in the boxes; values already stored
        /// by Keep or Release are not undone.
        /// </summary>
        private void Cancel()
        {
            this.Fill();
        }

        #endregion

        #region Events

        /// <summary>
        /// This method is implemented by the IMaintenanceWorkAreaType Class and dispatches all the MaintenanceActions called on this WorkAreaType by 
        /// its containing MaintenanceForm.  Each individual Form/UserControl must implement its own  MaintenaceAction processing in this method.
        /// </summary>
        /// <param name="maintenanceAction">The Maintenance Action represents the Action button that was clicked by the end user.</param>
        /// <returns>
        ///	Returns a boolean result.
        ///	Boolean: True/False
        /// A Value of false would represent at least one transaction has failed and is use to rollback the associated transaction(s)
        /// </returns>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            // Only Release, Keep and Verify return their own result. Fill, New, Edit, Cancel and
            // Print break out to the final false, as does any action with no case here.
            switch (maintenanceAction)
            {
                case eMaintenanceAction.Release:   // Any Pending Edits for Keep
                    return Release();                

                case eMaintenanceAction.Fill:    // Clears and Fills all appropriate controls on Form                    
                    this.Fill();
                    break;

                case eMaintenanceAction.New:  // Clears and Sets all appropriate controls for data entry on a New record. 
                    this.New();
                    break;

                case eMaintenanceAction.Edit:  // Sets al appropriate controls for data entry on an Edit
                    this.Edit();
                    break;

                case eMaintenanceAction.Keep:  // Updates DataRow being edited with contents of controls;
                    return this.Keep();
                    
                case eMaintenanceAction.Cancel:  // Clears or Fills dependng on whether in New or Edit RecordState
                    Cancel();
                    break;

                case eMaintenanceAction.Print:
                    // Opens report selection for the current RecordID, using the work area's
                    // "LookUpTableName" attribute and the literal "User".
                    cLaunchReportSelect.Execute(this.MaintenanceElements.CoreController, null, 
                        MaintenanceElements.RecordID, this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "User", 
                        null);
                    break;

                case eMaintenanceAction.Verify:
                    // Do anything that is related to Management + Verification of other controls before saving record data
                    return true;
            }
            return false;
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 256 is the Win32 WM_KEYDOWN message and 13 is the Enter virtual-key code, so
            // pressing Enter moves focus to the next control in tab order.
            if (m.Msg == 256)
            {
                if (((int)m.WParam) == 13)
                {
                    base.ProcessTabKey(true);
                }
            }
            // The message still goes to the base handler, so the Enter key is not consumed here.
            return base.ProcessKeyPreview(ref m);
        }
        #endregion

        #region Event Handlers

        #region MaintenanceInput

        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            // All eight boxes share this handler, which hands the focused box to the base class.
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            this.IsUpdated = true;
        }

        private void mibSelectAll_MaintenanceInputValueChanged(string value)
        {
            this.IsUpdated = true;
            // Only a check cascades: unchecking Select All leaves the seven other boxes as they
            // are.
            if (this.mibSelectAll.InputText == "1")
            {
                this.mibRead.InputText = "1";
                this.mibNew.InputText = "1";
                this.mibEdit.InputText = "1";
                this.mibDelete.InputText = "1";
                this.mibPurge.InputText = "1";
                this.mibPrint.InputText = "1";
                this.mibDef.InputText = "1";
            }
        }

        private void mibRead_MaintenanceInputValueChanged(string value)
        {
            this.IsUpdated = true;            
            // Unchecking Read zeroes and locks the other rights at once. Checking it re-enables
            // them only in Edit or New state with RoleID 0.
            this.CheckReadAccess();
        }        

        #endregion

        #endregion

        #region Dispose Override

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose and only if one exists; the
            // base class then releases its own resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPrint = new System.Windows.Forms.Label();
            this.lblPurge = new System.Windows.Forms.Label();
            this.lblDelete = new System.Windows.Forms.Label();
            this.lblEdit = new System.Windows.Forms.Label();
            this.lblNew = new System.Windows.Forms.Label();
            this.lblRead = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.mibSelectAll = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibPrint = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibPurge = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibDelete = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibEdit = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibNew = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibRead = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibDef = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblDef = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblPrint
            // 
            this.lblPrint.AutoSize = true;
            this.lblPrint.Location = new System.Drawing.Point(15, 205);
            this.lblPrint.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPrint.Name = "lblPrint";
            this.lblPrint.Size = new System.Drawing.Size(41, 20);
            this.lblPrint.TabIndex = 12;
            this.lblPrint.Text = "Print";
            // 
            // lblPurge
            // 
            this.lblPurge.AutoSize = true;
            this.lblPurge.Location = new System.Drawing.Point(15, 177);
            this.lblPurge.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPurge.Name = "lblPurge";
            this.lblPurge.Size = new System.Drawing.Size(51, 20);
            this.lblPurge.TabIndex = 10;
            this.lblPurge.Text = "Purge";
            // 
            // lblDelete
            // 
            this.lblDelete.AutoSize = true;
            this.lblDelete.Location = new System.Drawing.Point(15, 149);
            this.lblDelete.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDelete.Name = "lblDelete";
            this.lblDelete.Size = new System.Drawing.Size(56, 20);
            this.lblDelete.TabIndex = 8;
            this.lblDelete.Text = "Delete";
            // 
            // lblEdit
            // 
            this.lblEdit.AutoSize = true;
            this.lblEdit.Location = new System.Drawing.Point(15, 122);
            this.lblEdit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEdit.Name = "lblEdit";
            this.lblEdit.Size = new System.Drawing.Size(37, 20);
            this.lblEdit.TabIndex = 6;
            this.lblEdit.Text = "Edit";
            // 
            // lblNew
            // 
            this.lblNew.AutoSize = true;
            this.lblNew.Location = new System.Drawing.Point(15, 94);
            this.lblNew.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNew.Name = "lblNew";
            this.lblNew.Size = new System.Drawing.Size(40, 20);
            this.lblNew.TabIndex = 4;
            this.lblNew.Text = "New";
            // 
            // lblRead
            // 
            this.lblRead.AutoSize = true;
            this.lblRead.Location = new System.Drawing.Point(15, 66);
            this.lblRead.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRead.Name = "lblRead";
            this.lblRead.Size = new System.Drawing.Size(48, 20);
            this.lblRead.TabIndex = 2;
            this.lblRead.Text = "Read";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 31);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select All";
            // 
            // mibSelectAll
            // 
            this.mibSelectAll.BackColor = System.Drawing.SystemColors.Window;
            this.mibSelectAll.InputText = "";
            this.mibSelectAll.Location = new System.Drawing.Point(200, 31);
            this.mibSelectAll.MaintenanceInputProperty = null;
            this.mibSelectAll.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibSelectAll.MaxLength = 0;
            this.mibSelectAll.Name = "mibSelectAll";
            this.mibSelectAll.Size = new System.Drawing.Size(22, 18);
            this.mibSelectAll.TabIndex = 1;
            this.mibSelectAll.TagText = "";
            // 
            // mibPrint
            // 
            this.mibPrint.BackColor = System.Drawing.SystemColors.Window;
            this.mibPrint.InputText = "";
            this.mibPrint.Location = new System.Drawing.Point(200, 205);
            this.mibPrint.MaintenanceInputProperty = null;
            this.mibPrint.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibPrint.MaxLength = 0;
            this.mibPrint.Name = "mibPrint";
            this.mibPrint.Size = new System.Drawing.Size(22, 18);
            this.mibPrint.TabIndex = 13;
            this.mibPrint.TagText = "";
            // 
            // mibPurge
            // 
            this.mibPurge.BackColor = System.Drawing.SystemColors.Window;
            this.mibPurge.InputText = "";
            this.mibPurge.Location = new System.Drawing.Point(200, 177);
            this.mibPurge.MaintenanceInputProperty = null;
            this.mibPurge.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibPurge.MaxLength = 0;
            this.mibPurge.Name = "mibPurge";
            this.mibPurge.Size = new System.Drawing.Size(22, 18);
            this.mibPurge.TabIndex = 11;
            this.mibPurge.TagText = "";
            // 
            // mibDelete
            // 
            this.mibDelete.BackColor = System.Drawing.SystemColors.Window;
            this.mibDelete.InputText = "";
            this.mibDelete.Location = new System.Drawing.Point(200, 149);
            this.mibDelete.MaintenanceInputProperty = null;
            this.mibDelete.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibDelete.MaxLength = 0;
            this.mibDelete.Name = "mibDelete";
            this.mibDelete.Size = new System.Drawing.Size(22, 18);
            this.mibDelete.TabIndex = 9;
            this.mibDelete.TagText = "";
            // 
            // mibEdit
            // 
            this.mibEdit.BackColor = System.Drawing.SystemColors.Window;
            this.mibEdit.InputText = "";
            this.mibEdit.Location = new System.Drawing.Point(200, 122);
            this.mibEdit.MaintenanceInputProperty = null;
            this.mibEdit.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibEdit.MaxLength = 0;
            this.mibEdit.Name = "mibEdit";
            this.mibEdit.Size = new System.Drawing.Size(22, 18);
            this.mibEdit.TabIndex = 7;
            this.mibEdit.TagText = "";
            // 
            // mibNew
            // 
            this.mibNew.BackColor = System.Drawing.SystemColors.Window;
            this.mibNew.InputText = "";
            this.mibNew.Location = new System.Drawing.Point(200, 94);
            this.mibNew.MaintenanceInputProperty = null;
            this.mibNew.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibNew.MaxLength = 0;
            this.mibNew.Name = "mibNew";
            this.mibNew.Size = new System.Drawing.Size(22, 18);
            this.mibNew.TabIndex = 5;
            this.mibNew.TagText = "";
            // 
            // mibRead
            // 
            this.mibRead.BackColor = System.Drawing.SystemColors.Window;
            this.mibRead.InputText = "";
            this.mibRead.Location = new System.Drawing.Point(200, 66);
            this.mibRead.MaintenanceInputProperty = null;
            this.mibRead.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibRead.MaxLength = 0;
            this.mibRead.Name = "mibRead";
            this.mibRead.Size = new System.Drawing.Size(22, 18);
            this.mibRead.TabIndex = 3;
            this.mibRead.TagText = "";
            // 
            // mibDef
            // 
            this.mibDef.BackColor = System.Drawing.SystemColors.Window;
            this.mibDef.InputText = "";
            this.mibDef.Location = new System.Drawing.Point(200, 232);
            this.mibDef.MaintenanceInputProperty = null;
            this.mibDef.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibDef.MaxLength = 0;
            this.mibDef.Name = "mibDef";
            this.mibDef.Size = new System.Drawing.Size(22, 18);
            this.mibDef.TabIndex = 15;
            this.mibDef.TagText = "";
            // 
            // lblDef
            // 
            this.lblDef.AutoSize = true;
            this.lblDef.Location = new System.Drawing.Point(15, 232);
            this.lblDef.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDef.Name = "lblDef";
            this.lblDef.Size = new System.Drawing.Size(132, 20);
            this.lblDef.TabIndex = 14;
            this.lblDef.Text = "Abstracts Prompt";
            // 
            // UserProfileDEF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.mibDef);
            this.Controls.Add(this.lblDef);
            this.Controls.Add(this.mibSelectAll);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mibPrint);
            this.Controls.Add(this.mibPurge);
            this.Controls.Add(this.mibDelete);
            this.Controls.Add(this.mibEdit);
            this.Controls.Add(this.mibNew);
            this.Controls.Add(this.mibRead);
            this.Controls.Add(this.lblPrint);
            this.Controls.Add(this.lblPurge);
            this.Controls.Add(this.lblDelete);
            this.Controls.Add(this.lblEdit);
            this.Controls.Add(this.lblNew);
            this.Controls.Add(this.lblRead);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "UserProfileDEF";
            this.Size = new System.Drawing.Size(279, 272);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
