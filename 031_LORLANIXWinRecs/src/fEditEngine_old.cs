/*
 * Hosts an editor for edit-engine records: a component tree on the left, a work area panel that
 * shows one component at a time, and a maintenance toolbar. Each toolbar click goes to one Do
 * method, and most of them first check login status, access rights, whether a work area is loaded
 * and the editor's RecordState. Selecting a tree node fetches that component's
 * IMaintenanceElements from the cache kept in EditEngineEditor by record ID, or creates a new one.
 * The elements are wrapped in a work area control, which replaces the panel's contents. ModuleID,
 * EditRecordID, MaintenanceElements and WorkAreaType are form state shared by all these paths, and
 * selecting a node replaces the last two.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LORLANIX.Tools;
using LORLANIX.Utility;

using LORLANIX.ClassInterfaces;

using LORLANIX.Common;


namespace LORLANIX.WinRecs
{
    public class fEditEngine_old : Form
    {
        private IContainer components;
        private EditEngineTreeView editEngineTreeView1;
        private Panel pnlFill;
        private Panel pnlWorkArea;
        private Splitter splitMessage;
        private Panel pnlMessage;
        private MaintenanceMessageView maintenanceMessageView1;
        private Xceed.SmartUI.Controls.TreeView.SmartTreeView stvMessages;
        private Xceed.SmartUI.Controls.TreeView.SmartTreeView smartTreeView1;
        private Xceed.SmartUI.Controls.StatusBar.SmartStatusBar ssbStatus;
        private Xceed.SmartUI.Controls.StatusBar.SmartStatusBar ssbProgress;
        private Xceed.SmartUI.Controls.StatusBar.ProgressPanel progressPanel1;
        private ImageList ilstMessageTypes;
        private MaintenanceToolbar maintenanceToolbar1;
        private Xceed.SmartUI.Controls.ToolBar.SmartToolBar stbWinRecsMenu;
        private Splitter splitter1;
        private Xceed.SmartUI.Controls.TreeView.SmartTreeView smartTreeView2;

        /// <summary>
        /// InitializeComponent has to run before the event subscriptions below, because it creates
        /// the tree view and toolbar they attach to.
        /// </summary>
        public fEditEngine_old(ICoreController coreController)
        {
            InitializeComponent();

            CoreController = coreController;

            // Starts with no module and record keys of 0, so nothing is loaded; FillEditRecord
            // treats a key of 0 or less as "no record".
            ModuleID = eModuleID.None;
            EditRecordID = 0;
            RuleRecordID = 0;

            EditEngineEditor = new cEditEngineEditor(coreController);

            // These stay null until a tree component is selected, and most actions return early
            // while WorkAreaType is null.
            MaintenanceElements = null;
            WorkAreaType = null;

            // DoFindEditRecord replaces this title, appending the caption of the module that was
            // found.
            this.Text = " WinRecs Tools - Edit Engine Editor ";

            editEngineTreeView1.EditEngineComponentSelect += new EditEngineComponentSelectEvent(editEngineTreeView1_EditEngineComponentSelect);
            maintenanceToolbar1.MaintenanceActionClick += new MaintenanceActionClickEvent(maintenanceToolbar1_MaintenanceActionClick);
            this.FormClosing += new FormClosingEventHandler(fMaintenance_FormClosing);
        }


        private ICoreController CoreController { get; set; }


        private eModuleID ModuleID { get; set; }

        private long EditRecordID { get; set; }
        private long RuleRecordID { get; set; }

        private cEditEngineEditor EditEngineEditor { get; set; }

        private IMaintenanceElements MaintenanceElements { get; set; }
        private IMaintenanceWorkAreaType WorkAreaType { get; set; }

        /// <summary>
        /// Maps the current ModuleID to a caption for the title bar; None and any value not listed
        /// fall through to the default text.
        /// </summary>
        private string GetModuleCaption()
        {
            switch (ModuleID)
            {
                case eModuleID.CentralPatientIndex: return "[CPI] Central Patient Index";
                case eModuleID.ReleaseInformation: return "[ROI] Release of Information";
                case eModuleID.ChartDeficiency: return "[DEF] Chart Deficiency";
                case eModuleID.CurrentCJRRH: return "[CJRR] Hip Canadian Joint Replacement Registry";
                case eModuleID.CurrentCJRRK: return "[CJRR] Knee Canadian Joint Replacement Registry";
                case eModuleID.CurrentDAD: return "[DAD] AbsCare Inpatient";
                case eModuleID.CurrentSDS: return "[SDS] AbsCare Day Surgery";
                case eModuleID.CurrentNACRS0: return "[NACRS] Level 0 (Clinic Lite) AmCare";
                case eModuleID.CurrentNACRS1: return "[NACRS] Level 1 AmCare";
                case eModuleID.CurrentNACRS2: return "[NACRS] Level 2 AmCare";
                case eModuleID.CurrentNACRS3: return "[NACRS] Level 3 AmCare";
                case eModuleID.CurrentVALREFEN_Admit: return "[VALREFEN] Admission National Rehabilitation Reporting System";
                case eModuleID.CurrentVALREFEN_Disch: return "[VALREFEN] Discharge National Rehabilitation Reporting System";
                case eModuleID.CurrentVALREFEN_Follow: return "[VALREFEN] Follow-Up National Rehabilitation Reporting System";
            }
            
            return "No Module Selected";
        }

        /// <summary>
        /// Returns whether the caller may go on and replace the current record. It returns true
        /// without a prompt if the user lacks full access, no work area is loaded or the editor is
        /// idle. Unsaved work area changes bring up a prompt: Yes saves and proceeds, No proceeds
        /// and drops the changes, and Cancel returns false so Find or New stops. Any other answer
        /// also proceeds.
        /// </summary>
        private bool Check()
        {
            if (!EditEngineEditor.CheckAccess(eAccessCheck.Full) || WorkAreaType == null || EditEngineEditor.RecordState == eMaintRecordState.Idle)
            {
                return true;
            }

            if (WorkAreaType.IsUpdated)
            {
                switch (cShowMessageWindow.Execute(eMessageType.Question, CoreController.CoreControlDetail.StringResource[eStringResourceMessages.SaveChangesConfirm]))
                {
                    case eMessageResponse.Yes:
                        DoSaveRecord();
                        return true;
                    case eMessageResponse.NO:
                        return true;
                    case eMessageResponse.CANCEL:
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Makes the loaded work area refresh its display; does nothing if no component is
        /// selected.
        /// </summary>
        private void Fill()
        {
            if (WorkAreaType == null)
            {
                return;
            }

            WorkAreaType.ExecuteAction(eMaintenanceAction.Fill);
        }

        /// <summary>
        /// Runs the work area's Keep action, with the same access, work area and idle guards as
        /// Check.
        /// </summary>
        private void Keep()
        {
            if (!EditEngineEditor.CheckAccess(eAccessCheck.Full) || WorkAreaType == null || EditEngineEditor.RecordState == eMaintRecordState.Idle)
            {
                return;
            }

            WorkAreaType.ExecuteAction(eMaintenanceAction.Keep);
        }

        /// <summary>
        /// Puts the form back into its no-record state: clears the editor, resets the toolbar label
        /// and refreshes any loaded work area.
        /// </summary>
        private void IdleEditRecord()
        {
            // must clear out the editor 
            EditEngineEditor.Clear();
            maintenanceToolbar1.Label = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.NoRecordSelect];
            Fill();
        }

        /// <summary>
        /// A positive key builds both the editor and the tree for that record under the current
        /// ModuleID. Zero or a negative key idles the form instead.
        /// </summary>
        private void FillEditRecord(long recordKey)
        {
            if (recordKey > 0)
            {
                EditEngineEditor.Build(ModuleID, recordKey);
                editEngineTreeView1.Build(recordKey);
            }
            else
            {
                IdleEditRecord();
            }
        }

        /// <summary>
        /// Runs only when logged in and when Check allows leaving the current record. The find
        /// dialog is modal, so ModuleID and the selected value are read only after it closes.
        /// </summary>
        private void DoFindEditRecord()
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !Check())
            {
                return;
            }

            fEditEngineFind frmEditEngineFind = new fEditEngineFind(CoreController);
            frmEditEngineFind.ShowDialog();
            ModuleID = frmEditEngineFind.ModuleID;

            this.Text = " WinRecs Tools - Edit Engine Editor: " + GetModuleCaption();

            // The dialog's selected value is parsed to a long and becomes EditRecordID.
            // FillEditRecord then either loads that record or idles the form.
            EditRecordID = cCommonMethods.ParseLong(frmEditEngineFind.QueryResult.SelectValue);
            FillEditRecord(EditRecordID);
        }

        /// <summary>
        /// Besides login and Check, this path requires New access.
        /// </summary>
        private void DoNewEditRecord()
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !EditEngineEditor.CheckAccess(eAccessCheck.New) || !Check())
            {
                return;
            }

            ModuleID = eModuleID.CurrentDAD;
            if(ModuleID != eModuleID.None)
            {
                // New(0) is called on a fresh edit-elements object, and its RecordID, read
                // afterward, is the key shared by the editor and the tree for the new record.
                IMaintenanceElements maintenanceElements = new cEditEngineEditElements(CoreController);
                maintenanceElements.New(0);
                EditRecordID = maintenanceElements.RecordID;

                EditEngineEditor.New(ModuleID, EditRecordID);
                editEngineTreeView1.New(EditRecordID);
                maintenanceToolbar1.Label = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.NewMode];
            }
            else
            {
                IdleEditRecord();
            }
        }

        /// <summary>
        /// Switching to edit mode is allowed only from the Read state, with full access and a
        /// loaded work area. The editor and the work area both switch, and the label changes to
        /// edit mode.
        /// </summary>
        private void DoEditEditRecord()
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !EditEngineEditor.CheckAccess(eAccessCheck.Full) || WorkAreaType == null || EditEngineEditor.RecordState != eMaintRecordState.Read)
            {
                return;
            }

            EditEngineEditor.Edit();

            WorkAreaType.ExecuteAction(eMaintenanceAction.Edit);

            maintenanceToolbar1.Label = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.EditMode];
        }

        /// <summary>
        /// Needs Save access and a loaded work area. The early returns below mean a save goes ahead
        /// only when the record is neither Idle nor Read.
        /// </summary>
        private void DoSaveRecord()
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !EditEngineEditor.CheckAccess(eAccessCheck.Save) || WorkAreaType == null || EditEngineEditor.RecordState == eMaintRecordState.Idle)
            {
                return;
            }

            if (EditEngineEditor.RecordState == eMaintRecordState.Read)
            {
                return;
            }

            // The work area's Keep action runs before verification and saving, so the save comes
            // after whatever Keep does.
            WorkAreaType.ExecuteAction(eMaintenanceAction.Keep);

            if (DoVerifyRecord())
            {
                EditEngineEditor.Save();
                // After saving, the record is rebuilt from EditRecordID, so the editor and tree
                // show what was stored before the label goes back to read mode.
                FillEditRecord(EditRecordID);
                maintenanceToolbar1.Label = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ReadMode];
            }
        }

        /// <summary>
        /// Asks for confirmation. Yes drops the changes: a New record has no stored version to
        /// reload, so the find dialog opens instead; any other record is rebuilt from EditRecordID.
        /// No only runs the work area's Cancel action, and any other answer does nothing.
        /// </summary>
        private void DoCancelRecord()
        {
            if (!EditEngineEditor.CheckAccess(eAccessCheck.Full) || WorkAreaType == null || EditEngineEditor.RecordState == eMaintRecordState.Idle)
            {
                return;
            }

            switch (cShowMessageWindow.Execute(eMessageType.Question, CoreController.CoreControlDetail.StringResource[eStringResourceMessages.CancelChangesConfirm]))
            {
                case eMessageResponse.Yes:
                    if (EditEngineEditor.RecordState == eMaintRecordState.New)
                    {
                        DoFindEditRecord();
                    }
                    else
                    { 
                        FillEditRecord(EditRecordID);
                    }
                    break;
                case eMessageResponse.NO:
                    WorkAreaType.ExecuteAction(eMaintenanceAction.Cancel);
                    break;
            }
        }

        private void DoDeleteRecord()
        {
        }

        private bool DoVerifyRecord()
        {
            return(true);
        }

        /// <summary>
        /// Printing needs only a loaded work area and a non-idle editor, with no login or access
        /// check.
        /// </summary>
        private void DoPrintRecord()
        {
            if (WorkAreaType == null || EditEngineEditor.RecordState == eMaintRecordState.Idle)
            {
                return;
            }

            WorkAreaType.ExecuteAction(eMaintenanceAction.Print);
        }

        #region Event Handlers

        /// <summary>
        /// WorkAreaType is cleared first, so the old work area is no longer referenced while the
        /// new one is built. A component whose RecordID is already in the editor's cache reuses
        /// that elements object; otherwise one is created to match its work area type.
        /// </summary>
        private void editEngineTreeView1_EditEngineComponentSelect(cEditEngineComponent editEngineComponent)
        {
            WorkAreaType = null;

            MaintenanceElements = EditEngineEditor[editEngineComponent.RecordID];

            switch (editEngineComponent.MaintenanceWorkAreaType)
            {
                case eMaintenanceWorkAreaType.EditEngineField:
                    if (MaintenanceElements == null)
                    {
                        MaintenanceElements = new cEditEngineExpressionElements(CoreController);
                    }
                    // The module is stored as its numeric value in text form ("d" format), so the
                    // work area gets a string attribute rather than the enum name.
                    MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ModuleID"] = ModuleID.ToString("d");

                    WorkAreaType = new EditEngineExpressionCondition(MaintenanceElements);

                    break;
                case eMaintenanceWorkAreaType.EditEngineLogical:
                    if (MaintenanceElements == null)
                    {
                        MaintenanceElements = new cEditEngineLogicalElements(CoreController);
                    }
                    MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ModuleID"] = ModuleID.ToString("d");

                    WorkAreaType = new EditEngineLogicalCondition(MaintenanceElements);

                    break;
                case eMaintenanceWorkAreaType.EditEngineEdit:
                    if (MaintenanceElements == null)
                    {
                        MaintenanceElements = new cEditEngineEditElements(CoreController);
                    }
                    MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ModuleID"] = ModuleID.ToString("d");
                    
                    WorkAreaType = new EditEngineEdit(MaintenanceElements); 

                    break;
            }

            // The elements are filled for the component's record and stored back under their own
            // RecordID, so selecting the same component again reuses this object and any changes
            // kept in it.
            MaintenanceElements.Fill(editEngineComponent.RecordID);
            EditEngineEditor[MaintenanceElements.RecordID] = MaintenanceElements;

            // The previous work area control is removed before the new one is added, so the panel
            // holds only one work area.
            pnlWorkArea.Controls.Clear();
            // This cast requires every work area type to be a Control.
            Control x = (Control)WorkAreaType;

            x.Dock = DockStyle.Fill;
            x.Visible = true;
            pnlWorkArea.Controls.Add(x);
        }

        /// <summary>
        /// Routes each toolbar action to its handler; actions not listed are ignored, and the
        /// result of Verify is discarded here.
        /// </summary>
        private void maintenanceToolbar1_MaintenanceActionClick(eMaintenanceAction maintenanceAction)
        {
            switch (maintenanceAction)
            {
                case eMaintenanceAction.Find: DoFindEditRecord(); break;
                case eMaintenanceAction.New: DoNewEditRecord(); break;
                case eMaintenanceAction.Edit: DoEditEditRecord(); break;
                case eMaintenanceAction.Save: DoSaveRecord(); break;
                case eMaintenanceAction.Cancel: DoCancelRecord(); break;
                case eMaintenanceAction.Delete: DoDeleteRecord(); break;
                case eMaintenanceAction.Verify: DoVerifyRecord(); break;
                case eMaintenanceAction.Reports: DoPrintRecord(); break;
            }
        }

        private void fMaintenance_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Disposes the designer's components container, which holds the tree views, status bars,
        /// toolbar and image list created with it, and then runs the base Form disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the form's layout. Controls added later to a container are docked first, so the
        /// tree docks left, the splitter follows it and pnlFill fills the rest below the toolbar.
        /// The message panel, its splitter and the progress bar start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fEditEngine_old));
            this.editEngineTreeView1 = new EditEngineTreeView();
            this.pnlFill = new System.Windows.Forms.Panel();
            this.pnlWorkArea = new System.Windows.Forms.Panel();
            this.splitMessage = new System.Windows.Forms.Splitter();
            this.pnlMessage = new System.Windows.Forms.Panel();
            this.maintenanceMessageView1 = new MaintenanceMessageView();
            this.stvMessages = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(this.components);
            this.smartTreeView1 = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(this.components);
            this.ssbStatus = new Xceed.SmartUI.Controls.StatusBar.SmartStatusBar(this.components);
            this.ssbProgress = new Xceed.SmartUI.Controls.StatusBar.SmartStatusBar(this.components);
            this.progressPanel1 = new Xceed.SmartUI.Controls.StatusBar.ProgressPanel();
            this.ilstMessageTypes = new System.Windows.Forms.ImageList(this.components);
            this.maintenanceToolbar1 = new MaintenanceToolbar();
            this.stbWinRecsMenu = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.smartTreeView2 = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(this.components);
            this.pnlFill.SuspendLayout();
            this.pnlMessage.SuspendLayout();
            this.maintenanceMessageView1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stvMessages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smartTreeView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ssbStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ssbProgress)).BeginInit();
            this.maintenanceToolbar1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbWinRecsMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smartTreeView2)).BeginInit();
            this.SuspendLayout();
            // 
            // editEngineTreeView1
            // 
            this.editEngineTreeView1.Dock = System.Windows.Forms.DockStyle.Left;
            this.editEngineTreeView1.Location = new System.Drawing.Point(0, 0);
            this.editEngineTreeView1.Name = "editEngineTreeView1";
            this.editEngineTreeView1.Size = new System.Drawing.Size(231, 565);
            this.editEngineTreeView1.TabIndex = 0;
            // 
            // pnlFill
            // 
            this.pnlFill.AutoScroll = true;
            this.pnlFill.Controls.Add(this.pnlWorkArea);
            this.pnlFill.Controls.Add(this.splitMessage);
            this.pnlFill.Controls.Add(this.pnlMessage);
            this.pnlFill.Controls.Add(this.ssbStatus);
            this.pnlFill.Controls.Add(this.ssbProgress);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(234, 46);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(594, 519);
            this.pnlFill.TabIndex = 73;
            // 
            // pnlWorkArea
            // 
            this.pnlWorkArea.AutoScroll = true;
            this.pnlWorkArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWorkArea.Location = new System.Drawing.Point(0, 23);
            this.pnlWorkArea.Name = "pnlWorkArea";
            this.pnlWorkArea.Size = new System.Drawing.Size(594, 412);
            this.pnlWorkArea.TabIndex = 74;
            // 
            // splitMessage
            // 
            this.splitMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitMessage.Location = new System.Drawing.Point(0, 435);
            this.splitMessage.Name = "splitMessage";
            this.splitMessage.Size = new System.Drawing.Size(594, 3);
            this.splitMessage.TabIndex = 73;
            this.splitMessage.TabStop = false;
            this.splitMessage.Visible = false;
            // 
            // pnlMessage
            // 
            this.pnlMessage.Controls.Add(this.maintenanceMessageView1);
            this.pnlMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlMessage.Location = new System.Drawing.Point(0, 438);
            this.pnlMessage.Name = "pnlMessage";
            this.pnlMessage.Size = new System.Drawing.Size(594, 58);
            this.pnlMessage.TabIndex = 72;
            this.pnlMessage.Visible = false;
            // 
            // maintenanceMessageView1
            // 
            this.maintenanceMessageView1.Controls.Add(this.stvMessages);
            this.maintenanceMessageView1.Controls.Add(this.smartTreeView1);
            this.maintenanceMessageView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maintenanceMessageView1.Location = new System.Drawing.Point(0, 0);
            this.maintenanceMessageView1.Name = "maintenanceMessageView1";
            this.maintenanceMessageView1.Size = new System.Drawing.Size(594, 58);
            this.maintenanceMessageView1.TabIndex = 0;
            // 
            // stvMessages
            // 
            this.stvMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stvMessages.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stvMessages.HotTracking = true;
            this.stvMessages.Location = new System.Drawing.Point(0, 0);
            this.stvMessages.Name = "stvMessages";
            this.stvMessages.Size = new System.Drawing.Size(594, 58);
            this.stvMessages.TabIndex = 8;
            this.stvMessages.TabStop = false;
            this.stvMessages.Text = "stvMessages";
            // 
            // smartTreeView1
            // 
            this.smartTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smartTreeView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.smartTreeView1.HotTracking = true;
            this.smartTreeView1.Location = new System.Drawing.Point(0, 0);
            this.smartTreeView1.Name = "smartTreeView1";
            this.smartTreeView1.Size = new System.Drawing.Size(594, 58);
            this.smartTreeView1.TabIndex = 8;
            this.smartTreeView1.TabStop = false;
            this.smartTreeView1.Text = "smartTreeView1";
            // 
            // ssbStatus
            // 
            this.ssbStatus.Location = new System.Drawing.Point(0, 496);
            this.ssbStatus.Name = "ssbStatus";
            this.ssbStatus.Size = new System.Drawing.Size(594, 23);
            this.ssbStatus.TabIndex = 70;
            // 
            // ssbProgress
            // 
            this.ssbProgress.Dock = System.Windows.Forms.DockStyle.Top;
            this.ssbProgress.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.progressPanel1});
            this.ssbProgress.Location = new System.Drawing.Point(0, 0);
            this.ssbProgress.Name = "ssbProgress";
            this.ssbProgress.Size = new System.Drawing.Size(594, 23);
            this.ssbProgress.TabIndex = 69;
            this.ssbProgress.Visible = false;
            // 
            // progressPanel1
            // 
            this.progressPanel1.Name = "progressPanel1";
            // 
            // ilstMessageTypes
            // 
            this.ilstMessageTypes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilstMessageTypes.ImageStream")));
            this.ilstMessageTypes.TransparentColor = System.Drawing.Color.Transparent;
            this.ilstMessageTypes.Images.SetKeyName(0, "0_info24.png");
            this.ilstMessageTypes.Images.SetKeyName(1, "1_Question24.png");
            this.ilstMessageTypes.Images.SetKeyName(2, "1_Question24.png");
            this.ilstMessageTypes.Images.SetKeyName(3, "3_exception24.png");
            this.ilstMessageTypes.Images.SetKeyName(4, "4_critical24_2.png");
            this.ilstMessageTypes.Images.SetKeyName(5, "5_error24.png");
            this.ilstMessageTypes.Images.SetKeyName(6, "6_warn24.png");
            // 
            // maintenanceToolbar1
            // 
            this.maintenanceToolbar1.Controls.Add(this.stbWinRecsMenu);
            this.maintenanceToolbar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.maintenanceToolbar1.Label = "No Record Selected";
            this.maintenanceToolbar1.Location = new System.Drawing.Point(234, 0);
            this.maintenanceToolbar1.Name = "maintenanceToolbar1";
            this.maintenanceToolbar1.Size = new System.Drawing.Size(594, 46);
            this.maintenanceToolbar1.TabIndex = 72;
            // 
            // stbWinRecsMenu
            // 
            this.stbWinRecsMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stbWinRecsMenu.Location = new System.Drawing.Point(0, 0);
            this.stbWinRecsMenu.Name = "stbWinRecsMenu";
            this.stbWinRecsMenu.Size = new System.Drawing.Size(594, 46);
            this.stbWinRecsMenu.TabIndex = 56;
            this.stbWinRecsMenu.Text = "stbWinRecsMenu";
            this.stbWinRecsMenu.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.WindowsClassic;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(231, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 565);
            this.splitter1.TabIndex = 71;
            this.splitter1.TabStop = false;
            // 
            // smartTreeView2
            // 
            this.smartTreeView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smartTreeView2.Location = new System.Drawing.Point(231, 0);
            this.smartTreeView2.Name = "smartTreeView2";
            this.smartTreeView2.Size = new System.Drawing.Size(597, 565);
            this.smartTreeView2.TabIndex = 70;
            // 
            // fEditEngine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(828, 565);
            this.Controls.Add(this.pnlFill);
            this.Controls.Add(this.maintenanceToolbar1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.smartTreeView2);
            this.Controls.Add(this.editEngineTreeView1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "fEditEngine";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WinRecs Maintenance";
            this.pnlFill.ResumeLayout(false);
            this.pnlMessage.ResumeLayout(false);
            this.maintenanceMessageView1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stvMessages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smartTreeView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ssbStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ssbProgress)).EndInit();
            this.maintenanceToolbar1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stbWinRecsMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smartTreeView2)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
