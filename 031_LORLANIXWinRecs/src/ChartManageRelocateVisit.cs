/*
 * Provides a maintenance work area that moves visits from a source chart to a target chart. Two
 * chart lookups feed a cChartManageRelocate object, two VisitList controls are built from that
 * object, and the Execute action validates the entries and runs the move. Changes to the chart
 * entries and to the list selection push values into ChartManage and rebuild the lists. The
 * object's progress events are forwarded to the host's progress reporting. The host drives the
 * control through ExecuteAction, and Fill preloads the source chart from the PatientID element.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Tools;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Hosted through IMaintenanceWorkAreaType; the shown code holds no relocation logic of its own
    /// and only gathers input, shows messages and delegates to ChartManage.
    /// </summary>
    public class ChartManageRelocateVisit : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        /// <summary>
        /// Host-supplied element set, used for the core controller, string resources, the current
        /// user and the PatientID value read in Fill.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }
        /// <summary>
        /// The single relocation state object, created once per control. The input handlers write
        /// the source and target charts into it, and both visit lists are built from it, so every
        /// check in Execute sees whatever was entered last.
        /// </summary>
        private cChartManageRelocate ChartManage { get; set; }

        /// <summary>
        /// InitializeComponent must run first because Build and the handler hookups touch
        /// designer-created controls. The handlers are attached after Build, so any change raised
        /// while the lookups are being configured reaches no handler here.
        /// </summary>
        public ChartManageRelocateVisit(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();
            MaintenanceElements = maintenanceElements;
            ChartManage = new cChartManageRelocate(MaintenanceElements.CoreController);

            Build();

            ChartManage.ChartManageProgressUpdateMaximum += new ChartManageProgressUpdateMaximumEvent(ChartManage_ChartManageProgressUpdateMaximum);
            ChartManage.ChartManageProgressUpdateValue += new ChartManageProgressUpdateValueEvent(ChartManage_ChartManageProgressUpdateValue);
            mibSource.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibSource_MaintenanceInputValueChanged);
            mibTarget.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibTarget_MaintenanceInputValueChanged);
            chartManageListRelocate1.VisitListSelectChange += new VisitListSelectChangeEvent(chartManageListRelocate1_VisitHistorySelectChange);
        }

        /// <summary>
        /// Turns on the progress and status bars, hides the message view, and replaces the
        /// designer's label text with string resources.
        /// </summary>
        private void Build()
        {
            VisibleProgressBar = true;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            lblSource.Text = MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.SourceChartNumber];
            lblTarget.Text = MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.TargetChartNumber];

            // The source lookup carries a query condition limiting it to rows whose IsMerge is
            // null or 0. The target lookup gets an empty condition, so a merged target is rejected
            // later in Execute by HasMergeTargetChart.
            mibSource.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.LookChart, " (r.IsMerge is null or r.IsMerge = 0) "));
            mibTarget.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.LookChart, ""));
        }

        private void Fill()
        {
            // The PatientID element goes through ParseLong and back to text, so the source box
            // receives a number string rather than the raw element value.
            mibSource.InputText = cCommonMethods.ParseLong(MaintenanceElements["PatientID"]).ToString();
        }

        /// <summary>
        /// Runs the checks in a fixed order and stops at the first one that fails, showing its
        /// warning. For example, a missing source reports RelocateNoSource even when the target is
        /// also missing. ChartManage.Execute runs only after every check passes and the user
        /// answers Yes to RelocateConfirm.
        /// </summary>
        private void Execute()
        {
            if (!ChartManage.HasValidSourceChart())
            {
                cShowMessageWindow.Execute(eMessageType.Warning, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.RelocateNoSource]);
                return;
            }
            if (!ChartManage.HasValidTargetChart())
            {
                cShowMessageWindow.Execute(eMessageType.Warning, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.RelocateNoTarget]);
                return;
            }
            if (!ChartManage.HasUserAccess())
            {
                cShowMessageWindow.Execute(eMessageType.Warning, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.ChartManageNoUserAccess]);
                return;
            }
            if (ChartManage.HasSameChart())
            {
                cShowMessageWindow.Execute(eMessageType.Warning, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.RelocateSameCharts]);
                return;
            }
            if (ChartManage.HasMergeSourceChart())
            {
                cShowMessageWindow.Execute(eMessageType.Warning, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.RelocateHasMerge]);
                return;
            }
            if (ChartManage.HasMergeTargetChart())
            {
                cShowMessageWindow.Execute(eMessageType.Warning, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.TargetChartMergeInvalid]);
                return;
            }
            if (ChartManage.HasLockSourceChart())
            {
                cShowMessageWindow.Execute(eMessageType.Warning, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.RelocateSourceLocked]);
                return;

            }
            if (ChartManage.HasLockTargetChart())
            {
                cShowMessageWindow.Execute(eMessageType.Warning, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.RelocateTargetLocked]);
                return;
            }
            if (!ChartManage.HasSourceVisits())
            {
                cShowMessageWindow.Execute(eMessageType.Warning, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.RelocateNoVisits]);
                return;
            }
            // The only check that takes an argument, the current user from the core control
            // detail.
            if (ChartManage.HasInvalidVisitHospitalLink(MaintenanceElements.CoreController.CoreControlDetail.User))
            {
                cShowMessageWindow.Execute(eMessageType.Warning, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.RelocateInvalidHospital]);
                return;
            }
            if (ChartManage.HasVisitDuplicates())
            {
                cShowMessageWindow.Execute(eMessageType.Warning, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.RelocateDuplicateEntry]);
                return;
            }
            // When HasVisitFileCreate is true, the user is first asked
            // RelocateReviewRecordConfirm. Answering Yes ends the method there, and any other
            // answer continues to the relocation prompt.
            if (ChartManage.HasVisitFileCreate())
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.RelocateReviewRecordConfirm]) == eMessageResponse.Yes)
                    return;
            }
            if (cShowMessageWindow.Execute(eMessageType.Question, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.RelocateConfirm]) == eMessageResponse.Yes)
            {
                // Execute's boolean result only selects between the success message and the
                // failure message.
                if (ChartManage.Execute())
                    cShowMessageWindow.Execute(eMessageType.Information, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.RelocateSuccess]);
                else
                    cShowMessageWindow.Execute(eMessageType.Warning, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.RelocateFail]);
            }
        }

        #region IMaintenanceWorkAreaType Members

        /// <summary>
        /// Release, Keep and Verify return true. Fill and Execute run their method and return
        /// false, as does any other action.
        /// </summary>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            {
                switch (maintenanceAction)
                {
                    case eMaintenanceAction.Release:
                        return true;
                    case eMaintenanceAction.Fill:
                        Fill();
                        return false;
                    case eMaintenanceAction.Keep:
                        return true;
                    case eMaintenanceAction.Verify:
                        return true;
                    case eMaintenanceAction.Execute:
                        Execute();
                        return false;
                    default:
                        return false;
                }
            }
        }
        /// <summary>
        /// Persists settings for both visit lists, each through its own KeepSettings.
        /// </summary>
        public override void KeepSettings()
        {
            chartManageVisitList1.KeepSettings();
            chartManageListRelocate1.KeepSettings();
        }

        #endregion

        /// <summary>
        /// Relays the relocation object's progress maximum to the work area's progress reporting.
        /// </summary>
        private void ChartManage_ChartManageProgressUpdateMaximum(int maximum)
        {
            OnMaintenanceProgressUpdateMaximum(maximum);
        }

        /// <summary>
        /// Relays each progress value in the same way as the maximum.
        /// </summary>
        private void ChartManage_ChartManageProgressUpdateValue(int value)
        {
            OnMaintenanceProgressUpdateValue(value);
        }

        private void mibSource_MaintenanceInputValueChanged(string value)
        {
            // A source change is the only event that rebuilds the Relocate list. The FileCreate
            // list is rebuilt as well, because it is built from the same ChartManage state.
            ChartManage.SetSourceChart(cCommonMethods.ParseLong(mibSource.InputText), mibSource.DisplayText);
            lblSourceDescription.Text = mibSource.DescriptionText;

            chartManageListRelocate1.Build(eVisitHistoryListType.Relocate, ChartManage);
            chartManageVisitList1.Build(eVisitHistoryListType.FileCreate, ChartManage);
        }

        private void mibTarget_MaintenanceInputValueChanged(string value)
        {
            // A target change updates ChartManage but rebuilds only the FileCreate list. The
            // Relocate list stays as it was until the source changes.
            ChartManage.SetTargetChart(cCommonMethods.ParseLong(mibTarget.InputText), mibTarget.DisplayText);
            lblTargetDescription.Text = mibTarget.DescriptionText;

            chartManageVisitList1.Build(eVisitHistoryListType.FileCreate, ChartManage);
        }

        private void chartManageListRelocate1_VisitHistorySelectChange()
        {
            // Each selection change in the Relocate list rebuilds the FileCreate list from
            // ChartManage.
            chartManageVisitList1.Build(eVisitHistoryListType.FileCreate, ChartManage);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on the disposing path, not from a finalizer,
            // and then the base class releases its own resources.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel1;
        private MaintenanceInputBox mibTarget;
        private MaintenanceInputBox mibSource;
        private System.Windows.Forms.Label lblTarget;
        private System.Windows.Forms.Label lblSource;
        private VisitList chartManageListRelocate1;
        private System.Windows.Forms.Splitter splitter2;
        private VisitList chartManageVisitList1;
        private Label lblTargetDescription;
        private Label lblSourceDescription;

        /// <summary>
        /// Docked controls are added in reverse visual order because WinForms docks the last-added
        /// control first. panel1 takes the top 85 pixels, then splitter1, the Relocate list and
        /// splitter2 follow, and the FileCreate list fills the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.mibTarget = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibSource = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblTarget = new System.Windows.Forms.Label();
            this.lblSource = new System.Windows.Forms.Label();
            this.chartManageListRelocate1 = new LORLANIX.WinRecs.VisitList();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.chartManageVisitList1 = new LORLANIX.WinRecs.VisitList();
            this.lblTargetDescription = new System.Windows.Forms.Label();
            this.lblSourceDescription = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            //
            // splitter1
            //
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 85);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(521, 3);
            this.splitter1.TabIndex = 5;
            this.splitter1.TabStop = false;
            //
            // panel1
            //
            this.panel1.Controls.Add(this.lblTargetDescription);
            this.panel1.Controls.Add(this.lblSourceDescription);
            this.panel1.Controls.Add(this.mibTarget);
            this.panel1.Controls.Add(this.mibSource);
            this.panel1.Controls.Add(this.lblTarget);
            this.panel1.Controls.Add(this.lblSource);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(521, 85);
            this.panel1.TabIndex = 4;
            //
            // mibTarget
            //
            this.mibTarget.BackColor = System.Drawing.SystemColors.Window;
            this.mibTarget.InputText = "";
            this.mibTarget.Location = new System.Drawing.Point(130, 42);
            this.mibTarget.MaintenanceInputProperty = null;
            this.mibTarget.Name = "mibTarget";
            this.mibTarget.Size = new System.Drawing.Size(137, 20);
            this.mibTarget.TabIndex = 17;
            this.mibTarget.TagText = "";
            //
            // mibSource
            //
            this.mibSource.BackColor = System.Drawing.SystemColors.Window;
            this.mibSource.InputText = "";
            this.mibSource.Location = new System.Drawing.Point(130, 16);
            this.mibSource.MaintenanceInputProperty = null;
            this.mibSource.Name = "mibSource";
            this.mibSource.Size = new System.Drawing.Size(137, 20);
            this.mibSource.TabIndex = 16;
            this.mibSource.TagText = "";
            //
            // lblTarget
            //
            this.lblTarget.AutoSize = true;
            this.lblTarget.Location = new System.Drawing.Point(10, 45);
            this.lblTarget.Name = "lblTarget";
            this.lblTarget.Size = new System.Drawing.Size(109, 13);
            this.lblTarget.TabIndex = 15;
            this.lblTarget.Text = "Target Chart Number:";
            //
            // lblSource
            //
            this.lblSource.AutoSize = true;
            this.lblSource.Location = new System.Drawing.Point(10, 20);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(112, 13);
            this.lblSource.TabIndex = 14;
            this.lblSource.Text = "Source Chart Number:";
            //
            // chartManageListRelocate1
            //
            this.chartManageListRelocate1.Dock = System.Windows.Forms.DockStyle.Top;
            this.chartManageListRelocate1.Location = new System.Drawing.Point(0, 88);
            this.chartManageListRelocate1.Name = "chartManageListRelocate1";
            this.chartManageListRelocate1.Size = new System.Drawing.Size(521, 137);
            this.chartManageListRelocate1.TabIndex = 7;
            //
            // splitter2
            //
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.Location = new System.Drawing.Point(0, 225);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(521, 3);
            this.splitter2.TabIndex = 8;
            this.splitter2.TabStop = false;
            //
            // chartManageVisitList1
            //
            this.chartManageVisitList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartManageVisitList1.Location = new System.Drawing.Point(0, 228);
            this.chartManageVisitList1.Name = "chartManageVisitList1";
            this.chartManageVisitList1.Size = new System.Drawing.Size(521, 172);
            this.chartManageVisitList1.TabIndex = 9;
            //
            // lblTargetDescription
            //
            this.lblTargetDescription.AutoSize = true;
            this.lblTargetDescription.Location = new System.Drawing.Point(273, 46);
            this.lblTargetDescription.Name = "lblTargetDescription";
            this.lblTargetDescription.Size = new System.Drawing.Size(0, 13);
            this.lblTargetDescription.TabIndex = 27;
            //
            // lblSourceDescription
            //
            this.lblSourceDescription.AutoSize = true;
            this.lblSourceDescription.Location = new System.Drawing.Point(273, 20);
            this.lblSourceDescription.Name = "lblSourceDescription";
            this.lblSourceDescription.Size = new System.Drawing.Size(0, 13);
            this.lblSourceDescription.TabIndex = 26;
            //
            // ChartManageRelocateVisit
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chartManageVisitList1);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.chartManageListRelocate1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Name = "ChartManageRelocateVisit";
            this.Size = new System.Drawing.Size(521, 400);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
