/*
 * Maintains one edit rule record at a time: its name, message, severity, condition type with
 * linked rule, and valid-from/valid-to dates, all held in a cEMTEditData instance. SyncVerify
 * copies control values into that data and validates them, and SyncControls copies loaded data
 * back into the controls after Fill. Find, New, module change and closing all pass through the
 * same guard first. If the entered data fails validation, the user is asked whether to discard it;
 * otherwise CheckRecordSave offers to save pending changes. HideMessages suppresses that guard
 * while a search dialog or a programmatic module reset is running, and the toolbar label tracks
 * the IDLE, NEW and EDIT states.
 */
#region NameSpaces

using System;
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;
using LORLANIX.WinRecs.EditEngineControls;

#endregion

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// WinForms screen that hosts the controls and the CoreController, data and module state shared
	/// by every action method below.
	/// </summary>
	public class fEMTEditMaint : Form
	{
		/// <summary>
		/// Created in the constructor rather than in InitializeComponent, then docked into
		/// pnlHistory.
		/// </summary>
		private EMTHistory emtHistory1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ToolStrip tsEMT;
		private System.Windows.Forms.ToolStripContainer tscMain;
		private System.Windows.Forms.ToolStripButton tsbFieldEditor;
		private System.Windows.Forms.ToolStripButton tsbLogicEditor;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton tsbLinks;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton tsbFind;
		private System.Windows.Forms.ToolStripButton tsbNew;
		private System.Windows.Forms.ToolStripButton tsbSave;
		private System.Windows.Forms.ToolStripButton tsbDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tsbCancel;
		/// <summary>
		/// Text is set to IDLE by Clear, NEW by New, and EDIT by Fill or a successful Save.
		/// </summary>
		private System.Windows.Forms.ToolStripLabel tslRecordState;
		private System.Windows.Forms.SplitContainer scEdit;
		private System.Windows.Forms.SplitContainer spcContent;
		private System.Windows.Forms.Panel pnlHistory;
		private System.Windows.Forms.Panel pnlEdit;
		/// <summary>
		/// Both date boxes are configured as date inputs by Build calls in the constructor, after
		/// CoreController is set.
		/// </summary>
		private MaintenanceInputBox mibValidTo;
		private MaintenanceInputBox mibValidFrom;
		private System.Windows.Forms.Panel pnlConditionType;
		private System.Windows.Forms.RadioButton optLogical;
		private System.Windows.Forms.RadioButton optField;
		private System.Windows.Forms.Panel pnlEditType;
		private System.Windows.Forms.RadioButton optInfo;
		private System.Windows.Forms.RadioButton optWarn;
		private System.Windows.Forms.RadioButton optError;
		private System.Windows.Forms.RadioButton optCritical;
		private System.Windows.Forms.TextBox txtEditName;
		private System.Windows.Forms.Label lblConditionType;
		private System.Windows.Forms.Label lblValidTo;
		private System.Windows.Forms.Label lblValidFrom;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Label lblEditName;
		private System.Windows.Forms.Label lblEditType;
		private System.Windows.Forms.TextBox txtMessage;
		/// <summary>
		/// Raising ModuleComboSelectID from this combo is the only shown path that assigns
		/// ModuleID.
		/// </summary>
		private ModuleComboList moduleComboList1;
		private EMTLogicSummary emtLogicSummary1;
		private EMTFieldSummary emtFieldSummary1;
		private System.Windows.Forms.ToolStripButton tsbExport;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton tsbImport;
		private System.Windows.Forms.ToolStripButton tsbDuplicate;

        #region Constructors

		public fEMTEditMaint( ICoreController coreController )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The history panel is rebuilt for the current record by SyncControls and after each
			// successful Save, and emptied by ClearControls.
			emtHistory1 = new EMTHistory();
			this.emtHistory1.Dock = System.Windows.Forms.DockStyle.Fill;

			this.emtHistory1.Location = new System.Drawing.Point( 0, 0 );
			this.emtHistory1.Margin = new System.Windows.Forms.Padding( 6 );
			this.emtHistory1.Name = "emtHistory1";
			this.emtHistory1.Size = new System.Drawing.Size( 237, 520 );
			this.emtHistory1.TabIndex = 0;
			
            this.pnlHistory.Controls.Add( this.emtHistory1 );

            // Must be assigned before the Build calls at the end of the constructor, which read it
            // through this.CoreController.
            this.CoreController = coreController;

            this.HideMessages = false;
            // Starts at the enum's zero value until the module combo raises a selection. New
            // refuses while the module maps to eModuleID.None.
            this.ModuleID     = ( eModuleID )0;

            // Created before the event handlers are wired, because every handler below reads
            // emtData.
            this.emtData = new cEMTEditData( coreController );
            
            this.emtLogicSummary1.Initialize( coreController );
            this.emtFieldSummary1.Initialize( coreController );

            this.emtLogicSummary1.Visible = false;
            this.emtFieldSummary1.Visible = false;

            this.emtLogicSummary1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emtFieldSummary1.Dock = System.Windows.Forms.DockStyle.Fill;

            // Lets the form's KeyDown handler see Escape and the function keys even while a child
            // control has focus.
            this.KeyPreview = true;

            this.Load += emtMaintenance_Load;
            this.FormClosing += emtMaintenance_FormClosing;
            this.KeyDown += emtMaintenance_FormKeyDown;

            this.tsbFieldEditor.Click += tsbFieldEditor_Click;
            this.tsbLogicEditor.Click += tsbLogicEditor_Click;
            this.tsbLinks.Click       += tsbLinks_Click;
            this.tsbFind.Click        += tsbFind_Click;
            this.tsbNew.Click         += tsbNew_Click;
            this.tsbSave.Click        += tsbSave_Click;
            this.tsbCancel.Click      += tsbCancel_Click;
            this.tsbDelete.Click      += tsbDelete_Click;
            this.tsbExport.Click      += tsbExport_Click;
            this.tsbImport.Click      += tsbImport_Click;
            this.tsbDuplicate.Click   += tsbDuplicate_Click;

            // The handler receives the chosen module and performs the validate/save guard before
            // it switches ModuleID.
            this.moduleComboList1.ModuleComboSelectID += moduleComboList1_ModuleComboSelectID1;
            this.optLogical.CheckedChanged += optLogical_CheckedChanged;
            this.optField.CheckedChanged += optField_CheckedChanged;
            
            this.moduleComboList1.Build( coreController, eModuleComboListType.EMT, 0 );

            this.mibValidFrom.Build( this.CoreController.CoreControlDetail, new cMaintenanceInputProperty( eMaintenanceInputDataType.Date ) );
            this.mibValidTo.Build( this.CoreController.CoreControlDetail, new cMaintenanceInputProperty( eMaintenanceInputDataType.Date ) );
		}

        #endregion

        #region Properties

        /// <summary>
        /// Shared by all child dialogs and by the static helpers that this form calls.
        /// </summary>
        private ICoreController CoreController   { get; set; }

        private cEMTEditData    emtData          { get; set; }

        private eModuleID       ModuleID         { get; set; }

        /// <summary>
        /// When true, FormClosing and the module-change handler skip their validate and save
        /// prompts.
        /// </summary>
        private bool            HideMessages     { get; set; }

        #endregion

        #region Methods - private
        
        /// <summary>
        /// Returns false only when the user answers Cancel, so the caller aborts. Yes calls Save
        /// and returns true. No, or having no pending changes, returns true and leaves the changes
        /// unsaved.
        /// </summary>
        private bool CheckRecordSave()
        {
            if ( this.emtData.IsUpdateValue() ) 
            {
                eMessageResponse response = cShowMessageWindow.Execute( eMessageType.QuestionCancel, "Edit has been changed. Would you like to save the changes?" );
                
                if ( response == eMessageResponse.Yes ) 
                {
                    this.Save();
                    return true;
                }
                else if ( response == eMessageResponse.CANCEL ) 
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Resets the data, empties and disables the inputs, and shows IDLE. Fill and New both call
        /// it first, so they always start from a blank form.
        /// </summary>
        private void Clear()
        {
            this.emtData.Clear();
            
            this.ClearControls();
            this.EnableControls( false );
            
            this.tslRecordState.Text = "Record State: IDLE";
        }

        /// <summary>
        /// Runs the standard guard before opening the search. It then holds HideMessages true until
        /// the end, so a module reset triggered by the search result does not prompt again.
        /// </summary>
        private void Find()
        {
            if ( !this.SyncVerify() )
            {
                if ( cShowMessageWindow.Execute( eMessageType.Question, "This Edit cannot be saved because the data entered is not valid. Do you wish to undo the changes?" ) == eMessageResponse.NO )
                {
                    return;
                }
            }
            else if ( !this.CheckRecordSave() ) 
            {
                return;
            }

            this.HideMessages = true;
            
            // Passes the current module and RecordID so the search opens in the context of the
            // record being shown.
            fEMTSearch emtSearch = new fEMTSearch( this.CoreController, false, eEMTSearchListType.Edit, this.ModuleID, this.emtData.RecordID );

            emtSearch.ShowDialog();
            
            // The search reports that the record on screen was deleted, so the form is emptied
            // rather than left showing stale data.
            if ( emtSearch.IsActiveDeleted ) 
            {
                this.Clear();    
            }
            
            // Both IDs are cast to eModuleID so they can be compared against None. The
            // module switches only when the search returned a real module that differs from the
            // current one. This must happen before New(false), which uses this.ModuleID.
            if ( ( ( eModuleID )emtSearch.ModuleID != eModuleID.None ) && ( ( eModuleID )emtSearch.ModuleID != ( eModuleID )this.ModuleID ) )
            {
                this.moduleComboList1.ResetModuleSelected( ( eModuleID )emtSearch.ModuleID );
            }

            // New is called with checkSave false because the guard has already run above. When the
            // search returns neither IsNew nor a positive RecordID, the form is left as it is.
            if ( emtSearch.IsNew ) 
            {
                this.New( false );
            }
            else if ( emtSearch.RecordID > 0 ) 
            {
                this.Fill( emtSearch.RecordID );
            }

            this.HideMessages = false;
        }

        /// <summary>
        /// Loads the record with the given ID. If emtData.Fill returns false, the form stays
        /// cleared with its inputs disabled and the label still reads IDLE, but focus still moves
        /// to the name box.
        /// </summary>
        private void Fill( long recordID )
        {
            this.Clear();

            // Called with the Edit rule type for this record before the data is loaded.
            cCheckLockEMT.Execute( this.CoreController, eEngineRuleType.Edit, recordID );

            if ( this.emtData.Fill( recordID ) )
            {
                this.EnableControls( true );
                this.SyncControls();

                this.tslRecordState.Text = "Record State: EDIT";
            }

            this.txtEditName.Focus();
        }
     
        /// <summary>
        /// checkSave is true for the toolbar button and F5, and false when Find has already handled
        /// the guard. The module check runs first, so nothing is cleared while no module is
        /// selected.
        /// </summary>
        private void New( bool checkSave )
        {
            if ( ( eModuleID )this.ModuleID == eModuleID.None )
            {
                cShowMessageWindow.Execute( eMessageType.Warning, "Please select a module." );
                return;
            }

            if ( checkSave ) 
            {
                if ( !this.SyncVerify() )
                {
                    if ( cShowMessageWindow.Execute( eMessageType.Question, "This Edit cannot be saved because the data entered is not valid. Do you wish to undo the changes?" ) == eMessageResponse.NO )
                    {
                        return;
                    }
                }
                else if ( !this.CheckRecordSave() ) 
                {
                    return;
                }
            }    
            this.Clear();

            // The new record is created for the module currently selected in the combo.
            this.emtData.New( this.ModuleID );

            this.EnableControls( true );

            this.tslRecordState.Text = "Record State: NEW";
        }

        /// <summary>
        /// The form is cleared only when cDeleteEditEMT.Execute returns true; otherwise the record
        /// stays on screen unchanged.
        /// </summary>
        private void Delete() 
        {
            if ( !cDeleteEditEMT.Execute( this.emtData.RecordID ) ) 
            {
                return ;
            }

            this.Clear();
        }

        /// <summary>
        /// Runs every check and gathers all failures into a single list, so the user sees every
        /// problem in one dialog. Returns true only when the list is empty.
        /// </summary>
        private bool Verify()
        {
            IMessages messages = new cMessages();

            if ( this.emtData.EditName.Trim().Length == 0 ) 
            {
                messages.Include( new cMessage( eMessageType.Warning, "Edit name is blank and must have a value" ) );
            }

            // The duplicate-name lookup is given the current module, RecordID and name.
            if ( cCheckNameExitsEMT.Execute( eEMTRuleType.None, this.ModuleID, this.emtData.RecordID, this.emtData.EditName ) ) 
            {
                messages.Include( new cMessage( eMessageType.Warning, "Duplicate Edit name" ) );
            }

            if ( this.emtData.MessageText.Trim().Length == 0 ) 
            {
                messages.Include( new cMessage( eMessageType.Warning, "Message content is blank and must have a value" ) );
            }

            if ( this.emtData.EditType == eEMTEditType.None ) 
            {
                messages.Include( new cMessage( eMessageType.Warning, "Edit rule severity has not been selected" ) );
            }

            this.DoDateChecks( messages );

            if ( this.emtData.RuleType == eEMTRuleType.None ) 
            {
                messages.Include( new cMessage( eMessageType.Warning, "Condition type to evaluate edit has not been selected" ) );
            }

            // A RuleID of 0 means no condition has been attached. The condition-type radio
            // handlers reset RuleID to 0 whenever the type changes.
            if ( this.emtData.RuleID == 0 ) 
            {
                messages.Include( new cMessage( eMessageType.Warning, "Condition has not been set up" ) );
            }

            if ( messages.Count > 0 )
            {
                fMessageEditScreen frmMessageEditScreen = new fMessageEditScreen( this.CoreController.CoreControlDetail.User, this.CoreController.CoreControlDetail.Profile, null, messages );
                frmMessageEditScreen.ShowDialog();

                messages.MakeFreshMessagesStale();

                return false;
            }
            return true;
        }

        /// <summary>
        /// Each date is formatted, then checked on its own. The range and order checks run only
        /// when both values are dates, which keeps CheckValidDateRange from parsing invalid text.
        /// </summary>
        private void DoDateChecks( IMessages messages )
        {
            string validFrom = cCommonMethods.FormatDateDataType( this.emtData.ValidFrom );
            string validTo   = cCommonMethods.FormatDateDataType( this.emtData.ValidTo ); 

            if ( !cCommonMethods.IsDate( validFrom ) ) 
            {
                messages.Include( new cMessage( eMessageType.Warning, "Valid from is not a valid date" ) );
            }
            
            if ( !cCommonMethods.IsDate( validTo ) ) 
            {
                messages.Include( new cMessage( eMessageType.Warning, "Valid to is not a valid date" ) );
            }

            if ( cCommonMethods.IsDate( validFrom ) && cCommonMethods.IsDate( validTo ) && !this.CheckValidDateRange( validFrom, validTo ) )
            {
                messages.Include( new cMessage( eMessageType.Warning, "Invalid date range. Valid from and Valid to dates are between 1950/01/01 and 2099/03/31" ) );
            }

            // A DateDiffCompare(validTo, validFrom) result of 1 raises the order warning. For
            // example, From 2020/05/01 with To 2020/04/01 gives that warning.
            if ( cCommonMethods.IsDate( validFrom ) && cCommonMethods.IsDate( validTo ) && ( cCommonMethods.DateDiffCompare( validTo, validFrom ) == 1 ) ) 
            { 
                messages.Include( new cMessage( eMessageType.Warning, "Valid to is before Valid from date" ) );
            }
        }

        /// <summary>
        /// Checks only the lower bound on validFrom and the upper bound on validTo, and both bounds
        /// are inclusive. For example, 1950/01/01 passes and 1949/12/31 fails; 2099/03/31 passes
        /// and 2099/04/01 fails. A validFrom beyond the upper bound with an earlier validTo is
        /// reported by the order check instead.
        /// </summary>
        private bool CheckValidDateRange( string validFrom, string validTo )
        {
            if ( DateTime.Parse( validFrom ) < DateTime.Parse( "1950/01/01" ) )
            {
                return false;
            }

            if ( DateTime.Parse( validTo) > DateTime.Parse( "2099/03/31" ) )
            {
                return false;
            }

            return true;
        }
 
        /// <summary>
        /// Persists only when SyncVerify passes. Otherwise Verify has already shown its message
        /// dialog, and the record state and history are left untouched.
        /// </summary>
        private void Save()
        {
            if ( this.SyncVerify() ) 
            {
                this.emtData.Save();

                this.tslRecordState.Text = "Record State: EDIT";

                this.emtHistory1.Build( this.CoreController, this.ModuleID, eEMTRuleType.Edit, this.emtData.RecordID );
            }
        }

        /// <summary>
        /// A New record is discarded by clearing the form, and an Edit record is reloaded from
        /// storage through Fill. The Idle and Read states do nothing even after the user confirms.
        /// </summary>
        private void Cancel()
        {
            if ( cShowMessageWindow.Execute( eMessageType.Question, "This will undo all changes made after the last record save. Are you sure you would like to proceed?" ) == eMessageResponse.Yes ) 
            {
                if ( this.emtData.RecordState == eRecordState.New )
                {
                    this.Clear();                    
                }
                else if ( this.emtData.RecordState == eRecordState.Edit ) 
                {
                    this.Fill( this.emtData.RecordID );
                }
            }
        }

        /// <summary>
        /// Modal dialog limited to the current module; this form is not refreshed after it closes.
        /// </summary>
        private void Export()
        {
            fEMTExport f = new fEMTExport( this.CoreController, this.ModuleID );
            f.ShowDialog();
        }

        /// <summary>
        /// Modal dialog given only the controller; this form is not refreshed after it closes.
        /// </summary>
        private void Import()
        {
            fEMTImport f = new fEMTImport( this.CoreController );
            f.ShowDialog();
        }

        /// <summary>
        /// Modal dialog given only the controller; this form is not refreshed afterwards.
        /// </summary>
        private void Duplicate()
        {
            fEMTDuplicate f = new fEMTDuplicate( this.CoreController );
            f.ShowDialog();
        }

        /// <summary>
        /// Restores the width of the edit pane from the user setting. A parsed value of 0 falls
        /// back to 365, which matches the pane's designer minimum size.
        /// </summary>
        private void SetUpUserSettings()
        {
            int width;
            width = cCommonMethods.ParseInteger( this.CoreController.CoreControlDetail.User.UserSettings[ "emtMaintEditW" ] ); 
            
            if ( width == 0 )
            {
                width = 365;
            }
            
            this.scEdit.SplitterDistance = width;
        }        

        /// <summary>
        /// Writes the splitter width back under the same key that SetUpUserSettings reads, after
        /// the module combo and history control save their own settings.
        /// </summary>
        public void KeepUserSettings()
        {
            this.moduleComboList1.KeepUserSettings();
            this.emtHistory1.KeepUserSettings();

            this.CoreController.CoreControlDetail.User.UserSettings[ "emtMaintEditW" ] = this.scEdit.SplitterDistance.ToString();
        }

        /// <summary>
        /// Covers only the record inputs; the module combo and toolbar buttons stay usable in every
        /// state.
        /// </summary>
        private void EnableControls( bool enable )
        {
            this.txtEditName.Enabled  = enable;
            this.txtMessage.Enabled   = enable;
            this.optInfo.Enabled      = enable;
            this.optWarn.Enabled      = enable;
            this.optError.Enabled     = enable;
            this.optCritical.Enabled  = enable;
            this.optField.Enabled     = enable;
            this.optLogical.Enabled   = enable;
            this.mibValidFrom.Enabled = enable;
            this.mibValidTo.Enabled   = enable; 
        }

        /// <summary>
        /// Setting a radio button here fires its CheckedChanged handler. emtData.RuleType already
        /// matches the loaded value, so that handler skips its reset and the loaded RuleID
        /// survives. EditType and RuleType values outside the listed cases leave every radio
        /// unchecked, as Clear left them.
        /// </summary>
        private void SyncControls() 
        {
            this.txtEditName.Text = this.emtData.EditName;
            this.txtMessage.Text  = this.emtData.MessageText;

            switch ( this.emtData.EditType ) 
            {
                case eEMTEditType.Info:
                    this.optInfo.Checked = true;
                    break;

                case eEMTEditType.Warn:
                    this.optWarn.Checked = true;
                    break;

                case eEMTEditType.Error:
                    this.optError.Checked = true;
                    break;

                case eEMTEditType.Critical:
                    this.optCritical.Checked = true;
                    break;

                default:
                    break;
            }

            switch ( this.emtData.RuleType ) 
            {
                case eEMTRuleType.Field:
                    this.optField.Checked = true;
                    break;

                case eEMTRuleType.Logical:
                    this.optLogical.Checked = true;
                    break;

                default:
                    break;
            }

            this.mibValidFrom.InputText = this.emtData.ValidFrom;
            this.mibValidTo.InputText   = this.emtData.ValidTo;

            // The summary that matches the checked radio is filled and shown; with neither
            // checked, both stay hidden.
            if ( this.optField.Checked ) 
            {
                this.emtFieldSummary1.Fill( this.emtData.RuleID );
                this.emtFieldSummary1.Visible = true;
                this.emtLogicSummary1.Visible = false;
            }
            else if ( this.optLogical.Checked ) 
            {
                this.emtLogicSummary1.Fill( this.emtData.RuleID );
                this.emtLogicSummary1.Visible = true;
                this.emtFieldSummary1.Visible = false;
            }

            this.emtHistory1.Build( this.CoreController, this.ModuleID, eEMTRuleType.Edit, this.emtData.RecordID );
        }

        /// <summary>
        /// Returns true without validating when there is no data or the record is Idle, so the
        /// guards let any action through when nothing is being edited.
        /// </summary>
        private bool SyncVerify() 
        {
            if ( ( this.emtData == null ) || ( this.emtData.RecordState == eRecordState.Idle ) ) 
            {
                return true;
            }

            this.emtData.EditName    = this.txtEditName.Text;
            this.emtData.MessageText = this.txtMessage.Text;

            // Reset to None first, so an unselected severity group maps to None and Verify reports
            // it.
            this.emtData.EditType = eEMTEditType.None;
            if ( this.optInfo.Checked ) 
            {
                this.emtData.EditType = eEMTEditType.Info;
            }
            else if ( this.optWarn.Checked ) 
            {
                this.emtData.EditType = eEMTEditType.Warn;
            }
            else if ( this.optError.Checked ) 
            {
                this.emtData.EditType = eEMTEditType.Error;
            }
            else if ( this.optCritical.Checked ) 
            {
                this.emtData.EditType = eEMTEditType.Critical;
            }

            // The RuleID comes from whichever summary matches the checked type. With neither type
            // checked, RuleType becomes None and RuleID keeps its previous value.
            this.emtData.RuleType = eEMTRuleType.None;
            if ( this.optField.Checked ) 
            {
                this.emtData.RuleType = eEMTRuleType.Field;
                this.emtData.RuleID   = this.emtFieldSummary1.RuleID;
            }
            else if ( this.optLogical.Checked ) 
            {
                this.emtData.RuleType = eEMTRuleType.Logical;
                this.emtData.RuleID   = this.emtLogicSummary1.RuleID; 
            }

            this.emtData.ValidFrom = this.mibValidFrom.InputText;
            this.emtData.ValidTo   = this.mibValidTo.InputText;

            return this.Verify();
        }

        /// <summary>
        /// Unchecking radios fires their CheckedChanged handlers, but those handlers act only when
        /// a box becomes checked.
        /// </summary>
        private void ClearControls()
        {
            this.txtEditName.Text   = "";
            this.txtMessage.Text    = "";
            this.optInfo.Checked    = false;
            this.optWarn.Checked    = false;
            this.optError.Checked   = false;
            this.optCritical.Checked = false;
            this.optLogical.Checked = false;
            this.optField.Checked   = false;
        
            this.mibValidTo.InputText   = "";
            this.mibValidFrom.InputText = "";

            this.emtFieldSummary1.Visible = false;
            this.emtLogicSummary1.Visible = false;
            
            this.emtFieldSummary1.Clear();
            this.emtLogicSummary1.Clear();
            
            this.emtHistory1.Clear();
        }
        #endregion

        #region Events

        /// <summary>
        /// Clears this user's record locks and applies saved screen settings, with a default size
        /// of 608 by 632, before restoring the splitter. The form then starts in the idle state.
        /// </summary>
        private void emtMaintenance_Load( object sender, System.EventArgs e )
        {
            cRecordLockEMT.Clear( this.CoreController.CoreControlDetail.User );
            cScreenSettingsSetup.Execute( this.CoreController.CoreControlDetail.User, this, -1, -1, 608, 632 );

            this.SetUpUserSettings();
            this.Clear();
        }

        /// <summary>
        /// Setting e.Cancel keeps the form open when the user declines to discard invalid data or
        /// cancels the save prompt. Only after the guard passes are the record lock deleted and the
        /// settings stored.
        /// </summary>
        private void emtMaintenance_FormClosing( object sender, System.Windows.Forms.FormClosingEventArgs e )
        {
            if( !this.HideMessages )
            {
                if ( !this.SyncVerify() )
                {
                    if ( cShowMessageWindow.Execute( eMessageType.Question, "This Edit cannot be saved because the data entered is not valid. Do you wish to undo the changes?" ) == eMessageResponse.NO )
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else if ( !this.CheckRecordSave() ) 
                {
                    e.Cancel = true;
                    return;
                }            
            }

            this.emtData.DeleteEditRecordLock();
            this.KeepUserSettings();

            cScreenSettingsKeep.Execute( this.CoreController.CoreControlDetail.User, this );
        }

        /// <summary>
        /// Escape goes through Close and therefore through FormClosing's guard. Only F4 marks the
        /// key as handled; the other keys call the matching toolbar action.
        /// </summary>
        private void emtMaintenance_FormKeyDown( object sender, KeyEventArgs e )
        {
            if ( e.KeyCode == Keys.Escape ) 
            {
                this.Close();
            }

            if ( e.KeyCode == Keys.F4) 
            {
                this.Find();
                e.Handled = true;
            } 
            else if ( e.KeyCode == Keys.F5 ) 
            {
                this.New( true );
            } 
            else if ( e.KeyCode == Keys.F7 ) 
            {
                this.Save();
            } 
            else if ( e.KeyCode == Keys.F8 ) 
            {
                this.Cancel();
            } 
            else if ( e.KeyCode == Keys.F9 ) 
            {
                this.Delete();
            } 
            else if ( e.KeyCode == Keys.F11 ) 
            {
                this.Export();
            } 
            else if ( e.KeyCode == Keys.F12 ) 
            {
                this.Import();
            }
        }

        /// <summary>
        /// Passes the current RuleID only while the field summary is showing, and 0 otherwise.
        /// Nothing on this form is refreshed after the editor closes.
        /// </summary>
        private void tsbFieldEditor_Click( object sender, EventArgs e)
        {
            long recordID = 0;
            if ( this.emtFieldSummary1.Visible ) 
            {
                recordID = this.emtData.RuleID;
            }

            fEMTFieldMaint f = new fEMTFieldMaint( this.CoreController, this.ModuleID, recordID );
            f.ShowDialog();
        }

        /// <summary>
        /// Passes the current RuleID only while the logic summary is showing, and 0 otherwise.
        /// </summary>
        private void tsbLogicEditor_Click( object sender, EventArgs e)
        {
            long recordID = 0;
            if ( this.emtLogicSummary1.Visible ) 
            {
                recordID = this.emtData.RuleID;
            }

            fEMTLogicMaint f = new fEMTLogicMaint( this.CoreController, this.ModuleID, recordID );
            f.ShowDialog();
        }

        /// <summary>
        /// Does nothing unless both link collections exist. Each record state maps to the
        /// maintenance state of the same name, and any other value maps to None.
        /// </summary>
        private void tsbLinks_Click( object sender, EventArgs e)
        {
            if ( this.emtData == null || this.emtData.RegionalLinks == null || this.emtData.HospitalLinks == null )
            {
                return;
            }

            eMaintRecordState state = eMaintRecordState.None;
            switch ( this.emtData.RecordState ) 
            {
                case eRecordState.Idle:
                    state = eMaintRecordState.Idle; 
                    break;

                case eRecordState.New:
                    state = eMaintRecordState.New; 
                    break;

                case eRecordState.Read:
                    state = eMaintRecordState.Read; 
                    break;

                case eRecordState.Edit:
                    state = eMaintRecordState.Edit; 
                    break;

                default:
                    break;
            }
            
            cShowMaintenanceProfileLinks.Execute( state, this.CoreController, this.emtData.RegionalLinks, this.emtData.HospitalLinks ); 
        }

        private void tsbFind_Click( object sender, EventArgs e)
        {
            this.Find();
        }

        private void tsbNew_Click( object sender, EventArgs e)
        {
           this.New(true);
        }

        private void tsbDelete_Click( object sender, EventArgs e)
        {
            this.Delete();
        }

        private void tsbCancel_Click( object sender, EventArgs e)
        {
            this.Cancel();
        }

        private void tsbSave_Click( object sender, EventArgs e)
        {
            this.Save();
        }

        private void tsbExport_Click( object sender, EventArgs e )
        {
            this.Export();
        }

        private void tsbImport_Click( object sender, EventArgs e )
        {
            this.Import();
        }

        private void tsbDuplicate_Click( object sender, EventArgs e )
        {
            this.Duplicate();
        }

        /// <summary>
        /// Selecting the module already in use is ignored. If the guard refuses, the combo is put
        /// back to the old module with HideMessages set; that reset, if it raises this event again,
        /// finds the same module and returns at once.
        /// </summary>
        private void moduleComboList1_ModuleComboSelectID1( eModuleID moduleID)
        {
            if ( moduleID == this.ModuleID )
            {
                return ;
            }

            if ( !this.HideMessages ) 
            {
                if ( !this.SyncVerify() )
                {
                    if ( cShowMessageWindow.Execute( eMessageType.Question, "This Edit cannot be saved because the data entered is not valid. Do you wish to undo the changes?" ) == eMessageResponse.NO )
                    {
                        this.HideMessages = true;
                        this.moduleComboList1.ResetModuleSelected( this.ModuleID );
                        this.HideMessages = false;
                        return;
                    }
                }
                else if ( !this.CheckRecordSave() ) 
                {
                    this.HideMessages = true;
                    this.moduleComboList1.ResetModuleSelected( this.ModuleID );
                    this.HideMessages = false;
                    return;
                }      
            }

            // The form is cleared before ModuleID changes, and both summaries are rebuilt for the
            // new module.
            this.Clear();
            
            this.ModuleID = moduleID;
            this.emtFieldSummary1.Build( moduleID );
            this.emtLogicSummary1.Build( moduleID );
        }

        /// <summary>
        /// Acts only when the box becomes checked for a type different from the stored one. RuleID
        /// is reset to 0 and the logic summary is emptied, so a rule of the other type is never
        /// carried over.
        /// </summary>
        private void optField_CheckedChanged( object sender, EventArgs e )
        {
            if ( this.optField.Checked && this.emtData.RuleType != eEMTRuleType.Field ) 
            {
                this.emtData.RuleType = eEMTRuleType.Field;
                this.emtData.RuleID   = 0; 

                this.emtFieldSummary1.Visible = true;
                this.emtLogicSummary1.Visible = false;
                this.emtLogicSummary1.Clear();
            }
        }

        /// <summary>
        /// Mirrors the field handler: switching to Logical resets RuleID to 0 and empties the field
        /// summary.
        /// </summary>
        private void optLogical_CheckedChanged( object sender, EventArgs e )
        {
            if ( this.optLogical.Checked && this.emtData.RuleType != eEMTRuleType.Logical ) 
            {
                this.emtData.RuleType = eEMTRuleType.Logical;
                this.emtData.RuleID   = 0; 

                this.emtLogicSummary1.Visible = true;
                this.emtFieldSummary1.Visible = false;
                this.emtFieldSummary1.Clear();
            }
        }

        #endregion

        #region Base Methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer components container only on an explicit Dispose, not from the
			// finalizer path.
			if ( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fEMTEditMaint));
			this.tsEMT = new System.Windows.Forms.ToolStrip();
			this.tsbFieldEditor = new System.Windows.Forms.ToolStripButton();
			this.tsbLogicEditor = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbLinks = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbFind = new System.Windows.Forms.ToolStripButton();
			this.tsbNew = new System.Windows.Forms.ToolStripButton();
			this.tsbSave = new System.Windows.Forms.ToolStripButton();
			this.tsbCancel = new System.Windows.Forms.ToolStripButton();
			this.tsbDelete = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tslRecordState = new System.Windows.Forms.ToolStripLabel();
			this.tsbExport = new System.Windows.Forms.ToolStripButton();
			this.tsbImport = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbDuplicate = new System.Windows.Forms.ToolStripButton();
			this.tscMain = new System.Windows.Forms.ToolStripContainer();
			this.scEdit = new System.Windows.Forms.SplitContainer();
			this.spcContent = new System.Windows.Forms.SplitContainer();
			this.pnlEdit = new System.Windows.Forms.Panel();
			this.mibValidTo = new MaintenanceInputBox();
			this.mibValidFrom = new MaintenanceInputBox();
			this.pnlConditionType = new System.Windows.Forms.Panel();
			this.optLogical = new System.Windows.Forms.RadioButton();
			this.optField = new System.Windows.Forms.RadioButton();
			this.pnlEditType = new System.Windows.Forms.Panel();
			this.optInfo = new System.Windows.Forms.RadioButton();
			this.optWarn = new System.Windows.Forms.RadioButton();
			this.optError = new System.Windows.Forms.RadioButton();
			this.optCritical = new System.Windows.Forms.RadioButton();
			this.txtEditName = new System.Windows.Forms.TextBox();
			this.lblConditionType = new System.Windows.Forms.Label();
			this.lblValidTo = new System.Windows.Forms.Label();
			this.lblValidFrom = new System.Windows.Forms.Label();
			this.lblMessage = new System.Windows.Forms.Label();
			this.lblEditName = new System.Windows.Forms.Label();
			this.lblEditType = new System.Windows.Forms.Label();
			this.txtMessage = new System.Windows.Forms.TextBox();
			this.moduleComboList1 = new ModuleComboList();
			this.emtLogicSummary1 = new EMTLogicSummary();
			this.emtFieldSummary1 = new EMTFieldSummary();
			this.pnlHistory = new System.Windows.Forms.Panel();
			this.tsEMT.SuspendLayout();
			this.tscMain.ContentPanel.SuspendLayout();
			this.tscMain.TopToolStripPanel.SuspendLayout();
			this.tscMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.scEdit)).BeginInit();
			this.scEdit.Panel1.SuspendLayout();
			this.scEdit.Panel2.SuspendLayout();
			this.scEdit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spcContent)).BeginInit();
			this.spcContent.Panel1.SuspendLayout();
			this.spcContent.Panel2.SuspendLayout();
			this.spcContent.SuspendLayout();
			this.pnlEdit.SuspendLayout();
			this.pnlConditionType.SuspendLayout();
			this.pnlEditType.SuspendLayout();
			this.SuspendLayout();
			// 
			// tsEMT
			// 
			this.tsEMT.Dock = System.Windows.Forms.DockStyle.None;
			this.tsEMT.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.tsEMT.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbFieldEditor,
            this.tsbLogicEditor,
            this.toolStripSeparator2,
            this.tsbLinks,
            this.toolStripSeparator3,
            this.tsbFind,
            this.tsbNew,
            this.tsbSave,
            this.tsbCancel,
            this.tsbDelete,
            this.toolStripSeparator1,
            this.tslRecordState,
            this.tsbExport,
            this.tsbImport,
            this.toolStripSeparator4,
            this.tsbDuplicate});
			this.tsEMT.Location = new System.Drawing.Point(3, 0);
			this.tsEMT.Name = "tsEMT";
			this.tsEMT.Size = new System.Drawing.Size(534, 39);
			this.tsEMT.TabIndex = 0;
			// 
			// tsbFieldEditor
			// 
			this.tsbFieldEditor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbFieldEditor.Image = ((System.Drawing.Image)(resources.GetObject("tsbFieldEditor.Image")));
			this.tsbFieldEditor.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbFieldEditor.Name = "tsbFieldEditor";
			this.tsbFieldEditor.Size = new System.Drawing.Size(36, 36);
			this.tsbFieldEditor.ToolTipText = "Field Condition Editor";
			// 
			// tsbLogicEditor
			// 
			this.tsbLogicEditor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbLogicEditor.Image = ((System.Drawing.Image)(resources.GetObject("tsbLogicEditor.Image")));
			this.tsbLogicEditor.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbLogicEditor.Name = "tsbLogicEditor";
			this.tsbLogicEditor.Size = new System.Drawing.Size(36, 36);
			this.tsbLogicEditor.ToolTipText = "Logic Condition Editor";
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
			// 
			// tsbLinks
			// 
			this.tsbLinks.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbLinks.Image = ((System.Drawing.Image)(resources.GetObject("tsbLinks.Image")));
			this.tsbLinks.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbLinks.Name = "tsbLinks";
			this.tsbLinks.Size = new System.Drawing.Size(36, 36);
			this.tsbLinks.ToolTipText = "Region/Hospital Links";
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
			// 
			// tsbFind
			// 
			this.tsbFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbFind.Image = ((System.Drawing.Image)(resources.GetObject("tsbFind.Image")));
			this.tsbFind.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbFind.Name = "tsbFind";
			this.tsbFind.Size = new System.Drawing.Size(36, 36);
			this.tsbFind.ToolTipText = "Find [F4]";
			// 
			// tsbNew
			// 
			this.tsbNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbNew.Image = ((System.Drawing.Image)(resources.GetObject("tsbNew.Image")));
			this.tsbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbNew.Name = "tsbNew";
			this.tsbNew.Size = new System.Drawing.Size(36, 36);
			this.tsbNew.ToolTipText = "New [F5]";
			// 
			// tsbSave
			// 
			this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
			this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbSave.Name = "tsbSave";
			this.tsbSave.Size = new System.Drawing.Size(36, 36);
			this.tsbSave.ToolTipText = "Save [F7]";
			// 
			// tsbCancel
			// 
			this.tsbCancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbCancel.Image = ((System.Drawing.Image)(resources.GetObject("tsbCancel.Image")));
			this.tsbCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbCancel.Name = "tsbCancel";
			this.tsbCancel.Size = new System.Drawing.Size(36, 36);
			// 
			// tsbDelete
			// 
			this.tsbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsbDelete.Image")));
			this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbDelete.Name = "tsbDelete";
			this.tsbDelete.Size = new System.Drawing.Size(36, 36);
			this.tsbDelete.ToolTipText = "Delete [F9]";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
			// 
			// tslRecordState
			// 
			this.tslRecordState.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tslRecordState.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tslRecordState.Name = "tslRecordState";
			this.tslRecordState.Size = new System.Drawing.Size(102, 36);
			this.tslRecordState.Text = "Record State: IDLE";
			// 
			// tsbExport
			// 
			this.tsbExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbExport.Image = ((System.Drawing.Image)(resources.GetObject("tsbExport.Image")));
			this.tsbExport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbExport.Name = "tsbExport";
			this.tsbExport.Size = new System.Drawing.Size(36, 36);
			this.tsbExport.ToolTipText = "Export";
			// 
			// tsbImport
			// 
			this.tsbImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbImport.Image = ((System.Drawing.Image)(resources.GetObject("tsbImport.Image")));
			this.tsbImport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbImport.Name = "tsbImport";
			this.tsbImport.Size = new System.Drawing.Size(36, 36);
			this.tsbImport.ToolTipText = "Import";
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
			// 
			// tsbDuplicate
			// 
			this.tsbDuplicate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbDuplicate.Image = ((System.Drawing.Image)(resources.GetObject("tsbDuplicate.Image")));
			this.tsbDuplicate.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbDuplicate.Name = "tsbDuplicate";
			this.tsbDuplicate.Size = new System.Drawing.Size(36, 36);
			this.tsbDuplicate.ToolTipText = "Duplicate";
			// 
			// tscMain
			// 
			// 
			// tscMain.BottomToolStripPanel
			// 
			this.tscMain.BottomToolStripPanelVisible = false;
			// 
			// tscMain.ContentPanel
			// 
			this.tscMain.ContentPanel.Controls.Add(this.scEdit);
			this.tscMain.ContentPanel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.tscMain.ContentPanel.Size = new System.Drawing.Size(707, 606);
			this.tscMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tscMain.LeftToolStripPanelVisible = false;
			this.tscMain.Location = new System.Drawing.Point(6, 6);
			this.tscMain.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.tscMain.Name = "tscMain";
			this.tscMain.RightToolStripPanelVisible = false;
			this.tscMain.Size = new System.Drawing.Size(707, 645);
			this.tscMain.TabIndex = 0;
			this.tscMain.Text = "toolStripContainer1";
			// 
			// tscMain.TopToolStripPanel
			// 
			this.tscMain.TopToolStripPanel.Controls.Add(this.tsEMT);
			// 
			// scEdit
			// 
			this.scEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scEdit.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.scEdit.Location = new System.Drawing.Point(0, 0);
			this.scEdit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.scEdit.Name = "scEdit";
			// 
			// scEdit.Panel1
			// 
			this.scEdit.Panel1.Controls.Add(this.spcContent);
			this.scEdit.Panel1MinSize = 365;
			// 
			// scEdit.Panel2
			// 
			this.scEdit.Panel2.Controls.Add(this.pnlHistory);
			this.scEdit.Size = new System.Drawing.Size(707, 606);
			this.scEdit.SplitterDistance = 426;
			this.scEdit.SplitterWidth = 5;
			this.scEdit.TabIndex = 1;
			this.scEdit.TabStop = false;
			// 
			// spcContent
			// 
			this.spcContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spcContent.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.spcContent.IsSplitterFixed = true;
			this.spcContent.Location = new System.Drawing.Point(0, 0);
			this.spcContent.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.spcContent.Name = "spcContent";
			this.spcContent.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// spcContent.Panel1
			// 
			this.spcContent.Panel1.Controls.Add(this.pnlEdit);
			this.spcContent.Panel1.Controls.Add(this.moduleComboList1);
			this.spcContent.Panel1MinSize = 285;
			// 
			// spcContent.Panel2
			// 
			this.spcContent.Panel2.Controls.Add(this.emtLogicSummary1);
			this.spcContent.Panel2.Controls.Add(this.emtFieldSummary1);
			this.spcContent.Size = new System.Drawing.Size(426, 606);
			this.spcContent.SplitterDistance = 329;
			this.spcContent.SplitterWidth = 1;
			this.spcContent.TabIndex = 0;
			this.spcContent.TabStop = false;
			// 
			// pnlEdit
			// 
			this.pnlEdit.Controls.Add(this.mibValidTo);
			this.pnlEdit.Controls.Add(this.mibValidFrom);
			this.pnlEdit.Controls.Add(this.pnlConditionType);
			this.pnlEdit.Controls.Add(this.pnlEditType);
			this.pnlEdit.Controls.Add(this.txtEditName);
			this.pnlEdit.Controls.Add(this.lblConditionType);
			this.pnlEdit.Controls.Add(this.lblValidTo);
			this.pnlEdit.Controls.Add(this.lblValidFrom);
			this.pnlEdit.Controls.Add(this.lblMessage);
			this.pnlEdit.Controls.Add(this.lblEditName);
			this.pnlEdit.Controls.Add(this.lblEditType);
			this.pnlEdit.Controls.Add(this.txtMessage);
			this.pnlEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlEdit.Location = new System.Drawing.Point(0, 52);
			this.pnlEdit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.pnlEdit.Name = "pnlEdit";
			this.pnlEdit.Size = new System.Drawing.Size(426, 277);
			this.pnlEdit.TabIndex = 1;
			// 
			// mibValidTo
			// 
			this.mibValidTo.BackColor = System.Drawing.SystemColors.Window;
			this.mibValidTo.InputText = "";
			this.mibValidTo.Location = new System.Drawing.Point(315, 243);
			this.mibValidTo.MaintenanceInputProperty = null;
			this.mibValidTo.Margin = new System.Windows.Forms.Padding(7);
			this.mibValidTo.MaxLength = 0;
			this.mibValidTo.Name = "mibValidTo";
			this.mibValidTo.Size = new System.Drawing.Size(102, 23);
			this.mibValidTo.TabIndex = 11;
			this.mibValidTo.TagText = "";
			// 
			// mibValidFrom
			// 
			this.mibValidFrom.BackColor = System.Drawing.SystemColors.Window;
			this.mibValidFrom.InputText = "";
			this.mibValidFrom.Location = new System.Drawing.Point(315, 213);
			this.mibValidFrom.MaintenanceInputProperty = null;
			this.mibValidFrom.Margin = new System.Windows.Forms.Padding(7);
			this.mibValidFrom.MaxLength = 0;
			this.mibValidFrom.Name = "mibValidFrom";
			this.mibValidFrom.Size = new System.Drawing.Size(102, 23);
			this.mibValidFrom.TabIndex = 9;
			this.mibValidFrom.TagText = "";
			// 
			// pnlConditionType
			// 
			this.pnlConditionType.Controls.Add(this.optLogical);
			this.pnlConditionType.Controls.Add(this.optField);
			this.pnlConditionType.Location = new System.Drawing.Point(7, 210);
			this.pnlConditionType.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.pnlConditionType.Name = "pnlConditionType";
			this.pnlConditionType.Size = new System.Drawing.Size(210, 58);
			this.pnlConditionType.TabIndex = 7;
			// 
			// optLogical
			// 
			this.optLogical.Image = ((System.Drawing.Image)(resources.GetObject("optLogical.Image")));
			this.optLogical.Location = new System.Drawing.Point(5, 24);
			this.optLogical.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.optLogical.Name = "optLogical";
			this.optLogical.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
			this.optLogical.Size = new System.Drawing.Size(160, 28);
			this.optLogical.TabIndex = 1;
			this.optLogical.Tag = "2";
			this.optLogical.Text = "Logical Condition";
			this.optLogical.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.optLogical.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			// 
			// optField
			// 
			this.optField.Image = ((System.Drawing.Image)(resources.GetObject("optField.Image")));
			this.optField.Location = new System.Drawing.Point(5, 1);
			this.optField.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.optField.Name = "optField";
			this.optField.Padding = new System.Windows.Forms.Padding(0, 0, 19, 0);
			this.optField.Size = new System.Drawing.Size(160, 28);
			this.optField.TabIndex = 0;
			this.optField.Tag = "1";
			this.optField.Text = "Field Condition";
			this.optField.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.optField.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			// 
			// pnlEditType
			// 
			this.pnlEditType.Controls.Add(this.optInfo);
			this.pnlEditType.Controls.Add(this.optWarn);
			this.pnlEditType.Controls.Add(this.optError);
			this.pnlEditType.Controls.Add(this.optCritical);
			this.pnlEditType.Location = new System.Drawing.Point(7, 80);
			this.pnlEditType.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.pnlEditType.Name = "pnlEditType";
			this.pnlEditType.Size = new System.Drawing.Size(124, 110);
			this.pnlEditType.TabIndex = 4;
			// 
			// optInfo
			// 
			this.optInfo.Image = ((System.Drawing.Image)(resources.GetObject("optInfo.Image")));
			this.optInfo.Location = new System.Drawing.Point(5, 75);
			this.optInfo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.optInfo.Name = "optInfo";
			this.optInfo.Size = new System.Drawing.Size(115, 28);
			this.optInfo.TabIndex = 3;
			this.optInfo.Tag = "670";
			this.optInfo.Text = "Information";
			this.optInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.optInfo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			// 
			// optWarn
			// 
			this.optWarn.Image = ((System.Drawing.Image)(resources.GetObject("optWarn.Image")));
			this.optWarn.Location = new System.Drawing.Point(5, 51);
			this.optWarn.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.optWarn.Name = "optWarn";
			this.optWarn.Padding = new System.Windows.Forms.Padding(0, 0, 16, 0);
			this.optWarn.Size = new System.Drawing.Size(115, 28);
			this.optWarn.TabIndex = 2;
			this.optWarn.Tag = "673";
			this.optWarn.Text = "Warning";
			this.optWarn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.optWarn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			// 
			// optError
			// 
			this.optError.Image = ((System.Drawing.Image)(resources.GetObject("optError.Image")));
			this.optError.Location = new System.Drawing.Point(5, 27);
			this.optError.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.optError.Name = "optError";
			this.optError.Padding = new System.Windows.Forms.Padding(0, 0, 35, 0);
			this.optError.Size = new System.Drawing.Size(115, 28);
			this.optError.TabIndex = 1;
			this.optError.Tag = "672";
			this.optError.Text = "Error";
			this.optError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.optError.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			// 
			// optCritical
			// 
			this.optCritical.Image = ((System.Drawing.Image)(resources.GetObject("optCritical.Image")));
			this.optCritical.Location = new System.Drawing.Point(5, 2);
			this.optCritical.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.optCritical.Name = "optCritical";
			this.optCritical.Padding = new System.Windows.Forms.Padding(0, 0, 23, 0);
			this.optCritical.Size = new System.Drawing.Size(115, 28);
			this.optCritical.TabIndex = 0;
			this.optCritical.Tag = "671";
			this.optCritical.Text = "Critical";
			this.optCritical.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.optCritical.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			// 
			// txtEditName
			// 
			this.txtEditName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtEditName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEditName.Location = new System.Drawing.Point(7, 31);
			this.txtEditName.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.txtEditName.MaxLength = 255;
			this.txtEditName.Name = "txtEditName";
			this.txtEditName.Size = new System.Drawing.Size(406, 23);
			this.txtEditName.TabIndex = 1;
			// 
			// lblConditionType
			// 
			this.lblConditionType.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblConditionType.Location = new System.Drawing.Point(7, 190);
			this.lblConditionType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblConditionType.Name = "lblConditionType";
			this.lblConditionType.Size = new System.Drawing.Size(201, 21);
			this.lblConditionType.TabIndex = 6;
			this.lblConditionType.Text = "Condition Type";
			// 
			// lblValidTo
			// 
			this.lblValidTo.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblValidTo.Location = new System.Drawing.Point(226, 245);
			this.lblValidTo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblValidTo.Name = "lblValidTo";
			this.lblValidTo.Size = new System.Drawing.Size(82, 21);
			this.lblValidTo.TabIndex = 10;
			this.lblValidTo.Text = "Valid To:";
			// 
			// lblValidFrom
			// 
			this.lblValidFrom.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblValidFrom.Location = new System.Drawing.Point(226, 215);
			this.lblValidFrom.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblValidFrom.Name = "lblValidFrom";
			this.lblValidFrom.Size = new System.Drawing.Size(82, 21);
			this.lblValidFrom.TabIndex = 8;
			this.lblValidFrom.Text = "Valid From:";
			// 
			// lblMessage
			// 
			this.lblMessage.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMessage.Location = new System.Drawing.Point(138, 59);
			this.lblMessage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(112, 21);
			this.lblMessage.TabIndex = 3;
			this.lblMessage.Text = "Message";
			// 
			// lblEditName
			// 
			this.lblEditName.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEditName.Location = new System.Drawing.Point(7, 12);
			this.lblEditName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblEditName.Name = "lblEditName";
			this.lblEditName.Size = new System.Drawing.Size(124, 21);
			this.lblEditName.TabIndex = 0;
			this.lblEditName.Text = "Edit Name";
			// 
			// lblEditType
			// 
			this.lblEditType.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEditType.Location = new System.Drawing.Point(7, 59);
			this.lblEditType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblEditType.Name = "lblEditType";
			this.lblEditType.Size = new System.Drawing.Size(111, 21);
			this.lblEditType.TabIndex = 2;
			this.lblEditType.Text = "Severity";
			// 
			// txtMessage
			// 
			this.txtMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtMessage.Location = new System.Drawing.Point(138, 80);
			this.txtMessage.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.txtMessage.MaxLength = 255;
			this.txtMessage.Multiline = true;
			this.txtMessage.Name = "txtMessage";
			this.txtMessage.Size = new System.Drawing.Size(276, 109);
			this.txtMessage.TabIndex = 5;
			// 
			// moduleComboList1
			// 
			this.moduleComboList1.Dock = System.Windows.Forms.DockStyle.Top;
			this.moduleComboList1.Location = new System.Drawing.Point(0, 0);
			this.moduleComboList1.Margin = new System.Windows.Forms.Padding(7);
			this.moduleComboList1.Name = "moduleComboList1";
			this.moduleComboList1.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.moduleComboList1.Size = new System.Drawing.Size(426, 52);
			this.moduleComboList1.TabIndex = 0;
			// 
			// emtLogicSummary1
			// 
			this.emtLogicSummary1.Location = new System.Drawing.Point(20, 134);
			this.emtLogicSummary1.Margin = new System.Windows.Forms.Padding(0);
			this.emtLogicSummary1.Name = "emtLogicSummary1";
			this.emtLogicSummary1.Size = new System.Drawing.Size(394, 81);
			this.emtLogicSummary1.TabIndex = 1;
			// 
			// emtFieldSummary1
			// 
			this.emtFieldSummary1.Location = new System.Drawing.Point(20, 31);
			this.emtFieldSummary1.Margin = new System.Windows.Forms.Padding(0);
			this.emtFieldSummary1.Name = "emtFieldSummary1";
			this.emtFieldSummary1.Size = new System.Drawing.Size(394, 85);
			this.emtFieldSummary1.TabIndex = 0;
			// 
			// pnlHistory
			// 
			this.pnlHistory.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlHistory.Location = new System.Drawing.Point(0, 0);
			this.pnlHistory.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.pnlHistory.Name = "pnlHistory";
			this.pnlHistory.Size = new System.Drawing.Size(276, 606);
			this.pnlHistory.TabIndex = 1;
			// 
			// fEMTEditMaint
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(719, 657);
			this.Controls.Add(this.tscMain);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.MinimumSize = new System.Drawing.Size(735, 696);
			this.Name = "fEMTEditMaint";
			this.Padding = new System.Windows.Forms.Padding(6);
			this.Text = "Winrecs Tools - Edits Management Tool [EMT]";
			this.tsEMT.ResumeLayout(false);
			this.tsEMT.PerformLayout();
			this.tscMain.ContentPanel.ResumeLayout(false);
			this.tscMain.TopToolStripPanel.ResumeLayout(false);
			this.tscMain.TopToolStripPanel.PerformLayout();
			this.tscMain.ResumeLayout(false);
			this.tscMain.PerformLayout();
			this.scEdit.Panel1.ResumeLayout(false);
			this.scEdit.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.scEdit)).EndInit();
			this.scEdit.ResumeLayout(false);
			this.spcContent.Panel1.ResumeLayout(false);
			this.spcContent.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.spcContent)).EndInit();
			this.spcContent.ResumeLayout(false);
			this.pnlEdit.ResumeLayout(false);
			this.pnlEdit.PerformLayout();
			this.pnlConditionType.ResumeLayout(false);
			this.pnlEditType.ResumeLayout(false);
			this.ResumeLayout(false);

		}
        #endregion
        #endregion
	}
}
