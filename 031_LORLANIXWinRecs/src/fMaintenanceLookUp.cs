/*
 * Maintains rows of the LU_Maintenance table that belong to the lookup identifier the form is
 * opened with. A record reaches the screen through Find, which shows a query-results dialog and
 * passes the chosen key to Fill; Fill copies the row into private string properties and then into
 * the input boxes. New takes a fresh key from the data-access singleton, Edit unlocks a record
 * that was read, and Save writes the properties back as a delete followed by an insert for the
 * same RecordID. RecordState and IsUpdated are shared by every step: value-change handlers set
 * IsUpdated, and Check uses it to offer a save before Find or New replace the current record.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Text;

using Xceed.SmartUI;
using Xceed.SmartUI.Controls;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.Grid;

using LORLANIX.Common;
using LORLANIX.Utility;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	public class fMaintenanceLookUp: System.Windows.Forms.Form
	{
		#region Controls
		private System.ComponentModel.IContainer components;
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar stbWinRecsMenu;
		public Xceed.SmartUI.Controls.ToolBar.Tool tbFind;
		public Xceed.SmartUI.Controls.ToolBar.Tool tbNew;
		public Xceed.SmartUI.Controls.ToolBar.Tool tbEdit;
		public Xceed.SmartUI.Controls.ToolBar.Tool tbSave;
		public Xceed.SmartUI.Controls.ToolBar.Tool tbCancel;
		public Xceed.SmartUI.Controls.ToolBar.Tool tbVerify;
		public Xceed.SmartUI.Controls.ToolBar.Tool tbReports;
		public Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool2;
		public Xceed.SmartUI.Controls.ToolBar.LabelTool tbRecordLabel;
		/// <summary>
		/// Hosted in panel2, which the designer creates hidden.
		/// </summary>
		private MaintenanceInterchange maintenanceInterchange1;
		private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// Built and wired like the other inputs, but the designer hides it and its label.
		/// </summary>
		private MaintenanceInputBox mibInterfaceOut;
		private System.Windows.Forms.Label lblInterfaceOut;
		private Xceed.Editors.WinButton wbtnProfileLinks;
		private MaintenanceInputBox mibValidTo;
		private MaintenanceInputBox mibValidFrom;
		private MaintenanceInputBox mibLookUpNote;
		private MaintenanceInputBox mibDefaultDescription;
		private MaintenanceInputBox mibUserDescription;
		private MaintenanceInputBox mibValidationCode;
		private MaintenanceInputBox mibUserDisplayCode;
		private System.Windows.Forms.Label lblValidTo;
		private System.Windows.Forms.Label lblValidFrom;
		private System.Windows.Forms.Label lblLookUpNote;
		private System.Windows.Forms.Label lblUserDescription;
		private System.Windows.Forms.Label lblDefaultDescription;
		private System.Windows.Forms.Label lblValidationCode;
		private System.Windows.Forms.Label lblUserDisplayCode;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panel1;
		#endregion

		#region Constructor - Destructor
		/// <summary>
		/// InitializeComponent must run first because Clear and Build touch controls it creates,
		/// and the events are wired only after Clear and Build have run.
		/// </summary>
		public fMaintenanceLookUp(ICoreController coreController, string maintenanceLookUpID, string title)
		{
			// Required for Windows Form Designer support
			InitializeComponent();

			// Initialize Varable
			CoreController = coreController;
			MaintenanceLookUpID = maintenanceLookUpID;
			// Title is assigned before Clear because Clear builds the toolbar label from it.
			Title = title;

			// Clear
			Clear();

			// Build
			Build();

			// ToolBar Events
			tbFind.Click += new SmartItemClickEventHandler(tbFind_Click);
			tbNew.Click += new SmartItemClickEventHandler(tbNew_Click);
			tbEdit.Click += new SmartItemClickEventHandler(tbEdit_Click);
			tbSave.Click += new SmartItemClickEventHandler(tbSave_Click);
			tbCancel.Click += new SmartItemClickEventHandler(tbCancel_Click);
			// These two tools get no click handler and are hidden, so only Find, New, Edit, Save
			// and Cancel act.
			tbVerify.Visible = false;
			tbReports.Visible = false;

			// Maintenance Input Events
			mibUserDisplayCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibValidationCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibUserDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibDefaultDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibLookUpNote.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibValidFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibValidTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibInterfaceOut.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

			// Three inputs have handlers that also mirror or uppercase text; the other five only
			// mark the form dirty.
			mibUserDisplayCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDisplayCode_MaintenanceInputValueChanged);
			mibValidationCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibValidationCode_MaintenanceInputValueChanged);
			mibUserDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDescription_MaintenanceInputValueChanged);
			mibDefaultDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibLookUpNote.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibInterfaceOut.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);

			// Form
			this.Load += new System.EventHandler(FormLoad_EventHandler);
			// Form_KeyDown sees keys aimed at child controls because the designer sets KeyPreview
			// to true.
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(Form_KeyDown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(FormClosing_EventHandler);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		#endregion

		#region Properties
		private ICoreController CoreController { get; set; }

		/// <summary>
		/// Sent to the search dialog and written into the LookUpID column on every insert, tying
		/// each row to this lookup.
		/// </summary>
		private string MaintenanceLookUpID { get; set; }

		private string Title { get; set; }

		/// <summary>
		/// Zero after Clear, the row key after Fill, and a new key from GetNextLookUpKey after New;
		/// both SQL builders use it.
		/// </summary>
		private long RecordID { get; set; }

		private string UserCode { get; set; }

		private string ValidateCode { get; set; }

		private string UserDescription { get; set; }

		private string ValidateDescription { get; set; }
		
		private string LookUpNote { get; set; }

		/// <summary>
		/// Held as text, converted only when the insert is built through FormatDateDataType.
		/// </summary>
		private string ValidFrom { get; set; }

		private string ValidTo { get; set; }

		private eMaintRecordState RecordState { get; set; }

		/// <summary>
		/// Set to true by any value-change handler and reset to false by Clear, Fill and Save;
		/// Check reads it to decide whether to prompt.
		/// </summary>
		public bool IsUpdated { get; protected set; }
		#endregion

		#region Build
		/// <summary>
		/// Each input gets its data type from a new property object: codes and the hidden interface
		/// field allow 50 characters, descriptions and the note 255, and the two date inputs get no
		/// length limit here.
		/// </summary>
		private void Build()
		{
			mibUserDisplayCode.Build(CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibUserDisplayCode.MaxLength = 50;

			mibValidationCode.Build(CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibValidationCode.MaxLength = 50;

			mibUserDescription.Build(CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibUserDescription.MaxLength = 255;

			mibDefaultDescription.Build(CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibDefaultDescription.MaxLength = 255;

			mibLookUpNote.Build(CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibLookUpNote.MaxLength = 255;

			mibValidFrom.Build(CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
			mibValidTo.Build(CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));

			mibInterfaceOut.Build(CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibInterfaceOut.MaxLength = 50;
		}
		#endregion		

		#region Fill and Keep
		private void FillInterfaceValue()
		{
		}

		private void KeepInterfaceValue()
		{
		}
		#endregion

		#region Release - Check - Clear
		/// <summary>
		/// Copies the controls into the properties and reports success in every case.
		/// </summary>
		private bool Release()
		{
			// Keep
			Keep();

			// Return
			return true;
		}

		/// <summary>
		/// Returns false only when the user picks Cancel in the prompt, which makes Find or New
		/// stop; any other path returns true and lets the caller discard the screen.
		/// </summary>
		private bool Check()
		{
			// Every other state, including None set by Clear, falls through to the dirty test;
			// after Clear, IsUpdated is false, so the result is true without a prompt.
			if (RecordState == eMaintRecordState.Idle)
			{
				// Return
				return true;
			}

			if (IsUpdated is true)
			{
				// Yes copies the controls and saves before returning true; No returns true and
				// drops the edits; a response not listed falls out of the switch to the final
				// true.
				switch (cShowMessageWindow.Execute(eMessageType.Question, CoreController.CoreControlDetail.StringResource[eStringResourceMessages.SaveChangesConfirm]))
				{
					case eMessageResponse.Yes:
						// Save
						Keep();
						Save();

						// Return
						return true;

					case eMessageResponse.NO:
						// Return
						return true;

					case eMessageResponse.CANCEL:
						// Return
						return false;
				}
			}

			// Return
			return true;
		}

		/// <summary>
		/// Resets only the backing properties, state and label; callers pair it with
		/// cClearXceedControls to empty the controls themselves.
		/// </summary>
		private void Clear()
		{
			RecordID = 0;
			UserCode = "";
			ValidateCode = "";
			UserDescription = "";
			ValidateDescription = "";
			LookUpNote = "";
			ValidFrom = "";
			ValidTo = "";

			RecordState = eMaintRecordState.None;
			IsUpdated = false;

			tbRecordLabel.Text = "[IDLE] " + Title;
		}
		#endregion
		
		#region Query  
		/// <summary>
		/// For recordID 42 the text is "select * from LU_Maintenance with(nolock) where RecordID =
		/// 42"; the long is appended as a bare number, and with(nolock) lets SQL Server read
		/// without waiting on row locks.
		/// </summary>
		public DataSet Query(long recordID)
		{
			// Build SQL
			StringBuilder sql = new StringBuilder();

			// SQL
			sql.Append("select * from ");
			sql.Append("LU_Maintenance ");
			sql.Append("with(nolock) ");

			// Where
			sql.Append("where ");
			sql.Append("RecordID = ");
			sql.Append(recordID);

			// Return
			return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, sql.ToString(), ""));
		}
		#endregion

		#region Find - Fill 
		/// <summary>
		/// Stops if the login check fails or the user cancels the save prompt, then shows the
		/// search modally and fills from whatever key the dialog reports.
		/// </summary>
		private void Find()
		{
			if (cCheckLogInStatus.GetInstance().Execute() is false) return;

			if (Check() is false) return;

			// IQuery
			IQuerySearch query = new cMaintenanceLookUpQuerySearch(CoreController, MaintenanceLookUpID);
			if (query == null) return;

			// Query Results
			fQueryResults queryResults = new fQueryResults(CoreController.CoreControlDetail, query, true, true);
			queryResults.ShowDialog();

			// Fill
			Fill(cCommonMethods.ParseLong(queryResults.QueryResult.SelectValue));
		}

		/// <summary>
		/// Controls and properties are cleared first, so a missing row or null DataSet leaves an
		/// empty form in state None.
		/// </summary>
		private void Fill(long recordID)
		{
			// Clear
			cClearXceedControls.Execute(this.Controls);
			Clear();

			// Query
			using (DataSet ds = Query(recordID))
			{
				// Check
				if (ds == null || ds.Tables[0].Rows.Count == 0) return;

				// Fill
				RecordID = recordID;
				// Only the first row is read; DBNull columns become empty strings through
				// ToString.
				UserCode = ds.Tables[0].Rows[0]["UserCode"].ToString();
				ValidateCode = ds.Tables[0].Rows[0]["ValidateCode"].ToString();
				UserDescription = ds.Tables[0].Rows[0]["UserDescription"].ToString();
				ValidateDescription = ds.Tables[0].Rows[0]["ValidateDescription"].ToString();
				LookUpNote = ds.Tables[0].Rows[0]["LookUpNote"].ToString();
				ValidFrom = ds.Tables[0].Rows[0]["ValidFrom"].ToString();
				ValidTo = ds.Tables[0].Rows[0]["ValidTo"].ToString();
			}

			// Fill User Interface
			mibUserDisplayCode.InputText = UserCode;
			mibValidationCode.InputText = ValidateCode;
			mibUserDescription.InputText = UserDescription;
			mibDefaultDescription.InputText = ValidateDescription;
			mibLookUpNote.InputText = LookUpNote;
			mibValidFrom.InputText = ValidFrom;
			mibValidTo.InputText = ValidTo;

			// Fill Interface Value
			FillInterfaceValue();

			// Set Screen ReadOnly
			cSetXceedControlsRecordState.Execute(this.Controls, false);

			// Tool Bar Label
			tbRecordLabel.Text = "[READ-ONLY] " + Title + UserCode + " - " + UserDescription;

			// Record State
			RecordState = eMaintRecordState.Read;
			// Reset after the controls are written so that change events raised while filling do
			// not leave a freshly read record marked dirty.
			IsUpdated = false;
		}
		#endregion

		#region New - Edit

		/// <summary>
		/// The key is reserved before anything is typed; IsUpdated stays false from Clear until the
		/// user changes a field.
		/// </summary>
		private void New()
		{
			if (Check() is false) return;

			// Clear
			cClearXceedControls.Execute(this.Controls);
			Clear();

			// Next Key
			RecordID = cDataAccess.GetInstance().GetNextLookUpKey();

			// Record State
			RecordState = eMaintRecordState.New;

			// Set Screen Editable
			cSetXceedControlsRecordState.Execute(this.Controls, true);

			// Tool Bar Label
			tbRecordLabel.Text = "[NEW] " + Title;
		}

		/// <summary>
		/// Allowed only from Read, so a new, cleared or already edited screen is left alone.
		/// </summary>
		private void Edit()
		{
			if (cCheckLogInStatus.GetInstance().Execute() is false) return;

			if (RecordState != eMaintRecordState.Read) return;

			// Record State
			RecordState = eMaintRecordState.Edit;

			// Set Screen Editable
			cSetXceedControlsRecordState.Execute(this.Controls, true);

			// The screen-wide enable runs first, so disabling these two fields for users who are
			// not coders is the last state applied to them.
			if (CoreController.CoreControlDetail.User.IsLORLANIXCoder is false)
			{
				mibValidationCode.EnableControl(false);
				mibDefaultDescription.EnableControl(false);
			}

			// Tool Bar Label
			tbRecordLabel.Text = "[EDIT] " + Title + UserCode + " - " + UserDescription;
		}
		#endregion

		#region Keep - Save

		/// <summary>
		/// Must run before Save, because SaveLookUpTable reads these properties rather than the
		/// controls.
		/// </summary>
		private bool Keep()
		{
			// User Interface
			UserCode = mibUserDisplayCode.InputText;
			ValidateCode = mibValidationCode.InputText;
			UserDescription = mibUserDescription.InputText;
			ValidateDescription = mibDefaultDescription.InputText;
			LookUpNote = mibLookUpNote.InputText;
			ValidFrom = mibValidFrom.InputText;
			ValidTo = mibValidTo.InputText;

			return true;
		}

		/// <summary>
		/// New and edited records follow the same path: the delete removes the current row for
		/// RecordID, or nothing for a new key, and the insert writes the kept values. The state
		/// check is left to the caller, and the screen goes back to read-only afterwards.
		/// </summary>
		private void Save()
		{
            // ICommands
            ICommands commands = new cCommands();
 
			// Delete LookUpTable
			commands.Include(DeleteLookUpTable());
			
			// Save LookUpTable
			commands.Include(SaveLookUpTable());

			// ExecuteStatements  
			cDataAccess.GetInstance().ExecuteStatements(commands);

			// Set Screen ReadOnly
			cSetXceedControlsRecordState.Execute(this.Controls, false);
			
			// Tool Bar Label
			tbRecordLabel.Text = "[READ-ONLY] " + Title + UserCode + " - " + UserDescription;

			// Record State 
			RecordState = eMaintRecordState.Read;
			IsUpdated = false;
		}
		#endregion

		#region Cancel
		/// <summary>
		/// A new record is discarded and the form returns to state None; a read or edited record is
		/// reloaded from the database through Fill, dropping unsaved changes.
		/// </summary>
		private void Cancel()
		{
			if (RecordState == 0 || RecordState == eMaintRecordState.Idle) return;

			if (RecordState == eMaintRecordState.New)
			{
				cClearXceedControls.Execute(this.Controls);
				cSetXceedControlsRecordState.Execute(this.Controls, false);
				Clear();
				return;
			}

			Fill(RecordID);
		}
		#endregion
		
		#region Delete - Save         
		/// <summary>
		/// Gives "delete LU_Maintenance where RecordID = 42" for key 42; T-SQL accepts delete
		/// without from.
		/// </summary>
		private ICommand DeleteLookUpTable()
		{
			// Build SQL
			StringBuilder sql = new StringBuilder();

			// SQL
			sql.Append("delete LU_Maintenance ");
			sql.Append("where RecordID = ");
			sql.Append(RecordID);

			// Return
			return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
		}

		/// <summary>
		/// The nine column names and the nine values must stay in the same order. RecordID goes in
		/// as a number, every other value through FormatVarchar, and the two dates through
		/// FormatDateDataType first.
		/// </summary>
		private ICommand SaveLookUpTable()
		{
			// Build SQL
			StringBuilder sql = new StringBuilder();

			// SQL
			sql.Append("insert into LU_Maintenance (");
			sql.Append("RecordID, ");
			sql.Append("UserCode, ");
			sql.Append("ValidateCode, ");
			sql.Append("UserDescription, ");
			sql.Append("ValidateDescription, ");
			sql.Append("LookUpNote, ");
			sql.Append("ValidFrom, ");
			sql.Append("ValidTo, ");
			sql.Append("LookUpID) ");
			sql.Append("values (");
			sql.Append(RecordID);
			sql.Append(",");
			sql.Append(cCommonMethods.FormatVarchar(UserCode));
			sql.Append(",");
			sql.Append(cCommonMethods.FormatVarchar(ValidateCode));
			sql.Append(",");
			sql.Append(cCommonMethods.FormatVarchar(UserDescription));
			sql.Append(",");
			sql.Append(cCommonMethods.FormatVarchar(ValidateDescription));
			sql.Append(",");
			sql.Append(cCommonMethods.FormatVarchar(LookUpNote));
			sql.Append(",");
			sql.Append(cCommonMethods.FormatVarchar(cCommonMethods.FormatDateDataType(ValidFrom)));
			sql.Append(",");
			sql.Append(cCommonMethods.FormatVarchar(cCommonMethods.FormatDateDataType(ValidTo)));
			sql.Append(",");
			sql.Append(cCommonMethods.FormatVarchar(MaintenanceLookUpID));
			sql.Append(")");			
									
			// Return
			return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
		}
		#endregion

		#region ProcessKeyPreview
		/// <summary>
		/// 0x100 is the Windows key-down message; Enter moves focus forward like Tab, and the
		/// message still goes on to the base handler.
		/// </summary>
		protected override bool ProcessKeyPreview(ref Message m)
		{
			if (m.Msg == 0x100 && (int)m.WParam == (int)Keys.Enter)
			{
				ProcessTabKey(true);
			}

			return base.ProcessKeyPreview(ref m);
		}
		#endregion
		
		#region Event Handling
		/// <summary>
		/// Restores the saved size and position for this user, then locks the inputs so nothing is
		/// editable before New or Edit.
		/// </summary>
		private void FormLoad_EventHandler(object sender, System.EventArgs e)
		{
			// Setup Screen Size, Position
			cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this, 100, 100);

			// Set Screen ReadOnly
			cSetXceedControlsRecordState.Execute(this.Controls, false);
		}

		private void Form_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				// Closing raises FormClosing, which stores the screen size and position.
				Close();
			}
		}

		/// <summary>
		/// Saves the current size and position for the user, which FormLoad restores the next time
		/// the form opens.
		/// </summary>
		private void FormClosing_EventHandler(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Keep Screen Size, Position
			cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);
		}
		#endregion

		#region ToolBar Event Handling
		private void tbFind_Click(object sender, SmartItemClickEventArgs e)
		{
			Find();
		}

		private void tbNew_Click(object sender, SmartItemClickEventArgs e)
		{
			New();
		}

		private void tbEdit_Click(object sender, SmartItemClickEventArgs e)
		{
			Edit();
		}

		/// <summary>
		/// Keep copies the controls into the properties, which Save then writes out.
		/// </summary>
		private void tbSave_Click(object sender, SmartItemClickEventArgs e)
		{
			Keep();

			Save();
		}

		private void tbCancel_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Cancel();
		}
		#endregion

		#region MaintenanceInterchange Event Handling
		/// <summary>
		/// Marks the form dirty when the interchange control reports a list change.
		/// </summary>
		private void maintenanceInterchange1_MaintenanceMultipleListChanged()
		{
			// Dirty
			IsUpdated = true;
		}
		#endregion

		#region MaintenanceInput Event Handling
		private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
		{
		}

		private void MaintenanceInputValueChanged_EventHandler(string value)
		{
			// Dirty Indicator
			IsUpdated = true;
		}

		/// <summary>
		/// The test reads the ValidateCode property, not the box, and that property changes only in
		/// Fill, Keep or Clear. In a new record, typing "abc" as the display code therefore copies
		/// "abc" into the validation code box on every change.
		/// </summary>
		private void mibUserDisplayCode_MaintenanceInputValueChanged(string value)
		{
			// Dirty
			IsUpdated = true;

			// Validation Code
			if (ValidateCode.Length == 0)
			{
				mibValidationCode.InputText = mibUserDisplayCode.InputText;
			}
		}

		/// <summary>
		/// Rewrites its own box in upper case, so "abc" typed or mirrored here shows as "ABC".
		/// </summary>
		private void mibValidationCode_MaintenanceInputValueChanged(string value)
		{
			// Dirty
			IsUpdated = true;

			// Uppercase
			mibValidationCode.InputText = mibValidationCode.InputText.ToUpper();
		}

		/// <summary>
		/// Works like the display-code handler: while the ValidateDescription property is empty,
		/// the user description is mirrored into the default description box; a record read with a
		/// default description stops the mirroring.
		/// </summary>
		private void mibUserDescription_MaintenanceInputValueChanged(string value)
		{
			// Dirty
			IsUpdated = true;

			// Default Description
			if (ValidateDescription.Length == 0)
			{
				mibDefaultDescription.InputText = mibUserDescription.InputText;
			}
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Lays out the toolbar, the left panel of labels and input boxes, a fixed splitter and the
		/// hidden right panel; the F-key hints are only tooltip text.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fMaintenanceLookUp));
			this.stbWinRecsMenu = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.tbFind = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.tbNew = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.tbEdit = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.tbSave = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.tbCancel = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.tbVerify = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.tbReports = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.separatorTool2 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.tbRecordLabel = new Xceed.SmartUI.Controls.ToolBar.LabelTool("Look Up");
			this.panel2 = new System.Windows.Forms.Panel();
			this.lblInterfaceOut = new System.Windows.Forms.Label();
			this.wbtnProfileLinks = new Xceed.Editors.WinButton();
			this.lblValidTo = new System.Windows.Forms.Label();
			this.lblValidFrom = new System.Windows.Forms.Label();
			this.lblLookUpNote = new System.Windows.Forms.Label();
			this.lblUserDescription = new System.Windows.Forms.Label();
			this.lblDefaultDescription = new System.Windows.Forms.Label();
			this.lblValidationCode = new System.Windows.Forms.Label();
			this.lblUserDisplayCode = new System.Windows.Forms.Label();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel1 = new System.Windows.Forms.Panel();
			this.maintenanceInterchange1 = new MaintenanceInterchange();
			this.mibInterfaceOut = new MaintenanceInputBox();
			this.mibValidTo = new MaintenanceInputBox();
			this.mibValidFrom = new MaintenanceInputBox();
			this.mibLookUpNote = new MaintenanceInputBox();
			this.mibDefaultDescription = new MaintenanceInputBox();
			this.mibUserDescription = new MaintenanceInputBox();
			this.mibValidationCode = new MaintenanceInputBox();
			this.mibUserDisplayCode = new MaintenanceInputBox();
			((System.ComponentModel.ISupportInitialize)(this.stbWinRecsMenu)).BeginInit();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// stbWinRecsMenu
			// 
			this.stbWinRecsMenu.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
				this.tbFind,
				this.tbNew,
				this.tbEdit,
				this.tbSave,
				this.tbCancel,
				this.tbVerify,
				this.tbReports,
				this.separatorTool2,
				this.tbRecordLabel});
			this.stbWinRecsMenu.Location = new System.Drawing.Point(0, 0);
			this.stbWinRecsMenu.Name = "stbWinRecsMenu";
			this.stbWinRecsMenu.Size = new System.Drawing.Size(828, 42);
			this.stbWinRecsMenu.TabIndex = 17;
			this.stbWinRecsMenu.Text = "stbWinRecsMenu";
			this.stbWinRecsMenu.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.WindowsClassic;
			// 
			// tbFind
			// 
			this.tbFind.Image = ((System.Drawing.Image)(resources.GetObject("tbFind.Image")));
			this.tbFind.Name = "tool2";
			this.tbFind.ToolTipText = "Find [F4]";
			// 
			// tbNew
			// 
			this.tbNew.Image = ((System.Drawing.Image)(resources.GetObject("tbNew.Image")));
			this.tbNew.Name = "tool3";
			this.tbNew.ToolTipText = "New [F5]";
			// 
			// tbEdit
			// 
			this.tbEdit.Image = ((System.Drawing.Image)(resources.GetObject("tbEdit.Image")));
			this.tbEdit.Name = "tool4";
			this.tbEdit.ToolTipText = "Edit [F6]";
			// 
			// tbSave
			// 
			this.tbSave.Image = ((System.Drawing.Image)(resources.GetObject("tbSave.Image")));
			this.tbSave.Name = "tool5";
			this.tbSave.ToolTipText = "Save [F7]";
			// 
			// tbCancel
			// 
			this.tbCancel.Image = ((System.Drawing.Image)(resources.GetObject("tbCancel.Image")));
			this.tbCancel.Name = "tool6";
			this.tbCancel.ToolTipText = "Cancel [F8] ";
			// 
			// tbVerify
			// 
			this.tbVerify.Image = ((System.Drawing.Image)(resources.GetObject("tbVerify.Image")));
			this.tbVerify.Name = "tool8";
			this.tbVerify.ToolTipText = "Verify [F11]";
			// 
			// tbReports
			// 
			this.tbReports.Image = ((System.Drawing.Image)(resources.GetObject("tbReports.Image")));
			this.tbReports.Name = "tool9";
			this.tbReports.ToolTipText = "Reports  [F10]";
			// 
			// separatorTool2
			// 
			this.separatorTool2.Name = "separatorTool2";
			// 
			// tbRecordLabel
			// 
			this.tbRecordLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbRecordLabel.Name = "lblEnvironmentTool";
			this.tbRecordLabel.Text = "Look Up";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.maintenanceInterchange1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(317, 42);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(511, 523);
			this.panel2.TabIndex = 19;
			this.panel2.Visible = false;
			// 
			// lblInterfaceOut
			// 
			this.lblInterfaceOut.AutoSize = true;
			this.lblInterfaceOut.Location = new System.Drawing.Point(16, 218);
			this.lblInterfaceOut.Name = "lblInterfaceOut";
			this.lblInterfaceOut.Size = new System.Drawing.Size(69, 13);
			this.lblInterfaceOut.TabIndex = 14;
			this.lblInterfaceOut.Text = "Interface Out";
			this.lblInterfaceOut.Visible = false;
			// 
			// wbtnProfileLinks
			// 
			this.wbtnProfileLinks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.wbtnProfileLinks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.wbtnProfileLinks.Image = ((System.Drawing.Image)(resources.GetObject("wbtnProfileLinks.Image")));
			this.wbtnProfileLinks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.wbtnProfileLinks.Location = new System.Drawing.Point(186, 3);
			this.wbtnProfileLinks.Margins = new Xceed.Editors.Margins(5, 12, 0, 5);
			this.wbtnProfileLinks.Name = "wbtnProfileLinks";
			this.wbtnProfileLinks.Size = new System.Drawing.Size(122, 35);
			this.wbtnProfileLinks.TabIndex = 16;
			this.wbtnProfileLinks.Text = "Profile Links";
			this.wbtnProfileLinks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.wbtnProfileLinks.Visible = false;
			// 
			// lblValidTo
			// 
			this.lblValidTo.AutoSize = true;
			this.lblValidTo.Location = new System.Drawing.Point(16, 192);
			this.lblValidTo.Name = "lblValidTo";
			this.lblValidTo.Size = new System.Drawing.Size(46, 13);
			this.lblValidTo.TabIndex = 12;
			this.lblValidTo.Text = "Valid To";
			// 
			// lblValidFrom
			// 
			this.lblValidFrom.AutoSize = true;
			this.lblValidFrom.Location = new System.Drawing.Point(16, 168);
			this.lblValidFrom.Name = "lblValidFrom";
			this.lblValidFrom.Size = new System.Drawing.Size(56, 13);
			this.lblValidFrom.TabIndex = 10;
			this.lblValidFrom.Text = "Valid From";
			// 
			// lblLookUpNote
			// 
			this.lblLookUpNote.AutoSize = true;
			this.lblLookUpNote.Location = new System.Drawing.Point(16, 144);
			this.lblLookUpNote.Name = "lblLookUpNote";
			this.lblLookUpNote.Size = new System.Drawing.Size(74, 13);
			this.lblLookUpNote.TabIndex = 8;
			this.lblLookUpNote.Text = "Look Up Note";
			// 
			// lblUserDescription
			// 
			this.lblUserDescription.AutoSize = true;
			this.lblUserDescription.Location = new System.Drawing.Point(16, 96);
			this.lblUserDescription.Name = "lblUserDescription";
			this.lblUserDescription.Size = new System.Drawing.Size(85, 13);
			this.lblUserDescription.TabIndex = 4;
			this.lblUserDescription.Text = "User Description";
			// 
			// lblDefaultDescription
			// 
			this.lblDefaultDescription.AutoSize = true;
			this.lblDefaultDescription.Location = new System.Drawing.Point(16, 120);
			this.lblDefaultDescription.Name = "lblDefaultDescription";
			this.lblDefaultDescription.Size = new System.Drawing.Size(97, 13);
			this.lblDefaultDescription.TabIndex = 6;
			this.lblDefaultDescription.Text = "Default Description";
			// 
			// lblValidationCode
			// 
			this.lblValidationCode.AutoSize = true;
			this.lblValidationCode.Location = new System.Drawing.Point(16, 72);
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
			this.splitter1.Enabled = false;
			this.splitter1.Location = new System.Drawing.Point(314, 42);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 523);
			this.splitter1.TabIndex = 20;
			this.splitter1.TabStop = false;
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
			this.panel1.Location = new System.Drawing.Point(0, 42);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(314, 523);
			this.panel1.TabIndex = 18;
			// 
			// maintenanceInterchange1
			// 
			this.maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.maintenanceInterchange1.Location = new System.Drawing.Point(0, 0);
			this.maintenanceInterchange1.Name = "maintenanceInterchange1";
			this.maintenanceInterchange1.Size = new System.Drawing.Size(511, 523);
			this.maintenanceInterchange1.TabIndex = 0;
			// 
			// mibInterfaceOut
			// 
			this.mibInterfaceOut.BackColor = System.Drawing.SystemColors.Window;
			this.mibInterfaceOut.InputText = "";
			this.mibInterfaceOut.Location = new System.Drawing.Point(121, 214);
			this.mibInterfaceOut.MaintenanceInputProperty = null;
			this.mibInterfaceOut.MaxLength = 0;
			this.mibInterfaceOut.Name = "mibInterfaceOut";
			this.mibInterfaceOut.Size = new System.Drawing.Size(187, 20);
			this.mibInterfaceOut.TabIndex = 15;
			this.mibInterfaceOut.TagText = "";
			this.mibInterfaceOut.Visible = false;
			// 
			// mibValidTo
			// 
			this.mibValidTo.BackColor = System.Drawing.SystemColors.Window;
			this.mibValidTo.InputText = "";
			this.mibValidTo.Location = new System.Drawing.Point(121, 188);
			this.mibValidTo.MaintenanceInputProperty = null;
			this.mibValidTo.MaxLength = 0;
			this.mibValidTo.Name = "mibValidTo";
			this.mibValidTo.Size = new System.Drawing.Size(187, 20);
			this.mibValidTo.TabIndex = 13;
			this.mibValidTo.TagText = "";
			// 
			// mibValidFrom
			// 
			this.mibValidFrom.BackColor = System.Drawing.SystemColors.Window;
			this.mibValidFrom.InputText = "";
			this.mibValidFrom.Location = new System.Drawing.Point(121, 164);
			this.mibValidFrom.MaintenanceInputProperty = null;
			this.mibValidFrom.MaxLength = 0;
			this.mibValidFrom.Name = "mibValidFrom";
			this.mibValidFrom.Size = new System.Drawing.Size(187, 20);
			this.mibValidFrom.TabIndex = 11;
			this.mibValidFrom.TagText = "";
			// 
			// mibLookUpNote
			// 
			this.mibLookUpNote.BackColor = System.Drawing.SystemColors.Window;
			this.mibLookUpNote.InputText = "";
			this.mibLookUpNote.Location = new System.Drawing.Point(121, 140);
			this.mibLookUpNote.MaintenanceInputProperty = null;
			this.mibLookUpNote.MaxLength = 0;
			this.mibLookUpNote.Name = "mibLookUpNote";
			this.mibLookUpNote.Size = new System.Drawing.Size(187, 20);
			this.mibLookUpNote.TabIndex = 9;
			this.mibLookUpNote.TagText = "";
			// 
			// mibDefaultDescription
			// 
			this.mibDefaultDescription.BackColor = System.Drawing.SystemColors.Window;
			this.mibDefaultDescription.InputText = "";
			this.mibDefaultDescription.Location = new System.Drawing.Point(121, 116);
			this.mibDefaultDescription.MaintenanceInputProperty = null;
			this.mibDefaultDescription.MaxLength = 0;
			this.mibDefaultDescription.Name = "mibDefaultDescription";
			this.mibDefaultDescription.Size = new System.Drawing.Size(187, 20);
			this.mibDefaultDescription.TabIndex = 7;
			this.mibDefaultDescription.TagText = "";
			// 
			// mibUserDescription
			// 
			this.mibUserDescription.BackColor = System.Drawing.SystemColors.Window;
			this.mibUserDescription.InputText = "";
			this.mibUserDescription.Location = new System.Drawing.Point(121, 92);
			this.mibUserDescription.MaintenanceInputProperty = null;
			this.mibUserDescription.MaxLength = 0;
			this.mibUserDescription.Name = "mibUserDescription";
			this.mibUserDescription.Size = new System.Drawing.Size(187, 20);
			this.mibUserDescription.TabIndex = 5;
			this.mibUserDescription.TagText = "";
			// 
			// mibValidationCode
			// 
			this.mibValidationCode.BackColor = System.Drawing.SystemColors.Window;
			this.mibValidationCode.InputText = "";
			this.mibValidationCode.Location = new System.Drawing.Point(121, 68);
			this.mibValidationCode.MaintenanceInputProperty = null;
			this.mibValidationCode.MaxLength = 0;
			this.mibValidationCode.Name = "mibValidationCode";
			this.mibValidationCode.Size = new System.Drawing.Size(187, 20);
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
			this.mibUserDisplayCode.Size = new System.Drawing.Size(187, 20);
			this.mibUserDisplayCode.TabIndex = 1;
			this.mibUserDisplayCode.TagText = "";
			// 
			// fMaintenanceLookUp
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(828, 565);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.stbWinRecsMenu);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MinimizeBox = false;
			this.Name = "fMaintenanceLookUp";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "WinRecs Maintenance";
			((System.ComponentModel.ISupportInitialize)(this.stbWinRecsMenu)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
