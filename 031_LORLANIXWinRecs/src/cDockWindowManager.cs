using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xceed.DockingWindows;
using Xceed.DockingWindows.TabbedMdi;
using Xceed.SmartUI;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;
using ILogger = LORLANIX.Utils.Logging.ILogger;
namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Single shared manager for the main form's docking layout. It owns the fixed side tool
    /// windows, one ModuleToolWindow per open module, and any floating batch windows. It also
    /// relays their selection events to subscribers. Obtain it through CreateInstance, then call
    /// Build with the host form before any other member.
    /// </summary>
    internal partial class cDockWindowManager
    {
        private TabbedMdiManager tabbedMdiManager;

        private ModuleMenuToolWindow moduleMenuToolWindow;
        private AbstractQueueToolWindow abstractQueueToolWindow;
        private IRRS_SubmitCheckToolWindow irrsSubmitApproveToolWindow;
        private IRRS_SubmitFailToolWindow irrsSubmitFailToolWindow;
        private MessageToolWindow messageToolWindow;
        private RecordInformationToolWindow recordInfoToolWindow;
        private ChartListToolWindow chartListToolWindow;
        private VisitHistoryToolWindow visitHistoryToolWindow;
        private AssessmentLinkToolWindow assessmentLinkToolWindow;
        private RequestHistoryToolWindow requestHistoryToolWindow;
        private DeficiencyHistoryToolWindow deficiencyHistoryToolWindow;
        private DeficiencyCompleteToolWindow deficiencyCompleteToolWindow;
        private DeficiencyListToolWindow deficiencyListToolWindow;
        private GrouperToolWindow grouperToolWindow;
        private ZENVAFENRegisterToolWindow zenvafenRegisterToolWindow;
        private FieldAuditToolWindow fieldAuditToolWindow;
        private ChartVolumeToolWindow chartVolumeToolWindow;
        private ChartActivityToolWindow chartActivityToolWindow;
        private RecordHistoryToolWindow recordHistoryToolWindow;
        private InterchangeHistoryToolWindow interchangeHistoryToolWindow;
        private FileCreateHistoryToolWindow fileCreateHistoryToolWindow;
        private FieldDefinitionToolWindow fieldDefinitionToolWindow;

        public event ModuleSelectedEvent ModuleSelected;
        public event ModuleCreatedEvent ModuleCreated;
        public event ModuleClosedEvent ModuleClosed;
        public event ChartSelectedEvent ChartSelected;
        public event VisitSelectedEvent VisitSelected;
        public event MessageFieldSelectedEvent MessageFieldSelected;
        public event MessageBatchVerifyFieldSelectedEvent MessageBatchVerifyFieldSelected;




        #region Public Methods



        /// <summary>
        /// Get User Dock Settings
        /// </summary>
        private cUserDockSettings UserDockSettings
        {
            get;
            set;
        }

        /// <summary>
        /// Build Dock Window Manager
        /// </summary>
        /// <param name="dockHost"></param>
        public void Build(Form dockHost)
        {
            try
            {
                DockLayoutManager = new DockLayoutManager(dockHost, null);
                tabbedMdiManager = new TabbedMdiManager(dockHost);
                // The user settings object takes the layout manager, so it must be created after
                // DockLayoutManager is assigned.
                UserDockSettings = new cUserDockSettings(CoreController.CoreControlDetail.User, DockLayoutManager);

                DockLayoutManager.Style = RenderStyle.VS2005;
                tabbedMdiManager.Style = RenderStyle.VS2005;
                // Module tabs cannot be closed from the tab strip. Closing a module goes through
                // the ModuleToolWindowClosed event instead, so its sub tools are removed and
                // ModuleClosed is raised.
                tabbedMdiManager.AllowClose = false;
                // Activating a module tool window by clicking or tabbing reaches
                // AfterActiveToolWindow through this handler. That keeps ActiveModule and the side
                // panels in step with the focused module.
                DockLayoutManager.ActiveToolWindowChanged += dockLayoutManager_ActiveToolWindowChangedHandler;
                // Repaints the MDI tab icons whenever the active MDI child changes.
                tabbedMdiManager.MdiContainerForm.MdiChildActivate += MdiContainerForm_MdiChildActivate;


                //Setup default docking
                DefaultDocking();

                //Load user docking settings, if any
                UserDockSettings.BuildUserDockLayout(false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Save Dock Window Manager
        /// </summary>
        public void Save()
        {
            // The order matters. Each panel keeps its settings first, while every module and batch
            // window still exists. Module, batch message and batch verify windows are then
            // removed, so the layout saved last holds only the fixed tool windows.
            KeepSettings();
            CloseModuleToolWindows();
            CloseBatchMessageToolWindows();
            CloseBatchVerifyToolWindows();
            UserDockSettings.SaveUserDockLayout(false);
        }

        /// <summary>
        /// Refresh Modules
        /// </summary>
        /// <param name="module"></param>
        public void Refresh(IModule module)
        {
        }

        #region Show Tool Windows

        /// <summary>
        /// Shows the active module tool window.
        /// </summary>
        public void ShowActiveModuleToolWindow()
        {
            ShowModuleToolWindow(ActiveModule);
        }

        /// <summary>
        /// Shows the module tool window.
        /// </summary>
        /// <param name="module">IModule reference.</param>
        public void ShowModuleToolWindow(IModule module)
        {

            // Returns null when the module is null or has no tool window, and then nothing is
            // shown.
            ModuleToolWindow moduleToolWindow = GetModuleToolWindow(module);
            if (moduleToolWindow != null)
            {
                // Input focus is set before the window is shown and activated.
                moduleToolWindow.SetInputFocus();
                ShowToolWindow(moduleToolWindow);
                // Called directly as well as through ActiveToolWindowChanged. ActiveModule and the
                // side panels then follow the shown module even if the docking library raises no
                // change event.
                AfterActiveToolWindow(moduleToolWindow);
            }
        }

        /// <summary>
        /// Closes the module tool window.
        /// </summary>
        /// <param name="module">IModule reference.</param>
        public void CloseModuleToolWindow(IModule module)
        {
            ModuleToolWindow moduleToolWindow = GetModuleToolWindow(module);
            if (moduleToolWindow != null)
            {
                // Settings are kept before the window is removed and disposed, because the window
                // cannot report them afterwards.
                moduleToolWindow.KeepSettings();
                // The window is removed from the layout before it is disposed.
                DockLayoutManager.ToolWindows.Remove(moduleToolWindow);
                moduleToolWindow.Dispose();
            }

            // close sub tools
            messageToolWindow.RemoveSubTool(module);
            recordInfoToolWindow.RemoveSubTool(module);
            chartListToolWindow.RemoveSubTool(module);
            visitHistoryToolWindow.RemoveSubTool(module);
            assessmentLinkToolWindow.RemoveSubTool(module);
            requestHistoryToolWindow.RemoveSubTool(module);
            deficiencyHistoryToolWindow.RemoveSubTool(module);
            deficiencyCompleteToolWindow.RemoveSubTool(module);
            deficiencyListToolWindow.RemoveSubTool(module);
            grouperToolWindow.RemoveSubTool(module);
            zenvafenRegisterToolWindow.RemoveSubTool(module);
            fieldAuditToolWindow.RemoveSubTool(module);
            chartVolumeToolWindow.RemoveSubTool(module);
            chartActivityToolWindow.RemoveSubTool(module);
            recordHistoryToolWindow.RemoveSubTool(module);
            interchangeHistoryToolWindow.RemoveSubTool(module);
            fileCreateHistoryToolWindow.RemoveSubTool(module);
            fieldDefinitionToolWindow.RemoveSubTool(module);
        }

        /// <summary>
        /// Shows the module menu tool window.
        /// </summary>
        public void ShowModuleMenuToolWindow()
        {
            // ShowToolWindow ignores a null window and swallows any failure, so calling this
            // before Build has no effect.
            ShowToolWindow(moduleMenuToolWindow);
        }

        /// <summary>
        /// Hides the module menu tool window.
        /// </summary>
        public void HideModuleMenuToolWindow()
        {
            HideToolWindow(moduleMenuToolWindow);
        }

        /// <summary>
        /// Shows the abstract queue tool window.
        /// </summary>
        public void ShowAbstractQueueToolWindow()
        {
            ShowToolWindow(abstractQueueToolWindow);
        }


        /// <summary>
        /// Shows the IRRS_SubmitApprove tool window.
        /// </summary>
        public void ShowIRRS_SubmitApproveToolWindow()
        {
            ShowToolWindow(irrsSubmitApproveToolWindow);
        }

        /// <summary>
        /// Shows the IRRS_SubmitFail tool window.
        /// </summary>
        public void ShowIRRS_SubmitFailToolWindow()
        {
            ShowToolWindow(irrsSubmitFailToolWindow);
        }

        /// <summary>
        /// Shows the record information tool window.
        /// </summary>
        public void ShowRecordInformationToolWindow()
        {
            ShowToolWindow(recordInfoToolWindow);
            // The panel is shown first, then switched to the active module's sub tool.
            // ActiveModule may be null when no module is open.
            recordInfoToolWindow.ShowSubTool(ActiveModule);
        }

        /// <summary>
        /// Shows the message tool window.
        /// </summary>
        public void ShowMessageToolWindow()
        {
            ShowToolWindow(messageToolWindow);
        }

        /// <summary>
        /// Shows the chart list tool window.
        /// </summary>
        public void ShowChartListToolWindow()
        {
            ShowToolWindow(chartListToolWindow);
            // Same pattern as the other panels: show the container, then select the sub tool that
            // belongs to ActiveModule.
            chartListToolWindow.ShowSubTool(ActiveModule);
        }

        /// <summary>
        /// Shows the visit history tool window.
        /// </summary>
        public void ShowVisitHistoryToolWindow()
        {
            ShowToolWindow(visitHistoryToolWindow);
            visitHistoryToolWindow.ShowSubTool(ActiveModule);
        }

        /// <summary>
        /// Shows the assessment link tool window.
        /// </summary>
        public void ShowAssessmentLinkToolWindow()
        {
            ShowToolWindow(assessmentLinkToolWindow);
            assessmentLinkToolWindow.ShowSubTool(ActiveModule);
        }

        /// <summary>
        /// Shows the chart volume.
        /// </summary>
        public void ShowChartVolumeToolWindow()
        {
            ShowToolWindow(chartVolumeToolWindow);
            chartVolumeToolWindow.ShowSubTool(ActiveModule);
        }

        /// <summary>
        /// Called from event paths, so every failure is swallowed. It only refreshes while the
        /// volume panel exists and is visible.
        /// </summary>
        public void RefreshChartVolumeToolVindow()
        {
            try
            {
                // A hidden panel is skipped, so it is not refreshed until it is shown again.
                if (chartVolumeToolWindow != null && chartVolumeToolWindow.Visible)
                {
                    chartVolumeToolWindow.RefreshSubTool();
                }
            }
            catch
            {
                // suppress exceptions during events.
            }
        }

        /// <summary>
        /// Shows the request history tool window.
        /// </summary>
        public void ShowRequestHistoryToolWindow()
        {
            ShowToolWindow(requestHistoryToolWindow);
            requestHistoryToolWindow.ShowSubTool(ActiveModule);
        }

        /// <summary>
        /// Shows the deficiency history tool window.
        /// </summary>
        public void ShowDeficiencyHistoryToolWindow()
        {
            ShowToolWindow(deficiencyHistoryToolWindow);
            deficiencyHistoryToolWindow.ShowSubTool(ActiveModule);
        }

        /// <summary>
        /// Shows the deficiency complete tool window.
        /// </summary>
        public void ShowDeficiencyCompleteToolWindow()
        {
            // Docked to the bottom host before showing. This places the panel at the bottom left
            // each time, whatever the user did with it earlier.
            deficiencyCompleteToolWindow.DockTo(DockTargetHost.DockHost, DockPosition.Left);
            ShowToolWindow(deficiencyCompleteToolWindow);
            deficiencyCompleteToolWindow.ShowSubTool(ActiveModule);
        }
        public void HideDeficiencyCompleteToolWindow()
        {
            // Hides by setting Visible directly, not through HideToolWindow.
            deficiencyCompleteToolWindow.Visible = false;
        }
        /// <summary>
        /// Shows the deficiency list tool window.
        /// </summary>
        public void ShowDeficiencyListToolWindow()
        {
            ShowToolWindow(deficiencyListToolWindow);
            deficiencyListToolWindow.ShowSubTool(ActiveModule);
        }

        /// <summary>
        /// Shows the grouper tool window.
        /// </summary>
        public void ShowGrouperToolWindow()
        {
            ShowToolWindow(grouperToolWindow);
            grouperToolWindow.ShowSubTool(ActiveModule);
        }

        /// <summary>
        /// Shows the zenvafen register tool window.
        /// </summary>
        public void ShowZENVAFENRegisterToolWindow()
        {
            ShowToolWindow(zenvafenRegisterToolWindow);
            zenvafenRegisterToolWindow.ShowSubTool(ActiveModule);
        }

        /// <summary>
        /// Shows the field audit tool window.
        /// </summary>
        public void ShowFieldAuditToolWindow()
        {
            ShowToolWindow(fieldAuditToolWindow);
            fieldAuditToolWindow.ShowSubTool(ActiveModule);
        }

        /// <summary>
        /// Shows the volume tool window.
        /// </summary>
        public void ShowVolumeToolWindow()
        {
        }

        /// <summary>
        /// Shows the chart activity tool window
        /// </summary>
        public void ShowChartActivityToolWindow()
        {
            ShowToolWindow(chartActivityToolWindow);
            chartActivityToolWindow.ShowSubTool(ActiveModule);
        }

        /// <summary>
        /// shows the chart location tool window
        /// </summary>
        public void ShowChartLocationToolWindow()
        {
        }

        /// <summary>
        /// Shows the record update history tool window.
        /// </summary>
        public void ShowRecordUpdateHistoryToolWindow()
        {
            ShowToolWindow(recordHistoryToolWindow);
            recordHistoryToolWindow.ShowSubTool(ActiveModule);
        }

        /// <summary>
        /// Shows the interchange history tool window.
        /// </summary>
        public void ShowInterchangeHistoryToolWindow()
        {
            ShowToolWindow(interchangeHistoryToolWindow);
            interchangeHistoryToolWindow.ShowSubTool(ActiveModule);
        }

        /// <summary>
        /// Shows the file create history tool window.
        /// </summary>
        public void ShowFileCreateHistoryToolWindow()
        {
            ShowToolWindow(fileCreateHistoryToolWindow);
            fileCreateHistoryToolWindow.ShowSubTool(ActiveModule);
        }

        /// <summary>
        /// Shows the field definition tool window.
        /// </summary>
        public void ShowFieldDefinitionToolWindow()
        {
            ShowToolWindow(fieldDefinitionToolWindow);
            fieldDefinitionToolWindow.ShowSubTool(ActiveModule);
        }

        /// <summary>
        /// Build Tool Window
        /// </summary>
        public void BuildAbstractQueueToolWindow()
        {
            // Rebuilds only when the queue is visible. A hidden queue keeps its old contents until
            // it is next shown and this is called again.
            if (abstractQueueToolWindow.Visible)
            {
                abstractQueueToolWindow.Build();
            }
        }
        /// <summary>
        /// Build Tool Window
        /// </summary>
        public void BuildIRRS_SubmitApproveToolWindow()
        {
            // Same rule as the abstract queue: only a visible list is rebuilt.
            if (irrsSubmitApproveToolWindow.Visible)
            {
                irrsSubmitApproveToolWindow.Build();
            }
        }

        /// <summary>
        /// Build Tool Window
        /// </summary>
        public void BuildIRRS_SubmitFailToolWindow()
        {
            // Same rule as the abstract queue: only a visible list is rebuilt.
            if (irrsSubmitFailToolWindow.Visible)
            {
                irrsSubmitFailToolWindow.Build();
            }
        }
        #endregion

        #region Add Tool Windows

        /// <summary>
        /// Adds the module tool window.
        /// </summary>
        /// <param name="module">IModule reference.</param>
        public void AddModuleToolWindow(IModule module)
        {
            try
            {
                // The tool window key is the module key as a string. GetModuleToolWindow and
                // CheckModuleToolWindow look windows up by this key, so two modules with the same
                // key cannot both be held.
                ModuleToolWindow moduleToolWindow = new ModuleToolWindow(module.ModuleKey.ToString());
                moduleToolWindow.Text = module.ModuleElement.ModuleTitle;
                // Filled before it is added to the layout, so the window already has its module
                // when the docking library first lays it out.
                moduleToolWindow.Fill(CoreController, module);
                // Layout is suspended around the add and the event wiring so the dock host is
                // rearranged once.
                DockLayoutManager.SuspendLayout();
                DockLayoutManager.ToolWindows.Add(moduleToolWindow);
                // These subscriptions are not removed when the window closes. The module and
                // window keep a reference to this manager.
                module.ModuleTitleChanged += module_ModuleTitleChanged;
                moduleToolWindow.ModuleToolWindowClosed += moduleToolWindow_ModuleToolWindowClosed;
                moduleToolWindow.PatientRosterListRecordSelect += moduleToolWindow_PatientRosterListRecordSelect;
                DockLayoutManager.ResumeLayout();

                // create message tool for module.
                CreateMessageSubToolWindow(module);

                // create record information tool for module.
                CreateRecordInfoSubToolWindow(module);

                // create chart list tool for module.
                CreateChartListSubToolWindow(module);

                // create visit history tool for module.
                CreateVisitHistorySubToolWindow(module);

                // create assessment link tool for module.
                CreateAssessmentLinkSubToolWindow(module);

                // create request history tool for module.
                CreateRequestHistorySubToolWindow(module);

                // create deficiency history tool for module.
                CreateDeficiencyHistorySubToolWindow(module);

                // create deficiency complete tool for module.
                CreateDeficiencyCompleteSubToolWindow(module);

                // create deficiency list tool for module.
                CreateDeficiencyListSubToolWindow(module);

                // create grouper tool for module.
                CreateGrouperSubToolWindow(module);

                // create zenvafen register tool for module.
                CreateZENVAFENRegisterSubToolWindow(module);

                // create field audit tool for module.
                CreateFieldAuditSubToolWindow(module);

                // create activity history tool for module.
                CreateChartActivitySubToolWindow(module);

                // create volume history tool for module.
                CreateChartVolumeSubToolWindow(module);

                // create record update history tool for module.
                CreateRecordHistorySubToolWindow(module);

                // create interchange history tool for module.
                CreateInterchangeHistorySubToolWindow(module);

                // create file create history tool for module.
                CreateFileCreateHistorySubToolWindow(module);

                // create field definition tool for module.
                CreateFieldDefinitionSubToolWindow(module);

                // Shown only after every sub tool exists. AfterActiveToolWindow then calls
                // ActivateSubTool on each panel for this module.
                ShowModuleToolWindow(module);

                // Subscribers hear of the module only once its window and all sub tools exist.
                OnModuleCreated(module);
            }
            catch (Exception ex)
            {
                // Any failure is rewrapped as a SystemException that carries the original as its
                // inner exception. A failure partway through can leave the window and some sub
                // tools behind.
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// Adds the Report Manager Module tool window.
        /// </summary>
        /// <param name="module">IModule reference.</param>
        public void AddReportManagerToolWindow(IModule module)
        {
            // The form key is "reportMan" followed by the module key. For a null module it stays
            // "reportMan" alone, and the report form is opened without a module.
            string reportKey = "reportMan";
            if (module != null)
                reportKey = reportKey + module.ModuleKey.ToString();

            try
            {
                fReportManager iFrom = new fReportManager(reportKey, CoreController, module, "", "");
                // Opened as a separate non-modal form, not as a docked tool window, so Save and
                // the Close methods never reach it.
                iFrom.Show();
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
 
        }


        /// <summary>
        /// Add BatchVerify Tool Window
        /// </summary>
        /// <param name="batchFileMessages">cBatchFileMessages Object</param>
        public void AddBatchVerifyToolWindow(cBatchFileMessages batchFileMessages)
        {
            try
            {
                // The messages are passed to the constructor, so Fill takes no arguments here.
                BatchVerifyToolWindow batchVerifyToolWindow = new BatchVerifyToolWindow(Guid.NewGuid().ToString(), CoreController, batchFileMessages);
                batchVerifyToolWindow.MessageBatchVerifyFieldSelected += batchVerifyToolWindow_MessageBatchVerifyFieldSelected;
                batchVerifyToolWindow.Closed += BatchVerifyToolWindow_Closed;
                DockLayoutManager.SuspendLayout();
                DockLayoutManager.ToolWindows.Add(batchVerifyToolWindow);
                // Same floating placement as the batch message windows: 50,50 with a size of 1000
                // by 500.
                batchVerifyToolWindow.FloatingWindowBounds = new Rectangle(50, 50, 1000, 500);
                DockLayoutManager.ResumeLayout();
                batchVerifyToolWindow.BringToFront();
                batchVerifyToolWindow.Fill();
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// After closing the Batch verify.  Open up Load Tools.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BatchVerifyToolWindow_Closed(object sender, EventArgs e)
        {
            // The batch file settings are read from the closed verify window and passed to the
            // load tools if the user says yes.
            cBatchFileSettings batchFileSettings = ((BatchVerifyToolWindow)sender).BatchFileMessages.BatchFileSettings;

            if (cShowMessageWindow.Execute(eMessageType.Question, "Would you like to return the File Management Tool?") ==
                eMessageResponse.Yes)
            {
                cLoadToolsWorkType.Execute(CoreController, batchFileSettings);
            }
        }

        /// <summary>
        /// Checks for the module tool window.
        /// </summary>
        /// <param name="moduleType">The module type.</param>
        /// <returns>true if module tool window exists</returns>
        public bool CheckModuleToolWindow(eModuleType moduleType)
        {
            // Returns true on the first module window whose module type matches. It returns false
            // when no module window is open.
            foreach (ToolWindow toolWindow in DockLayoutManager.ToolWindows)
            {
                if (toolWindow is ModuleToolWindow)
                {
                    if (((ModuleToolWindow)DockLayoutManager.ToolWindows[toolWindow.Key]).Module.ModuleElement.ModuleType == moduleType)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gets the module tool window.
        /// </summary>
        /// <param name="module">IModule reference.</param>
        /// <returns>ModuleToolWindow reference</returns>
        public ModuleToolWindow GetModuleToolWindow(IModule module)
        {
            // A null module yields null rather than an exception, so callers such as
            // ShowActiveModuleToolWindow can pass ActiveModule before any module is open.
            if (module == null)
            {
                return null;
            }
            // The lookup uses the same string key given in AddModuleToolWindow. A window with that
            // key that is not a ModuleToolWindow is treated as absent.
            ToolWindow toolWindow = DockLayoutManager.ToolWindows[module.ModuleKey.ToString()];
            if (toolWindow is ModuleToolWindow)
            {
                return (ModuleToolWindow)toolWindow;
            }
            return null;
        }
        #endregion

        #region Show Message Windows


        /// <summary>
        /// run complete deficiency process on save event
        /// </summary>
        /// <param name="module">IModule reference.</param>
        /// <param name="all">set to true to complete all items</param>
        public void CompleteDeficiency(IModule module, bool all)
        {
            // Does nothing before Build has created the panel.
            if (deficiencyCompleteToolWindow != null)
            {
                deficiencyCompleteToolWindow.CompleteDeficiency(module, all);
            }
        }

        #endregion

        #region Default Docking

        /// <summary>
        /// Defaults the docking.
        /// </summary>
        private void DefaultDocking()
        {
            // All tool windows are cleared before the default set is created, so a second call
            // starts from an empty layout.
            DockLayoutManager.ToolWindows.Clear();
            // Suspended for the whole setup so the docking host is laid out once, at the
            // ResumeLayout below.
            DockLayoutManager.SuspendLayout();

            // create the message tool window.
            SetUpMessageToolWindow();

            // create the record information tool window.
            SetUpRecordInfoToolWindow();

            // create the chart list tool window.
            SetUpChartListToolWindow();

            // create the visit history tool window.
            SetUpVisitHistoryToolWindow();

            // create the assessment link tool window.
            SetUpAssessmentLinkToolWindow();

            // create the complete record tool window.
            SetUpRequestHistoryToolWindow();

            // create the deficiency history tool window.
            SetUpDeficiencyHistoryToolWindow();

            // create the grouper tool window.
            SetUpGrouperToolWindow();

            // create the zenvafen register tool window
            SetUpZENVAFENRegisterToolWindow();

            // create the chart volume tool window.
            SetUpChartVolumeToolWindow();

            // create the deficiency complete tool window.
            SetUpDeficiencyCompleteToolWindow();

            // create the deficiency list tool window.
            SetUpDeficiencyListToolWindow();

            // create the volume tool window.
            SetUpVolumeToolWindow();

            // create the chart location tool window.
            SetUpChartLocationToolWindow();

            // create the field audit tool window.
            SetUpFieldAuditToolWindow();

            // create the interchange history tool window.
            SetUpInterchangeHistoryToolWindow();

            // create the file create history tool window.
            SetUpFileCreateHistoryToolWindow();

            // create the record update  history tool window.
            SetUpRecordHistoryToolWindow();

            // create the chart activity tool window.
            SetUpChartActivityToolWindow();

            // create the field definition tool window.
            SetUpFieldDefinitionToolWindow();

            //create AbstractQueue tool window
            SetUpAbstractQueueToolWindow();

            //create IRRS_SubmitApprove tool window
            SetUpIRRS_SubmitApproveToolWindow();

            //create IRRS_SubmitFail tool window
            SetUpIRRS_SubmitFailToolWindow();


            // create the module menu tool window.
            SetUpModuleMenuToolWindow();
            DockLayoutManager.ResumeLayout();
        }

        #endregion

        /// <summary>
        /// keep the settings for Docking Window Manager
        /// </summary>
        public void KeepSettings()
        {
            // message tool window
            messageToolWindow.KeepSettings();

            // record information tool window
            recordInfoToolWindow.KeepSettings();

            // chart list tool window
            chartListToolWindow.KeepSettings();

            // visit history tool window
            visitHistoryToolWindow.KeepSettings();

            // assessment link tool window
            assessmentLinkToolWindow.KeepSettings();

            // request history tool window
            requestHistoryToolWindow.KeepSettings();

            // deficiency history tool window
            deficiencyHistoryToolWindow.KeepSettings();

            // grouper tool window
            grouperToolWindow.KeepSettings();

            // zenvafen register window
            zenvafenRegisterToolWindow.KeepSettings();

            // chart volume tool window
            chartVolumeToolWindow.KeepSettings();

            // deficiency complete tool window
            deficiencyCompleteToolWindow.KeepSettings();

            // deficiency list tool window
            deficiencyListToolWindow.KeepSettings();

            // field audit tool window
            fieldAuditToolWindow.KeepSettings();

            // interchange history tool window
            interchangeHistoryToolWindow.KeepSettings();

            // file create history tool window
            fileCreateHistoryToolWindow.KeepSettings();

            // record update history tool window
            recordHistoryToolWindow.KeepSettings();

            // chart activity tool window
            chartActivityToolWindow.KeepSettings();

            // field definition tool window
            fieldDefinitionToolWindow.KeepSettings();

            // abstractqueue tool window
            abstractQueueToolWindow.KeepSettings();

            // IRRS_SubmitApprove tool window
            irrsSubmitApproveToolWindow.KeepSettings();

            // IRRS_SubmitFail tool window
            irrsSubmitFailToolWindow.KeepSettings();
        }

        #endregion

        #region Show ToolWindows
        /// <summary>
        /// Shows the tool window.
        /// </summary>
        /// <param name="toolWindow">ToolWindow reference.</param>
        private void ShowToolWindow(ToolWindow toolWindow)
        {
            // Failures while showing are swallowed, so a call before Build, or one where the
            // window cannot be activated, has no effect.
            try
            {
                if (toolWindow != null)
                {
                    // The floating bounds are corrected first, then the window is activated.
                    ShowFloatingToolWindow(toolWindow);
                    toolWindow.Activate();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Method to display tool window to the screen.
        /// </summary>
        /// <param name="toolWindow">ToolWindow reference.</param>
        private void ShowFloatingToolWindow(ToolWindow toolWindow)
        {
            // Only docked windows have their floating bounds corrected. Floating, hidden or
            // auto-hidden windows are left as they are. The bounds matter here only if the user
            // later floats the window.
            if (toolWindow == null || toolWindow.State != ToolWindowState.Docked)
            {
                return;
            }

            // ensure the tool window is in the visibility region
            Screen screen = Screen.FromControl(tabbedMdiManager.MdiContainerForm);
            // The bounds count as off screen when the window lies entirely left of or above the
            // screen, or when fewer than 50 pixels of its left or top edge fall inside it. For
            // example, on a screen at 0,0 sized 1920 by 1080, a window at X 1900 fails the test
            // (1900 + 50 > 1920), while a window at X 1860 passes.
            if (toolWindow.FloatingWindowBounds.X + toolWindow.FloatingWindowBounds.Width < screen.Bounds.X ||
                toolWindow.FloatingWindowBounds.X + 50 > screen.Bounds.X + screen.Bounds.Width ||
                toolWindow.FloatingWindowBounds.Y + toolWindow.FloatingWindowBounds.Height < screen.Bounds.Y ||
                toolWindow.FloatingWindowBounds.Y + 50 > screen.Bounds.Y + screen.Bounds.Height)
            {
                // Off-screen bounds are reset to a 400 by 400 window at the top-left corner of the
                // screen that holds the main form.
                toolWindow.FloatingWindowBounds = new
                    Rectangle(screen.Bounds.X, screen.Bounds.Y, 400, 400);
            }
        }
        #endregion

        #region Hide ToolWindows

        /// <summary>
        /// Hides the tool window.
        /// </summary>
        /// <param name="toolWindow">ToolWindow reference.</param>
        private void HideToolWindow(ToolWindow toolWindow)
        {
            // A null window is ignored, so hiding a panel that was never built does nothing.
            if (toolWindow != null)
            {
                toolWindow.Hide();
            }
        }
        #endregion

        #region Grouper
        /// <summary>
        /// Sets the group field list status.
        /// </summary>
        /// <param name="show">if set to <c>true</c> [show].</param>
        public void SetGroupFieldListStatus(bool show)
        {
            // Applies the grouper field list setting to every open module window. The fixed side
            // panels are not touched.
            foreach (ToolWindow toolWindow in DockLayoutManager.ToolWindows)
            {
                if (toolWindow is ModuleToolWindow)
                {
                    ((ModuleToolWindow)DockLayoutManager.ToolWindows[toolWindow.Key]).SetGroupFieldListStatus(show);
                }
            }
        }
        #endregion

        #region Font Size
        /// <summary>
        /// Sets the size of the font for all tool windows.
        /// </summary>
        /// <param name="font">The font.</param>
        public void SetFontSize(int font)
        {
            // Sizes below 8 are raised to 8. For example, a request of 6 is applied as 8, while 12
            // passes through unchanged. There is no upper limit.
            if (font < 8)
            {
                font = 8;
            }
            // The module windows get the size first, then each fixed panel below. The abstract
            // queue and IRRS lists are not included.
            foreach (ToolWindow toolWindow in DockLayoutManager.ToolWindows)
            {
                if (toolWindow is ModuleToolWindow)
                {
                    ((ModuleToolWindow)DockLayoutManager.ToolWindows[toolWindow.Key]).SetFontSize(font);
                }
            }
            // set font on tool windows.
            messageToolWindow.SetFontSize(font);
            recordInfoToolWindow.SetFontSize(font);
            visitHistoryToolWindow.SetFontSize(font);
            assessmentLinkToolWindow.SetFontSize(font);
            chartListToolWindow.SetFontSize(font);
            requestHistoryToolWindow.SetFontSize(font);
            deficiencyHistoryToolWindow.SetFontSize(font);
            grouperToolWindow.SetFontSize(font);
            zenvafenRegisterToolWindow.SetFontSize(font);
            deficiencyCompleteToolWindow.SetFontSize(font);
            deficiencyListToolWindow.SetFontSize(font);
            fieldAuditToolWindow.SetFontSize(font);
            chartVolumeToolWindow.SetFontSize(font);
            chartActivityToolWindow.SetFontSize(font);
            recordHistoryToolWindow.SetFontSize(font);
            interchangeHistoryToolWindow.SetFontSize(font);
            fileCreateHistoryToolWindow.SetFontSize(font);
            fieldDefinitionToolWindow.SetFontSize(font);
        }
        #endregion

        #region Build Tool Windows

        /// <summary>
        /// Sets up module menu tool window.
        /// </summary>
        private void SetUpModuleMenuToolWindow()
        {
            try
            {
                moduleMenuToolWindow = new ModuleMenuToolWindow("moduleMenu");
                // The caption comes from the string resources, while the queue and IRRS windows
                // below use literal captions.
                moduleMenuToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.WinRecsModuleMenu];
                moduleMenuToolWindow.Fill(CoreController);
                moduleMenuToolWindow.ModuleSelected += moduleMenuToolWindow_moduleSelectedEventHandler;
                DockLayoutManager.ToolWindows.Add(moduleMenuToolWindow);
                // Docked to the top of the left host. Because this runs last in DefaultDocking, it
                // sits above the left-side panels docked earlier.
                moduleMenuToolWindow.DockTo(DockTargetHost.DockHost, DockPosition.Top);
                // The width is set after DockTo. A width set before docking could be replaced when
                // the window is docked.
                moduleMenuToolWindow.Width = 325;
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// Sets up abstract queue tool window.
        /// </summary>
        private void SetUpAbstractQueueToolWindow()
        {
            try
            {
                abstractQueueToolWindow = new AbstractQueueToolWindow("AbstractQueue", CoreController);
                abstractQueueToolWindow.Text = " Abstract Queue Coder List ";
                // Built at once even though it starts hidden. Later rebuilds happen only while it
                // is visible (see BuildAbstractQueueToolWindow).
                abstractQueueToolWindow.Build();
                abstractQueueToolWindow.VisitSelected += abstractQueueToolWindow_visitSelected;
                DockLayoutManager.ToolWindows.Add(abstractQueueToolWindow);
                // Docked as a tab into the chart list, so the chart list must already exist.
                abstractQueueToolWindow.DockTo(chartListToolWindow, DockPosition.Group);
                // Hidden after docking so it keeps its tab slot while staying out of view until
                // shown.
                abstractQueueToolWindow.Visible = false;
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// Sets up IRRS_SubmitApprove tool window.
        /// </summary>
        private void SetUpIRRS_SubmitApproveToolWindow()
        {
            try
            {
                irrsSubmitApproveToolWindow = new IRRS_SubmitCheckToolWindow("irrsSubmitApprove", CoreController);
                irrsSubmitApproveToolWindow.Text = " IRRS Submit Approve List ";
                irrsSubmitApproveToolWindow.Build();
                irrsSubmitApproveToolWindow.VisitSelected += irrsSubmitApproveToolWindow_visitSelected;
                DockLayoutManager.ToolWindows.Add(irrsSubmitApproveToolWindow);
                irrsSubmitApproveToolWindow.DockTo(chartListToolWindow, DockPosition.Group);
                irrsSubmitApproveToolWindow.Visible = false;
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// Sets up IRRS_SubmitFail tool window.
        /// </summary>
        private void SetUpIRRS_SubmitFailToolWindow()
        {
            try
            {
                irrsSubmitFailToolWindow = new IRRS_SubmitFailToolWindow("irrsSubmitFail", CoreController);
                irrsSubmitFailToolWindow.Text = " IRRS Failed Submit List ";
                irrsSubmitFailToolWindow.Build();
                irrsSubmitFailToolWindow.VisitSelected += irrsSubmitFailToolWindow_visitSelected;
                DockLayoutManager.ToolWindows.Add(irrsSubmitFailToolWindow);
                // Tabbed into the IRRS approve list, which must be set up first.
                irrsSubmitFailToolWindow.DockTo(irrsSubmitApproveToolWindow, DockPosition.Group);
                irrsSubmitFailToolWindow.Visible = false;
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// Sets up message tool window.
        /// </summary>
        private void SetUpMessageToolWindow()
        {
            try
            {
                // The message panel takes the user and profile from the controller.
                messageToolWindow = new MessageToolWindow("messageList", CoreController.CoreControlDetail.User, @CoreController.CoreControlDetail.Profile);
                messageToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.MessageList];
                messageToolWindow.MessageFieldSelected += messageToolWindow_MessageFieldSelected;
                DockLayoutManager.ToolWindows.Add(messageToolWindow);
                // Docked to the right of the bottom host. ShowDeficiencyCompleteToolWindow later
                // places the deficiency complete panel on the left of the same host.
                messageToolWindow.DockTo(DockTargetHost.DockHost, DockPosition.Right);
                messageToolWindow.Height = 100;
                messageToolWindow.Visible = false;
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        private void CreateMessageSubToolWindow(IModule module)
        {
            try
            {
                messageToolWindow.CreateSubTool(module);
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// Sets up record information tool window.
        /// </summary>
        private void SetUpRecordInfoToolWindow()
        {
            try
            {
                recordInfoToolWindow = new RecordInformationToolWindow("recordInfo", CoreController);
                recordInfoToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.RecordInformationElements];
                DockLayoutManager.ToolWindows.Add(recordInfoToolWindow);
                recordInfoToolWindow.DockTo(DockTargetHost.DockHost, DockPosition.Bottom);
                // A height of 50 keeps the record information strip short under the left-side
                // panels.
                recordInfoToolWindow.Height = 50;
                recordInfoToolWindow.Visible = false;
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        private void CreateRecordInfoSubToolWindow(IModule module)
        {
            try
            {
                recordInfoToolWindow.CreateSubTool(module);
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// Sets up chart list tool window.
        /// </summary>
        private void SetUpChartListToolWindow()
        {
            try
            {
                chartListToolWindow = new ChartListToolWindow("chartList", CoreController);
                chartListToolWindow.ChartSelected += chartListToolWindow_ChartSelected;
                chartListToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.ChartInformation];
                DockLayoutManager.ToolWindows.Add(chartListToolWindow);
                chartListToolWindow.DockTo(DockTargetHost.DockHost, DockPosition.Left);
                chartListToolWindow.Width = 200;
                chartListToolWindow.Visible = false;
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// Sets up visit history tool window.
        /// </summary>
        private void SetUpVisitHistoryToolWindow()
        {
            try
            {
                visitHistoryToolWindow = new VisitHistoryToolWindow("visitHistory", CoreController);
                visitHistoryToolWindow.VisitSelected += visitHistoryToolWindow_VisitSelected;
                visitHistoryToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.VisitHistory];
                DockLayoutManager.ToolWindows.Add(visitHistoryToolWindow);
                // Tabbed into the chart list, which must already exist.
                visitHistoryToolWindow.DockTo(chartListToolWindow, DockPosition.Group);
                visitHistoryToolWindow.Width = 200;
                visitHistoryToolWindow.Visible = false;
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// Sets up Assessment Link tool window.
        /// </summary>
        private void SetUpAssessmentLinkToolWindow()
        {
            try
            {
                assessmentLinkToolWindow = new AssessmentLinkToolWindow("assessmentLink", CoreController);
                assessmentLinkToolWindow.VisitSelected += assessmentLinkToolWindow_VisitSelected;
                assessmentLinkToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.AssessmentLink];
                DockLayoutManager.ToolWindows.Add(assessmentLinkToolWindow);
                // Tabbed into visit history, which must already exist.
                assessmentLinkToolWindow.DockTo(visitHistoryToolWindow, DockPosition.Group);
                assessmentLinkToolWindow.Width = 200;
                assessmentLinkToolWindow.Visible = false;
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// Sets up chart volume tool window.
        /// </summary>
        private void SetUpChartVolumeToolWindow()
        {
            try
            {
                chartVolumeToolWindow = new ChartVolumeToolWindow("chartvolume", CoreController);
                chartVolumeToolWindow.ChartVolumeSelected += chartVolumeToolWindow_VolumeSelected;
                chartVolumeToolWindow.ChartVolumeHighLight += chartVolumeToolWindow_ShowVolumeActivitySelected;
                chartVolumeToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.ChartVolume];
                DockLayoutManager.ToolWindows.Add(chartVolumeToolWindow);
                // Tabbed into the grouper panel, which must already exist.
                chartVolumeToolWindow.DockTo(grouperToolWindow, DockPosition.Group);
                chartVolumeToolWindow.Width = 200;
                chartVolumeToolWindow.Visible = false;
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// Sets up request history tool window.
        /// </summary>
        private void SetUpRequestHistoryToolWindow()
        {
            try
            {
                requestHistoryToolWindow = new RequestHistoryToolWindow("requestHistory", CoreController);
                requestHistoryToolWindow.RequestSelected += requestHistoryToolWindow_RequestSelected;
                requestHistoryToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.RequestHistory];
                DockLayoutManager.ToolWindows.Add(requestHistoryToolWindow);
                requestHistoryToolWindow.DockTo(chartListToolWindow, DockPosition.Group);
                requestHistoryToolWindow.Width = 200;
                requestHistoryToolWindow.Visible = false;
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// Sets up deficiency history tool window.
        /// </summary>
        private void SetUpDeficiencyHistoryToolWindow()
        {
            try
            {
                deficiencyHistoryToolWindow = new DeficiencyHistoryToolWindow("deficiencyHistory", CoreController);
                deficiencyHistoryToolWindow.DeficiencySelected += deficiencyHistoryToolWindow_DeficiencySelected;
                deficiencyHistoryToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.DeficiencyHistory];
                DockLayoutManager.ToolWindows.Add(deficiencyHistoryToolWindow);
                deficiencyHistoryToolWindow.DockTo(chartListToolWindow, DockPosition.Group);
                deficiencyHistoryToolWindow.Width = 200;
                deficiencyHistoryToolWindow.Visible = false;
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// Sets up deficiency complete tool window.
        /// </summary>
        private void SetUpDeficiencyCompleteToolWindow()
        {
            try
            {
                deficiencyCompleteToolWindow = new DeficiencyCompleteToolWindow("deficiencyComplete", CoreController);
                deficiencyCompleteToolWindow.DeficiencyCompleteSelected += deficiencyCompleteToolWindow_DeficiencyCompleteSelected;
                deficiencyCompleteToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.DeficiencyComplete];
                DockLayoutManager.ToolWindows.Add(deficiencyCompleteToolWindow);
                deficiencyCompleteToolWindow.DockTo(grouperToolWindow, DockPosition.Group);
                deficiencyCompleteToolWindow.Width = 200;
                deficiencyCompleteToolWindow.Visible = false;
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// Sets up deficiency list tool window.
        /// </summary>
        private void SetUpDeficiencyListToolWindow()
        {
            try
            {
                deficiencyListToolWindow = new DeficiencyListToolWindow("deficiencyList", CoreController);
                deficiencyListToolWindow.DeficiencyListSelected += deficiencyListToolWindow_DeficiencyListSelected;
                deficiencyListToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.DeficiencyList];
                DockLayoutManager.ToolWindows.Add(deficiencyListToolWindow);
                deficiencyListToolWindow.DockTo(grouperToolWindow, DockPosition.Group);
                deficiencyListToolWindow.Width = 200;
                deficiencyListToolWindow.Visible = false;
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// Sets up grouper tool window.
        /// </summary>
        private void SetUpGrouperToolWindow()
        {
            try
            {
                grouperToolWindow = new GrouperToolWindow("grouper", CoreController);
                grouperToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.Grouper];
                DockLayoutManager.ToolWindows.Add(grouperToolWindow);
                // Docked beside visit history rather than tabbed into it. Grouper then becomes the
                // tab group for several later panels.
                grouperToolWindow.DockTo(visitHistoryToolWindow, DockPosition.Right);
                grouperToolWindow.Width = 200;
                grouperToolWindow.Visible = false;

            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// Sets up Central Chart Room Register tool window.
        /// </summary>
        private void SetUpZENVAFENRegisterToolWindow()
        {
            try
            {
                zenvafenRegisterToolWindow = new ZENVAFENRegisterToolWindow("zenvafen", CoreController);
                zenvafenRegisterToolWindow.ZENVAFENSelected += zenvafenRegisterToolWindow_ZENVAFENRegisterSelected;
                zenvafenRegisterToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.ZENVAFENRegistion];
                DockLayoutManager.ToolWindows.Add(zenvafenRegisterToolWindow);
                zenvafenRegisterToolWindow.DockTo(grouperToolWindow, DockPosition.Group);
                zenvafenRegisterToolWindow.Width = 200;
                zenvafenRegisterToolWindow.Visible = false;
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// Sets up field audit tool window.
        /// </summary>
        private void SetUpFieldAuditToolWindow()
        {
            try
            {
                fieldAuditToolWindow = new FieldAuditToolWindow("fieldAudit", CoreController);
                fieldAuditToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.FieldAudit];
                DockLayoutManager.ToolWindows.Add(fieldAuditToolWindow);
                // Placed to the right of grouper. It then becomes the tab group for chart
                // activity, record history, interchange and file create history.
                fieldAuditToolWindow.DockTo(grouperToolWindow, DockPosition.Right);
                fieldAuditToolWindow.Width = 200;
                fieldAuditToolWindow.Visible = false;
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// Sets up volume tool window.
        /// </summary>
        private void SetUpVolumeToolWindow()
        {

        }

        /// <summary>
        /// Sets up chart activity tool window.
        /// </summary>
        private void SetUpChartActivityToolWindow()
        {

            try
            {
                chartActivityToolWindow = new ChartActivityToolWindow("chartActivity", CoreController);
                chartActivityToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.ChartActivity];
                DockLayoutManager.ToolWindows.Add(chartActivityToolWindow);
                chartActivityToolWindow.DockTo(fieldAuditToolWindow, DockPosition.Group);
                chartActivityToolWindow.Width = 200;
                chartActivityToolWindow.Visible = false;
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// Sets up chart location tool window.
        /// </summary>
        private void SetUpChartLocationToolWindow()
        {

        }

        /// <summary>
        /// Sets up record update history tool window.
        /// </summary>
        private void SetUpRecordHistoryToolWindow()
        {

            try
            {
                recordHistoryToolWindow = new RecordHistoryToolWindow("recordHistory", CoreController);
                recordHistoryToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.RecordUpdateHistory];
                DockLayoutManager.ToolWindows.Add(recordHistoryToolWindow);

                // The record history panel is docked only when the profile flag parses as true.
                // Otherwise it is still added and given sub tools, but it is hidden and not
                // docked.
                if (cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessUpdateHistory)))
                {
                    recordHistoryToolWindow.DockTo(fieldAuditToolWindow, DockPosition.Group);
                    recordHistoryToolWindow.Width = 200;
                }
                else
                {
                    recordHistoryToolWindow.Hide();
                }

                // It starts hidden either way. The profile flag only decides whether it has a
                // docked slot.
                recordHistoryToolWindow.Visible = false;
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// Sets up interchange history tool window.
        /// </summary>
        private void SetUpInterchangeHistoryToolWindow()
        {
            try
            {
                interchangeHistoryToolWindow = new InterchangeHistoryToolWindow("interchangeHistory", CoreController);
                interchangeHistoryToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.InterfaceUpdateHistory];
                DockLayoutManager.ToolWindows.Add(interchangeHistoryToolWindow);
                interchangeHistoryToolWindow.DockTo(fieldAuditToolWindow, DockPosition.Group);
                interchangeHistoryToolWindow.Width = 200;
                interchangeHistoryToolWindow.Visible = false;
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// Sets up file create history tool window.
        /// </summary>
        private void SetUpFileCreateHistoryToolWindow()
        {
            try
            {
                fileCreateHistoryToolWindow = new FileCreateHistoryToolWindow("fileCreateHistory", CoreController);
                fileCreateHistoryToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.FileCreateHistory];
                DockLayoutManager.ToolWindows.Add(fileCreateHistoryToolWindow);
                fileCreateHistoryToolWindow.DockTo(fieldAuditToolWindow, DockPosition.Group);
                fileCreateHistoryToolWindow.Width = 200;
                fileCreateHistoryToolWindow.Visible = false;
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// Sets up field definition tool window.
        /// </summary>
        private void SetUpFieldDefinitionToolWindow()
        {
            try
            {
                fieldDefinitionToolWindow = new FieldDefinitionToolWindow("fieldDefinition", CoreController);
                // The constructor has just run, so this check only matters if it throws. The catch
                // below handles that case.
                if (fieldDefinitionToolWindow != null)
                {
                    fieldDefinitionToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.FieldDefinition];
                    DockLayoutManager.ToolWindows.Add(fieldDefinitionToolWindow);
                    // Docked to the right of grouper, the same position as field audit.
                    fieldDefinitionToolWindow.DockTo(grouperToolWindow, DockPosition.Right);
                    fieldDefinitionToolWindow.Width = 200;
                    fieldDefinitionToolWindow.Visible = false;
                }
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }


        /// <summary>
        /// Creates the chart list sub tool window.
        /// </summary>
        /// <param name="module">IModule reference.</param>
        private void CreateChartListSubToolWindow(IModule module)
        {
            try
            {
                chartListToolWindow.CreateSubTool(module);
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// Creates the visit history sub tool window.
        /// </summary>
        /// <param name="module">IModule reference.</param>
        private void CreateVisitHistorySubToolWindow(IModule module)
        {
            try
            {
                visitHistoryToolWindow.CreateSubTool(module);
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// Creates the assessment link sub tool window.
        /// </summary>
        /// <param name="module">IModule reference.</param>
        private void CreateAssessmentLinkSubToolWindow(IModule module)
        {
            try
            {
                assessmentLinkToolWindow.CreateSubTool(module);
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// Creates the chart volume sub tool window.
        /// </summary>
        /// <param name="module">IModule reference.</param>
        private void CreateChartVolumeSubToolWindow(IModule module)
        {
            try
            {
                chartVolumeToolWindow.CreateSubTool(module);
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// Creates the chart activity sub tool window.
        /// </summary>
        /// <param name="module">IModule reference.</param>
        private void CreateChartActivitySubToolWindow(IModule module)
        {
            try
            {
                chartActivityToolWindow.CreateSubTool(module);
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// Creates the request history sub tool window.
        /// </summary>
        /// <param name="module">IModule reference.</param>
        private void CreateRequestHistorySubToolWindow(IModule module)
        {
            try
            {
                requestHistoryToolWindow.CreateSubTool(module);
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// Creates the deficiency history sub tool window.
        /// </summary>
        /// <param name="module">IModule reference.</param>
        private void CreateDeficiencyHistorySubToolWindow(IModule module)
        {
            try
            {
                deficiencyHistoryToolWindow.CreateSubTool(module);
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// Creates the deficiency complete sub tool window.
        /// </summary>
        /// <param name="module">IModule reference.</param>
        private void CreateDeficiencyCompleteSubToolWindow(IModule module)
        {
            try
            {
                deficiencyCompleteToolWindow.CreateSubTool(module);
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// Creates the deficiency list sub tool window.
        /// </summary>
        /// <param name="module">IModule reference.</param>
        private void CreateDeficiencyListSubToolWindow(IModule module)
        {
            try
            {
                deficiencyListToolWindow.CreateSubTool(module);
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// Creates the grouper sub tool window.
        /// </summary>
        /// <param name="module">IModule reference.</param>
        private void CreateGrouperSubToolWindow(IModule module)
        {
            try
            {
                grouperToolWindow.CreateSubTool(module);
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// Creates the zenvafen register sub tool window.
        /// </summary>
        /// <param name="module">IModule reference.</param>
        private void CreateZENVAFENRegisterSubToolWindow(IModule module)
        {
            try
            {
                zenvafenRegisterToolWindow.CreateSubTool(module);
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// Creates the field audit sub tool window.
        /// </summary>
        /// <param name="module">IModule reference.</param>
        private void CreateFieldAuditSubToolWindow(IModule module)
        {
            try
            {
                fieldAuditToolWindow.CreateSubTool(module);
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// Creates the record history sub tool window.
        /// </summary>
        /// <param name="module">IModule reference.</param>
        private void CreateRecordHistorySubToolWindow(IModule module)
        {
            try
            {
                recordHistoryToolWindow.CreateSubTool(module);
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// Creates the interchange history sub tool window.
        /// </summary>
        /// <param name="module">IModule reference.</param>
        private void CreateInterchangeHistorySubToolWindow(IModule module)
        {
            try
            {
                interchangeHistoryToolWindow.CreateSubTool(module);
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// Creates the file create history sub tool window.
        /// </summary>
        /// <param name="module">IModule reference.</param>
        private void CreateFileCreateHistorySubToolWindow(IModule module)
        {
            try
            {
                fileCreateHistoryToolWindow.CreateSubTool(module);
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// Creates the field definition sub tool window.
        /// </summary>
        /// <param name="module">IModule reference.</param>
        private void CreateFieldDefinitionSubToolWindow(IModule module)
        {
            try
            {
                fieldDefinitionToolWindow.CreateSubTool(module);
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }
        #endregion

        #region Tool Window Utilities
        /// <summary>
        /// Changes the active module tool window.
        /// </summary>
        private void ChangeActiveModuleToolWindow()
        {
            // Cleared first, so ActiveModule stays null when no module window remains.
            ActiveModule = null;
            foreach (ToolWindow toolWindow in DockLayoutManager.ToolWindows)
            {
                // The first module window in collection order becomes active, not necessarily the
                // one that was used most recently. Returning at once leaves the rest untouched.
                if (toolWindow is ModuleToolWindow)
                {
                    ActiveModule = ((ModuleToolWindow)DockLayoutManager.ToolWindows[toolWindow.Key]).Module;
                    DockLayoutManager.ToolWindows[toolWindow.Key].Activate();
                    return;
                }
            }
        }

        /// <summary>
        /// Sets the inactive module tool window.
        /// </summary>
        private void SetInactiveModuleToolWindow()
        {
            foreach (ToolWindow toolWindow in DockLayoutManager.ToolWindows)
            {
                if (toolWindow is ModuleToolWindow)
                {
                    ((ModuleToolWindow)DockLayoutManager.ToolWindows[toolWindow.Key]).Inactive();
                }
            }
        }

        /// <summary>
        /// Selects the tool windows.
        /// </summary>
        /// <param name="module">IModule reference.</param>
        private void SelectToolWindows(IModule module)
        {
            // Each panel switches to the sub tool for this module. The module must already have
            // sub tools, created in AddModuleToolWindow.
            messageToolWindow.ActivateSubTool(module);
            recordInfoToolWindow.ActivateSubTool(module);
            chartListToolWindow.ActivateSubTool(module);
            visitHistoryToolWindow.ActivateSubTool(module);
            assessmentLinkToolWindow.ActivateSubTool(module);
            requestHistoryToolWindow.ActivateSubTool(module);
            deficiencyHistoryToolWindow.ActivateSubTool(module);
            grouperToolWindow.ActivateSubTool(module);
            zenvafenRegisterToolWindow.ActivateSubTool(module);
            deficiencyCompleteToolWindow.ActivateSubTool(module);
            deficiencyListToolWindow.ActivateSubTool(module);
            fieldAuditToolWindow.ActivateSubTool(module);
            chartActivityToolWindow.ActivateSubTool(module);
            chartVolumeToolWindow.ActivateSubTool(module);
            recordHistoryToolWindow.ActivateSubTool(module);
            interchangeHistoryToolWindow.ActivateSubTool(module);
            fileCreateHistoryToolWindow.ActivateSubTool(module);
            fieldDefinitionToolWindow.ActivateSubTool(module);
        }

        /// <summary>
        /// Closes the module tool windows.
        /// </summary>
        private void CloseModuleToolWindows()
        {
            // The modules are collected first because CloseModuleToolWindow removes windows from
            // ToolWindows. Removing them while the collection is being enumerated would break the
            // loop.
            List<IModule> modules = new List<IModule>();
            foreach (ToolWindow toolWindow in DockLayoutManager.ToolWindows)
            {
                if (toolWindow is ModuleToolWindow)
                {
                    modules.Add(((ModuleToolWindow)DockLayoutManager.ToolWindows[toolWindow.Key]).Module);
                }
            }
            foreach (IModule module in modules)
            {
                CloseModuleToolWindow(module);
            }
            modules.Clear();
        }

        /// <summary>
        /// Closes the batch message tool windows.
        /// </summary>
        private void CloseBatchMessageToolWindows()
        {
            // The keys are collected before removal for the same reason as above. The null check
            // skips keys whose windows are already gone.
            List<string> modules = new List<string>();
            foreach (ToolWindow toolWindow in DockLayoutManager.ToolWindows)
            {
                if (toolWindow is BatchMessagesToolWindow)
                {
                    // Only BatchMessagesToolWindow instances match. The CCRS batch message windows
                    // are not collected here.
                    modules.Add(toolWindow.Key);
                }
            }
            foreach (string module in modules)
            {
                // Looked up again by key, since the window may already have been removed since the
                // keys were gathered.
                if (DockLayoutManager.ToolWindows[module] != null)
                {
                    DockLayoutManager.ToolWindows.Remove(DockLayoutManager.ToolWindows[module]);
                }
            }
            modules.Clear();
        }

        /// <summary>
        /// Closes the batch verify tool windows.
        /// </summary>
        private void CloseBatchVerifyToolWindows()
        {
            // Same two-pass removal as for batch message windows, applied to batch verify windows.
            List<string> modules = new List<string>();
            foreach (ToolWindow toolWindow in DockLayoutManager.ToolWindows)
            {
                if (toolWindow is BatchVerifyToolWindow)
                {
                    modules.Add(toolWindow.Key);
                }
            }
            foreach (string module in modules)
            {
                if (DockLayoutManager.ToolWindows[module] != null)
                {
                    DockLayoutManager.ToolWindows.Remove(DockLayoutManager.ToolWindows[module]);
                }
            }
            modules.Clear();
        }

        #endregion

        #region On Events

        /// <summary>
        /// Called when [module selected event].
        /// </summary>
        /// <param name="moduleID">The module ID.</param>
        private void OnModuleSelectedEvent(eModuleID moduleID)
        {
            // Each On method raises its event only when there are subscribers, so nothing happens
            // when none are attached.
            if (ModuleSelected != null)
            {
                ModuleSelected(moduleID);
            }
        }

        /// <summary>
        /// Called when [module created].
        /// </summary>
        /// <param name="module">IModule reference.</param>
        private void OnModuleCreated(IModule module)
        {
            if (ModuleCreated != null)
            {
                ModuleCreated(module);
            }
        }

        /// <summary>
        /// Called when [module closed].
        /// </summary>
        /// <param name="module">IModule reference.</param>
        private void OnModuleClosed(IModule module)
        {
            if (ModuleClosed != null)
            {
                ModuleClosed(module);
            }
        }

        /// <summary>
        /// Called when [chart selected event].
        /// </summary>
        /// <param name="patientID">The patient ID.</param>
        private void OnChartSelected(long patientID)
        {
            if (ChartSelected != null)
            {
                ChartSelected(patientID);
            }
        }

        /// <summary>
        /// Called when [volume selected event].
        /// </summary>
        /// <param name="selectVolume">The select Volume.</param>
        private void OnVolumeSelected(cSelectRecord selectVolume)
        {
            // Volume selections are raised through VisitSelected, not through an event of their
            // own, so subscribers cannot tell them apart from visit selections.
            if (VisitSelected != null)
            {
                VisitSelected(selectVolume);
            }
        }

        /// <summary>
        /// Called when [visit selected event].
        /// </summary>
        /// <param name="selectVisit">The select visit.</param>
        private void OnVisitSelected(cSelectRecord selectVisit)
        {
            if (VisitSelected != null)
            {
                VisitSelected(selectVisit);
            }
        }

        private void OnZENVAFENRegistionSelected(cSelectRecord selectZENVAFEN)
        {
            // ZENVAFEN register selections are also routed through VisitSelected.
            if (VisitSelected != null)
            {
                VisitSelected(selectZENVAFEN);
            }
        }

        /// <summary>
        /// Shows the volume activity grid.
        /// </summary>
        /// <param name="selectVolume">The select volume.</param>
        private void OnShowVolumeActivitySelected(cSelectRecord selectVolume)
        {
            // Needs both an active module and a selected volume. Otherwise the activity grid is
            // left as it is.
            if (ActiveModule != null && selectVolume != null)
            {
                try
                {
                    // The volume's record key is passed as a string. Failures are swallowed
                    // because this runs inside a highlight event.
                    chartActivityToolWindow.BuildGrid(ActiveModule, selectVolume.RecordKey.ToString());
                }
                catch
                {
                    //suppress if anything wrong with executing last method
                }
            }
        }

        /// <summary>
        /// Called when [message field selected].
        /// </summary>
        /// <param name="message">IMessage reference.</param>
        /// <param name="messageField">IMessageField reference.</param>
        private void OnMessageFieldSelected(IMessage message, IMessageField messageField)
        {
            if (MessageFieldSelected != null)
            {
                MessageFieldSelected(message, messageField);
            }
        }


        /// <summary>
        /// Called when [message batch verify field selected].
        /// </summary>
        /// <param name="moduleID">The module ID.</param>
        /// <param name="recordID">The record ID.</param>
        /// <param name="fieldKey">The field key.</param>
        /// <param name="occurrence">The occurrence.</param>
        private void OnMessageBatchVerifyFieldSelected(eModuleID moduleID, long recordID, string fieldKey, int occurrence)
        {
            if (MessageBatchVerifyFieldSelected != null)
            {
                MessageBatchVerifyFieldSelected(moduleID, recordID, fieldKey, occurrence);
            }

        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Handles the moduleSelectedEventHandler event of the moduleMenuToolWindow control.
        /// </summary>
        /// <param name="moduleID">The module ID.</param>
        void moduleMenuToolWindow_moduleSelectedEventHandler(eModuleID moduleID)
        {
            OnModuleSelectedEvent(moduleID);
        }

        /// <summary>
        /// Handles the ModuleToolWindowClosed event of the moduleToolWindow control.
        /// </summary>
        /// <param name="module">IModule reference.</param>
        void moduleToolWindow_ModuleToolWindowClosed(IModule module)
        {
            // The order matters. The window and sub tools are removed first, then subscribers are
            // told the module closed, and then another remaining module becomes active, or none.
            CloseModuleToolWindow(module);
            OnModuleClosed(module);
            ChangeActiveModuleToolWindow();
            // The memory figures are written only to debug output. The forced collection frees the
            // disposed window and its sub tools right away.
            Debug.WriteLine("GC. before memory: [" + System.GC.GetTotalMemory(false) + "]");
            System.GC.Collect();
            Debug.WriteLine("GC. after memory: [" + System.GC.GetTotalMemory(false) + "]");
        }

        /// <summary>
        /// Handles the PatientRosterListRecordSelect event of the moduleToolWindow control.
        /// </summary>
        /// <param name="moduleID">The module ID.</param>
        /// <param name="recordID">The record ID.</param>
        void moduleToolWindow_PatientRosterListRecordSelect(eModuleID moduleID, long recordID)
        {
            // A roster selection is wrapped as a select record and raised as a visit selection.
            OnVisitSelected(new cSelectRecord(moduleID, recordID));
        }

        /// <summary>
        /// Handles the visitSelected event of the abstractQueueToolWindow control.
        /// </summary>
        /// <param name="selectVisit">The select visit.</param>
        void abstractQueueToolWindow_visitSelected(cSelectRecord selectVisit)
        {
            OnVisitSelected(selectVisit);
        }

        /// <summary>
        /// Handles the visitSelected event of the IRRS_SubmitApprove control.
        /// </summary>
        /// <param name="selectVisit">The select visit.</param>
        void irrsSubmitApproveToolWindow_visitSelected(cSelectRecord selectVisit)
        {
            OnVisitSelected(selectVisit);
        }

        /// <summary>
        /// Handles the visitSelected event of the IRRS_SubmitFail control.
        /// </summary>
        /// <param name="selectVisit">The select visit.</param>
        void irrsSubmitFailToolWindow_visitSelected(cSelectRecord selectVisit)
        {
            OnVisitSelected(selectVisit);
        }

        /// <summary>
        /// Handles the ModuleTitleChanged event of the module control.
        /// </summary>
        /// <param name="module">IModule reference.</param>
        /// <param name="title">The title.</param>
        void module_ModuleTitleChanged(IModule module, string title)
        {
            // A title change for a module with no window (already closed) is ignored.
            ModuleToolWindow moduleToolWindow = GetModuleToolWindow(module);
            if (moduleToolWindow != null)
            {
                moduleToolWindow.Text = title;
            }
        }

        /// <summary>
        /// Handles the ChartSelected event of the chartListToolWindow control.
        /// </summary>
        /// <param name="patientID">The patient ID.</param>
        void chartListToolWindow_ChartSelected(long patientID)
        {
            OnChartSelected(patientID);
        }

        /// <summary>
        /// Handles the VisitSelected event of the visitHistoryToolWindow control.
        /// </summary>
        /// <param name="selectVisit">The select visit.</param>
        void visitHistoryToolWindow_VisitSelected(cSelectRecord selectVisit)
        {
            OnVisitSelected(selectVisit);
        }

        /// <summary>
        /// Handles the VisitSelected event of the assessmentLinkToolWindow control.
        /// </summary>
        /// <param name="selectVisit">The select visit.</param>
        void assessmentLinkToolWindow_VisitSelected(cSelectRecord selectVisit)
        {
            OnVisitSelected(selectVisit);
        }

        /// <summary>
        /// Handles the ZENVAFENRegisterSelected event of the zenvafenRegisterToolWindow control.
        /// </summary>
        /// <param name="selectZENVAFEN">The select ZENVAFEN.</param>
        void zenvafenRegisterToolWindow_ZENVAFENRegisterSelected(cSelectRecord selectZENVAFEN)
        {
            OnZENVAFENRegistionSelected(selectZENVAFEN);
        }

        /// <summary>
        /// Handles the VolumeSelected event of the chartVolumeToolWindow control.
        /// </summary>
        /// <param name="selectVolume">The select volume.</param>
        void chartVolumeToolWindow_VolumeSelected(cSelectRecord selectVolume)
        {
            OnVolumeSelected(selectVolume);
        }

        /// <summary>
        /// Handles the ShowVolumeActivitySelected event of the chartVolumeToolWindow control.
        /// </summary>
        /// <param name="selectVolume">The select volume.</param>
        void chartVolumeToolWindow_ShowVolumeActivitySelected(cSelectRecord selectVolume)
        {
            OnShowVolumeActivitySelected(selectVolume);
        }

        /// <summary>
        /// Handles the VisitSelected event of the requestHistoryToolWindow control.
        /// </summary>
        /// <param name="requestVisit">The request visit.</param>
        void requestHistoryToolWindow_RequestSelected(cSelectRecord requestVisit)
        {
            OnVisitSelected(requestVisit);
        }

        /// <summary>
        /// Handles the VisitSelected event of the deficiencyHistoryToolWindow control.
        /// </summary>
        /// <param name="deficiencyVisit">The deficiency visit.</param>
        void deficiencyHistoryToolWindow_DeficiencySelected(cSelectRecord deficiencyVisit)
        {
            OnVisitSelected(deficiencyVisit);
        }

        /// <summary>
        /// Handles the VisitSelected event of the deficiencyCompleteToolWindow control.
        /// </summary>
        /// <param name="deficiencyVisit">The deficiency visit.</param>
        void deficiencyCompleteToolWindow_DeficiencyCompleteSelected(cSelectRecord deficiencyVisit, bool IsAll)
        {
            // Only selections flagged as covering all items are passed on. Single-item selections
            // from the deficiency complete panel raise nothing.
            if (!IsAll)
            {
                return;
            }
            OnVisitSelected(deficiencyVisit);
        }

        /// <summary>
        /// Handles the VisitSelected event of the deficiencyListToolWindow control.
        /// </summary>
        /// <param name="roiVisit">The roi visit.</param>
        void deficiencyListToolWindow_DeficiencyListSelected(cSelectRecord roiVisit)
        {
            OnVisitSelected(roiVisit);
        }

        /// <summary>
        /// Handles the MessageFieldSelected event of the interchangeHistoryToolWindow control.
        /// </summary>
        /// <param name="message">IMessage reference.</param>
        /// <param name="messageField">IMessageField reference.</param>
        void messageToolWindow_MessageFieldSelected(IMessage message, IMessageField messageField)
        {
            OnMessageFieldSelected(message, messageField);
        }


        /// <summary>
        /// Handles the MessageBatchVerifyFieldSelected event of the BatchVerifyToolWindow control.
        /// </summary>
        /// <param name="moduleID">The module ID.</param>
        /// <param name="recordID">The record ID.</param>
        /// <param name="fieldKey">The field key.</param>
        /// <param name="occurrence">The occurrence.</param>
        void batchVerifyToolWindow_MessageBatchVerifyFieldSelected(eModuleID moduleID, long recordID, string fieldKey, int occurrence)
        {
            OnMessageBatchVerifyFieldSelected(moduleID, recordID, fieldKey, occurrence);
        }

        /// <summary>
        /// Handles the ActiveToolWindowChangedHandler event of the dockLayoutManager control.
        /// </summary>
        /// <param name="sender">Sender reference.</param>
        /// <param name="e">EventArgs reference.</param>
        private void dockLayoutManager_ActiveToolWindowChangedHandler(object sender, EventArgs e)
        {
            // Only module windows change ActiveModule. Activating a side panel leaves the current
            // module and its sub tools selected.
            if (DockLayoutManager.ActiveToolWindow is ModuleToolWindow)
            {
                AfterActiveToolWindow((ModuleToolWindow)DockLayoutManager.ActiveToolWindow);
            }
        }

        /// <summary>
        /// Defines actions for active tool window.
        /// </summary>
        /// <param name="moduleToolWindow">ModuleToolWindow reference.</param>
        private void AfterActiveToolWindow(ModuleToolWindow moduleToolWindow)
        {
            // A null window is ignored.
            if (moduleToolWindow != null)
            {
                // ActiveModule is set before the panels switch, because SelectToolWindows and the
                // Show methods read it.
                ActiveModule = moduleToolWindow.Module;
                SelectToolWindows(ActiveModule);
                // All module windows are marked inactive first, then only this one is marked
                // active. Exactly one is active afterwards.
                SetInactiveModuleToolWindow();
                moduleToolWindow.Active();
            }
        }

        /// <summary>
        /// Method to update Tabbed MDI hilights to indicate active tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void MdiContainerForm_MdiChildActivate(object sender, EventArgs e)
        {
            // Every module tab first gets the inactive icon, then only the active child is
            // recolored by banner.
            Bitmap target = TabIconResource.inactive;
            // first set all as inactive
            foreach (TabbedMdiTabGroup tabGroup in tabbedMdiManager.TabGroups)
            {
                foreach (Form f in tabGroup.MdiForms)
                {
                    // Only MDI forms whose first control is a ModuleToolWindow are treated as
                    // module tabs. Other forms keep their icons.
                    if (f.Controls.Count > 0 && f.Controls[0] is ModuleToolWindow)
                    {
                        // A new icon handle is created from the bitmap for each form on every
                        // activation.
                        f.Icon = Icon.FromHandle(target.GetHicon());
                    }
                }
            }

            // now mark active form
            if (((Form)sender).ActiveMdiChild != null)
            {
                Form child = ((Form)sender).ActiveMdiChild;
                if (child.Controls.Count > 0 && (child.Controls[0] is ModuleToolWindow))
                {
                    // The banner of the active module picks the tab color. A banner not listed
                    // here keeps the inactive icon even on the active tab.
                    switch (((ModuleToolWindow)child.Controls[0]).Module.ModuleElement.ModuleBanner)
                    {
                        case ((int)eBanner.Grape):
                            target = TabIconResource.grape;
                            break;
                        case ((int)eBanner.Green):
                            target = TabIconResource.green;
                            break;
                        case ((int)eBanner.Blue):
                            target = TabIconResource.blue;
                            break;
                        case ((int)eBanner.Yellow):
                            target = TabIconResource.yellow;
                            break;
                        case ((int)eBanner.Red):
                            target = TabIconResource.red;
                            break;
                    }
                    child.Icon = Icon.FromHandle(target.GetHicon());
                }
            }
        }
        #endregion

    }
}
