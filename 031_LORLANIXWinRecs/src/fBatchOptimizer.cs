/*
 * Runs a batch optimizer window for one record module. On load it snapshots the module's grouper
 * result fields, runs the grouper's optimize calculation behind a splash window that receives
 * progress events, and then fills four summary grids laid out in nested split containers. Two
 * toolbar buttons open a modal editor on the diagnosis or intervention field; before the first
 * accepted edit of each kind, the matching occurrences are cloned, and each accepted edit reruns
 * the calculation and rebuilds the grids. On closing, if any edit was accepted, the user is asked
 * whether to keep each kind of change; declined changes are written back from the clones, and the
 * grouper fields are cleared and reloaded from the load-time snapshots. Panel widths, splitter
 * positions and grid settings are then stored in the user's settings under keys that end with the
 * module ID.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Collections.Generic;

using LORLANIX.BatchInterchange;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.FileCreate;
using LORLANIX.ModuleManagement;
using LORLANIX.Tools;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

using Xceed.Grid;
using Xceed.SmartUI.Controls.ToolBar;


namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The form's lifecycle drives the work: the constructor wires events and leaves the form
    /// hidden, Load snapshots and calculates, Shown builds the grids and shows the form, and
    /// FormClosing keeps or restores edits and saves the layout. Most methods assume Module is set
    /// and, after Shown, that the grids created by Fill exist. Field keys, field groups and grids
    /// are chosen throughout by the module type (DAD, SDS, NACRS) or by the module ID.
    /// </summary>
    public class fBatchOptimizer : System.Windows.Forms.Form
    {
        /// <summary>
        /// Record summary grid, created by FillRecordSummary in the upper left panel and asked to
        /// keep its settings in DoKeep.
        /// </summary>
        private BatchRecordSummary recordSummary = null;
        /// <summary>
        /// Created only for CurrentDAD, in the lower left panel; it stays null for every other
        /// module ID, so ReFill and DoKeep touch it only for CurrentDAD.
        /// </summary>
        private BatchInterventionSummary interventionSummary = null;
        /// <summary>
        /// Created for CurrentSDS and the four CurrentNACRS IDs in the lower left panel; it stays
        /// null for CurrentDAD.
        /// </summary>
        private BatchDiagnosisSummary diagnosisSummary = null;
        /// <summary>
        /// Main diagnosis grid, docked in the upper right panel by FillMainBatchDiagnosis.
        /// </summary>
        private BatchDiagnosisMain mainDiagnosisSummary = null;
        /// <summary>
        /// Grouper summary grid, docked in the lower right panel by FillBatchGrouperSummary.
        /// </summary>
        private BatchGrouperSummary grouperSummary = null;
        /// <summary>
        /// UpdateOptimizer sets this once a diagnosis edit has been accepted. After that,
        /// CloneDiagnosisData stops replacing the snapshot, and FormClosing prompts about diagnoses
        /// and may restore them. Nothing in this form resets it.
        /// </summary>
        private bool isDiagnosisChanged = false;
        /// <summary>
        /// Intervention counterpart of isDiagnosisChanged: it freezes the intervention snapshot and
        /// triggers the intervention prompt on close.
        /// </summary>
        private bool isInterventionChanged = false;
        /// <summary>
        /// Marks that the diagnosis button opened the current dialog. UpdateOptimizer turns it into
        /// isDiagnosisChanged when a dialog reports an update, then resets it. A flag left set by a
        /// dialog that reported no update is converted on the next accepted update, whichever
        /// button opened that dialog.
        /// </summary>
        private bool isDiagnosis = false;
        /// <summary>
        /// Intervention counterpart of isDiagnosis, set by the intervention button and converted by
        /// UpdateOptimizer.
        /// </summary>
        private bool isIntervention = false;
        /// <summary>
        /// Snapshot of the diagnosis occurrences, taken before the first accepted diagnosis edit.
        /// UpdateDiagnosis writes it back when the user answers No on close.
        /// </summary>
        private cImportBufferOccurrences cloneDiagnosisOccurrences = null;
        /// <summary>
        /// Snapshot of the intervention occurrences, written back by UpdateIntervention when the
        /// user declines the intervention changes.
        /// </summary>
        private cImportBufferOccurrences cloneInterventionOccurrences = null;

        /// <summary>
        /// Grouper result snapshots taken on Load before the optimize calculation. DAD fills the
        /// CMG, CMG_FI and HIG ones, while SDS and NACRS fill the two CACS ones.
        /// ExecuteModuleGrouper writes them back on close after an accepted edit.
        /// </summary>
        private cImportBufferOccurrences cloneModuleGrouperCMG = null;
        private cImportBufferOccurrences cloneModuleGrouperCMG_FI = null;
        private cImportBufferOccurrences cloneModuleGrouperHIG = null;
        /// <summary>
        /// Shared by SDS and NACRS; CloneModuleGrouper fills it from a different key for each of
        /// those module types.
        /// </summary>
        private cImportBufferOccurrences cloneModuleGrouperCACS = null;
        private cImportBufferOccurrences cloneModuleGrouperCACS_Investigate = null;

        /// <summary>
        /// Progress window for the running optimize calculation. UpdateModuleGrouper assigns it and
        /// the two grouper event handlers feed it; they skip the update while it is null.
        /// </summary>
        private fSplash SplashProgress = null;
        /// <summary>
        /// Designer container that owns the image list; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        public SeparatorTool separatorTool2;
        /// <summary>
        /// Its Click is wired in the constructor rather than in InitializeComponent, and it closes
        /// the form through DoHome.
        /// </summary>
        public Tool tbHome;
        /// <summary>
        /// Hidden by the constructor right after InitializeComponent.
        /// </summary>
        private Tool tbViewPDF;
        private Tool tbCalculate;
        /// <summary>
        /// Both toolbar buttons route to toolStrip_Click, which tells them apart by the Tag strings
        /// set in InitializeComponent.
        /// </summary>
        private ToolStripButton toolStripDiagnosisButton;
        private ToolStripButton toolStripInterventionButton;
        private SplitContainer splitContainer2;
        /// <summary>
        /// splitContainer1 splits the form into left and right. Its left panel holds
        /// splitContainer2 and its right panel holds splitContainer3, and both of those split top
        /// and bottom, giving the four grid panels that Fill uses.
        /// </summary>
        private SplitContainer splitContainer1;
        /// <summary>
        /// Images 19 and 20 of this list are keyed Diagnosis.ico and Interventions.ico, and the
        /// constructor uses them for the two toolbar buttons.
        /// </summary>
        private ImageList imgl2Icons;
        private GroupByRow groupByRow3;
        private GroupByRow groupByRow1;
        private GroupByRow groupByRow2;
        private SplitContainer splitContainer3;

        /// <summary>
        /// True only while UpdateModuleGrouper is running the calculation; FormClosing cancels any
        /// close request while it is set.
        /// </summary>
        public bool IsCalculating { get; set; }
        /// <summary>
        /// Holds the grouper name chosen by UpdateTitle, CMG or CACS. toolStrip_Click declares a
        /// local str that hides this field inside that method.
        /// </summary>
        public string str = "";
        /// <summary>
        /// Builds the window title. Because it is a field rather than a local, each UpdateTitle
        /// call appends to what is already there; Load calls UpdateTitle once.
        /// </summary>
        private StringBuilder sb = new StringBuilder();

        /// <summary>
        /// Needs a module with a ModuleGrouper, because the grouper's two progress events are
        /// subscribed here, before Load starts any calculation.
        /// </summary>
        public fBatchOptimizer(ICoreController coreController, IModule module)
        {
            // Must run first, since the lines below use tbHome, tbViewPDF, the two toolbar buttons
            // and the image list it creates.
            InitializeComponent();

            CoreController = coreController;
            Module = module;
            // Occurrence starts at 1; DisplayfMultiple also passes occurrence 1 to the dialog.
            Occurrence = 1;

            // These handlers forward counts and progress to SplashProgress, so progress raised
            // during OptimizeCalculate appears on the splash.
            module.ModuleGrouper.UpdateOptimizeProgressCount += ModuleGrouper_UpdateOptimizeProgressCount;
            module.ModuleGrouper.UpdateOptimizeProgress += ModuleGrouper_UpdateOptimizeProgress;

            // Load runs the calculation, Shown builds the grids and shows the form, and
            // FormClosing keeps or restores edits; Windows Forms raises them in that order.
            this.Load += new System.EventHandler(this.fBatchOptimizer_Load);
            this.Shown += new System.EventHandler(this.fBatchOptimizer_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fBatchOptimizer_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fBatchOptimizer_KeyDown);
            this.tbHome.Click += new Xceed.SmartUI.SmartItemClickEventHandler(tbHome_Click);

            // In the image list, index 19 is keyed Diagnosis.ico and index 20 Interventions.ico.
            // These replace the images loaded from resources in InitializeComponent.
            toolStripDiagnosisButton.Image = imgl2Icons.Images[19];
            toolStripInterventionButton.Image = imgl2Icons.Images[20];

            isDiagnosis = false;
            isIntervention = false;

            // Hide the PDF tool button
            //
            tbViewPDF.Visible = false;

            // The Shown handler calls Show again after Fill has added the grids.
            Hide();

            // Nothing is calculating until Load calls UpdateModuleGrouper, so a close request
            // before then is not blocked.
            IsCalculating = false;
        }

        #region Properties
        private IUser User { get; set; }
        private ICoreController CoreController { get; set; }
        private IModule Module { get; set; }
        private IFieldGroup FieldGroup { get; set; }
        private IFieldList FieldList { get; set; }
        private Int64 MultipleIndex { get; set; }
        /// <summary>
        /// Set to 1 in the constructor.
        /// </summary>
        private Int32 Occurrence { get; set; }
        private System.Windows.Forms.Control mainGrouper { get; set; }
        #endregion Properties

        #region Variables
        /// <summary>
        /// The field the modal dialog edits. SetDiagnosisField or SetInterventionField sets it
        /// before DisplayfMultiple passes it to fMultiple, and it keeps its last value between
        /// button clicks.
        /// </summary>
        private IField Field { get; set; }
        private IFieldElement FieldElement { get; set; }
        #endregion Variables



        /// <summary>
        /// Applies a point size to a grid's font, keeping the font family and forcing a regular
        /// style. Sizes below 8 are raised to 8, so 6 becomes 8 while 11 stays 11.
        /// </summary>
        private void SetFontSize(int font, GridControl gridControl)
        {
            // default to a minimum font size
            //
            if (font < 8)
                font = 8;

            // apply our newly grabbed grid font size (from user preferences) to this particular
            // form's grids
            //
            gridControl.Font = new Font(gridControl.Font.FontFamily, font, FontStyle.Regular);
        }

        /// <summary>
        /// Returns the module's runtime type name without its first six characters, so a
        /// ten-character name gives its last four. Substring throws ArgumentOutOfRangeException for
        /// a type name shorter than six characters.
        /// </summary>
        private static string GetModuleShortName(IModule module)
        {
            return module.GetType().Name.Substring(6);
        }

        /// <summary>
        /// Maps the module type to a fixed number: DAD gives 11101, SDS gives 21101 and NACRS gives
        /// 30701. Any other type yields 0.
        /// </summary>
        private int GetDiagnoisisMultipleIndexByModule()
        {
            int multipleIndex = 0;
            switch (Module.ModuleElement.ModuleType)
            {
                case (eModuleType.DAD):
                    multipleIndex = 11101;
                    break;
                case eModuleType.SDS:
                    multipleIndex = 21101;
                    break;
                case eModuleType.NACRS:
                    multipleIndex = 30701;
                    break;
            }
            return multipleIndex;
        }

        /// <summary>
        /// Intervention counterpart of the diagnosis mapping: DAD gives 11301, SDS gives 21301 and
        /// NACRS gives 30801. Any other type yields 0.
        /// </summary>
        private int GetInterventionMultipleIndexByModule()
        {
            int multipleIndex = 0;
            switch (Module.ModuleElement.ModuleType)
            {
                case eModuleType.DAD:
                    multipleIndex = 11301;
                    break;
                case eModuleType.SDS:
                    multipleIndex = 21301;
                    break;
                case eModuleType.NACRS:
                    multipleIndex = 30801;
                    break;
            }
            return multipleIndex;
        }

        /// <summary>
        /// Writes the diagnosis snapshot back into the module. DoKeepfMultipleValues calls it when
        /// the user answers No to keeping diagnosis changes.
        /// </summary>
        private void UpdateDiagnosis()
        {
            ExecuteDiagnosis(Module, cloneDiagnosisOccurrences);
        }

        /// <summary>
        /// Writes the intervention snapshot back into the module when the user answers No to
        /// keeping intervention changes.
        /// </summary>
        private void UpdateIntervention()
        {
            ExecuteIntervention(Module, cloneInterventionOccurrences);
        }

        /// <summary>
        /// Runs the grouper's optimize calculation with a new splash open. IsCalculating is raised
        /// first, so FormClosing refuses to close meanwhile, and it is lowered only after the
        /// splash has closed. Each call creates a new splash and replaces the previous reference.
        /// </summary>
        private void UpdateModuleGrouper(string message)
        {
            IsCalculating = true;
            SplashProgress = new fSplash(CoreController);
            SplashProgress.Show();
            // Progress events raised during this call reach SplashProgress through the handlers
            // wired in the constructor.
            Module.ModuleGrouper.OptimizeCalculate(Module);
            SplashProgress.Close();
            IsCalculating = false;
        }

        /// <summary>
        /// Sends the statements produced by the grouper's Commands for this module to the shared
        /// data access instance in one ExecuteStatements call.
        /// </summary>
        private void SaveGrouperValues()
        {
            IDataAccess da = cDataAccess.GetInstance();
            da.ExecuteStatements(Module.ModuleGrouper.Commands(Module));
        }

        /// <summary>
        /// Runs after the modal dialog reports an update. It converts the pending button flags into
        /// the changed flags, then recalculates and rebuilds the grids. The changed flags are only
        /// ever set here, so once set they hold until the form closes.
        /// </summary>
        private void UpdateOptimizer()
        {
            if (isDiagnosis == true)
            {
                isDiagnosisChanged = true;
                isDiagnosis = false;
            }
            if (isIntervention == true)
            {
                isInterventionChanged = true;
                isIntervention = false;
            }

            // The grids are rebuilt only after the calculation has returned.
            UpdateModuleGrouper("Updating Batch Optimizer");
            ReFill();
        }

        #region Fill
        /// <summary>
        /// Creates the four grid controls and docks them into the split panels. The record summary
        /// goes top left; the intervention summary (CurrentDAD) or diagnosis summary (CurrentSDS
        /// and CurrentNACRS0 to 3) goes bottom left; the main diagnosis grid goes top right and the
        /// grouper summary bottom right. Any other module ID leaves the bottom left panel empty and
        /// both of those summary fields null.
        /// </summary>
        private void Fill()
        {
            FillRecordSummary();
            // This switch has to match the ones in ReFill and DoKeep, which call into whichever
            // grid was created here.
            switch (Module.ModuleElement.ModuleID)
            {
                case eModuleID.CurrentDAD:
                    FillInterventions();
                    break;
                case (eModuleID.CurrentSDS):
                case (eModuleID.CurrentNACRS3):
                case (eModuleID.CurrentNACRS1):
                case (eModuleID.CurrentNACRS2):
                case (eModuleID.CurrentNACRS0):
                    FillDiagnosis();
                    break;
            }
            FillMainBatchDiagnosis();
            FillBatchGrouperSummary();
        }

        private void FillRecordSummary()
        {
            // The grid is built in vertical orientation before the control is added to the top
            // panel of splitContainer2.
            recordSummary = new BatchRecordSummary(CoreController, Module);
            recordSummary.Dock = DockStyle.Fill;
            recordSummary.BuildGrid(BatchRecordSummary.eGridOrientation.Vertical);
            splitContainer2.Panel1.Controls.Add(recordSummary);
            recordSummary.Visible = true;
        }

        private void FillInterventions()
        {
            // Built before being added to the bottom panel of splitContainer2, which FillDiagnosis
            // uses for the other module IDs.
            interventionSummary = new BatchInterventionSummary(CoreController, Module);
            interventionSummary.Dock = DockStyle.Fill;
            interventionSummary.BuildGrid();
            splitContainer2.Panel2.Controls.Add(interventionSummary);
            interventionSummary.Visible = true;
        }

        private void FillDiagnosis()
        {
            diagnosisSummary = new BatchDiagnosisSummary(CoreController, Module);
            diagnosisSummary.Dock = DockStyle.Fill;
            diagnosisSummary.BuildGrid();
            splitContainer2.Panel2.Controls.Add(diagnosisSummary);
            diagnosisSummary.Visible = true;
        }

        /// <summary>
        /// Unlike the two summaries on the left, no BuildGrid call is made here; ReFill calls it
        /// after each accepted edit.
        /// </summary>
        private void FillMainBatchDiagnosis()
        {
            mainDiagnosisSummary = new BatchDiagnosisMain(CoreController, Module);
            splitContainer3.Panel1.Controls.Add(mainDiagnosisSummary);
            mainDiagnosisSummary.Dock = DockStyle.Fill;
            mainDiagnosisSummary.Visible = true;
        }

        /// <summary>
        /// Neither BuildGrid nor Visible is set here; ReFill calls BuildGrid after each accepted
        /// edit.
        /// </summary>
        private void FillBatchGrouperSummary()
        {
            grouperSummary = new BatchGrouperSummary(CoreController, Module);
            grouperSummary.Dock = DockStyle.Fill;
            splitContainer3.Panel2.Controls.Add(grouperSummary);
        }
        #endregion Fill

        #region Refill
        /// <summary>
        /// Rebuilds the existing grids in place rather than creating new controls. It depends on
        /// Fill having run, because it dereferences the controls Fill created, and on the same
        /// module-ID split that Fill used.
        /// </summary>
        private void ReFill()
        {
            switch (Module.ModuleElement.ModuleID)
            {
                case eModuleID.CurrentDAD:
                    ReFillInterventions();
                    break;
                case (eModuleID.CurrentSDS):
                case (eModuleID.CurrentNACRS3):
                case (eModuleID.CurrentNACRS1):
                case (eModuleID.CurrentNACRS2):
                case (eModuleID.CurrentNACRS0):
                    ReFillDiagnosis();
                    break;
            }
            ReFillMainBatchDiagnosis();
            ReFillBatchGrouperSummary();
        }

        /// <summary>
        /// Reached only for CurrentDAD, where Fill created interventionSummary.
        /// </summary>
        private void ReFillInterventions()
        {
            interventionSummary.BuildGrid();
        }

        /// <summary>
        /// Reached for CurrentSDS and the NACRS IDs, where Fill created diagnosisSummary.
        /// </summary>
        private void ReFillDiagnosis()
        {
            diagnosisSummary.BuildGrid();
        }

        private void ReFillMainBatchDiagnosis()
        {
            mainDiagnosisSummary.BuildGrid();
        }

        private void ReFillBatchGrouperSummary()
        {
            grouperSummary.BuildGrid();
        }

        #endregion

        /// <summary>
        /// Closes the form. FormClosing may cancel the close while a calculation is running.
        /// </summary>
        private void DoHome()
        {
            Close();
        }

        /// <summary>
        /// For each kind of accepted edit, asks whether to keep it. No restores the snapshot taken
        /// before the first edit, while Yes or any other answer leaves the current values. Field
        /// filling and checks are suspended at the RecordSearchReplaceFKAndCustomFieldCount level
        /// for the whole exchange and switched back off at the end.
        /// </summary>
        private void DoKeepfMultipleValues()
        {
            // The fill setting and the checks are both set to the same level here, and both are
            // reset to Off after the prompts.
            Module.Fields.SuspendFill = eSuspendLevel.RecordSearchReplaceFKAndCustomFieldCount;
            Module.Fields.SuspendChecks(eSuspendLevel.RecordSearchReplaceFKAndCustomFieldCount);

            string message = "";
            eMessageResponse response;

            if (isDiagnosisChanged)
            {
                message = "Do you wish to keep the changes that you made to the diagnosis?";
                response = cShowMessageWindow.Execute(eMessageType.Question, message);
                switch (response)
                {
                    case eMessageResponse.Yes:
                        break;
                    // No rewrites the diagnosis occurrences from cloneDiagnosisOccurrences. That
                    // snapshot exists because it is taken before isDiagnosis can be set.
                    case eMessageResponse.NO:
                        UpdateDiagnosis();
                        break;
                }
            }

            if (isInterventionChanged)
            {
                message = "Do you wish to keep the changes that you made to the intervention?";
                response = cShowMessageWindow.Execute(eMessageType.Question, message);
                switch (response)
                {
                    case eMessageResponse.Yes:
                        break;
                    case eMessageResponse.NO:
                        // No rewrites the intervention occurrences from the snapshot taken when
                        // the intervention button was first used.
                        UpdateIntervention();
                        break;
                }
            }

            // Turning the suspension Off is the last step, after both prompts and any restores.
            Module.Fields.SuspendFill = eSuspendLevel.Off;
            Module.Fields.SuspendChecks(eSuspendLevel.Off);
        }

        /// <summary>
        /// Builds the title from the module type: DAD gives "CMG Batch/Optimizer", and SDS or NACRS
        /// gives "CACS Batch/Optimizer". Any other type leaves str as it was, empty at first, which
        /// gives " Batch/Optimizer".
        /// </summary>
        private void UpdateTitle()
        {
            switch (Module.ModuleElement.ModuleType)
            {
                case eModuleType.DAD:
                    str = "CMG";
                    break;
                case eModuleType.SDS:
                case eModuleType.NACRS:
                    str = "CACS";
                    break;
            }
            sb.Append(str);
            sb.Append(" Batch/Optimizer");
            this.Text = sb.ToString();
        }

        /// <summary>
        /// Reads layout sizes from the user settings under keys made of a prefix plus the module
        /// ID, passing each value to cCheckUserSizeSetting with 200 as its second argument. The
        /// splitter keys match those written by SplitterSettingsKeep; with CurrentDAD, the first
        /// splitter reads "splitContainerSplitter1CurrentDAD".
        /// </summary>
        private void UpdateUserScreenSettings()
        {
            splitContainer1.Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings[("splitContainerPanel1" + Module.ModuleElement.ModuleID.ToString()).Trim()], 200);
            splitContainer2.Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings[("splitContainerPanel2" + Module.ModuleElement.ModuleID.ToString()).Trim()], 200);
            splitContainer2.Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings[("splitContainerPanel2Panel1" + Module.ModuleElement.ModuleID.ToString()).Trim()], 200);

            // Splitter distances are applied after the widths above.
            splitContainer1.SplitterDistance = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings[("splitContainerSplitter1" + Module.ModuleElement.ModuleID.ToString()).Trim()], 200);
            splitContainer2.SplitterDistance = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings[("splitContainerSplitter2" + Module.ModuleElement.ModuleID.ToString()).Trim()], 200);
        }

        /// <summary>
        /// Returns the key of the diagnosis occurrence field for the current module ID. It returns
        /// an empty string when there is no module, when the record is idle, or when the module ID
        /// is not listed. CurrentDAD and CurrentCCR share FK11102, CurrentSDS uses FK21102, and all
        /// four NACRS IDs use FK30702.
        /// </summary>
        private string GetDiagnosisOccurrenceFieldKey()
        {
            // The || short-circuits, so RecordElement is read only when Module is not null.
            if (Module == null || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return "";
            }
            else
            {
                string key = "";
                switch (Module.ModuleElement.ModuleID)
                {
                    case eModuleID.CurrentDAD:
                    case eModuleID.CurrentCCR:
                        key = "FK11102";
                        break;
                    case eModuleID.CurrentSDS:
                        key = "FK21102";
                        break;
                    case eModuleID.CurrentNACRS3:
                        key = "FK30702";
                        break;
                    case eModuleID.CurrentNACRS1:
                    case eModuleID.CurrentNACRS2:
                    case eModuleID.CurrentNACRS0:
                        key = "FK30702";
                        break;
                    default:
                        return "";
                }
                if (key.Length == 0)
                {
                    return "";
                }

                return key;
            }
        }

        /// <summary>
        /// Intervention counterpart of the diagnosis key lookup: FK11302 for CurrentDAD and
        /// CurrentCCR, FK21302 for CurrentSDS and FK30802 for all four NACRS IDs. It returns an
        /// empty string with no module, an idle record, or an unlisted ID.
        /// </summary>
        private string GetInterventionOccurrenceFieldKey()
        {
            if (Module == null || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return "";
            }
            else
            {
                string key = "";
                switch (Module.ModuleElement.ModuleID)
                {
                    case eModuleID.CurrentDAD:
                    case eModuleID.CurrentCCR:
                        key = "FK11302";
                        break;
                    case eModuleID.CurrentSDS:
                        key = "FK21302";
                        break;
                    case eModuleID.CurrentNACRS3:
                        key = "FK30802";
                        break;
                    case eModuleID.CurrentNACRS1:
                    case eModuleID.CurrentNACRS2:
                    case eModuleID.CurrentNACRS0:
                        key = "FK30802";
                        break;
                    default:
                        return "";
                }
                if (key.Length == 0)
                {
                    return "";
                }

                return key;
            }
        }

        /// <summary>
        /// Saves the window's screen settings, the six panel widths, the three splitter distances
        /// and each grid's own settings. It dereferences recordSummary, mainDiagnosisSummary and
        /// grouperSummary, so Fill must have run first.
        /// </summary>
        private void DoKeep()
        {
            cScreenSettingsKeep.Execute(Module.CoreController.CoreControlDetail.User, this);

            PanelSettingsKeep();
            SplitterSettingsKeep();

            recordSummary.KeepSettings();
            mainDiagnosisSummary.KeepSettings();
            grouperSummary.KeepSettings();

            // Only the lower left grid that Fill created for this module ID is asked to keep its
            // settings.
            switch (Module.ModuleElement.ModuleID)
            {
                case eModuleID.CurrentDAD:
                    interventionSummary.KeepSettings();
                    break;
                case eModuleID.CurrentSDS:
                case eModuleID.CurrentNACRS3:
                case (eModuleID.CurrentNACRS1):
                case (eModuleID.CurrentNACRS2):
                case (eModuleID.CurrentNACRS0):
                    diagnosisSummary.KeepSettings();
                    break;
            }
        }

        /// <summary>
        /// Points Field at the diagnosis field by numeric ID for the module type: 11102, 21102 or
        /// 30702. For any other type, Field keeps its previous value.
        /// </summary>
        private void SetDiagnosisField()
        {
            switch (Module.ModuleElement.ModuleType)
            {
                case eModuleType.DAD:
                    Field = Module.Fields.GetFieldByFieldID(11102);
                    break;
                case eModuleType.SDS:
                    Field = Module.Fields.GetFieldByFieldID(21102);
                    break;
                case eModuleType.NACRS:
                    Field = Module.Fields.GetFieldByFieldID(30702);
                    break;
            }
        }

        /// <summary>
        /// Points Field at the intervention field by numeric ID for the module type: 11302, 21302
        /// or 30802. For any other type, Field keeps its previous value.
        /// </summary>
        private void SetInterventionField()
        {
            switch (Module.ModuleElement.ModuleType)
            {
                case eModuleType.DAD:
                    Field = Module.Fields.GetFieldByFieldID(11302);
                    break;
                case eModuleType.SDS:
                    Field = Module.Fields.GetFieldByFieldID(21302);
                    break;
                case eModuleType.NACRS:
                    Field = Module.Fields.GetFieldByFieldID(30802);
                    break;
            }
        }

        /// <summary>
        /// IsOutside is true only while the modal dialog is open. The grids are recalculated only
        /// when the dialog reports an update.
        /// </summary>
        private void DisplayfMultiple()
        {
            Module.IsOutside = true;
            // The dialog receives the field chosen by the button handler and starts at occurrence
            // 1.
            var batchOptimizerMultiple = new fMultiple(CoreController, Module, Field, 1);
            // ShowDialog blocks until the dialog closes, so isfMultipleUpdated is read only after
            // the edit is finished.
            batchOptimizerMultiple.ShowDialog();
            if (batchOptimizerMultiple.isfMultipleUpdated)
            {
                // Besides recalculating, this promotes isDiagnosis or isIntervention into the
                // changed flags that FormClosing checks.
                UpdateOptimizer();
            }
            Module.IsOutside = false;
        }

        #region SettingsKeep

        /// <summary>
        /// Writes six panel widths as strings, each keyed by container, panel and module ID; with
        /// CurrentDAD the first key is "splitContainer1Panel1CurrentDAD". Values already stored
        /// under the same keys are overwritten.
        /// </summary>
        private void PanelSettingsKeep()
        {
            Module.CoreController.CoreControlDetail.User.UserSettings["splitContainer1Panel1" + Module.ModuleElement.ModuleID.ToString()] = splitContainer1.Panel1.Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["splitContainer1Panel2" + Module.ModuleElement.ModuleID.ToString()] = splitContainer1.Panel2.Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["splitContainer2Panel1" + Module.ModuleElement.ModuleID.ToString()] = splitContainer2.Panel1.Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["splitContainer2Panel2" + Module.ModuleElement.ModuleID.ToString()] = splitContainer2.Panel2.Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["splitContainer3Panel1" + Module.ModuleElement.ModuleID.ToString()] = splitContainer3.Panel1.Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["splitContainer3Panel2" + Module.ModuleElement.ModuleID.ToString()] = splitContainer3.Panel2.Width.ToString();
        }

        /// <summary>
        /// Writes the three splitter distances. UpdateUserScreenSettings reads the first two of
        /// these keys back on the next load.
        /// </summary>
        private void SplitterSettingsKeep()
        {
            Module.CoreController.CoreControlDetail.User.UserSettings["splitContainerSplitter1" + Module.ModuleElement.ModuleID.ToString()] = splitContainer1.SplitterDistance.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["splitContainerSplitter2" + Module.ModuleElement.ModuleID.ToString()] = splitContainer2.SplitterDistance.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["splitContainerSplitter3" + Module.ModuleElement.ModuleID.ToString()] = splitContainer3.SplitterDistance.ToString();
        }
        #endregion SettingsKeep

        #region Clone
        /// <summary>
        /// Snapshots the diagnosis occurrences by their occurrence field key. Until an edit is
        /// accepted, every button click retakes the snapshot. After that it is frozen, so No on
        /// close returns the data to its state before the first accepted edit, not the latest one.
        /// </summary>
        private void CloneDiagnosisData()
        {
            if (isDiagnosisChanged == true)
            {
                return;
            }
            // This runs before toolStrip_Click sets isDiagnosis, so the snapshot exists by the
            // time isDiagnosisChanged can become true.
            cloneDiagnosisOccurrences = cCloneFieldValues.Execute(Module, GetDiagnosisOccurrenceFieldKey(), "");
        }

        /// <summary>
        /// Intervention counterpart of CloneDiagnosisData: the snapshot is retaken on each click
        /// until an intervention edit is accepted, then frozen.
        /// </summary>
        private void CloneInterventionData()
        {
            if (isInterventionChanged == true)
            {
                return;
            }
            cloneInterventionOccurrences = cCloneFieldValues.Execute(Module, GetInterventionOccurrenceFieldKey(), "");
        }

        /// <summary>
        /// Snapshots the grouper result groups on Load, before OptimizeCalculate runs. DAD
        /// snapshots three groups (FK18002, FK18102, FK18152); SDS snapshots two (FK28052, FK28102)
        /// and NACRS two (FK38002, FK38052). For any other type no snapshot is taken and the fields
        /// stay null.
        /// </summary>
        private void CloneModuleGrouper()
        {
            switch (Module.ModuleElement.ModuleType)
            {
                case (eModuleType.DAD):
                    cloneModuleGrouperCMG = cCloneFieldValues.Execute(Module, "FK18002", "");
                    cloneModuleGrouperCMG_FI = cCloneFieldValues.Execute(Module, "FK18102", "");
                    cloneModuleGrouperHIG = cCloneFieldValues.Execute(Module, "FK18152", "");
                    break;
                case (eModuleType.SDS):
                    cloneModuleGrouperCACS = cCloneFieldValues.Execute(Module, "FK28052", "");
                    cloneModuleGrouperCACS_Investigate = cCloneFieldValues.Execute(Module, "FK28102", "");
                    break;
                case (eModuleType.NACRS):
                    cloneModuleGrouperCACS = cCloneFieldValues.Execute(Module, "FK38002", "");
                    cloneModuleGrouperCACS_Investigate = cCloneFieldValues.Execute(Module, "FK38052", "");
                    break;
            }
        }
        #endregion Clone

        /// <summary>
        /// Replaces the module's diagnosis occurrences with a snapshot. An empty snapshot leaves
        /// the module untouched; otherwise the occurrence field values are cleared and each cloned
        /// occurrence is imported field by field. The key and field group come from the Module
        /// property, while the import keys follow the type of the module parameter; from
        /// UpdateDiagnosis both are the same object.
        /// </summary>
        private void ExecuteDiagnosis(IModule module, cImportBufferOccurrences cloneDiagnosisOccurrences)
        {
            // Returning before the clear keeps the current values when there is nothing to
            // restore.
            if (cloneDiagnosisOccurrences.Count == 0)
            {
                return;
            }

            // The clear runs once, before any occurrence is imported.
            cClearFieldValues.Execute(Module, GetDiagnosisOccurrenceFieldKey());

            // The group is found through the occurrence field's GroupID, so the four fields
            // imported below are expected to live in that same group.
            IFieldGroup fg = Module.Fields.GetFieldGroup(Module.Fields[GetDiagnosisOccurrenceFieldKey()].FieldDetail.GroupID);
            foreach (cImportBuffers cloneDiagnosisOccurrence in cloneDiagnosisOccurrences)
            {
                // The buffer passed with each occurrence is looked up in the same snapshot by that
                // occurrence's number.
                cImportBuffers cloneDiagnosisOccurrenceBuffer = cloneDiagnosisOccurrences[cloneDiagnosisOccurrence.OccurrenceNumber];

                // At most one occurrence is added per pass, whenever the snapshot's occurrence
                // number exceeds the group's current count. With 2 occurrences present and
                // snapshot numbers 1, 2, 3, only the pass for 3 adds one. This keeps pace only
                // while the numbers rise by one at a time.
                if (fg.GetOccurrenceCount() < cloneDiagnosisOccurrence.OccurrenceNumber)
                {
                    fg.CreateOccurrence();
                }
                // Each type imports four fields in the order 04, 03, 06, 05 after its own prefix.
                // NACRS passes true as the second argument, while DAD and SDS pass false.
                switch (module.ModuleElement.ModuleType)
                {
                    case eModuleType.DAD:
                        cImportFieldValues.Execute(false, false, fg, "FK11104", cloneDiagnosisOccurrence, cloneDiagnosisOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK11103", cloneDiagnosisOccurrence, cloneDiagnosisOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK11106", cloneDiagnosisOccurrence, cloneDiagnosisOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK11105", cloneDiagnosisOccurrence, cloneDiagnosisOccurrenceBuffer);
                        break;
                    case eModuleType.SDS:
                        cImportFieldValues.Execute(false, false, fg, "FK21104", cloneDiagnosisOccurrence, cloneDiagnosisOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK21103", cloneDiagnosisOccurrence, cloneDiagnosisOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK21106", cloneDiagnosisOccurrence, cloneDiagnosisOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK21105", cloneDiagnosisOccurrence, cloneDiagnosisOccurrenceBuffer);
                        break;
                    case eModuleType.NACRS:
                        cImportFieldValues.Execute(false, true, fg, "FK30704", cloneDiagnosisOccurrence, cloneDiagnosisOccurrenceBuffer);
                        cImportFieldValues.Execute(false, true, fg, "FK30703", cloneDiagnosisOccurrence, cloneDiagnosisOccurrenceBuffer);
                        cImportFieldValues.Execute(false, true, fg, "FK30706", cloneDiagnosisOccurrence, cloneDiagnosisOccurrenceBuffer);
                        cImportFieldValues.Execute(false, true, fg, "FK30705", cloneDiagnosisOccurrence, cloneDiagnosisOccurrenceBuffer);
                        break;
                }
            }
        }
        /// <summary>
        /// Restores intervention occurrences the same way ExecuteDiagnosis restores diagnoses. DAD
        /// and SDS import 22 fields per occurrence and NACRS imports 21, all with both flags false.
        /// </summary>
        private void ExecuteIntervention(IModule module, cImportBufferOccurrences cloneInterventionOccurrences)
        {
            if (cloneInterventionOccurrences.Count == 0)
            {
                return;
            }

            // Cleared once before the loop, as in the diagnosis restore.
            cClearFieldValues.Execute(Module, GetInterventionOccurrenceFieldKey());

            IFieldGroup fg = Module.Fields.GetFieldGroup(Module.Fields[GetInterventionOccurrenceFieldKey()].FieldDetail.GroupID);
            foreach (cImportBuffers cloneInterventionOccurrence in cloneInterventionOccurrences)
            {
                cImportBuffers cloneInterventionOccurrenceBuffer = cloneInterventionOccurrences[cloneInterventionOccurrence.OccurrenceNumber];

                // Grows the group by one occurrence per pass when the snapshot's occurrence number
                // exceeds the current count, as in ExecuteDiagnosis.
                if (fg.GetOccurrenceCount() < cloneInterventionOccurrence.OccurrenceNumber)
                {
                    fg.CreateOccurrence();
                }
                // The SDS list repeats the DAD list field for field in the same order, with prefix
                // 213 in place of 113; NACRS has its own list.
                switch (module.ModuleElement.ModuleType)
                {
                    case eModuleType.DAD:
                        cImportFieldValues.Execute(false, false, fg, "FK11304", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK11309", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK11324", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK11325", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK11320", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK11321", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK11316", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK11317", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK11315", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK11305", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK11306", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK11307", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK11314", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK11318", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK11319", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK11322", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK11326", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK11323", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK11310", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK11311", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK11312", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK11313", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        break;
                    case eModuleType.SDS:
                        cImportFieldValues.Execute(false, false, fg, "FK21304", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK21309", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK21324", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK21325", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK21320", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK21321", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK21316", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK21317", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK21315", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK21305", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK21306", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK21307", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK21314", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK21318", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK21319", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK21322", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK21326", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK21323", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK21310", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK21311", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK21312", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK21313", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        break;
                    case eModuleType.NACRS:
                        cImportFieldValues.Execute(false, false, fg, "FK30804", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK30806", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK30823", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK30824", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK30814", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK30815", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK30816", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK30817", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK30818", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK30805", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK30820", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK30821", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK30811", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK30812", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK30813", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK30819", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK30825", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK30807", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK30808", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK30809", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK30810", cloneInterventionOccurrence, cloneInterventionOccurrenceBuffer);
                        break;
                }
            }
        }

        /// <summary>
        /// Restores the CMG snapshot into the group holding FK18002, importing 23 fields per
        /// occurrence. Unlike the diagnosis restore it clears nothing itself; FormClosing runs
        /// ClearOptimizedGrouperFields first.
        /// </summary>
        private void ExecuteModuleGrouperCMG(IModule module, cImportBufferOccurrences cloneModuleGrouperCMG)
        {
            if (cloneModuleGrouperCMG.Count == 0)
            {
                return;
            }
            IFieldGroup fg = Module.Fields.GetFieldGroup(Module.Fields["FK18002"].FieldDetail.GroupID);
            // Occurrences are added one per pass whenever the snapshot's number exceeds the
            // group's count.
            foreach (cImportBuffers cloneModuleGrouperCMG_Occurrence in cloneModuleGrouperCMG)
            {
                cImportBuffers cloneModuleGrouperCMG_OccurrenceBuffer = cloneModuleGrouperCMG[cloneModuleGrouperCMG_Occurrence.OccurrenceNumber];

                if (fg.GetOccurrenceCount() < cloneModuleGrouperCMG_Occurrence.OccurrenceNumber)
                {
                    fg.CreateOccurrence();
                }
                cImportFieldValues.Execute(false, false, fg, "FK18002", cloneModuleGrouperCMG_Occurrence, cloneModuleGrouperCMG_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18003", cloneModuleGrouperCMG_Occurrence, cloneModuleGrouperCMG_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18005", cloneModuleGrouperCMG_Occurrence, cloneModuleGrouperCMG_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18006", cloneModuleGrouperCMG_Occurrence, cloneModuleGrouperCMG_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18007", cloneModuleGrouperCMG_Occurrence, cloneModuleGrouperCMG_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18008", cloneModuleGrouperCMG_Occurrence, cloneModuleGrouperCMG_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18009", cloneModuleGrouperCMG_Occurrence, cloneModuleGrouperCMG_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18010", cloneModuleGrouperCMG_Occurrence, cloneModuleGrouperCMG_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18011", cloneModuleGrouperCMG_Occurrence, cloneModuleGrouperCMG_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18012", cloneModuleGrouperCMG_Occurrence, cloneModuleGrouperCMG_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18013", cloneModuleGrouperCMG_Occurrence, cloneModuleGrouperCMG_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18014", cloneModuleGrouperCMG_Occurrence, cloneModuleGrouperCMG_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18015", cloneModuleGrouperCMG_Occurrence, cloneModuleGrouperCMG_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18016", cloneModuleGrouperCMG_Occurrence, cloneModuleGrouperCMG_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18017", cloneModuleGrouperCMG_Occurrence, cloneModuleGrouperCMG_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18018", cloneModuleGrouperCMG_Occurrence, cloneModuleGrouperCMG_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18019", cloneModuleGrouperCMG_Occurrence, cloneModuleGrouperCMG_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18020", cloneModuleGrouperCMG_Occurrence, cloneModuleGrouperCMG_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18021", cloneModuleGrouperCMG_Occurrence, cloneModuleGrouperCMG_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18022", cloneModuleGrouperCMG_Occurrence, cloneModuleGrouperCMG_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18023", cloneModuleGrouperCMG_Occurrence, cloneModuleGrouperCMG_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18024", cloneModuleGrouperCMG_Occurrence, cloneModuleGrouperCMG_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18025", cloneModuleGrouperCMG_Occurrence, cloneModuleGrouperCMG_OccurrenceBuffer);
            }
        }

        /// <summary>
        /// Restores the CMG_FI snapshot into the group holding FK18102, importing 32 fields per
        /// occurrence in the listed order. It returns at once on an empty snapshot.
        /// </summary>
        private void ExecuteModuleGrouperCMG_FI(IModule module, cImportBufferOccurrences cloneModuleGrouperCMG_FI)
        {
            if (cloneModuleGrouperCMG_FI.Count == 0)
            {
                return;
            }
            IFieldGroup fg = Module.Fields.GetFieldGroup(Module.Fields["FK18102"].FieldDetail.GroupID);
            foreach (cImportBuffers cloneModuleGrouperCMG_FI_Occurrence in cloneModuleGrouperCMG_FI)
            {
                cImportBuffers cloneModuleGrouperCMG_FI_OccurrenceBuffer = cloneModuleGrouperCMG_FI[cloneModuleGrouperCMG_FI_Occurrence.OccurrenceNumber];

                if (fg.GetOccurrenceCount() < cloneModuleGrouperCMG_FI_Occurrence.OccurrenceNumber)
                {
                    fg.CreateOccurrence();
                }
                cImportFieldValues.Execute(false, false, fg, "FK18102", cloneModuleGrouperCMG_FI_Occurrence, cloneModuleGrouperCMG_FI_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18103", cloneModuleGrouperCMG_FI_Occurrence, cloneModuleGrouperCMG_FI_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18112", cloneModuleGrouperCMG_FI_Occurrence, cloneModuleGrouperCMG_FI_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18113", cloneModuleGrouperCMG_FI_Occurrence, cloneModuleGrouperCMG_FI_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18114", cloneModuleGrouperCMG_FI_Occurrence, cloneModuleGrouperCMG_FI_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18115", cloneModuleGrouperCMG_FI_Occurrence, cloneModuleGrouperCMG_FI_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18116", cloneModuleGrouperCMG_FI_Occurrence, cloneModuleGrouperCMG_FI_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18117", cloneModuleGrouperCMG_FI_Occurrence, cloneModuleGrouperCMG_FI_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18118", cloneModuleGrouperCMG_FI_Occurrence, cloneModuleGrouperCMG_FI_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18119", cloneModuleGrouperCMG_FI_Occurrence, cloneModuleGrouperCMG_FI_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18120", cloneModuleGrouperCMG_FI_Occurrence, cloneModuleGrouperCMG_FI_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18121", cloneModuleGrouperCMG_FI_Occurrence, cloneModuleGrouperCMG_FI_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18122", cloneModuleGrouperCMG_FI_Occurrence, cloneModuleGrouperCMG_FI_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18123", cloneModuleGrouperCMG_FI_Occurrence, cloneModuleGrouperCMG_FI_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18124", cloneModuleGrouperCMG_FI_Occurrence, cloneModuleGrouperCMG_FI_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18125", cloneModuleGrouperCMG_FI_Occurrence, cloneModuleGrouperCMG_FI_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18127", cloneModuleGrouperCMG_FI_Occurrence, cloneModuleGrouperCMG_FI_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18126", cloneModuleGrouperCMG_FI_Occurrence, cloneModuleGrouperCMG_FI_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18109", cloneModuleGrouperCMG_FI_Occurrence, cloneModuleGrouperCMG_FI_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18110", cloneModuleGrouperCMG_FI_Occurrence, cloneModuleGrouperCMG_FI_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18108", cloneModuleGrouperCMG_FI_Occurrence, cloneModuleGrouperCMG_FI_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18105", cloneModuleGrouperCMG_FI_Occurrence, cloneModuleGrouperCMG_FI_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18106", cloneModuleGrouperCMG_FI_Occurrence, cloneModuleGrouperCMG_FI_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18107", cloneModuleGrouperCMG_FI_Occurrence, cloneModuleGrouperCMG_FI_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18128", cloneModuleGrouperCMG_FI_Occurrence, cloneModuleGrouperCMG_FI_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18129", cloneModuleGrouperCMG_FI_Occurrence, cloneModuleGrouperCMG_FI_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18130", cloneModuleGrouperCMG_FI_Occurrence, cloneModuleGrouperCMG_FI_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18131", cloneModuleGrouperCMG_FI_Occurrence, cloneModuleGrouperCMG_FI_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18132", cloneModuleGrouperCMG_FI_Occurrence, cloneModuleGrouperCMG_FI_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18133", cloneModuleGrouperCMG_FI_Occurrence, cloneModuleGrouperCMG_FI_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18134", cloneModuleGrouperCMG_FI_Occurrence, cloneModuleGrouperCMG_FI_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18135", cloneModuleGrouperCMG_FI_Occurrence, cloneModuleGrouperCMG_FI_OccurrenceBuffer);
            }
        }

        /// <summary>
        /// Restores the HIG snapshot into the group holding FK18152, importing 16 fields per
        /// occurrence, FK18152 through FK18167 in sequence.
        /// </summary>
        private void ExecuteModuleGrouperHIG(IModule module, cImportBufferOccurrences cloneModuleGrouperHIG)
        {
            if (cloneModuleGrouperHIG.Count == 0)
            {
                return;
            }
            IFieldGroup fg = Module.Fields.GetFieldGroup(Module.Fields["FK18152"].FieldDetail.GroupID);
            foreach (cImportBuffers cloneModuleGrouperHIG_Occurrence in cloneModuleGrouperHIG)
            {
                cImportBuffers cloneModuleGrouperHIG_OccurrenceBuffer = cloneModuleGrouperHIG[cloneModuleGrouperHIG_Occurrence.OccurrenceNumber];

                if (fg.GetOccurrenceCount() < cloneModuleGrouperHIG_Occurrence.OccurrenceNumber)
                {
                    fg.CreateOccurrence();
                }
                cImportFieldValues.Execute(false, false, fg, "FK18152", cloneModuleGrouperHIG_Occurrence, cloneModuleGrouperHIG_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18153", cloneModuleGrouperHIG_Occurrence, cloneModuleGrouperHIG_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18154", cloneModuleGrouperHIG_Occurrence, cloneModuleGrouperHIG_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18155", cloneModuleGrouperHIG_Occurrence, cloneModuleGrouperHIG_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18156", cloneModuleGrouperHIG_Occurrence, cloneModuleGrouperHIG_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18157", cloneModuleGrouperHIG_Occurrence, cloneModuleGrouperHIG_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18158", cloneModuleGrouperHIG_Occurrence, cloneModuleGrouperHIG_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18159", cloneModuleGrouperHIG_Occurrence, cloneModuleGrouperHIG_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18160", cloneModuleGrouperHIG_Occurrence, cloneModuleGrouperHIG_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18161", cloneModuleGrouperHIG_Occurrence, cloneModuleGrouperHIG_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18162", cloneModuleGrouperHIG_Occurrence, cloneModuleGrouperHIG_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18163", cloneModuleGrouperHIG_Occurrence, cloneModuleGrouperHIG_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18164", cloneModuleGrouperHIG_Occurrence, cloneModuleGrouperHIG_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18165", cloneModuleGrouperHIG_Occurrence, cloneModuleGrouperHIG_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18166", cloneModuleGrouperHIG_Occurrence, cloneModuleGrouperHIG_OccurrenceBuffer);
                cImportFieldValues.Execute(false, false, fg, "FK18167", cloneModuleGrouperHIG_Occurrence, cloneModuleGrouperHIG_OccurrenceBuffer);
            }
        }

        /// <summary>
        /// Restores the CACS snapshot into the group of FK28052 for SDS or FK38002 for NACRS,
        /// importing 15 fields per occurrence. Both lists follow the same pattern, with FK38002
        /// where SDS has FK28052.
        /// </summary>
        private void ExecuteModuleGrouperCACS(IModule module, cImportBufferOccurrences cloneModuleGrouperCACS)
        {
            if (cloneModuleGrouperCACS.Count == 0)
            {
                return;
            }
            // The target group depends on the module type; ExecuteModuleGrouper calls this only
            // for SDS and NACRS.
            IFieldGroup fg = null;
            switch (module.ModuleElement.ModuleType)
            {
                case eModuleType.SDS:
                    fg = Module.Fields.GetFieldGroup(Module.Fields["FK28052"].FieldDetail.GroupID);
                    break;
                case eModuleType.NACRS:
                    fg = Module.Fields.GetFieldGroup(Module.Fields["FK38002"].FieldDetail.GroupID);
                    break;
                default:
                    break;
            }
            foreach (cImportBuffers cloneModuleGrouperCACS_Occurrence in cloneModuleGrouperCACS)
            {
                cImportBuffers cloneModuleGrouperCACS_OccurrenceBuffer = cloneModuleGrouperCACS[cloneModuleGrouperCACS_Occurrence.OccurrenceNumber];

                if (fg.GetOccurrenceCount() < cloneModuleGrouperCACS_Occurrence.OccurrenceNumber)
                {
                    fg.CreateOccurrence();
                }

                switch (module.ModuleElement.ModuleType)
                {
                    case eModuleType.SDS:
                        cImportFieldValues.Execute(false, false, fg, "FK28052", cloneModuleGrouperCACS_Occurrence, cloneModuleGrouperCACS_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK28053", cloneModuleGrouperCACS_Occurrence, cloneModuleGrouperCACS_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK28055", cloneModuleGrouperCACS_Occurrence, cloneModuleGrouperCACS_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK28056", cloneModuleGrouperCACS_Occurrence, cloneModuleGrouperCACS_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK28057", cloneModuleGrouperCACS_Occurrence, cloneModuleGrouperCACS_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK28058", cloneModuleGrouperCACS_Occurrence, cloneModuleGrouperCACS_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK28060", cloneModuleGrouperCACS_Occurrence, cloneModuleGrouperCACS_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK28061", cloneModuleGrouperCACS_Occurrence, cloneModuleGrouperCACS_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK28062", cloneModuleGrouperCACS_Occurrence, cloneModuleGrouperCACS_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK28063", cloneModuleGrouperCACS_Occurrence, cloneModuleGrouperCACS_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK28054", cloneModuleGrouperCACS_Occurrence, cloneModuleGrouperCACS_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK28064", cloneModuleGrouperCACS_Occurrence, cloneModuleGrouperCACS_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK28065", cloneModuleGrouperCACS_Occurrence, cloneModuleGrouperCACS_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK28066", cloneModuleGrouperCACS_Occurrence, cloneModuleGrouperCACS_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK28059", cloneModuleGrouperCACS_Occurrence, cloneModuleGrouperCACS_OccurrenceBuffer);
                        break;
                    case eModuleType.NACRS:
                        cImportFieldValues.Execute(false, false, fg, "FK38002", cloneModuleGrouperCACS_Occurrence, cloneModuleGrouperCACS_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK38003", cloneModuleGrouperCACS_Occurrence, cloneModuleGrouperCACS_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK38005", cloneModuleGrouperCACS_Occurrence, cloneModuleGrouperCACS_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK38006", cloneModuleGrouperCACS_Occurrence, cloneModuleGrouperCACS_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK38007", cloneModuleGrouperCACS_Occurrence, cloneModuleGrouperCACS_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK38008", cloneModuleGrouperCACS_Occurrence, cloneModuleGrouperCACS_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK38010", cloneModuleGrouperCACS_Occurrence, cloneModuleGrouperCACS_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK38011", cloneModuleGrouperCACS_Occurrence, cloneModuleGrouperCACS_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK38012", cloneModuleGrouperCACS_Occurrence, cloneModuleGrouperCACS_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK38013", cloneModuleGrouperCACS_Occurrence, cloneModuleGrouperCACS_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK38004", cloneModuleGrouperCACS_Occurrence, cloneModuleGrouperCACS_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK38014", cloneModuleGrouperCACS_Occurrence, cloneModuleGrouperCACS_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK38015", cloneModuleGrouperCACS_Occurrence, cloneModuleGrouperCACS_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK38016", cloneModuleGrouperCACS_Occurrence, cloneModuleGrouperCACS_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK38009", cloneModuleGrouperCACS_Occurrence, cloneModuleGrouperCACS_OccurrenceBuffer);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Restores the CACS_Investigate snapshot into the group of its first key. SDS imports
        /// FK28102 through FK28124 and NACRS imports FK38052 through FK38074, 23 fields each, in
        /// ascending order.
        /// </summary>
        private void ExecuteModuleGrouperCACS_Investigate(IModule module, cImportBufferOccurrences cloneModuleGrouperCACS_Investigate)
        {
            if (cloneModuleGrouperCACS_Investigate.Count == 0)
            {
                return;
            }
            IFieldGroup fg = null;
            switch (module.ModuleElement.ModuleType)
            {
                case eModuleType.SDS:
                    fg = Module.Fields.GetFieldGroup(Module.Fields["FK28102"].FieldDetail.GroupID);
                    break;
                case eModuleType.NACRS:
                    fg = Module.Fields.GetFieldGroup(Module.Fields["FK38052"].FieldDetail.GroupID);
                    break;
                default:
                    break;
            }
            foreach (cImportBuffers cloneModuleGrouperCACS_Investigate_Occurrence in cloneModuleGrouperCACS_Investigate)
            {
                cImportBuffers cloneModuleGrouperCACS_Investigate_OccurrenceBuffer = cloneModuleGrouperCACS_Investigate[cloneModuleGrouperCACS_Investigate_Occurrence.OccurrenceNumber];

                if (fg.GetOccurrenceCount() < cloneModuleGrouperCACS_Investigate_Occurrence.OccurrenceNumber)
                {
                    fg.CreateOccurrence();
                }

                switch (module.ModuleElement.ModuleType)
                {
                    case eModuleType.SDS:
                        cImportFieldValues.Execute(false, false, fg, "FK28102", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK28103", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK28104", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK28105", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK28106", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK28107", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK28108", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK28109", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK28110", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK28111", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK28112", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK28113", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK28114", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK28115", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK28116", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK28117", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK28118", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK28119", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK28120", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK28121", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK28122", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK28123", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK28124", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        break;
                    case eModuleType.NACRS:
                        cImportFieldValues.Execute(false, false, fg, "FK38052", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK38053", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK38054", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK38055", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK38056", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK38057", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK38058", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK38059", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK38060", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK38061", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK38062", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK38063", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK38064", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK38065", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK38066", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK38067", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK38068", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK38069", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK38070", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK38071", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK38072", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK38073", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        cImportFieldValues.Execute(false, false, fg, "FK38074", cloneModuleGrouperCACS_Investigate_Occurrence, cloneModuleGrouperCACS_Investigate_OccurrenceBuffer);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Dispatches the grouper restores by module type: CMG, CMG_FI and HIG for DAD, and CACS
        /// and CACS_Investigate for SDS and NACRS. Each restore returns at once on an empty
        /// snapshot. FormClosing calls this only after ClearOptimizedGrouperFields.
        /// </summary>
        private void ExecuteModuleGrouper()
        {
            switch (Module.ModuleElement.ModuleType)
            {
                case eModuleType.DAD:
                    ExecuteModuleGrouperCMG(Module, cloneModuleGrouperCMG);
                    ExecuteModuleGrouperCMG_FI(Module, cloneModuleGrouperCMG_FI);
                    ExecuteModuleGrouperHIG(Module, cloneModuleGrouperHIG);
                    break;
                case eModuleType.SDS:
                case eModuleType.NACRS:
                    ExecuteModuleGrouperCACS(Module, cloneModuleGrouperCACS);
                    ExecuteModuleGrouperCACS_Investigate(Module, cloneModuleGrouperCACS_Investigate);
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Clears the grouper result fields through cBatchOptimizer, using the CMG variant, the SDS
        /// CACS variant or the NACRS CACS variant. Any other module type clears nothing.
        /// </summary>
        private void ClearOptimizedGrouperFields()
        {
            switch (Module.ModuleElement.ModuleType)
            {
                case eModuleType.DAD:
                    cBatchOptimizer.ClearCMGGrouperFields(Module);
                    break;
                case eModuleType.SDS:
                    cBatchOptimizer.ClearCACS_SDS_GrouperFields(Module);
                    break;
                case eModuleType.NACRS:
                    cBatchOptimizer.ClearCACS_NACRS_GrouperFields(Module);
                    break;
            }
        }

        #region Events
        #region Control Events
        /// <summary>
        /// Load prepares state before anything is visible: saved screen settings, title, layout,
        /// then the grouper snapshot, and only then the optimize calculation.
        /// </summary>
        private void fBatchOptimizer_Load(object sender, System.EventArgs e)
        {
            // *** this is the cScreenSettings setup execute
            cScreenSettingsSetup.Execute(
            Module.CoreController.CoreControlDetail.User,
            this, 100, 100);

            UpdateTitle();

            UpdateUserScreenSettings();
            // Taken before UpdateModuleGrouper, so the snapshot holds the values from before
            // optimizing; taking it afterwards would capture the optimized values instead.
            CloneModuleGrouper();

            // IsCalculating stays true for the whole call, so any close request is refused until
            // it returns.
            UpdateModuleGrouper("Loading Batch Optimizer");
        }

        /// <summary>
        /// Fill runs only now, after Load's calculation, so the grids are built once the optimized
        /// values exist. Show then makes the form visible after the constructor's Hide.
        /// </summary>
        private void fBatchOptimizer_Shown(object sender, System.EventArgs e)
        {
            this.Fill();
            this.Show();
        }

        /// <summary>
        /// Refuses to close while calculating. If any edit was accepted, it prompts to keep or
        /// restore, clears the grouper fields and writes back the load-time grouper snapshots. It
        /// then always saves the layout and grid settings. When no edit was accepted, the grouper
        /// values stay as the last calculation left them.
        /// </summary>
        private void fBatchOptimizer_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (IsCalculating)
            {
                // Cancelling leaves the form open; the user can close it again once the
                // calculation has finished.
                e.Cancel = true;
                return;
            }
            if (isDiagnosisChanged || isInterventionChanged)
            {
                // The prompts are shown whenever an edit was accepted, whatever the most recently
                // opened dialog reported.
                DoKeepfMultipleValues();

                // The grouper fields are cleared and restored from the Load snapshot whatever the
                // answers to the prompts were.
                ClearOptimizedGrouperFields();
                ExecuteModuleGrouper();
            }
            // DoKeep runs even when nothing changed, and it needs the grids created by Fill.
            DoKeep();
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so the form sees these keys before its child
        /// controls do. F10 closes through DoHome, F1 is caught and does nothing, and other keys
        /// fall through.
        /// </summary>
        private void fBatchOptimizer_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                //==========================================
                // F10 key  - HOME
                //==========================================
                case Keys.F10:
                    this.DoHome();
                    return;

                case Keys.F1:
                    return;
            }
        }

        /// <summary>
        /// Same path as the F10 key.
        /// </summary>
        private void tbHome_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            // Home button.....
            //
            this.DoHome();
        }

        /// <summary>
        /// Handles both toolbar buttons by their Tag. The diagnosis button points Field at the
        /// diagnosis field, snapshots the diagnosis occurrences and sets isDiagnosis; the
        /// intervention button does the same for interventions. The dialog then opens for any
        /// ToolStripButton sender, with Field left as last set when the tag matches neither case.
        /// </summary>
        private void toolStrip_Click(object sender, EventArgs e)
        {
            string str = "";
            if (sender is ToolStripButton)
            {
                // Tag.ToString needs a non-null Tag; both buttons get one in InitializeComponent.
                str = ((ToolStripButton)sender).Tag.ToString();

                switch (str)
                {
                    case "Diagnosis/Problem Data":
                        SetDiagnosisField();
                        // The snapshot is taken before isDiagnosis is set and before the dialog
                        // opens, so it holds the values from before this edit.
                        CloneDiagnosisData();
                        isDiagnosis = true;
                        break;
                    case "Intervention Data":
                        SetInterventionField();
                        // Taken before isIntervention is set and before the dialog opens, so the
                        // snapshot holds the values from before the edit.
                        CloneInterventionData();
                        isIntervention = true;
                        break;
                }
                DisplayfMultiple();
            }
        }
        #endregion Control Events

        #region Module Grouper Events
        /// <summary>
        /// Relays the grouper's count event to the splash. Before the first UpdateModuleGrouper
        /// call the splash is null and the event is dropped.
        /// </summary>
        private void ModuleGrouper_UpdateOptimizeProgressCount(int count)
        {
            if (SplashProgress != null)
            {
                SplashProgress.UpdateProgressCount(count);
            }

        }

        /// <summary>
        /// Relays the grouper's progress value to the splash, dropping it while no splash has been
        /// created.
        /// </summary>
        private void ModuleGrouper_UpdateOptimizeProgress(int progress)
        {
            if (SplashProgress != null)
            {
                SplashProgress.UpdateProgress(progress);
            }
        }
        #endregion Module Grouper Events

        #endregion Events
        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components, including the image list, are released only when disposing is
            // true; the base Dispose is always called.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion Dispose

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fBatchOptimizer));
            this.separatorTool2 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
            this.tbHome = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.tbViewPDF = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.tbCalculate = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripDiagnosisButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripInterventionButton = new System.Windows.Forms.ToolStripButton();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.imgl2Icons = new System.Windows.Forms.ImageList(this.components);
            this.groupByRow3 = new Xceed.Grid.GroupByRow();
            this.groupByRow1 = new Xceed.Grid.GroupByRow();
            this.groupByRow2 = new Xceed.Grid.GroupByRow();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.SuspendLayout();
            this.SuspendLayout();
            // 
            // separatorTool2
            // 
            this.separatorTool2.Name = "separatorTool2";
            this.separatorTool2.Tag = null;
            // 
            // tbHome
            // 
            this.tbHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbHome.Image = ((System.Drawing.Image)(resources.GetObject("tbHome.Image")));
            this.tbHome.Name = "tool9";
            this.tbHome.Tag = null;
            this.tbHome.Text = "Home  [F10]";
            this.tbHome.ToolTipText = "Home  [F10]";
            // 
            // tbViewPDF
            // 
            this.tbViewPDF.Image = ((System.Drawing.Image)(resources.GetObject("tbViewPDF.Image")));
            this.tbViewPDF.Name = "tbViewPDF";
            this.tbViewPDF.Tag = null;
            this.tbViewPDF.ToolTipText = "PDF File Viewer";
            // 
            // tbCalculate
            // 
            this.tbCalculate.AccessibleName = "Calculate";
            this.tbCalculate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCalculate.Image = ((System.Drawing.Image)(resources.GetObject("tbCalculate.Image")));
            this.tbCalculate.Name = "calculate";
            this.tbCalculate.Tag = null;
            this.tbCalculate.Text = "Calculate [F11]";
            this.tbCalculate.ToolTipText = "Calculate";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDiagnosisButton,
            this.toolStripInterventionButton});
            this.toolStrip1.Location = new System.Drawing.Point(988, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(32, 647);
            this.toolStrip1.TabIndex = 18;
            // 
            // toolStripDiagnosisButton
            // 
            this.toolStripDiagnosisButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDiagnosisButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDiagnosisButton.Image")));
            this.toolStripDiagnosisButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDiagnosisButton.Name = "toolStripDiagnosisButton";
            this.toolStripDiagnosisButton.Size = new System.Drawing.Size(29, 20);
            this.toolStripDiagnosisButton.Tag = "Diagnosis/Problem Data";
            this.toolStripDiagnosisButton.Text = "Diagnosis Data";
            this.toolStripDiagnosisButton.ToolTipText = "Diagnosis Data";
            this.toolStripDiagnosisButton.Click += new System.EventHandler(this.toolStrip_Click);
            // 
            // toolStripInterventionButton
            // 
            this.toolStripInterventionButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripInterventionButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripInterventionButton.Image")));
            this.toolStripInterventionButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripInterventionButton.Name = "toolStripInterventionButton";
            this.toolStripInterventionButton.Size = new System.Drawing.Size(29, 20);
            this.toolStripInterventionButton.Tag = "Intervention Data";
            this.toolStripInterventionButton.Text = "Intervention Data";
            this.toolStripInterventionButton.ToolTipText = "Intervention Data";
            this.toolStripInterventionButton.Click += new System.EventHandler(this.toolStrip_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Size = new System.Drawing.Size(326, 647);
            this.splitContainer2.SplitterDistance = 266;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer1.Size = new System.Drawing.Size(988, 647);
            this.splitContainer1.SplitterDistance = 326;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 19;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Cursor = System.Windows.Forms.Cursors.PanWest;
            this.splitContainer3.Size = new System.Drawing.Size(657, 647);
            this.splitContainer3.SplitterDistance = 140;
            this.splitContainer3.SplitterWidth = 5;
            this.splitContainer3.TabIndex = 0;
            // 
            // imgl2Icons
            // 
            this.imgl2Icons.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imgl2Icons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgl2Icons.ImageStream")));
            this.imgl2Icons.TransparentColor = System.Drawing.Color.Transparent;
            this.imgl2Icons.Images.SetKeyName(0, "RecKey.ico");
            this.imgl2Icons.Images.SetKeyName(1, "Demographic.ico");
            this.imgl2Icons.Images.SetKeyName(2, "AdmitDisch.ico");
            this.imgl2Icons.Images.SetKeyName(3, "Cancer.ico");
            this.imgl2Icons.Images.SetKeyName(4, "EmergContact.ico");
            this.imgl2Icons.Images.SetKeyName(5, "Alerts.ico");
            this.imgl2Icons.Images.SetKeyName(6, "BabyChrt.ico");
            this.imgl2Icons.Images.SetKeyName(7, "ChartLink.ico");
            this.imgl2Icons.Images.SetKeyName(8, "Alias.ico");
            this.imgl2Icons.Images.SetKeyName(9, "FamHist.ico");
            this.imgl2Icons.Images.SetKeyName(10, "AttFiles.ico");
            this.imgl2Icons.Images.SetKeyName(11, "Lab.ico");
            this.imgl2Icons.Images.SetKeyName(12, "Risk.ico");
            this.imgl2Icons.Images.SetKeyName(13, "Submission.ico");
            this.imgl2Icons.Images.SetKeyName(14, "Ancillary.ico");
            this.imgl2Icons.Images.SetKeyName(15, "Admit.ico");
            this.imgl2Icons.Images.SetKeyName(16, "Disposition.ico");
            this.imgl2Icons.Images.SetKeyName(17, "PatientServ.ico");
            this.imgl2Icons.Images.SetKeyName(18, "Provider.ico");
            this.imgl2Icons.Images.SetKeyName(19, "Diagnosis.ico");
            this.imgl2Icons.Images.SetKeyName(20, "Interventions.ico");
            this.imgl2Icons.Images.SetKeyName(21, "SCU.ico");
            this.imgl2Icons.Images.SetKeyName(22, "BOP.ico");
            this.imgl2Icons.Images.SetKeyName(23, "Mental.ico");
            this.imgl2Icons.Images.SetKeyName(24, "Projects.ico");
            this.imgl2Icons.Images.SetKeyName(25, "Blood.ico");
            this.imgl2Icons.Images.SetKeyName(26, "Abortion.ico");
            this.imgl2Icons.Images.SetKeyName(27, "Expired.ico");
            this.imgl2Icons.Images.SetKeyName(28, "RecInfo.ico");
            this.imgl2Icons.Images.SetKeyName(29, "Calced.ico");
            this.imgl2Icons.Images.SetKeyName(30, "Assessment.ico");
            this.imgl2Icons.Images.SetKeyName(31, "F.ico");
            this.imgl2Icons.Images.SetKeyName(32, "JointReplace.ico");
            this.imgl2Icons.Images.SetKeyName(33, "P.ico");
            this.imgl2Icons.Images.SetKeyName(34, "A.ico");
            this.imgl2Icons.Images.SetKeyName(35, "C.ico");
            this.imgl2Icons.Images.SetKeyName(36, "MIS.ico");
            this.imgl2Icons.Images.SetKeyName(37, "Assessment.ico");
            this.imgl2Icons.Images.SetKeyName(38, "DD.ico");
            this.imgl2Icons.Images.SetKeyName(39, "Contact.ico");
            this.imgl2Icons.Images.SetKeyName(40, "Dental.ico");
            this.imgl2Icons.Images.SetKeyName(41, "Header.ico");
            this.imgl2Icons.Images.SetKeyName(42, "RecKey.ico");
            this.imgl2Icons.Images.SetKeyName(43, "AdmitDisch.ico");
            this.imgl2Icons.Images.SetKeyName(44, "RecInfo.ico");
            this.imgl2Icons.Images.SetKeyName(45, "Chart.ico");
            this.imgl2Icons.Images.SetKeyName(46, "Location.ico");
            // 
            // groupByRow3
            // 
            this.groupByRow3.CellBackColor = System.Drawing.SystemColors.Control;
            this.groupByRow3.Visible = false;
            // 
            // groupByRow1
            // 
            this.groupByRow1.CellBackColor = System.Drawing.SystemColors.Control;
            this.groupByRow1.Visible = false;
            // 
            // groupByRow2
            // 
            this.groupByRow2.CellBackColor = System.Drawing.SystemColors.Control;
            this.groupByRow2.Visible = false;
            // 
            // fBatchOptimizer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1020, 647);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "fBatchOptimizer";
            this.Text = "Batch Optimizer";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
