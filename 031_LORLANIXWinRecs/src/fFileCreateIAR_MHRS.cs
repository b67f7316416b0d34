/*
 * Runs one IAR MHRS submission batch from settings to output file. The settings control
 * (fc_Control) holds and validates the batch settings, and the data control (fc_Data) loads the
 * batch rows, counts and batch key. Batch verify passes each row to cBatchVerify with one of five
 * modules, chosen by the row's AppID, and gathers the results in BatchFileMessages. File create
 * reloads the settings, verifies in create mode, checks the record counts, writes each row's
 * "Data" column as one line of the file, runs the batch record commands and then advances the
 * sequence number and submission ID. When verify leaves messages, picking one opens that record in
 * a module window with shared tool windows for editing, verifying and saving. The Load handler
 * must run Build before any module lookup, because Modules is empty until then.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.FileCreate;
using LORLANIX.ModuleManagement;
using LORLANIX.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// KeyPreview is set in InitializeComponent, so the form's KeyDown handler receives the
	/// function keys even while a child control has focus.
	/// </summary>
	public class fFileCreateIAR_MHRS : Form
	{
		/// <summary>
		/// The seven tool windows are created once in the constructor and docked in pnlTools. Each
		/// is filled for the current Module through CreateSubTool, ActivateSubTool or ShowSubTool.
		/// The menu handlers call HideTools before making one of them visible, so one is shown at a
		/// time.
		/// </summary>
		private MessageToolWindow messageToolWindow;
		private VisitHistoryToolWindow visitHistoryToolWindow;
		private GrouperToolWindow grouperToolWindow;
		private FieldAuditToolWindow fieldAuditToolWindow;
		private RecordHistoryToolWindow recordHistoryToolWindow;
		private InterchangeHistoryToolWindow interchangeHistoryToolWindow;
		private FileCreateHistoryToolWindow fileCreateHistoryToolWindow;

		private IContainer components;
		private ToolStrip tsEMT;
		private ToolStripButton tsbBatchVerify;
		private ToolStripButton tsbFileCreate;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripButton tsbBatchReport;
		private ToolStripSeparator toolStripSeparator3;
		private Panel pnlLeft;
		private Panel pnlSummary;
		private Panel pnlSettings;
		/// <summary>
		/// fc_Control owns BatchFileSettings and raises FileSettingsReset. fc_Data owns the loaded
		/// batch DataSet, the record counts, the batch key and the batch record commands.
		/// </summary>
		private FC_IAR_MHRS_CIHI_File fc_Control;
		private FC_IAR_MHRS_CIHI_FileData fc_Data;
		private ToolStripButton tsbChkLock;
		private ToolStripButton tsbClrLock;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton tsbReset;
		private Panel pnlStatus;
		private SplitContainer spcMessages;
		private BatchFileMessageList batchFileMessageList;
		private SplitContainer spcModule;
		private ToolStrip toolStrip1;
		private ToolStripButton tbSave;
		private ToolStripButton tbCancel;
		private ToolStripLabel tlStatus;
		private ProgressBar progressBar;
		private Label lblProgress;
		private Panel pnlModule;
		private ToolStripButton tbVerify;
		private ToolStripButton tbReports;
		private Panel pnlTools;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripDropDownButton tbTools;
		private ToolStripMenuItem tmuMessageList;
		private ToolStripMenuItem tmuChartInfo;
		private ToolStripMenuItem tmuVisitH;
		private ToolStripMenuItem tmuAssessLinks;
		private ToolStripMenuItem tmuVolumeList;
		private ToolStripMenuItem tmuRequestHist;
		private ToolStripMenuItem tmuDefHist;
		private ToolStripMenuItem tmuChartDef;
		private ToolStripMenuItem tmuGrouper;
		private ToolStripMenuItem tmuZENVAFENRegister;
		private ToolStripMenuItem tmuChartAct;
		private ToolStripMenuItem tmuFieldAuditHist;
		private ToolStripMenuItem tmuRecordHist;
		private ToolStripMenuItem tmuInterfaceHist;
		private ToolStripMenuItem tmuFileHist;
		private ToolStripMenuItem tmuFieldDef;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripButton tsbWorkStandard;




		/// <summary>
		/// Wires the menus and events and adds the tool windows. The five modules are not created
		/// here but in Build, which the Load handler calls, so Modules stays empty until the form
		/// loads.
		/// </summary>
		public fFileCreateIAR_MHRS(ICoreController coreController, cBatchFileSettings batchFileSettings)
		{
			InitializeComponent();

			IsWorkStandard = false;

			// Stays null until LoadFileSettings loads a batch. ExecuteVerify calls Clear on it,
			// and both of its paths reach that call only after a successful LoadFileSettings.
			BatchFileMessages = null;

			CoreController = coreController;
			LoadBatchFileSettings = batchFileSettings;

			Modules = new Dictionary<eModuleID, IModule>();
			Module = null;

			// Collects one string per output line. CreateFileCIHI clears it first, so a retried
			// create never carries lines over from an earlier attempt.
			FileContentsCIHI = new List<string>();

			//Module Tool Control flags
			IsModuleControlLoadedA = false;
			IsModuleControlLoadedS = false;
			IsModuleControlLoadedC = false;
			IsModuleControlLoadedQ = false;
			IsModuleControlLoadedD = false;

			IStringResource stringResource = coreController.CoreControlDetail.StringResource;

			Text = " WinRecs Tools - IAR MHRS File Create - Submission ";

			// Clear Lock is shown to LORLANIXCoder users, or to anyone whose ClearRecordLock
			// profile element is exactly the string "1".
			tsbClrLock.Visible = CoreController.CoreControlDetail.User.IsLORLANIXCoder ||
				CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ClearRecordLock) == "1";

			tsbReset.Visible = CoreController.CoreControlDetail.User.IsLORLANIXCoder;

			tsbWorkStandard.Enabled = false;

			tlStatus.Visible = false;

			tmuMessageList.Text = stringResource[eStringResourceMenus.ViewMessageList];
			tmuChartInfo.Text = stringResource[eStringResourceMenus.ViewChartList];
			tmuVisitH.Text = stringResource[eStringResourceMenus.ViewVisitHistory];
			tmuAssessLinks.Text = stringResource[eStringResourceMenus.ViewAssessLink];
			tmuVolumeList.Text = stringResource[eStringResourceMenus.ViewVolumeList];
			tmuRequestHist.Text = stringResource[eStringResourceMenus.ViewRequestHistory];
			tmuDefHist.Text = stringResource[eStringResourceMenus.ViewDeficiencyHistory];
			tmuChartDef.Text = stringResource[eStringResourceMenus.ViewChartDeficiency];
			tmuGrouper.Text = stringResource[eStringResourceMenus.ViewGrouper];
			tmuZENVAFENRegister.Text = stringResource[eStringResourceMenus.ViewCancerRegistion];
			tmuChartAct.Text = stringResource[eStringResourceMenus.ViewChartActivity];
			tmuFieldAuditHist.Text = stringResource[eStringResourceMenus.ViewFieldAudit];
			tmuRecordHist.Text = stringResource[eStringResourceMenus.ViewRecordHistory];
			tmuInterfaceHist.Text = stringResource[eStringResourceMenus.ViewInterchangeHistory];
			tmuFileHist.Text = stringResource[eStringResourceMenus.ViewFileCreateHistory];
			tmuFieldDef.Text = stringResource[eStringResourceMenus.ViewFieldDefinition];

			// The record update history entry shows only when the AccessUpdateHistory profile
			// element parses as true.
			tmuRecordHist.Visible = cCommonMethods.ParseBoolean(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessUpdateHistory)); //Hide the record update menu option

			//Hide the Menu options for unauthorized screens
			if (coreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartLocator][eOperation.Read] == eOperationAccess.No)
			{
				tmuChartAct.Visible = false;
			}

			if (coreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartDeficiency][eOperation.Read] == eOperationAccess.No)
			{
				tmuDefHist.Visible = false;
				tmuChartDef.Visible = false;
			}

			if (coreController.CoreControlDetail.UserModuleOperations[eModuleID.ReleaseInformation][eOperation.Read] == eOperationAccess.No)
			{
				tmuRequestHist.Visible = false;
				tmuChartDef.Visible = false;
			}

			// These assignments run after the access checks above and set Visible to false
			// whatever their outcome. So these nine entries stay hidden, and only the entries with
			// click handlers wired below can appear.
			tmuChartInfo.Visible = false;
			tmuAssessLinks.Visible = false;
			tmuVolumeList.Visible = false;
			tmuRequestHist.Visible = false;
			tmuDefHist.Visible = false;
			tmuChartDef.Visible = false;
			tmuZENVAFENRegister.Visible = false;
			tmuChartAct.Visible = false;
			tmuFieldDef.Visible = false;

			// Every handler is attached after InitializeComponent has created the controls.
			// Attaching earlier would hit null fields.
			Load += FormLoad_EventHandler;
			KeyDown += FormKeyDown_EventHandler;
			FormClosing += FormClosing_EventHandler;

			tsbBatchVerify.Click += tsbBatchVerify_Click;
			tsbFileCreate.Click += tsbFileCreate_Click;
			tsbBatchReport.Click	+= tsbBatchReport_Click;
			tsbChkLock.Click += tsbChkLock_Click;
			tsbClrLock.Click += tsbClrLock_Click;
			tsbReset.Click += tsbReset_Click;
			tsbWorkStandard.Click += tsbWorkStandard_Click;

			tbSave.Click += tbSave_Click;
			tbCancel.Click += tbCancel_Click;
			tbVerify.Click += tbVerify_Click;
			tbReports.Click += tbReports_Click;

			tmuMessageList.Click += tmuMessageList_Click;
			tmuVisitH.Click += tmuVisitH_Click;
			tmuGrouper.Click += tmuGrouper_Click;
			tmuFieldAuditHist.Click += tmuFieldAuditHist_Click;
			tmuRecordHist.Click += tmuRecordHist_Click;
			tmuInterfaceHist.Click += tmuInterfaceHist_Click;
			tmuFileHist.Click += tmuFileHist_Click;

			// When the settings control resets, the handler re-enables both batch buttons and
			// discards the loaded batch, its messages and the opened modules.
			fc_Control.FileSettingsReset += fc_Control_FileSettingsReset;

			batchFileMessageList.BatchFileMessageRecordSelect += batchFileMessageList_BatchFileMessageRecordSelect;

			// Creating the tool windows here makes them exist before any menu handler, CreateTools
			// or ActivateTools touches them.
			AddToolMessages();
			AddToolVisitHistory();
			AddToolGrouper();
			AddToolFieldAudit();
			AddToolRecordHistory();
			AddToolInterchangeHistory();
			AddToolFileCreateHistory();
			HideTools();
		}

		//Public Various
		public bool IsWorkStandard { get; private set; }

		//Public File Create
		public cBatchFileMessages BatchFileMessages { get; private set; }

		//Private
		private ICoreController CoreController { get; set; }

		//Private Various
		private cBatchFileSettings LoadBatchFileSettings { get; set; }

		//Private File Create
		private Dictionary<eModuleID, IModule> Modules { get; set; }

		/// <summary>
		/// The module whose record is being worked on. SetModule assigns it, LoadModule,
		/// BatchVerify and CloseModules switch it, and every record and tool action returns early
		/// while it is null.
		/// </summary>
		private IModule Module { get; set; }

		/// <summary>
		/// The lines written to the submission file.
		/// </summary>
		private List<string> FileContentsCIHI { get; set; }

		//Module Tool Control flags
		private bool IsModuleControlLoadedA { get; set; }

		/// <summary>
		/// Each flag records that LoadModule has already built the ModuleSubToolWindow and
		/// sub-tools for that module. CloseModules closes only the modules whose flag is set.
		/// </summary>
		private bool IsModuleControlLoadedS { get; set; }

		private bool IsModuleControlLoadedC { get; set; }

		private bool IsModuleControlLoadedQ { get; set; }

		private bool IsModuleControlLoadedD { get; set; }

		//============================================================================================
		// FILE CREATE METHODS - BUILD
		//============================================================================================
		private void Build()
		{
			//Set up modules
			Modules.Add(eModuleID.CurrentMHRSA, CoreController.CreateModule(eModuleOwner.FileCreateBatch, CoreController.CoreControlDetail.User.UserProfile.RoleID, eModuleID.CurrentMHRSA));
			// All five modules are created with the FileCreateBatch owner and the user's role ID.
			// Dictionary.Add throws on a duplicate key, so Build can run only once per form, which
			// holds because only the Load handler calls it.
			Modules.Add(eModuleID.CurrentMHRSS, CoreController.CreateModule(eModuleOwner.FileCreateBatch, CoreController.CoreControlDetail.User.UserProfile.RoleID, eModuleID.CurrentMHRSS));
			Modules.Add(eModuleID.CurrentMHRSC, CoreController.CreateModule(eModuleOwner.FileCreateBatch, CoreController.CoreControlDetail.User.UserProfile.RoleID, eModuleID.CurrentMHRSC));
			Modules.Add(eModuleID.CurrentMHRSQ, CoreController.CreateModule(eModuleOwner.FileCreateBatch, CoreController.CoreControlDetail.User.UserProfile.RoleID, eModuleID.CurrentMHRSQ));
			Modules.Add(eModuleID.CurrentMHRSD, CoreController.CreateModule(eModuleOwner.FileCreateBatch, CoreController.CoreControlDetail.User.UserProfile.RoleID, eModuleID.CurrentMHRSD));
			// No module is current after Build. The first record selection or batch verify row
			// picks one.
			Module = null;

			fc_Control.Initialize(CoreController, LoadBatchFileSettings);
		}

		/// <summary>
		/// Maps each of the five MHRS module IDs to its instance built in Build. Any other ID, such
		/// as the None that ParseEnum gives for an unreadable AppID, leaves Module null.
		/// </summary>
		private void SetModule(eModuleID moduleID)
		{
			if (moduleID == eModuleID.CurrentMHRSA) { Module = Modules[eModuleID.CurrentMHRSA]; return; }
			if (moduleID == eModuleID.CurrentMHRSS) { Module = Modules[eModuleID.CurrentMHRSS]; return; }
			if (moduleID == eModuleID.CurrentMHRSC) { Module = Modules[eModuleID.CurrentMHRSC]; return; }
			if (moduleID == eModuleID.CurrentMHRSQ) { Module = Modules[eModuleID.CurrentMHRSQ]; return; }
			if (moduleID == eModuleID.CurrentMHRSD) { Module = Modules[eModuleID.CurrentMHRSD]; return; }

			Module = null;
		}

		//============================================================================================
		// FILE CREATE METHODS - VERIFY
		//============================================================================================
		private bool ExecuteVerify(bool isCreate)
		{
			//re-verify record if defaults have been updated
			fc_Control.CheckCompleteReverify();

			// Each batch action starts with the login status check and stops if it fails.
			if (!cCheckLogInStatus.GetInstance().Execute())
			{
				return false;
			}

			// tsbBatchVerify.Enabled also marks a verify or file create as in progress. It is
			// switched off during the run, and Application.DoEvents in the progress updates can
			// dispatch a Shift+F11 or F12 keypress, so this check stops a nested run.
			if (!tsbBatchVerify.Enabled)
			{
				return false;
			}

			// In create mode ExecuteFile has already called LoadFileSettings(true), so the
			// settings are loaded again only for a plain verify.
			if (!isCreate && !LoadFileSettings(isCreate))
			{
				return false;
			}
			if (fc_Data.BatchDataSet == null)
			{
				return false;
			}
			tsbBatchVerify.Enabled = false;
			BatchFileMessages.Clear();
			progressBar.Value = 0;
			// Maximum is the data control's verify count. UpdateProgressBarVerify clamps to it if
			// more rows than that are looped.
			progressBar.Maximum = fc_Data.CountVerify;
			bool isSuccessful = BatchVerify(isCreate);
			tsbBatchVerify.Enabled = true;
			if (isSuccessful)
			{
				lblProgress.Text = "Verify Complete";
			}
			return isSuccessful;
		}

		/// <summary>
		/// Verifies every row of the batch's first table. The row's AppID selects the module,
		/// IsValid and IsCustomValid give its earlier verify state (Idle if unreadable), and
		/// RecordID names the record. It then reduces the gathered messages to Pass, Warn, Error or
		/// LORLANIXCoder, asks in create mode whether to review, and returns true only when
		/// creation may go on.
		/// </summary>
		private bool BatchVerify(bool isCreate)
		{
			int progress = 0;
			foreach (DataRow item in fc_Data.BatchDataSet.Tables[0].Rows)
			{
				// The batch key string is parsed again for each row. The Guid constructor throws
				// FormatException if the string is not a valid GUID.
				Guid newBatchKey = new Guid(fc_Data.BatchKey);
				eModuleID moduleID = cCommonMethods.ParseEnum(item["AppID"].ToString(), eModuleID.None);
				SetModule(moduleID);
				Module.IsBatchVerify = true;
				cVerifyType verifyType = new cVerifyType(cCommonMethods.ParseEnum(item["IsValid"].ToString(), eVerifyType.Idle), cCommonMethods.ParseEnum(item["IsCustomValid"].ToString(), eVerifyType.Idle));
				cBatchVerify.Execute(newBatchKey, verifyType, fc_Control.BatchFileSettings, BatchFileMessages, Module, cCommonMethods.ParseLong(item["RecordID"].ToString()));
				UpdateProgressBarVerify(++progress);
			}
			fc_Data.SetBatchValidCount();

			// Example: a non-coder user with system None and EMT EMT_Warning gets Warn. With EMT
			// EMT_Error instead, the result is Error. A LORLANIXCoder user with any non-None major
			// type gets LORLANIXCoder, and a batch with no messages stays Pass.
			eVerifyFile verifyFile = eVerifyFile.Pass;

			if (CoreController.CoreControlDetail.User.IsLORLANIXCoder)
			{
				if (BatchFileMessages.MajorMessageTypeSystem != eMessageType.None || BatchFileMessages.MajorMessageTypeEMT != eMessageType.None)
				{
					verifyFile = eVerifyFile.LORLANIXCoder;
				}
			}
			else if (BatchFileMessages.MajorMessageTypeSystem == eMessageType.Warning || BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Warning)
			{
				verifyFile = eVerifyFile.Warn;
			}
			else if (BatchFileMessages.MajorMessageTypeSystem == eMessageType.Error || BatchFileMessages.MajorMessageTypeSystem == eMessageType.Critical || BatchFileMessages.MajorMessageTypeEMT == eMessageType.Error || BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Error)
			{
				verifyFile = eVerifyFile.Error;
			}

			// In create mode, answering No returns true, so the file is still created despite the
			// messages. Answering Yes falls through to show the message list and return false,
			// which stops creation.
			if (isCreate)
			{
				if (verifyFile == eVerifyFile.LORLANIXCoder)
				{
					if (cShowMessageWindow.Execute(eMessageType.Question, "There are messages in this batch. Would you like to review?") == eMessageResponse.NO)
					{
						return true;
					}
				}
				else if (verifyFile == eVerifyFile.Warn)
				{
					if (cShowMessageWindow.Execute(eMessageType.Question, "There are warning messages in this batch. Would you like to review the warnings?") == eMessageResponse.NO)
					{
						return true;
					}
				}
				else if (verifyFile == eVerifyFile.Error)
				{
					if (cShowMessageWindow.Execute(eMessageType.Question, "There are error messages in this batch. The file will be created, but only with verified records. Would you like to review the errors?") == eMessageResponse.NO)
					{
						return true;
					}	
				}
			}

			// A clean batch returns here without building the message list.
			if (verifyFile == eVerifyFile.Pass)
			{
				return true;
			}

			// Fills the message list with the batch messages so a record can be opened from it,
			// and enables the standard environment button only when there is at least one message.
			lblProgress.Text = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.BatchErrorWarnFound];
			batchFileMessageList.Build(CoreController, BatchFileMessages);
			tsbWorkStandard.Enabled = BatchFileMessages.Count > 0;
			return false;
		}

		//============================================================================================
		// FILE CREATE METHODS - FILE
		//============================================================================================
		private bool ExecuteFile()
		{
			if (!cCheckLogInStatus.GetInstance().Execute())
			{
				return false;
			}

			// Both batch buttons must be enabled, so F12 is ignored during a verify or create and
			// after a successful create until the settings are reset.
			if (!tsbFileCreate.Enabled || !tsbBatchVerify.Enabled)
			{
				return false;
			}

			// Settings are synced and loaded in create mode before the verify, and that verify
			// skips its own load.
			if (!LoadFileSettings(true))
			{
				return false;
			}

			if (!ExecuteVerify(true))
			{
				return false;
			}

			// Stops when the counts leave nothing to submit. ValidRecordCount tells the user why.
			if (!ValidRecordCount())
			{
				return false;
			}

			// On success these stay disabled until fc_Control raises FileSettingsReset. They are
			// switched back on only if writing the file fails.
			tsbBatchVerify.Enabled = false;
			tsbFileCreate.Enabled = false;


			string fileFolderPath = fc_Control.BatchFileSettings.FileFolder;
			// The file name is built from clinic year, batch year, batch period, institution
			// display and sequence number. It is stored at index 0 and read back to join with the
			// folder using a backslash.
			fc_Control.BatchFileSettings.SetFileName(0, cGetFileNameCIHI_IAR_MHRS.Execute(fc_Control.BatchFileSettings.ClinicYear, fc_Control.BatchFileSettings.BatchYear, fc_Control.BatchFileSettings.BatchPeriod, fc_Control.BatchFileSettings.InstitutionDisplay, fc_Control.BatchFileSettings.SequenceNumber));
			string filePath = fileFolderPath + "\\" + fc_Control.BatchFileSettings.GetFileName(0);
			// If the content cannot be read, nothing has been changed in the database, so the
			// buttons are restored and the user may try again.
			if (!CreateFileCIHI(filePath))
			{
				tsbBatchVerify.Enabled = true;
				tsbFileCreate.Enabled = true;
				return false;
			}

			// The batch record commands, sequence number and submission ID updates run only after
			// the file is written. A failed write leaves all of them untouched.
			ICommands commands = fc_Data.BatchRecordCommands();
			IDataAccess dataAccess = cDataAccess.GetInstance();
			dataAccess.ExecuteStatements(commands);

			fc_Control.BatchFileSettings.UpdateSequenceNumber();
			fc_Control.BatchFileSettings.UpdateIARSubmissionID();

			lblProgress.Text = "File Created";

			// Removes this user's MHRS batch lock for the batch's care type, institution and date
			// range once the file exists.
			cBatchLock.Delete(CoreController.CoreControlDetail.User.UserID, eModuleType.MHRS, fc_Control.BatchFileSettings.CareType, fc_Control.BatchFileSettings.InstitutionSystem, fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo);
			fc_Data.DisplayCreatedFiles(fileFolderPath, filePath);

			return true;
		}

		/// <summary>
		/// Syncs the settings in the given mode and then builds the batch key. The report, lock and
		/// reset buttons call it with isCreate false, and LoadFileSettings calls it before loading.
		/// </summary>
		private bool SetFileSettings(bool isCreate)
		{
			if (!fc_Control.SyncSettings(isCreate))
			{
				return false;
			}

			fc_Data.SetUpBatchKey();

			return true;
		}

		private bool LoadFileSettings(bool isCreate)
		{
			// Short-circuit order: sync first, then the warning checks, then the error checks. The
			// first failure stops the load, and the check that failed has already told the user.
			if (!SetFileSettings(isCreate) || !CheckFileSettingsWarn() || !CheckFileSettingsError())
			{
				return false;
			}

			eLoadFile loadFile;

			// An already loaded batch is synced to the current settings rather than loaded again.
			if (fc_Data.BatchLoaded)
			{
				loadFile = fc_Data.SyncBatchData(fc_Control.BatchFileSettings);
			}
			else
			{
				loadFile = fc_Data.LoadBatchData(CoreController, fc_Control.BatchFileSettings);
			}

			switch (loadFile)
			{
				case eLoadFile.Fail:
					return false;

				case eLoadFile.No:
					return false;

				case eLoadFile.CloseFile:
					CreateFileClose();
					return false;

				case eLoadFile.Grouper:
					return false;

				default:
					// A new message collection is bound to the current settings on every
					// successful load, replacing any messages from an earlier verify.
					BatchFileMessages = new cBatchFileMessages(fc_Control.BatchFileSettings);
					return true;
			}
		}

		/// <summary>
		/// Runs the access, folder, batch year, batch lock and record lock checks in order. The
		/// first check that fails returns false.
		/// </summary>
		private bool CheckFileSettingsError()
		{
			if (!cFileCreateCommon.ValidModuleAccess())
			{
				return false;
			}

			cFileCreateCommon.ValidModuleWriteAccess();

			if (!cFileCreateCommon.ValidPreferredFolder(fc_Control.BatchFileSettings))
			{
				return false;
			}

			if (!cFileCreateCommon.ValidBatchYear(fc_Control.BatchFileSettings.ClinicYear))
			{
				return false;
			}

			if (!cFileCreateCommon.ValidHasBatchLocks(CoreController.CoreControlDetail.User.UserID, eModuleType.MHRS, fc_Control.BatchFileSettings))
			{
				return false;
			}

			if (!cFileCreateCommon.ValidHasBatchRecordLocks(eModuleType.MHRS, fc_Control.BatchFileSettings))
			{
				return false;
			}

			//Mandatory for CIHI
			if (fc_Control.BatchFileSettings.OrganizationID.Length == 0 || fc_Control.BatchFileSettings.OrganizationName.Length == 0)
			{
				// CIHI output needs both the organization ID and name from the institution
				// profile, so an empty value in either one blocks the batch.
				cShowMessageWindow.Execute(eMessageType.Error, "The Organization ID and Name are mandatory. Please setup in instition profile");
				return false;
			}

			return true;
		}

		/// <summary>
		/// These checks gate only the first load. Once fc_Data reports the batch loaded, they are
		/// skipped.
		/// </summary>
		private bool CheckFileSettingsWarn()
		{
			if (fc_Data.BatchLoaded)
			{
				return true;
			}

			if (!cFileCreateCommon.ValidEditLibrary(fc_Control.BatchFileSettings))
			{
				return false;
			}

			if (!cFileCreateCommon.ValidIncludeSubmit(fc_Control.BatchFileSettings))
			{
				return false;
			}

			if (!cFileCreateCommon.ValidIsFileCreate(fc_Control.BatchFileSettings))
			{
				return false;
			}

			if (!cFileCreateCommon.ValidReverifyOption(fc_Control.BatchFileSettings))
			{
				return false;
			}

			if (!cFileCreateCommon.ValidEarlierDateRange(fc_Control.BatchFileSettings))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Rejects the batch when it is empty, or when it has no deletes and either has no inserts
		/// or corrections or, for a non-coder setting, has no valid records. Example: All=10,
		/// Delete=0, Insert=3, Correct=0, Valid=0 is rejected when the LORLANIXCoder setting is
		/// false and accepted when it is true. With Delete=1 it is accepted either way.
		/// </summary>
		private bool ValidRecordCount()
		{
			if (fc_Data.CountCurrentBatchAll == 0
				|| (
					fc_Data.CountDelete == 0 
					&& ((fc_Data.CountInsert == 0 && fc_Data.CountCorrect == 0) 
					|| (fc_Data.CountValid == 0 && !cCommonMethods.ParseBoolean(fc_Control.BatchFileSettings.LORLANIXCoder))
				))
			)
			{
				cShowMessageWindow.Execute(eMessageType.Information, "There are no valid records to submit within the selected criteria");
				return false;
			}
			return true;
		}

		/// <summary>
		/// Receives the full file path built by ExecuteFile. Returns false, without writing, when
		/// the batch content DataSet is null. Otherwise every row's line is collected and the file
		/// is written even if the table is empty.
		/// </summary>
		private bool CreateFileCIHI(string fileFolderPath)
		{
			FileContentsCIHI.Clear();

			DataSet fileContent = fc_Data.GetBatchFileContent();
			if (fileContent != null)
			{
				using (fileContent)
				{
					int rowCount = fileContent.Tables[0].Rows.Count;
					// The number of content rows is stored back on the data control.
					fc_Data.BatchRecordCount = rowCount;

					progressBar.Value = 0;
					progressBar.Maximum = rowCount;
					int progress = 0;

					foreach (DataRow row in fileContent.Tables[0].Rows)
					{
						CheckBatchRecordLineMHRS(row);
						UpdateProgressBarCreate(++progress);
					}
				}

				// The DataSet is disposed by now, but the lines were already copied into
				// FileContentsCIHI as strings.
				cCreateBatchFileStream.Execute(fileFolderPath, FileContentsCIHI);
			}

			return fileContent != null;
		}

		private bool CreateFileClose()
		{
			return true;
		}

		/// <summary>
		/// A null row is skipped. Otherwise the row's "Data" column becomes one file line, and
		/// DBNull.ToString gives an empty line.
		/// </summary>
		private void CheckBatchRecordLineMHRS(DataRow content)
		{
			if (content == null)
			{
				return;
			}

			FileContentsCIHI.Add(content["Data"].ToString());
		}

		/// <summary>
		/// ProgressBar.Value throws if it is set above Maximum, hence the clamp. Example: with
		/// Maximum 5, a sixth row shows 5. DoEvents repaints the bar and label during the loop and
		/// also dispatches pending input.
		/// </summary>
		private void UpdateProgressBarVerify(int progress)
		{
			if (progress > progressBar.Maximum)
			{
				progress = progressBar.Maximum;
			}

			lblProgress.Text = "Verifying...";
			progressBar.Value = progress;
			Application.DoEvents();
		}

		/// <summary>
		/// Same clamp and message pumping as the verify progress, with the label set for file
		/// writing.
		/// </summary>
		private void UpdateProgressBarCreate(int progress)
		{
			if (progress > progressBar.Maximum)
			{
				progress = progressBar.Maximum;
			}

			lblProgress.Text = "Processing...";
			progressBar.Value = progress;
			Application.DoEvents();
		}

		//============================================================================================
		// MODULE METHODS
		//============================================================================================
		private void HideModules()
		{
			foreach (Control control in pnlModule.Controls)
			{
				if (control is ModuleSubToolWindow)
				{
					control.Visible = false;
				}
			}
		}

		/// <summary>
		/// Shows the first module window whose module ID matches, after hiding all of them.
		/// </summary>
		private void ShowModule(eModuleID moduleID)
		{
			HideModules();
			foreach (Control control in pnlModule.Controls)
			{
				if ((control is ModuleSubToolWindow) && ((ModuleSubToolWindow)control).Module.ModuleElement.ModuleID == moduleID)
				{
					control.Visible = true;
					break;
				}
			}
		}

		/// <summary>
		/// Focuses the matching module window and then asks it to put input focus on its first
		/// field.
		/// </summary>
		private void FocusModule(eModuleID moduleID)
		{
			foreach (Control control in pnlModule.Controls)
			{
				if ((control is ModuleSubToolWindow) && ((ModuleSubToolWindow)control).Module.ModuleElement.ModuleID == moduleID)
				{
					control.Focus();
					((ModuleSubToolWindow)control).SetInputFocus();
					break;
				}
			}
		}

		/// <summary>
		/// The first selection for a module sets Module, builds its sub-tools, sets its flag and
		/// then falls through to create its window. Later selections set Module, show the existing
		/// window and reactivate the tools, then return early. Each module therefore gets at most
		/// one window.
		/// </summary>
		private void LoadModule(eModuleID moduleID)
		{
			switch (moduleID)
			{
				case eModuleID.CurrentMHRSA:
					SetModule(eModuleID.CurrentMHRSA);
					if (IsModuleControlLoadedA)
					{
						ShowModule(eModuleID.CurrentMHRSA);
						ActivateTools();
						return;
					}
					else
					{
						CreateTools();
						IsModuleControlLoadedA = true;
					}
					break;

				case eModuleID.CurrentMHRSS:
					SetModule(eModuleID.CurrentMHRSS);
					if (IsModuleControlLoadedS)
					{
						ShowModule(eModuleID.CurrentMHRSS);
						ActivateTools();
						return;
					}
					else
					{
						CreateTools();
						IsModuleControlLoadedS = true;
					}
					break;

				case eModuleID.CurrentMHRSC:
					SetModule(eModuleID.CurrentMHRSC);
					if (IsModuleControlLoadedC)
					{
						ShowModule(eModuleID.CurrentMHRSC);
						ActivateTools();
						return;
					}
					else
					{
						CreateTools();
						IsModuleControlLoadedC = true;
					}
					break;

				case eModuleID.CurrentMHRSQ:
					SetModule(eModuleID.CurrentMHRSQ);
					if (IsModuleControlLoadedQ)
					{
						ShowModule(eModuleID.CurrentMHRSQ);
						ActivateTools();
						return;
					}
					else
					{
						CreateTools();
						IsModuleControlLoadedQ = true;
					}
					break;

				case eModuleID.CurrentMHRSD:
					SetModule(eModuleID.CurrentMHRSD);
					if (IsModuleControlLoadedD)
					{
						ShowModule(eModuleID.CurrentMHRSD);
						ActivateTools();
						return;
					}
					else
					{
						CreateTools();
						IsModuleControlLoadedD = true;
					}
					break;

				default:
					break;
			}

			// The new window fills pnlModule, takes the module title as its text and is filled
			// with the current module before it is added.
			HideModules();
			var mstw = new ModuleSubToolWindow();
			mstw.Dock = DockStyle.Fill;
			mstw.Text = Module.ModuleElement.ModuleTitle;
			mstw.Fill(CoreController, Module);
			pnlModule.Controls.Add(mstw);
		}

		/// <summary>
		/// Closes each module that has a window. Module is left pointing at the last one closed.
		/// </summary>
		private void CloseModules()
		{
			if (IsModuleControlLoadedA)
			{
				SetModule(eModuleID.CurrentMHRSA);
				Module.Close();
			}

			if (IsModuleControlLoadedS)
			{
				SetModule(eModuleID.CurrentMHRSS);
				Module.Close();
			}

			if (IsModuleControlLoadedC)
			{
				SetModule(eModuleID.CurrentMHRSC);
				Module.Close();
			}

			if (IsModuleControlLoadedQ)
			{
				SetModule(eModuleID.CurrentMHRSQ);
				Module.Close();
			}

			if (IsModuleControlLoadedD)
			{
				SetModule(eModuleID.CurrentMHRSD);
				Module.Close();
			}
		}

		/// <summary>
		/// Loads a record picked from the message list into the current module with IsBatchVerify
		/// switched off. It then enters edit, verifies so the messages show, focuses the window and
		/// moves to the given field and occurrence. If the load fails, nothing else happens.
		/// </summary>
		private void LoadRecord(long recordKey, string fieldKey, int occurrence)
		{
			if (Module == null)
			{
				return;
			}

			Module.IsBatchVerify = false;

			if (!cRecordLoad.Execute(Module, recordKey))
			{
				return;
			}

			DoEditRecord();
			DoVerifyRecord();
			FocusModule(Module.ModuleElement.ModuleID);

			IField field = Module.Fields[fieldKey];
			if (field != null)
			{
				cFieldNavigate.Move(Module.Fields, field, field.FieldDetail.MultipleIndex, occurrence);
			}
		}

		/// <summary>
		/// cRecordEdit runs only when the record is in neither Read nor Idle state. The user is not
		/// shown the message it would otherwise raise.
		/// </summary>
		private void DoEditRecord()
		{
			if (Module == null)
			{
				return;
			}

			if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Read
				|| Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
			{
				return;
			}

			cRecordEdit.Execute(Module, eShowMessageStatus.Skip);
		}

		/// <summary>
		/// Saving re-verifies with the batch edit library first. A system or EMT error stops the
		/// save and reports the invalid required fields. Otherwise the splash dialog is shown
		/// modally with the module, and afterwards the record re-enters edit.
		/// </summary>
		private void DoSaveRecord()
		{
			if (Module == null)
			{
				return;
			}

			if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
			{
				return;
			}
			DateTime startTime = DateTime.Now;
			Module.Messages.Close();
			IVerifyType isVerified = cRecordVerifySystem.Execute(Module, Module.Messages, fc_Control.BatchFileSettings.EditLibrary, true);

			TimeSpan verifyDuration = DateTime.Now.Subtract(startTime);
			if (isVerified.VerifyTypeSystem == eVerifyType.Error
				|| isVerified.VerifyTypeEMT == eVerifyType.Error)
			{
				cInvalidRequiredFields.Execute();
				return;
			}
			startTime = DateTime.Now;
			fSplash splash = new fSplash(Module);
			_ = splash.ShowDialog();
			TimeSpan saveDuration = DateTime.Now.Subtract(startTime);

			DoEditRecord();
		}

		/// <summary>
		/// Nothing happens for an Idle record. Otherwise the module's current record changes are
		/// cancelled.
		/// </summary>
		private void DoCancelRecord()
		{
			if (Module == null)
			{
				return;
			}

			if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
			{
				return;
			}

			cRecordCancel.Execute(Module);
		}

		/// <summary>
		/// Clears the module's messages and re-verifies against the batch edit library. The result
		/// is discarded because the module's messages carry the outcome.
		/// </summary>
		private void DoVerifyRecord()
		{
			if (Module == null)
			{
				return;
			}

			if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
			{
				return;
			}

			Module.Messages.Close();
			_ = cRecordVerifySystem.Execute(Module, Module.Messages, fc_Control.BatchFileSettings.EditLibrary, true);
		}

		private void DoReportRecord()
		{
			cShowReportViewWindow.Execute(CoreController, Module, "", "");
		}

		/// <summary>
		/// Syncs the settings in non-create mode so the report uses the current batch criteria. The
		/// report parameters are then built with "N" for both flags.
		/// </summary>
		private void DoReportBatch()
		{
			if (!cCheckLogInStatus.GetInstance().Execute())
			{
				return;
			}

			if (!SetFileSettings(false))
			{
				return;
			}
			string modeParameter = cGetReportParameter.Execute(fc_Control.BatchFileSettings, "N", "N");
			cLaunchReportSelect.Execute(CoreController, null, fc_Control.BatchFileSettings.InstitutionSystem, modeParameter, "File", null);
		}

		//============================================================================================
		// TOOL METHODS
		//============================================================================================
		private void HideTools()
		{
			if (Module == null)
			{
				return;
			}

			messageToolWindow.Visible = false;
			visitHistoryToolWindow.Visible = false;
			grouperToolWindow.Visible = false;
			fieldAuditToolWindow.Visible = false;
			recordHistoryToolWindow.Visible = false;
			interchangeHistoryToolWindow.Visible = false;
			fileCreateHistoryToolWindow.Visible = false;
		}

		/// <summary>
		/// Gives every tool window a sub-tool for the newly loaded module. If none of them is
		/// visible, the message list is shown.
		/// </summary>
		private void CreateTools()
		{
			if (Module == null)
			{
				return;
			}

			messageToolWindow.CreateSubTool(Module);
			visitHistoryToolWindow.CreateSubTool(Module);
			grouperToolWindow.CreateSubTool(Module);
			fieldAuditToolWindow.CreateSubTool(Module);
			recordHistoryToolWindow.CreateSubTool(Module);
			interchangeHistoryToolWindow.CreateSubTool(Module);
			fileCreateHistoryToolWindow.CreateSubTool(Module);

			if (!messageToolWindow.Visible
				&& !visitHistoryToolWindow.Visible
				&& !grouperToolWindow.Visible
				&& !fieldAuditToolWindow.Visible
				&& !recordHistoryToolWindow.Visible
				&& !interchangeHistoryToolWindow.Visible
				&& !fileCreateHistoryToolWindow.Visible)
			{
				messageToolWindow.Visible = true;
			}
		}

		/// <summary>
		/// Switches every tool window to the sub-tool of the module that is current again.
		/// </summary>
		private void ActivateTools()
		{
			if (Module == null)
			{
				return;
			}

			messageToolWindow.ActivateSubTool(Module);
			visitHistoryToolWindow.ActivateSubTool(Module);
			grouperToolWindow.ActivateSubTool(Module);
			fieldAuditToolWindow.ActivateSubTool(Module);
			recordHistoryToolWindow.ActivateSubTool(Module);
			interchangeHistoryToolWindow.ActivateSubTool(Module);
			fileCreateHistoryToolWindow.ActivateSubTool(Module);
		}

		private void AddToolMessages()
		{
			messageToolWindow = new MessageToolWindow("messageList", CoreController.CoreControlDetail.User, CoreController.CoreControlDetail.Profile);
			messageToolWindow.Dock = DockStyle.Fill;
			messageToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.MessageList];
			messageToolWindow.MessageFieldSelected += messageToolWindow_MessageFieldSelected;
			pnlTools.Controls.Add(messageToolWindow);
		}

		/// <summary>
		/// Moves the current module to the field and occurrence named by the selected message. A
		/// message with no field, or a field key the module does not hold, does nothing.
		/// </summary>
		void messageToolWindow_MessageFieldSelected(IMessage message, IMessageField messageField)
		{
			if (Module == null)
			{
				return;
			}

			if (messageField == null)
			{
				return;
			}

			IField field = Module.Fields[messageField.FieldKey];
			if (field != null)
			{
				cFieldNavigate.Move(Module.Fields, field, field.FieldDetail.MultipleIndex, messageField.OccurrenceNumber);
			}
		}

		/// <summary>
		/// Each AddTool method follows the same pattern: create the window with its key name and
		/// the core controller, fill the panel, set the caption from string resources and add it to
		/// pnlTools.
		/// </summary>
		private void AddToolVisitHistory()
		{
			visitHistoryToolWindow = new VisitHistoryToolWindow("visitHistory", CoreController);
			visitHistoryToolWindow.Dock = DockStyle.Fill;
			visitHistoryToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.VisitHistory];
			pnlTools.Controls.Add(visitHistoryToolWindow);
		}

		private void AddToolGrouper()
		{
			grouperToolWindow = new GrouperToolWindow("grouper", CoreController);
			grouperToolWindow.Dock = DockStyle.Fill;
			grouperToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.Grouper];
			pnlTools.Controls.Add(grouperToolWindow);
		}

		private void AddToolFieldAudit()
		{
			fieldAuditToolWindow = new FieldAuditToolWindow("fieldAudit", CoreController);
			fieldAuditToolWindow.Dock = DockStyle.Fill;
			fieldAuditToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.FieldAudit];
			pnlTools.Controls.Add(fieldAuditToolWindow);
		}

		private void AddToolRecordHistory()
		{
			recordHistoryToolWindow = new RecordHistoryToolWindow("recordHistory", CoreController);
			recordHistoryToolWindow.Dock = DockStyle.Fill;
			recordHistoryToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.RecordUpdateHistory];
			pnlTools.Controls.Add(recordHistoryToolWindow);
		}

		private void AddToolInterchangeHistory()
		{
			interchangeHistoryToolWindow = new InterchangeHistoryToolWindow("interchangeHistory", CoreController);
			interchangeHistoryToolWindow.Dock = DockStyle.Fill;
			interchangeHistoryToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.InterfaceUpdateHistory];
			pnlTools.Controls.Add(interchangeHistoryToolWindow);
		}

		private void AddToolFileCreateHistory()
		{
			fileCreateHistoryToolWindow = new FileCreateHistoryToolWindow("fileCreateHistory", CoreController);
			fileCreateHistoryToolWindow.Dock = DockStyle.Fill;
			fileCreateHistoryToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.FileCreateHistory];
			pnlTools.Controls.Add(fileCreateHistoryToolWindow);
		}

		//============================================================================================
		// MISC METHODS
		//============================================================================================
		private void FormLoad_EventHandler(object sender, EventArgs e)
		{
			// Applies the user's saved screen settings before Build creates the modules and
			// initializes the settings control.
			cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this, 100, 100);
			Build();
		}

		/// <summary>
		/// Keys: Escape closes, F7 saves, F8 cancels, F10 opens the record report (batch report
		/// with Shift), F11 verifies the record (batch verify with Shift) and F12 creates the file.
		/// </summary>
		private void FormKeyDown_EventHandler(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				Close();
			}
			else if (e.KeyCode == Keys.F7)
			{
				DoSaveRecord();
			}
			else if (e.KeyCode == Keys.F8)
			{
				DoCancelRecord();
			}
			else if (e.KeyCode == Keys.F10)
			{
				if (e.Shift)
				{
					DoReportBatch();
				}
				else
				{
					DoReportRecord();
				}
			}
			else if (e.KeyCode == Keys.F11)
			{
				if (e.Shift)
				{
					ExecuteVerify(false);
				}
				else
				{
					DoVerifyRecord();
				}
			}
			else if (e.KeyCode == Keys.F12)
			{
				ExecuteFile();
			}
		}

		private void FormClosing_EventHandler(object sender, FormClosingEventArgs e)
		{
			// Asks before discarding loaded settings, and answering No cancels the close. The
			// standard environment button changes the status before calling Close, so this prompt
			// is skipped on that path.
			if (fc_Control.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded)
			{
				if(cShowMessageWindow.Execute(eMessageType.Question, "Closing the window will cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO)
				{
					e.Cancel = true;
					return;
				}
			}
			// The batch data is reset and the modules are closed before the window layout is saved
			// for the user.
			fc_Data.Reset();
			CloseModules();
			cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);
		}

		private void tsbBatchVerify_Click(object sender, EventArgs e)
		{
			ExecuteVerify(false);
		}

		private void tsbFileCreate_Click(object sender, EventArgs e)
		{
			ExecuteFile();
		}

		private void tsbBatchReport_Click(object sender, EventArgs e)
		{
			DoReportBatch();
		}

		/// <summary>
		/// Shows the record lock report for the institution and date range of the freshly synced
		/// settings.
		/// </summary>
		private void tsbChkLock_Click(object sender, EventArgs e)
		{
			if (!cCheckLogInStatus.GetInstance().Execute())
			{
				return;
			}

			if (!SetFileSettings(false))
			{
				return;
			}

			cShowReportRecordLock.Execute(CoreController, fc_Control.BatchFileSettings.InstitutionSystem, fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo, false);
		}

		/// <summary>
		/// Clears record locks for the same institution and date range. Only coder users or users
		/// with the ClearRecordLock profile element see this button.
		/// </summary>
		private void tsbClrLock_Click(object sender, EventArgs e)
		{
			if (!cCheckLogInStatus.GetInstance().Execute())
			{
				return;
			}

			if (!SetFileSettings(false))
			{
				return;
			}

			cClearRecordLockExcute.Execute(CoreController, fc_Control.BatchFileSettings.InstitutionSystem, fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo);
		}

		private void tsbReset_Click(object sender, EventArgs e)
		{
			if (!cCheckLogInStatus.GetInstance().Execute())
			{
				return;
			}

			if (!SetFileSettings(false))
			{
				return;
			}

			// The reset runs only when this check passes for the institution and date range. The
			// confirmation appears only after the reset.
			if (cCheckReSetSubmitCIHI_IAR_MHRS_FC.Execute(fc_Control.BatchFileSettings.InstitutionSystem, fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo))
			{
				cReSetSubmitCIHI_IAR_MHRS_FC.Execute(fc_Control.BatchFileSettings.InstitutionSystem, fc_Control.BatchFileSettings.InstitutionDisplay, fc_Control.BatchFileSettings.BatchYear, fc_Control.BatchFileSettings.BatchPeriod, fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo);
				cShowMessageWindow.Execute(eMessageType.Information, CoreController.CoreControlDetail.StringResource[eStringResourceMessages.FileResetComplete]);
			}
		}

		/// <summary>
		/// Offered only while settings are loaded and the last verify left messages. Answering Yes
		/// sets the public IsWorkStandard flag and the WorkStandard status and then closes the
		/// form.
		/// </summary>
		private void tsbWorkStandard_Click(object sender, EventArgs e)
		{
			if(!cCheckLogInStatus.GetInstance().Execute())
			{
				return;
			}

			if (fc_Control.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded)
			{
				if(BatchFileMessages != null && BatchFileMessages.Count > 0)
				{
					if (cShowMessageWindow.Execute(eMessageType.Question, "Would you like to close the file create window and cancel the currently selected file settings in order to work in the standard environment? ") == eMessageResponse.Yes)
					{
						IsWorkStandard = true;
						fc_Control.BatchFileSettings.SettingStatus = eFileSettingStatus.WorkStandard;
						Close();
					}
				}
			}
		}

		private void tbSave_Click(object sender, EventArgs e)
		{
			DoSaveRecord();
		}

		private void tbCancel_Click(object sender, EventArgs e)
		{
			DoCancelRecord();
		}

		private void tbVerify_Click(object sender, EventArgs e)
		{
			DoVerifyRecord();
		}

		private void tbReports_Click(object sender, EventArgs e)
		{
			DoReportRecord();
		}

		/// <summary>
		/// The message list is filled through the module's messages, so unlike the other tools it
		/// needs no ShowSubTool call.
		/// </summary>
		private void tmuMessageList_Click(object sender, EventArgs e)
		{
			if (Module == null)
			{
				return;
			}
			HideTools();
			messageToolWindow.Visible = true;
		}

		private void tmuVisitH_Click(object sender, EventArgs e)
		{
			if (Module == null)
			{
				return;
			}
			HideTools();
			visitHistoryToolWindow.ShowSubTool(Module);
			visitHistoryToolWindow.Visible = true;
		}

		private void tmuGrouper_Click(object sender, EventArgs e)
		{
			if (Module == null)
			{
				return;
			}
			HideTools();
			grouperToolWindow.ShowSubTool(Module);
			grouperToolWindow.Visible = true;
		}

		private void tmuFieldAuditHist_Click(object sender, EventArgs e)
		{
			if (Module == null)
			{
				return;
			}

			HideTools();
			fieldAuditToolWindow.ShowSubTool(Module);
			fieldAuditToolWindow.Visible = true;
		}

		private void tmuRecordHist_Click(object sender, EventArgs e)
		{
			if (Module == null)
			{
				return;
			}

			HideTools();
			recordHistoryToolWindow.ShowSubTool(Module);
			recordHistoryToolWindow.Visible = true;
		}

		private void tmuInterfaceHist_Click(object sender, EventArgs e)
		{
			if (Module == null)
			{
				return;
			}

			HideTools();
			interchangeHistoryToolWindow.ShowSubTool(Module);
			interchangeHistoryToolWindow.Visible = true;
		}

		private void tmuFileHist_Click(object sender, EventArgs e)
		{
			if (Module == null)
			{
				return;
			}

			HideTools();
			fileCreateHistoryToolWindow.ShowSubTool(Module);
			fileCreateHistoryToolWindow.Visible = true;
		}

		/// <summary>
		/// Restores the state from before any batch was loaded. BatchFileMessages is set back to
		/// null, so a new verify must load the settings first.
		/// </summary>
		private void fc_Control_FileSettingsReset()
		{
			//Set enabled state
			tsbBatchVerify.Enabled = true;
			tsbFileCreate.Enabled = true;

			//Clear/Reset Tabs
			fc_Data.Reset();
			batchFileMessageList.Clear();
			lblProgress.Text = "No Records Selected";
			progressBar.Value = 0;
			CloseModules();

			BatchFileMessages = null;
		}

		private void batchFileMessageList_BatchFileMessageRecordSelect(eModuleID moduleID, long recordID, string fieldKey, int occurrence)
		{
			// LoadModule leaves Module null only when no module had been set up. In that case an
			// error is shown instead of loading the record.
			LoadModule(moduleID);
			if (Module == null)
			{
				_ = cShowMessageWindow.Execute(eMessageType.Error, "Failed to load record, module is not set up");
			}
			else
			{
				LoadRecord(recordID, fieldKey, occurrence);
			}
			// Focus goes to the first control in pnlModule, which is the first module window
			// created, not necessarily the one just shown.
			if (pnlModule.Controls.Count > 0)
			{
				pnlModule.Controls[0].Focus();
			}
		}

		/// <summary>
		/// Disposes the designer components along with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: batch settings and data on the left, progress on top, and the message
		/// list beside a split holding the module windows (pnlModule) above the tool windows
		/// (pnlTools).
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(fFileCreateIAR_MHRS));
			tsEMT = new ToolStrip();
			tsbBatchVerify = new ToolStripButton();
			tsbFileCreate = new ToolStripButton();
			toolStripSeparator2 = new ToolStripSeparator();
			tsbBatchReport = new ToolStripButton();
			toolStripSeparator3 = new ToolStripSeparator();
			tsbChkLock = new ToolStripButton();
			tsbClrLock = new ToolStripButton();
			toolStripSeparator1 = new ToolStripSeparator();
			tsbReset = new ToolStripButton();
			toolStripSeparator5 = new ToolStripSeparator();
			tsbWorkStandard = new ToolStripButton();
			pnlLeft = new Panel();
			pnlSummary = new Panel();
			fc_Data = new FC_IAR_MHRS_CIHI_FileData();
			pnlSettings = new Panel();
			fc_Control = new FC_IAR_MHRS_CIHI_File();
			pnlStatus = new Panel();
			lblProgress = new Label();
			progressBar = new ProgressBar();
			spcMessages = new SplitContainer();
			batchFileMessageList = new BatchFileMessageList();
			spcModule = new SplitContainer();
			pnlModule = new Panel();
			toolStrip1 = new ToolStrip();
			tbSave = new ToolStripButton();
			tbCancel = new ToolStripButton();
			tlStatus = new ToolStripLabel();
			tbVerify = new ToolStripButton();
			tbReports = new ToolStripButton();
			toolStripSeparator4 = new ToolStripSeparator();
			tbTools = new ToolStripDropDownButton();
			tmuMessageList = new ToolStripMenuItem();
			tmuChartInfo = new ToolStripMenuItem();
			tmuVisitH = new ToolStripMenuItem();
			tmuAssessLinks = new ToolStripMenuItem();
			tmuVolumeList = new ToolStripMenuItem();
			tmuRequestHist = new ToolStripMenuItem();
			tmuDefHist = new ToolStripMenuItem();
			tmuChartDef = new ToolStripMenuItem();
			tmuGrouper = new ToolStripMenuItem();
			tmuZENVAFENRegister = new ToolStripMenuItem();
			tmuChartAct = new ToolStripMenuItem();
			tmuFieldAuditHist = new ToolStripMenuItem();
			tmuRecordHist = new ToolStripMenuItem();
			tmuInterfaceHist = new ToolStripMenuItem();
			tmuFileHist = new ToolStripMenuItem();
			tmuFieldDef = new ToolStripMenuItem();
			pnlTools = new Panel();
			tsEMT.SuspendLayout();
			pnlLeft.SuspendLayout();
			pnlSummary.SuspendLayout();
			pnlSettings.SuspendLayout();
			pnlStatus.SuspendLayout();
			((ISupportInitialize)spcMessages).BeginInit();
			spcMessages.Panel1.SuspendLayout();
			spcMessages.Panel2.SuspendLayout();
			spcMessages.SuspendLayout();
			((ISupportInitialize)spcModule).BeginInit();
			spcModule.Panel1.SuspendLayout();
			spcModule.Panel2.SuspendLayout();
			spcModule.SuspendLayout();
			toolStrip1.SuspendLayout();
			SuspendLayout();
			// 
			// tsEMT
			// 
			tsEMT.ImageScalingSize = new Size(32, 32);
			tsEMT.Items.AddRange(new ToolStripItem[] { tsbBatchVerify, tsbFileCreate, toolStripSeparator2, tsbBatchReport, toolStripSeparator3, tsbChkLock, tsbClrLock, toolStripSeparator1, tsbReset, toolStripSeparator5, tsbWorkStandard });
			tsEMT.Location = new Point(0, 0);
			tsEMT.Name = "tsEMT";
			tsEMT.Size = new Size(1284, 39);
			tsEMT.TabIndex = 2;
			// 
			// tsbBatchVerify
			// 
			tsbBatchVerify.DisplayStyle = ToolStripItemDisplayStyle.Image;
			tsbBatchVerify.Image = (Image)resources.GetObject("tsbBatchVerify.Image");
			tsbBatchVerify.ImageTransparentColor = Color.Magenta;
			tsbBatchVerify.Name = "tsbBatchVerify";
			tsbBatchVerify.Size = new Size(36, 36);
			tsbBatchVerify.ToolTipText = "Batch Verify [Shift+F11]";
			// 
			// tsbFileCreate
			// 
			tsbFileCreate.DisplayStyle = ToolStripItemDisplayStyle.Image;
			tsbFileCreate.Image = (Image)resources.GetObject("tsbFileCreate.Image");
			tsbFileCreate.ImageTransparentColor = Color.Magenta;
			tsbFileCreate.Name = "tsbFileCreate";
			tsbFileCreate.Size = new Size(36, 36);
			tsbFileCreate.ToolTipText = "Create File [F12]";
			// 
			// toolStripSeparator2
			// 
			toolStripSeparator2.Name = "toolStripSeparator2";
			toolStripSeparator2.Size = new Size(6, 39);
			// 
			// tsbBatchReport
			// 
			tsbBatchReport.DisplayStyle = ToolStripItemDisplayStyle.Image;
			tsbBatchReport.Image = (Image)resources.GetObject("tsbBatchReport.Image");
			tsbBatchReport.ImageTransparentColor = Color.Magenta;
			tsbBatchReport.Name = "tsbBatchReport";
			tsbBatchReport.Size = new Size(36, 36);
			tsbBatchReport.ToolTipText = "Batch Reports [Shift+F10]";
			// 
			// toolStripSeparator3
			// 
			toolStripSeparator3.Name = "toolStripSeparator3";
			toolStripSeparator3.Size = new Size(6, 39);
			// 
			// tsbChkLock
			// 
			tsbChkLock.DisplayStyle = ToolStripItemDisplayStyle.Image;
			tsbChkLock.Image = (Image)resources.GetObject("tsbChkLock.Image");
			tsbChkLock.ImageTransparentColor = Color.Magenta;
			tsbChkLock.Name = "tsbChkLock";
			tsbChkLock.Size = new Size(36, 36);
			tsbChkLock.ToolTipText = "Check Record Locks";
			// 
			// tsbClrLock
			// 
			tsbClrLock.DisplayStyle = ToolStripItemDisplayStyle.Image;
			tsbClrLock.Image = (Image)resources.GetObject("tsbClrLock.Image");
			tsbClrLock.ImageTransparentColor = Color.Magenta;
			tsbClrLock.Name = "tsbClrLock";
			tsbClrLock.Size = new Size(36, 36);
			tsbClrLock.ToolTipText = "Clear Record Locks";
			// 
			// toolStripSeparator1
			// 
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new Size(6, 39);
			// 
			// tsbReset
			// 
			tsbReset.DisplayStyle = ToolStripItemDisplayStyle.Image;
			tsbReset.Image = (Image)resources.GetObject("tsbReset.Image");
			tsbReset.ImageTransparentColor = Color.Magenta;
			tsbReset.Name = "tsbReset";
			tsbReset.Size = new Size(36, 36);
			tsbReset.ToolTipText = "Re-set File Status";
			// 
			// toolStripSeparator5
			// 
			toolStripSeparator5.Name = "toolStripSeparator5";
			toolStripSeparator5.Size = new Size(6, 39);
			// 
			// tsbWorkStandard
			// 
			tsbWorkStandard.DisplayStyle = ToolStripItemDisplayStyle.Image;
			tsbWorkStandard.Image = (Image)resources.GetObject("tsbWorkStandard.Image");
			tsbWorkStandard.ImageTransparentColor = Color.Magenta;
			tsbWorkStandard.Name = "tsbWorkStandard";
			tsbWorkStandard.Size = new Size(36, 36);
			tsbWorkStandard.ToolTipText = "Work in Standard Environment";
			// 
			// pnlLeft
			// 
			pnlLeft.Controls.Add(pnlSummary);
			pnlLeft.Controls.Add(pnlSettings);
			pnlLeft.Dock = DockStyle.Left;
			pnlLeft.Location = new Point(0, 39);
			pnlLeft.Margin = new Padding(4, 3, 4, 3);
			pnlLeft.Name = "pnlLeft";
			pnlLeft.Size = new Size(323, 819);
			pnlLeft.TabIndex = 3;
			// 
			// pnlSummary
			// 
			pnlSummary.Controls.Add(fc_Data);
			pnlSummary.Dock = DockStyle.Fill;
			pnlSummary.Location = new Point(0, 295);
			pnlSummary.Margin = new Padding(4, 3, 4, 3);
			pnlSummary.Name = "pnlSummary";
			pnlSummary.Size = new Size(323, 524);
			pnlSummary.TabIndex = 1;
			// 
			// fc_Data
			// 
			fc_Data.BatchRecordCount = 0;
			fc_Data.BorderStyle = BorderStyle.FixedSingle;
			fc_Data.Dock = DockStyle.Fill;
			fc_Data.Location = new Point(0, 0);
			fc_Data.Margin = new Padding(5, 3, 5, 3);
			fc_Data.Name = "fc_Data";
			fc_Data.Size = new Size(323, 524);
			fc_Data.TabIndex = 0;
			// 
			// pnlSettings
			// 
			pnlSettings.Controls.Add(fc_Control);
			pnlSettings.Dock = DockStyle.Top;
			pnlSettings.Location = new Point(0, 0);
			pnlSettings.Margin = new Padding(4, 3, 4, 3);
			pnlSettings.Name = "pnlSettings";
			pnlSettings.Size = new Size(323, 295);
			pnlSettings.TabIndex = 0;
			// 
			// fc_Control
			// 
			fc_Control.Dock = DockStyle.Fill;
			fc_Control.Location = new Point(0, 0);
			fc_Control.Margin = new Padding(5, 3, 5, 3);
			fc_Control.Name = "fc_Control";
			fc_Control.Size = new Size(323, 295);
			fc_Control.TabIndex = 0;
			// 
			// pnlStatus
			// 
			pnlStatus.Controls.Add(lblProgress);
			pnlStatus.Controls.Add(progressBar);
			pnlStatus.Dock = DockStyle.Top;
			pnlStatus.Location = new Point(323, 39);
			pnlStatus.Margin = new Padding(4, 3, 4, 3);
			pnlStatus.Name = "pnlStatus";
			pnlStatus.Size = new Size(961, 53);
			pnlStatus.TabIndex = 6;
			// 
			// lblProgress
			// 
			lblProgress.AutoSize = true;
			lblProgress.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			lblProgress.Location = new Point(6, 6);
			lblProgress.Margin = new Padding(4, 0, 4, 0);
			lblProgress.Name = "lblProgress";
			lblProgress.Size = new Size(128, 13);
			lblProgress.TabIndex = 4;
			lblProgress.Text = "No Records Selected";
			// 
			// progressBar
			// 
			progressBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			progressBar.Location = new Point(6, 27);
			progressBar.Margin = new Padding(4, 3, 4, 3);
			progressBar.Name = "progressBar";
			progressBar.Size = new Size(950, 21);
			progressBar.TabIndex = 0;
			// 
			// spcMessages
			// 
			spcMessages.Dock = DockStyle.Fill;
			spcMessages.Location = new Point(323, 92);
			spcMessages.Margin = new Padding(4, 3, 4, 3);
			spcMessages.Name = "spcMessages";
			spcMessages.Panel1.Controls.Add(batchFileMessageList);
			spcMessages.Panel2.Controls.Add(spcModule);
			spcMessages.Size = new Size(961, 766);
			spcMessages.SplitterDistance = 274;
			spcMessages.SplitterWidth = 5;
			spcMessages.TabIndex = 7;
			// 
			// batchFileMessageList
			// 
			batchFileMessageList.Dock = DockStyle.Fill;
			batchFileMessageList.Location = new Point(0, 0);
			batchFileMessageList.Margin = new Padding(5, 3, 5, 3);
			batchFileMessageList.Name = "batchFileMessageList";
			batchFileMessageList.Size = new Size(274, 766);
			batchFileMessageList.TabIndex = 0;
			// 
			// spcModule
			// 
			spcModule.Dock = DockStyle.Fill;
			spcModule.Location = new Point(0, 0);
			spcModule.Margin = new Padding(4, 3, 4, 3);
			spcModule.Name = "spcModule";
			spcModule.Orientation = Orientation.Horizontal;
			spcModule.Panel1.Controls.Add(pnlModule);
			spcModule.Panel1.Controls.Add(toolStrip1);
			spcModule.Panel2.Controls.Add(pnlTools);
			spcModule.Size = new Size(682, 766);
			spcModule.SplitterDistance = 583;
			spcModule.SplitterWidth = 5;
			spcModule.TabIndex = 1;
			// 
			// pnlModule
			// 
			pnlModule.Dock = DockStyle.Fill;
			pnlModule.Location = new Point(0, 39);
			pnlModule.Margin = new Padding(4, 3, 4, 3);
			pnlModule.Name = "pnlModule";
			pnlModule.Size = new Size(682, 544);
			pnlModule.TabIndex = 4;
			// 
			// toolStrip1
			// 
			toolStrip1.ImageScalingSize = new Size(32, 32);
			toolStrip1.Items.AddRange(new ToolStripItem[] { tbSave, tbCancel, tlStatus, tbVerify, tbReports, toolStripSeparator4, tbTools });
			toolStrip1.Location = new Point(0, 0);
			toolStrip1.Name = "toolStrip1";
			toolStrip1.Size = new Size(682, 39);
			toolStrip1.TabIndex = 3;
			// 
			// tbSave
			// 
			tbSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
			tbSave.Image = (Image)resources.GetObject("tbSave.Image");
			tbSave.ImageTransparentColor = Color.Magenta;
			tbSave.Name = "tbSave";
			tbSave.Size = new Size(36, 36);
			tbSave.ToolTipText = "Save [F7]";
			// 
			// tbCancel
			// 
			tbCancel.DisplayStyle = ToolStripItemDisplayStyle.Image;
			tbCancel.Image = (Image)resources.GetObject("tbCancel.Image");
			tbCancel.ImageTransparentColor = Color.Magenta;
			tbCancel.Name = "tbCancel";
			tbCancel.Size = new Size(36, 36);
			// 
			// tlStatus
			// 
			tlStatus.Alignment = ToolStripItemAlignment.Right;
			tlStatus.DisplayStyle = ToolStripItemDisplayStyle.Text;
			tlStatus.Name = "tlStatus";
			tlStatus.Size = new Size(102, 36);
			tlStatus.Text = "Record State: IDLE";
			// 
			// tbVerify
			// 
			tbVerify.DisplayStyle = ToolStripItemDisplayStyle.Image;
			tbVerify.Image = (Image)resources.GetObject("tbVerify.Image");
			tbVerify.ImageTransparentColor = Color.Magenta;
			tbVerify.Name = "tbVerify";
			tbVerify.Size = new Size(36, 36);
			tbVerify.ToolTipText = "Record Verify [F11]";
			// 
			// tbReports
			// 
			tbReports.DisplayStyle = ToolStripItemDisplayStyle.Image;
			tbReports.Image = (Image)resources.GetObject("tbReports.Image");
			tbReports.ImageTransparentColor = Color.Magenta;
			tbReports.Name = "tbReports";
			tbReports.Size = new Size(36, 36);
			tbReports.ToolTipText = "Report Manager [F10]";
			// 
			// toolStripSeparator4
			// 
			toolStripSeparator4.Name = "toolStripSeparator4";
			toolStripSeparator4.Size = new Size(6, 39);
			// 
			// tbTools
			// 
			tbTools.DisplayStyle = ToolStripItemDisplayStyle.Image;
			tbTools.DropDownItems.AddRange(new ToolStripItem[] { tmuMessageList, tmuChartInfo, tmuVisitH, tmuAssessLinks, tmuVolumeList, tmuRequestHist, tmuDefHist, tmuChartDef, tmuGrouper, tmuZENVAFENRegister, tmuChartAct, tmuFieldAuditHist, tmuRecordHist, tmuInterfaceHist, tmuFileHist, tmuFieldDef });
			tbTools.Image = (Image)resources.GetObject("tbTools.Image");
			tbTools.ImageTransparentColor = Color.Magenta;
			tbTools.Name = "tbTools";
			tbTools.Size = new Size(45, 36);
			tbTools.Text = "toolStripDropDownButton1";
			tbTools.ToolTipText = "Tools";
			// 
			// tmuMessageList
			// 
			tmuMessageList.Name = "tmuMessageList";
			tmuMessageList.Size = new Size(219, 22);
			tmuMessageList.Text = "Message List";
			// 
			// tmuChartInfo
			// 
			tmuChartInfo.Name = "tmuChartInfo";
			tmuChartInfo.Size = new Size(219, 22);
			tmuChartInfo.Text = "Chart Inforrmation";
			// 
			// tmuVisitH
			// 
			tmuVisitH.Name = "tmuVisitH";
			tmuVisitH.Size = new Size(219, 22);
			tmuVisitH.Text = "Visit History";
			// 
			// tmuAssessLinks
			// 
			tmuAssessLinks.Name = "tmuAssessLinks";
			tmuAssessLinks.Size = new Size(219, 22);
			tmuAssessLinks.Text = "Assessment Links";
			// 
			// tmuVolumeList
			// 
			tmuVolumeList.Name = "tmuVolumeList";
			tmuVolumeList.Size = new Size(219, 22);
			tmuVolumeList.Text = "Chart Volume List";
			// 
			// tmuRequestHist
			// 
			tmuRequestHist.Name = "tmuRequestHist";
			tmuRequestHist.Size = new Size(219, 22);
			tmuRequestHist.Text = "Request History";
			// 
			// tmuDefHist
			// 
			tmuDefHist.Name = "tmuDefHist";
			tmuDefHist.Size = new Size(219, 22);
			tmuDefHist.Text = "Deficiency History";
			// 
			// tmuChartDef
			// 
			tmuChartDef.Name = "tmuChartDef";
			tmuChartDef.Size = new Size(219, 22);
			tmuChartDef.Text = "Chart Deficiency";
			// 
			// tmuGrouper
			// 
			tmuGrouper.Name = "tmuGrouper";
			tmuGrouper.Size = new Size(219, 22);
			tmuGrouper.Text = "Grouper Calculator";
			// 
			// tmuZENVAFENRegister
			// 
			tmuZENVAFENRegister.Name = "tmuZENVAFENRegister";
			tmuZENVAFENRegister.Size = new Size(219, 22);
			tmuZENVAFENRegister.Text = "Cancer Disease Registration";
			// 
			// tmuChartAct
			// 
			tmuChartAct.Name = "tmuChartAct";
			tmuChartAct.Size = new Size(219, 22);
			tmuChartAct.Text = "Chart Activity";
			// 
			// tmuFieldAuditHist
			// 
			tmuFieldAuditHist.Name = "tmuFieldAuditHist";
			tmuFieldAuditHist.Size = new Size(219, 22);
			tmuFieldAuditHist.Text = "Field Audit History";
			// 
			// tmuRecordHist
			// 
			tmuRecordHist.Name = "tmuRecordHist";
			tmuRecordHist.Size = new Size(219, 22);
			tmuRecordHist.Text = "Record Update History";
			// 
			// tmuInterfaceHist
			// 
			tmuInterfaceHist.Name = "tmuInterfaceHist";
			tmuInterfaceHist.Size = new Size(219, 22);
			tmuInterfaceHist.Text = "Interface Update History";
			// 
			// tmuFileHist
			// 
			tmuFileHist.Name = "tmuFileHist";
			tmuFileHist.Size = new Size(219, 22);
			tmuFileHist.Text = "File Create History";
			// 
			// tmuFieldDef
			// 
			tmuFieldDef.Name = "tmuFieldDef";
			tmuFieldDef.Size = new Size(219, 22);
			tmuFieldDef.Text = "Field Definition";
			// 
			// pnlTools
			// 
			pnlTools.Dock = DockStyle.Fill;
			pnlTools.Location = new Point(0, 0);
			pnlTools.Margin = new Padding(4, 3, 4, 3);
			pnlTools.Name = "pnlTools";
			pnlTools.Size = new Size(682, 178);
			pnlTools.TabIndex = 0;
			// 
			// fFileCreateIAR_MHRS
			// 
			AutoScaleDimensions = new SizeF(7F, 15F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(1284, 858);
			Controls.Add(spcMessages);
			Controls.Add(pnlStatus);
			Controls.Add(pnlLeft);
			Controls.Add(tsEMT);
			Icon = (Icon)resources.GetObject("$this.Icon");
			KeyPreview = true;
			Margin = new Padding(4, 3, 4, 3);
			MinimizeBox = false;
			Name = "fFileCreateIAR_MHRS";
			SizeGripStyle = SizeGripStyle.Hide;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "File Create - Submission IAR MHRS";
			tsEMT.ResumeLayout(false);
			tsEMT.PerformLayout();
			pnlLeft.ResumeLayout(false);
			pnlSummary.ResumeLayout(false);
			pnlSettings.ResumeLayout(false);
			pnlStatus.ResumeLayout(false);
			pnlStatus.PerformLayout();
			spcMessages.Panel1.ResumeLayout(false);
			spcMessages.Panel2.ResumeLayout(false);
			((ISupportInitialize)spcMessages).EndInit();
			spcMessages.ResumeLayout(false);
			spcModule.Panel1.ResumeLayout(false);
			spcModule.Panel1.PerformLayout();
			spcModule.Panel2.ResumeLayout(false);
			((ISupportInitialize)spcModule).EndInit();
			spcModule.ResumeLayout(false);
			toolStrip1.ResumeLayout(false);
			toolStrip1.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
